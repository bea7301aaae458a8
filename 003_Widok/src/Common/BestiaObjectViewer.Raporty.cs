using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using PelveVia.Ui;
using Velletec.Library.DbWrapper;
using Velletec.Utils.ReportTool;

namespace Widok.Common
{
	public static partial class BestiaObjectViewer
	{
		static partial void PokazRaportNarzedziem(AbstractContent parent, Guid raportId, SimpleParameterCollection parametry, ViewType widok, ref bool pokazano)
		{
			if (widok == ViewType.WydrukPdf)
				DrukujDoPdf(raportId, parametry);
			else
				PokazPodglad(raportId, parametry);
			pokazano = true;
		}

		/// <summary>
		/// Podgląd raportu z podanymi parametrami w zakładce okna głównego.
		/// </summary>
		private static void PokazPodglad(Guid raportId, SimpleParameterCollection parametry)
		{
			UiReportForm raport = new ReportEngine().LoadReport(raportId, parametry);
			raport.Dock = DockStyle.Fill;
			AbstractContent content = new AbstractContent();
			content.Caption = raport.ReportName;
			content.CaptionOnTab = raport.ReportName;
			content.Controls.Add(raport);
			raport.Cancel += delegate { content.Close(); };
			Pokaz(content);
		}

		/// <summary>
		/// Drukuje raport do pliku PDF w katalogu tymczasowym i otwiera plik.
		/// </summary>
		private static void DrukujDoPdf(Guid raportId, SimpleParameterCollection parametry)
		{
			string plik = Path.Combine(Path.GetTempPath(), raportId.ToString() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".pdf");
			if (new ReportEngine().GenerateReportToPdf(raportId, parametry, plik))
				Process.Start(plik);
		}
	}
}
