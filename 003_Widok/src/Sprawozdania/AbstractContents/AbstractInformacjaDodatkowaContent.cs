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
	/// Informacja dodatkowa: data likwidacji jednostki, części w zakładkach.
	/// </summary>
	public class AbstractInformacjaDodatkowaContent : AbstractSprawozdanieContent
	{
		protected BestiaTab _uiTab;
		protected Label _uiDataLikwidacjiJednostkiLabel;
		protected Calendar _uiDataLikwidacjiJednostkiCalendar;

		public AbstractInformacjaDodatkowaContent()
		{
			InitializeComponent();
		}

		public AbstractInformacjaDodatkowaContent(Element elem, AbstractContent parentContent)
			: base(elem, parentContent)
		{
			InitializeComponent();
			_uiDataLikwidacjiJednostkiCalendar.DataBindings.Add("Value", elem, "DataLikwidacjiJednostki");
			DodajPozostaleTabele(_uiTab, 0);
		}

		private void InitializeComponent()
		{
			_uiDataLikwidacjiJednostkiLabel = DodajDoNaglowka(new Label(), "Data likwidacji jednostki", 600, 8);
			_uiDataLikwidacjiJednostkiCalendar = DodajDoNaglowka(new Calendar(), null, 720, 6);
			_uiTab = new BestiaTab();
			DodajGrupeCzesci("Pozycje", "Pozycje sprawozdania", _uiTab, 400);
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
