/*
 * Builds the Rb-30S report view. The header has three label and combo pairs (section, chapter,
 * symbol) at heights 8, 32 and 56. The tab control starts with tab B1, which holds the
 * cost-positions grid.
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
	/// Sprawozdanie Rb-30S (zakłady budżetowe): wybór działu, rozdziału i symbolu, części sprawozdania w zakładkach.
	/// </summary>
	public class AbstractRb30sContent : AbstractSprawozdanieContent
	{
		protected BestiaTab _uiTab;
		protected Grid _uiB1Grid;
		protected Label _uiDzialLabel;
		protected Janus.Windows.GridEX.EditControls.MultiColumnCombo _uiDzialMultiColumnCombo;
		protected Label _uiRozdzialLabel;
		protected Janus.Windows.GridEX.EditControls.MultiColumnCombo _uiRozdzialMultiColumnCombo;
		protected Label _uiSymbolLabel;
		protected Janus.Windows.GridEX.EditControls.MultiColumnCombo _uiSymbolMultiColumnCombo;

		public AbstractRb30sContent()
		{
			InitializeComponent();
		}

		public AbstractRb30sContent(Element elem, AbstractContent parentContent)
			: base(elem, parentContent)
		{
			InitializeComponent();
			PowiazSiatke(_uiB1Grid, Rb30s.DDSL_KOSZTY_POZYCJE, true);
			// This runs after InitializeComponent and after B1 is bound, so the B1 tab already
			// exists in _uiTab when the call receives it with 0.
			DodajPozostaleTabele(_uiTab, 0);
		}

		private void InitializeComponent()
		{
			_uiDzialLabel = DodajDoNaglowka(new Label(), "Dział", 600, 8);
			_uiDzialMultiColumnCombo = DodajDoNaglowka(new Janus.Windows.GridEX.EditControls.MultiColumnCombo(), null, 680, 6);
			_uiRozdzialLabel = DodajDoNaglowka(new Label(), "Rozdział", 600, 32);
			_uiRozdzialMultiColumnCombo = DodajDoNaglowka(new Janus.Windows.GridEX.EditControls.MultiColumnCombo(), null, 680, 30);
			_uiSymbolLabel = DodajDoNaglowka(new Label(), "Symbol", 600, 56);
			_uiSymbolMultiColumnCombo = DodajDoNaglowka(new Janus.Windows.GridEX.EditControls.MultiColumnCombo(), null, 680, 54);
			_uiTab = new BestiaTab();
			_uiB1Grid = UtworzSiatke("_uiB1Grid");
			DodajZakladke(_uiTab, "B1", "B1", _uiB1Grid);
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
