/*
 * Builds the additional-information report view. The header holds the liquidation date, a tab
 * holds the positions grid, and an attachment group has a file-size label with import and save
 * buttons for a PDF. The element is used as FINF, whose properties drive the label text, its
 * visibility and whether each button is enabled. The buttons only open file dialogs and pass the
 * chosen path to FINF.
 */
using System;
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
	/// Informacja dodatkowa: data likwidacji jednostki, pozycje w zakładce i załącznik: plik PDF sprawozdania (do 50 MB)
	/// wczytany z dysku, jego wielkość i zapis na dysk.
	/// </summary>
	public class AbstractInformacjaDodatkowaContent : AbstractSprawozdanieContent
	{
		protected BestiaTab _uiTab;
		protected Label _uiDataLikwidacjiJednostkiLabel;
		protected Calendar _uiDataLikwidacjiJednostkiCalendar;
		protected Grid _uiPozycjeGrid;
		protected Label _uiWielkoscPlikuLabel;
		protected BestiaUIButton _uiImportujPDFButton;
		protected BestiaUIButton _uiZapiszPDFButton;

		public AbstractInformacjaDodatkowaContent()
		{
			InitializeComponent();
		}

		public AbstractInformacjaDodatkowaContent(Element elem, AbstractContent parentContent)
			: base(elem, parentContent)
		{
			InitializeComponent();
			_uiDataLikwidacjiJednostkiCalendar.DataBindings.Add("Value", elem, "DataLikwidacjiJednostki");
			PowiazSiatke(_uiPozycjeGrid, FINF.DDSL_POZYCJE);
			// The element must be a FINF, otherwise this cast throws.
			FINF finf = (FINF)elem;
			EventHandler wielkosc = delegate { _uiWielkoscPlikuLabel.Text = "Wielkość pliku: " + finf.WielkoscDanychWSzczegolachMB; };
			// The handler is run once so the label is filled at once. It then reruns on every
			// PropertyChanged, whatever property changed.
			wielkosc(null, null);
			finf.PropertyChanged += wielkosc;
			_uiWielkoscPlikuLabel.DataBindings.Add("Visible", finf, "WielkoscDanychVisible");
			_uiImportujPDFButton.DataBindings.Add("Enabled", finf, "ItemsAllowEdit");
			_uiZapiszPDFButton.DataBindings.Add("Enabled", finf, "MoznaPobracPlikSzczegolow");
			_uiImportujPDFButton.Click += delegate
			{
				using (OpenFileDialog plik = new OpenFileDialog())
				{
					plik.Filter = "Pliki PDF (*.pdf)|*.pdf";
					// Cancelling the dialog leaves the element unchanged.
					if (plik.ShowDialog(this) == DialogResult.OK)
						finf.ImportujPlikPDF(plik.FileName);
				}
			};
			_uiZapiszPDFButton.Click += delegate
			{
				using (SaveFileDialog plik = new SaveFileDialog())
				{
					plik.Filter = "Pliki PDF (*.pdf)|*.pdf";
					// The default file name is the report's XML file name with ".pdf" appended.
					plik.FileName = finf.GetXMLFileName() + ".pdf";
					if (plik.ShowDialog(this) == DialogResult.OK)
						finf.ZapiszNaDyskPlikPDF(plik.FileName);
				}
			};
		}

		/// <summary>
		/// The attachment group is 40 high and holds the size label at (8, 10) and two buttons at x
		/// 220 and 380.
		/// </summary>
		private void InitializeComponent()
		{
			_uiDataLikwidacjiJednostkiLabel = DodajDoNaglowka(new Label(), "Data likwidacji jednostki", 600, 8);
			_uiDataLikwidacjiJednostkiCalendar = DodajDoNaglowka(new Calendar(), null, 720, 6);
			_uiTab = new BestiaTab();
			_uiPozycjeGrid = UtworzSiatke("_uiPozycjeGrid");
			DodajZakladke(_uiTab, "Pozycje", "Pozycje", _uiPozycjeGrid);
			DodajGrupeCzesci("Pozycje", "Pozycje sprawozdania", _uiTab, 400);
			Panel zalacznik = new Panel();
			_uiWielkoscPlikuLabel = new Label();
			_uiWielkoscPlikuLabel.Location = new System.Drawing.Point(8, 10);
			_uiWielkoscPlikuLabel.Size = new System.Drawing.Size(200, 18);
			_uiImportujPDFButton = Przycisk(zalacznik, "_uiImportujPDFButton", "Importuj plik PDF", 220);
			_uiZapiszPDFButton = Przycisk(zalacznik, "_uiZapiszPDFButton", "Zapisz plik PDF", 380);
			zalacznik.Controls.Add(_uiWielkoscPlikuLabel);
			DodajGrupeCzesci("Zalacznik", "Załącznik (plik PDF)", zalacznik, 40);
		}

		/// <summary>
		/// Creates a 150×23 button at (x, 6), names and captions it, and adds it to the parent.
		/// </summary>
		private static BestiaUIButton Przycisk(Control rodzic, string nazwa, string tekst, int x)
		{
			BestiaUIButton przycisk = new BestiaUIButton();
			przycisk.Name = nazwa;
			przycisk.Text = tekst;
			przycisk.Location = new System.Drawing.Point(x, 6);
			przycisk.Size = new System.Drawing.Size(150, 23);
			rodzic.Controls.Add(przycisk);
			return przycisk;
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
