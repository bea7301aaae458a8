/*
 * Drives two screens of the main window end to end against a newly created program database. Each
 * test first calls Zaloguj, which inserts a municipality and a school unit, sets the test licence
 * and factory, logs in, grants the logged role inherited access to both units and opens the main
 * form. Otworz finds a navigator by caption, clicks a context-menu item of one of its root tree
 * nodes and returns the screen shown in the selected tab. Kontrolki, Polecenie and Wybierz then
 * locate and drive controls inside that screen. Dispose releases the form and resets the licence
 * before the next test in the shared Database collection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Bestia.Tests.Model;
using DBWrapper.ACL;
using Model.Administracja;
using Model.Analiza;
using Model.Common;
using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess;
using Widok.Common;
using Xunit;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Ekrany otwarte z drzewek okna głównego za krokiem licencji: nowe wyliczenie wskaźnika (Analiza / Wyliczenia)
	/// i historia zmian (Administracja / Historyczność).
	/// </summary>
	[Collection("Database")]
	public class EkranyAnalizyTests : IDisposable
	{
		/// <summary>
		/// Stays null until Zaloguj runs, which is why Dispose uses the null-conditional call.
		/// </summary>
		private global::Bestia.MainForm _okno;
		/// <summary>
		/// Ids of the two units inserted by Zaloguj; the first test puts both in one threshold
		/// group, and the second expects both among the added privileges.
		/// </summary>
		private Guid _gmina, _szkola;

		public void Dispose()
		{
			_okno?.Dispose();
			Licencja.Reset();
		}

		/// <summary>
		/// The steps build on each other: the database exists before the dictionary is refreshed,
		/// the dictionary is read by Jednostka for type GUIDs, and the units exist before the
		/// licence, the grants and the unit cache refer to them.
		/// </summary>
		private void Zaloguj(string baza)
		{
			TestServer.CreateProgramDatabase(baza);
			SlownikHelper.Odswiez();
			_gmina = Jednostka("Gmina testowa", 16);
			_szkola = Jednostka("Szkoła testowa", 4);
			// The municipality, with attribute 16, becomes the licence unit; the school, with
			// attribute 4, is the second unit.
			LicencjaTestowa.Ustaw(_gmina, Licencja.TypJednostkiEnum.JST);
			LicencjaTestowa.UstawFabryke(new JstFactory());
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			// The grant is set for each unit id before the unit cache is rebuilt on the next step,
			// so the cache is built after the privileges exist.
			foreach (Guid jst in new[] { _gmina, _szkola })
				Manager.Acl.LoggedUser.Role.SetInheritedPrivilege(global::DBWrapper.ACL.JednostkaOrganizacyjna.Dostep, AclPrivilege.Allow, jst);
			global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
			LicencjaTestowa.WybierzJednostkiSesji();
			// With every unit checked in the selector, Wylicz later computes a value for both
			// units, which is why the first test expects two result rows.
			jstSelector.GetInstance().ZaznaczWszystkie();
			_okno = new global::Bestia.MainForm();
			_okno.Show();
		}

		/// <summary>
		/// Inserts a unit whose ID and ConstID are the same new GUID, plus an ad_Uzytkownicy row
		/// keyed by that ConstID; the type and recipient GUIDs come from dictionary codes G and
		/// JST, so the dictionary must already be loaded.
		/// </summary>
		private static Guid Jednostka(string nazwa, long atrybut)
		{
			Guid jst = Guid.NewGuid();
			TestServer.Sql(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_Typ_slo_ID, jst_TypOdbiorcy_slo_ID, jst_Atrybut, jst_DataOd)
					VALUES (@jst, @jst, @nazwa, @typ, @odbiorca, @atrybut, '20000101')
				INSERT INTO ad_Uzytkownicy (uz_ID, uz_ConstID, uz_Nazwa, uz_Typ) VALUES (NEWID(), @jst, @nazwa, 0)",
				"@jst", jst, "@nazwa", nazwa, "@atrybut", atrybut,
				"@typ", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "G"),
				"@odbiorca", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "JST"));
			return jst;
		}

		/// <summary>Ekran otwarty pozycją menu pozycji drzewka modułu.</summary>
		private Control Otworz(string modul, string pozycja, string menu)
		{
			// Each Single throws when a caption, root node text or menu text matches no item or
			// several, so a renamed entry fails here; only root nodes of the tree are searched.
			DrzewkoStaticNavigator nawigator = _okno.Nawigatory.Single(n => n.Caption == modul);
			TreeNode wezel = nawigator.Controls.OfType<TreeView>().Single().Nodes.Cast<TreeNode>().Single(w => w.Text == pozycja);
			nawigator.PodajMenu(nawigator.PodajPozycje(wezel)).Items.Cast<ToolStripItem>().Single(p => p.Text == menu).PerformClick();
			// Lets the click's handlers open the new tab before the selected tab is read.
			Application.DoEvents();
			return _okno.Controls.OfType<TabControl>().Single().SelectedTab.Controls[0];
		}

		/// <summary>
		/// Flattens the control tree depth first, each control before its own descendants, and
		/// keeps those of type T; tests index the result, so the order of the Controls collections
		/// decides which control listy[0] or liczby[1] is.
		/// </summary>
		private static T[] Kontrolki<T>(Control c)
		{
			return c.Controls.Cast<Control>().SelectMany(d => new[] { d }.Concat(Kontrolki<Control>(d))).OfType<T>().ToArray();
		}

		private static void Polecenie(Control ekran, string klucz)
		{
			// Items of every tool strip under the screen are matched by Name, not by their text;
			// First throws when none has that name.
			Kontrolki<ToolStrip>(ekran).SelectMany(t => t.Items.Cast<ToolStripItem>()).First(p => p.Name == klucz).PerformClick();
			Application.DoEvents();
		}

		private static void Wybierz(ComboBox lista, string pozycja)
		{
			// FindStringExact gives -1 when no item has exactly that text, which clears the
			// selection, and the assertion then fails.
			lista.SelectedIndex = lista.FindStringExact(pozycja);
			Assert.NotEqual(-1, lista.SelectedIndex);
		}

		/// <summary>
		/// Wzór wskaźnika liczy dziesięciokrotność kwartału; przedział „Wysoki” (od 20) grupy obu jednostek ma kolor zielony.
		/// Nowe wyliczenie bez nazwy nie zapisuje się, Wylicz liczy obie zaznaczone jednostki w kwartale z ekranu, wyliczenie
		/// z nazwą zapisuje się z wynikami i wraca z bazy z ich przedziałem. Wyliczone ponownie wzorem, który dla każdej jednostki
		/// rzuca wyjątek, nie zapisuje się i zostawia zapisane wyniki.
		/// </summary>
		[Fact]
		public void Wyliczenie_wskaznika_wypelnione_na_ekranie_z_drzewka_wylicza_sie_i_zapisuje()
		{
			// Each test gets its own database name, so the two tests share no data.
			Zaloguj("bestia_ekran_wyliczenie");
			Guid wsd = Guid.NewGuid(), grupa = Guid.NewGuid(), niski = Guid.NewGuid(), wysoki = Guid.NewGuid();
			// Indicator KW10 computes Kwartal * 10; range Niski has a maximum of 20 and Wysoki a
			// minimum of 20 in one group that both units join. For quarter 3: 3 * 10 = 30, which
			// has no match in Niski and falls in Wysoki.
			TestServer.Sql(@"INSERT INTO ma_WskaznikDefinicja (wsd_ID, wsd_ConstID, wsd_Kod, wsd_Nazwa, wsd_Algorytm, wsd_Grupa_slo_ID, wsd_RokOd, wsd_KwartalOd, wsd_Wersja)
					VALUES (@wsd, @wsd, N'KW10', N'Kwartał razy dziesięć', N'return Kwartal * 10m;', @grupaWsk, 2020, 1, 0)
				INSERT INTO ma_PrzedzialDefinicja (pwd_ID, pwd_wsd_ID, pwd_Nazwa, pwd_Kolor, pwd_Kolejnosc) VALUES (@niski, @wsd, N'Niski', -65536, 1)
				INSERT INTO ma_PrzedzialDefinicja (pwd_ID, pwd_wsd_ID, pwd_Nazwa, pwd_Kolor, pwd_Kolejnosc) VALUES (@wysoki, @wsd, N'Wysoki', -16744448, 2)
				INSERT INTO ma_WartoscProgowa (wp_ID, wp_grp_ID, wp_pwd_ID, wp_Minimum, wp_Maksimum) VALUES (NEWID(), @grupa, @niski, NULL, 20)
				INSERT INTO ma_WartoscProgowa (wp_ID, wp_grp_ID, wp_pwd_ID, wp_Minimum, wp_Maksimum) VALUES (NEWID(), @grupa, @wysoki, 20, NULL)
				INSERT INTO ad_GrupaJst (gjst_ID, gjst_jst_ID, gjst_jst_ConstID, gjst_grp_ID) VALUES (NEWID(), @gmina, @gmina, @grupa)
				INSERT INTO ad_GrupaJst (gjst_ID, gjst_jst_ID, gjst_jst_ConstID, gjst_grp_ID) VALUES (NEWID(), @szkola, @szkola, @grupa)",
				"@wsd", wsd, "@grupa", grupa, "@niski", niski, "@wysoki", wysoki, "@gmina", _gmina, "@szkola", _szkola,
				"@grupaWsk", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.grupyWzkaznikow, "wskazniki"));

			// IsType checks the screen class and returns the screen typed, from which the edited
			// Wyliczenie is taken.
			BestiaDetailedContent ekran = Assert.IsType<global::Widok.Analiza.WyliczenieContent>(Otworz("Analiza", "Wyliczenia", "Dodaj wyliczenie"));
			Wyliczenie wyliczenie = (Wyliczenie)ekran.Element;
			// The lists come in Kontrolki order: the first gets the indicator name, the second
			// Robocze.
			ComboBox[] listy = Kontrolki<ComboBox>(ekran);
			Wybierz(listy[0], "Kwartał razy dziesięć");
			Wybierz(listy[1], "Robocze");
			NumericUpDown[] liczby = Kontrolki<NumericUpDown>(ekran);
			// The first numeric field takes the year, the second the quarter that feeds the
			// formula.
			liczby[0].Value = 2024;
			liczby[1].Value = 3;
			// Saving with no name and no computed values must give both messages in this order and
			// write no row.
			Polecenie(ekran, "_uiZapisz");
			Assert.Equal(new[] { "Podaj nazwę", "Wylicz wartości wskaźnika" }, wyliczenie.ErrorList.Cast<Error>().Select(b => b.ErrorMessage));
			// The error provider is a non-public field of BestiaDetailedContent, read by
			// reflection to check the icon text on the first text box.
			ErrorProvider bledy = (ErrorProvider)typeof(BestiaDetailedContent).GetField("_uiErrorProvider", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(ekran);
			Assert.Equal("Podaj nazwę", bledy.GetError(Kontrolki<TextBox>(ekran)[0]));
			Assert.Null(TestServer.Wartosc("SELECT wsw_Nazwa FROM ma_WskaznikWyliczenie WHERE wsw_ID = @id", wyliczenie.ID));

			// Wylicz fills the single grid with one row per checked unit.
			Polecenie(ekran, "_uiWylicz");
			DataGridView wyniki = Kontrolki<DataGridView>(ekran).Single();
			// Each row's formatted cells are joined with spaces and the rows sorted, so the grid's
			// unit order does not matter.
			Assert.Equal(new[] { "Gmina testowa 30 Wysoki", "Szkoła testowa 30 Wysoki" }, wyniki.Rows.Cast<DataGridViewRow>()
				.Select(w => string.Join(" ", w.Cells.Cast<DataGridViewCell>().Select(k => Convert.ToString(k.FormattedValue)))).OrderBy(w => w));
			Kontrolki<TextBox>(ekran)[0].Text = "Wyliczenie III kwartału";
			Polecenie(ekran, "_uiZapisz");
			Assert.Empty(wyliczenie.ErrorList);

			// A new object built from the ID supplies the values compared below, not the object
			// edited on screen.
			Wyliczenie zBazy = new Wyliczenie(wyliczenie.ID);
			Assert.Equal("Wyliczenie III kwartału", zBazy.Nazwa);
			Assert.Equal(wsd, zBazy.Wskaznik);
			Assert.Equal(3, zBazy.Kwartal);
			// Values are formatted without decimals, so the stored scale does not affect the
			// comparison.
			Assert.Equal(new[] { "30,Wysoki", "30,Wysoki" }, zBazy.Wyniki.Cast<DataRowView>().Select(w => Convert.ToDecimal(w["wwp_Wartosc"]).ToString("0") + "," + w["pwd_Nazwa"]));

			// The new formula divides by Kwartal - 3; for quarter 3 this is 10m / 0, and decimal
			// division by zero throws for each unit.
			TestServer.Sql("UPDATE ma_WskaznikDefinicja SET wsd_Algorytm = N'return 10m / (Kwartal - 3);' WHERE wsd_ID = @wsd", "@wsd", wsd);
			Polecenie(ekran, "_uiWylicz");
			// After the failing calculation the grid shows no rows.
			Assert.Empty(wyniki.Rows);
			Polecenie(ekran, "_uiZapisz");
			// The name is set now, so only the missing-values message remains and the save is
			// refused.
			Assert.Equal(new[] { "Wylicz wartości wskaźnika" }, wyliczenie.ErrorList.Cast<Error>().Select(b => b.ErrorMessage));
			// The two rows saved earlier are still there; the refused save did not remove them.
			Assert.Equal(2, TestServer.Wartosc("SELECT COUNT(*) FROM ma_WskaznikWyliczeniePozycja WHERE wwp_wsw_ID = @id", wyliczenie.ID));
		}

		/// <summary>
		/// Zmieniony opis użytkownika i prawa nadane roli administratorów przy logowaniu są w historii zmian: tabela i rodzaj
		/// operacji wybrane na ekranie, Odśwież pokazuje ich zapisy.
		/// </summary>
		[Fact]
		public void Historycznosc_z_drzewka_pokazuje_zmiany_uzytkownikow_i_praw()
		{
			Zaloguj("bestia_ekran_historycznosc");
			// The description is changed by SQL, outside the program, and the test still expects
			// the update among the history rows.
			TestServer.Sql("UPDATE AppUser SET usr_Description = N'Opis po zmianie' WHERE usr_Login = N'sysadmin'");

			Control ekran = Assert.IsType<global::Widok.Administracja.HistorycznoscContent>(Otworz("Administracja", "Historyczność", "Historyczność"));
			ComboBox[] listy = Kontrolki<ComboBox>(ekran);
			// The second list selects the operation kind; the first stays at the table it starts
			// with.
			Wybierz(listy[1], "Zmiana");
			Kontrolki<Button>(ekran).Single(b => b.Text == "Odśwież").PerformClick();
			DataTable historia = (DataTable)Kontrolki<DataGridView>(ekran).Single().DataSource;
			// Assert.All passes on an empty table, so the Contains below is what guarantees at
			// least one update row.
			Assert.All(historia.Rows.Cast<DataRow>(), w => Assert.Equal(new object[] { "updated", "sysadmin" }, new[] { w["hist_typ"], w["usr_Login"] }));
			Assert.Contains(historia.Rows.Cast<DataRow>(), w => w["usr_Description"].Equals("Opis po zmianie"));

			// Switches the table to user privileges and the operation to additions.
			Wybierz(listy[0], "Tabel praw użytkowników");
			Wybierz(listy[1], "Dodanie");
			Kontrolki<Button>(ekran).Single(b => b.Text == "Odśwież").PerformClick();
			historia = (DataTable)Kontrolki<DataGridView>(ekran).Single().DataSource;
			// Only rows of domain JednostkaOrganizacyjna are compared, both sides sorted; they
			// come from the two grants made in Zaloguj.
			Assert.Equal(new[] { _gmina, _szkola }.OrderBy(g => g), historia.Rows.Cast<DataRow>()
				.Where(w => (string)w["dom_Name"] == "JednostkaOrganizacyjna").Select(w => (Guid)w["acl_EntityID"]).OrderBy(g => g));
		}
	}
}
