/*
 * Shows units from a DataView in a drop-down list and exposes the selected row's identifier
 * columns as JstID and JstConstID. Setting JSTDataView works out the column names, refills the
 * items with change events held back, and then reselects the previous unit. Both identifier
 * setters go through Wybierz, which searches the items and then the unit cache table. A value
 * found in neither place is remembered so that the matching getter still returns it.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Widok.Common
{
	/// <summary>
	/// Wybór jednostki z listy jednostek (JSTDataView: wiersze z kolumnami [prefiks]_ID,
	/// [prefiks]_ConstID i [prefiks]_Nazwa). JstID i JstConstID to identyfikatory wybranej jednostki
	/// albo null. Jednostka ustawiona spoza listy (np. jednostka licencji, której lista zaznaczonych
	/// jednostek nie zawiera) jest dokładana ze słownika jednostek, więc pole ją pokazuje i zachowuje;
	/// jednostka spoza słownika zostaje wartością pola (niepokazaną), dopóki nie wybrano innej.
	/// </summary>
	public class BestiaJSTCombo : UserControl
	{
		private readonly ComboBox _uiCombo = new ComboBox();
		private DataView _jstDataView;
		private string _kolumnaID, _kolumnaConstID, _kolumnaNazwa;
		private bool _extendedViewVisible, _readOnly, _ustawianie;
		private string _kolumnaSpozaSlownika;
		private object _wartoscSpozaSlownika;

		/// <summary>
		/// Po zmianie wybranej jednostki.
		/// </summary>
		public event EventHandler JstIDChanged;
		public event EventHandler JstConstIDChanged;

		public BestiaJSTCombo()
		{
			_uiCombo.Dock = DockStyle.Fill;
			_uiCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			_uiCombo.SelectedIndexChanged += new EventHandler(_uiCombo_SelectedIndexChanged);
			Controls.Add(_uiCombo);
			Height = _uiCombo.Height;
		}

		public DataView JSTDataView
		{
			get { return _jstDataView; }
			set
			{
				// This is read before the view and the column names change, so the unit chosen in
				// the old list is looked up again by its ConstID in the new one.
				object constID = JstConstID;
				_jstDataView = value;
				UstalKolumny();
				// Clearing the items drops the selection, and this flag keeps that from raising
				// the change events. The events fire only if Wybierz below then selects a unit.
				_ustawianie = true;
				try
				{
					_uiCombo.Items.Clear();
					if (_jstDataView != null)
						foreach (DataRowView wiersz in _jstDataView)
							_uiCombo.Items.Add(new Pozycja(wiersz.Row, _kolumnaNazwa));
				}
				finally
				{
					_ustawianie = false;
				}
				Wybierz(_kolumnaConstID, constID);
			}
		}

		/// <summary>
		/// Pełny widok listy (z symbolami jednostek).
		/// </summary>
		public bool ExtendedViewVisible
		{
			get { return _extendedViewVisible; }
			set { _extendedViewVisible = value; }
		}

		public bool ReadOnly
		{
			get { return _readOnly; }
			set
			{
				_readOnly = value;
				_uiCombo.Enabled = !value;
			}
		}

		public object JstID
		{
			get { return Wartosc(_kolumnaID); }
			set { Wybierz(_kolumnaID, value); }
		}

		public object JstConstID
		{
			get { return Wartosc(_kolumnaConstID); }
			set { Wybierz(_kolumnaConstID, value); }
		}

		private void UstalKolumny()
		{
			_kolumnaID = _kolumnaConstID = _kolumnaNazwa = null;
			if (_jstDataView == null)
				return;
			foreach (DataColumn kolumna in _jstDataView.Table.Columns)
			{
				if (kolumna.ColumnName.EndsWith("_ConstID", StringComparison.OrdinalIgnoreCase))
				{
					string prefiks = kolumna.ColumnName.Substring(0, kolumna.ColumnName.Length - "_ConstID".Length);
					_kolumnaConstID = kolumna.ColumnName;
					// For example, a column "jst_ConstID" gives the prefix "jst", so the ID and
					// name columns become "jst_ID" and "jst_Nazwa" when they exist. A missing one
					// falls back to the ConstID column itself.
					_kolumnaID = _jstDataView.Table.Columns.Contains(prefiks + "_ID") ? prefiks + "_ID" : kolumna.ColumnName;
					_kolumnaNazwa = _jstDataView.Table.Columns.Contains(prefiks + "_Nazwa") ? prefiks + "_Nazwa" : kolumna.ColumnName;
					// Only the first column ending in "_ConstID" counts.
					return;
				}
			}
		}

		private object Wartosc(string kolumna)
		{
			Pozycja pozycja = _uiCombo.SelectedItem as Pozycja;
			if (pozycja == null || kolumna == null)
				return kolumna != null && kolumna == _kolumnaSpozaSlownika ? _wartoscSpozaSlownika : null;
			object wartosc = pozycja.Wiersz[kolumna];
			return wartosc == DBNull.Value ? null : wartosc;
		}

		private void Wybierz(string kolumna, object wartosc)
		{
			int indeks = -1;
			// Matching uses the value's Equals, so the value must have the column's type. A null
			// or DBNull value selects nothing.
			if (kolumna != null && wartosc != null && wartosc != DBNull.Value)
				for (int i = 0; i < _uiCombo.Items.Count; i++)
					if (wartosc.Equals(((Pozycja)_uiCombo.Items[i]).Wiersz[kolumna]))
					{
						indeks = i;
						break;
					}
			if (indeks < 0 && kolumna != null && wartosc != null && wartosc != DBNull.Value)
			{
				// When the value is not in the list, the unit cache table is searched by the same
				// column, and the matching row is appended as a new item so it stays shown.
				DataTable jednostki = DBWrapper.CacheManager.JednostkaCache.Instance.TabelaJednostek;
				if (jednostki.Columns.Contains(kolumna))
					foreach (DataRow wiersz in jednostki.Rows)
						if (wartosc.Equals(wiersz[kolumna]))
						{
							indeks = _uiCombo.Items.Add(new Pozycja(wiersz, _kolumnaNazwa));
							break;
						}
			}
			_kolumnaSpozaSlownika = kolumna;
			// A value found nowhere is kept for the getter. A successful match or a null value
			// clears it.
			_wartoscSpozaSlownika = indeks < 0 && wartosc != DBNull.Value ? wartosc : null;
			if (indeks != _uiCombo.SelectedIndex)
				_uiCombo.SelectedIndex = indeks;
		}

		private void _uiCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_ustawianie)
				return;
			// Both events fire together on every selection change, whichever identifier was set.
			if (JstIDChanged != null)
				JstIDChanged(this, EventArgs.Empty);
			if (JstConstIDChanged != null)
				JstConstIDChanged(this, EventArgs.Empty);
		}

		private sealed class Pozycja
		{
			private readonly string _kolumnaNazwa;

			public Pozycja(DataRow wiersz, string kolumnaNazwa)
			{
				Wiersz = wiersz;
				_kolumnaNazwa = kolumnaNazwa;
			}

			public DataRow Wiersz { get; private set; }

			public override string ToString()
			{
				// Without a name column the item shows empty text. Convert.ToString also turns
				// DBNull into an empty string.
				return _kolumnaNazwa == null ? "" : Convert.ToString(Wiersz[_kolumnaNazwa]);
			}
		}
	}
}
