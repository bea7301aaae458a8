/*
 * Builds the Rb-34S report view. DodajSzczegolowosc runs first, then tab B1 with a grid bound to
 * Rb34s.DDSL_WYDATKI_POZYCJE (passing true). DodajPozostaleTabele then receives the tab control
 * with 0.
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
	/// Sprawozdanie Rb-34S (dochody własne jednostek oświatowych): części sprawozdania w zakładkach.
	/// </summary>
	public class AbstractRb34sContent : AbstractSprawozdanieContent
	{
		protected BestiaTab _uiTab;
		protected Grid _uiB1Grid;

		public AbstractRb34sContent()
		{
			InitializeComponent();
		}

		public AbstractRb34sContent(Element elem, AbstractContent parentContent)
			: base(elem, parentContent)
		{
			InitializeComponent();
			PowiazSiatke(_uiB1Grid, Rb34s.DDSL_WYDATKI_POZYCJE, true);
			DodajPozostaleTabele(_uiTab, 0);
		}

		private void InitializeComponent()
		{
			DodajSzczegolowosc();
			_uiTab = new BestiaTab();
			_uiB1Grid = UtworzSiatke("_uiB1Grid");
			DodajZakladke(_uiTab, "B1", "B1", _uiB1Grid);
			DodajGrupeCzesci("Pozycje", "Pozycje sprawozdania", _uiTab, 400);
		}

	}
}
