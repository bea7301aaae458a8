using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using Janus.Windows.GridEX;
using Model.Administracja;
using Model.Common;
using Model.Uchwaly;
using Velletec.Library.Grid;

namespace Widok.Uchwaly.Controls
{
	/// <summary>
	/// Siatka pozycji załącznika (Pozycje): wiersze z błędami weryfikacji wyróżnione, nowy wiersz może
	/// przejąć klasyfikację bieżącego, wiersz bez klasyfikacji może nie zostać dodany; nowy wiersz, którego kwotę model
	/// przeniósł do istniejącego (ExistingRowException), znika bez komunikatu.
	/// </summary>
	public class PozycjeViewer : Grid
	{
		private Pozycje _pozycje;
		private bool _showErrors = true;
		private bool _popowiadajWartosciDomyslne;
		private bool _anulujJesliBrakKlasyfikacji;

		public PozycjeViewer()
		{
			FormattingRow += new RowLoadEventHandler(PozycjeViewer_FormattingRow);
			AddingRecord += new CancelEventHandler(PozycjeViewer_AddingRecord);
			Error += new ErrorEventHandler(PozycjeViewer_Error);
		}

		/// <summary>
		/// Czy wiersze z błędami weryfikacji są wyróżnione.
		/// </summary>
		public bool ShowErrors
		{
			get { return _showErrors; }
			set { _showErrors = value; }
		}

		/// <summary>
		/// Czy nowy wiersz dostaje klasyfikację (kolumny ..._ID) wiersza bieżącego.
		/// </summary>
		public bool PopowiadajWartosciDomyslne
		{
			get { return _popowiadajWartosciDomyslne; }
			set { _popowiadajWartosciDomyslne = value; }
		}

		/// <summary>
		/// Czy nowy wiersz, w którym nie podano żadnej klasyfikacji, nie jest dodawany.
		/// </summary>
		public bool AnulujJesliBrakKlasyfikacji
		{
			get { return _anulujJesliBrakKlasyfikacji; }
			set { _anulujJesliBrakKlasyfikacji = value; }
		}

		/// <summary>
		/// Pokazuje pozycje załącznika.
		/// </summary>
		public void PodlaczPozycje(Pozycje pozycje)
		{
			if (_pozycje != null && _pozycje.TabelaPozycji != null)
				_pozycje.TabelaPozycji.TableNewRow -= new DataTableNewRowEventHandler(TabelaPozycji_TableNewRow);
			_pozycje = pozycje;
			if (_pozycje == null)
				return;
			if (_pozycje.TabelaPozycji != null)
				_pozycje.TabelaPozycji.TableNewRow += new DataTableNewRowEventHandler(TabelaPozycji_TableNewRow);
			UstawListe("Dzialy", _pozycje.Dzialy);
			UstawListe("Rozdzialy", _pozycje.Rozdzialy);
			UstawListe("GrupyParagrafow", _pozycje.GrupyParagrafow);
			UstawListe("GrupyParagrafowRozp", _pozycje.GrupyParagrafowRozp);
			UstawListe("Paragrafy", _pozycje.Paragrafy);
			UstawListe("Finansowania", _pozycje.Finansowania);
			UstawListe("CzesciBudzetu", _pozycje.CzesciBudzetu);
			UstawListe("Jednostki", _pozycje.Jednostki);
			UstawListe("Szczegoly", _pozycje.Szczegoly);
			UstawListe("ZrodlaFinansowania", _pozycje.ZrodlaFinansowania);
			UstawListe("ZrodlaFinansowaniaInwestycji", _pozycje.ZrodlaFinansowaniaInwestycji);
			SetDataSource("Pozycje", _pozycje.TabelaPozycji.DefaultView, false);
			UkryjKolumnySpozaUkladu();
		}

		/// <summary>
		/// Lista wartości kolumny (słownik załącznika), gdy układ siatki ją ma.
		/// </summary>
		private void UstawListe(string klucz, DataView lista)
		{
			if (DropDowns.Contains(klucz))
				DropDowns[klucz].DataSource = lista;
		}

		/// <summary>
		/// Kolumny słownika kolumn pozycji, których układ dokumentu nie wypełnia w tym załączniku, są ukryte.
		/// </summary>
		private void UkryjKolumnySpozaUkladu()
		{
			if (RootTable == null)
				return;
			List<string> edytowalne = new List<string>(_pozycje.EdytowalneKolumny.Split(','));
			foreach (DataRowView kolumna in SlownikHelper.GetInstance(_pozycje.StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.kolumnyPozycjiZalacznikowBudzetowych))
			{
				GridEXColumn c = RootTable.Columns[(string)kolumna[DBWrapper.NameFactory.ad_Slownik.Kod]];
				if (c != null)
					c.Visible = edytowalne.Contains(c.Key);
			}
		}

