/*
 * Drives the tabbed simulation screen. A tab change picks the visible panel groups from
 * GrupyCzesci and the active grid from SiatkaCzesci, using the same part keys. Grid event handlers
 * format rows, block edits and guard deletions. The project editor tab is opened from the full
 * project list or the new-project button through PokazEdytorPrzedsiewziecia, and closed by save or
 * cancel through ZamknijEdytorPrzedsiewziecia. Both paths work on the edited project held in
 * ElementK. Verification results go to the error grids, and WierszZbledem jumps from an error to
 * the row it concerns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.ExplorerBar;
using Janus.Windows.GridEX;
using Janus.Windows.UI.Tab;
using Model.UchwalyWPF;
using PelveVia.Ui;
using Velletec.Library.Grid;

namespace Widok.UchwalyWPF
{
	/// <summary>
	/// Obsługa części (zakładek) ekranu symulacji: grupy panelu i siatka każdej części, formatowanie
	/// wierszy, edytor przedsięwzięcia, weryfikacja i zapis.
	/// </summary>
	public partial class SymulacjaAnalizaWPFContent
	{
		/// <summary>
		/// Grupy panelu pokazywane w każdej części ekranu (klucz zakładki).
		/// </summary>
		private static readonly Dictionary<string, string[]> GrupyCzesci = new Dictionary<string, string[]>
		{
			{ "czescBazowyWPF", new[] { "GroupBazowyWPFOpis", "GroupBazowyWPF" } },
			{ "czescWPF", new[] { "GroupWPFOpis", "GroupWPF", "Bledy" } },
			{ "czescWykazPrzCalosc", new[] { "GroupNaglowek", "GroupWykazPrzCalosc", "Bledy" } },
			{ "czescWykazPrz", new[] { "GroupNaglowek", "GroupWykazPrz", "Bledy" } },
			{ "czescSymulacjaOgolna", new[] { "GroupSymOgolna" } },
			{ "czescAnalizaSymulacji", new[] { "GroupAnalizaSymulacji", "GroupInformatorSymulacji" } },
			{ "czescNowePrz", new[] { "GroupNowePrz" } },
			{ "czescEdytorPrz", new[] { "GroupEdytorPrzNazwa", "GroupEdytorPrzNakladyLimity", "GroupEdytorPrz", "GroupEdytorBledy" } }
		};

		/// <summary>
		/// Siatka danych każdej części ekranu.
		/// </summary>
		private Grid SiatkaCzesci(string czesc)
		{
			// The keys here match those of GrupyCzesci. An unknown key returns null.
			switch (czesc)
			{
				case "czescBazowyWPF": return _uiBazowyPozycjeGrid;
				case "czescWPF": return _uiPozycjeGrid;
				case "czescWykazPrzCalosc": return _uiPozycjePrzedsCaloscGrid;
				case "czescWykazPrz": return _uiPozycjePrzedsGrid;
				case "czescSymulacjaOgolna": return _uiSymulacjaOgolnaPozycjeGrid;
				case "czescAnalizaSymulacji": return _uiAnalizaSymulacjiPozycjeGrid;
				case "czescNowePrz": return _uiSymulacjaPrzedsiewziecPozycjeGrid;
				case "czescEdytorPrz": return _uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid;
				default: return null;
			}
		}

		private void _uiTab_SelectedTabChanged(object sender, TabEventArgs e)
		{
			// A null page gives an empty key, which is not in GrupyCzesci. The handler then
			// returns and leaves the groups and the active grid unchanged.
			string czesc = e.Page == null ? "" : e.Page.Key;
			string[] grupy;
			if (!GrupyCzesci.TryGetValue(czesc, out grupy))
				return;
			foreach (ExplorerBarGroup grupa in _uiExplorerBar.Groups)
				grupa.Visible = Array.IndexOf(grupy, grupa.Key) >= 0;
			AktywnyGrid = SiatkaCzesci(czesc);
		}

		/// <summary>
		/// Dodatkowe kolumny przedsięwzięć można włączyć tylko w wykazach przedsięwzięć.
		/// </summary>
		private void ZmienionoAktywnegoGrida()
		{
			// The checkbox appears only while one of the two project lists is the active grid.
			_uiPokazDodatkoweKolumny.Visible = _aktualnyGrid == _uiPozycjePrzedsGrid || _aktualnyGrid == _uiPozycjePrzedsCaloscGrid;
		}

		private void _uiPokazDodatkoweKolumny_CheckedChanged(object sender, EventArgs e)
		{
			ElementK.PokazDodatkoweKolumny = _uiPokazDodatkoweKolumny.Checked;
		}

		private void _uiPokazPozycjeHierarchicznie_CheckedChanged(object sender, EventArgs e)
		{
			ElementK.PokazPozycjeWPFRoznicowo = _uiPokazPozycjeHierarchicznie.Checked;
			// The grid reads the flag back from ElementK, so the grid and the model setting match.
			_uiPozycjeGrid.Hierarchical = ElementK.PokazPozycjeWPFRoznicowo;
		}

		private void _uiPokazPozycjeHierarchicznieInformatorze_CheckedChanged(object sender, EventArgs e)
		{
			ElementK.PokazPozycjeInformatoraRoznicowo = _uiPokazPozycjeHierarchicznieWInformatorze.Checked;
			_uiInformatorSymulacjiPozycjeGrid.Hierarchical = ElementK.PokazPozycjeInformatoraRoznicowo;
		}

		private void _uiExplorerBar_GroupExpanded(object sender, GroupEventArgs e)
		{
			// The informator checkbox is visible only while its group is expanded.
			if (e.Group.Key == "GroupInformatorSymulacji")
				_uiPokazPozycjeHierarchicznieWInformatorze.Visible = true;
		}

		private void _uiExplorerBar_GroupCollapsed(object sender, GroupEventArgs e)
		{
			if (e.Group.Key == "GroupInformatorSymulacji")
				_uiPokazPozycjeHierarchicznieWInformatorze.Visible = false;
		}

		/// <summary>
		/// Nagłówki kolumn pozycji WPF: symbol i wyszczegółnienie pozycji wzorca.
		/// </summary>
		private void UstawTytulyKolumn(Grid grid)
		{
			// A grid that has no root table yet is left alone.
			if (grid.RootTable == null)
				return;
			Dictionary<string, string> tytuly = new Dictionary<string, string>
			{
				{ NameFactory.uch_WPFPozycjaWzorca.Lp, "Lp." },
				{ NameFactory.uch_WPFPozycjaWzorca.Symbol, "Symbol" },
				{ NameFactory.uch_WPFPozycjaWzorca.Wyszczegolnienie, "Wyszczególnienie" },
				{ SymulacjaAnalizaWPF.NAZWA_KOLUMNY_SYMBOL2, "Symbol" },
				{ SymulacjaAnalizaWPF.NAZWA_KOLUMNY_OPIS2, "Wyszczególnienie" }
			};
			// Captions are set in every table, child tables included. Columns whose keys are not
			// in the map keep their captions, and both symbol keys get the same caption.
			foreach (GridEXTable tabela in grid.Tables)
				foreach (GridEXColumn kolumna in tabela.Columns)
				{
					string tytul;
					if (tytuly.TryGetValue(kolumna.Key, out tytul))
						kolumna.Caption = tytul;
				}
		}

		/// <summary>
		/// Kolumny limitów wydatków kolejnych lat (od roku budżetowego) w tabeli siatki o podanym kluczu.
		/// </summary>
		private void DodajKolumnyLimitow(Grid grid, string kluczTabeli)
		{
			GridEXTable tabela = null;
			// If several tables share the key, the last one wins. With no match, nothing is added.
			foreach (GridEXTable t in grid.Tables)
				if (t.Key == kluczTabeli)
					tabela = t;
			if (tabela == null)
				return;
			// Adds one column per year, inclusive at both ends. For example, if the last limit
			// year is the budget year plus 3, four columns are added.
			for (int rok = ElementK.Dokument.RokBudzetowy; rok <= ElementK.OstRokLimituWydatkowPrz; rok++)
			{
				string klucz = ElementK.NazwaKolumnyLimit(rok);
				// A column that already exists is skipped, so repeated calls add no duplicates.
				if (tabela.Columns[klucz] != null)
					continue;
				GridEXColumn kolumna = new GridEXColumn();
				kolumna.Key = klucz;
				kolumna.Caption = "Limit " + rok;
				kolumna.DataMember = klucz;
				kolumna.Width = 110;
				kolumna.FormatString = "#,##0.00";
				kolumna.InputMask = "Number";
				kolumna.TextAlignment = TextAlignment.Far;
				tabela.Columns.Add(kolumna);
			}
		}

		/// <summary>
		/// Wiersze WPF: komórki niedostępne i tylko do odczytu według wzorca pozycji.
		/// </summary>
		private void _setWPFRowFormat(GridEXRow wiersz)
		{
			// Only root-table rows are formatted; child rows in hierarchical mode keep their
			// default style.
			if (wiersz.Table != wiersz.GridEX.RootTable)
				return;
			SetRowFormat(wiersz, FormatTylkoDoOdczytu(), ElementK.AutoPrzeliczanie, ElementK.Dokument.RokBudzetowy);
		}

		/// <summary>
		/// Wiersze przedsięwzięć: przedsięwzięcia nowe w symulacji wyróżnione pogrubieniem.
		/// </summary>
		private void _setPrzRowFormat(GridEXRow wiersz)
		{
			// Non-record rows and tables without the new-project column are skipped, so the cell
			// lookup below has a column to read.
			if (wiersz.RowType != RowType.Record || wiersz.Table.Columns[SymulacjaAnalizaWPF.NAZWA_KOLUMNY_NOWEPRZ] == null)
				return;
			object nowe = wiersz.Cells[SymulacjaAnalizaWPF.NAZWA_KOLUMNY_NOWEPRZ].Value;
			// A value that is not a bool, such as DBNull, counts as false, and the row style is
			// then left unchanged.
			if (nowe is bool && (bool)nowe)
			{
				GridEXFormatStyle styl = new GridEXFormatStyle();
				styl.FontBold = Janus.Windows.GridEX.TriState.True;
				wiersz.RowStyle = styl;
			}
		}

		private GridEXFormatStyle FormatTylkoDoOdczytu()
		{
			GridEXFormatStyle styl = new GridEXFormatStyle();
			// Cells marked read-only are shown with the system control background colour.
			styl.BackColor = SystemColors.Control;
			return styl;
		}

		private void _uiPozycjeGridWPF_FormattingRow(object sender, RowLoadEventArgs e)
		{
			_setWPFRowFormat(e.Row);
		}

		/// <summary>
		/// Komórek pozycji niedostępnych albo tylko do odczytu nie można edytować.
		/// </summary>
		private void _uiPozycjeGridWPF_EditingCell(object sender, EditingCellEventArgs e)
		{
			GridEXRow wiersz = ((GridEX)sender).GetRow();
			// With no current row, a non-record row, or a table without the TylkoOdczyt column,
			// editing goes ahead unchecked.
			if (wiersz == null || wiersz.RowType != RowType.Record || wiersz.Table.Columns[NameFactory.uch_WPFPozycjaWzorca.TylkoOdczyt] == null)
				return;
			// Editing is cancelled if either flag is true; missing or DBNull values count as false
			// through Prawda.
			e.Cancel = Prawda(wiersz.Cells[NameFactory.uch_WPFPozycjaWzorca.Niedostepny].Value)
				|| Prawda(wiersz.Cells[NameFactory.uch_WPFPozycjaWzorca.TylkoOdczyt].Value);
		}

		private static bool Prawda(object wartosc)
		{
			// Only a boxed true gives true; null, DBNull and other types give false.
			return wartosc is bool && (bool)wartosc;
		}

		private void _uiPozycjeGrid_FetchCellToolTipText(object sender, FetchCellToolTipTextEventArgs e)
		{
			GridEXRow wiersz = e.Cell.Row;
			if (wiersz == null || wiersz.Table.Columns[NameFactory.uch_WPFPozycjaWzorca.FormulaOpis] == null)
				return;
			// Null and DBNull convert to an empty string, in which case no tooltip is set.
			string opis = Convert.ToString(wiersz.Cells[NameFactory.uch_WPFPozycjaWzorca.FormulaOpis].Value);
			if (opis.Length > 0)
				e.ToolTipText = opis;
		}

		private void _uiPozycjeGridPrz_CellEdited(object sender, ColumnActionEventArgs e)
		{
			GridEX siatka = (GridEX)sender;
			// UpdateData pushes the edited value into the bound row first, so the reformatting
			// below reads the new value.
			siatka.UpdateData();
			GridEXRow wiersz = siatka.GetRow();
			if (wiersz != null)
				_setPrzRowFormat(wiersz);
		}

		/// <summary>
		/// Usunięcie wiersza przedsięwzięcia tylko za zgodą modelu (który mówi, czemu nie można).
		/// </summary>
		private void _uiPozycjeGrid_DeletingRecord(object sender, RowActionCancelEventArgs e)
		{
			// Rows not backed by a DataRowView are deleted without asking the model.
			DataRowView wiersz = e.Row.DataRow as DataRowView;
			if (wiersz != null)
				e.Cancel = !ElementK.CzyMoznaUsunac(wiersz.Row, true);
		}

		/// <summary>
		/// Przycisk w nazwie przedsięwzięcia otwiera je w edytorze przedsięwzięcia.
		/// </summary>
		private void _uiPozycjePrzedsCaloscGrid_ColumnButtonClick(object sender, ColumnActionEventArgs e)
		{
			DataRowView wiersz = _uiPozycjePrzedsCaloscGrid.GetRow() == null ? null : _uiPozycjePrzedsCaloscGrid.GetRow().DataRow as DataRowView;
			// If the model refuses to clear the current editor, nothing opens and the current
			// editor contents stay. Otherwise the steps run in order: create the project, copy its
			// simulation items, then show the editor.
			if (wiersz == null || !ElementK.WyczyscEdytorSymulacjiPrzedsiewziec())
				return;
			ElementK.StworzEdytowanePrzedsiewziecie(wiersz[NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID], wiersz[NameFactory.uch_WPFPrzedsiewziecieWPF.NowePrz_ID]);
			ElementK.PrzepisaniePozycjiSymulacjiDoEdytora(wiersz.Row);
			PokazEdytorPrzedsiewziecia();
		}

		/// <summary>
		/// W wykazie przedsięwzięć edytuje się je tylko w edytorze (przycisk w nazwie).
		/// </summary>
		private void _uiPozycjePrzedsCaloscGrid_EditingCell(object sender, EditingCellEventArgs e)
		{
			e.Cancel = e.Column.DataMember == NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel;
		}

		private void _uiNowePrz_Click_1(object sender, EventArgs e)
		{
			if (!ElementK.WyczyscEdytorSymulacjiPrzedsiewziec())
				return;
			// A new project has no existing ID and gets a fresh Guid as its new-project ID.
			ElementK.StworzEdytowanePrzedsiewziecie(null, Guid.NewGuid());
			PokazEdytorPrzedsiewziecia();
		}

		/// <summary>
		/// Edytor pokazuje przedsięwzięcie edytowane w modelu: powiązania pól czytają je od nowa.
		/// </summary>
		private void PokazEdytorPrzedsiewziecia()
		{
			// Totals are summed before the limits grid is bound, so it shows current sums.
			ElementK.ZsumujLimityLaczneEdytowanegoPrzedsiewziecia();
			_uiNakladyLimityGrid.SetDataSource("", ElementK.EdytowanePrzedsiewziecie.LimityNaklady.DetailDataView, false);
			OnBindingContextChanged(EventArgs.Empty);
			// The tab page is made visible before it is selected.
			_uiEdytorPrzTabPage.TabVisible = true;
			_uiWyczyscDaneEdytoraPrzedsiewziec.Visible = true;
			_uiTab.SelectedTab = _uiEdytorPrzTabPage;
		}

		private void _uiPrzeliczDaneSymulacjiPrzedsiewziec_Click(object sender, EventArgs e)
		{
			ElementK.ZsumujLimityLaczneEdytowanegoPrzedsiewziecia();
			// Both sums are recomputed in the model. Refetch then reloads the two grids so the new
			// values appear.
			ElementK.ZsumujWszystkiePozycjeSymulacjiNowychPrzedsiewzec();
			_uiNakladyLimityGrid.Refetch();
			_uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.Refetch();
		}

		private void _uiWyczyscDaneEdytoraPrzedsiewziec_Click(object sender, EventArgs e)
		{
			// Only the editor's items grid is refetched here.
			ElementK.WyzerujEdytorPrzedswziec();
			_uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.Refetch();
		}

		private void uiSaveButton_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				// Pending edits in bound controls are committed first, so they reach the model
				// before saving.
				commitBinding(this);
				// The editor stays open when saving returns false.
				if (ElementK.ZapiszEdytowanePrzedsiewziecie())
					ZamknijEdytorPrzedsiewziecia();
			}
			finally
			{
				// The finally block restores the cursor even if saving throws.
				Cursor = Cursors.Default;
			}
		}

		private void uiCancelButton_Click(object sender, EventArgs e)
		{
			// Cancel closes the editor only if the model agrees to clear it.
			if (ElementK.WyczyscEdytorSymulacjiPrzedsiewziec())
				ZamknijEdytorPrzedsiewziecia();
		}

		private void ZamknijEdytorPrzedsiewziecia()
		{
			// Reverses PokazEdytorPrzedsiewziecia: hides the editor tab and its clear button, then
			// returns to the new-projects tab.
			_uiEdytorPrzTabPage.TabVisible = false;
			_uiWyczyscDaneEdytoraPrzedsiewziec.Visible = false;
			_uiTab.SelectedTab = _uiNowePrzTabPage;
		}

		/// <summary>
		/// Weryfikacja edytowanego przedsięwzięcia; błędy w jego panelu błędów.
		/// </summary>
		private void uiVerifyButton_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				commitBinding(this);
				SymulowanePrzedsiewziecie przedsiewziecie = ElementK.EdytowanePrzedsiewziecie;
				przedsiewziecie.Weryfikator.Weryfikuj();
				// The editor's error grid is rebound to the error table after each run.
				_uiBledyEdytoraGrid.GridControl.SetDataSource("", przedsiewziecie.Weryfikator.TabelaBledow, false);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Weryfikacja dokumentu; błędy w panelu wyników weryfikacji.
		/// </summary>
		private void _uiWeryfikujButton_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				commitBinding(this);
				ElementK.Dokument.Weryfikator.Weryfikuj();
				// Expands the "Bledy" group, which is listed for the WPF part and both
				// project-list parts.
				_uiExplorerBar.Groups["Bledy"].Expanded = true;
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Po wczytaniu weryfikatora dokumentu: błędy WPF w panelu wyników.
		/// </summary>
		private void Dokument_WeryfikatorLoaded(object sender, EventArgs e)
		{
			// Refetches the document error grid once the document's verifier has loaded. The
			// subscription is removed when the content closes.
			_uiBledyGrid.GridControl.Refetch();
		}

		/// <summary>
		/// Przechodzi do wiersza pozycji o podanym ID w części, w której ta pozycja jest.
		/// </summary>
		private void WierszZbledem(Guid idPozycji, Control ekran)
		{
			// Parts are searched in this order, and the first matching row wins. If nothing
			// matches, nothing moves.
			foreach (string czesc in new[] { "czescWPF", "czescWykazPrzCalosc", "czescEdytorPrz" })
			{
				Grid siatka = SiatkaCzesci(czesc);
				for (int pozycja = 0; pozycja < siatka.RowCount; pozycja++)
				{
					GridEXRow wiersz = siatka.GetRow(pozycja);
					DataRowView dane = wiersz == null ? null : wiersz.DataRow as DataRowView;
					if (dane == null || !ZawieraId(dane.Row, idPozycji))
						continue;
					UITabPage strona = _uiTab.TabPages[czesc];
					// The tab is switched only when its page exists and is visible. A hidden
					// editor tab is therefore not shown, but the grid is still moved and focused.
					if (strona != null && strona.TabVisible)
						_uiTab.SelectedTab = strona;
					siatka.MoveTo(pozycja);
					siatka.Focus();
					return;
				}
			}
		}

		private static bool ZawieraId(DataRow wiersz, Guid id)
		{
			foreach (DataColumn kolumna in wiersz.Table.Columns)
				if (kolumna.DataType == typeof(Guid) && kolumna.ColumnName.EndsWith("_ID") && id.Equals(wiersz[kolumna]))
					return true;
			return false;
		}

		/// <summary>
		/// Listy wartości kolumn słownikowych przedsięwzięć: jednostki i kategorie.
		/// </summary>
		private void PopulateValueLists()
		{
			foreach (Grid siatka in new[] { _uiPozycjePrzedsGrid, _uiPozycjePrzedsCaloscGrid })
				foreach (GridEXTable tabela in siatka.Tables)
				{
					GridEXColumn jednostka = tabela.Columns[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_ConstID];
					// Tables without the unit column, and columns that already have a value list,
					// are skipped.
					if (jednostka == null || jednostka.HasValueList)
						continue;
					foreach (DataRowView wiersz in ElementK.JednostkiDoWyboru)
						jednostka.ValueList.Add(wiersz[NameFactory.ad_Jednostka.ConstID], Convert.ToString(wiersz[NameFactory.ad_Jednostka.Nazwa]));
				}
		}

		private void _uiNakladyLimityGrid_FormattingRow(object sender, RowLoadEventArgs e)
		{
			if (e.Row.RowType != RowType.Record || e.Row.Table.Columns[LimityNaklady.Kolumny.Typ] == null)
				return;
			// Rows whose Typ equals TYP_LIMITY are shown in bold; other rows keep their default
			// style.
			if (Convert.ToInt32(e.Row.Cells[LimityNaklady.Kolumny.Typ].Value) == LimityNaklady.TYP_LIMITY)
			{
				GridEXFormatStyle styl = new GridEXFormatStyle();
				styl.FontBold = Janus.Windows.GridEX.TriState.True;
				e.Row.RowStyle = styl;
			}
		}

		private void SymulacjaAnalizaWPFContent_Closed(object sender, CloseContentEventArgs e)
		{
			// Detaches the handler so the document no longer calls into the closed content.
			ElementK.Dokument.WeryfikatorLoaded -= new EventHandler(Dokument_WeryfikatorLoaded);
		}
	}
}
