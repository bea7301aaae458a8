/*
 * Builds the Rb-28S report view. DodajSzczegolowosc runs before a tab control is created holding a
 * positions grid and a grants grid.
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
	/// Sprawozdanie Rb-28S (wykonanie wydatków): pozycje i dotacje w zakładkach.
	/// </summary>
	public class AbstractRb28sContent : AbstractSprawozdanieContent
	{
		protected BestiaTab _uiTab;
		protected Grid _uiPozycjeGrid;
		protected Grid _uiDotacjeGrid;
		protected UITabPage _uiDotacjeTabPage;

		public AbstractRb28sContent()
		{
			InitializeComponent();
		}

		public AbstractRb28sContent(Element elem, AbstractContent parentContent)
			: base(elem, parentContent)
		{
			InitializeComponent();
			// The two grids bind to different detail sources, and only the positions grid passes
			// true.
			PowiazSiatke(_uiPozycjeGrid, Rb28s.DDSL_POZYCJE, true);
			PowiazSiatke(_uiDotacjeGrid, Rb28s.DDSL_DOTACJE_ROZWOJOWE);
		}

		private void InitializeComponent()
		{
			DodajSzczegolowosc();
			_uiTab = new BestiaTab();
			_uiPozycjeGrid = UtworzSiatke("_uiPozycjeGrid");
			_uiDotacjeGrid = UtworzSiatke("_uiDotacjeGrid");
			DodajZakladke(_uiTab, "Pozycje", "Pozycje", _uiPozycjeGrid);
			_uiDotacjeTabPage = DodajZakladke(_uiTab, "Dotacje", "Dotacje", _uiDotacjeGrid);
			DodajGrupeCzesci("Pozycje", "Pozycje sprawozdania", _uiTab, 400);
		}

	}
}
