/*
 * Extends the report list screen with a PDF export of signed reports and, when available, a
 * command that prepares a package of reports for sending. The constructor registers the commands,
 * and the overridden click handler routes them by key after the base handler has run. The export
 * asks for a mode and a date, then a folder, and collects rows by mode. It then loads each
 * concrete report, saves a PDF for each one with at least one signature, and reports how many
 * files were written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;
using Model.Common;
using Model.Komunikacja;
using Model.Sprawozdania;
using PelveVia.Ui;
using Widok.Common;

namespace Widok.Sprawozdania
{
	/// <summary>
	/// Lista sprawozdań okresu: ekran listy z jej kreatorami, eksportem podpisanych sprawozdań do
	/// plików PDF (wybór w oknie WyborEksportuPDF: wg daty wpływu, wszystkie albo zaznaczone) i, gdy
	/// urząd je przygotowuje, przygotowaniem sprawozdań paczki do wysłania.
	/// </summary>
	public class ListaSprawozdanContent : BestiaListContentUI
	{
		public ListaSprawozdanContent(ListaSprawozdan lista, AbstractContent parent)
			: base(lista, parent)
		{
			UICommand eksport = new UICommand("_uiEksportPDF", "Eksport do PDF");
			// Enabled only when the list is limited to a period, because the export dialog casts
			// ParamOkresID to Guid.
			eksport.IsEnabled = lista.ParamOkresID is Guid;
			uiCommandManager.Commands.Add(eksport);
			// The File menu gets a separate UICommand with the same key, so a click there is
			// routed to the same branch below.
			_uiPlik.Commands.Add(new UICommand("_uiEksportPDF", "Eksport do PDF"));
			// Added only when the helper allows preparation and the list is tied to a package.
			if (SubSystemFactory.Concrete.MakeWysylkaHelper().DostepnePrzygotowanieDoWyslaniaSprawozdan && lista.ParamPaczkaID is Guid)
				DodajPolecenie("_uiPrzygotujDoWyslania", "Przygotuj do wysłania", "przygotuj_do_wyslania.ico", _uiPlik.Commands, _uiToolBar.Commands);
		}

		protected override void uiCommandManager_CommandClick(object sender, CommandEventArgs e)
		{
			// The base handler runs first; this screen's own keys are checked after it.
			base.uiCommandManager_CommandClick(sender, e);
			if (e.Command.Key == "_uiEksportPDF")
				EksportujPDF();
			if (e.Command.Key == "_uiPrzygotujDoWyslania")
				PrzygotujDoWyslania();
		}

		/// <summary>
		/// Paczka sprawozdań okresu wszystkich jednostek (ListaSprawozdan.Wyslij); jedna paczka otwiera
		/// się na swoim ekranie, skąd trafia do skrzynki.
		/// </summary>
		private void PrzygotujDoWyslania()
		{
			Cursor = Cursors.WaitCursor;
			PaczkaKomunikacyjna[] paczki;
			try
			{
				// Wyslij(true) returns an array of packages, and only a single package is opened
				// below.
				paczki = ((ListaSprawozdan)_lista).Wyslij(true);
			}
			finally
			{
				// Restores the cursor even if Wyslij throws.
				Cursor = Cursors.Default;
			}
			// If the result is null, empty or holds more than one package, nothing is opened.
			if (paczki != null && paczki.Length == 1)
				BestiaObjectViewer.DisplayObject(paczki[0], this);
		}

		/// <summary>
		/// Zapisuje podpisane raporty PDF wybranych sprawozdań okresu w wybranym katalogu, każdy pod
		/// nazwą pliku sprawozdania.
		/// </summary>
		private void EksportujPDF()
		{
			ListaSprawozdan lista = (ListaSprawozdan)_lista;
			int tryb;
			DateTime dataWplywu;
			using (WyborEksportuPDF wybor = new WyborEksportuPDF(new Okres((Guid)lista.ParamOkresID)))
			{
				if (wybor.ShowDialog(this) != DialogResult.OK)
					return;
				tryb = wybor.SelectedMode;
				// .Date drops the time part so that the comparison below matches whole days.
				dataWplywu = wybor.SelectedDate.Date;
			}
			string katalog;
			using (FolderBrowserDialog wyborKatalogu = new FolderBrowserDialog())
			{
				if (wyborKatalogu.ShowDialog(this) != DialogResult.OK)
					return;
				katalog = wyborKatalogu.SelectedPath;
			}
			List<DataRow> wiersze = new List<DataRow>();
			// Selected mode looks up the selected IDs in the whole table; the other modes walk the
			// rows of the current view.
			if (tryb == WyborEksportuPDF.TRYB_ZAZNACZONE)
			{
				foreach (Guid id in lista.SelectedRowsGuid)
					wiersze.Add(lista.Tabela.Rows.Find(id));
			}
			else
			{
				foreach (DataRowView wiersz in lista.Widok)
				{
					object wplyw = wiersz[NameFactory.sb_Sprawozdanie.DataWyslaniaJST];
					// All mode takes every visible row. Date mode takes only rows whose send date
					// is a DateTime on the chosen day, so a send at 14:30 on that day matches and
					// DBNull rows are skipped.
					if (tryb == WyborEksportuPDF.TRYB_WSZYSTKIE || (wplyw is DateTime && ((DateTime)wplyw).Date == dataWplywu))
						wiersze.Add(wiersz.Row);
				}
			}
			Cursor = Cursors.WaitCursor;
			int zapisane = 0;
			try
			{
				foreach (DataRow wiersz in wiersze)
				{
					Sprawozdanie sprawozdanie = Sprawozdanie.PodajKonkretneSprawozdanie(lista.StanSlownikaNaDzien, (Guid)wiersz[NameFactory.sb_Sprawozdanie.ID], (Guid)wiersz[NameFactory.sb_Sprawozdanie.TypSprawozdania_slo_ID]);
					// Reports with no signature are skipped and are not counted.
					if (sprawozdanie.ZwrocIloscPodpisowSprawozdania() == 0)
						continue;
					string plik = Path.Combine(katalog, sprawozdanie.GetXMLFileName() + ".pdf");
					sprawozdanie.SavePdfReport(plik);
					// Counts only files that exist after saving, so the message gives the files on
					// disk, not the reports attempted.
					if (File.Exists(plik))
						zapisane++;
				}
			}
			finally
			{
				Cursor = Cursors.Default;
			}
			lista.onDomainDialog("Zapisano pliki PDF podpisanych sprawozdań: " + zapisane + ".", DomainDialog.MessageType.information);
		}
	}
}
