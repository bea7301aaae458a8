/*
 * Builds the Rb-N report view. The header has a symbol combo, and a tab control holds the
 * positions grid and the guarantees grid, each bound to its own detail source.
 */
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
	/// Sprawozdanie Rb-N (należności): pozycje i poręczenia/gwarancje w zakładkach, symbol.
	/// </summary>
	public class AbstractRbNContent : AbstractSprawozdanieContent
	{
		protected BestiaTab _uiTab;
		protected Grid _uiPozycjeGrid;
		protected Grid _uiPoreczeniaGwarancjeGrid;
		protected Label _uiSymbolLabel;
		protected Janus.Windows.GridEX.EditControls.MultiColumnCombo _uiSymbolMultiColumnCombo;

		public AbstractRbNContent()
		{
			InitializeComponent();
		}

		public AbstractRbNContent(Element elem, AbstractContent parentContent)
			: base(elem, parentContent)
		{
			InitializeComponent();
			PowiazSiatke(_uiPozycjeGrid, RbN.DDSL_POZYCJE);
			PowiazSiatke(_uiPoreczeniaGwarancjeGrid, RbN.DDSL_PORECZENIA_GWARANCJE);
			// This runs after both grids are bound. It hands this view, uiCommandManager, the
			// _uiEdytuj command and the report to PolecenieImportuDBF.
			PolecenieImportuDBF.Dodaj(this, uiCommandManager, _uiEdytuj, Sprawozdanie);
		}

		private void InitializeComponent()
		{
			_uiSymbolLabel = DodajDoNaglowka(new Label(), "Symbol", 600, 8);
			_uiSymbolMultiColumnCombo = DodajDoNaglowka(new Janus.Windows.GridEX.EditControls.MultiColumnCombo(), null, 680, 6);
			_uiTab = new BestiaTab();
			_uiPozycjeGrid = UtworzSiatke("_uiPozycjeGrid");
			_uiPoreczeniaGwarancjeGrid = UtworzSiatke("_uiPoreczeniaGwarancjeGrid");
			DodajZakladke(_uiTab, "Pozycje", "Pozycje", _uiPozycjeGrid);
			DodajZakladke(_uiTab, "PoreczeniaGwarancje", "Poręczenia i gwarancje", _uiPoreczeniaGwarancjeGrid);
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
