/*
 * Builds the balance-sheet report view. The header holds unit aggregation and liquidation-date
 * controls, and the tab control gets one grid tab per detail table of the report that
 * IstniejeSekcja accepts. Tabs are created and bound in the order of
 * Sprawozdanie.DetailDataSourceList, and the first two positions may get a particulars-row
 * binding. Sections ending in "_DaneUzupelniajace" get a dictionary drop-down. The first
 * supplementary section, or else a new empty tab, becomes the information page. Subclasses limit
 * the sections by overriding IstniejeSekcja.
 */
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.UI.Tab;
using Model.Common;
using Model.Sprawozdania;
using PelveVia.Ui;
using Velletec.Library.Grid;
using Widok.Common;
using Widok.Sprawozdania.AbstractContents;

namespace Widok.Sprawozdania
{
	/// <summary>
	/// Sprawozdanie finansowe (Bilans): agregacja jednostek, data likwidacji, sekcje sprawozdania w zakładkach (tylko te, które są), informacje.
	/// </summary>
	public class AbstractBilansContent : AbstractSprawozdanieContent
	{
		protected BestiaTab _uiTab;
		protected Label _uiAgregacjaLabel;
		protected Janus.Windows.GridEX.EditControls.MultiColumnCombo _uiAgrJednostekMultiColumnCombo;
		protected Label _uiDataLikwidacjiJednostkiLabel;
		protected Calendar _uiDataLikwidacjiJednostkiCalendar;
		protected UITabPage _uiInformacjeTabPage;

		public AbstractBilansContent()
		{
			InitializeComponent();
		}

		public AbstractBilansContent(Element elem, AbstractContent parentContent)
			: base(elem, parentContent)
		{
			InitializeComponent();
			// The calendar is bound to the element's DataLikwidacjiJednostki, so edits go straight
			// to the model.
			_uiDataLikwidacjiJednostkiCalendar.DataBindings.Add("Value", elem, "DataLikwidacjiJednostki");
			for (int numer = 0; numer < Sprawozdanie.DetailDataSourceList.Count; numer++)
			{
				string sekcja = Sprawozdanie.DetailDataSourceList[numer].DetailDataTable.TableName;
				if (!IstniejeSekcja(sekcja))
					continue;
				Grid siatka = UtworzSiatke("_ui" + sekcja + "Grid");
				UITabPage strona = DodajZakladke(_uiTab, sekcja, sekcja, siatka);
				// Aktywa (i pasywa bilansu) dostają wiersze uszczegóławiające pod wierszem, na który pozwala model.
				string nadrzedne = new[] { "WierszeDoUszczegolowianiaAktywa", "WierszeDoUszczegolowianiaPasywa", "" }[System.Math.Min(numer, 2)];
				// The index picks the parent property name. 0 gives
				// "WierszeDoUszczegolowianiaAktywa", 1 gives "...Pasywa", and 5 is capped by Min
				// to 2, which gives "". No property has an empty name, so GetProperty returns null
				// and those sections use plain binding. The extended binding is also skipped when
				// the element lacks the named property.
				if (elem.GetType().GetProperty(nadrzedne) == null)
					PowiazSiatke(siatka, numer);
				else
					PowiazSiatke(siatka, numer, false, "DokumentAllowMoreParticulars", nadrzedne);
				if (sekcja.EndsWith("_DaneUzupelniajace"))
					PowiazSlownikUzupelnien(siatka);
				// The null check keeps the first matching section only. A later "Uzupelnienie" tab
				// does not replace it.
				if (sekcja.IndexOf("Uzupelnienie", System.StringComparison.OrdinalIgnoreCase) >= 0 && _uiInformacjeTabPage == null)
					_uiInformacjeTabPage = strona;
			}
			// The fallback tab guarantees _uiInformacjeTabPage is set once the constructor
			// finishes.
			if (_uiInformacjeTabPage == null)
				_uiInformacjeTabPage = DodajZakladke(_uiTab, "Informacje", "Informacje", new Panel());
		}

