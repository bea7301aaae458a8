/*
 * Builds the Rb-27S report view as a single positions grid in the "Pozycje" group. Only the
 * constructor taking an element binds that grid, to Rb27s.DDSL_POZYCJE; the parameterless one just
 * builds the controls.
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
	/// Sprawozdanie Rb-27S (wykonanie dochodów): siatka pozycji.
	/// </summary>
	public class AbstractRb27sContent : AbstractSprawozdanieContent
	{
		protected Grid _uiPozycjeGrid;

		public AbstractRb27sContent()
		{
			InitializeComponent();
		}

		public AbstractRb27sContent(Element elem, AbstractContent parentContent)
			: base(elem, parentContent)
		{
			InitializeComponent();
			PowiazSiatke(_uiPozycjeGrid, Rb27s.DDSL_POZYCJE);
		}

		private void InitializeComponent()
		{
			_uiPozycjeGrid = UtworzSiatke("_uiPozycjeGrid");
			DodajGrupeCzesci("Pozycje", "Pozycje sprawozdania", _uiPozycjeGrid, 400);
		}

	}
}
