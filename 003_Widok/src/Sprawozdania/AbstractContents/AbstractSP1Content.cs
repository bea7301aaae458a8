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
	/// Sprawozdanie SP-1: części sprawozdania w zakładkach.
	/// </summary>
	public class AbstractSP1Content : AbstractSprawozdanieContent
	{
		protected BestiaTab _uiTab;

		public AbstractSP1Content()
		{
			InitializeComponent();
		}

		public AbstractSP1Content(Element elem, AbstractContent parentContent)
			: base(elem, parentContent)
		{
			InitializeComponent();
			DodajPozostaleTabele(_uiTab, 0);
		}

		private void InitializeComponent()
		{
			_uiTab = new BestiaTab();
			DodajGrupeCzesci("Pozycje", "Pozycje sprawozdania", _uiTab, 400);
		}

	}
}
