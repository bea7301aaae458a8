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
		/// <summary>
		/// Błąd narzędzia raportowego (np. brak raportu o podanym ID) kończy się komunikatem.
		/// </summary>
		static partial void PokazRaportNarzedziem(AbstractContent parent, Guid raportId, SimpleParameterCollection parametry, ViewType widok, ref bool pokazano)
		{
			try
			{
				if (widok == ViewType.WydrukPdf)
					DrukujDoPdf(raportId, parametry);
				else
					PokazPodglad(raportId, parametry);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Raport", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			pokazano = true;
		}

		/// <summary>
		/// Podgląd raportu z podanymi parametrami w zakładce okna głównego: formularz filtrów, gdy
		/// brakuje wartości, a po OK (albo od razu) wygenerowany raport.
		/// </summary>
		private static void PokazPodglad(Guid raportId, SimpleParameterCollection parametry)
		{
			ReportEngine silnik = new ReportEngine();
			silnik.CreateReport += delegate(object sender, CreateReportEventArgs args) { PokazRaport(args.Report); };
			UiReportForm formularz = silnik.LoadReport(raportId, parametry);
			if (formularz != null)
				PokazFormularz(formularz);
		}

		/// <summary>
		/// Formularz filtrów raportu w zakładce; Anuluj ją zamyka, OK zamyka ją, gdy raport jest już
		/// pokazany.
		/// </summary>
		public static void PokazFormularz(UiReportForm formularz)
		{
			AbstractContent content = PokazWZakladce(formularz, formularz.ReportName);
			formularz.Cancel += delegate { content.Close(); };
			formularz.Accept += delegate { content.BeginInvoke(new MethodInvoker(content.Close)); };
		}

		/// <summary>
		/// Wygenerowany raport w zakładce okna głównego; zamknięcie raportu zamyka zakładkę.
		/// </summary>
		public static void PokazRaport(UiAbstractReport raport)
		{
			AbstractContent content = PokazWZakladce(raport, raport.ReportName);
			raport.Close += delegate { content.Close(); };
		}

		/// <summary>
		/// Kontrolka narzędzia raportowego (formularz, raport, projektant) w nowej zakładce.
		/// </summary>
		public static AbstractContent PokazWZakladce(Control kontrolka, string tytul)
		{
			kontrolka.Dock = DockStyle.Fill;
			AbstractContent content = new AbstractContent();
			content.Caption = tytul;
			content.CaptionOnTab = tytul;
			content.Controls.Add(kontrolka);
			Pokaz(content);
			return content;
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
