/*
 * Builds the report screen on top of the detailed-content base. InitializeComponent lays out the
 * explorer-bar groups, and the element constructor binds their controls to the Sprawozdanie
 * element. It also subscribes to the element's events and unsubscribes them on Closed. Derived
 * screens insert their part groups right after the header with DodajGrupeCzesci and bind grids to
 * report tables with PowiazSiatke or DodajPozostaleTabele. _powiazaneTabele records bound table
 * numbers so DodajPozostaleTabele skips them. Grids that may add rows are registered in
 * _dodawanieWierszy, and the "Dodaj wiersz" command acts on the grid picked by
 * SiatkaNowychWierszy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.ExplorerBar;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Tab;
using Model.Administracja;
using Model.Common;
using Model.Sprawozdania;
using PelveVia.Ui;
using Velletec.Library.Grid;
using Widok.Common;

namespace Widok.Sprawozdania.AbstractContents
{
	/// <summary>
	/// Ekran sprawozdania: nagłówek (jednostka, okres, data, wersja, znacznik), części sprawozdania
	/// (siatki jego tabel pozycji, dodawane przez ekrany formularzy), podpisy elektroniczne,
	/// wysyłka, status, uwagi, agregacje i wyniki weryfikacji, w grupach panelu _uiExplorerBar; w menu
	/// Edycja korekta, kopia, eksport i import XML oraz kreatory sprawozdania.
	/// </summary>
	public class AbstractSprawozdanieContent : BestiaDetailedContentUI
	{
		/// <summary>
		/// Every group, standard or part, is added to this bar by DodajGrupe.
		/// </summary>
		protected BestiaExplorerBar _uiExplorerBar;
		/// <summary>
		/// Header container; Etykieta and Umiesc add controls here when no parent is given.
		/// </summary>
		protected ExplorerBarContainerControl _uiNaglowekExplorerBarContainerControl;
		protected Label _uiJednostkaLabel;
		protected BestiaJSTCombo _uiJednostkaBestiaJSTCombo;
		protected Label _uiOkresSprawozdawczyLabel;
		protected UIComboBox _uiOkresSprawozdawczyComboBox;
		protected Label _uiDataSprawozdaniaLabel;
		protected Calendar _uiDataSprawozdaniaCalendar;
		protected Label _uiWersjaLabel;
		protected EditBox _uiWersjaEditBox;
		protected Label _uiZnacznikLabel;
		protected EditBox _uiZnacznikEditBox;
		protected UICheckBox _uiJedostkoweCheckBox;
		protected UICheckBox _uiPotwierdzoneCheckBox;
		protected UICheckBox _uiGrupyParagrafowCheckBox;
		protected Label _uiUmiejscowieniePodpisowLabel;
		protected UIComboBox _uiUmiejscowieniePodpisowCombo;
		protected Label _uiUmiejscowieniePodpisowKtoKiedyLabel;
		/// <summary>
		/// Grid of the report's XAdES signatures, refilled by PokazPodpisy after each change.
		/// </summary>
		protected Grid uiPodpisyGrid;
		protected UIGroupBox uiPodpisyInfoPanel;
		protected BestiaUIButton uiDodajPodpisButton;
		protected BestiaUIButton uiDodajOdmoweButton;
		protected BestiaUIButton uiUsunPodpisButton;
		protected BestiaUIButton uiVerifyButton;
		protected BestiaUIButton uiShowCertificateButton;
		protected BestiaUIButton uiSprawdzSpojnoscButton;
		protected UICheckBox uiVerifyAllSignaturesCheckBox;
		protected Label _uiDataWyslaniaJSTLabel;
		protected Calendar _uiDataWyslaniaJSTCalendar;
		protected Label _uiDataWyslaniaRIOLabel;
		protected Calendar _uiDataWyslaniaRIOCalendar;
		protected Label _uiDataWyslaniaGusLabel;
		protected Calendar _uiDataWyslaniaGusCalendar;
		protected Label _uiDataOstatniegoWyslaniaGusLabel;
		protected Calendar _uiDataOstatniegoWyslaniaGusCalendar;
		protected BestiaUIButton _uiBtnSendAgainGus;
		protected CechaViewer _uiStatusViewer;
		protected EditBox _uiUwagiJSTEditBox;
		protected EditBox _uiUwagiRIOEditBox;
		protected BestiaAgregacjeGrid _uiAgregacjeGrid;
		protected BestiaBledyGrid _uiBledyGrid;

		public AbstractSprawozdanieContent()
		{
			// Builds the layout only; no element is bound and no events are subscribed.
			InitializeComponent();
		}

		public AbstractSprawozdanieContent(Element elem, AbstractContent parentContent)
			: base(elem, parentContent)
		{
			InitializeComponent();
			Sprawozdanie sprawozdanie = (Sprawozdanie)elem;
			// Sprawozdanie dodane kreatorem nie ma jeszcze jednostki: użytkownik wybiera ją na ekranie.
			Caption = sprawozdanie.Jednostka == null ? sprawozdanie.TypSprKod + ", " + sprawozdanie.NazwaDlaUzytkownikaTylkoOkres : sprawozdanie.NazwaDlaUzytkownika;
			CaptionOnTab = sprawozdanie.Jednostka == null ? sprawozdanie.TypSprKod : sprawozdanie.NazwaDlaUzytkownikaBezOkresu;

			_uiJednostkaBestiaJSTCombo.JSTDataView = sprawozdanie.SloZaznaczoneJednostki;
			_uiJednostkaBestiaJSTCombo.DataBindings.Add("JstConstID", sprawozdanie, "JstConstId");
			_uiJednostkaBestiaJSTCombo.DataBindings.Add("ReadOnly", sprawozdanie, "FieldReadOnly");
			// The combo only ever holds the report's own period, and it is disabled, so the period
			// cannot be changed here.
			if (sprawozdanie.Okres != null)
				_uiOkresSprawozdawczyComboBox.SelectedItem = _uiOkresSprawozdawczyComboBox.Items.Add(sprawozdanie.NazwaDlaUzytkownikaTylkoOkres, sprawozdanie.OkresId);
			_uiOkresSprawozdawczyComboBox.Enabled = false;
			_uiDataSprawozdaniaCalendar.DataBindings.Add("Value", sprawozdanie, "DataSprawozdania");
			_uiWersjaEditBox.DataBindings.Add("Text", sprawozdanie, "Wersja");
			_uiZnacznikEditBox.DataBindings.Add("Text", sprawozdanie, "Znacznik");
			_uiJedostkoweCheckBox.DataBindings.Add("BindableValue", sprawozdanie, "Jednostkowe");
			_uiPotwierdzoneCheckBox.DataBindings.Add("BindableValue", sprawozdanie, "Potwierdzone");
			// The three items map "undecided", "yes" and "no" onto DBNull, true and false for
			// PodpisyWSystemie.
			_uiUmiejscowieniePodpisowCombo.Items.Add("Nie zdecydowano", DBNull.Value);
			_uiUmiejscowieniePodpisowCombo.Items.Add("Tak", true);
			_uiUmiejscowieniePodpisowCombo.Items.Add("Nie", false);
			_uiUmiejscowieniePodpisowCombo.DataBindings.Add("SelectedValue", sprawozdanie, "PodpisyWSystemie");
			_uiUmiejscowieniePodpisowKtoKiedyLabel.DataBindings.Add("Text", sprawozdanie, "ZmUmiejscPodpisowKtoKiedy");
			bool umiejscowienie = sprawozdanie.CzyUmiejscowieniePodpisowWSystemieWymagane;
			_uiUmiejscowieniePodpisowLabel.Visible = _uiUmiejscowieniePodpisowCombo.Visible = _uiUmiejscowieniePodpisowKtoKiedyLabel.Visible = umiejscowienie;

			// PokazPodpisy re-reads DataBindings[0] of the placement combo and its label, so it
			// must run after those bindings are added above.
			PokazPodpisy();
			_uiDataWyslaniaJSTCalendar.DataBindings.Add("Value", sprawozdanie, "DataWyslaniaJST");
			_uiDataWyslaniaRIOCalendar.DataBindings.Add("Value", sprawozdanie, "DataWyslaniaRIO");
			_uiDataWyslaniaGusCalendar.DataBindings.Add("Value", sprawozdanie, "DataWyslaniaGus");
			_uiDataOstatniegoWyslaniaGusCalendar.DataBindings.Add("Value", sprawozdanie, "DataOstatniegoWyslaniaGus");
			_uiBtnSendAgainGus.Enabled = sprawozdanie.WyslijPonownieDoGusEnabled;

			_uiStatusViewer.CechaManager = sprawozdanie.StatusManager;
			_uiUwagiJSTEditBox.DataBindings.Add("Text", sprawozdanie, "UwagaJst");
			_uiUwagiRIOEditBox.DataBindings.Add("Text", sprawozdanie, "UwagaRio");
			// The verification-results grid shows the verifier's error table directly, so new
			// verification results appear without rebinding.
			_uiBledyGrid.GridControl.SetDataSource("", sprawozdanie.Weryfikator.TabelaBledow, false);
			// Sets the read-only state of the notes once now; the subscription below reapplies it
			// after every property change of the report.
			UstawUwagi(null, null);
			sprawozdanie.PropertyChanged += UstawUwagi;
			sprawozdanie.WyborRoli += new WyborRoliEventHandler(Sprawozdanie_WyborRoli);
			sprawozdanie.ZadanieKorektyGenerated += new ZadanieKorektyGeneratedEventHandler(Sprawozdanie_ZadanieKorektyGenerated);
			// Removing with a new delegate instance works because delegates compare equal by
			// target and method, so the report drops its references to the closed screen.
			Closed += delegate
			{
				sprawozdanie.PropertyChanged -= UstawUwagi;
				sprawozdanie.WyborRoli -= new WyborRoliEventHandler(Sprawozdanie_WyborRoli);
				sprawozdanie.ZadanieKorektyGenerated -= new ZadanieKorektyGeneratedEventHandler(Sprawozdanie_ZadanieKorektyGenerated);
			};
			DodajPoleceniaEdycji();
		}

		/// <summary>
		/// Menu Edycja: korekta, kopia do innego okresu, eksport i import pliku XML, kreatory
		/// sprawozdania ("_uiKreator,[kreator]"), do których użytkownik ma prawo.
		/// </summary>
		private void DodajPoleceniaEdycji()
		{
			// Creator submenu; its commands are added only for creators without a permission or
			// whose permission the user holds.
			UICommand kreatory = new UICommand("_uiKreatory", "Kreatory");
			foreach (AbstractKreator kreator in Sprawozdanie.Kreatory)
				if (kreator.Uprawnienie == null || kreator.CzyUzytkownikPosiadaUprawnienie)
					kreatory.Commands.Add(new UICommand("_uiKreator," + kreator, kreator.PodajNazwe()));
			UICommand[] polecenia = {
				new UICommand("_uiKorekta", "Utwórz korektę"),
				new UICommand("_uiKopia", "Utwórz kopię w okresie..."),
				new UICommand("_uiEksportXML", "Eksport do pliku XML"),
				new UICommand("_uiImportXML", "Import z pliku XML"),
				kreatory };
			// An empty creator submenu is hidden rather than shown with nothing in it.
			kreatory.IsVisible = kreatory.Commands.Count > 0;
			// Commands are registered with the manager and then copied by key into the Edit menu,
			// so a click on the copy reaches the handler under the same key.
			uiCommandManager.Commands.AddRange(polecenia);
			foreach (UICommand polecenie in polecenia)
				_uiEdytuj.Commands.Add(new UICommand(polecenie.Key, polecenie.Text));
		}

		protected override void uiCommandManager_CommandClick(object sender, CommandEventArgs e)
		{
			// The base handles its own commands first; the switch below only reacts to the
			// report's keys.
			base.uiCommandManager_CommandClick(sender, e);
			// The wait cursor is reset in finally, even when a command throws.
			Cursor = Cursors.WaitCursor;
			try
			{
				switch (e.Command.Key)
				{
					case "_uiKorekta":
						BestiaObjectViewer.DisplayObject(Sprawozdanie.StworzKorekte(), ParentContent);
						break;
					case "_uiKopia":
						// Null means the dialog was closed without OK; otherwise it holds the
						// chosen period ID, cast to Guid below.
						object okres = WybierzOkres();
						if (okres != null)
							BestiaObjectViewer.DisplayObject(Sprawozdanie.StworzKopie((Guid)okres), ParentContent);
						break;
					case "_uiEksportXML":
						using (SaveFileDialog plik = new SaveFileDialog())
						{
							plik.Filter = "Pliki XML (*.xml)|*.xml";
							// The suggested file name comes from the report, with ".xml" appended.
							plik.FileName = Sprawozdanie.GetXMLFileName() + ".xml";
							if (plik.ShowDialog(this) == DialogResult.OK)
								Sprawozdanie.EksportXML(plik.FileName);
						}
						break;
					case "_uiImportXML":
						using (OpenFileDialog plik = new OpenFileDialog())
						{
							plik.Filter = "Pliki XML (*.xml)|*.xml";
							if (plik.ShowDialog(this) == DialogResult.OK)
								Sprawozdanie.ImportXML(plik.FileName);
						}
						break;
				}
				// The key is registered by PowiazSiatke. When no grid matches, Find returns a
				// default pair with a null Key, and nothing happens.
				if (e.Command.Key == "_uiDodajWiersz" && SiatkaNowychWierszy.Key != null)
					SiatkaNowychWierszy.Key.MoveToNewRecord();
				// For example "_uiKreator,X" gives "X", the creator's ToString used when the menu
				// was built.
				if (e.Command.Key.StartsWith("_uiKreator,"))
					BestiaObjectViewer.DisplayObject(Sprawozdanie.WykonajKreator(e.Command.Key.Substring("_uiKreator,".Length)), ParentContent);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Okres sprawozdawczy kopii wybrany w oknie "Kopia sprawozdania"; null, gdy nie wybrano.
		/// </summary>
		private object WybierzOkres()
		{
			// A dialog built in code and disposed by using once a value has been read.
			using (Form okno = new Form())
			{
				ComboBox okresy = new ComboBox();
				okresy.Name = "okresy";
				okresy.DropDownStyle = ComboBoxStyle.DropDownList;
				okresy.Location = new Point(12, 12);
				okresy.Width = 260;
				okresy.DataSource = Sprawozdanie.OkresySprawozdawczeDataTable;
				okresy.DisplayMember = "Nazwa";
				// With the ID as ValueMember, SelectedValue is the period ID shown by its name.
				okresy.ValueMember = NameFactory.sb_OkresSprawozdawczy.ID;
				Button ok = new Button();
				ok.Text = "OK";
				ok.DialogResult = DialogResult.OK;
				ok.Location = new Point(116, 44);
				okno.Text = "Kopia sprawozdania";
				okno.ClientSize = new Size(284, 78);
				okno.FormBorderStyle = FormBorderStyle.FixedToolWindow;
				okno.StartPosition = FormStartPosition.CenterParent;
				okno.AcceptButton = ok;
				okno.Controls.AddRange(new Control[] { okresy, ok });
				// Closing with the window's close button gives Cancel, so the caller receives
				// null.
				return okno.ShowDialog(this) == DialogResult.OK ? okresy.SelectedValue : null;
			}
		}

		/// <summary>
		/// Rola podpisującego wybierana w oknie SignerRolesForm; zamknięcie okna bez wyboru przerywa
		/// podpisywanie.
		/// </summary>
		private void Sprawozdanie_WyborRoli(object sender, WyborRoliEventArgs e)
		{
			using (SignerRolesForm okno = new SignerRolesForm(e.Roles, e.CertSubject))
			{
				okno.ShowDialog(this);
				// The chosen role goes back to the report through the event arguments read by
				// whoever raised the event.
				e.SelectedRole = okno.SelectedRole;
			}
		}

		/// <summary>
		/// Żądanie korekty (status "Do skorygowania") otwiera swoją paczkę na jej ekranie: "Do nadawczej" kładzie ją do skrzynki nadawczej.
		/// </summary>
		private void Sprawozdanie_ZadanieKorektyGenerated(object sender, ZadanieKorektyGeneratedEventArgs e)
		{
			// The package opens only when the event carries one, with this screen as the parent
			// content.
			if (e.PaczkaKomunikacyjna != null)
				BestiaObjectViewer.DisplayObject(e.PaczkaKomunikacyjna, this);
		}

		/// <summary>
		/// Uwagi JST i RIO edytowalne, jak podaje pomocnik sprawozdania urzędu (uwagi RIO w RIO, także poza edycją pozycji).
		/// </summary>
		private void UstawUwagi(object sender, EventArgs e)
		{
			// The helper is made anew on each call from the report's current state, so the
			// read-only flags follow its changes.
			AbstractSprawozdanieHelper pomocnik = SubSystemFactory.Concrete.MakeSprawozdanieHelper(Sprawozdanie);
			_uiUwagiJSTEditBox.ReadOnly = pomocnik.CzyUwagiJSTTylkoDoOdczytu;
			_uiUwagiRIOEditBox.ReadOnly = pomocnik.CzyUwagiRIOTylkoDoOdczytu;
		}

		protected Sprawozdanie Sprawozdanie
		{
			get { return (Sprawozdanie)_element; }
		}

		protected override Control.ControlCollection CreateControlsInstance()
		{
			// The screen's controls live in KontrolkiEkranu, so its SetChildIndex rule applies to
			// every reorder on this screen.
			return new KontrolkiEkranu(this);
		}

		/// <summary>
		/// Kontrolki ekranu: kolejność kontrolki, którą ekran trzyma w grupie panelu (ekrany pochodne ustawiają
		/// ją jak kontrolce ekranu), nie zmienia się.
		/// </summary>
		private class KontrolkiEkranu : Control.ControlCollection
		{
			public KontrolkiEkranu(Control wlasciciel)
				: base(wlasciciel)
			{
			}

			/// <summary>
			/// ControlCollection.SetChildIndex throws for a control that is not in the collection.
			/// Here such a call is ignored instead, for example when a control has been moved into
			/// a panel group.
			/// </summary>
			public override void SetChildIndex(Control child, int newIndex)
			{
				if (Contains(child))
					base.SetChildIndex(child, newIndex);
			}
		}

		/// <summary>
		/// Header controls go to the header container by default. The groups are added in the order
		/// header, signatures, sending, status, notes, aggregations, results, and DodajGrupeCzesci
		/// later inserts parts after the header.
		/// </summary>
		private void InitializeComponent()
		{
			_uiExplorerBar = new BestiaExplorerBar();
			_uiNaglowekExplorerBarContainerControl = new ExplorerBarContainerControl();
			((ISupportInitialize)_uiExplorerBar).BeginInit();
			SuspendLayout();

			_uiJednostkaLabel = Etykieta("Jednostka", 8, 8);
			_uiJednostkaBestiaJSTCombo = new BestiaJSTCombo();
			Umiesc(_uiJednostkaBestiaJSTCombo, 128, 6, 360);
			_uiOkresSprawozdawczyLabel = Etykieta("Okres sprawozdawczy", 8, 32);
			_uiOkresSprawozdawczyComboBox = new UIComboBox();
			_uiOkresSprawozdawczyComboBox.ComboStyle = ComboStyle.DropDownList;
			Umiesc(_uiOkresSprawozdawczyComboBox, 128, 30, 200);
			_uiDataSprawozdaniaLabel = Etykieta("Data sprawozdania", 8, 56);
			_uiDataSprawozdaniaCalendar = new Calendar();
			Umiesc(_uiDataSprawozdaniaCalendar, 128, 54, 120);
			_uiWersjaLabel = Etykieta("Wersja", 260, 56);
			_uiWersjaEditBox = new EditBox();
			_uiWersjaEditBox.ReadOnly = true;
			Umiesc(_uiWersjaEditBox, 320, 54, 60);
			_uiZnacznikLabel = Etykieta("Znacznik", 392, 56);
			_uiZnacznikEditBox = new EditBox();
			Umiesc(_uiZnacznikEditBox, 452, 54, 120);
			_uiJedostkoweCheckBox = PoleWyboru("Jednostkowe", 8, 80);
			_uiPotwierdzoneCheckBox = PoleWyboru("Potwierdzone", _uiJedostkoweCheckBox.Right + 8, 80);
			_uiUmiejscowieniePodpisowLabel = Etykieta("Podpisy w systemie", 8, 106);
			_uiUmiejscowieniePodpisowCombo = new UIComboBox();
			_uiUmiejscowieniePodpisowCombo.ComboStyle = ComboStyle.DropDownList;
			Umiesc(_uiUmiejscowieniePodpisowCombo, 128, 104, 200);
			_uiUmiejscowieniePodpisowKtoKiedyLabel = Etykieta("", 340, 106);
			_uiUmiejscowieniePodpisowKtoKiedyLabel.Width = 300;
			_uiNaglowekExplorerBarContainerControl.Name = "_uiNaglowekExplorerBarContainerControl";

			ExplorerBarContainerControl podpisy = new ExplorerBarContainerControl();
			uiPodpisyGrid = new Grid();
			uiPodpisyGrid.Name = "uiPodpisyGrid";
			uiPodpisyGrid.AllowEditBoolean = false;
			uiPodpisyGrid.Location = new Point(8, 8);
			uiPodpisyGrid.Size = new Size(600, 90);
			uiPodpisyGrid.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			uiPodpisyInfoPanel = new UIGroupBox();
			uiPodpisyInfoPanel.Location = new Point(8, 104);
			uiPodpisyInfoPanel.Size = new Size(600, 30);
			uiPodpisyInfoPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			uiVerifyAllSignaturesCheckBox = new UICheckBox();
			uiVerifyAllSignaturesCheckBox.Text = "Wszystkie";
			uiVerifyAllSignaturesCheckBox.Location = new Point(8, 8);
			uiVerifyAllSignaturesCheckBox.Size = new Size(90, 17);
			uiPodpisyInfoPanel.Controls.Add(uiVerifyAllSignaturesCheckBox);
			uiDodajPodpisButton = Przycisk("Podpisz", 620, 8, uiDodajPodpisButton_Click);
			uiDodajPodpisButton.Name = "uiDodajPodpisButton";
			uiDodajOdmoweButton = Przycisk("Odmowa podpisu", 620, 34, uiDodajOdmoweButton_Click);
			uiUsunPodpisButton = Przycisk("Usuń", 620, 60, uiUsunPodpisButton_Click);
			uiVerifyButton = Przycisk("Weryfikuj", 620, 86, uiVerifyButton_Click);
			uiShowCertificateButton = Przycisk("Certyfikat", 620, 112, uiShowCertificateButton_Click);
			uiSprawdzSpojnoscButton = Przycisk("Sprawdź", 700, 8, uiSprawdzSpojnoscButton_Click);
			podpisy.Controls.AddRange(new Control[] { uiPodpisyGrid, uiPodpisyInfoPanel, uiDodajPodpisButton, uiDodajOdmoweButton, uiUsunPodpisButton, uiVerifyButton, uiShowCertificateButton, uiSprawdzSpojnoscButton });

			ExplorerBarContainerControl wysylka = new ExplorerBarContainerControl();
			_uiDataWyslaniaJSTLabel = Etykieta("Data wysłania przez JST", 8, 8, wysylka);
			_uiDataWyslaniaJSTCalendar = new Calendar();
			Umiesc(_uiDataWyslaniaJSTCalendar, 168, 6, 120, wysylka);
			_uiDataWyslaniaRIOLabel = Etykieta("Data wysłania przez RIO", 8, 32, wysylka);
			_uiDataWyslaniaRIOCalendar = new Calendar();
			Umiesc(_uiDataWyslaniaRIOCalendar, 168, 30, 120, wysylka);
			_uiDataWyslaniaGusLabel = Etykieta("Data wysłania do GUS", 320, 8, wysylka);
			_uiDataWyslaniaGusCalendar = new Calendar();
			Umiesc(_uiDataWyslaniaGusCalendar, 480, 6, 120, wysylka);
			_uiDataOstatniegoWyslaniaGusLabel = Etykieta("Ostatnio wysłane do GUS", 320, 32, wysylka);
			_uiDataOstatniegoWyslaniaGusCalendar = new Calendar();
			Umiesc(_uiDataOstatniegoWyslaniaGusCalendar, 480, 30, 120, wysylka);
			foreach (Calendar data in new[] { _uiDataWyslaniaJSTCalendar, _uiDataWyslaniaRIOCalendar, _uiDataWyslaniaGusCalendar, _uiDataOstatniegoWyslaniaGusCalendar })
				data.ReadOnly = true;
			_uiBtnSendAgainGus = Przycisk("Wyślij ponownie do GUS", 620, 30, _uiBtnSendAgainGus_Click);
			_uiBtnSendAgainGus.Width = 150;
			wysylka.Controls.Add(_uiBtnSendAgainGus);

			ExplorerBarContainerControl status = new ExplorerBarContainerControl();
			_uiStatusViewer = new CechaViewer();
			_uiStatusViewer.Dock = DockStyle.Fill;
			status.Controls.Add(_uiStatusViewer);

			ExplorerBarContainerControl uwagi = new ExplorerBarContainerControl();
			Etykieta("Uwagi JST", 8, 8, uwagi);
			_uiUwagiJSTEditBox = new EditBox();
			_uiUwagiJSTEditBox.Multiline = true;
			Umiesc(_uiUwagiJSTEditBox, 128, 6, 560, uwagi);
			_uiUwagiJSTEditBox.Height = 36;
			Etykieta("Uwagi RIO", 8, 48, uwagi);
			_uiUwagiRIOEditBox = new EditBox();
			_uiUwagiRIOEditBox.Name = "_uiUwagiRIOEditBox";
			_uiUwagiRIOEditBox.Multiline = true;
			Umiesc(_uiUwagiRIOEditBox, 128, 46, 560, uwagi);
			_uiUwagiRIOEditBox.Height = 36;

			ExplorerBarContainerControl agregacje = new ExplorerBarContainerControl();
			_uiAgregacjeGrid = new BestiaAgregacjeGrid();
			_uiAgregacjeGrid.Dock = DockStyle.Fill;
			agregacje.Controls.Add(_uiAgregacjeGrid);

			ExplorerBarContainerControl bledy = new ExplorerBarContainerControl();
			_uiBledyGrid = new BestiaBledyGrid();
			_uiBledyGrid.Dock = DockStyle.Fill;
			bledy.Controls.Add(_uiBledyGrid);

			_uiExplorerBar.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_uiExplorerBar.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
			_uiExplorerBar.GroupSeparation = 3;
			_uiExplorerBar.LeftMargin = 1;
			_uiExplorerBar.RightMargin = 1;
			_uiExplorerBar.TopMargin = 1;
			_uiExplorerBar.Location = new Point(0, 0);
			_uiExplorerBar.Name = "_uiExplorerBar";
			_uiExplorerBar.Size = new Size(800, 830);
			DodajGrupe("Naglowek", "Nagłówek", _uiNaglowekExplorerBarContainerControl, 130);
			DodajGrupe("Podpisy", "Podpis elektroniczny", podpisy, 140);
			DodajGrupe("Wysylka", "Wysyłka", wysylka, 56);
			DodajGrupe("Status", "Status", status, 60);
			DodajGrupe("Uwagi", "Uwagi", uwagi, 86);
			DodajGrupe("Agregacje", "Agregacje", agregacje, 150);
			DodajGrupe("Bledy", "Wyniki weryfikacji", bledy, 150);
			_uiExplorerBar.Groups["Agregacje"].Expanded = false;

			uiGroupBox1.Location = new Point(2, 832);
			uiGroupBox1.Size = new Size(796, 48);
			uiOKButton.Location = new Point(580, 846);
			uiAnulujButton.Location = new Point(716, 846);
			Controls.Add(_uiExplorerBar);
			Controls.SetChildIndex(_uiExplorerBar, 0);
			Controls.SetChildIndex(uiOKButton, 0);
			Controls.SetChildIndex(uiAnulujButton, 0);
			Name = "AbstractSprawozdanieContent";
			Size = new Size(800, 880);
			((ISupportInitialize)_uiExplorerBar).EndInit();
			ResumeLayout(false);
		}

		private Label Etykieta(string tekst, int x, int y, Control rodzic = null)
		{
			Label etykieta = new Label();
			etykieta.BackColor = Color.Transparent;
			// Labels move 2 pixels down to line up with 20-pixel controls at the same y: a label
			// at y 8 sits at 10, next to a combo at 6.
			etykieta.Location = new Point(x, y + 2);
			etykieta.Size = new Size(120, 18);
			etykieta.Text = tekst;
			(rodzic ?? _uiNaglowekExplorerBarContainerControl).Controls.Add(etykieta);
			return etykieta;
		}

		/// <summary>
		/// All controls placed this way get a fixed height of 20; callers make multiline boxes
		/// taller afterwards.
		/// </summary>
		private void Umiesc(Control kontrolka, int x, int y, int szerokosc, Control rodzic = null)
		{
			kontrolka.Location = new Point(x, y);
			kontrolka.Size = new Size(szerokosc, 20);
			(rodzic ?? _uiNaglowekExplorerBarContainerControl).Controls.Add(kontrolka);
		}

		private UICheckBox PoleWyboru(string tekst, int x, int y)
		{
			UICheckBox pole = new UICheckBox();
			pole.BackColor = Color.Transparent;
			pole.Text = tekst;
			Umiesc(pole, x, y, 120);
			// AutoSize is set after placement, so the 120-pixel width gives way to the text width,
			// and Right then places the next box beside this one.
			pole.AutoSize = true;
			return pole;
		}

		/// <summary>
		/// Pole szczegółowości (grupy paragrafów) w nagłówku sprawozdania z grupami paragrafów: widoczne, gdy sprawozdanie je obsługuje.
		/// </summary>
		protected void DodajSzczegolowosc()
		{
			// The box is created and added to the header for every report; it is bound only when
			// the element is SprawozdanieGrupyParagrafow.
			_uiGrupyParagrafowCheckBox = PoleWyboru("Szczegółowość: grupy paragrafów", _uiPotwierdzoneCheckBox.Right + 8, 80);
			_uiGrupyParagrafowCheckBox.Name = "_uiGrupyParagrafowCheckBox";
			// Three states allow an indeterminate value besides checked and unchecked.
			_uiGrupyParagrafowCheckBox.ThreeState = true;
			SprawozdanieGrupyParagrafow sprawozdanie = _element as SprawozdanieGrupyParagrafow;
			if (sprawozdanie == null)
				return;
			_uiGrupyParagrafowCheckBox.Visible = sprawozdanie.CzyObslugaGrup;
			// The binding is kept so the handler below can push the value into the report with
			// WriteValue.
			Binding szczegolowosc = _uiGrupyParagrafowCheckBox.DataBindings.Add("BindableValue", sprawozdanie, "DostepneGrupyParagrafow");
			// Wybór przechodzi do sprawozdania od razu: polecenie menu (kreator) nie odbiera polu fokusu.
			_uiGrupyParagrafowCheckBox.BindableValueChanged += delegate
			{
				// Writes only when the box and the report differ, so a change that came from the
				// report is not written back.
				if (!Equals(_uiGrupyParagrafowCheckBox.BindableValue, sprawozdanie.DostepneGrupyParagrafow))
					szczegolowosc.WriteValue();
			};
			_uiGrupyParagrafowCheckBox.DataBindings.Add("Enabled", sprawozdanie, "DostepneGrupyParagrafowEnabled");
		}

		private static BestiaUIButton Przycisk(string tekst, int x, int y, EventHandler obsluga)
		{
			BestiaUIButton przycisk = new BestiaUIButton();
			// Anchored to the right so buttons stay at the group's right edge when the panel
			// widens.
			przycisk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			przycisk.Location = new Point(x, y);
			przycisk.Size = new Size(110, 23);
			przycisk.Text = tekst;
			przycisk.Click += obsluga;
			return przycisk;
		}

		/// <summary>
		/// Grupa panelu z kontrolką w środku (na końcu panelu).
		/// </summary>
		protected ExplorerBarGroup DodajGrupe(string klucz, string tekst, ExplorerBarContainerControl zawartosc, int wysokosc)
		{
			ExplorerBarGroup grupa = new ExplorerBarGroup();
			grupa.Container = true;
			grupa.ContainerControl = zawartosc;
			grupa.ContainerHeight = wysokosc;
			grupa.Key = klucz;
			grupa.Text = tekst;
			// The container must also be a child of the bar, not only the group's
			// ContainerControl.
			_uiExplorerBar.Controls.Add(zawartosc);
			_uiExplorerBar.Groups.Add(grupa);
			return grupa;
		}

		/// <summary>
		/// Grupa części sprawozdania: zaraz pod nagłówkiem.
		/// </summary>
		protected ExplorerBarGroup DodajGrupeCzesci(string klucz, string tekst, Control zawartosc, int wysokosc)
		{
			// The content fills a fresh container, so any control, for example a tab strip, can be
			// a part.
			ExplorerBarContainerControl kontener = new ExplorerBarContainerControl();
			zawartosc.Dock = DockStyle.Fill;
			kontener.Controls.Add(zawartosc);
			ExplorerBarGroup grupa = DodajGrupe(klucz, tekst, kontener, wysokosc);
			// Rebuilds the group order. For example, the seven standard groups plus a first part
			// make 8; without the part 7 remain, and it goes in at Min(1, 7) = 1, right after the
			// header. A second part goes in at index 2, after the first.
			List<ExplorerBarGroup> grupy = new List<ExplorerBarGroup>();
			foreach (ExplorerBarGroup g in _uiExplorerBar.Groups)
				grupy.Add(g);
			grupy.Remove(grupa);
			grupy.Insert(Math.Min(1 + _liczbaGrupCzesci++, grupy.Count), grupa);
			_uiExplorerBar.Groups.Clear();
			_uiExplorerBar.Groups.AddRange(grupy.ToArray());
			return grupa;
		}

		/// <summary>
		/// Number of part groups added so far; it sets where the next part is inserted.
		/// </summary>
		private int _liczbaGrupCzesci;

		/// <summary>
		/// Siatka części sprawozdania (edycja pozycji w miejscu).
		/// </summary>
		protected static Grid UtworzSiatke(string nazwa)
		{
			// Adding and deleting start off; PowiazSiatke binds them to a permission when the
			// table allows it.
			Grid siatka = new Grid();
			siatka.Name = nazwa;
			siatka.AllowAddNewBoolean = false;
			siatka.AllowDeleteBoolean = false;
			return siatka;
		}

		/// <summary>
		/// Wiąże siatkę z tabelą pozycji sprawozdania o podanym numerze (gdy sprawozdanie ją ma). Kolumny ID klasyfikacji
		/// budżetowej to listy wyboru (ListaKlasyfikacji). Wiersze dodaje polecenie "Dodaj wiersz" menu Edycja w siatce, w której
		/// użytkownik był ostatnio, a usuwa klawisz Delete: w tabeli, której klucz model pozwala zostawić pusty (wiersz dodany
		/// w siatce dostaje go w obsłudze zmiany wiersza), poza tabelą wierszy definicji ("Nowy"), gdy status pozwala edytować
		/// pozycje (ItemsAllowEdit), albo gdy pozwala podana właściwość modelu (pusta nazwa: bez dodawania). Wiersz uszczegóławiający tabeli wierszy definicji
		/// dostaje wiersz nadrzędny z listy modelu "nadrzedne" (kolumna Uszczeg_sw_ID) i symbol następny pod nim; usuwa się tylko
		/// wiersze uszczegóławiające.
		/// </summary>
		protected void PowiazSiatke(Grid siatka, int numerTabeli, bool wydatki = false, string dodawanie = null, string nadrzedne = null)
		{
			// Returns with the grid unbound when there is no element or the table number is past
			// the last table.
			if (_element == null || numerTabeli >= Sprawozdanie.DetailDataSourceList.Count)
				return;
			siatka.SetDataSource(siatka.Name, Sprawozdanie.DetailDataSourceList[numerTabeli].DetailDataView, true);
			// Recorded so DodajPozostaleTabele does not make a second grid for this table.
			_powiazaneTabele.Add(numerTabeli);
			DataTable tabela = Sprawozdanie.DetailDataSourceList[numerTabeli].DetailDataTable;
			string uwagaRIO = null;
			// Klucze (poza pokazanymi ID klasyfikacji i wierszem nadrzędnym; grupę paragrafów pokazują ekrany formularzy), znacznik
			// nowego wiersza i opis komórek definicji wiersza nie są kolumnami formularza.
			foreach (Janus.Windows.GridEX.GridEXColumn kolumna in siatka.RootTable.Columns)
			{
				// Called for every column. As a side effect it attaches a classification dropdown
				// and returns its key, or returns null.
				string lista = ListaKlasyfikacji(siatka, kolumna, wydatki);
				if (kolumna.Key.EndsWith("_UwagaRIO"))
					uwagaRIO = kolumna.Key;
				if (kolumna.Key == "Uszczeg_sw_ID" && nadrzedne != null)
					continue;
				// && binds tighter than ||. Hidden are ID columns with no dropdown, gp_ID columns
				// even with one, "Nowy", and "sw_" columns other than the row symbol and
				// description. For example, "dz_ID" with its list stays visible.
				if (kolumna.Key.EndsWith("ID") && (lista == null || lista == "gp_ID") || kolumna.Key == "Nowy" || kolumna.Key.StartsWith("sw_") && kolumna.Key != NameFactory.ad_SprawozdanieWiersz.Symbol && kolumna.Key != NameFactory.ad_SprawozdanieWiersz.Opis)
					siatka.InvisibleColumns.Add(kolumna);
			}
			// Without a column ending in "_UwagaRIO", editing simply follows ItemsAllowEdit.
			if (uwagaRIO == null)
				siatka.DataBindings.Add("AllowEditBoolean", Sprawozdanie, "ItemsAllowEdit");
			else
			{
				// Uwagi RIO do pozycji: edytowalne, gdy pozwala pomocnik sprawozdania, także gdy status nie pozwala edytować pozycji.
				Func<bool> uwagiTylkoDoOdczytu = delegate { return SubSystemFactory.Concrete.MakeSprawozdanieHelper(Sprawozdanie).CzyUwagiRIOTylkoDoOdczytu; };
				// The grid is editable when items are editable or RIO notes are writable. With
				// ItemsAllowEdit false and notes writable, the grid is editable, but EditingCell
				// cancels every cell except the note.
				EventHandler edycja = delegate { siatka.AllowEditBoolean = Sprawozdanie.ItemsAllowEdit || !uwagiTylkoDoOdczytu(); };
				edycja(null, null);
				// Re-evaluated after every property change of the report.
				Sprawozdanie.PropertyChanged += edycja;
				siatka.EditingCell += delegate(object s, Janus.Windows.GridEX.EditingCellEventArgs e)
				{
					e.Cancel = e.Column.Key == uwagaRIO ? uwagiTylkoDoOdczytu() : !Sprawozdanie.ItemsAllowEdit;
				};
			}
			// Only a single-column primary key counts; a composite key gives null.
			DataColumn klucz = tabela.PrimaryKey.Length == 1 ? tabela.PrimaryKey[0] : null;
			// An empty name stops here. With no name given, adding needs a single nullable key and
			// no "Nowy" column. For example, a non-nullable key returns without row adding or
			// deleting.
			if (dodawanie == string.Empty || dodawanie == null && (klucz == null || !klucz.AllowDBNull || tabela.Columns.Contains("Nowy")))
				return;
			// The permission property defaults to ItemsAllowEdit, is read by reflection, and its
			// value is cast to bool when asked.
			System.Reflection.PropertyInfo wlasciwosc = _element.GetType().GetProperty(dodawanie ?? "ItemsAllowEdit");
			// Registration order matters: SiatkaNowychWierszy falls back to the first matching
			// grid in this list.
			_dodawanieWierszy.Add(new KeyValuePair<Grid, Func<bool>>(siatka, delegate { return (bool)wlasciwosc.GetValue(_element, null); }));
			siatka.DataBindings.Add("AllowAddNewBoolean", Sprawozdanie, wlasciwosc.Name);
			siatka.DataBindings.Add("AllowDeleteBoolean", Sprawozdanie, wlasciwosc.Name);
			if (nadrzedne != null)
				PowiazUszczegolowienie(siatka, tabela, nadrzedne);
			// Entering a grid makes it the target of "Dodaj wiersz" and refreshes whether the
			// command is enabled.
			siatka.Enter += delegate
			{
				_siatkaNowychWierszy = siatka;
				UstawDodajWiersz(null, null);
			};
			// The command is created once, for the first grid that allows adding, and never for a
			// read-only element.
			if (_uiDodajWiersz == null && !_element.ReadOnly)
			{
				_uiDodajWiersz = PoleceniaEkranu.Dodaj(uiCommandManager, new UICommand("_uiDodajWiersz", "Dodaj wiersz"), null, _uiEdytuj.Commands);
				Sprawozdanie.PropertyChanged += UstawDodajWiersz;
				Load += UstawDodajWiersz;
			}
		}

		private Grid _siatkaNowychWierszy;
		private UICommand _uiDodajWiersz;
		private readonly List<KeyValuePair<Grid, Func<bool>>> _dodawanieWierszy = new List<KeyValuePair<Grid, Func<bool>>>();

		/// <summary>
		/// Siatka, do której "Dodaj wiersz" dodaje: ostatnio używana albo pierwsza w zakładce, którą ekran formularza pokazuje.
		/// </summary>
		private KeyValuePair<Grid, Func<bool>> SiatkaNowychWierszy
		{
			get
			{
				// Takes the first registered grid that was entered last. When none has been
				// entered yet, it takes the first grid that is not on a tab page or is on a
				// visible tab. With no match, the result is a default pair with a null Key.
				return _dodawanieWierszy.Find(s => s.Key == _siatkaNowychWierszy || _siatkaNowychWierszy == null && (!(s.Key.Parent is UITabPage) || ((UITabPage)s.Key.Parent).TabVisible));
			}
		}

		private void UstawDodajWiersz(object sender, EventArgs e)
		{
			// Enabled only when a target grid exists and its permission property is currently
			// true.
			if (_uiDodajWiersz != null)
				_uiDodajWiersz.IsEnabled = SiatkaNowychWierszy.Key != null && SiatkaNowychWierszy.Value();
		}

		/// <summary>
		/// Wiersz nadrzędny wiersza uszczegóławiającego wybierany po symbolu z listy modelu, tylko w wierszu nowym albo
		/// uszczegóławiającym; wybrany daje wierszowi bez symbolu następny symbol pod nim. Usunąć można tylko taki wiersz.
		/// </summary>
		private void PowiazUszczegolowienie(Grid siatka, DataTable tabela, string nadrzedne)
		{
			// Column names are found by suffix; if several match, the last one found wins.
			string uszczeg = null, swID = null;
			foreach (DataColumn kolumna in tabela.Columns)
			{
				if (kolumna.ColumnName.EndsWith("_Uszczeg"))
					uszczeg = kolumna.ColumnName;
				if (kolumna.ColumnName.EndsWith("_sw_ID") && kolumna.ColumnName != "Uszczeg_sw_ID")
					swID = kolumna.ColumnName;
			}
			// Symbol i opis wiersza pokazują kolumny definicji (wiersz uszczegóławiający ma je własne); kolejność symbolu jest do sortowania.
			foreach (Janus.Windows.GridEX.GridEXColumn kolumna in siatka.RootTable.Columns)
				if (kolumna.Key == uszczeg || kolumna.Key == "SymbolNadrzedny" || kolumna.Key == SP1.NAZWA_KOLUMNY_KOLEJNOSC2 || !kolumna.Key.StartsWith("sw_") && (kolumna.Key.EndsWith("_Symbol") || kolumna.Key.EndsWith("_Opis")))
					siatka.InvisibleColumns.Add(kolumna);
			Janus.Windows.GridEX.GridEXColumn nadrzedny = siatka.RootTable.Columns["Uszczeg_sw_ID"];
			Janus.Windows.GridEX.GridEXDropDown lista = new Janus.Windows.GridEX.GridEXDropDown(siatka.Name + ".Uszczeg_sw_ID");
			// The parent list comes from the model property named by nadrzedne; the row's ID is
			// stored and its symbol is shown.
			lista.DataSource = _element.GetType().GetProperty(nadrzedne).GetValue(_element, null);
			lista.ValueMember = swID;
			lista.DisplayMember = NameFactory.ad_SprawozdanieWiersz.Symbol;
			siatka.DropDowns.Add(lista);
			nadrzedny.DropDown = lista;
			nadrzedny.Caption = "Wiersz nadrzędny";
			// A row counts as detailing when it is new (detached) or its detailing flag is true.
			Func<DataRowView, bool> uszczegolawiajacy = delegate(DataRowView wiersz)
			{
				return wiersz != null && (wiersz.Row.RowState == DataRowState.Detached || true.Equals(wiersz[uszczeg]));
			};
			siatka.EditingCell += delegate(object s, Janus.Windows.GridEX.EditingCellEventArgs e)
			{
				// The parent can be chosen only in new or detailing rows.
				if (e.Column == nadrzedny && !uszczegolawiajacy(siatka.GetRow().DataRow as DataRowView))
					e.Cancel = true;
			};
			siatka.UpdatingCell += delegate(object s, Janus.Windows.GridEX.UpdatingCellEventArgs e)
			{
				DataRowView wiersz = siatka.GetRow().DataRow as DataRowView;
				// The next symbol under the parent is set only when a Guid parent is chosen and
				// the symbol is still empty; an existing symbol is kept.
				if (e.Column == nadrzedny && e.Value is Guid && wiersz[NameFactory.ad_SprawozdanieWiersz.Symbol] == DBNull.Value)
					wiersz[NameFactory.ad_SprawozdanieWiersz.Symbol] = Sprawozdanie.PodajNastepnyWierszUszczegolawiającySymbol(tabela, swID, uszczeg, (Guid)e.Value);
			};
			siatka.DeletingRecord += delegate(object s, Janus.Windows.GridEX.RowActionCancelEventArgs e)
			{
				// The Delete key removes only detailing rows; for any other row the deletion is
				// cancelled.
				e.Cancel = !uszczegolawiajacy(e.Row.DataRow as DataRowView);
			};
		}

		/// <summary>
		/// Kolumna ID działu, rozdziału, paragrafu, źródła finansowania albo grupy paragrafów dostaje listę wyboru pozycji
		/// klasyfikacji obowiązującej w dniu sprawozdania (symbol pokazany, ID zapisane; paragrafy i źródła dochodów albo
		/// wydatków), które podaje sprawozdanie; zwraca kolumnę pozycji ("dz_ID", ...), a dla innej kolumny null.
		/// </summary>
		private string ListaKlasyfikacji(Grid siatka, Janus.Windows.GridEX.GridEXColumn kolumna, bool wydatki)
		{
			// The key is the text after the first underscore, for example "xx_dz_ID" gives
			// "dz_ID". With no underscore, IndexOf returns -1 and the whole key is used.
			string klucz = kolumna.Key.Substring(kolumna.Key.IndexOf('_') + 1);
			string[] listy;
			// Index 0 is the income list and index 1 the expense list. An unknown key or a
			// property missing on the element gives null and no dropdown.
			System.Reflection.PropertyInfo pozycje = _listyKlasyfikacji.TryGetValue(klucz, out listy) ? _element.GetType().GetProperty(listy[wydatki ? 1 : 0]) : null;
			if (pozycje == null)
				return null;
			Janus.Windows.GridEX.GridEXDropDown lista = new Janus.Windows.GridEX.GridEXDropDown(siatka.Name + "." + kolumna.Key);
			lista.DataSource = pozycje.GetValue(_element, null);
			lista.ValueMember = klucz;
			// For example "par_ID" is shown as "par_Symbol" while "par_ID" is stored.
			lista.DisplayMember = klucz.Replace("ID", "Symbol");
			siatka.DropDowns.Add(lista);
			kolumna.DropDown = lista;
			return klucz;
		}

		/// <summary>
		/// Classification key mapped to the model's list properties for income and expenses;
		/// divisions, chapters and groups use the same list for both.
		/// </summary>
		private static readonly Dictionary<string, string[]> _listyKlasyfikacji = new Dictionary<string, string[]>
		{
			{ "dz_ID", new[] { "Dzialy", "Dzialy" } },
			{ "roz_ID", new[] { "Rozdzialy", "Rozdzialy" } },
			{ "par_ID", new[] { "ParagrafyDochodowe", "ParagrafyWydatkowe" } },
			{ "fp_ID", new[] { "FinansowanieDochodowe", "FinansowanieWydatkowe" } },
			{ "gp_ID", new[] { "GrupyWydatkowe", "GrupyWydatkowe" } },
		};

		/// <summary>
		/// Numbers of tables already bound to a grid on this screen.
		/// </summary>
		private readonly HashSet<int> _powiazaneTabele = new HashSet<int>();

		/// <summary>
		/// Zakładka z siatką, dodana do podanych zakładek.
		/// </summary>
		protected UITabPage DodajZakladke(UITab zakladki, string klucz, string tekst, Control zawartosc)
		{
			UITabPage strona = new UITabPage(tekst);
			// The key "Tabela" + number lets screens find a table's tab and grid later.
			strona.Key = klucz;
			zawartosc.Dock = DockStyle.Fill;
			strona.Controls.Add(zawartosc);
			zakladki.TabPages.Add(strona);
			return strona;
		}

		/// <summary>
		/// Zakładki z siatkami tabel sprawozdania od podanego numeru, których nie pokazuje żadna
		/// inna siatka ekranu; tabele o numerach z listy uszczegółowienia biorą wiersze uszczegóławiające (właściwość modelu, która
		/// na nie pozwala, i lista wierszy nadrzędnych).
		/// </summary>
		protected void DodajPozostaleTabele(UITab zakladki, int odNumeru, Dictionary<int, string[]> uszczegolowienie = null)
		{
			if (_element == null)
				return;
			// Tables from odNumeru to the last one; derived screens must bind their own grids
			// first so those tables are skipped.
			for (int numer = odNumeru; numer < Sprawozdanie.DetailDataSourceList.Count; numer++)
			{
				if (_powiazaneTabele.Contains(numer))
					continue;
				Grid siatka = UtworzSiatke("_uiTabela" + numer + "Grid");
				string tytul = Sprawozdanie.DetailDataSourceList[numer].DetailDataTable.TableName;
				DodajZakladke(zakladki, "Tabela" + numer, tytul, siatka);
				string[] wiersze;
				// A detailing entry gives the permission property and the parent-row list
				// property.
				if (uszczegolowienie != null && uszczegolowienie.TryGetValue(numer, out wiersze))
					PowiazSiatke(siatka, numer, false, wiersze[0], wiersze[1]);
				else
					PowiazSiatke(siatka, numer);
			}
		}

		private void PokazPodpisy()
		{
			// A null signature list leaves the grid empty; otherwise the grid shows a new
			// BindingList over the report's list.
			uiPodpisyGrid.SetDataSource("ListaPodpisow", Sprawozdanie.ListaPodpisow == null ? null : new BindingList<PodpisXades>(Sprawozdanie.ListaPodpisow), true);
			// Dodany albo usunięty podpis zmienia w sprawozdaniu umiejscowienie podpisów (dwa podpisy: "Tak") i kto je zmienił.
			_uiUmiejscowieniePodpisowCombo.DataBindings[0].ReadValue();
			_uiUmiejscowieniePodpisowKtoKiedyLabel.DataBindings[0].ReadValue();
		}

		private PodpisXades WybranyPodpis
		{
			// Null when there is no current row or the current row is not a signature.
			get { return uiPodpisyGrid.GetRow() == null ? null : uiPodpisyGrid.GetRow().DataRow as PodpisXades; }
		}

		private void uiDodajPodpisButton_Click(object sender, EventArgs e)
		{
			// Pending edits are pushed into the report before signing.
			commitBinding(this);
			Sprawozdanie.AddSignature(new List<Sprawozdanie> { Sprawozdanie });
			PokazPodpisy();
		}

		private void uiDodajOdmoweButton_Click(object sender, EventArgs e)
		{
			commitBinding(this);
			// The extra true argument adds a refusal to sign instead of a signature.
			Sprawozdanie.AddSignature(new List<Sprawozdanie> { Sprawozdanie }, true);
			PokazPodpisy();
		}

		private void uiUsunPodpisButton_Click(object sender, EventArgs e)
		{
			// The grid is refreshed only when the report reports the removal as done.
			if (WybranyPodpis != null && Sprawozdanie.RemoveSignature(WybranyPodpis))
				PokazPodpisy();
		}

		private void uiVerifyButton_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				// With "Wszystkie" checked, every signature is verified; otherwise only the
				// selected one. Refetch then shows the results.
				if (uiVerifyAllSignaturesCheckBox.Checked)
				{
					foreach (PodpisXades podpis in Sprawozdanie.ListaPodpisow)
						Sprawozdanie.VerifySignature(podpis);
				}
				else if (WybranyPodpis != null)
					Sprawozdanie.VerifySignature(WybranyPodpis);
				uiPodpisyGrid.Refetch();
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void uiShowCertificateButton_Click(object sender, EventArgs e)
		{
			if (WybranyPodpis != null)
				new Widok.Administracja.SzczegolyWeryfikacjiPodpisuForm(WybranyPodpis.ToString(), false).ShowDialog(this);
		}

		private void uiSprawdzSpojnoscButton_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				// Pending edits are committed first, so the check sees what is on screen.
				commitBinding(this);
				Sprawozdanie.SprawdzSpojnoscDanych();
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Ponowna wysyłka do GUS: sprawozdanie dostaje dzisiejszą datę wysyłki do GUS.
		/// </summary>
		private void _uiBtnSendAgainGus_Click(object sender, EventArgs e)
		{
			// Uses the current local date and time.
			Sprawozdanie.UstawDaneGus(DateTime.Now);
			Sprawozdanie.onPropertyChanged();
		}
	}
}
