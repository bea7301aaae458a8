using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.UI.Tab;
using Model.Common;
using Model.Sprawozdania;
using PelveVia.Ui;
using Velletec.Library.Grid;
using Widok.Common;

namespace Widok.Sprawozdania.AbstractContents
{
	/// <summary>
	/// Sprawozdanie Rb-Z (zobowiązania): części sprawozdania (tytuły dłużne, poręczenia, papiery, kredyty, umowy, odsetki, dane uzupełniające...) w zakładkach, symbol.
	/// </summary>
	public class AbstractRbZContent : AbstractSprawozdanieContent
	{
		protected BestiaTab _uiTab;
		protected Grid _uiTytulyDluzneGrid;
		protected Grid _uiPoreczeniaGwarancjeGrid;
		protected Grid _uiZawarteUmowyGrid;
		protected Grid _uiDaneUzupelniajaceGrid;
		protected Label _uiSymbolLabel;
		protected Janus.Windows.GridEX.EditControls.MultiColumnCombo _uiSymbolMultiColumnCombo;
		/// <summary>
		/// This defaults to false, so the supplementary-data tab stays hidden unless a subclass
		/// sets it.
		/// </summary>
		protected bool _DaneUzupelniajaceExplorerBarVisible;
		protected string _DaneUzupelniajceExplorerBarCaption = "Dane uzupełniające";
		protected string _KredytyPozyczkieExplorerBarCaption = "Kredyty i pożyczki";
		protected bool _TytulyDluzneKredytyPozyczkiExplorerBarVisible = true;

		public AbstractRbZContent()
		{
			InitializeComponent();
		}

		public AbstractRbZContent(Element elem, AbstractContent parentContent)
			: base(elem, parentContent)
		{
			InitializeComponent();
			// Each tab's grid is bound to the detail source whose index equals the tab's position.
			// TytulyDluzne is 0, Jednostki is 9 and TytulyKrotkoterminowe is 10, so reordering the
			// DodajZakladke calls changes which data each grid shows. Each page's grid must be its
			// first control.
			int numer = 0;
			// Jednostki (numery REGON) wypełnia kreator sprawozdania: nadaje im liczby porządkowe "1", "1.1", ..., a obsługa wiersza
			// dodanego w siatce liczy następną jako liczbę całkowitą.
			foreach (UITabPage strona in _uiTab.TabPages)
				PowiazSiatke((Grid)strona.Controls[0], numer++, false, strona.Key == "Jednostki" ? string.Empty : null);
			PolecenieImportuDBF.Dodaj(this, uiCommandManager, _uiEdytuj, Sprawozdanie);
			// Tab visibility and captions are applied at Load, after any subclass constructor has
			// set the fields. The keys used here must match those given to DodajZakladke.
			Load += delegate
			{
				_uiTab.TabPages["DaneUzupelniajace"].TabVisible = _DaneUzupelniajaceExplorerBarVisible;
				_uiTab.TabPages["DaneUzupelniajace"].Text = _DaneUzupelniajceExplorerBarCaption;
				_uiTab.TabPages["KredytyPozyczki"].Text = _KredytyPozyczkieExplorerBarCaption;
				_uiTab.TabPages["TytulyDluzne"].TabVisible = _TytulyDluzneKredytyPozyczkiExplorerBarVisible;
				_uiTab.TabPages["KredytyPozyczki"].TabVisible = _TytulyDluzneKredytyPozyczkiExplorerBarVisible;
			};
		}

		/// <summary>
		/// The eleven tabs are added in a fixed order that the constructor relies on when binding
		/// by index.
		/// </summary>
		private void InitializeComponent()
		{
			_uiSymbolLabel = DodajDoNaglowka(new Label(), "Symbol", 600, 8);
			_uiSymbolMultiColumnCombo = DodajDoNaglowka(new Janus.Windows.GridEX.EditControls.MultiColumnCombo(), null, 680, 6);
			_uiTab = new BestiaTab();
			_uiTytulyDluzneGrid = UtworzSiatke("_uiTytulyDluzneGrid");
			DodajZakladke(_uiTab, "TytulyDluzne", "Tytuły dłużne", _uiTytulyDluzneGrid);
			_uiPoreczeniaGwarancjeGrid = UtworzSiatke("_uiPoreczeniaGwarancjeGrid");
			DodajZakladke(_uiTab, "PoreczeniaGwarancje", "Poręczenia i gwarancje", _uiPoreczeniaGwarancjeGrid);
			Grid _uiPapieryWartoscioweGrid = UtworzSiatke("_uiPapieryWartoscioweGrid");
			DodajZakladke(_uiTab, "PapieryWartosciowe", "Papiery wartościowe", _uiPapieryWartoscioweGrid);
			Grid _uiKredytyZagraniczneGrid = UtworzSiatke("_uiKredytyZagraniczneGrid");
			DodajZakladke(_uiTab, "KredytyZagraniczne", "Kredyty zagraniczne", _uiKredytyZagraniczneGrid);
			Grid _uiKredytyPozyczkiGrid = UtworzSiatke("_uiKredytyPozyczkiGrid");
			DodajZakladke(_uiTab, "KredytyPozyczki", "Kredyty i pożyczki", _uiKredytyPozyczkiGrid);
			_uiZawarteUmowyGrid = UtworzSiatke("_uiZawarteUmowyGrid");
			DodajZakladke(_uiTab, "ZawarteUmowy", "Zawarte umowy", _uiZawarteUmowyGrid);
			Grid _uiOdsetkiGrid = UtworzSiatke("_uiOdsetkiGrid");
			DodajZakladke(_uiTab, "Odsetki", "Odsetki", _uiOdsetkiGrid);
			_uiDaneUzupelniajaceGrid = UtworzSiatke("_uiDaneUzupelniajaceGrid");
			DodajZakladke(_uiTab, "DaneUzupelniajace", "Dane uzupełniające", _uiDaneUzupelniajaceGrid);
			Grid _uiZobowiazaniaKrotkoterminoweGrid = UtworzSiatke("_uiZobowiazaniaKrotkoterminoweGrid");
			DodajZakladke(_uiTab, "ZobowiazaniaKrotkoterminowe", "Zobowiązania krótkoterminowe", _uiZobowiazaniaKrotkoterminoweGrid);
			Grid _uiJednostkiGrid = UtworzSiatke("_uiJednostkiGrid");
			DodajZakladke(_uiTab, "Jednostki", "Jednostki", _uiJednostkiGrid);
			Grid _uiTytulyKrotkoterminoweGrid = UtworzSiatke("_uiTytulyKrotkoterminoweGrid");
			DodajZakladke(_uiTab, "TytulyKrotkoterminowe", "Tytuły krótkoterminowe", _uiTytulyKrotkoterminoweGrid);
			DodajGrupeCzesci("Pozycje", "Pozycje sprawozdania", _uiTab, 400);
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
