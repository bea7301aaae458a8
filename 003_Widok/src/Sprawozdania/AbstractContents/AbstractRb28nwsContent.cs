/*
 * Builds the Rb-28NWS report view as one positions grid in the "Pozycje" group. The element
 * constructor binds it to Rb28nws.DDSL_POZYCJE, passing true as the third argument to
 * PowiazSiatke.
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
	/// Sprawozdanie Rb-28NWS (wydatki niewygasające): siatka pozycji.
	/// </summary>
	public class AbstractRb28nwsContent : AbstractSprawozdanieContent
	{
		protected Grid _uiPozycjeGrid;

		public AbstractRb28nwsContent()
		{
			InitializeComponent();
		}

		public AbstractRb28nwsContent(Element elem, AbstractContent parentContent)
			: base(elem, parentContent)
		{
			InitializeComponent();
			PowiazSiatke(_uiPozycjeGrid, Rb28nws.DDSL_POZYCJE, true);
		}

		private void InitializeComponent()
		{
			_uiPozycjeGrid = UtworzSiatke("_uiPozycjeGrid");
			DodajGrupeCzesci("Pozycje", "Pozycje sprawozdania", _uiPozycjeGrid, 400);
		}

	}
}
