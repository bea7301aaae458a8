/*
 * Drives the program's main window in the municipal (JST) licence edition and checks that objects
 * opened in the generic detail screen validate their input and write it to the database. For every
 * test, xUnit builds a fresh class instance, and the constructor creates a new program database,
 * refreshes dictionaries, sets the licence unit and factory, logs in, picks session units and
 * shows the window. Dispose undoes the factory and licence setup. Otworz walks a module's
 * navigation tree to a context menu command and returns the screen on the selected tab. Zapisz,
 * Polecenie and Wiersz press toolbar items and fill grid rows, and Gmina inserts extra units
 * through SQL, after which the tests read stored values back with TestServer.Wartosc.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bestia.Tests.Model;
using DBWrapper.ACL;
using Model.Administracja;
using Model.Common;
using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess;
using Widok.Common;
using Xunit;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Obiekty bez ekranu własnego otwarte z drzewka okna głównego, za krokiem licencji, w ogólnym ekranie
	/// szczegółów: wartości (słownik jako lista wyboru) i tabela wierszy, zapis przez ZapiszDane obiektu.
	/// </summary>
	[Collection("Database")]
	public class EkranSzczegolowTests : IDisposable
	{
		/// <summary>
		/// Holds what UstawFabryke returned when the JST factory was installed in the constructor.
		/// Dispose passes it back, even if a test has installed another factory in the meantime.
		/// </summary>
		private SubSystemFactory _poprzedniaFabryka;
		/// <summary>
		/// Created and shown in the constructor and disposed in Dispose; every helper finds its
		/// navigators, tab control and panel under this window.
		/// </summary>
		private global::Bestia.MainForm _okno;

		/// <summary>
		/// Runs before each test. The order matters: database, dictionaries, licence unit and
		/// factory, login, session units, and only then the main window, which is built after a
		/// login that the assert requires to succeed.
		/// </summary>
		public EkranSzczegolowTests()
		{
			// The suffix is the first 8 characters of a GUID in "N" format (32 hex digits with no
			// hyphens), so each test instance works in its own newly named database.
			TestServer.CreateProgramDatabase("bestia_szczegoly_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			// Refreshed right after the database is created and before any screen opens, since the
			// tests resolve dictionary entries through SlownikHelper later on.
			SlownikHelper.Odswiez();
			LicencjaTestowa.UstawJednostke(Licencja.TypJednostkiEnum.JST, "G");
			_poprzedniaFabryka = LicencjaTestowa.UstawFabryke(new JstFactory());
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			LicencjaTestowa.WybierzJednostkiSesji();
			_okno = new global::Bestia.MainForm();
			// Shown, not only constructed, so its controls are created and visible.
			// Button.PerformClick does nothing on a control that cannot be selected.
			_okno.Show();
		}

		/// <summary>
		/// The window is disposed first, then the saved factory is restored and the licence is
		/// reset, so the next test starts from the reset licence state.
		/// </summary>
		public void Dispose()
		{
			_okno.Dispose();
			LicencjaTestowa.UstawFabryke(_poprzedniaFabryka);
			Licencja.Reset();
		}

		/// <summary>
		/// Splits pozycja on '/' and matches each segment, by exact Text and with Single, among the
		/// children of the previous node, starting from the TreeView's root nodes. For example
		/// "Słowniki/Programy inwestycyjne" finds the root node "Słowniki" and then its child. A
		/// missing or repeated node text throws.
		/// </summary>
		private Control Otworz(string pozycja, string polecenie, string modul = "Administracja")
		{
			DrzewkoStaticNavigator nawigator = _okno.Nawigatory.Single(n => n.Caption == modul);
			TreeNode wezel = null;
			// While wezel is still null, the search runs over the tree's root nodes; after that it
			// runs over the children of the node just found.
			foreach (string nazwa in pozycja.Split('/'))
				wezel = (wezel == null ? nawigator.Controls.OfType<TreeView>().Single().Nodes : wezel.Nodes).Cast<TreeNode>().Single(w => w.Text == nazwa);
			// The menu item is matched by its exact Text, so a trailing space in the caller's
			// text, as in "Lista pozycji ", has to match the item's caption.
			nawigator.PodajMenu(nawigator.PodajPozycje(wezel)).Items.Cast<ToolStripItem>().Single(p => p.Text == polecenie).PerformClick();
			// Pumps pending messages so the command's handlers have opened or selected a tab
			// before that tab is read.
			Application.DoEvents();
			// Returns the first control of the selected tab in the window's only TabControl, which
			// is where the clicked command put its screen.
			return _okno.Controls.OfType<TabControl>().Single().SelectedTab.Controls[0];
		}

		/// <summary>
		/// Presses the first toolbar item named "_uiZapisz" found in any ToolStrip under the
		/// screen. Unlike Polecenie, it looks only at each strip's direct Items.
		/// </summary>
		private static void Zapisz(Control ekran)
		{
			TestServer.Potomne(ekran).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(p => p.Name == "_uiZapisz").PerformClick();
			Application.DoEvents();
		}

		/// <summary>Druga jednostka zaznaczona na liście wyboru jednostek (jednostki licencji na niej nie ma).</summary>
		private static Guid Gmina(string nazwa)
		{
			// One new GUID is written as both jst_ID and jst_ConstID. Tests compare the returned
			// value with stored constant-ID columns, such as pro_jst_ConstID and cjst_jst_ConstID.
			Guid gmina = Guid.NewGuid();
			// INSERT ... SELECT over a cross join of two dictionary rows: type code 'G' from
			// 'typyJst' and recipient code 'JST' from 'typyOdbiorcow'. If either entry is missing,
			// the SELECT yields no rows and nothing is inserted, without an error.
			SqlCommand cmd = new SqlCommand(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_Typ_slo_ID, jst_TypOdbiorcy_slo_ID, jst_DataOd)
				SELECT @id, @id, @nazwa, typ.slo_ID, odb.slo_ID, '20000101' FROM ad_Slownik typ, ad_Slownik odb
				WHERE typ.slo_Kod = 'G' AND typ.slo_mslo_ID = (SELECT mslo_ID FROM ad_MetaSlownik WHERE mslo_Kod = 'typyJst')
				AND odb.slo_Kod = 'JST' AND odb.slo_mslo_ID = (SELECT mslo_ID FROM ad_MetaSlownik WHERE mslo_Kod = 'typyOdbiorcow')", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@id", gmina);
			cmd.Parameters.AddWithValue("@nazwa", nazwa);
			cmd.ExecuteNonQuery();
			// Both the unit cache and the selector list are rebuilt, so the new unit shows up in
			// the screens' unit combos and in the context panel's unit grid.
			global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
			jstSelector.GetInstance().OdswiezListe();
			return gmina;
		}

		[Fact]
		public void Grupowanie_bez_nazwy_nie_zapisuje_sie_a_z_nazwa_i_typem_ze_slownika_wraca_z_bazy()
		{
			// Assert.IsType both checks the screen type and returns it cast, so the same value is
			// then used as BestiaSzczegolyContentUI.
			BestiaSzczegolyContentUI ekran = Assert.IsType<BestiaSzczegolyContentUI>(Otworz("Grupowania jednostek", "Dodaj grupowanie"));
			Grupowanie grupowanie = Assert.IsType<Grupowanie>(ekran.Element);
			ComboBox typ = (ComboBox)TestServer.Pole(ekran, "Typ");
			// Before any input, the type combo already shows "Statyczne".
			Assert.Equal("Statyczne", typ.Text);
			Zapisz(ekran);
			// The first save, with no name, must leave this message in the object's ErrorList, and
			// the next assert requires that no row was written. TestServer.Wartosc yields null
			// when the query finds no row.
			Assert.Contains(grupowanie.ErrorList.Cast<Error>(), b => b.ErrorMessage == "Podaj nazwę grupowania");
			Assert.Null(TestServer.Wartosc("SELECT gjd_Nazwa FROM ad_GrupowanieJstDefinicja WHERE gjd_ID = @id", grupowanie.ID));

			TestServer.Wpisz(ekran, "Nazwa", "Gminy wiejskie");
			// FindStringExact returns -1 for text that is not in the list, and SelectedIndex = -1
			// clears the selection rather than throwing. A missing entry therefore shows up only
			// in the later database assert.
			typ.SelectedIndex = typ.FindStringExact("Dynamiczne");
			Zapisz(ekran);
			Assert.Equal("Gminy wiejskie", TestServer.Wartosc("SELECT gjd_Nazwa FROM ad_GrupowanieJstDefinicja WHERE gjd_ID = @id", grupowanie.ID));
			// The stored type is compared with the GUID of the "Dynamiczne" entry in the
			// typyGrupowan dictionary.
			Assert.Equal(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyGrupowan, "Dynamiczne"),
				TestServer.Wartosc("SELECT gjd_Typ_slo_ID FROM ad_GrupowanieJstDefinicja WHERE gjd_ID = @id", grupowanie.ID));
		}

		/// <summary>
		/// Grupowanie statyczne widoczne w panelu kontekstu (jego atrybut) dostaje z Edycja > "Grupy" dwie grupy (bez nazwy grupa
		/// nie zapisuje się); jednostki zaznaczone w panelu dodane do jednej, jedna z nich potem usunięta. Grupowanie i jego
		/// grupy są w drzewie grup panelu, a wybór grupy zaznacza w panelu jej jednostkę.
		/// </summary>
		[Fact]
		public void Grupy_grupowania_z_jednostkami_z_panelu_sa_w_drzewie_grup_panelu()
		{
			// Both units are created before any screen opens, so the context panel's unit grid
			// lists them.
			Guid[] gminy = { Gmina("Gmina Północna"), Gmina("Gmina Południowa") };
			Control ekran = Otworz("Grupowania jednostek", "Dodaj grupowanie");
			TestServer.Wpisz(ekran, "Nazwa", "Gminy wiejskie");
			CheckedListBox atrybuty = TestServer.Potomne(TestServer.Dostepne<Control>(ekran, "Atrybuty")).OfType<CheckedListBox>().Single();
			// IndexOf returns -1 if no attribute has this text, and SetItemChecked then throws
			// ArgumentOutOfRangeException.
			atrybuty.SetItemChecked(atrybuty.Items.Cast<object>().Select(a => a.ToString()).ToList().IndexOf("Widoczne w panelu kontekstu"), true);
			Zapisz(ekran);
			// The grouping is saved before its "Grupy" command is used. The command opens the
			// group list on a new selected tab, which the next line reads.
			Polecenie(ekran, "_uiPolecenie,Grupy");
			Control lista = _okno.Controls.OfType<TabControl>().Single().SelectedTab.Controls[0];
			// Each pass adds one group from the list and saves it. Only the first pass, for
			// "Północ", also saves without a name, to check that exactly one error message comes
			// back.
			foreach (string nazwa in new[] { "Północ", "Południe" })
			{
				((Button)lista.Controls.Find("uiDodajButton", true)[0]).PerformClick();
				Application.DoEvents();
				// After the add button, the new group's detail screen is on the selected tab.
				BestiaSzczegolyContentUI grupa = (BestiaSzczegolyContentUI)_okno.Controls.OfType<TabControl>().Single().SelectedTab.Controls[0];
				if (nazwa == "Północ")
				{
					Zapisz(grupa);
					Assert.Equal(new[] { "Podaj nazwę grupy" }, grupa.Element.ErrorList.Cast<Error>().Select(b => b.ErrorMessage));
				}
				TestServer.Wpisz(grupa, "Nazwa", nazwa);
				Zapisz(grupa);
				Assert.Empty(grupa.Element.ErrorList);
				// Closing the group screen and pumping messages ends each pass, so the next add
				// starts from the list.
				grupa.Close();
				Application.DoEvents();
			}
			// The list tab is reselected through lista.Parent, the TabPage that holds the list
			// screen, before its grid is read.
			_okno.Controls.OfType<TabControl>().Single().SelectedTab = (TabPage)lista.Parent;
			Janus.Windows.GridEX.GridEX siatka = TestServer.Siatka(lista);
			// FindIndex yields -1 if no row is named "Północ". The ID of the row the grid then
			// stands on becomes the key for the ad_GrupaJst check.
			siatka.MoveTo(Array.FindIndex(siatka.GetRows(), w => (string)w.Cells["grp_Nazwa"].Value == "Północ"));
			Guid polnoc = (Guid)siatka.GetRow().Cells["grp_ID"].Value;
			global::Bestia.ContextNavigator panel = TestServer.Potomne(_okno).OfType<global::Bestia.ContextNavigator>().Single();
			Velletec.Library.Grid.Grid jednostki = TestServer.Kontrolka<Velletec.Library.Grid.Grid>(panel, "_uiJstGrid");
			// Moves the panel grid to the unit's row, sets its "Zaznacz" check cell, and requires
			// UpdateData to commit the change before messages are pumped.
			Action<Guid, bool> zaznacz = (gmina, zaznaczona) =>
			{
				jednostki.MoveTo(Array.FindIndex(jednostki.GetRows(), w => gmina.Equals(w.Cells["jst_ID"].Value)));
				jednostki.SetValue("Zaznacz", zaznaczona);
				Assert.True(jednostki.UpdateData());
				Application.DoEvents();
			};
			// Worked trace: both units are ticked and DodajJednostki adds them to the current
			// group "Północ". The first unit is then unticked, so UsunJednostki removes only the
			// second. The group keeps the first unit alone.
			zaznacz(gminy[0], true);
			zaznacz(gminy[1], true);
			Polecenie(lista, "_uiJednostkiPanelu,DodajJednostki");
			zaznacz(gminy[0], false);
			Polecenie(lista, "_uiJednostkiPanelu,UsunJednostki");
			Assert.Equal(gminy[0], TestServer.Wartosc("SELECT gjst_jst_ID FROM ad_GrupaJst WHERE gjst_grp_ID = @id", polnoc));
			// Counting the whole ad_GrupaJst table, not only "Północ", also shows that "Południe"
			// received no units.
			Assert.Equal(1, TestServer.Wartosc("SELECT COUNT(*) FROM ad_GrupaJst"));

			TreeView drzewo = TestServer.Kontrolka<TreeView>(panel, "_uiDrzewoGrup");
			TreeNode grupowanie = drzewo.Nodes.Cast<TreeNode>().Single(w => w.Text == "Gminy wiejskie");
			// Child node order is not checked: the names are sorted before the compare.
			Assert.Equal(new[] { "Południe", "Północ" }, grupowanie.Nodes.Cast<TreeNode>().Select(w => w.Text).OrderBy(n => n));
			// The remaining ticked unit is cleared, so after the double-click the only ticked unit
			// can come from the chosen group.
			zaznacz(gminy[1], false);
			// The explorer bar's first group is expanded and messages are pumped before the tree
			// is used.
			TestServer.Kontrolka<Janus.Windows.ExplorerBar.ExplorerBar>(panel, "uiExplorerBar").Groups[0].Expanded = true;
			Application.DoEvents();
			drzewo.SelectedNode = grupowanie.Nodes.Cast<TreeNode>().Single(w => w.Text == "Północ");
			// OnDoubleClick is a protected instance method of Control, so it is invoked through
			// reflection with NonPublic | Instance. This raises the tree's DoubleClick event
			// without a mouse.
			typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(drzewo, new object[] { EventArgs.Empty });
			Application.DoEvents();
			// After the double-click, the panel's ticked units must be exactly the group's one
			// member.
			Assert.Equal(new[] { gminy[0] }, jednostki.GetRows().Where(w => (bool)w.Cells["Zaznacz"].Value).Select(w => (Guid)w.Cells["jst_ID"].Value));
		}

		[Fact]
		public void Wariant_bez_nazwy_nie_zapisuje_sie_a_z_typem_i_grupa_ze_slownika_wraca_z_bazy()
		{
			// The variant screen comes from the "Analiza" module, not the default "Administracja".
			BestiaSzczegolyContentUI ekran = Assert.IsType<BestiaSzczegolyContentUI>(Otworz("Warianty", "Dodaj wariant", "Analiza"));
			global::Model.Analiza.Wariant wariant = Assert.IsType<global::Model.Analiza.Wariant>(ekran.Element);
			ComboBox typ = TestServer.Dostepne<ComboBox>(ekran, "Typ"), grupa = TestServer.Dostepne<ComboBox>(ekran, "Grupa");
			typ.SelectedIndex = typ.FindStringExact("Podstawowy");
			grupa.SelectedIndex = grupa.FindStringExact("Ogólna");
			TestServer.Wpisz(ekran, "Symulacja", "Prognoza");
			TestServer.Wpisz(ekran, "Algorytm", "return 1;");
			Zapisz(ekran);
			// Assert.Contains lets other messages appear in ErrorList as well. Only the
			// missing-name message and the absence of a row are pinned.
			Assert.Contains(wariant.ErrorList.Cast<Error>(), b => b.ErrorMessage == "Podaj nazwę");
			Assert.Null(TestServer.Wartosc("SELECT war_Nazwa FROM ma_Wariant WHERE war_ID = @id", wariant.ID));

			TestServer.Wpisz(ekran, "Nazwa", "Wariant podstawowy");
			Zapisz(ekran);
			Assert.Equal("Wariant podstawowy", TestServer.Wartosc("SELECT war_Nazwa FROM ma_Wariant WHERE war_ID = @id", wariant.ID));
			// The group is stored as the ID of the "Ogólna" entry in the grupyWariantow
			// dictionary.
			Assert.Equal(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.grupyWariantow, "Ogólna"),
				TestServer.Wartosc("SELECT war_Grupa_slo_ID FROM ma_Wariant WHERE war_ID = @id", wariant.ID));
		}

		[Fact]
		public void Program_inwestycyjny_bez_nazwy_nie_zapisuje_sie_a_z_jednostka_z_listy_wraca_z_bazy()
		{
			// The unit is created before the screen opens, so the screen's unit combo already
			// lists it.
			Guid gmina = Gmina("Gmina sąsiednia");
			BestiaSzczegolyContentUI ekran = Assert.IsType<BestiaSzczegolyContentUI>(Otworz("Słowniki/Programy inwestycyjne", "Dodaj program inwestycyjny", "Uchwały"));
			global::Model.Uchwaly.ProgramInwestycyjny program = Assert.IsType<global::Model.Uchwaly.ProgramInwestycyjny>(ekran.Element);
			ComboBox jednostka = TestServer.Dostepne<ComboBox>(ekran, "Jednostka");
			jednostka.SelectedIndex = jednostka.FindStringExact("Gmina sąsiednia");
			Zapisz(ekran);
			Assert.Contains(program.ErrorList.Cast<Error>(), b => b.ErrorMessage == "Podaj nazwę");
			Assert.Null(TestServer.Wartosc("SELECT pro_Nazwa FROM uch_Program WHERE pro_ID = @id", program.ID));

			TestServer.Wpisz(ekran, "Nazwa", "Drogi gminne");
			Zapisz(ekran);
			Assert.Equal("Drogi gminne", TestServer.Wartosc("SELECT pro_Nazwa FROM uch_Program WHERE pro_ID = @id", program.ID));
			// The check holds because Gmina writes the same GUID as both the unit's ID and its
			// constant ID.
			Assert.Equal(gmina, TestServer.Wartosc("SELECT pro_jst_ConstID FROM uch_Program WHERE pro_ID = @id", program.ID));
		}

		/// <summary>
		/// Definicja cechy zapisana, gdy lista definicji jest otwarta: lista pokazuje ją z typem. Cecha numeryczna z wartością
		/// nie liczbową nie zapisuje się, z liczbową wraca z bazy.
		/// </summary>
		[Fact]
		public void Cecha_numeryczna_z_wartoscia_nie_liczbowa_nie_zapisuje_sie_a_z_liczbowa_wraca_z_bazy()
		{
			// The definitions list is opened first, so the later grid check shows that it picks up
			// a definition saved through the object, outside the screen.
			Control definicje = Otworz("Cechy Jednostek", "Lista definicji cech jednostek");
			DefinicjaCechyJST definicja = new DefinicjaCechyJST(Guid.Empty);
			definicja.Nazwa = "Liczba mieszkańców";
			definicja.Kod = "LM";
			definicja.SloTypId = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.SLOWNIK_TYP_CECHY, "numeryczna");
			// The definition is saved in code, with its type set to the "numeryczna" entry of the
			// SLOWNIK_TYP_CECHY dictionary, and the save must succeed.
			Assert.True(definicja.ZapiszDane());
			// The expected type name is read from ad_Slownik by the stored type ID and compared
			// with the slo_Nazwa cell of the grid row whose ced_Kod is "LM".
			Assert.Equal(TestServer.Wartosc("SELECT slo_Nazwa FROM ad_Slownik WHERE slo_ID = @id", (Guid)definicja.SloTypId),
				TestServer.Siatka(definicje).GetRows().Single(w => "LM".Equals(w.Cells["ced_Kod"].Value)).Cells["slo_Nazwa"].Value);
			Guid gmina = Gmina("Gmina sąsiednia");
			BestiaListContentUI lista = Assert.IsType<BestiaListContentUI>(Otworz("Cechy Jednostek", "Lista cech jednostek"));
			((Button)lista.Controls.Find("uiDodajButton", true)[0]).PerformClick();
			Application.DoEvents();
			BestiaSzczegolyContentUI ekran = Assert.IsType<BestiaSzczegolyContentUI>(_okno.Controls.OfType<TabControl>().Single().SelectedTab.Controls[0]);
			Cecha cecha = Assert.IsType<Cecha>(ekran.Element);
			ComboBox jednostka = TestServer.Dostepne<ComboBox>(ekran, "Jednostka"), rodzaj = TestServer.Dostepne<ComboBox>(ekran, "Definicja");
			jednostka.SelectedIndex = jednostka.FindStringExact("Gmina sąsiednia");
			rodzaj.SelectedIndex = rodzaj.FindStringExact("Liczba mieszkańców");
			TestServer.Wpisz(ekran, "Stan na", "2026-01-01");
			TestServer.Wpisz(ekran, "Data od", "2026-01-01");
			// A non-numeric value for a numeric definition must be refused with the format
			// message, and no ad_CechaJst row may appear.
			TestServer.Wpisz(ekran, "Wartość", "dużo");
			Zapisz(ekran);
			Assert.Contains(cecha.ErrorList.Cast<Error>(), b => b.ErrorMessage == "Format wartości nie jest zgodny z definicją");
			Assert.Null(TestServer.Wartosc("SELECT cjst_jst_ConstID FROM ad_CechaJst WHERE cjst_ID = @id", cecha.ID));

			TestServer.Wpisz(ekran, "Wartość", "1200");
			Zapisz(ekran);
			Assert.Equal(gmina, TestServer.Wartosc("SELECT cjst_jst_ConstID FROM ad_CechaJst WHERE cjst_ID = @id", cecha.ID));
			// TestServer.Wartosc returns the column as a boxed decimal. Decimal equality ignores
			// scale, so 1200m matches a stored 1200.00.
			Assert.Equal(1200m, TestServer.Wartosc("SELECT cjst_WartoscNumeryczna FROM ad_CechaJst WHERE cjst_ID = @id", cecha.ID));
		}

		/// <summary>Prawo zaznaczone w tabeli praw nowej roli ("Prawa" ekranu roli) ma jej członek po zalogowaniu.</summary>
		[Fact]
		public void Prawo_zaznaczone_w_tabeli_praw_roli_ma_jej_uzytkownik_po_zalogowaniu()
		{
			Control rola = Otworz("Role", "Dodaj rolę");
			// The name box is focused before its text is set.
			Control nazwa = rola.Controls.Find("editBoxName", true)[0];
			nazwa.Focus();
			nazwa.Text = "Księgowi";
			// Focus moves from the name box to the "Prawa" button and messages are pumped, so the
			// name box's leave and validation events run before the click.
			Button prawa = (Button)rola.Controls.Find("uiButtonPrawa", true)[0];
			prawa.Focus();
			Application.DoEvents();
			prawa.PerformClick();
			Application.DoEvents();
			BestiaSzczegolyContentUI ekran = Assert.IsType<BestiaSzczegolyContentUI>(_okno.Controls.OfType<TabControl>().Single().SelectedTab.Controls[0]);
			DataGridView tabela = TestServer.Potomne(ekran).OfType<DataGridView>().Single();
			// Single requires exactly one row for domain "Subwencje" with verb "Dostęp".
			DataGridViewRow wiersz = tabela.Rows.Cast<DataGridViewRow>().Single(w => (string)w.Cells["Domain"].Value == "Subwencje" && (string)w.Cells["Verb"].Value == "Dostęp");
			// The IsSet cell has to be a combo cell, because it is given an AclPrivilege value
			// rather than a bool.
			Assert.IsType<DataGridViewComboBoxCell>(wiersz.Cells["IsSet"]);
			wiersz.Cells["IsSet"].Value = AclPrivilege.Allow;
			Zapisz(ekran);

			// The user is built and saved in code, with the new role ticked by its name. If the
			// save fails, the assert message lists every error joined by "; ".
			Uzytkownik uzytkownik = new Uzytkownik(Guid.Empty);
			uzytkownik.Login = "ksiegowa";
			uzytkownik.Password = uzytkownik.PasswordRepeat = "Ksiegowa#2026x";
			uzytkownik.WymusZmianeHasla = false;
			uzytkownik.Role.Single(r => r.Name == "Księgowi").IsSet = true;
			Assert.True(uzytkownik.ZapiszDane(), string.Join("; ", uzytkownik.ErrorList.Cast<Error>().Select(b => b.ErrorMessage)));
			// A login with the new user's credentials must succeed before the check for the
			// "Subwencje"/"Dostęp" right.
			Assert.True(Manager.LoginUser("ksiegowa", "Ksiegowa#2026x"));
			Assert.True(Manager.UserHasAccess(Manager.Acl.Domains["Subwencje"].Verbs["Dostęp"]));
		}

		/// <summary>
		/// Dane kontrolne dotacji z tabelą wierszy wpisaną na ekranie (Sprawozdania / Dane kontrolne): kwoty z odstępami tysięcy
		/// jak w siatkach sprawozdań; kwota, której nie da się odczytać, zostaje w komórce z komunikatem; symbol spoza klasyfikacji
		/// nie zapisuje danych, a błąd obiektu stoi przy komórce wiersza; poprawione wiersze wracają z bazy.
		/// </summary>
		[Fact]
		public void Dane_kontrolne_z_kwotami_z_odstepami_a_wiersz_z_bledem_przy_komorce_po_poprawie_wracaja_z_bazy()
		{
			// Collects the text of every modal dialog, in the order the timer closes them.
			List<string> komunikaty = new List<string>();
			// A WinForms Timer ticks on the UI thread, and a modal dialog runs its own message
			// loop, so ticks also fire while a dialog blocks the test. The using block disposes
			// the timer when the test ends.
			using (Timer odpowiedzi = new Timer { Interval = 200 })
			{
				odpowiedzi.Tick += delegate
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
					{
						// Reads the private instance field msgbox_text of the dialog's form type
						// through reflection. GetField returns null on a form type without that
						// field, and GetValue would then throw.
						komunikaty.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
						f.DialogResult = DialogResult.OK;
					}
				};
				odpowiedzi.Start();
				// Test data: the quarter's reporting period (the MF's period screen makes it).
				TestServer.Sql("INSERT INTO sb_OkresSprawozdawczy (oks_ID, oks_Rok, oks_Okres_slo_ID, oks_TypOkresu_slo_ID) VALUES (NEWID(), 2024, @okres, @typ)",
					"@okres", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "4"),
					"@typ", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOkresowSprawozdawczych, "OkresMF"));
				// The unit must exist before the screen opens, so the row's unit column can select
				// it.
				Gmina("Gmina Dotowana");
				BestiaSzczegolyContentUI ekran = Assert.IsType<BestiaSzczegolyContentUI>(Otworz("Dane kontrolne/dotacja", "Dodaj dane kontrolne", "Sprawozdania"));
				TestServer.Wpisz(ekran, "Rok", "2024");
				TestServer.Wpisz(ekran, "Kwartał", "4");
				DataGridView tabela = TestServer.Potomne(ekran).OfType<DataGridView>().Single();
				// Wiersz takes column and value pairs. The plan value contains the letter 'o' in
				// place of a zero, so it cannot be read as an amount.
				Wiersz(ekran, "dkp_jst_ID", "Gmina Dotowana", "dkp_Dzial", "756", "dkp_Rozdzial", "75621", "dkp_Paragraf", "001", "dkp_FinPar", "0", "dkp_Plan", "45 00o");
				// Adding another row commits the edited cell, which brings up exactly one dialog
				// with the invalid value. The value then stays in the cell's editor, where the
				// next line replaces it.
				Polecenie(ekran, "_uiDodajWiersz");
				Assert.Equal(new[] { "Niepoprawna wartość: 45 00o" }, komunikaty);
				tabela.EditingControl.Text = "45 000";
				// The second row's amount uses a space for thousands and a comma for decimals. Its
				// paragraph symbol makes that row fail on save.
				Wiersz(ekran, "dkp_jst_ID", "Gmina Dotowana", "dkp_Dzial", "756", "dkp_Rozdzial", "75621", "dkp_Paragraf", "201", "dkp_FinPar", "0", "dkp_Plan", "12 300,50");
				Zapisz(ekran);
				// One bad row stops the whole save: no row of this record is written, not even the
				// valid first one.
				Assert.Equal(0, Convert.ToInt32(TestServer.Wartosc("SELECT COUNT(*) FROM ad_DanaKontrolnaPozycja WHERE dkp_dk_ID = @id", ekran.Element.ID)));
				// For each grid row, the cell errors are joined as "column: text". The first row
				// has none (""), and the second carries the paragraph message.
				Assert.Equal(new[] { "", "dkp_Paragraf: wartość nie może być pusta" }, tabela.Rows.Cast<DataGridViewRow>()
					.Select(w => string.Join("", w.Cells.Cast<DataGridViewCell>().Where(k => k.ErrorText != "").Select(k => k.OwningColumn.DataPropertyName + ": " + k.ErrorText))));

				// Paragraph "002" replaces the value in the failing row, which is index 1, before
				// the save is repeated.
				TestServer.Wpisz(tabela, 1, "dkp_Paragraf", "002");
				Zapisz(ekran);
				// The corrected save raises no further dialog, so the one message from the bad
				// amount is still the only one.
				Assert.Single(komunikaty);
				System.Data.DataTable wiersze = new System.Data.DataTable();
				// Only rows that resolved both a paragraph ID and a financing ID are read, ordered
				// by paragraph, so the two expected lines come in a fixed order.
				new SqlDataAdapter(new SqlCommand("SELECT dkp_Paragraf, dkp_Plan FROM ad_DanaKontrolnaPozycja WHERE dkp_dk_ID = @id AND dkp_par_ID IS NOT NULL AND dkp_fp_ID IS NOT NULL ORDER BY dkp_Paragraf",
					AbstractMSSQLWrapper.Connection) { Parameters = { new SqlParameter("@id", ekran.Element.ID) } }).Fill(wiersze);
				// Worked numbers: "45 000" is stored as 45000 and printed with "0.##" as "45000".
				// "12 300,50" is stored as 12300.50 and printed as "12300.5". InvariantCulture
				// keeps the point as the decimal separator.
				Assert.Equal(new[] { "001 45000", "002 12300.5" }, wiersze.Rows.Cast<System.Data.DataRow>().Select(w => w[0] + " " + ((decimal)w[1]).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture)));

				// A saved line changed and saved again keeps its key.
				Guid klucz = (Guid)TestServer.Wartosc("SELECT dkp_ID FROM ad_DanaKontrolnaPozycja WHERE dkp_dk_ID = @id AND dkp_Paragraf = '001'", ekran.Element.ID);
				// The first row's plan is edited and saved again. The stored key read just before
				// must then hold the new amount, 46000.
				TestServer.Wpisz(tabela, 0, "dkp_Plan", "46 000");
				Zapisz(ekran);
				Assert.Equal(46000m, TestServer.Wartosc("SELECT dkp_Plan FROM ad_DanaKontrolnaPozycja WHERE dkp_ID = @id", klucz));
			}
		}

		/// <summary>
		/// Kategorie dodane z listy kategorii (Administracja) wracają z bazy i otwierają się z listy; tabeli ich pozycji, w której
		/// użytkownik nie ma czego wypełnić (same klucze), ekran nie pokazuje, a "Dodaj wiersz" nie ma w jego menu.
		/// </summary>
		[Fact]
		public void Kategorie_dodane_z_listy_wracaja_z_bazy_bez_tabeli_pozycji_samych_kluczy()
		{
			// Each category's detail screen opens on a new tab, so the list tab is kept and
			// reselected before every add.
			Control lista = Otworz("Kategorie", "Lista kategorii");
			TabControl zakladki = _okno.Controls.OfType<TabControl>().Single();
			TabPage zakladkaListy = zakladki.SelectedTab;
			foreach (string[] kategoria in new[] { new[] { "KAT_DROGI", "Drogi gminne" }, new[] { "KAT_SZK", "Szkoły" } })
			{
				zakladki.SelectedTab = zakladkaListy;
				TestServer.Przycisk(lista, "uiDodajButton");
				Control ekran = zakladki.SelectedTab.Controls[0];
				TestServer.Wpisz(ekran, "Symbol", kategoria[0]);
				TestServer.Wpisz(ekran, "Nazwa", kategoria[1]);
				Zapisz(ekran);
				// This overload of Wartosc binds the named parameter "@symbol" to the category
				// symbol.
				Assert.Equal(kategoria[1], TestServer.Wartosc("SELECT kat_Nazwa FROM ad_Kategoria WHERE kat_Symbol = @symbol", "@symbol", kategoria[0]));
				Assert.Empty(TestServer.Potomne(ekran).OfType<DataGridView>());
				// TestServer.Pozycje walks the strips' items, so no toolbar item at any level may
				// be named "_uiDodajWiersz".
				Assert.DoesNotContain(TestServer.Potomne(ekran).OfType<ToolStrip>().SelectMany(t => TestServer.Pozycje(t.Items)), p => p.Name == "_uiDodajWiersz");
				// Each new category is closed after it is saved, before the next one is added.
				Polecenie(ekran, "_uiZamknij");
			}
			zakladki.SelectedTab = zakladkaListy;
			Application.DoEvents();
			Janus.Windows.GridEX.GridEX siatka = TestServer.Siatka(lista);
			// The grid row is found by the kat_Symbol column of its bound DataRowView, not by
			// position.
			siatka.MoveTo(Array.FindIndex(siatka.GetRows(), w => "KAT_SZK".Equals(((System.Data.DataRowView)w.DataRow)["kat_Symbol"])));
			TestServer.Przycisk(lista, "uiEdytujButton");
			BestiaSzczegolyContentUI otwarta = Assert.IsType<BestiaSzczegolyContentUI>(zakladki.SelectedTab.Controls[0]);
			Assert.Equal("Szkoły", Assert.IsType<Kategoria>(otwarta.Element).Nazwa);
			Assert.Empty(TestServer.Potomne(otwarta).OfType<DataGridView>());
			// Kategoria otwarta pyta o zapis przy zamknięciu, póki jej nie zapisano (WymusZapytanieOZapis obiektu).
			Zapisz(otwarta);
			Polecenie(otwarta, "_uiZamknij");
			// Once the saved category closes, the list tab is selected again.
			Assert.Same(zakladkaListy, zakladki.SelectedTab);
			// Both categories exist, and the reopened one was saved without adding a third.
			Assert.Equal(2, Convert.ToInt32(TestServer.Wartosc("SELECT COUNT(*) FROM ad_Kategoria")));
		}

		/// <summary>
		/// Układ klasyfikacji dodany z listy (Administracja / Układy klasyfikacji): bez rodzaju się nie zapisuje, a pozycja bez daty od
		/// ma błąd przy komórce, który po wpisaniu daty znika; zapisany wraca z bazy i otwiera się z listy z rodzajem zablokowanym, a ze
		/// zmienioną samą nazwą "Zapisz i zamknij" zapisuje ją i zamyka ekran.
		/// </summary>
		[Fact]
		public void Uklad_klasyfikacji_z_listy_bez_rodzaju_nie_zapisuje_sie_a_z_rodzajem_i_pozycja_wraca_z_bazy()
		{
			Control lista = Otworz("Układy klasyfikacji", "Lista układów");
			TabControl zakladki = _okno.Controls.OfType<TabControl>().Single();
			TabPage zakladkaListy = zakladki.SelectedTab;
			TestServer.Przycisk(lista, "uiDodajButton");
			BestiaSzczegolyContentUI ekran = Assert.IsType<BestiaSzczegolyContentUI>(zakladki.SelectedTab.Controls[0]);
			KombinacjaKlasyfikacji uklad = Assert.IsType<KombinacjaKlasyfikacji>(ekran.Element);
			TestServer.Wpisz(ekran, "Nazwa", "Drogi gminne");
			Zapisz(ekran);
			Assert.Contains(uklad.ErrorList.Cast<Error>(), b => b.ErrorMessage == "Rodzaj klasyfikacji nie może być pusty");
			Assert.Null(TestServer.Wartosc("SELECT kk_Nazwa FROM ad_KombinacjaKlasyfikacji WHERE kk_ID = @id", uklad.ID));

			// The classification kind is chosen first, since saving without it is refused.
			TestServer.Wybierz(ekran, "Rodzaj klasyfikacji", "Wydatkowy");
			Wiersz(ekran, "kkp_Dzial", "600", "kkp_Rozdzial", "60016", "kkp_Paragraf", "4270");
			DataGridView tabela = TestServer.Potomne(ekran).OfType<DataGridView>().Single();
			Zapisz(ekran);
			// The missing start date is reported in the grid cell's ErrorText. The next save, with
			// a date entered, must clear that text.
			Assert.Equal("Data od musi być wypełniona!", tabela.Rows[0].Cells["kkp_DataOd"].ErrorText);
			TestServer.Wpisz(tabela, 0, "kkp_DataOd", "2026-01-01");
			Zapisz(ekran);
			Assert.Equal("", tabela.Rows[0].Cells["kkp_DataOd"].ErrorText);
			Assert.Equal("Drogi gminne", TestServer.Wartosc("SELECT kk_Nazwa FROM ad_KombinacjaKlasyfikacji WHERE kk_ID = @id", uklad.ID));
			// CONVERT style 120 gives "yyyy-mm-dd hh:mi:ss", and nvarchar(10) keeps only the date
			// part. The result is compared as "dział/rozdział/paragraf date".
			Assert.Equal("600/60016/4270 2026-01-01", TestServer.Wartosc("SELECT kkp_Dzial + '/' + kkp_Rozdzial + '/' + kkp_Paragraf + ' ' + CONVERT(nvarchar(10), kkp_DataOd, 120) FROM ad_KombinacjaKlasyfikacjiPozycja WHERE kkp_kk_ID = @id", uklad.ID));

			Polecenie(ekran, "_uiZamknij");
			zakladki.SelectedTab = zakladkaListy;
			// The first grid row is opened, because the new database holds only the layout saved
			// above.
			TestServer.Siatka(lista).MoveTo(0);
			TestServer.Przycisk(lista, "uiEdytujButton");
			BestiaSzczegolyContentUI otwarty = Assert.IsType<BestiaSzczegolyContentUI>(zakladki.SelectedTab.Controls[0]);
			Assert.Equal("Drogi gminne", TestServer.Pole(otwarty, "Nazwa").Text);
			Assert.Equal("Wydatkowy", TestServer.Pole(otwarty, "Rodzaj klasyfikacji").Text);
			// The kind combo must be disabled on a layout that was already saved.
			Assert.False(TestServer.Pole(otwarty, "Rodzaj klasyfikacji").Enabled);
			Assert.Equal("4270", TestServer.Potomne(otwarty).OfType<DataGridView>().Single().Rows[0].Cells["kkp_Paragraf"].Value);

			// The layout's tab is captured so its removal can be checked after "Zapisz i zamknij".
			TabPage zakladkaUkladu = zakladki.SelectedTab;
			TestServer.Wpisz(otwarty, "Nazwa", "Drogi powiatowe");
			Polecenie(otwarty, "_uiZapisziZamknij");
			Assert.Equal("Drogi powiatowe", TestServer.Wartosc("SELECT kk_Nazwa FROM ad_KombinacjaKlasyfikacji WHERE kk_ID = @id", uklad.ID));
			// "Zapisz i zamknij" both stores the new name and removes the layout's tab from the
			// tab control.
			Assert.DoesNotContain(zakladkaUkladu, zakladki.TabPages.Cast<TabPage>());
		}

		/// <summary>
		/// Źródło finansowania inwestycji dodane z listy (Uchwały / Słowniki): bez nazwy i pozycji nadrzędnej się nie zapisuje; z nimi
		/// (pozycja nadrzędna ze słownika źródeł finansowania inwestycji, jednostka, jedyna zaznaczona, podana przez ekran) wraca
		/// z bazy, stoi na liście i otwiera się z niej.
		/// </summary>
		[Fact]
		public void Zrodlo_finansowania_inwestycji_bez_nazwy_nie_zapisuje_sie_a_z_nazwa_wraca_z_bazy_i_z_listy()
		{
			Guid gmina = Gmina("Gmina sąsiednia");
			// A parent entry is inserted directly into the dictionary, so the screen's parent
			// combo has "Środki własne" to offer.
			TestServer.Sql(@"INSERT INTO ad_Slownik (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd)
				SELECT NEWID(), mslo_ID, N'Wlasne', N'Środki własne', 1, 1, 0, 0, '20000101' FROM ad_MetaSlownik WHERE mslo_Kod = 'zrodlaFinansowaniaInwestycji'");
			// The menu text ends with a space, matching the item's caption exactly.
			Control lista = Otworz("Słowniki/Słownik źródeł finansowania inwestycji", "Lista pozycji ", "Uchwały");
			TabControl zakladki = _okno.Controls.OfType<TabControl>().Single();
			TabPage zakladkaListy = zakladki.SelectedTab;
			TestServer.Przycisk(lista, "uiDodajButton");
			Control ekran = zakladki.SelectedTab.Controls[0];
			// The screen is cast to BestiaDetailedContent to reach its Element.
			global::Model.Uchwaly.ZrodloFinansowaniaInwestycji zrodlo = Assert.IsType<global::Model.Uchwaly.ZrodloFinansowaniaInwestycji>(((BestiaDetailedContent)ekran).Element);
			// The unit combo shows the unit Gmina inserted, with no choice made by the test.
			Assert.Equal("Gmina sąsiednia", TestServer.Potomne(TestServer.Kontrolka<Control>(ekran, "jstCombo")).OfType<ComboBox>().Single().Text);
			Zapisz(ekran);
			// Both messages are required, in this order and with nothing else, for a save with
			// neither name nor parent.
			Assert.Equal(new[] { "Podaj nazwę", "Podaj nadrzędną pozycję słownika" }, zrodlo.ErrorList.Cast<Error>().Select(b => b.ErrorMessage));
			Assert.Null(TestServer.Wartosc("SELECT zfi_Nazwa FROM uch_ZrodlaFinInwest WHERE zfi_ID = @id", zrodlo.ID));

			ComboBox nadrzedna = TestServer.Kontrolka<ComboBox>(ekran, "uiPozycjaNadrzednaComboBox");
			nadrzedna.SelectedIndex = nadrzedna.FindStringExact("Środki własne");
			TestServer.Kontrolka<Control>(ekran, "uiNazwaEditBox").Text = "Fundusz sołecki";
			Zapisz(ekran);
			Assert.Equal("Fundusz sołecki", TestServer.Wartosc("SELECT zfi_Nazwa FROM uch_ZrodlaFinInwest WHERE zfi_ID = @id", zrodlo.ID));
			Assert.Equal(gmina, TestServer.Wartosc("SELECT zfi_jst_ConstID FROM uch_ZrodlaFinInwest WHERE zfi_ID = @id", zrodlo.ID));
			// The stored parent ID must equal the combo's SelectedValue.
			Assert.Equal(nadrzedna.SelectedValue, TestServer.Wartosc("SELECT zfi_Nadrzedny_slo_ID FROM uch_ZrodlaFinInwest WHERE zfi_ID = @id", zrodlo.ID));

			zakladki.SelectedTab = zakladkaListy;
			Application.DoEvents();
			Janus.Windows.GridEX.GridEX siatka = TestServer.Siatka(lista);
			// Assert.Single requires the list to show exactly one entry, the new one.
			Assert.Equal("Fundusz sołecki", ((System.Data.DataRowView)Assert.Single(siatka.GetRows()).DataRow)["zfi_Nazwa"]);
			siatka.MoveTo(0);
			TestServer.Przycisk(lista, "uiEdytujButton");
			Assert.Equal("Fundusz sołecki", TestServer.Kontrolka<Control>(zakladki.SelectedTab.Controls[0], "uiNazwaEditBox").Text);
		}

		/// <summary>
		/// Słownik przynależności (Administracja): pozycja bez opisu i powtórzona nie zapisuje się; zapisana wraca z bazy i jest do
		/// wyboru na ekranie nowego użytkownika, który z nią się zapisuje.
		/// </summary>
		[Fact]
		public void Przynaleznosc_ze_slownika_bez_opisu_i_powtorzona_nie_zapisuje_sie_a_zapisana_wybiera_uzytkownik()
		{
			Control lista = Otworz("Słownik przynależności", "Słownik przynależności");
			TabControl zakladki = _okno.Controls.OfType<TabControl>().Single();
			TabPage zakladkaListy = zakladki.SelectedTab;
			TestServer.Przycisk(lista, "uiDodajButton");
			BestiaSzczegolyContentUI ekran = Assert.IsType<BestiaSzczegolyContentUI>(zakladki.SelectedTab.Controls[0]);
			PozycjaPrzynaleznosc pozycja = Assert.IsType<PozycjaPrzynaleznosc>(ekran.Element);
			Zapisz(ekran);
			// Saving with an empty description must be refused with this message.
			Assert.Contains(pozycja.ErrorList.Cast<Error>(), b => b.ErrorMessage == "Pole Opis nie może być puste");
			TestServer.Wpisz(ekran, "Opis", "Wydział Finansowy");
			Zapisz(ekran);
			Assert.Equal("Wydział Finansowy", TestServer.Wartosc("SELECT sp_Opis FROM ad_SlownikPrzynaleznosci WHERE sp_ID = @id", pozycja.ID));

			zakladki.SelectedTab = zakladkaListy;
			TestServer.Przycisk(lista, "uiDodajButton");
			ekran = Assert.IsType<BestiaSzczegolyContentUI>(zakladki.SelectedTab.Controls[0]);
			TestServer.Wpisz(ekran, "Opis", "Wydział Finansowy");
			Zapisz(ekran);
			// The duplicate description is refused. ekran.Element is cast to Element to reach its
			// ErrorList.
			Assert.Contains(((Element)ekran.Element).ErrorList.Cast<Error>(), b => b.ErrorMessage == "Taka pozycja już istnieje");
			// Exactly one row remains after the duplicate attempt.
			Assert.Equal(1, Convert.ToInt32(TestServer.Wartosc("SELECT COUNT(*) FROM ad_SlownikPrzynaleznosci")));

			Control uzytkownik = Otworz("Użytkownicy", "Dodaj użytkownika");
			ComboBox przynaleznosc = TestServer.Kontrolka<ComboBox>(uzytkownik, "uiPrzynaleznoscUseraComboBox");
			przynaleznosc.SelectedIndex = przynaleznosc.FindStringExact("Wydział Finansowy");
			TestServer.Kontrolka<Control>(uzytkownik, "editBoxLogin").Text = "skarbnik";
			// A chained assignment puts the same password into both the password box and the
			// repeat box.
			TestServer.Kontrolka<Control>(uzytkownik, "editBoxPassword").Text = TestServer.Kontrolka<Control>(uzytkownik, "editBoxPasswordRepeat").Text = "Skarbnik#2026Xy";
			Zapisz(uzytkownik);
			// usr_Membership is compared with the entry's description text.
			Assert.Equal("Wydział Finansowy", TestServer.Wartosc("SELECT usr_Membership FROM AppUser WHERE usr_Login = @login", "@login", "skarbnik"));
		}

		/// <summary>
		/// Informacje uzupełniające (Sprawozdania / Słowniki): pozycja gminy dodana z listy bez opisu wraca z bazy, Plik > Eksport
		/// zapisuje ją w pliku; opis dopisany po otwarciu z listy się zapisuje. Usunięta, wraca w edycji JO z "Import z pliku XML"
		/// tego pliku (bez opisu, jak w pliku), nie z pliku innej wersji schematu (dziennik operacji).
		/// </summary>
		[Fact]
		public void Informacja_uzupelniajaca_z_listy_gminy_eksportowana_wraca_importem_JO_z_pliku_tej_wersji()
		{
			Control lista = Otworz("Słowniki/Informacje uzupełniające", "Lista uzupełnień", "Sprawozdania");
			TabControl zakladki = _okno.Controls.OfType<TabControl>().Single();
			TabPage zakladkaListy = zakladki.SelectedTab;
			TestServer.Przycisk(lista, "uiDodajButton");
			BestiaSzczegolyContentUI ekran = Assert.IsType<BestiaSzczegolyContentUI>(zakladki.SelectedTab.Controls[0]);
			PozycjaUzupelnien pozycja = Assert.IsType<PozycjaUzupelnien>(ekran.Element);
			TestServer.Wpisz(ekran, "Symbol", "A.1");
			Zapisz(ekran);
			// ISNULL turns an empty description into '-', so a stored row reads
			// "symbol|description|unit" and "A.1|-|..." means no description.
			string sql = "SELECT su_Symbol + '|' + ISNULL(su_Opis, '-') + '|' + CAST(su_jst_ConstID AS nvarchar(36)) FROM ad_SlownikUzupelnien WHERE su_ID = @id";
			// SQL Server casts a uniqueidentifier to upper-case text, so the licence's constant ID
			// is upper-cased before the compare.
			string jednostka = "|" + Licencja.Instance.ConstID.ToString().ToUpper();
			Assert.Equal("A.1|-" + jednostka, TestServer.Wartosc(sql, pozycja.ID));
			Polecenie(ekran, "_uiZamknij");

			string plik = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "uzupelnienia_" + Guid.NewGuid().ToString("N") + ".xml");
			// odpowiedz is captured by the timer handler and reassigned later, so the same handler
			// answers each file dialog with whichever file is current.
			string wersja2 = plik.Replace(".xml", "_2.xml"), odpowiedz = plik;
			using (Timer odpowiedzi = new Timer { Interval = 200 })
			{
				odpowiedzi.Tick += delegate
				{
					// Every modal form that TestServer.OknoPliku does not handle as a file dialog
					// for odpowiedz is answered Yes.
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
						if (!TestServer.OknoPliku(f, odpowiedz))
							f.DialogResult = DialogResult.Yes;
				};
				odpowiedzi.Start();
				zakladki.SelectedTab = zakladkaListy;
				Polecenie(lista, "_uiExport");
				// The exported file is copied with its Wersja attribute changed from "1" to "2",
				// giving the second import its other schema version.
				System.IO.File.WriteAllText(wersja2, System.IO.File.ReadAllText(plik).Replace("Wersja=\"1\"", "Wersja=\"2\""));

				zakladki.SelectedTab = zakladkaListy;
				TestServer.Siatka(lista).MoveTo(0);
				TestServer.Przycisk(lista, "uiEdytujButton");
				TestServer.Wpisz(zakladki.SelectedTab.Controls[0], "Opis", "Zobowiązania warunkowe");
				Zapisz(zakladki.SelectedTab.Controls[0]);
				Assert.Equal("A.1|Zobowiązania warunkowe" + jednostka, TestServer.Wartosc(sql, pozycja.ID));
				zakladki.SelectedTab = zakladkaListy;
				TestServer.Siatka(lista).MoveTo(0);
				// The entry is deleted from the list, and the next line requires its row to be
				// gone.
				TestServer.Przycisk(lista, "uiUsunButton");
				Assert.Null(TestServer.Wartosc(sql, pozycja.ID));

				// The licence switches to the JO edition with the same constant ID, and a JO
				// factory is installed without keeping the JST one. Dispose still restores the
				// factory saved in the constructor.
				LicencjaTestowa.Ustaw(Licencja.Instance.ConstID, Licencja.TypJednostkiEnum.JO);
				LicencjaTestowa.UstawFabryke(new JoFactory());
				// Okno główne zostaje: drzewko JO zbudowane w tym procesie zostaje podpięte pod zdarzenia cech po zamknięciu okna.
				Control listaJO = Otworz("Słowniki/Informacje uzupełniające", "Lista uzupełnień", "Sprawozdania");
				TabPage zakladkaJO = zakladki.SelectedTab;
				List<string> dziennik = new List<string>();
				// The version-2 file is imported first and the exported file second. After each
				// import, the third column of the log grid on the selected tab is collected.
				foreach (string importowany in new[] { wersja2, plik })
				{
					zakladki.SelectedTab = zakladkaJO;
					odpowiedz = importowany;
					Polecenie(listaJO, "_uiImportXML");
					dziennik.AddRange(TestServer.Potomne(zakladki.SelectedTab).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(w => (string)w.Cells[2].Value));
				}
				// Both temporary files are deleted before the asserts, so they do not remain if an
				// assert fails.
				System.IO.File.Delete(plik);
				System.IO.File.Delete(wersja2);
				// Each import writes three log lines. The version-2 file passes the schema check
				// but fails on its version, and the exported file is accepted.
				Assert.Equal(new[] { "Plik jest zgodny ze schematem XSD.", "Brak zgodnosci wersji", "Operacja zakończyła się nieprawidłowo.",
					"Plik jest zgodny ze schematem XSD.", "Wersje schematu zgodne", "Operacja zakończyła się prawidłowo." }, dziennik);
				// The import restores the entry under its earlier ID, with no description, as it
				// was when exported.
				Assert.Equal("A.1|-" + jednostka, TestServer.Wartosc(sql, pozycja.ID));
				zakladki.SelectedTab = zakladkaJO;
				Application.DoEvents();
				Assert.Equal("A.1", ((System.Data.DataRowView)Assert.Single(TestServer.Siatka(listaJO).GetRows()).DataRow)["su_Symbol"]);
			}
		}

		/// <summary>Wiersz dodany poleceniem "Dodaj wiersz" ekranu i wpisany w jego tabeli (kolumna, wartość; lista wyboru: pozycja).</summary>
		private static void Wiersz(Control ekran, params string[] wartosci)
		{
			// A new row is added first. It becomes the current row, and its index tells where each
			// pair is written.
			Polecenie(ekran, "_uiDodajWiersz");
			DataGridView tabela = TestServer.Potomne(ekran).OfType<DataGridView>().Single();
			// Values come in column/value pairs. An odd count makes the last lookup of wartosci[i
			// + 1] throw IndexOutOfRangeException.
			for (int i = 0; i < wartosci.Length; i += 2)
				TestServer.Wpisz(tabela, tabela.CurrentCell.RowIndex, wartosci[i], wartosci[i + 1]);
		}

		private static void Polecenie(Control ekran, string klucz)
		{
			// Unlike Zapisz, this searches the items from TestServer.Pozycje for each strip and
			// takes the first whose Name equals the key. No match throws.
			TestServer.Potomne(ekran).OfType<ToolStrip>().SelectMany(t => TestServer.Pozycje(t.Items)).First(p => p.Name == klucz).PerformClick();
			Application.DoEvents();
		}
	}
}
