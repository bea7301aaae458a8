/*
 * Builds the Rb-UZ report view. The debt-titles grid sits in its own "Pozycje" group, 300 high.
 * The currency-structure grid and four term-structure grids share one tab control in the
 * "Struktura" group. Each of the six grids binds to its own RbUZ detail source.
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
	/// Sprawozdanie Rb-UZ (struktura zadłużenia): struktura walutowa i terminowa w zakładkach, symbol.
	/// </summary>
	public class AbstractRbUZContent : AbstractSprawozdanieContent
	{
		protected BestiaTab _uiTab;
		protected Grid _uiTytulyDluzneGrid;
		protected Grid _uiStrukturaWalutowaGrid;
		protected Grid _uiStrukturaTerminowaC1Grid;
		protected Grid _uiStrukturaTerminowaC2Grid;
		protected Grid _uiStrukturaTerminowaC3Grid;
		protected Grid _uiStrukturaTerminowaC4Grid;
		protected Label _uiSymbolLabel;
		protected Janus.Windows.GridEX.EditControls.MultiColumnCombo _uiSymbolMultiColumnCombo;
		/// <summary>
		/// This is read only in the Load handler, so a subclass can change it in its constructor
		/// body before the view appears.
		/// </summary>
		protected bool _TytulyDluzneExplorerBarVisible = true;
		/// <summary>
		/// This is read by InitializeComponent while the base constructor runs. A subclass can
		/// change it through a field initializer, which runs earlier, but not from its constructor
		/// body.
		/// </summary>
		protected string _strukturaWalutowaCaption = "Struktura walutowa";

		public AbstractRbUZContent()
		{
			InitializeComponent();
		}

		public AbstractRbUZContent(Element elem, AbstractContent parentContent)
			: base(elem, parentContent)
		{
			InitializeComponent();
			PowiazSiatke(_uiTytulyDluzneGrid, RbUZ.DDSL_TYTULY_DLUZNE);
			PowiazSiatke(_uiStrukturaWalutowaGrid, RbUZ.DDSL_STRUKTURA_WALUTOWA);
			PowiazSiatke(_uiStrukturaTerminowaC1Grid, RbUZ.DDSL_STRUKTURA_TERMINOWA_C1);
			PowiazSiatke(_uiStrukturaTerminowaC2Grid, RbUZ.DDSL_STRUKTURA_TERMINOWA_C2);
			PowiazSiatke(_uiStrukturaTerminowaC3Grid, RbUZ.DDSL_STRUKTURA_TERMINOWA_C3);
			PowiazSiatke(_uiStrukturaTerminowaC4Grid, RbUZ.DDSL_STRUKTURA_TERMINOWA_C4);
			// The group's visibility is set at Load rather than in the constructor, so a value set
			// by a subclass constructor takes effect.
			Load += delegate
			{
				_uiExplorerBar.Groups["Pozycje"].Visible = _TytulyDluzneExplorerBarVisible;
			};
		}

		private void InitializeComponent()
		{
			_uiSymbolLabel = DodajDoNaglowka(new Label(), "Symbol", 600, 8);
			_uiSymbolMultiColumnCombo = DodajDoNaglowka(new Janus.Windows.GridEX.EditControls.MultiColumnCombo(), null, 680, 6);
			_uiTab = new BestiaTab();
			_uiTytulyDluzneGrid = UtworzSiatke("_uiTytulyDluzneGrid");
			_uiStrukturaWalutowaGrid = UtworzSiatke("_uiStrukturaWalutowaGrid");
			_uiStrukturaTerminowaC1Grid = UtworzSiatke("_uiStrukturaTerminowaC1Grid");
			_uiStrukturaTerminowaC2Grid = UtworzSiatke("_uiStrukturaTerminowaC2Grid");
			_uiStrukturaTerminowaC3Grid = UtworzSiatke("_uiStrukturaTerminowaC3Grid");
			_uiStrukturaTerminowaC4Grid = UtworzSiatke("_uiStrukturaTerminowaC4Grid");
			DodajZakladke(_uiTab, "TytulyDluzne", _strukturaWalutowaCaption, _uiStrukturaWalutowaGrid);
			DodajZakladke(_uiTab, "StrukturaTerminowaC1", "Struktura terminowa C1", _uiStrukturaTerminowaC1Grid);
			DodajZakladke(_uiTab, "StrukturaTerminowaC2", "Struktura terminowa C2", _uiStrukturaTerminowaC2Grid);
			DodajZakladke(_uiTab, "StrukturaTerminowaC3", "Struktura terminowa C3", _uiStrukturaTerminowaC3Grid);
			DodajZakladke(_uiTab, "StrukturaTerminowaC4", "Struktura terminowa C4", _uiStrukturaTerminowaC4Grid);
			DodajGrupeCzesci("Pozycje", "Tytuły dłużne", _uiTytulyDluzneGrid, 300);
			DodajGrupeCzesci("Struktura", "Struktura zadłużenia", _uiTab, 400);
		}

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
