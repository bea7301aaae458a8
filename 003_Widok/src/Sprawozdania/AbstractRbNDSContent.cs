/*
 * Builds the Rb-NDS report screen as five grids, each on its own tab, all inside one part group.
 * The data constructor binds each grid to one of the report's data sets and adds a DBF import
 * command. The parameterless constructor only lays out the controls and binds nothing. Subclasses
 * reach the grids and two of the tab pages through the protected fields.
 */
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
	/// Sprawozdanie Rb-NDS (nadwyżka/deficyt): pozycje, finansowanie deficytu, dane uzupełniające, przychody i informacja o kwotach zobowiązań w zakładkach.
	/// </summary>
	public class AbstractRbNDSContent : AbstractSprawozdanieContent
	{
		protected BestiaTab _uiTab;
		protected Grid _uiPozycjeGrid;
		protected Grid _uiFinansowanieDeficytuGrid;
		protected Grid _uiDaneUzupelniajaceGrid;
		protected Grid _uiPrzychodyGrid;
		protected Grid _uiInformacjaOKwotachZobowGrid;
		/// <summary>
		/// Unlike the other tabs, the supplementary data and commitments pages are kept in fields,
		/// so subclasses can refer to them.
		/// </summary>
		protected UITabPage _uiDaneUzupelniajaceTabPage;
		protected UITabPage _uiInformacjaOKwotachZobowTabPage;

		public AbstractRbNDSContent()
		{
			InitializeComponent();
		}

		public AbstractRbNDSContent(Element elem, AbstractContent parentContent)
			: base(elem, parentContent)
		{
			// Must run before the binding below, because PowiazSiatke works on grids that
			// InitializeComponent creates.
			InitializeComponent();
			PowiazSiatke(_uiPozycjeGrid, RbNDS.DDSL_POZYCJE);
			PowiazSiatke(_uiFinansowanieDeficytuGrid, RbNDS.DDSL_FINANSOWANIE_DEFICYTU);
			PowiazSiatke(_uiDaneUzupelniajaceGrid, RbNDS.DDSL_DANE_UZUPELNIAJACE);
			PowiazSiatke(_uiPrzychodyGrid, RbNDS.DDSL_PRZYCHODY_I_ROZCHODY);
			PowiazSiatke(_uiInformacjaOKwotachZobowGrid, RbNDS.DDSL_INF_O_KWOTACH_ZOBOW_ZW);
			// The DBF command is inserted right after the "_uiImportXML" item of the Edit menu, so
			// that item must already be in _uiEdytuj when this runs.
			PolecenieImportuDBF.Dodaj(this, uiCommandManager, _uiEdytuj, Sprawozdanie);
		}

		private void InitializeComponent()
		{
			_uiTab = new BestiaTab();
			_uiPozycjeGrid = UtworzSiatke("_uiPozycjeGrid");
			_uiFinansowanieDeficytuGrid = UtworzSiatke("_uiFinansowanieDeficytuGrid");
			_uiDaneUzupelniajaceGrid = UtworzSiatke("_uiDaneUzupelniajaceGrid");
			_uiPrzychodyGrid = UtworzSiatke("_uiPrzychodyGrid");
			_uiInformacjaOKwotachZobowGrid = UtworzSiatke("_uiInformacjaOKwotachZobowGrid");
			DodajZakladke(_uiTab, "Pozycje", "Pozycje", _uiPozycjeGrid);
			DodajZakladke(_uiTab, "FinansowanieDeficytu", "Finansowanie deficytu", _uiFinansowanieDeficytuGrid);
			_uiDaneUzupelniajaceTabPage = DodajZakladke(_uiTab, "DaneUzupelniajace", "Dane uzupełniające", _uiDaneUzupelniajaceGrid);
			DodajZakladke(_uiTab, "Przychody", "Przychody", _uiPrzychodyGrid);
			_uiInformacjaOKwotachZobowTabPage = DodajZakladke(_uiTab, "InformacjaOKwotachZobow", "Informacja o kwotach zobowiązań", _uiInformacjaOKwotachZobowGrid);
			DodajGrupeCzesci("Pozycje", "Pozycje sprawozdania", _uiTab, 400);
		}

	}
}
