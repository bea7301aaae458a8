/*
 * Builds a list screen around a Lista. The constructor binds the grid to the list's view, replaces
 * dictionary and unit key columns with name columns, and ties the grid selection to the list's
 * selected-row GUIDs. On the first load, OnLoad sets the buttons from the list kind and the user's
 * rights. It adds commands found on the list by reflection, such as wizards, sending, panel units
 * and XML files, then moves the controls below the command rebar. Command keys of the form
 * "prefix,method" are dispatched by uiCommandManager_CommandClick. Closing unhooks the list's
 * events, and Dispose closes the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.UI;
using Janus.Windows.UI.CommandBars;
using Model.Administracja;
using Model.Common;
using PelveVia.Ui;
using Velletec.Library.Grid;
using Widok.Bindings;

namespace Widok.Common
{
	/// <summary>
	/// Ekran listy obiektów (Lista): siatka wierszy listy, przyciski Dodaj, Edytuj, Usuń, Wybierz,
	/// Zaznacz/Odznacz wszystkie i Zamknij, menu Plik, menu Kreatory listy i pasek narzędzi.
	/// Zaznaczenie siatki jest zaznaczeniem listy; obiekty dodane i edytowane oraz wyniki kreatorów
	/// otwiera BestiaObjectViewer.
	/// </summary>
	public class BestiaListContentUI : BestiaListContent
	{
		/// <summary>
		/// Owns the command manager, and is disposed in Dispose.
		/// </summary>
		private IContainer components;
		protected Lista _lista;
		protected Grid uiGrid;
		protected BestiaUIButton uiDodajButton;
		protected BestiaUIButton uiEdytujButton;
		protected BestiaUIButton uiUsunButton;
		protected BestiaUIButton uiZamknijButton;
		protected BestiaUIButton _uiWybierzBtn;
		protected BestiaUIButton _uiZaznaczWszystkieButton;
		protected BestiaUIButton _uiOdznaczWszystkieButton;
		protected UIGroupBox uiGroupBox1;
		protected UICommandManager uiCommandManager;
		protected UICommandBar _uiMenu;
		protected UICommandBar _uiToolBar;
		protected UICommandBar uiCommandBar1;
		protected UICommand _uiPlik;
		protected UICommand _uiNowy;
		protected UICommand _uiOtworz;
		protected UICommand _uiUsun;
		protected UICommand _uiZamknij;
		protected UICommand _uiDrukuj;
		private UIRebar _uiTopRebar;
		private BindingManager _bindingManager;
		/// <summary>
		/// Never null: the setter turns null into an empty string.
		/// </summary>
		private string _detailFormClassName = "";
		/// <summary>
		/// Set on the first OnLoad so the buttons, commands and rebar shift are applied once. A
		/// second shift would push the controls down again.
		/// </summary>
		private bool _ulozono;
		/// <summary>
		/// Name columns chosen in PokazNazwyZamiastKluczy and filled by UzupelnijNazwy.
		/// </summary>
		private readonly List<GridEXColumn> _kolumnyNazw = new List<GridEXColumn>();

		public BestiaListContentUI()
		{
			InitializeComponent();
		}

		public BestiaListContentUI(Lista lista)
			: this(lista, null)
		{
		}

		public BestiaListContentUI(Lista lista, AbstractContent parent)
			: base(parent)
		{
			InitializeComponent();
			_lista = lista;
			// Without a list the grid stays unbound and no Closed handler is attached. OnLoad then
			// only lays out the controls.
			if (_lista == null)
				return;
			_lista.DomainDlg += new DomainDialogEventHandler(DomainDialogE);
			// A grid primary key is set only when the table's key has exactly one column.
			if (_lista.Tabela != null && _lista.Tabela.PrimaryKey.Length == 1)
				uiGrid.PrimaryKeyColumn = _lista.Tabela.PrimaryKey[0].ColumnName;
			// Wiersze podrzędne listy (historia jednostki) pod swoimi wierszami.
			uiGrid.Hierarchical = _lista.Tabela != null && _lista.Tabela.ChildRelations.Count > 0;
			uiGrid.SetDataSource(_lista.GetType().FullName, _lista.Widok);
			// This must follow SetDataSource, because it reads the columns of the bound root
			// table.
			PokazNazwyZamiastKluczy();
			_bindingManager = new BindingManager(_lista);
			// Keeps the primary keys of the grid's selected rows bound to the list's selected-row
			// GUIDs, so buttons acting on the list's selection see the grid's selection.
			_bindingManager.Add(new JanusGridRowsPrimaryKeysBinder(uiGrid, _lista.BindowalneWlasciwosci_SelectedRowsGuid));
			this.Closed += new CloseContentEventHandler(BestiaListContentUI_Closed);
		}

		/// <summary>
		/// Kolumna pozycji słownika (klucz kończy się na "slo_ID") albo jednostki ("jst_ConstID") pokazuje ich nazwy i stoi
		/// na początku, najpierw te z wartością w wierszach; inne kolumny kluczy siatka ukrywa: wiersz nazywa to, co widać.
		/// </summary>
		private void PokazNazwyZamiastKluczy()
		{
			if (uiGrid.RootTable == null || _lista.Widok == null)
				return;
			GridEXColumnCollection kolumny = uiGrid.RootTable.Columns;
			_kolumnyNazw.AddRange(kolumny.Where(k => k.Key.EndsWith("slo_ID") || k.Key.EndsWith("jst_ConstID"))
				.OrderBy(k => _lista.Tabela.Select().All(w => w[k.Key] == DBNull.Value)).ToList());
			for (int i = 0; i < _kolumnyNazw.Count; i++)
			{
				// A value list also keeps these columns visible, because UkryjKlucze skips them
				// even though "slo_ID" and "jst_ConstID" end in "ID".
				_kolumnyNazw[i].HasValueList = true;
				kolumny.Remove(_kolumnyNazw[i]);
				kolumny.Insert(i, _kolumnyNazw[i]);
			}
			// Fills names for all rows. Later changes arrive through ListChanged, which is
			// unsubscribed in the Closed handler.
			UzupelnijNazwy(null, null);
			_lista.Widok.ListChanged += UzupelnijNazwy;
			UkryjKlucze(uiGrid);
		}

		/// <summary>
		/// Nazwy pozycji słownika i jednostek, które kolumny nazw mają w wierszach listy (po dodaniu lub zmianie wiersza:
		/// w tym wierszu).
		/// </summary>
		private void UzupelnijNazwy(object sender, ListChangedEventArgs e)
		{
			// For example, ItemChanged with NewIndex 3 rescans only view row 3. Resets, deletions
			// or an out-of-range index rescan every row of the table.
			bool jedenWiersz = e != null && (e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.ItemChanged)
				&& e.NewIndex >= 0 && e.NewIndex < _lista.Widok.Count;
			DataRow[] wiersze = jedenWiersz ? new[] { _lista.Widok[e.NewIndex].Row } : _lista.Tabela.Select();
			foreach (GridEXColumn kolumna in _kolumnyNazw)
				foreach (DataRow wiersz in wiersze)
				{
					object id = wiersz[kolumna.Key];
					// Non-Guid values (such as DBNull) are skipped, and so are ids already in the
					// value list, so each id is looked up once per column.
					if (!(id is Guid) || kolumna.ValueList.Any(p => id.Equals(p.Value)))
						continue;
					// Unit columns resolve the name through Jednostka at the list's
					// dictionary-state date, and dictionary columns resolve it through
					// SlownikHelper.
					Jednostka jednostka = kolumna.Key.EndsWith("slo_ID") ? null : new Jednostka((Guid)id, _lista.StanSlownikaNaDzien);
					// A unit that does not exist still gets an entry with an empty name, so it is
					// not looked up again.
					kolumna.ValueList.Add(id, jednostka == null ? SlownikHelper.GetInstance().PodajNazwePozycjiSlownika((Guid)id) : jednostka.CzyIstnieje ? jednostka.Nazwa : "");
				}
		}

		/// <summary>
		/// Kolumny kluczy (klucz kończy się na "ID") ukryte, jak w siatkach sprawozdań, poza kolumnami list wartości.
		/// </summary>
		public static void UkryjKlucze(Grid siatka)
		{
			// Walks every table, including child tables of a hierarchical grid.
			foreach (GridEXTable tabela in siatka.Tables)
				foreach (GridEXColumn kolumna in tabela.Columns)
					if (kolumna.Key.EndsWith("ID") && !kolumna.HasValueList)
						kolumna.Visible = false;
		}

		/// <summary>
		/// Lista pokazywana na ekranie.
		/// </summary>
		public Lista Lista
		{
			get { return _lista; }
		}

		/// <summary>
		/// Klasa ekranu szczegółów wierszy listy (pusta: ekran z ad_WidokObiektu).
		/// </summary>
		public string DetailFormClassName
		{
			get { return _detailFormClassName; }
			set { _detailFormClassName = value ?? ""; }
		}

		/// <summary>
		/// Czy układ siatki zapisywany przez użytkownika zachowuje także jej zasoby.
		/// </summary>
		public bool SaveResourcesInGridLayout
		{
			get { return uiGrid.SaveResourcesInLayout; }
			set { uiGrid.SaveResourcesInLayout = value; }
		}

		private void InitializeComponent()
		{
			components = new Container();
			uiCommandManager = new UICommandManager(components);
			_uiTopRebar = new UIRebar();
			_uiMenu = new UICommandBar();
			_uiToolBar = new UICommandBar();
			uiCommandBar1 = new UICommandBar();
			uiGrid = new Grid();
			uiGroupBox1 = new UIGroupBox();
			uiDodajButton = new BestiaUIButton();
			uiEdytujButton = new BestiaUIButton();
			uiUsunButton = new BestiaUIButton();
			_uiWybierzBtn = new BestiaUIButton();
			_uiZaznaczWszystkieButton = new BestiaUIButton();
			_uiOdznaczWszystkieButton = new BestiaUIButton();
			uiZamknijButton = new BestiaUIButton();
			_uiPlik = new UICommand("_uiPlik", "&Plik");
			_uiNowy = new UICommand("_uiNowy", "Dodaj");
			_uiOtworz = new UICommand("_uiOtworz", "Edytuj");
			_uiUsun = new UICommand("_uiUsun", "Usuń");
			_uiZamknij = new UICommand("_uiZamknij", "Zamknij");
			_uiDrukuj = new UICommand("_uiDrukuj", "Drukuj");
			UICommand uiExport = new UICommand("_uiExport", "Eksport do pliku XML");
			((ISupportInitialize)uiCommandManager).BeginInit();
			((ISupportInitialize)_uiMenu).BeginInit();
			((ISupportInitialize)_uiToolBar).BeginInit();
			((ISupportInitialize)uiCommandBar1).BeginInit();
			((ISupportInitialize)uiGrid).BeginInit();
			SuspendLayout();

			_uiNowy.Icon = Resources.IconManager.GetIcon("DODAJ.ICO");
			_uiOtworz.Icon = Resources.IconManager.GetIcon("Edytuj.ico");
			_uiUsun.Icon = Resources.IconManager.GetIcon("usun.ico");
			_uiZamknij.Icon = Resources.IconManager.GetIcon("ZAMKNIJ.ICO");
			_uiDrukuj.Icon = Resources.IconManager.GetIcon("podglad.ico");
			_uiDrukuj.Visible = Janus.Windows.UI.InheritableBoolean.False;
			uiExport.Visible = Janus.Windows.UI.InheritableBoolean.False;
			_uiPlik.Commands.AddRange(new UICommand[] {
				new UICommand("_uiNowy", "Dodaj"),
				new UICommand("_uiOtworz", "Edytuj"),
				new UICommand("_uiUsun", "Usuń"),
				new UICommand("_uiDrukuj", "Drukuj"),
				new UICommand("_uiZamknij", "Zamknij") });
			uiCommandManager.Commands.AddRange(new UICommand[] { _uiPlik, _uiNowy, _uiOtworz, _uiUsun, _uiZamknij, _uiDrukuj, uiExport });
			uiCommandManager.CommandClick += new CommandEventHandler(uiCommandManager_CommandClick);

			_uiMenu.CommandBarType = CommandBarType.Menu;
			_uiMenu.Key = "_uiMenu";
			_uiMenu.Name = "_uiMenu";
			_uiMenu.RowIndex = 0;
			_uiMenu.Commands.Add(new UICommand("_uiPlik", "&Plik"));
			_uiToolBar.Key = "_uiToolBar";
			_uiToolBar.Name = "_uiToolBar";
			_uiToolBar.RowIndex = 1;
			_uiToolBar.Commands.Add(new UICommand("_uiDrukuj", "Drukuj"));
			uiCommandBar1.Key = "uiCommandBar1";
			uiCommandBar1.Name = "uiCommandBar1";
			uiCommandBar1.RowIndex = 1;

			_uiTopRebar.Dock = DockStyle.Top;
			_uiTopRebar.Name = "_uiTopRebar";
			_uiTopRebar.CommandManager = uiCommandManager;
			uiCommandManager.TopRebar = _uiTopRebar;
			uiCommandManager.CommandBars.AddRange(new UICommandBar[] { _uiMenu, _uiToolBar, uiCommandBar1 });

			uiGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			uiGrid.Location = new Point(0, 0);
			uiGrid.Name = "uiGrid";
			uiGrid.Size = new Size(768, 526);
			uiGrid.TabIndex = 0;
			uiGrid.DoubleClick += new EventHandler(uiGrid_DoubleClick);

			uiGroupBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			uiGroupBox1.Location = new Point(3, 527);
			uiGroupBox1.Name = "uiGroupBox1";
			uiGroupBox1.Size = new Size(764, 48);
			uiGroupBox1.TabIndex = 1;

			UstawPrzycisk(uiDodajButton, "uiDodajButton", "Dodaj", new Point(12, 542), AnchorStyles.Bottom | AnchorStyles.Left, 2);
			UstawPrzycisk(uiEdytujButton, "uiEdytujButton", "Edytuj", new Point(93, 542), AnchorStyles.Bottom | AnchorStyles.Left, 3);
			UstawPrzycisk(uiUsunButton, "uiUsunButton", "Usuń", new Point(180, 542), AnchorStyles.Bottom | AnchorStyles.Left, 4);
			UstawPrzycisk(_uiZaznaczWszystkieButton, "_uiZaznaczWszystkieButton", "Zaznacz wszystkie", new Point(340, 542), AnchorStyles.Bottom | AnchorStyles.Right, 5);
			UstawPrzycisk(_uiOdznaczWszystkieButton, "_uiOdznaczWszystkieButton", "Odznacz wszystkie", new Point(470, 542), AnchorStyles.Bottom | AnchorStyles.Right, 6);
			UstawPrzycisk(_uiWybierzBtn, "_uiWybierzBtn", "Wybierz", new Point(600, 542), AnchorStyles.Bottom | AnchorStyles.Right, 7);
			UstawPrzycisk(uiZamknijButton, "uiZamknijButton", "Zamknij", new Point(687, 542), AnchorStyles.Bottom | AnchorStyles.Right, 8);
			_uiZaznaczWszystkieButton.Size = new Size(120, 23);
			_uiOdznaczWszystkieButton.Size = new Size(120, 23);
			uiDodajButton.Click += new EventHandler(DodajButton_Click);
			uiEdytujButton.Click += new EventHandler(uiEdytujButton_Click);
			uiUsunButton.Click += new EventHandler(uiUsunButton_Click);
			uiZamknijButton.Click += new EventHandler(uiZamknijButton_Click);
			_uiWybierzBtn.Click += new EventHandler(_uiWybierzBtn_Click);
			_uiZaznaczWszystkieButton.Click += new EventHandler(_uiZaznaczWszystkieButton_Click);
			_uiOdznaczWszystkieButton.Click += new EventHandler(_uiOdznaczWszystkieButton_Click);

			Controls.Add(uiZamknijButton);
			Controls.Add(_uiWybierzBtn);
			Controls.Add(_uiOdznaczWszystkieButton);
			Controls.Add(_uiZaznaczWszystkieButton);
			Controls.Add(uiUsunButton);
			Controls.Add(uiEdytujButton);
			Controls.Add(uiDodajButton);
			Controls.Add(uiGroupBox1);
			Controls.Add(uiGrid);
			Controls.Add(_uiTopRebar);
			Name = "BestiaListContentUI";
			Size = new Size(768, 576);

			((ISupportInitialize)uiGrid).EndInit();
			((ISupportInitialize)uiCommandBar1).EndInit();
			((ISupportInitialize)_uiToolBar).EndInit();
			((ISupportInitialize)_uiMenu).EndInit();
			((ISupportInitialize)uiCommandManager).EndInit();
			ResumeLayout(false);
		}

		/// <summary>
		/// Gives each button on the bottom row the same look and a 75×23 size. The two select-all
		/// buttons are widened afterwards.
		/// </summary>
		private static void UstawPrzycisk(BestiaUIButton przycisk, string nazwa, string tekst, Point polozenie, AnchorStyles kotwica, int tabIndex)
		{
			przycisk.Anchor = kotwica;
			przycisk.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
			przycisk.Cursor = Cursors.Hand;
			przycisk.Location = polozenie;
			przycisk.Name = nazwa;
			przycisk.Size = new Size(75, 23);
			przycisk.TabIndex = tabIndex;
			przycisk.Text = tekst;
		}

		/// <summary>
		/// Przyciski według rodzaju listy i praw do niej; pasek poleceń nad ekranem (kontrolki ekranu
		/// zakotwiczone u góry schodzą pod niego).
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			if (!_ulozono)
			{
				_ulozono = true;
				if (_lista != null)
				{
					// edycja shows no Wybierz button. wyborWielokrotny shows Wybierz plus select
					// and deselect all. Any other kind shows Wybierz only.
					bool wybor = _lista.RodzajListy != RodzajListy.edycja;
					bool wielokrotny = _lista.RodzajListy == RodzajListy.wyborWielokrotny;
					_uiWybierzBtn.Visible = wybor;
					_uiZaznaczWszystkieButton.Visible = wielokrotny;
					_uiOdznaczWszystkieButton.Visible = wielokrotny;
					ustawPrawo(_lista.PrawoDodawanie, uiDodajButton, _uiNowy);
					// Read right alone is enough to open the selected object.
					ustawPrawo(_lista.PrawoEdytowanie || _lista.PrawoCzytanie, uiEdytujButton, _uiOtworz);
					ustawPrawo(_lista.PrawoUsuwanie && _lista.EnableDeleting, uiUsunButton, _uiUsun);
					DodajKreatory();
					DodajWysylanie();
					DodajJednostkiPanelu();
					DodajPlikXML("EksportXML", "CzyDostepnyEksport", "Eksport do pliku XML", "export.ico");
					DodajPlikXML("ImportXML", "CzyDostepnyImport", "Import z pliku XML", "import.ico");
				}
				// Laying out first makes Height reflect the commands just added to the bars.
				_uiTopRebar.PerformLayout();
				int wysokosc = _uiTopRebar.Height;
				SuspendLayout();
				foreach (Control c in Controls)
				{
					// Skips the rebar, docked controls and controls without a Top anchor, such as
					// the group box. For example, with a rebar height of 50, the grid moves from y
					// 0 to y 50 and shrinks from 526 to 476, keeping its bottom edge.
					if (c == _uiTopRebar || c.Dock != DockStyle.None || (c.Anchor & AnchorStyles.Top) == 0)
						continue;
					c.Top += wysokosc;
					if ((c.Anchor & AnchorStyles.Bottom) != 0)
						c.Height = Math.Max(0, c.Height - wysokosc);
				}
				ResumeLayout(true);
			}
			base.OnLoad(e);
		}

		/// <summary>
		/// Kreatory listy (jej właściwość Kreatory), do których użytkownik ma prawo, jako polecenia
		/// "_uiKreator,[kreator]" menu Kreatory.
		/// </summary>
		private void DodajKreatory()
		{
			PoleceniaEkranu.DodajKreatory(_lista, uiCommandManager, "kreator.ico", _uiMenu.Commands);
		}

		/// <summary>
		/// Polecenia listy, która wysyła paczką zaznaczony wiersz (jej Wyslij(), gdy pozwala na to jej
		/// CzyDostepnaWysylka...) albo dystrybuuje swoje dane (PrzygotujDoWyslania...(), gdy pozwala na to
		/// jej MoznaDystrybuowac...); paczkę otwiera BestiaObjectViewer.
		/// </summary>
		private void DodajWysylanie()
		{
			// Takes the first property whose name starts with "CzyDostepnaWysylka". With none, the
			// Wyslij command is not added.
			DodajWysylanie("Wyslij", Array.Find(_lista.GetType().GetProperties(), p => p.Name.StartsWith("CzyDostepnaWysylka")), "Wyślij");
			DodajWysylanie("PrzygotujDoWyslania", _lista.GetType().GetProperty("MoznaDystrybuowac"), "Przygotuj do dystrybucji");
			DodajWysylanie("PrzygotujDoWyslaniaDoZwiazkow", _lista.GetType().GetProperty("MoznaDystrybuowacListeJednostekDoZwiazkow"), "Przygotuj do dystrybucji do związków");
		}

		private void DodajWysylanie(string metoda, PropertyInfo dostepna, string tekst)
		{
			MethodInfo wysylka = _lista.GetType().GetMethod(metoda, Type.EmptyTypes);
			// Needs a parameterless method returning exactly PaczkaKomunikacyjna and a bool flag
			// that is true. The flag is read once here, at load.
			if (wysylka == null || wysylka.ReturnType != typeof(Model.Komunikacja.PaczkaKomunikacyjna) || dostepna == null || dostepna.PropertyType != typeof(bool) || !(bool)dostepna.GetValue(_lista, null))
				return;
			// The method name after the comma is invoked by the "_uiWyslijListe," branch of the
			// command handler.
			DodajPolecenie("_uiWyslijListe," + metoda, tekst, "przygotuj_do_wyslania.ico", _uiPlik.Commands, _uiToolBar.Commands);
		}

		/// <summary>
		/// Polecenia listy, która przyjmuje jednostki zaznaczone w panelu jednostek (grupy statyczne grupowania): do zaznaczonego
		/// wiersza (jej DodajJednostki(wiersz, jednostki)) albo usuwa je (jej UsunJednostki(jednostki)).
		/// </summary>
		private void DodajJednostkiPanelu()
		{
			// Only the exact signature (Guid, Guid[]) is accepted. The same holds for (Guid[])
			// below.
			if (_lista.GetType().GetMethod("DodajJednostki", new[] { typeof(Guid), typeof(Guid[]) }) != null)
				DodajPolecenie("_uiJednostkiPanelu,DodajJednostki", "Dodaj jednostki zaznaczone w panelu", null, _uiPlik.Commands, _uiToolBar.Commands);
			if (_lista.GetType().GetMethod("UsunJednostki", new[] { typeof(Guid[]) }) != null)
				DodajPolecenie("_uiJednostkiPanelu,UsunJednostki", "Usuń jednostki zaznaczone w panelu", null, _uiPlik.Commands, _uiToolBar.Commands);
		}

		private void JednostkiPanelu(string metoda)
		{
			// Takes the ID column of each unit selected in the unit panel, cast to Guid.
			Guid[] jednostki = jstSelector.GetInstance().PodajZaznaczone().Cast<DataRowView>().Select(w => (Guid)w[NameFactory.ad_Jednostka.ID]).ToArray();
			// With no units selected, the command does nothing and shows no message.
			if (jednostki.Length == 0)
				return;
			// Removing needs no selected row. Adding needs one, and JestZaznaczonyWiersz shows the
			// message otherwise.
			if (metoda == "UsunJednostki")
				_lista.GetType().GetMethod(metoda, new[] { typeof(Guid[]) }).Invoke(_lista, new object[] { jednostki });
			else if (JestZaznaczonyWiersz())
				_lista.GetType().GetMethod(metoda, new[] { typeof(Guid), typeof(Guid[]) }).Invoke(_lista, new object[] { _lista.SelectedRowGuid.Value, jednostki });
		}

		/// <summary>
		/// Polecenie listy, która eksportuje zaznaczony wiersz do pliku XML (EksportXML(plik)) albo importuje plik
		/// (ImportXML(plik)), gdy pozwala na to jej flaga (CzyDostepnyEksport, CzyDostepnyImport).
		/// </summary>
		private void DodajPlikXML(string metoda, string flaga, string tekst, string ikona)
		{
			PropertyInfo dostepny = _lista.GetType().GetProperty(flaga);
			if (_lista.GetType().GetMethod(metoda, new[] { typeof(string) }) != null && dostepny != null && dostepny.PropertyType == typeof(bool) && (bool)dostepny.GetValue(_lista, null))
				DodajPolecenie("_uiPlikXML," + metoda, tekst, ikona, _uiPlik.Commands, _uiToolBar.Commands);
		}

		/// <summary>
		/// Eksport zaznaczonego wiersza do pliku wybranego w oknie zapisu albo import pliku wybranego w oknie otwarcia.
		/// </summary>
		private void PlikXML(string metoda)
		{
			bool eksport = metoda == "EksportXML";
			// Export needs a selected row; import does not.
			if (eksport && !JestZaznaczonyWiersz())
				return;
			using (FileDialog plik = eksport ? (FileDialog)new SaveFileDialog { Title = "Zapisz jako", OverwritePrompt = true } : new OpenFileDialog { Title = "Otwórz plik", CheckFileExists = true })
			{
				plik.DefaultExt = ".xml";
				plik.Filter = "Pliki xml|*.xml";
				// A cancelled dialog or an empty file name ends the command without calling the
				// list.
				if (plik.ShowDialog() != DialogResult.OK || plik.FileName == string.Empty)
					return;
				// Lets pending window messages be handled before the list call holds the UI
				// thread.
				Application.DoEvents();
				Cursor = Cursors.WaitCursor;
				try
				{
					// Exceptions from the invoked method arrive wrapped in
					// TargetInvocationException. The finally block still restores the cursor.
					_lista.GetType().GetMethod(metoda, new[] { typeof(string) }).Invoke(_lista, new object[] { plik.FileName });
				}
				finally
				{
					Cursor = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Polecenie ekranu (z ikoną, gdy podana) w podanych menu i paskach.
		/// </summary>
		protected UICommand DodajPolecenie(string klucz, string tekst, string ikona, params UICommandCollection[] miejsca)
		{
			return PoleceniaEkranu.Dodaj(uiCommandManager, new UICommand(klucz, tekst), ikona, miejsca);
		}

		/// <summary>
		/// Wykonuje kreator listy (jej WykonajKreator(klucz), gdy go ma); jego pytania i komunikaty
		/// pokazuje ekran, a obiekt, który zwróci, otwiera BestiaObjectViewer.
		/// </summary>
		protected void WykonajKreator(string klucz)
		{
			AbstractKreator kreator = PoleceniaEkranu.Kreatory(_lista)[klucz];
			MethodInfo wykonaj = _lista.GetType().GetMethod("WykonajKreator", new Type[] { typeof(string) });
			// If the list has WykonajKreator(string), it is bound to the list as a Func and called
			// with the key. Otherwise the wizard runs its own Wykonaj.
			PoleceniaEkranu.Wykonaj(kreator, () => wykonaj == null ? kreator.Wykonaj()
				: ((Func<string, AbstractDomainClass>)Delegate.CreateDelegate(typeof(Func<string, AbstractDomainClass>), _lista, wykonaj))(klucz), this, DomainDialogE);
		}

		/// <summary>
		/// Włącza przycisk i polecenie, gdy jest prawo; brak któregoś z nich jest pomijany.
		/// </summary>
		protected void ustawPrawo(bool prawo, Control przycisk, UICommand polecenie)
		{
			// A null button or command is skipped, so either one may be omitted.
			if (przycisk != null)
				przycisk.Enabled = prawo;
			if (polecenie != null)
				polecenie.IsEnabled = prawo;
		}

		/// <summary>
		/// Kolumna pól wyboru (WybierzWiersz listy wyboru) na początku każdej tabeli siatki.
		/// </summary>
		protected void DodajKolumnyCheckBoxow()
		{
			if (uiGrid.RootTable == null)
				return;
			foreach (GridEXTable tabela in uiGrid.Tables)
			{
				// An existing column is skipped, so repeated calls add no duplicates.
				if (tabela.Columns["WybierzWiersz"] != null)
					continue;
				GridEXColumn kolumna = tabela.Columns.Add("WybierzWiersz", ColumnType.CheckBox);
				kolumna.EditType = EditType.CheckBox;
				kolumna.DataMember = "WybierzWiersz";
				kolumna.Caption = "";
				kolumna.Width = 20;
				kolumna.Position = 0;
			}
		}

		/// <summary>
		/// Pokazuje okno dialogowe zgłoszone przez listę i oddaje jej odpowiedź.
		/// </summary>
		public void DomainDialogE(object sender, DomainDialogEventArgs e)
		{
			DomainDialog dialog = e.DomainDialog;
			// The answer is written back into the dialog object, where the list reads it after
			// raising its event.
			dialog.DialogResult = MessageBox.Show(this, dialog.Message, dialog.Caption, dialog.DialogInput, dialog.DialogIcon);
		}

		/// <summary>
		/// Otwiera ekran nowego obiektu listy.
		/// </summary>
		protected virtual void Dodaj()
		{
			BestiaObjectViewer.DisplayObject(_lista.Dodaj(), this);
		}

		/// <summary>
		/// Otwiera ekran zaznaczonego obiektu listy.
		/// </summary>
		public virtual void Edytuj()
		{
			if (!JestZaznaczonyWiersz())
				return;
			// SelectedRowGuid is nullable, and reading Value is guarded by the check above.
			BestiaObjectViewer.DisplayObject(_lista.Edytuj(_lista.SelectedRowGuid.Value), this);
		}

		/// <summary>
		/// Czy lista ma zaznaczony wiersz; bez niego komunikat listy "Nie zaznaczono żadnego wiersza.".
		/// </summary>
		protected bool JestZaznaczonyWiersz()
		{
			if (_lista.SelectedRowGuid != null)
				return true;
			// The message goes out through the list's DomainDlg event, which the constructor
			// routes to DomainDialogE as a message box.
			_lista.onDomainDialog("Nie zaznaczono żadnego wiersza.", DomainDialog.MessageType.information);
			return false;
		}

		public virtual void DodajButton_Click(object sender, EventArgs e)
		{
			// The finally block restores the cursor even when Dodaj throws.
			Cursor = Cursors.WaitCursor;
			try
			{
				Dodaj();
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void uiEdytujButton_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				Edytuj();
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void uiGrid_DoubleClick(object sender, EventArgs e)
		{
			// Opens only on a data record row, not a group or header row, and only when the edit
			// button is enabled, so edit rights apply here too.
			if (_lista != null && uiEdytujButton.Enabled && uiGrid.GetRow() != null && uiGrid.GetRow().RowType == RowType.Record)
				uiEdytujButton_Click(sender, e);
		}

		private void uiUsunButton_Click(object sender, EventArgs e)
		{
			_lista.UsunZaznaczoneElementy();
		}

		private void uiZamknijButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void _uiWybierzBtn_Click(object sender, EventArgs e)
		{
			// The screen closes only when the list accepts the selection.
			if (_lista.Select())
				Close();
		}

		private void _uiZaznaczWszystkieButton_Click(object sender, EventArgs e)
		{
			_lista.OznaczWszystkie(true);
		}

		private void _uiOdznaczWszystkieButton_Click(object sender, EventArgs e)
		{
			_lista.OznaczWszystkie(false);
		}

		protected virtual void uiCommandManager_CommandClick(object sender, CommandEventArgs e)
		{
			// Prefixed keys never match the switch cases below, so each command runs at most one
			// action. A send command with no selected row only shows the message.
			if (e.Command.Key.StartsWith("_uiKreator,"))
				WykonajKreator(e.Command.Key.Substring("_uiKreator,".Length));
			else if (e.Command.Key.StartsWith("_uiWyslijListe,") && JestZaznaczonyWiersz())
				BestiaObjectViewer.DisplayObject(_lista.GetType().GetMethod(e.Command.Key.Substring("_uiWyslijListe,".Length), Type.EmptyTypes).Invoke(_lista, null), this);
			else if (e.Command.Key.StartsWith("_uiPlikXML,"))
				PlikXML(e.Command.Key.Substring("_uiPlikXML,".Length));
			else if (e.Command.Key.StartsWith("_uiJednostkiPanelu,"))
				JednostkiPanelu(e.Command.Key.Substring("_uiJednostkiPanelu,".Length));
			// Keys of the plain File menu commands, shared with the bottom buttons.
			switch (e.Command.Key)
			{
				case "_uiNowy":
					DodajButton_Click(sender, EventArgs.Empty);
					break;
				case "_uiOtworz":
					uiEdytujButton_Click(sender, EventArgs.Empty);
					break;
				case "_uiUsun":
					uiUsunButton_Click(sender, EventArgs.Empty);
					break;
				case "_uiZamknij":
					Close();
					break;
			}
		}

		private void BestiaListContentUI_Closed(object sender, CloseContentEventArgs e)
		{
			// A new delegate for the same method on the same object compares equal, so this
			// removes the handler added in the constructor.
			_lista.DomainDlg -= new DomainDialogEventHandler(DomainDialogE);
			if (_lista.Widok != null)
				_lista.Widok.ListChanged -= UzupelnijNazwy;
			if (_bindingManager != null)
			{
				_bindingManager.Dispose();
				_bindingManager = null;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			// Lista ekranu zamknięta z nim (po Closed, także przy zwolnieniu okna bez zamykania): przestaje słuchać zmian.
			if (disposing && _lista != null)
				_lista.Close();
			base.Dispose(disposing);
		}
	}
}
