using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;
using Model.Common;
using PelveVia.Ui;
using Widok.Common;

namespace Bestia
{
	/// <summary>
	/// Okno główne programu: menu i pasek poleceń, nawigatory modułów z ich drzewkami (po lewej),
	/// panel kontekstu (po prawej), strona domowa i zakładki otwartych zawartości.
	/// </summary>
	public partial class MainForm : AbstractMainForm
	{
		/// <summary>
		/// Czy użytkownik przeczytał już aktualności na stronie domowej (nie pokazywać ich ponownie).
		/// </summary>
		public static bool CzyPrzeczytanoAktualnosci = false;

		private IContainer components;
		private UICommandManager uiCommandManager;
		private UIRebar _uiTopRebar;
		private UICommandBar _uiMenu;
		private UICommandBar _uiToolBar;
		private UICommand _uiPlik;
		private UICommand _uiStronaDomowa;
		private UICommand _uiKoniec;
		private UICommand _uiWidok;
		private UICommand _uiNawigatory;
		private UICommand _uiPanelKontekstu;
		private UICommand _uiPomoc;
		private UICommand _uiOProgramie;
		private UICommand _uiZmianaHasla;
		private UICommand _uiKopiaBazy;
		private UICommand _uiPrzywrocBaze;
		private Panel _uiNawigatoryPanel;
		private TabControl _uiModuly;
		private Splitter _uiNawigatorySplitter;
		private Panel _uiKontekstPanel;
		private Splitter _uiKontekstSplitter;

		public MainForm()
		{
			InitializeComponent();
			AbstractDomainClass.DomainDialogE += new DomainDialogEventHandler(DomainDialogE);
			AbstractDomainClass.WaitingStart += new WaitingStartEventHandler(AbstractDomainClass_WaitingStart);
			AbstractDomainClass.ObiektWystrzelony += new ObiektWystrzelonyEventHandler(AbstractDomainClass_ObiektWystrzelony);
			DodajNawigatory();
			DodajPanelKontekstu();
			PokazStroneDomowa();
			Model.Administracja.ZalogowaniUzytkownicy.ZglosAplikacje();
		}

