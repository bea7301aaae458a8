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
	/// Sprawozdanie Rb-27ZZ (dochody związane z zadaniami zleconymi): pozycje i należności (części A
	/// i B) w zakładkach. Lista rozdziałów pozycji idzie za działem edytowanego wiersza.
	/// </summary>
	public class AbstractRb27zzContent : AbstractSprawozdanieContent
	{
		protected BestiaTab _uiTab;
		protected Grid _uiPozycjeGrid;
		protected Grid _uiNaleznosciAGrid;
		protected Grid _uiNaleznosciBGrid;

		/// <summary>
		/// Filtr rozdziałów sprawozdania z chwili otwarcia ekranu; ekrany formularzy dokładają do niego
		/// warunek działu.
		/// </summary>
		protected string _rozdzialViewString = "1=1";

		public AbstractRb27zzContent()
		{
			InitializeComponent();
		}

		public AbstractRb27zzContent(Element elem, AbstractContent parentContent)
			: base(elem, parentContent)
		{
			InitializeComponent();
			PowiazSiatke(_uiPozycjeGrid, Rb27zz.DDSL_POZYCJE);
			PowiazSiatke(_uiNaleznosciAGrid, Rb27zz.DDSL_NALEZNOSCI_A);
			PowiazSiatke(_uiNaleznosciBGrid, Rb27zz.DDSL_NALEZNOSCI_B);
			// Dział i rozdział pozycji (listy wyboru) wybiera się w wierszu: ekran formularza (Rb27zzContent_4) zostawia poza kwotami
			// edycję kolumnom o pustym Tag.
			foreach (GridEXColumn kolumna in _uiPozycjeGrid.RootTable.Columns)
				if (kolumna.DropDown != null)
					kolumna.Tag = string.Empty;
			SprawozdanieKlasyfikacjaBudzetowa sprawozdanie = elem as SprawozdanieKlasyfikacjaBudzetowa;
			if (sprawozdanie != null && sprawozdanie.Rozdzialy != null && !string.IsNullOrEmpty(sprawozdanie.Rozdzialy.RowFilter))
				_rozdzialViewString = "(" + sprawozdanie.Rozdzialy.RowFilter + ")";
			foreach (Grid siatka in new[] { _uiPozycjeGrid, _uiNaleznosciAGrid, _uiNaleznosciBGrid })
				siatka.EditingCell += new EditingCellEventHandler(AbstractRb27zzContent_GridEX_EditingCell);
		}

		private void InitializeComponent()
		{
			_uiTab = new BestiaTab();
			_uiPozycjeGrid = UtworzSiatke("_uiPozycjeGrid");
			_uiNaleznosciAGrid = UtworzSiatke("_uiNaleznosciAGrid");
			_uiNaleznosciBGrid = UtworzSiatke("_uiNaleznosciBGrid");
			DodajZakladke(_uiTab, "Pozycje", "Pozycje", _uiPozycjeGrid);
			DodajZakladke(_uiTab, "Naleznosci A", "Należności A", _uiNaleznosciAGrid);
			DodajZakladke(_uiTab, "Naleznosci B", "Należności B", _uiNaleznosciBGrid);
			DodajGrupeCzesci("Pozycje", "Pozycje sprawozdania", _uiTab, 400);
		}

		/// <summary>
		/// Przed edycją komórki siatki części; ekrany formularzy zawężają tu listy słownikowe.
		/// </summary>
		protected virtual void AbstractRb27zzContent_GridEX_EditingCell(object sender, EditingCellEventArgs e)
		{
		}
	}
}