		/// <summary>
		/// Usuwa zaznaczone wiersze (albo bieżący).
		/// </summary>
		public void Delete()
		{
			List<GridEXRow> wiersze = new List<GridEXRow>();
			foreach (GridEXSelectedItem zaznaczony in SelectedItems)
				if (zaznaczony.GetRow() != null && zaznaczony.GetRow().RowType == RowType.Record)
					wiersze.Add(zaznaczony.GetRow());
			if (wiersze.Count == 0 && GetRow() != null && GetRow().RowType == RowType.Record)
				wiersze.Add(GetRow());
			foreach (GridEXRow wiersz in wiersze)
				wiersz.Delete();
		}

		/// <summary>
		/// Kolumna klasyfikacji: kolumna ..._ID, którą układ dokumentu daje wypełnić w załączniku (nie klucz ani powiązanie
		/// z dokumentem, które model wypełnia sam).
		/// </summary>
		private bool CzyKlasyfikacja(DataColumn kolumna)
		{
			return kolumna.ColumnName.EndsWith("_ID", StringComparison.OrdinalIgnoreCase) && kolumna.DataType == typeof(Guid)
				&& Array.IndexOf(_pozycje.EdytowalneKolumny.Split(','), kolumna.ColumnName) >= 0;
		}

		private void TabelaPozycji_TableNewRow(object sender, DataTableNewRowEventArgs e)
		{
			DataRowView biezacy = GetRow() == null ? null : GetRow().DataRow as DataRowView;
			DataRow wzorzec = biezacy == null || biezacy.Row.RowState == DataRowState.Detached ? null : biezacy.Row;
			if (!_popowiadajWartosciDomyslne || wzorzec == null)
				return;
			foreach (DataColumn kolumna in e.Row.Table.Columns)
				if (CzyKlasyfikacja(kolumna) && !kolumna.ReadOnly)
					e.Row[kolumna] = wzorzec[kolumna];
		}

		/// <summary>
		/// Nowy wiersz przed dodaniem do pozycji: bez klasyfikacji (gdy AnulujJesliBrakKlasyfikacji) nie jest dodawany; inny
		/// dostaje kwotę po zmianie (PrzedZmiana + Wartosc), z którą model porównuje kwotę wiersza o klasyfikacji istniejącego.
		/// </summary>
		private void PozycjeViewer_AddingRecord(object sender, CancelEventArgs e)
		{
			DataRowView wiersz = GetRow() == null ? null : GetRow().DataRow as DataRowView;
			if (wiersz == null)
				return;
			bool klasyfikacja = !_anulujJesliBrakKlasyfikacji;
			foreach (DataColumn kolumna in wiersz.Row.Table.Columns)
				if (CzyKlasyfikacja(kolumna) && wiersz.Row[kolumna] != DBNull.Value)
					klasyfikacja = true;
			e.Cancel = !klasyfikacja;
			if (klasyfikacja)
				wiersz.Row[DBWrapper.NameFactory.uch_Pozycja.PoZmianie] = Utils.ConvertObjectToDecimal(wiersz.Row[DBWrapper.NameFactory.uch_Pozycja.PrzedZmiana])
					+ Utils.ConvertObjectToDecimal(wiersz.Row[DBWrapper.NameFactory.uch_Pozycja.Wartosc]);
		}

		/// <summary>
		/// Nowy wiersz o klasyfikacji istniejącego, którego kwotę model przeniósł do tamtego: zwykły wynik dodania, bez komunikatu.
		/// </summary>
		private void PozycjeViewer_Error(object sender, ErrorEventArgs e)
		{
			if (e.Exception is ExistingRowException)
				e.DisplayErrorMessage = false;
		}

		private void PozycjeViewer_FormattingRow(object sender, RowLoadEventArgs e)
		{
			if (!_showErrors || e.Row.RowType != RowType.Record)
				return;
			DataRowView wiersz = e.Row.DataRow as DataRowView;
			if (wiersz == null || !wiersz.Row.Table.Columns.Contains(BestiaTableWrapper.ERROR_COLUMN_NAME))
				return;
			object blad = wiersz[BestiaTableWrapper.ERROR_COLUMN_NAME];
			if (blad is bool && (bool)blad)
			{
				GridEXFormatStyle styl = new GridEXFormatStyle();
				styl.ForeColor = Color.Red;
				e.Row.RowStyle = styl;
			}
		}
	}
}