		private void InitializeComponent()
		{
			components = new Container();
			uiCommandManager = new UICommandManager(components);
			_uiTopRebar = new UIRebar();
			_uiMenu = new UICommandBar();
			_uiToolBar = new UICommandBar();
			_uiPlik = new UICommand("_uiPlik", "&Plik");
			_uiStronaDomowa = new UICommand("_uiStronaDomowa", "&Strona domowa");
			_uiKoniec = new UICommand("_uiKoniec", "&Koniec");
			_uiWidok = new UICommand("_uiWidok", "&Widok");
			_uiNawigatory = new UICommand("_uiNawigatory", "&Nawigator modułów");
			_uiPanelKontekstu = new UICommand("_uiPanelKontekstu", "Panel &kontekstu");
			_uiPomoc = new UICommand("_uiPomoc", "Pomo&c");
			_uiOProgramie = new UICommand("_uiOProgramie", "&O programie");
			_uiZmianaHasla = new UICommand("_uiZmianaHasla", "&Zmiana hasła");
			_uiKopiaBazy = new UICommand("_uiKopiaBazy", "Kopia &bazy danych...");
			_uiPrzywrocBaze = new UICommand("_uiPrzywrocBaze", "&Przywróć bazę danych...");
			_uiNawigatoryPanel = new Panel();
			_uiModuly = new TabControl();
			_uiNawigatorySplitter = new Splitter();
			_uiKontekstPanel = new Panel();
			_uiKontekstSplitter = new Splitter();
			((ISupportInitialize)uiCommandManager).BeginInit();
			((ISupportInitialize)_uiMenu).BeginInit();
			((ISupportInitialize)_uiToolBar).BeginInit();
			_uiNawigatoryPanel.SuspendLayout();
			SuspendLayout();

			_uiStronaDomowa.Icon = Resources.IconManager.GetIcon("documents.ico");
			_uiKoniec.Icon = Resources.IconManager.GetIcon("ZAMKNIJ.ICO");
			_uiNawigatory.Checked = Janus.Windows.UI.InheritableBoolean.True;
			_uiPanelKontekstu.Checked = Janus.Windows.UI.InheritableBoolean.True;
			_uiPlik.Commands.AddRange(new UICommand[] {
				new UICommand("_uiStronaDomowa", "&Strona domowa"),
				new UICommand("_uiZmianaHasla", "&Zmiana hasła"),
				new UICommand("_uiKopiaBazy", "Kopia &bazy danych..."),
				new UICommand("_uiPrzywrocBaze", "&Przywróć bazę danych..."),
				new UICommand("_uiKoniec", "&Koniec") });
			_uiWidok.Commands.AddRange(new UICommand[] {
				new UICommand("_uiNawigatory", "&Nawigator modułów"),
				new UICommand("_uiPanelKontekstu", "Panel &kontekstu") });
			_uiPomoc.Commands.Add(new UICommand("_uiOProgramie", "&O programie"));
			uiCommandManager.Commands.AddRange(new UICommand[] { _uiPlik, _uiStronaDomowa, _uiKoniec, _uiWidok, _uiNawigatory, _uiPanelKontekstu, _uiPomoc, _uiOProgramie, _uiZmianaHasla, _uiKopiaBazy, _uiPrzywrocBaze });
			uiCommandManager.CommandClick += new CommandEventHandler(uiCommandManager_CommandClick);

			_uiMenu.CommandBarType = CommandBarType.Menu;
			_uiMenu.Key = "_uiMenu";
			_uiMenu.Name = "_uiMenu";
			_uiMenu.RowIndex = 0;
			_uiMenu.Commands.AddRange(new UICommand[] {
				new UICommand("_uiPlik", "&Plik"),
				new UICommand("_uiWidok", "&Widok"),
				new UICommand("_uiPomoc", "Pomo&c") });
			_uiToolBar.Key = "_uiToolBar";
			_uiToolBar.Name = "_uiToolBar";
			_uiToolBar.RowIndex = 1;
			_uiToolBar.Commands.AddRange(new UICommand[] {
				new UICommand("_uiStronaDomowa", "Strona domowa"),
				new UICommand("_uiKoniec", "Koniec") });
			_uiTopRebar.Dock = DockStyle.Top;
			_uiTopRebar.CommandManager = uiCommandManager;
			uiCommandManager.TopRebar = _uiTopRebar;
			uiCommandManager.CommandBars.AddRange(new UICommandBar[] { _uiMenu, _uiToolBar });

			_uiModuly.Dock = DockStyle.Fill;
			_uiModuly.Name = "_uiModuly";
			_uiNawigatoryPanel.Controls.Add(_uiModuly);
			_uiNawigatoryPanel.Dock = DockStyle.Left;
			_uiNawigatoryPanel.Name = "_uiNawigatoryPanel";
			_uiNawigatoryPanel.Width = 280;
			_uiNawigatorySplitter.Dock = DockStyle.Left;
			_uiKontekstPanel.Dock = DockStyle.Right;
			_uiKontekstPanel.Name = "_uiKontekstPanel";
			_uiKontekstPanel.Width = 260;
			_uiKontekstSplitter.Dock = DockStyle.Right;

			// Zakładki zawartości (AbstractMainForm) wypełniają miejsce między panelami.
			Controls.Add(_uiNawigatorySplitter);
			Controls.Add(_uiKontekstSplitter);
			Controls.Add(_uiNawigatoryPanel);
			Controls.Add(_uiKontekstPanel);
			Controls.Add(_uiTopRebar);
			ClientSize = new Size(1024, 700);
			Icon = Resources.IconManager.GetIcon("soltenor_ico.ico");
			Name = "MainForm";
			StartPosition = FormStartPosition.CenterScreen;
			Text = SubSystemFactory.Concrete.getAdministracjaTytulGlownegoOkna(Application.ProductVersion);
			WindowState = FormWindowState.Maximized;

			((ISupportInitialize)_uiToolBar).EndInit();
			((ISupportInitialize)_uiMenu).EndInit();
			((ISupportInitialize)uiCommandManager).EndInit();
			_uiNawigatoryPanel.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// Nawigatory modułów, do których zalogowany użytkownik ma dostęp i których drzewko istnieje
		/// dla typu jednostki z licencji; każdy moduł w swoim pliku MainForm.[moduł].cs.
		/// </summary>
		private void DodajNawigatory()
		{
			DodajNawigatorAdministracji();
			DodajNawigatoryPodsystemu();
			DodajNawigatorAnalizy();
			DodajNawigatorSubwencji();
			DodajNawigatorKomunikacji();
		}

		partial void DodajNawigatorAdministracji();
		partial void DodajNawigatoryPodsystemu();
		partial void DodajNawigatorAnalizy();
		partial void DodajNawigatorKomunikacji();

		/// <summary>
		/// Dodaje zakładkę modułu z nawigatorem pokazującym drzewko; bez drzewka modułu nie ma.
		/// </summary>
		private void DodajNawigator(DrzewkoStaticNavigator nawigator, AbstractDrzewko drzewko)
		{
			if (drzewko == null)
			{
				nawigator.Dispose();
				return;
			}
			nawigator.Drzewko = drzewko;
			nawigator.Dock = DockStyle.Fill;
			TabPage strona = new TabPage(nawigator.Caption);
			strona.Name = nawigator.Name;
			strona.Controls.Add(nawigator);
			_uiModuly.TabPages.Add(strona);
		}

		/// <summary>
		/// Nawigatory modułów pokazane w oknie, w kolejności zakładek.
		/// </summary>
		public DrzewkoStaticNavigator[] Nawigatory
		{
			get
			{
				DrzewkoStaticNavigator[] nawigatory = new DrzewkoStaticNavigator[_uiModuly.TabPages.Count];
				for (int i = 0; i < nawigatory.Length; i++)
					nawigatory[i] = (DrzewkoStaticNavigator)_uiModuly.TabPages[i].Controls[0];
				return nawigatory;
			}
		}

		/// <summary>
		/// Panel kontekstu (wybór jednostek i daty słownika), MainForm.Kontekst.cs.
		/// </summary>
		partial void DodajPanelKontekstu();

		/// <summary>
		/// Strona domowa w pierwszej zakładce; zamknięta otwiera się od nowa (MainForm.StronaDomowa.cs).
		/// </summary>
		partial void PokazStroneDomowa();

		private void uiCommandManager_CommandClick(object sender, CommandEventArgs e)
		{
			switch (e.Command.Key)
			{
				case "_uiStronaDomowa":
					PokazStroneDomowa();
					break;
				case "_uiKoniec":
					Close();
					break;
				case "_uiZmianaHasla":
					BestiaObjectViewer.DisplayObject(new Model.Administracja.Haslo());
					break;
				case "_uiKopiaBazy":
					UtworzKopieBazy();
					break;
				case "_uiPrzywrocBaze":
					PrzywrocBaze();
					break;
				case "_uiNawigatory":
					_uiNawigatoryPanel.Visible = _uiNawigatorySplitter.Visible = !_uiNawigatoryPanel.Visible;
					_uiNawigatory.IsChecked = _uiNawigatoryPanel.Visible;
					break;
				case "_uiPanelKontekstu":
					_uiKontekstPanel.Visible = _uiKontekstSplitter.Visible = !_uiKontekstPanel.Visible;
					_uiPanelKontekstu.IsChecked = _uiKontekstPanel.Visible;
					break;
				case "_uiOProgramie":
					MessageBox.Show(this, "Bestia\nWersja " + Application.ProductVersion,
						"O programie", MessageBoxButtons.OK, MessageBoxIcon.Information);
					break;
			}
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			PrzypomnijOZmianieHasla();
		}

		/// <summary>
		/// Hasło zalogowanego użytkownika wygasa w dniach ostrzeżenia polityki haseł: przypomnienie,
		/// z którego „Zmień hasło” otwiera zmianę hasła.
		/// </summary>
		private void PrzypomnijOZmianieHasla()
		{
			if (DBWrapper.ACL.Manager.Acl.LoggedUser == null)
				return;
			int? dni = Model.Administracja.Uzytkownik.PodajDniDoWygasnieciaHasla(DBWrapper.ACL.Manager.Acl.LoggedUser.Name);
			if (!dni.HasValue)
				return;
			using (Widok.MonitZmianyHaslaForm monit = new Widok.MonitZmianyHaslaForm(dni.Value))
				if (monit.ShowDialog(this) == DialogResult.OK)
					BestiaObjectViewer.DisplayObject(new Model.Administracja.Haslo());
		}

		/// <summary>
		/// Obiekt zawartości jest aktywny (IsActive), gdy jej zakładka jest wybrana: wtedy odświeża dane,
		/// których odświeżenie odłożył, będąc w tle (RozpocznijOdswiezanieDanych).
		/// </summary>
		protected override void ZawartoscWidoczna(AbstractContent content, bool widoczna)
		{
			AbstractDomainClass obiekt = content is BestiaListContentUI ? ((BestiaListContentUI)content).Lista
				: content is BestiaDetailedContent ? (AbstractDomainClass)((BestiaDetailedContent)content).Element : null;
			if (obiekt != null && obiekt.IsActive != widoczna)
				obiekt.IsActive = widoczna;
		}

		/// <summary>
		/// Okna dialogowe obiektów dziedzinowych pokazywane na tle okna głównego.
		/// </summary>
		private void DomainDialogE(object sender, DomainDialogEventArgs e)
		{
			e.DomainDialog.DialogResult = MessageBox.Show(this,
				e.DomainDialog.Message, e.DomainDialog.Caption, e.DomainDialog.DialogInput,
				e.DomainDialog.DialogIcon);
		}

		/// <summary>
		/// Długa operacja obiektu dziedzinowego: okno oczekiwania, które zamyka jej koniec (WaitingStop).
		/// </summary>
		private void AbstractDomainClass_WaitingStart(WaitingStartEventArgs e)
		{
			new BestiaWaitingContent(e).ShowProgress();
		}

		/// <summary>
		/// Obiekt, który podaje dalej obiekt dziedzinowy (lista wyboru kreatora i dokument, który z niej
		/// powstał, dziennik operacji, układ do zdefiniowania), otwiera się w zakładce jak każdy obiekt;
		/// z ID raportu jako podgląd wydruku obiektu tym raportem.
		/// </summary>
		private void AbstractDomainClass_ObiektWystrzelony(object sender, ObiektWystrzelonyEventArgs args)
		{
			if (args.RaportID.HasValue)
				BestiaObjectViewer.DisplayObject(args.Obiekt, null, args.RaportID.Value);
			else
				BestiaObjectViewer.DisplayObject(args.Obiekt);
		}

		/// <summary>
		/// Koniec pracy: blokady zalogowanego użytkownika (logowania, sprawozdań) przestają obowiązywać,
		/// program znika z listy zalogowanych.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);
			Model.Administracja.ZalogowaniUzytkownicy.WycofajAplikacje();
			if (DBWrapper.ACL.Manager.Acl.LoggedUser != null)
				Model.Administracja.ListaBlokad.UsunBlokadyUzytkownika(DBWrapper.ACL.Manager.Acl.LoggedUser.Id);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				AbstractDomainClass.DomainDialogE -= new DomainDialogEventHandler(DomainDialogE);
				AbstractDomainClass.WaitingStart -= new WaitingStartEventHandler(AbstractDomainClass_WaitingStart);
				AbstractDomainClass.ObiektWystrzelony -= new ObiektWystrzelonyEventHandler(AbstractDomainClass_ObiektWystrzelony);
			}
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
	}
}
