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
		protected Janus.Windows.EditControls.UICheckBox _uiGrupyParagrafowCheckBox;

		public AbstractRb28sContent()
		{
			InitializeComponent();
		}

		public AbstractRb28sContent(Element elem, AbstractContent parentContent)
			: base(elem, parentContent)
		{
			InitializeComponent();
			PowiazSiatke(_uiPozycjeGrid, 0, true);
			PowiazSiatke(_uiDotacjeGrid, 1);
			_uiGrupyParagrafowCheckBox.Visible = ((Rb28s)elem).CzyObslugaGrup;
			_uiGrupyParagrafowCheckBox.DataBindings.Add("BindableValue", elem, "DostepneGrupyParagrafow");
			_uiGrupyParagrafowCheckBox.DataBindings.Add("Enabled", elem, "DostepneGrupyParagrafowEnabled");
		}

		private void InitializeComponent()
		{
			_uiGrupyParagrafowCheckBox = new Janus.Windows.EditControls.UICheckBox();
			_uiGrupyParagrafowCheckBox.Name = "_uiGrupyParagrafowCheckBox";
			_uiGrupyParagrafowCheckBox.Text = "Szczegółowość: grupy paragrafów";
			_uiGrupyParagrafowCheckBox.ThreeState = true;
			_uiGrupyParagrafowCheckBox.Location = new System.Drawing.Point(600, 8);
			_uiGrupyParagrafowCheckBox.Size = new System.Drawing.Size(220, 20);
			_uiNaglowekExplorerBarContainerControl.Controls.Add(_uiGrupyParagrafowCheckBox);
			_uiTab = new BestiaTab();
			_uiPozycjeGrid = UtworzSiatke("_uiPozycjeGrid");
			_uiDotacjeGrid = UtworzSiatke("_uiDotacjeGrid");
			DodajZakladke(_uiTab, "Pozycje", "Pozycje", _uiPozycjeGrid);
			_uiDotacjeTabPage = DodajZakladke(_uiTab, "Dotacje", "Dotacje", _uiDotacjeGrid);
			DodajGrupeCzesci("Pozycje", "Pozycje sprawozdania", _uiTab, 400);
		}

	}
}
