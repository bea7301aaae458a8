/*
 * Builds the Rb-PDP report view as one positions grid bound to RbPDP.DDSL_POZYCJE.
 * PolecenieImportuDBF.Dodaj then receives the view, its command manager, the edit command and the
 * report.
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
	/// Sprawozdanie Rb-PDP (skutki decyzji podatkowych): siatka pozycji.
	/// </summary>
	public class AbstractRbPDPContent : AbstractSprawozdanieContent
	{
		protected Grid _uiPozycjeGrid;

		public AbstractRbPDPContent()
		{
			InitializeComponent();
		}

		public AbstractRbPDPContent(Element elem, AbstractContent parentContent)
			: base(elem, parentContent)
		{
			InitializeComponent();
			PowiazSiatke(_uiPozycjeGrid, RbPDP.DDSL_POZYCJE);
			PolecenieImportuDBF.Dodaj(this, uiCommandManager, _uiEdytuj, Sprawozdanie);
		}

		private void InitializeComponent()
		{
			_uiPozycjeGrid = UtworzSiatke("_uiPozycjeGrid");
			DodajGrupeCzesci("Pozycje", "Pozycje sprawozdania", _uiPozycjeGrid, 400);
		}

	}
}