		private void InitializeComponent()
		{
			_uiAgregacjaLabel = DodajDoNaglowka(new Label(), "Agregacja jednostek", 600, 8);
			_uiAgrJednostekMultiColumnCombo = DodajDoNaglowka(new Janus.Windows.GridEX.EditControls.MultiColumnCombo(), null, 720, 6);
			_uiDataLikwidacjiJednostkiLabel = DodajDoNaglowka(new Label(), "Data likwidacji jednostki", 600, 32);
			_uiDataLikwidacjiJednostkiCalendar = DodajDoNaglowka(new Calendar(), null, 720, 30);
			_uiTab = new BestiaTab();
			DodajGrupeCzesci("Pozycje", "Pozycje sprawozdania", _uiTab, 400);
		}

		/// <summary>
		/// Symbol danej uzupełniającej wybiera się z pozycji słownika informacji uzupełniających (PozycjeSlownikaUzupelnien);
		/// opis przychodzi z wybranej pozycji.
		/// </summary>
		private void PowiazSlownikUzupelnien(Grid siatka)
		{
			// The element must expose a PozycjeSlownikaUzupelnien property returning a DataView.
			// Otherwise reflection or the cast throws here.
			DataView pozycje = (DataView)_element.GetType().GetProperty("PozycjeSlownikaUzupelnien").GetValue(_element, null);
			GridEXColumn symbol = null, opis = null;
			// If several columns end in "_Symbol" or "_Opis", the last one wins. If none do,
			// symbol stays null and the drop-down setup below throws.
			foreach (GridEXColumn kolumna in siatka.RootTable.Columns)
			{
				if (kolumna.Key.EndsWith("_Symbol"))
					symbol = kolumna;
				if (kolumna.Key.EndsWith("_Opis"))
					opis = kolumna;
			}
			GridEXDropDown lista = new GridEXDropDown(siatka.Name + "." + symbol.Key);
			lista.DataSource = pozycje;
			lista.ValueMember = lista.DisplayMember = DBWrapper.NameFactory.ad_SlownikUzupelnien.Symbol;
			siatka.DropDowns.Add(lista);
			symbol.DropDown = lista;
			// Find searches by the view's sort key, so sorting on the symbol is what makes the
			// lookup in CellUpdated work.
			pozycje.Sort = lista.ValueMember;
			siatka.CellUpdated += delegate(object s, ColumnActionEventArgs e)
			{
				DataRowView wiersz = (DataRowView)siatka.GetRow().DataRow;
				// Only edits of the symbol column copy the description. A symbol missing from the
				// dictionary gives -1 and leaves the description as it was.
				int pozycja = e.Column == symbol ? pozycje.Find(wiersz[symbol.Key]) : -1;
				if (pozycja >= 0)
					wiersz[opis.Key] = pozycje[pozycja][DBWrapper.NameFactory.ad_SlownikUzupelnien.Opis];
			};
		}

		/// <summary>
		/// Czy sprawozdanie w tej wersji formularza ma sekcję o podanej nazwie (tabeli pozycji).
		/// </summary>
		protected virtual bool IstniejeSekcja(string Nazwa)
		{
			// The default accepts every detail table, so each one gets a tab.
			return true;
		}
		/// <summary>
		/// Places a control in the header at (x, y): labels are 110 wide, all others 160, and both
		/// are 20 high.
		/// </summary>
		private T DodajDoNaglowka<T>(T kontrolka, string tekst, int x, int y) where T : Control
		{
			kontrolka.Location = new System.Drawing.Point(x, y);
			kontrolka.Size = new System.Drawing.Size(kontrolka is Label ? 110 : 160, 20);
			if (tekst != null)
				kontrolka.Text = tekst;
			_uiNaglowekExplorerBarContainerControl.Controls.Add(kontrolka);
			return kontrolka;
		}
	}
}
