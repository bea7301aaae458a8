/*
 * Drives the program's main window through its report screens and lists, the way a user would,
 * against a fresh database for each test instance, and then checks what the database holds. The
 * constructor installs the JST factory, builds a database with one municipality and two reporting
 * periods, opens the main window, and starts a 10 ms timer. The timer answers every modal dialog:
 * first through the per-test `_odpowiedz` callback, otherwise by recording the dialog's text in
 * `_komunikaty` and closing it with Yes. Helpers open screens by navigator tree path, click
 * toolbar items by name and open reports from a period list's grid. Tests read saved rows back
 * with SQL. Dispose removes certificates and the test CA, closes the window and restores the
 * factory that was active before.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Bestia.Tests.Model;
using DBWrapper.ACL;
using Model.Administracja;
using Model.Common;
using Model.Sprawozdania;
using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess;
using Widok.Common;
using Xunit;
using NameFactory = DBWrapper.NameFactory;
using Wysylka = Bestia.Tests.Widok.WysylkaSprawozdanTests;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Polecenia listy sprawozdań i ekranu sprawozdania w oknie głównym, za krokiem licencji gminy: kreator listy
	/// (agregacja) z jej ekranu, eksport sprawozdania do XML i import do drugiej bazy, korekta i kopia, eksport
	/// podpisanych sprawozdań do PDF według wyboru w oknie WyborEksportuPDF, uzupełnienie okresu o sprawozdania
	/// jednostek podległych dodanych na ekranie jednostek, podpisy dwóch podpisujących i podpisany PDF SP-1, Rb-ZN z dysponentem
	/// dotacji dodanym jako odbiorca gminy na ekranie jednostek MF.
	/// </summary>
	[Collection("Database")]
	public class SprawozdaniaPoleceniaTests : IDisposable
	{
		/// <summary>
		/// Reference date passed to every model lookup here (creating and reloading reports, the
		/// classification instance). It falls inside the fourth-quarter period that Baza stores as
		/// `_okres`, so classification symbols resolve for that year.
		/// </summary>
		private static readonly DateTime KoniecRoku = new DateTime(2024, 12, 31);
		/// <summary>Samopodpisany certyfikat podpisującego (CN=Jan Skarbnik, RSA 1024, hasło "test").</summary>
		internal const string PfxSkarbnika = "MIIGCQIBAzCCBc8GCSqGSIb3DQEHAaCCBcAEggW8MIIFuDCCArcGCSqGSIb3DQEHBqCCAqgwggKkAgEAMIICnQYJKoZIhvcNAQcBMBwGCiqGSI"
			+ "b3DQEMAQMwDgQIqqh44g62px4CAggAgIICcBTuS+2ay5JxIJjDQBDwpYPVFC+g+d0MYJUgzLKyHyzsR4VZYzjwCnaW2KHLhZ1Jwh9s3k52DOJs"
			+ "o3U7L61NWZSEStbTQwFSiLtr8WvCOfk/ftyWN5U0gCfRA/dZNM/6fUXa5xRq5vjErhQHdQsyeneqfrr6cdK09NjxiCpTDLv9/7JJr4HTvTb57L"
			+ "AmU4SFlAtm5+8ceHA3fvHe+5UjYLhBWq5N9W0DBkkXwj85MUE9s2QTvDXvhcrUDub3OxLrv2itWM03e7CchyNpF4vP20eKr3YYJ/v0+T4yiDmC"
			+ "ALTJVoiZVf0ZYFffADbSGzpUdhBtlVZ9l691gDr0q2CgWduvubn/hvU1JIAusKwlU22t51+SJKHQKWUbJMGxX5f399lbsAToq1PyTvk1+4nNUI"
			+ "LxQcbyG1F0C+XtwRxApBjuPdHcqJKfS3SCsiG6mgu6HYJmMjWzJA5yGViMaDPhu4DBDtIEXgi9vGq7h2AMKdOmk3jPejwVDnnkd8gWguGnli38"
			+ "wX0j770O0OVn5bvAYzZZHHF84gs60QsTdNb+BHp2Kb+b04ECdoJ5PklGOZXaQ8kaingybkqhbhzuTZSSsy/P8Zk0PnEoL2F4QBLZCrzoIrAPMh"
			+ "WZ26V9fgROz8/rgqfRGCiVK6wlzXJmAVTsgjob5orh8NgK54Jx/qw0ULZJg1lIpR+0Syg183Xia7EQYzvBhTneHdKsLGBj1wpQZ5YNg9N21uVE"
			+ "zzt/y0j6uQH2tNwrCIgn+7Q+RDIoSDhHZxktpqwanf2EVp0BZD9QW6mKrm98p0OvmtQaBPUnR3ptDIgg/PK7HYkaid5RbKCdNzCCAvkGCSqGSI"
			+ "b3DQEHAaCCAuoEggLmMIIC4jCCAt4GCyqGSIb3DQEMCgECoIICpjCCAqIwHAYKKoZIhvcNAQwBAzAOBAi8EVAm8D4BUgICCAAEggKA12EepKd7"
			+ "UmrIYJKV6eStDZCXHJfwSm1UDWGDytI52biKCrIhWgOcRIa0BhKz9ix5k+/jG+e+eKlLgUK5wsk7bLOJ3MmkT24E7ucCgvmEUr3w/zlGh/bsam"
			+ "A6nBDRc5EGEELodWIuer8ptPd1yRBoUxFFD/TkYwz3dkhums6ozwk4bb+60SXTUvjiVMCNsVuOzPTyWZONZjM8t5x+Nhp2dntLoCjA4wBR0oW7"
			+ "tBx9mRtJjscTbUNFreWhcW+BQWGQAtj8vGccGf6tRHHHNQVUMwEw34GGhcF9EnuGpgdfSdaTl4U5lJIrdwye7F3czv0jFyyA2WBmC5rJV0ZY3L"
			+ "FXKJ63M/CJE1x7uRg0gk+4di5bo2EqSc6/ZORclqDDxb6qGgFkGgjTRMv8ZJYTlMsW3ZpX+iZCAjCJv5+6UhGs3ARh8Yy/5Lq6KD8aLnozA5ts"
			+ "OsG2YMrgsZahW7eJbd88Sa4Z53fjkrMBNC6872A99Bp0Vqr6w8D+GElrZdguBc4b27IkAa5KXf+el2LeZ6s/iFlKk8/pAXpAWxfYcdZ9g45edq"
			+ "3IRcV9NAaFJVZdWWY3dquYGQYq5IwnUta8nAunQs2/6ZlRLkWY6DVCjcnC1AM6jkEvsUXr4vcGltuFYqx8TER4ya8+/hmr2PDkSuR9clyGByvx"
			+ "AP3cFuJP7ZKTApH4WbyqwB+MADL7JcEi8LINVavlqgvNaRo8hI27Ffwa6y1H0R4GKLWroVeXfACta44Gku9lF/TZW11qZqoUCn5R8neTTRpV/p"
			+ "QZvnggy8jjLnS6e2JJ0EP1uRDvFuDs0peVjfNrbehS1MBqui+V6X5mOXbBnPdqTGgOZz5wtzNeljElMCMGCSqGSIb3DQEJFTEWBBQq95sw4m+W"
			+ "+l2RktT1eV94j6UgeTAxMCEwCQYFKw4DAhoFAAQUJDTrdVNJYB68YF69vk5DfGYmyA4ECAy8dNoHutheAgIIAA==";

		/// <summary>
		/// A Windows Forms timer ticks through the message loop, and a modal dialog runs its own
		/// message loop. So the handler still fires while a PerformClick call is blocked inside
		/// ShowDialog, and that is how dialogs get answered without a second thread.
		/// </summary>
		private readonly Timer _odpowiedzi = new Timer { Interval = 10 };
		/// <summary>
		/// Factory that was active before the constructor swapped it. Dispose puts it back so later
		/// test classes in the "Database" collection start from the same state.
		/// </summary>
		private readonly SubSystemFactory _poprzedniaFabryka;
		/// <summary>
		/// Texts of the dialogs the timer closed with Yes, in the order they appeared. Tests assert
		/// on Last() or on the whole list, and clear it just before a step whose messages they
		/// count.
		/// </summary>
		private readonly List<string> _komunikaty = new List<string>();
		/// <summary>
		/// Replaced by Baza, by Okno and by the RIO test (which takes over the window from the
		/// sending fixture). The previous window is always disposed before a new one is assigned.
		/// </summary>
		private global::Bestia.MainForm _okno;
		/// <summary>
		/// `_gmina` is new for each test instance and serves as both `jst_ID` and `jst_ConstID` of
		/// the licence municipality. `_okres` is its fourth-quarter period. `_typ` is the
		/// dictionary ID of Rb-27s and is used by Rb27s, Dochody and Wiersze.
		/// </summary>
		private Guid _gmina = Guid.NewGuid(), _okres, _typ;
		/// <summary>Odpowiedź na okno dialogowe programu (okno pliku, wyboru); null: okno dostaje "Tak".</summary>
		private Func<Form, bool> _odpowiedz;
		/// <summary>
		/// Every certificate put into the current user's store, including the CA certificate, which
		/// arrives there with each PFX. Dispose removes them all in one call.
		/// </summary>
		private readonly List<X509Certificate2> _certyfikaty = new List<X509Certificate2>();
		/// <summary>Katalog testowego CA (certyfikat i klucz z makecert Mono) i jego certyfikat w zaufanych głównych; null: bez CA.</summary>
		private string _ca;
		/// <summary>
		/// Set together with `_ca` on the first Podpisujacy call. It is added to the trusted roots
		/// there and removed from them in Dispose.
		/// </summary>
		private X509Certificate2 _certyfikatCA;
		/// <summary>
		/// Serial number for the next makecert certificate. It is pre-incremented when used, so the
		/// first signer gets serial 1 and the second gets 2.
		/// </summary>
		private int _numerCertyfikatu;

		public SprawozdaniaPoleceniaTests()
		{
			// The factory is swapped before the database and window exist, because Baza ends by
			// opening the window with a JST factory already expected to be current.
			_poprzedniaFabryka = LicencjaTestowa.UstawFabryke(new JstFactory());
			Baza("bestia_sprawozdania_polecenia");
			// Each tick handles every modal form still waiting for an answer. Forms whose
			// DialogResult is already set are closing, so the timer skips them instead of
			// answering them twice.
			_odpowiedzi.Tick += delegate
			{
				// ToArray snapshots the open forms, because setting DialogResult closes a form and
				// changes Application.OpenForms while the loop runs.
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.DialogResult == DialogResult.None).ToArray())
				{
					if (_odpowiedz != null && _odpowiedz(f))
						continue;
					// Message boxes keep their text in a private field named `msgbox_text`. Any
					// other form (a file or choice window with no callback) falls back to its
					// caption, so `_komunikaty` still gets an entry for it.
					FieldInfo tekst = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
					_komunikaty.Add(tekst == null ? f.Text : (string)tekst.GetValue(f));
					// Setting DialogResult on a modal form ends its ShowDialog call. Yes is the
					// answer to confirmation questions such as the one about deleting detail rows
					// in the SP-1 test.
					f.DialogResult = DialogResult.Yes;
				}
			};
			_odpowiedzi.Start();
		}

		public void Dispose()
		{
			// Certificates leave the user store first, then the CA leaves the trusted roots, then
			// its key directory is deleted. The roots are only touched if a test created the CA.
			TestServer.UsunCertyfikaty(_certyfikaty);
			if (_certyfikatCA != null)
				TestServer.Zaufane(zaufane => zaufane.Remove(_certyfikatCA));
			// Recursive delete removes the CA's `.pvk`, `.cer` and `.pfx` files that makecert
			// wrote into this directory.
			if (_ca != null)
				Directory.Delete(_ca, true);
			// `_okno` is always set by the end of the constructor, so it is disposed here without
			// a null check. The timer stops after the window closes.
			_okno.Dispose();
			_odpowiedzi.Dispose();
			// Restoring the factory and resetting the licence lets the next test instance set its
			// own licence unit and edition in Okno.
			LicencjaTestowa.UstawFabryke(_poprzedniaFabryka);
			Licencja.Reset();
		}

		/// <summary>Nowa baza z gminą licencji, jej okresem IV kwartału 2024 i 1 kwartału 2025; okno główne na niej.</summary>
		private void Baza(string nazwa)
		{
			// The old window is bound to the previous database, so it is closed before the
			// connection moves to the new one.
			_okno?.Dispose();
			// An eight-hex-digit suffix from a new GUID makes each call create a distinct
			// database. The XML export test relies on this to import into a second, empty
			// database.
			TestServer.CreateProgramDatabase(nazwa + "_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			// Dictionary IDs belong to the database just created, so the cached dictionary is
			// reloaded before any code looks up codes such as 'G' or 'Rb-27s'.
			SlownikHelper.Odswiez();
			// The municipality gets type 'G' and recipient type 'JST', both found by dictionary
			// code, with `jst_ID` equal to `jst_ConstID`. A user row with the same constant ID is
			// stored beside it.
			TestServer.Sql(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_Typ_slo_ID, jst_TypOdbiorcy_slo_ID, jst_DataOd, jst_Wersja, jst_KodGUS, jst_WK, jst_PK, jst_GK, jst_GT, jst_PT, jst_Regon, jst_Atrybut)
					SELECT @jst, @jst, N'Gmina testowa', typ.slo_ID, odb.slo_ID, '20000101', 0, N'0201011', N'02', N'01', N'01', N'1', N'0', N'000123457', 28 FROM ad_Slownik typ, ad_Slownik odb
					WHERE typ.slo_Kod = 'G' AND typ.slo_mslo_ID = (SELECT mslo_ID FROM ad_MetaSlownik WHERE mslo_Kod = 'typyJst')
					AND odb.slo_Kod = 'JST' AND odb.slo_mslo_ID = (SELECT mslo_ID FROM ad_MetaSlownik WHERE mslo_Kod = 'typyOdbiorcow');
				INSERT INTO ad_Uzytkownicy (uz_ID, uz_ConstID, uz_Nazwa, uz_Typ) VALUES (NEWID(), @jst, N'Gmina testowa', 0)", "@jst", _gmina);
			TestUslugi.Ustaw();
			SlownikHelper sh = SlownikHelper.GetInstance();
			// Only the fourth-quarter period is kept in `_okres`. The 2025 first-quarter period is
			// later found by querying `oks_Rok = 2025`, and that query expects exactly this one
			// row.
			_okres = Okres(2024, "4");
			Okres(2025, "1");
			_typ = sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27s");
			// The window opens last, once the unit, its periods and the test services are in the
			// database.
			Okno(_gmina, Licencja.TypJednostkiEnum.JST, new JstFactory());
		}

		/// <summary>Jak po kroku licencji jednostki w danej edycji: administrator zalogowany, okno główne.</summary>
		private void Okno(Guid jednostka, Licencja.TypJednostkiEnum edycja, SubSystemFactory fabryka)
		{
			_okno?.Dispose();
			// The licence unit and edition are set before the factory, and both before logging in.
			// Okno is called again whenever a test needs the navigator tree to show periods added
			// after the window opened.
			LicencjaTestowa.Ustaw(jednostka, edycja);
			LicencjaTestowa.UstawFabryke(fabryka);
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			// The logged-in role gets inherited access to the municipality. Then the unit cache is
			// rebuilt, so the navigator and the list screens include that unit.
			Manager.Acl.LoggedUser.Role.SetInheritedPrivilege(global::DBWrapper.ACL.JednostkaOrganizacyjna.Dostep, AclPrivilege.Allow, _gmina);
			global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
			LicencjaTestowa.WybierzJednostkiSesji();
			Notifier.Instance.SubscribeToAllChannels();
			// The window is built only after the login, the privilege and the session units are in
			// place, so it opens with the same state a user would reach after the licence step.
			_okno = new global::Bestia.MainForm();
			_okno.Show();
		}

		/// <summary>Test data: the period (as the period screen saves it, without its reports generated).</summary>
		private static Guid Okres(int rok, string kod)
		{
			// Only the period row is inserted. No reports exist for it until a test runs
			// "Uzupełnij sprawozdania" or creates them through the model.
			Guid okres = Guid.NewGuid();
			TestServer.Sql("INSERT INTO sb_OkresSprawozdawczy (oks_ID, oks_Rok, oks_Okres_slo_ID, oks_TypOkresu_slo_ID) VALUES (@id, @rok, @okres, @typ)", "@id", okres, "@rok", rok,
				"@okres", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, kod),
				"@typ", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOkresowSprawozdawczych, "OkresMF"));
			return okres;
		}

		/// <summary>Rb-27S jednostki w IV kwartale z wierszem 756/75621/001/0 o dochodach wykonanych dw, zapisane w podanym statusie.</summary>
		private Sprawozdanie Rb27s(Guid jednostka, bool jednostkowe, decimal dw, string status)
		{
			// `jednostkowe` true makes the unit's own report. False makes the collective one,
			// which the aggregation wizard fills and which the XML, correction and PDF tests use
			// for the municipality.
			SprawozdanieParameters sp = new SprawozdanieParameters { Okres_ID = _okres, Jst_ID = jednostka, CzySprawozdanieJednostkowe = jednostkowe };
			// The Podaj action with a fresh GUID yields a new report of type `_typ` for the unit
			// in `_okres`. It is saved only at the end, after the position row and the status are
			// set.
			Sprawozdanie sprawozdanie = Sprawozdanie.DzialajNaSprawozdaniu(KoniecRoku, Guid.NewGuid(), sp, _typ, Sprawozdanie.rodzajAkcji.Podaj);
			Klasyfikacja k = Klasyfikacja.GetInstance(KoniecRoku);
			DataTable pozycje = sprawozdanie.DetailDataSourceList[global::Model.Sprawozdania.Rb27s.DDSL_POZYCJE].DetailDataTable;
			DataRow wiersz = pozycje.NewRow();
			wiersz[NameFactory.sb_Rb27s.Dzial] = "756";
			wiersz[NameFactory.sb_Rb27s.Rozdzial] = "75621";
			wiersz[NameFactory.sb_Rb27s.Paragraf] = "001";
			wiersz[NameFactory.sb_Rb27s.FinPar] = "0";
			// The position row carries both the classification symbols and the matching IDs for
			// the reference date. Section 756, chapter 75621, paragraph 001 and fourth digit 0 all
			// resolve against the KoniecRoku classification.
			wiersz[NameFactory.sb_Rb27s.dz_ID] = k.PodajGuidDzialu("756");
			wiersz[NameFactory.sb_Rb27s.roz_ID] = k.PodajGuidRozdzialu("75621");
			wiersz[NameFactory.sb_Rb27s.par_ID] = k.PodajGuidParagrafu("001", Klasyfikacja.TypParagrafu.dochodowy);
			wiersz[NameFactory.sb_Rb27s.fp_ID] = k.PodajGuidFinansowania("0", Klasyfikacja.Finansowanie.dochodow);
			// The plan is fixed at 1000. The text-in-amount test expects exactly 1000 to survive a
			// rejected edit, and the XML test expects `<PL>1000.00</PL>`.
			wiersz[NameFactory.sb_Rb27s.PL] = 1000m;
			wiersz[NameFactory.sb_Rb27s.DW] = dw;
			pozycje.Rows.Add(wiersz);
			// The status is chosen by code ("DoPodpisu", "WTrakcieSporzadzania") before the save.
			// The aggregation test depends on the unit reports being "DoPodpisu" while the
			// collective one stays in progress.
			sprawozdanie.StatusManager.UstawODanymKodzie(status);
			Assert.True(sprawozdanie.ZapiszDane());
			return sprawozdanie;
		}

		private TabControl Zakladki
		{
			// Single throws if the main window ever holds more than one TabControl, so every
			// screen helper fails loudly instead of reading the wrong tab set.
			get { return _okno.Controls.OfType<TabControl>().Single(); }
		}

		/// <summary>Ekran otwarty pierwszą pozycją menu pozycji drzewka modułu o podanej ścieżce.</summary>
		private Control Otworz(string modul, params string[] sciezka)
		{
			// The navigator is picked by caption. The path is then walked one tree level at a
			// time, and Single at each level fails on a missing or duplicated node text.
			DrzewkoStaticNavigator nawigator = _okno.Nawigatory.Single(n => n.Caption == modul);
			TreeNodeCollection wezly = nawigator.Controls.OfType<TreeView>().Single().Nodes;
			TreeNode wezel = null;
			foreach (string nazwa in sciezka)
			{
				wezel = wezly.Cast<TreeNode>().Single(w => w.Text == nazwa);
				wezly = wezel.Nodes;
			}
			// Only the first item of the node's menu is clicked. For the units and period nodes
			// used here, that item opens the node's list screen.
			nawigator.PodajMenu(nawigator.PodajPozycje(wezel)).Items[0].PerformClick();
			// DoEvents lets the click's queued work create and select the new tab before the
			// selected tab's first control is returned.
			Application.DoEvents();
			return Zakladki.SelectedTab.Controls[0];
		}

		private Control Otworz(Sprawozdanie sprawozdanie)
		{
			// The report is reloaded from the database by ID and type, so the screen shows what
			// was saved, not the in-memory instance passed in.
			BestiaObjectViewer.DisplayObject(Sprawozdanie.PodajKonkretneSprawozdanie(KoniecRoku, sprawozdanie.ID, _typ));
			Application.DoEvents();
			return Zakladki.SelectedTab.Controls[0];
		}

		/// <summary>Polecenie menu ekranu kliknięte jak myszą.</summary>
		private static void Polecenie(Control ekran, string klucz)
		{
			// Searches every ToolStrip under the screen, including nested drop-down items, and
			// clicks the first item whose Name matches. Wizard keys have the form
			// "_uiKreator,<wizard type name>", so a wizard is chosen by its type.
			TestServer.Potomne(ekran).OfType<ToolStrip>().SelectMany(t => TestServer.Pozycje(t.Items)).First(p => p.Name == klucz).PerformClick();
			Application.DoEvents();
		}

		private static decimal Dochody(Guid id, Guid typ)
		{
			// Assert.Single requires the reloaded report to hold exactly one position row. Its DW
			// value is returned: 350 after aggregating 100 and 250, or 123 after an XML import.
			DataRow wiersz = Assert.Single(Sprawozdanie.PodajKonkretneSprawozdanie(KoniecRoku, id, typ).DetailDataSourceList[global::Model.Sprawozdania.Rb27s.DDSL_POZYCJE].DetailDataTable.Select());
			return (decimal)wiersz[NameFactory.sb_Rb27s.DW];
		}

		/// <summary>Nowa jednostka podległa gminy na ekranie jednostek (Administracja / Jednostki / Lista jednostek / Dodaj), typ wybrany.</summary>
		private BestiaSzczegolyContentUI NowaJednostka(string typ)
		{
			// Opens the units list under Administracja and clicks its "Dodaj" button. The new
			// unit's detail screen becomes the selected tab, and the unit type is chosen there by
			// code, such as "JB" or "ZB".
			Kliknij(Otworz("Administracja", "Jednostki"), "Dodaj");
			BestiaSzczegolyContentUI ekran = Assert.IsType<BestiaSzczegolyContentUI>(Zakladki.SelectedTab.Controls[0]);
			TestServer.Wybierz(ekran, "Typ", typ);
			return ekran;
		}

		/// <summary>Jednostka na jej ekranie: REGON wpisany, nazwa i adres z REGON (Edycja > Kreatory), zapisana; kody terytorialne ma od gminy.</summary>
		internal static global::Model.Administracja.JednostkaOrganizacyjna JednostkaZEkranu(BestiaSzczegolyContentUI ekran, string regon)
		{
			// The REGON is typed first, because the wizard fills the name and address from it. The
			// save comes after, and an empty ErrorList proves the unit was stored.
			TestServer.Wpisz(ekran, "REGON", regon);
			// Runs the REGON wizard from the screen's menu. The names it returns are the ones the
			// list test later expects in grid rows, such as the school and the communal services
			// company.
			Polecenie(ekran, "_uiKreator,Model.Administracja.Kreatory.PobierzDaneJednostkiZAPIRegonKreator");
			Polecenie(ekran, "_uiZapisz");
			Assert.Empty(ekran.Element.ErrorList);
			return (global::Model.Administracja.JednostkaOrganizacyjna)ekran.Element;
		}

		/// <summary>Kody typów sprawozdań jednostki w okresie, alfabetycznie.</summary>
		internal static string[] Sprawozdania(Guid okres, Guid jednostka)
		{
			DataTable sprawozdania = new DataTable();
			// Joins each report to its type's dictionary row, filtered by period and the unit's
			// constant ID. A municipality with its own and a collective report of one type
			// therefore yields that code twice.
			SqlCommand cmd = new SqlCommand(@"SELECT t.slo_Kod FROM sb_Sprawozdanie INNER JOIN ad_Slownik t ON t.slo_ID = spr_TypSprawozdania_slo_ID
				WHERE spr_oks_ID = @okres AND spr_jst_ConstID = @jst", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@okres", okres);
			cmd.Parameters.AddWithValue("@jst", jednostka);
			new SqlDataAdapter(cmd).Fill(sprawozdania);
			// Ordinal sort compares character codes: digits come before letters and "Rb-N" before
			// "Rb-NDS". The expected arrays in the tests are written in that order, for example
			// "Rb-27s", "Rb-27zz", "Rb-28s".
			return sprawozdania.Rows.Cast<DataRow>().Select(r => (string)r[0]).OrderBy(k => k, StringComparer.Ordinal).ToArray();
		}

		/// <summary>
		/// Jednostki podległe gminy (JB i ZB) dodane na ekranie jednostek (z błędnym numerem REGON jednostka się nie zapisuje; nazwa i adres z REGON):
		/// "Uzupełnij sprawozdania" z menu okresu tworzy sprawozdania gminy i obu jednostek i otwiera listę okresu, której wiersze
		/// nazywają na początku typ i jednostka, a nie klucze.
		/// </summary>
		[Fact]
		public void Uzupelnij_sprawozdania_z_menu_okresu_tworzy_sprawozdania_gminy_i_jednostek_dodanych_na_ekranie()
		{
			// A REGON with a bad checksum is tried first on the school's screen. After the error
			// is checked, the same screen is reused with a valid REGON through JednostkaZEkranu.
			BestiaSzczegolyContentUI szkola = NowaJednostka("JB");
			TestServer.Wpisz(szkola, "REGON", "123456789");
			Polecenie(szkola, "_uiZapisz");
			Assert.Contains(szkola.Element.ErrorList.Cast<Error>(), b => b.ErrorMessage == "Nieprawidłowy numer REGON");
			Guid jb = JednostkaZEkranu(szkola, "990001010").ConstID, zb = JednostkaZEkranu(NowaJednostka("ZB"), "990001027").ConstID;

			// With no period given, Uzupelnij requires the year 2025 to have exactly one period
			// node. That node is the first quarter stored by Baza.
			ListaSprawozdan lista = (ListaSprawozdan)Assert.IsType<global::Widok.Sprawozdania.ListaSprawozdanContent>(Uzupelnij("2025")).Lista;
			Guid kwartal = (Guid)lista.ParamOkresID;
			// Eight report types, each present twice for the municipality (own and collective),
			// give these sixteen codes.
			Assert.Equal(new[] { "Rb-27s", "Rb-27s", "Rb-27zz", "Rb-27zz", "Rb-28s", "Rb-28s", "Rb-30s", "Rb-30s", "Rb-N", "Rb-N", "Rb-NDS", "Rb-NDS", "Rb-UZ", "Rb-UZ", "Rb-Z", "Rb-Z" },
				Sprawozdania(kwartal, _gmina));
			Assert.Equal(new[] { "Rb-27s", "Rb-28s", "Rb-N", "Rb-Z" }, Sprawozdania(kwartal, jb));
			Assert.Equal(new[] { "Rb-30s" }, Sprawozdania(kwartal, zb));
			// Twenty-one list rows = 16 for the municipality + 4 for the school + 1 for the
			// company.
			Assert.Equal(21, lista.Tabela.Rows.Count);

			// Wiersze listy czyta się bez przewijania: pierwsze kolumny, mieszczące się w siatce, nazywają status, typ i jednostkę,
			// a żadna widoczna kolumna nie pokazuje klucza.
			Janus.Windows.GridEX.GridEX siatka = TestServer.Siatka(Zakladki.SelectedTab.Controls[0]);
			// Only visible columns count. The first three must fit within the grid's width, so
			// status, type and unit are readable without scrolling.
			Janus.Windows.GridEX.GridEXColumn[] widoczne = siatka.RootTable.Columns.Cast<Janus.Windows.GridEX.GridEXColumn>().Where(k => k.Visible).ToArray();
			Assert.True(widoczne.Take(3).Sum(k => k.Width) <= siatka.Width);
			string[] wiersze = siatka.GetRows().Select(w => string.Join(" | ", widoczne.Take(3).Select(k => w.Cells[k.Key].Text))).ToArray();
			Assert.Contains("W trakcie sporządzania | Rb-28s | ZESPÓŁ SZKÓŁ W GMINIE TESTOWEJ", wiersze);
			Assert.Contains("W trakcie sporządzania | Rb-30s | ZAKŁAD GOSPODARKI KOMUNALNEJ W TESTOWIE", wiersze);
			// No visible column may show a GUID in any row, checked by trying to parse every
			// cell's text as a GUID.
			Assert.DoesNotContain(widoczne, k => siatka.GetRows().Any(w => Guid.TryParse(w.Cells[k.Key].Text, out _)));
		}

		/// <summary>"Lista sprawozdań" roku (Sprawozdania / Wszystko / 2025) pokazuje sprawozdania jego dwóch uzupełnionych kwartałów, a nie sprawozdania roku 2024.</summary>
		[Fact]
		public void Lista_sprawozdan_roku_pokazuje_sprawozdania_obu_jego_okresow()
		{
			// At this point the first-quarter period from Baza is the only 2025 period, so the
			// scalar query is unambiguous. The second quarter is added right after it.
			Guid pierwszy = (Guid)TestServer.Wartosc("SELECT oks_ID FROM sb_OkresSprawozdawczy WHERE oks_Rok = 2025"), drugi = Okres(2025, "2");
			// The window is reopened so the navigator tree shows the second quarter, which was
			// inserted after the window was built.
			Okno(_gmina, Licencja.TypJednostkiEnum.JST, new JstFactory());
			// The 2024 period is filled too. The year list must then show only 2025 rows, even
			// though 2024 reports now exist.
			Uzupelnij("2024");
			foreach (string kwartal in new[] { "I Kwartał", "II Kwartał" })
				TestServer.Kliknij(_okno, "Sprawozdania", "Uzupełnij sprawozdania", "Wszystko", "2025", kwartal);

			// Each row's period ID is read from the grid row's underlying data row, not from cell
			// text, so hidden columns still count.
			string[] okresy = TestServer.Siatka(TestServer.Kliknij(_okno, "Sprawozdania", "Lista sprawozdań", "Wszystko", "2025")).GetRows()
				.Select(w => Convert.ToString(((DataRowView)w.DataRow)[NameFactory.sb_Sprawozdanie.oks_ID])).ToArray();
			// The distinct period IDs must be exactly the two 2025 quarters, and the row count
			// must equal the database count of reports in those two periods.
			Assert.Equal(new[] { pierwszy, drugi }.Select(o => o.ToString()).OrderBy(o => o), okresy.Distinct().OrderBy(o => o));
			Assert.Equal(Convert.ToInt32(TestServer.Wartosc("SELECT COUNT(*) FROM sb_Sprawozdanie WHERE spr_oks_ID IN (@pierwszy, @drugi)", "@pierwszy", pierwszy, "@drugi", drugi)), okresy.Length);
		}

		/// <summary>"Uzupełnij sprawozdania" z menu kwartału roku (Sprawozdania / Wszystko / rok): lista okresu otwarta w zakładce.</summary>
		private Control Uzupelnij(string rok, string okres = null)
		{
			DrzewkoStaticNavigator nawigator = _okno.Nawigatory.Single(n => n.Caption == "Sprawozdania");
			// Walks "Wszystko", then the year, then the period node. With `okres` null the year
			// must have a single child. The SP-1 test passes "P1" because its year then has two
			// periods.
			TreeNode kwartal = nawigator.Controls.OfType<TreeView>().Single().Nodes.Cast<TreeNode>().Single(w => w.Text == "Wszystko").Nodes.Cast<TreeNode>().Single(w => w.Text == rok).Nodes.Cast<TreeNode>().Single(w => okres == null || w.Text == okres);
			// The menu item is found by its text "Uzupełnij sprawozdania", not by position,
			// because period menus hold several items.
			nawigator.PodajMenu(nawigator.PodajPozycje(kwartal)).Items.Cast<ToolStripItem>().Single(p => p.Text == "Uzupełnij sprawozdania").PerformClick();
			Application.DoEvents();
			return Zakladki.SelectedTab.Controls[0];
		}

		/// <summary>
		/// Rb-27S i Rb-28S gminy z uzupełnionego okresu, otwarte z listy okresu: po dwie pozycje dodane poleceniem "Dodaj wiersz"
		/// menu Edycja, dział, rozdział, paragraf i czwarta cyfra wybrane z list klasyfikacji po symbolu, kwoty wpisane, zapisują
		/// się z identyfikatorami i symbolami klasyfikacji; w statusie "Do podpisu" "Dodaj wiersz" jest niedostępne; menu Kreatory
		/// ekranów ma "Pobierz plan z uchwały".
		/// </summary>
		[Fact]
		public void Pozycje_Rb27S_i_Rb28S_dodane_na_ekranie_z_list_klasyfikacji_zapisuja_sie()
		{
			Control lista = Uzupelnij("2024");
			// Each entry holds: report code, column prefix, amount column, plan wizard name, then
			// position rows written as "section chapter paragraph digit plan amount".
			foreach (string[] sprawozdanie in new[] { new[] { "Rb-27s", "rb27s", "DW", "PobierzPlanDoRb27SzUchwaly", "756 75621 001 0 1000 900", "756 75615 031 0 500 450" },
				new[] { "Rb-28s", "rb28s", "WW", "PobierzPlanDoRb28SzUchwaly", "750 75023 401 0 2000 1800", "801 80101 421 0 300 250" } })
			{
				// `spr_Jednostkowe = 1` picks the municipality's own report of that type rather
				// than its collective one.
				Guid id = (Guid)TestServer.Wartosc("SELECT spr_ID FROM sb_Sprawozdanie WHERE spr_oks_ID = @okres AND spr_Jednostkowe = 1 AND spr_TypSprawozdania_slo_ID = @typ",
					"@okres", _okres, "@typ", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, sprawozdanie[0]));
				Control ekran = OtworzZListy(lista, id);
				// The plan wizard must be present with its key naming the report's own wizard type
				// and with the text "Pobierz plan z uchwały".
				Assert.Contains(TestServer.Potomne(ekran).OfType<ToolStrip>().SelectMany(t => TestServer.Pozycje(t.Items)), k => k.Name == "_uiKreator,Model.Sprawozdania.Kreatory." + sprawozdanie[3] && k.Text == "Pobierz plan z uchwały");
				Janus.Windows.GridEX.GridEX pozycje = TestServer.Kontrolka<Janus.Windows.GridEX.GridEX>(ekran, "_uiPozycjeGrid");
				// The closure reads the item's Enabled state afresh each time it is called, so the
				// same check works before and after the status change.
				Func<bool> dodajWiersz = () => TestServer.Potomne(ekran).OfType<ToolStrip>().SelectMany(t => TestServer.Pozycje(t.Items)).First(k => k.Name == "_uiDodajWiersz").Enabled;
				Assert.True(dodajWiersz());
				string p = sprawozdanie[1] + "_";
				foreach (string pozycja in sprawozdanie.Skip(4))
				{
					Polecenie(ekran, "_uiDodajWiersz");
					string[] wartosci = pozycja.Split(' ');
					// Classification cells receive symbols, which the grid resolves through its
					// lists. The amount cells take the plan and then the report's own amount
					// column (DW or WW).
					foreach (string[] komorka in new[] { new[] { "dz_ID", wartosci[0] }, new[] { "roz_ID", wartosci[1] }, new[] { "par_ID", wartosci[2] }, new[] { "fp_ID", wartosci[3] },
						new[] { "PL", wartosci[4] }, new[] { sprawozdanie[2], wartosci[5] } })
						TestServer.Wpisz(pozycje, p + komorka[0], komorka[1]);
				}
				// Rb-28S is saved with the paragraph-groups box checked; Rb-27S is saved without
				// it.
				if (sprawozdanie[0] == "Rb-28s")
					TestServer.Kontrolka<CheckBox>(ekran, "_uiGrupyParagrafowCheckBox").CheckState = CheckState.Checked;
				Polecenie(ekran, "_uiZapisz");
				// The status changes only after the save. "Dodaj wiersz" then has to be disabled
				// while the report is "Do podpisu".
				Status(ekran, "Do podpisu");
				Assert.False(dodajWiersz());

				DataTable zapisane = new DataTable();
				// The joins also require each stored symbol to equal the symbol of its stored ID.
				// A row whose IDs and symbols disagree drops out, and the comparison fails.
				SqlCommand cmd = new SqlCommand(string.Format(@"SELECT {0}Dzial, {0}Rozdzial, {0}Paragraf, {0}FinPar, {0}PL, {0}{1} FROM sb_{2} INNER JOIN ad_Dzial ON dz_ID = {0}dz_ID
					INNER JOIN ad_Rozdzial ON roz_ID = {0}roz_ID AND roz_Symbol = {0}Rozdzial INNER JOIN ad_Paragraf ON par_ID = {0}par_ID AND par_Symbol = {0}Paragraf
					WHERE {0}spr_ID = @id AND dz_Symbol = {0}Dzial ORDER BY {0}Rozdzial", p, sprawozdanie[2], sprawozdanie[0].Replace("-", "")), AbstractMSSQLWrapper.Connection);
				cmd.Parameters.AddWithValue("@id", id);
				new SqlDataAdapter(cmd).Fill(zapisane);
				// Decimals are printed with format "0", so 1000.00 becomes "1000". Expected rows
				// are ordered by chapter, the same order the query uses, so 75615 comes before
				// 75621.
				Assert.Equal(sprawozdanie.Skip(4).OrderBy(w => w.Split(' ')[1]), zapisane.Rows.Cast<DataRow>().Select(w => string.Join(" ", w.ItemArray.Select(v => v is decimal ? ((decimal)v).ToString("0") : v))));
			}
		}

		/// <summary>
		/// Okres rachunku dochodów szkoły (art. 223) od I kwartału roku dodany na jej ekranie, otwartym znów z listy jednostek.
		/// </summary>
		private void OkresRachunkuSzkoly(Guid szkola, string rok)
		{
			// The school's row in the units grid is chosen by its constant ID before "Edytuj" is
			// clicked, so its screen opens in the selected tab.
			Wysylka.Wybierz(TestServer.Siatka(Otworz("Administracja", "Jednostki")), r => szkola.Equals(r["jst_ConstID"]));
			Kliknij(Zakladki.SelectedTab.Controls[0], "Edytuj");
			Control jb = Zakladki.SelectedTab.Controls[0];
			// The own-income account period starts from the first quarter of the given year. The
			// saved unit must report no errors.
			JednostkaJOTests.OkresRachunku(jb, rok, "I Kwartał");
			Polecenie(jb, "_uiZapisz");
			Assert.Empty(((BestiaSzczegolyContentUI)jb).Element.ErrorList);
		}

		/// <summary>
		/// Rb-34S szkoły (jednostki budżetowej dodanej na ekranie jednostek) z uzupełnionego okresu, w którym gmina bez zakładu
		/// budżetowego ma swoje Rb-34S (własne i zbiorcze), a Rb-30S żadnego, otwarte z listy okresu: zapisane
		/// bez szczegółowości pokazuje komunikat modelu przy jej polu; ze szczegółowością zaznaczoną i dwiema pozycjami dodanymi
		/// poleceniem "Dodaj wiersz" zapisuje się z nimi.
		/// </summary>
		[Fact]
		public void Rb34S_zapisuje_sie_ze_szczegolowoscia_zaznaczona_na_ekranie_i_pozycjami_dodanymi_na_nim()
		{
			Guid szkola = JednostkaZEkranu(NowaJednostka("JB"), "990001010").ConstID;
			OkresRachunkuSzkoly(szkola, "2024");
			Control lista = Uzupelnij("2024");
			// Only codes starting "Rb-3" are compared. The municipality has two Rb-34s (own and
			// collective) and no Rb-30s, because it has no budget company.
			Assert.Equal(new[] { "Rb-34s", "Rb-34s" }, Sprawozdania(_okres, _gmina).Where(k => k.StartsWith("Rb-3")));
			Guid id = (Guid)TestServer.Wartosc("SELECT spr_ID FROM sb_Sprawozdanie WHERE spr_oks_ID = @okres AND spr_jst_ConstID = @jst AND spr_TypSprawozdania_slo_ID = @typ",
				"@okres", _okres, "@jst", szkola, "@typ", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-34s"));
			Control ekran = OtworzZListy(lista, id);
			CheckBox szczegolowosc = TestServer.Kontrolka<CheckBox>(ekran, "_uiGrupyParagrafowCheckBox");
			Polecenie(ekran, "_uiZapisz");
			// A save with the box unchecked is rejected, and the model's message appears on the
			// checkbox through the screen's ErrorProvider.
			Assert.Equal("Należy wybrać szczegółowość!", TestServer.Kontrolka<ErrorProvider>(ekran, "_uiErrorProvider").GetError(szczegolowosc));

			szczegolowosc.CheckState = CheckState.Checked;
			Janus.Windows.GridEX.GridEX pozycje = TestServer.Kontrolka<Janus.Windows.GridEX.GridEX>(ekran, "_uiB1Grid");
			string[] wiersze = { "750 75023 401 0 2000 1800", "801 80101 421 0 300 250" };
			foreach (string[] wartosci in wiersze.Select(w => w.Split(' ')))
			{
				Polecenie(ekran, "_uiDodajWiersz");
				// The last two columns are P and W, the plan and amount keys of Rb-34S part B1,
				// matching the last two numbers of each row.
				string[] kolumny = { "dz_ID", "roz_ID", "par_ID", "fp_ID", "P", "W" };
				for (int i = 0; i < kolumny.Length; i++)
					TestServer.Wpisz(pozycje, "rb34sb1_" + kolumny[i], wartosci[i]);
			}
			Polecenie(ekran, "_uiZapisz");

			DataTable zapisane = new DataTable();
			// The join requires `spr_DostepneGrupyParagrafow = 1`, so the rows are returned only
			// if the checked box was saved with the report.
			SqlCommand cmd = new SqlCommand(@"SELECT rb34sb1_Dzial, rb34sb1_Rozdzial, rb34sb1_Paragraf, rb34sb1_FinPar, rb34sb1_P, rb34sb1_W FROM sb_Rb34sb1
				INNER JOIN sb_Sprawozdanie ON spr_ID = rb34sb1_spr_ID AND spr_DostepneGrupyParagrafow = 1 WHERE spr_ID = @id ORDER BY rb34sb1_Rozdzial", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@id", id);
			new SqlDataAdapter(cmd).Fill(zapisane);
			Assert.Equal(wiersze, zapisane.Rows.Cast<DataRow>().Select(w => string.Join(" ", w.ItemArray.Select(v => v is decimal ? ((decimal)v).ToString("0") : v))));
		}

		/// <summary>
		/// Rb-27ZZ gminy z uzupełnionego okresu, otwarte z listy: dwie pozycje (dział i rozdział z list, kwoty) i dwie należności A
		/// dodane poleceniem "Dodaj wiersz" i zapisane przyciskiem "Zapisz i zamknij"; otwarte znów: pozycja i należność usunięte
		/// klawiszem Delete, zapisane; otwarte trzeci raz pokazują to, co zostało w bazie.
		/// </summary>
		[Fact]
		public void Pozycje_i_naleznosci_Rb27ZZ_dodane_i_usuniete_na_ekranie_zapisuja_sie()
		{
			Control lista = Uzupelnij("2024");
			Guid id = (Guid)TestServer.Wartosc("SELECT spr_ID FROM sb_Sprawozdanie WHERE spr_oks_ID = @okres AND spr_Jednostkowe = 1 AND spr_TypSprawozdania_slo_ID = @typ",
				"@okres", _okres, "@typ", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27zz"));
			Control ekran = OtworzZListy(lista, id);
			foreach (string[] wiersz in new[] { new[] { "750", "75023", "100", "5" }, new[] { "801", "80101", "200", "7" } })
			{
				// Siatka selects the grid's tab page and gives it focus before each click, because
				// "Dodaj wiersz" adds to the grid that has focus.
				Janus.Windows.GridEX.GridEX pozycje = Siatka(ekran, "_uiPozycjeGrid");
				Polecenie(ekran, "_uiDodajWiersz");
				for (int i = 0; i < 4; i++)
					TestServer.Wpisz(pozycje, "rb27zz_" + new[] { "dz_ID", "roz_ID", "DJ", "DP" }[i], wiersz[i]);
			}
			// Two receivables are added to part A with the values 11 and 22 in their NP column.
			foreach (string np in new[] { "11", "22" })
			{
				Janus.Windows.GridEX.GridEX naleznosci = Siatka(ekran, "_uiNaleznosciAGrid");
				Polecenie(ekran, "_uiDodajWiersz");
				TestServer.Wpisz(naleznosci, NameFactory.sb_Rb27zzna.NP, np);
			}
			// Saving through "Zapisz i zamknij" closes the screen, so the next step has to open it
			// again from the list.
			ZapiszIZamknij(ekran);
			// Every selected value is joined with spaces, and decimals are printed with format
			// "0", so the DJ amount 100.00 prints as "100".
			Func<string, string[]> wiersze = sql => UchwalyUzycieTests.Wiersze(sql, "@id", id).Rows.Cast<DataRow>().Select(w => string.Join(" ", w.ItemArray.Select(v => v is decimal ? ((decimal)v).ToString("0") : v))).ToArray();
			Assert.Equal(new[] { "750 75023 100 5", "801 80101 200 7" }, wiersze(@"SELECT dz_Symbol, roz_Symbol, rb27zz_DJ, rb27zz_DP FROM sb_Rb27zz INNER JOIN ad_Dzial ON dz_ID = rb27zz_dz_ID
				INNER JOIN ad_Rozdzial ON roz_ID = rb27zz_roz_ID WHERE rb27zz_spr_ID = @id ORDER BY dz_Symbol"));

			ekran = OtworzZListy(lista, id);
			foreach (string nazwa in new[] { "_uiPozycjeGrid", "_uiNaleznosciAGrid" })
			{
				Janus.Windows.GridEX.GridEX siatka = Siatka(ekran, nazwa);
				// The first row of each grid is deleted: position 750 and receivable 11, as the
				// assertions that follow expect. OnKeyDown is protected, so it is called through
				// reflection to simulate the Delete key.
				siatka.MoveTo(0);
				typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(siatka, new object[] { new KeyEventArgs(Keys.Delete) });
			}
			ZapiszIZamknij(ekran);
			Assert.Equal(new[] { "801 80101 200 7" }, wiersze("SELECT dz_Symbol, roz_Symbol, rb27zz_DJ, rb27zz_DP FROM sb_Rb27zz INNER JOIN ad_Dzial ON dz_ID = rb27zz_dz_ID INNER JOIN ad_Rozdzial ON roz_ID = rb27zz_roz_ID WHERE rb27zz_spr_ID = @id"));
			Assert.Equal(new[] { "22" }, wiersze("SELECT rb27zzna_NP FROM sb_Rb27zzna WHERE rb27zzna_spr_ID = @id"));
			ekran = OtworzZListy(lista, id);
			// The third opening reads the grid's displayed cell text, which shows the
			// classification symbols, not their IDs.
			Assert.Equal(new[] { "801 80101" }, Siatka(ekran, "_uiPozycjeGrid").GetRows().Select(w => w.Cells["rb27zz_dz_ID"].Text + " " + w.Cells["rb27zz_roz_ID"].Text));
		}

		/// <summary>
		/// Bilans z wykonania budżetu gminy (IV kwartał 2024) otwarty z listy: w aktywach trzy wiersze uszczegóławiające dodane
		/// poleceniem "Dodaj wiersz" pod wierszami, na które pozwala definicja (wiersz nadrzędny wybrany z listy, symbol następny pod nim,
		/// opis i kwoty wpisane), jeden usunięty klawiszem Delete; wiersz bez opisu model odrzuca przy zapisie; dwie dane uzupełniające
		/// z symbolem wybranym ze słownika informacji uzupełniających (opis z pozycji słownika) i dane uzupełniające stałe wpisane;
		/// po zapisie i zamknięciu otwarty znów pokazuje wiersze zapisane w sb_BilansAktywa, sb_BilansUzupelnienie i
		/// sb_BilansUzupelnienieStale.
		/// </summary>
		[Fact]
		public void Bilans_z_wierszami_uszczegolawiajacymi_i_danymi_uzupelniajacymi_dodanymi_na_ekranie_zapisuje_sie()
		{
			// Two entries are stored in the supplementary information dictionary first, so their
			// symbols can be picked in the balance sheet's supplementary grid.
			foreach (string[] wpis in new[] { new[] { "U1", "Zatrudnienie" }, new[] { "U2", "Liczba szkół" } })
			{
				PozycjaUzupelnien pozycja = new PozycjaUzupelnien(Guid.NewGuid()) { Symbol = wpis[0], Opis = wpis[1], JednostkaConstID = _gmina, JednostkaID = _gmina };
				Assert.True(pozycja.ZapiszDane());
			}
			Control lista = Uzupelnij("2024");
			Guid id = (Guid)TestServer.Wartosc("SELECT spr_ID FROM sb_Sprawozdanie WHERE spr_oks_ID = @okres AND spr_Jednostkowe = 1 AND spr_TypSprawozdania_slo_ID = @typ",
				"@okres", _okres, "@typ", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "B-Wyk"));
			Control ekran = OtworzZListy(lista, id);
			Janus.Windows.GridEX.GridEX aktywa = Siatka(ekran, "_uiBilans_AktywaGrid");
			// Each row holds the parent row symbol, the description and the two amounts. The third
			// row has an empty description, which is left untyped so the model rejects it on save.
			foreach (string[] wiersz in new[] { new[] { "II.3", "Kaucje", "10", "20" }, new[] { "II.3", "Rozliczenia z ZUS", "1", "2" }, new[] { "III", "", "4", "5" } })
			{
				Polecenie(ekran, "_uiDodajWiersz");
				for (int i = 0; i < 4; i++)
					if (wiersz[i] != "")
						TestServer.Wpisz(aktywa, new[] { "Uszczeg_sw_ID", NameFactory.ad_SprawozdanieWiersz.Opis, NameFactory.sb_BilansAktywa.P, NameFactory.sb_BilansAktywa.K }[i], wiersz[i]);
			}
			// Delete is pressed on the row three from the end. The saved data below shows the
			// "Kaucje" row removed, while the remaining row under II.3 keeps symbol II.3.2.
			aktywa.MoveTo(aktywa.RowCount - 3);
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(aktywa, new object[] { new KeyEventArgs(Keys.Delete) });
			Janus.Windows.GridEX.GridEX uzupelniajace = Siatka(ekran, "_uiBilans_DaneUzupelniajaceGrid");
			foreach (string[] wiersz in new[] { new[] { "U1", "12" }, new[] { "U2", "3" } })
			{
				Polecenie(ekran, "_uiDodajWiersz");
				TestServer.Wpisz(uzupelniajace, NameFactory.sb_BilansUzupelnienie.Symbol, wiersz[0]);
				TestServer.Wpisz(uzupelniajace, NameFactory.sb_BilansUzupelnienie.Wartosc, wiersz[1]);
			}
			Janus.Windows.GridEX.GridEX stale = Siatka(ekran, "_uiBilans_DaneUzupelniajaceStaleGrid");
			// The second constant supplementary row gets 7. The first keeps its value, and the
			// query below expects "1 0" and "2 7".
			stale.MoveTo(1);
			TestServer.Wpisz(stale, NameFactory.sb_BilansUzupelnienieStale.Wartosc, "7");
			ZapiszIZamknij(ekran);
			// The first save fails. Its message is the last dialog text, and the row without a
			// description carries the column error.
			Assert.Equal("Nie można zapisać danych, ponieważ wystąpiły błędy", _komunikaty.Last());
			DataRowView bezOpisu = (DataRowView)Siatka(ekran, "_uiBilans_AktywaGrid").GetRow(aktywa.RowCount - 1).DataRow;
			Assert.Equal("wartość nie może być pusta", bezOpisu.Row.GetColumnError(NameFactory.ad_SprawozdanieWiersz.Opis));
			aktywa.MoveTo(aktywa.RowCount - 1);
			TestServer.Wpisz(aktywa, NameFactory.ad_SprawozdanieWiersz.Opis, "Inne aktywa");
			ZapiszIZamknij(ekran);

			Func<string, string[]> wiersze = sql => UchwalyUzycieTests.Wiersze(sql, "@id", id).Rows.Cast<DataRow>().Select(w => string.Join(" ", w.ItemArray.Select(v => v is decimal ? ((decimal)v).ToString("0") : v))).ToArray();
			// Only detail rows (`bakt_Uszczeg = 1`) are compared, each with its parent symbol, its
			// own symbol, its description and its amounts.
			Assert.Equal(new[] { "II.3 II.3.2 Rozliczenia z ZUS 1 2", "III III.1 Inne aktywa 4 5" }, wiersze(@"SELECT sw_Symbol, bakt_Symbol, bakt_Opis, bakt_P, bakt_K FROM sb_BilansAktywa
				INNER JOIN ad_SprawozdanieWiersz ON sw_ID = bakt_sw_ID WHERE bakt_spr_ID = @id AND bakt_Uszczeg = 1 ORDER BY bakt_Symbol"));
			// The description of each supplementary row comes from its dictionary entry, even
			// though only the symbol and the value were typed.
			Assert.Equal(new[] { "U1 Zatrudnienie 12", "U2 Liczba szkół 3" }, wiersze("SELECT bu_Symbol, bu_Opis, bu_Wartosc FROM sb_BilansUzupelnienie WHERE bu_spr_ID = @id ORDER BY bu_Symbol"));
			Assert.Equal(new[] { "1 0", "2 7" }, wiersze("SELECT sw_Symbol, bus_Wartosc FROM sb_BilansUzupelnienieStale INNER JOIN ad_SprawozdanieWiersz ON sw_ID = bus_sw_ID WHERE bus_spr_ID = @id ORDER BY sw_Symbol"));
			ekran = OtworzZListy(lista, id);
			// The detail rows are checked in grid order under their parents: the tenth to
			// thirteenth rows of the assets grid after reopening.
			Assert.Equal(new[] { "II.3 Pozostałe należności i rozliczenia", "II.3.2 Rozliczenia z ZUS", "III Pozostałe aktywa", "III.1 Inne aktywa" },
				Siatka(ekran, "_uiBilans_AktywaGrid").GetRows().Skip(9).Take(4).Select(w => w.Cells[NameFactory.ad_SprawozdanieWiersz.Symbol].Text + " " + w.Cells[NameFactory.ad_SprawozdanieWiersz.Opis].Text));
		}

		/// <summary>
		/// SP-1 gminy za pierwsze półrocze 2024 (P1, okres, w którym model pozwala uszczegóławiać), otwarte z listy okresu: wiersz 1
		/// podatku od nieruchomości ze stawką zróżnicowaną dostaje trzy wiersze uszczegóławiające ("Dodaj wiersz", wiersz nadrzędny
		/// wybrany, opis i stawka wpisane), pierwszy usunięty klawiszem Delete (pozostałe przenumerowane 1.1, 1.2); w uchwałach wiersz
		/// pod uchwałą 1 i wiersz bez wiersza nadrzędnego, który model odrzuca przy zapisie, zapisany po wyborze uchwały 2. Po zapisie
		/// i zamknięciu otwarty znów pokazuje wiersze zapisane w sb_SP1na i sb_SP1u; odznaczenie stawki zróżnicowanej wiersza 1 usuwa
		/// po pytaniu jego wiersze uszczegóławiające.
		/// </summary>
		[Fact]
		public void SP1_za_polrocze_z_wierszami_uszczegolawiajacymi_dodanymi_na_ekranie_zapisuje_sie()
		{
			// A first-half-year period is added and the window reopened, so its node appears. The
			// year 2024 then has two periods, and Uzupelnij must be given "P1".
			Guid polrocze = Okres(2024, "P1");
			Okno(_gmina, Licencja.TypJednostkiEnum.JST, new JstFactory());
			Control lista = Uzupelnij("2024", "P1");
			Guid id = (Guid)TestServer.Wartosc("SELECT spr_ID FROM sb_Sprawozdanie WHERE spr_oks_ID = @okres AND spr_Jednostkowe = 1 AND spr_TypSprawozdania_slo_ID = @typ",
				"@okres", polrocze, "@typ", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "SP-1"));
			Control ekran = OtworzZListy(lista, id);
			Janus.Windows.GridEX.GridEX nieruchomosci = Siatka(ekran, "_uiTabela0Grid");
			// Starts and ends an edit of the differentiated-rate cell in the first row, which
			// toggles it. The first call turns it on, and the later call turns it off and raises
			// the question.
			Action stawkaZroznicowana = () =>
			{
				nieruchomosci.MoveTo(0);
				nieruchomosci.CurrentColumn = nieruchomosci.RootTable.Columns[NameFactory.sb_SP1na.RoznaStawka];
				Assert.True(nieruchomosci.BeginEdit());
				Assert.True(nieruchomosci.UpdateData());
			};
			stawkaZroznicowana();
			foreach (string[] wiersz in new[] { new[] { "mieszkalne", "1" }, new[] { "letniskowe", "9" }, new[] { "pozostałe", "3" } })
			{
				Polecenie(ekran, "_uiDodajWiersz");
				// Every detail row gets parent row "1", a description and a rate. Row 1 therefore
				// ends with three children until one is deleted.
				TestServer.Wpisz(nieruchomosci, "Uszczeg_sw_ID", "1");
				TestServer.Wpisz(nieruchomosci, NameFactory.ad_SprawozdanieWiersz.Opis, wiersz[0]);
				TestServer.Wpisz(nieruchomosci, NameFactory.sb_SP1na.S, wiersz[1]);
			}
			// Delete is pressed on the third row from the end. The saved data shows the first
			// child removed and the remaining two renumbered 1.1 and 1.2.
			nieruchomosci.MoveTo(nieruchomosci.RowCount - 3);
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(nieruchomosci, new object[] { new KeyEventArgs(Keys.Delete) });
			Janus.Windows.GridEX.GridEX uchwaly = Siatka(ekran, "_uiTabela3Grid");
			// The second resolution row has no parent. The model rejects it on the first save and
			// it is saved after parent "2" is chosen.
			foreach (string[] wiersz in new[] { new[] { "1", "XII/1/2024" }, new[] { "", "XII/2/2024" } })
			{
				Polecenie(ekran, "_uiDodajWiersz");
				if (wiersz[0] != "")
					TestServer.Wpisz(uchwaly, "Uszczeg_sw_ID", wiersz[0]);
				TestServer.Wpisz(uchwaly, NameFactory.sb_SP1u.NrUchwaly, wiersz[1]);
			}
			ZapiszIZamknij(ekran);
			Assert.Equal("Nie można zapisać danych, ponieważ wystąpiły błędy", _komunikaty.Last());
			// The error sits on the parent column of the last resolutions row, the row added
			// without a parent.
			Assert.Equal("wartość nie może być pusta", ((DataRowView)uchwaly.GetRow(uchwaly.RowCount - 1).DataRow).Row.GetColumnError("Uszczeg_sw_ID"));
			uchwaly.MoveTo(uchwaly.RowCount - 1);
			TestServer.Wpisz(uchwaly, "Uszczeg_sw_ID", "2");
			ZapiszIZamknij(ekran);

			Func<string, string[]> wiersze = sql => UchwalyUzycieTests.Wiersze(sql, "@id", id).Rows.Cast<DataRow>().Select(w => string.Join(" ", w.ItemArray.Select(v => v is decimal ? ((decimal)v).ToString("0") : v))).ToArray();
			Assert.Equal(new[] { "1 1.1 letniskowe 9", "1 1.2 pozostałe 3" }, wiersze(@"SELECT sw_Symbol, sp1na_Symbol, sp1na_Opis, sp1na_S FROM sb_SP1na INNER JOIN ad_SprawozdanieWiersz ON sw_ID = sp1na_sw_ID
				WHERE sp1na_spr_ID = @id AND sp1na_Uszczeg = 1 ORDER BY sp1na_Symbol"));
			// Each resolution gets symbol ".1" under its own parent: 1.1 under row 1 and 2.1 under
			// row 2.
			Assert.Equal(new[] { "1 1.1 XII/1/2024", "2 2.1 XII/2/2024" }, wiersze(@"SELECT sw_Symbol, sp1u_Symbol, sp1u_NrUchwaly FROM sb_SP1u INNER JOIN ad_SprawozdanieWiersz ON sw_ID = sp1u_sw_ID
				WHERE sp1u_spr_ID = @id AND sp1u_Uszczeg = 1 ORDER BY sp1u_Symbol"));
			ekran = OtworzZListy(lista, id);
			nieruchomosci = Siatka(ekran, "_uiTabela0Grid");
			Assert.Equal(new[] { "1", "1.1", "1.2", "2", "3" }, nieruchomosci.GetRows().Select(w => w.Cells[NameFactory.ad_SprawozdanieWiersz.Symbol].Text));
			// Messages are cleared so the list holds only the question raised by turning the rate
			// off. The timer answers it Yes, so row 1's detail rows are deleted.
			_komunikaty.Clear();
			stawkaZroznicowana();
			Assert.Equal(new[] { "Czy usunąć pozycje uszczegóławiające wiersza 1?" }, _komunikaty);
			ZapiszIZamknij(ekran);
			Assert.Empty(wiersze("SELECT sp1na_ID FROM sb_SP1na WHERE sp1na_spr_ID = @id AND sp1na_Uszczeg = 1"));
		}

		/// <summary>"Zapisz i zamknij" kliknięte: przycisk bierze fokus (edycja komórki siatki się kończy), ekran się zapisuje i zamyka.</summary>
		private static void ZapiszIZamknij(Control ekran)
		{
			// The button gets focus first and the queue is drained, so an open grid cell edit ends
			// and its value reaches the data row before the click saves.
			Control przycisk = TestServer.Potomne(ekran).First(b => b is IButtonControl && b.Text == "Zapisz i zamknij");
			przycisk.Focus();
			Application.DoEvents();
			((IButtonControl)przycisk).PerformClick();
			Application.DoEvents();
		}

		/// <summary>Siatka ekranu w zakładce wybranej jak kliknięciem, z fokusem: polecenie "Dodaj wiersz" dodaje w niej.</summary>
		private static Janus.Windows.GridEX.GridEX Siatka(Control ekran, string nazwa)
		{
			// Find searches nested controls. The grid's parent must be a tab page inside a tab
			// control, so that page is selected before the grid gets focus.
			Janus.Windows.GridEX.GridEX siatka = (Janus.Windows.GridEX.GridEX)ekran.Controls.Find(nazwa, true)[0];
			((Janus.Windows.UI.Tab.UITab)siatka.Parent.Parent).SelectedTab = (Janus.Windows.UI.Tab.UITabPage)siatka.Parent;
			siatka.Focus();
			Application.DoEvents();
			return siatka;
		}

		/// <summary>
		/// Certyfikat z kluczem wystawiony przez testowe CA (w zaufanych głównych, bez listy CRL), dodany do magazynu użytkownika
		/// (CA i certyfikat usuwane po teście). Nazwy CA i podpisującego (OU) są jednego testu: magazyn użytkownika dzielą
		/// wszystkie procesy testów, a okno wyboru i łańcuch bez identyfikatorów kluczy rozpoznają certyfikat po nazwie.
		/// Numer seryjny podany: losowy numer makecert bywa zapisany nie najkrócej (DER), a podpis CMS go wtedy odrzuca.
		/// </summary>
		private X509Certificate2 Podpisujacy(string nazwa)
		{
			// The CA is created once per test instance and reused for every signer. Its name
			// includes the temporary directory's name, so each test's CA is distinct.
			if (_ca == null)
			{
				_ca = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ca_" + Guid.NewGuid().ToString("N"))).FullName;
				// `-r` makes the CA self-signed and `-cy authority` marks it as an authority, with
				// its private key written to `ca.pvk` in `_ca`.
				Makecert("-r -n \"CN=Testowe CA " + Path.GetFileName(_ca) + "\" -cy authority -sv ca.pvk ca.cer");
				_certyfikatCA = new X509Certificate2(Path.Combine(_ca, "ca.cer"));
				// PFX podpisującego niesie też certyfikat CA: certmgr dodaje go do magazynu użytkownika.
				_certyfikaty.Add(_certyfikatCA);
				TestServer.Zaufane(zaufane => zaufane.Add(_certyfikatCA));
			}
			string plik = Guid.NewGuid().ToString("N");
			// `-#` gives the serial from the counter. OU is the random file name, so each subject
			// is unique. The signer is issued by the CA's certificate and key, and its PFX is
			// protected with the password "test".
			Makecert("-# " + ++_numerCertyfikatu + " -n \"CN=" + nazwa + ", OU=" + plik + "\" -ic ca.cer -iv ca.pvk -sv " + plik + ".pvk -p12 " + plik + ".pfx test " + plik + ".cer");
			// The PFX is added to the user store through its base64 text, and the returned
			// certificate is recorded for removal.
			X509Certificate2 certyfikat = TestServer.DodajCertyfikat(Convert.ToBase64String(File.ReadAllBytes(Path.Combine(_ca, plik + ".pfx"))));
			_certyfikaty.Add(certyfikat);
			return certyfikat;
		}

		private void Makecert(string argumenty)
		{
			// The process runs in `_ca`, so the relative file names in the arguments resolve
			// there. Podpisujacy always sets `_ca` before the first call.
			using (System.Diagnostics.Process makecert = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("makecert", argumenty) { WorkingDirectory = _ca, UseShellExecute = false, RedirectStandardOutput = true }))
			{
				// Standard output is read to the end before WaitForExit, so a full output pipe
				// cannot leave makecert and the test waiting on each other.
				makecert.StandardOutput.ReadToEnd();
				makecert.WaitForExit();
			}
		}

		/// <summary>Sprawozdanie otwarte z listy okresu (jej zakładka wybrana) przyciskiem Edytuj na jego wierszu.</summary>
		private Control OtworzZListy(Control lista, Guid id)
		{
			// The list's tab is selected first, so the "Edytuj" click acts on this list and the
			// report opens in a new selected tab.
			Zakladki.SelectedTab = (TabPage)lista.Parent;
			Janus.Windows.GridEX.GridEX siatka = (Janus.Windows.GridEX.GridEX)lista.Controls.Find("uiGrid", true)[0];
			// Single on the report ID fails if the list lacks the row or holds it twice.
			siatka.CurrentRow = siatka.GetRows().Single(w => id.Equals(w.GetValue(NameFactory.sb_Sprawozdanie.ID)));
			Kliknij(lista, "Edytuj");
			return Zakladki.SelectedTab.Controls[0];
		}

		/// <summary>Status zaznaczony w siatce statusów ekranu sprawozdania, jak kliknięciem jego pola.</summary>
		private static void Status(Control ekran, string nazwa)
		{
			Janus.Windows.GridEX.GridEX statusy = (Janus.Windows.GridEX.GridEX)ekran.Controls.Find("_uiCechyGrid", true)[0];
			// Picks the status row by dictionary name and starts an edit of its "Zaznacz" column,
			// the same effect as clicking the checkbox.
			statusy.CurrentRow = statusy.GetRows().Single(w => nazwa.Equals(w.GetValue(NameFactory.ad_Slownik.Nazwa)));
			statusy.CurrentColumn = statusy.RootTable.Columns["Zaznacz"];
			Assert.True(statusy.BeginEdit());
			Application.DoEvents();
		}

		private static void Kliknij(Control ekran, string tekst)
		{
			((IButtonControl)TestServer.Potomne(ekran).First(b => b is IButtonControl && b.Text == tekst)).PerformClick();
			Application.DoEvents();
		}

		/// <summary>
		/// SP-1 i Rb-27S gminy z uzupełnionego okresu, w statusie "Do podpisu", podpisuje na ekranie sprawozdania dwóch
		/// podpisujących (certyfikaty testowego CA bez listy CRL z magazynu użytkownika, rola w SignerRolesForm): podpisy zapisane
		/// jako poprawne, bez komunikatu weryfikacji, i poprawne po "Weryfikuj" wszystkich; ten sam certyfikat drugi raz jest odrzucony. Podpisany PDF SP-1 (raport
		/// narzędzia raportowego z wierszami sprawozdania, oba podpisy ważne) zapisuje "Eksport do PDF" listy.
		/// </summary>
		[Fact]
		public void SP1_i_Rb27S_podpisuje_dwoch_podpisujacych_a_podpisany_PDF_SP1_zapisuje_sie_z_listy_okresu()
		{
			// Both signers are issued by one test CA that is trusted for the duration of the test,
			// so their signatures verify without a revocation list.
			X509Certificate2 skarbnik = Podpisujacy("Jan Skarbnik"), wojt = Podpisujacy("Anna Wójt");
			// These locals are read by the dialog callback. The loop sets the certificate to pick
			// and the role/button pair before each "Podpisz" click.
			X509Certificate2 podpisujacy = null;
			List<string> role = new List<string>();
			string[] wybor = null;
			bool widoczne = true;
			string katalog = Path.Combine(Path.GetTempPath(), "pdf_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(katalog);
			DataSet dane = null;
			// Captures the dataset bound to the report when the PDF is built. The handler is
			// attached to a static event, so the finally block detaches it.
			global::Velletec.Utils.ReportTool.Model.BeforeDataBindEventHandler raport = (o, a) => dane = a.Data;
			global::Velletec.Utils.ReportTool.ReportEngine.BeforeDataBind += raport;
			// Handles four dialogs: the certificate picker, the signer role window, the PDF export
			// choice, and the folder browser. Any other dialog goes to the default Yes answer.
			_odpowiedz = delegate(Form f)
			{
				if (f.Text == "Wybierz certyfikat")
				{
					ListBox certyfikaty = TestServer.Potomne(f).OfType<ListBox>().Single();
					// The certificate is chosen by the list entry that starts with the signer's
					// subject, which makes the unique OU part of the match.
					certyfikaty.SelectedIndex = certyfikaty.Items.Cast<string>().ToList().FindIndex(c => c.StartsWith(podpisujacy.Subject));
					f.DialogResult = DialogResult.OK;
					return true;
				}
				if (f is SignerRolesForm)
				{
					ListBox lista = TestServer.Potomne(f).OfType<ListBox>().Single();
					List<PodpisXades.SignRole> dostepne = lista.Items.Cast<PodpisXades.SignRole>().ToList();
					// The role names offered are recorded on each showing. The wanted role is
					// selected, and `widoczne` stays true only while the window shows exactly two
					// buttons inside its client width.
					role.Add(string.Join("|", dostepne.Select(r => r.Name)));
					lista.SelectedItem = dostepne.Find(r => r.Name == wybor[0]);
					List<Janus.Windows.EditControls.UIButton> przyciski = TestServer.Potomne(f).OfType<Janus.Windows.EditControls.UIButton>().ToList();
					widoczne &= przyciski.Count == 2 && przyciski.All(b => b.Right <= f.ClientSize.Width);
					// With no matching role selected, the window is cancelled. Otherwise the
					// button named in `wybor[1]` is clicked, which can also be "Anuluj".
					przyciski.Single(b => b.Text == (lista.SelectedItem == null ? "Anuluj" : wybor[1])).PerformClick();
					return true;
				}
				if (f is global::Widok.Sprawozdania.WyborEksportuPDF)
				{
					((RadioButton)f.Controls.Find("_uiRadioButtonWszystkie", true)[0]).Checked = true;
					((Janus.Windows.EditControls.UIButton)f.Controls.Find("_uiOKButton", true)[0]).PerformClick();
					return true;
				}
				if (f.Text != "Browse For Folder")
					return false;
				// The folder path is set on the FolderBrowserDialog found through the form's
				// private fields, and then the form's OK button is clicked.
				f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Select(p => p.GetValue(f)).OfType<FolderBrowserDialog>().Single().SelectedPath = katalog;
				TestServer.Potomne(f).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
				return true;
			};
			try
			{
				Control lista = Uzupelnij("2024");
				SlownikHelper sh = SlownikHelper.GetInstance();
				Guid sp1 = Guid.Empty;
				// SP-1 is handled first, so `sp1` keeps its ID. The same signing steps then run
				// for Rb-27s.
				foreach (string kod in new[] { "SP-1", "Rb-27s" })
				{
					SqlCommand cmd = new SqlCommand("SELECT spr_ID FROM sb_Sprawozdanie WHERE spr_oks_ID = @okres AND spr_Jednostkowe = 1 AND spr_TypSprawozdania_slo_ID = @typ", AbstractMSSQLWrapper.Connection);
					cmd.Parameters.AddWithValue("@okres", _okres);
					cmd.Parameters.AddWithValue("@typ", sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, kod));
					Guid id = (Guid)cmd.ExecuteScalar();
					sp1 = sp1 == Guid.Empty ? id : sp1;
					Control ekran = OtworzZListy(lista, id);
					// The report must be "Do podpisu" and saved before signing. The assertion
					// below checks that no message says the status blocks signature management.
					Status(ekran, "Do podpisu");
					Polecenie(ekran, "_uiZapisz");
					_komunikaty.Clear();
					// Wójt najpierw zamyka okno roli przyciskiem Anuluj: sprawozdanie nie zostaje przez niego podpisane.
					foreach (Tuple<X509Certificate2, string, string> krok in new[] { Tuple.Create(skarbnik, "Skarbnik", "OK"),
						Tuple.Create(wojt, "Skarbnik", "Anuluj"), Tuple.Create(wojt, "Kierownik Jednostki", "OK"), Tuple.Create(skarbnik, "Skarbnik", "OK") })
					{
						podpisujacy = krok.Item1;
						wybor = new[] { krok.Item2, krok.Item3 };
						Kliknij(ekran, "Podpisz");
					}
					// "Wszystkie" is checked so "Weryfikuj" verifies every signature. No message
					// may then report a failed verification.
					TestServer.Potomne(ekran).OfType<Janus.Windows.EditControls.UICheckBox>().Single(c => c.Text == "Wszystkie").Checked = true;
					Kliknij(ekran, "Weryfikuj");

					Assert.Single(_komunikaty, k => k.StartsWith("Sprawozdanie zostało już wcześniej podpisane przy użyciu tego certyfikatu !"));
					Assert.DoesNotContain(_komunikaty, k => k == "Status sprawozdania nie pozwala na zarządzanie jego podpisami." || k.Contains("nie przeszedł weryfikacji"));
					cmd = new SqlCommand(@"SELECT pxs_SubjectShort, slo_Nazwa, pxs_Valid FROM ad_PodpisXades JOIN ad_Slownik ON slo_ID = pxs_Role_slo_ID
						WHERE pxs_Sprawozdanie_spr_ID = @id ORDER BY pxs_SubjectShort", AbstractMSSQLWrapper.Connection);
					cmd.Parameters.AddWithValue("@id", id);
					DataTable podpisy = new DataTable();
					new SqlDataAdapter(cmd).Fill(podpisy);
					// Exactly two stored signatures, each marked valid, ordered by short subject
					// and paired with its role name.
					Assert.Equal(new[] { "Anna Wójt: Kierownik Jednostki True", "Jan Skarbnik: Skarbnik True" }, podpisy.Rows.Cast<DataRow>().Select(r => r[0] + ": " + r[1] + " " + r[2]));
				}
				// Raport SP-1 podpisanego PDF: wiersze części sprawozdania.
				SqlCommand wiersze = new SqlCommand(@"SELECT (SELECT COUNT(*) FROM sb_SP1na WHERE sp1na_spr_ID = @id) + (SELECT COUNT(*) FROM sb_SP1ra WHERE sp1ra_spr_ID = @id)
					+ (SELECT COUNT(*) FROM sb_SP1la WHERE sp1la_spr_ID = @id)", AbstractMSSQLWrapper.Connection);
				wiersze.Parameters.AddWithValue("@id", sp1);
				Assert.Equal(Convert.ToInt32(wiersze.ExecuteScalar()), dane.Tables["Tabela"].Rows.Count);
				Assert.NotEmpty(dane.Tables["Tabela"].Rows);
				// Eight role windows = 4 "Podpisz" clicks × 2 reports, each offering the same two
				// roles.
				Assert.Equal(Enumerable.Repeat("Kierownik Jednostki|Skarbnik", 8), role);
				Assert.True(widoczne);

				// Export runs from the period list, so its tab is selected first. The export
				// dialog chooses all reports and the folder browser returns `katalog`.
				Zakladki.SelectedTab = (TabPage)lista.Parent;
				Polecenie(lista, "_uiEksportPDF");

				Assert.Contains("Zapisano pliki PDF podpisanych sprawozdań: 1.", _komunikaty);
				PDFSignDll.PDFSign pdf = new PDFSignDll.PDFSign(null);
				pdf.LoadPDFDocument(Assert.Single(Directory.GetFiles(katalog)));
				// The PDF must carry both signatures in signing order, the treasurer's first.
				Assert.Equal(new[] { skarbnik.Subject, wojt.Subject }, pdf.DocumentProperties.DigitalSignatures.Select(p => p.DigitalSignatureCertificate.Subject));
				// Oba podpisy ważne: CMS każdego sprawdzony na bajtach jego /ByteRange.
				byte[] plik = File.ReadAllBytes(Directory.GetFiles(katalog)[0]);
				// Code page 28591 maps each byte to one character, so offsets in the string equal
				// byte offsets in the file.
				string tekst = Encoding.GetEncoding(28591).GetString(plik);
				// Each `/ByteRange [a b c d]` names the signed bytes a..a+b and c..c+d. The gap
				// between them holds the hex `/Contents` value, and two signatures give two
				// matches.
				MatchCollection zakresy = Regex.Matches(tekst, @"/ByteRange\s*\[\s*(\d+)\s+(\d+)\s+(\d+)\s+(\d+)\s*\]");
				Assert.Equal(2, zakresy.Count);
				foreach (Match z in zakresy)
				{
					int[] r = Enumerable.Range(1, 4).Select(i => int.Parse(z.Groups[i].Value)).ToArray();
					// The hex text lies between the '<' at offset b and the '>' before offset c.
					// For ranges [0, 1000, 9000, 500] it is characters 1001 to 8998, length 9000 −
					// 1000 − 2 = 7998.
					string hex = tekst.Substring(r[1] + 1, r[2] - r[1] - 2);
					// A detached SignedCms over both signed ranges joined together. The hex is
					// then decoded pair by pair into the CMS bytes.
					SignedCms cms = new SignedCms(new ContentInfo(plik.Skip(r[0]).Take(r[1]).Concat(plik.Skip(r[2]).Take(r[3])).ToArray()), true);
					cms.Decode(Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray());
					// `CheckSignature(true)` checks each signature value only, without building
					// the certificate chain.
					cms.CheckSignature(true);
				}
			}
			finally
			{
				global::Velletec.Utils.ReportTool.ReportEngine.BeforeDataBind -= raport;
				Directory.Delete(katalog, true);
			}
		}

		[Fact]
		public void Kreator_Agreguj_sprawozdania_z_ekranu_listy_sumuje_Rb27s_dwoch_jednostek_w_zbiorczym()
		{
			List<Guid> jednostki = new List<Guid>();
			// Two budget units are inserted directly with the same REGON. Each gets the access
			// privilege, and the unit cache is rebuilt once after both.
			for (int i = 0; i < 2; i++)
			{
				Guid jednostka = Guid.NewGuid();
				TestServer.Sql(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_Regon, jst_Typ_slo_ID, jst_TypOdbiorcy_slo_ID, jst_DataOd)
					SELECT @jst, @jst, N'Szkoła', N'000123457', typ.slo_ID, odb.slo_ID, '20000101' FROM ad_Slownik typ, ad_Slownik odb
					WHERE typ.slo_ID = @typ AND odb.slo_ID = @odbiorca", "@jst", jednostka,
					"@typ", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JB"),
					"@odbiorca", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "JST"));
				Manager.Acl.LoggedUser.Role.SetInheritedPrivilege(global::DBWrapper.ACL.JednostkaOrganizacyjna.Dostep, AclPrivilege.Allow, jednostka);
				jednostki.Add(jednostka);
			}
			global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
			// Both unit reports are "Do podpisu" with amounts 100 and 250. The municipality's
			// collective report starts at 0 and stays in progress.
			Rb27s(jednostki[0], true, 100m, "DoPodpisu");
			Rb27s(jednostki[1], true, 250m, "DoPodpisu");
			Sprawozdanie zbiorcze = Rb27s(_gmina, false, 0m, "WTrakcieSporzadzania");
			Application.DoEvents();

			Control lista = Otworz("Sprawozdania", "Wszystko", "2024", "IV Kwartał");
			// The aggregation wizard runs from the fourth-quarter list and fills the collective
			// report: 100 + 250 = 350.
			Polecenie(lista, "_uiKreator,Model.Sprawozdania.Kreatory.AgregujSprawozdania");

			Assert.Equal(350m, Dochody(zbiorcze.ID, _typ));
		}

		/// <summary>
		/// Gmina z rejestrem i IV kwartałem 2025 od MF (RIO jej odbiorcą; wersja gminy ma jst_ID inny niż jst_ConstID, jak jednostka dodana
		/// na ekranie MF) dodaje na ekranie jednostek szkołę (JB, z okresem rachunku dochodów) i zakład (ZB): "Uzupełnij sprawozdania" daje
		/// szkole Rb-27S i Rb-34S, zakładowi Rb-30S, a gminie oba, własne i zbiorcze. Po dwie pozycje wpisane na ekranach Rb-30S zakładu
		/// i Rb-34S szkoły, w "Do podpisu", "Agreguj sprawozdania" sumuje w zbiorczych gminy, a pozycji Rb-27S szkoły, wpisanej na ekranie
		/// i w "W trakcie sporządzania", w zbiorczym gminy nie sumuje; zbiorcze Rb-30S gminy w "Do wysłania" idzie z listy paczki do RIO,
		/// która je odbiera i przetwarza z tymi samymi kwotami.
		/// </summary>
		[Fact]
		public void Rb30S_zakladu_i_Rb34S_szkoly_agregowane_w_zbiorczych_gminy_a_zbiorcze_Rb30S_odbiera_RIO()
		{
			// This class's timer and window are stopped, because the sending fixture brings its
			// own window and dialog timer. `_okno` is assigned from it before each later step.
			_odpowiedzi.Stop();
			_okno.Dispose();
			using (Wysylka wysylka = new Wysylka())
			{
				wysylka._odpowiedzi.Interval = 10;
				// The municipality comes from the MF register with `jst_ID` different from
				// `jst_ConstID`, as checked next. The RIO unit is returned as its recipient.
				global::Model.Administracja.JednostkaOrganizacyjna gmina = wysylka.RejestrGminyZMF(Guid.NewGuid(), false, out global::Model.Administracja.JednostkaOrganizacyjna rio);
				Assert.NotEqual(gmina.ID, gmina.ConstID);
				jstSelector.GetInstance().ZaznaczJednostki(new[] { gmina.ID, rio.ID });
				SlownikHelper sh = SlownikHelper.GetInstance();
				Guid kwartal = sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "4"), rb30s = sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-30s"),
					rb34s = sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-34s");
				// A 2025 fourth-quarter period is added through the period dialog, then sent from
				// the period list through the outbox.
				Control okresy = wysylka.Kliknij("Sprawozdania", "Lista okresów sprawozdawczych", "Wszystko");
				TestServer.Przycisk(okresy, "uiDodajButton");
				TestServer.Kontrolka<Janus.Windows.GridEX.EditControls.IntegerUpDown>(wysylka.Ekran, "_uiRokIntegerUpDown").Value = 2025;
				TestServer.Kontrolka<Janus.Windows.EditControls.UIComboBox>(wysylka.Ekran, "_uiOkresComboBox").SelectedValue = kwartal;
				TestServer.Przycisk(wysylka.Ekran, "uiOKButton");
				Wysylka.Wybierz(TestServer.Siatka(okresy), r => Convert.ToInt32(r["oks_Rok"]) == 2025);
				Wysylka.Polecenie(okresy, "_uiWyslijListe,Wyslij");
				TestServer.Przycisk(wysylka.Ekran, "_uiDoNadawczejButton");
				Wysylka.Polecenie(wysylka._okno, "_uiWyslij");

				// A new JST database receives the municipality, with its ID and constant ID kept
				// apart, and the RIO unit. The package definition and the received period messages
				// are read from here on.
				TestServer.CreateProgramDatabase("jst_" + Guid.NewGuid().ToString("N").Substring(0, 8));
				TestServer.Jednostka(gmina.ID, "Gmina testowa", "JST", gmina.ConstID);
				TestServer.Jednostka(rio.ConstID, "Regionalna Izba Obrachunkowa", "RIO");
				wysylka.Otworz(gmina.ConstID, Licencja.TypJednostkiEnum.JST, new JstFactory());
				_okno = wysylka._okno;
				wysylka.Paczka("Sprawozdania budżetowe", "RIO", "Sprawozdania budżetowe JST", kwartal, rb30s);
				Wysylka.Polecenie(_okno, "_uiOdbierz");
				// Two messages are received into the new database.
				Assert.Equal("Odebrano wiadomości: 2.", wysylka._komunikaty.Last());
				Guid szkola = JednostkaZEkranu(NowaJednostka("JB"), "990001010").ConstID, zaklad = JednostkaZEkranu(NowaJednostka("ZB"), "990001027").ConstID;
				OkresRachunkuSzkoly(szkola, "2025");
				Control lista = Uzupelnij("2025");
				// The list's period parameter gives the received period's ID, which all later
				// report lookups use.
				Guid okres = (Guid)((ListaSprawozdan)((global::Widok.Sprawozdania.ListaSprawozdanContent)lista).Lista).ParamOkresID;
				Assert.Equal(new[] { "Rb-30s", "Rb-30s", "Rb-34s", "Rb-34s" }, Sprawozdania(okres, gmina.ConstID).Where(k => k.StartsWith("Rb-3")));
				Assert.Contains("Rb-30s", Sprawozdania(okres, zaklad));
				Assert.Contains("Rb-34s", Sprawozdania(okres, szkola));
				Assert.Contains("Rb-27s", Sprawozdania(okres, szkola));

				string spr = "SELECT spr_ID FROM sb_Sprawozdanie WHERE spr_oks_ID = @okres AND spr_jst_ConstID = @jst AND spr_TypSprawozdania_slo_ID = @typ AND spr_Jednostkowe = @jednostkowe";
				// Amounts are typed as text with a comma decimal separator. The sums below print
				// in the same form.
				string[] pozycje = { "750 75023 401 0 5000 4200,50", "801 80101 421 0 3000 2750" };
				foreach (Tuple<Guid, Guid, string> jednostka in new[] { Tuple.Create(zaklad, rb30s, "rb30sb1_"), Tuple.Create(szkola, rb34s, "rb34sb1_") })
				{
					Control ekran = OtworzZListy(lista, (Guid)TestServer.Wartosc(spr, "@okres", okres, "@jst", jednostka.Item1, "@typ", jednostka.Item2, "@jednostkowe", true));
					// Only Rb-34S needs the paragraph-groups box before its positions are saved.
					if (jednostka.Item2 == rb34s)
						TestServer.Kontrolka<CheckBox>(ekran, "_uiGrupyParagrafowCheckBox").CheckState = CheckState.Checked;
					Janus.Windows.GridEX.GridEX siatka = TestServer.Kontrolka<Janus.Windows.GridEX.GridEX>(ekran, "_uiB1Grid");
					foreach (string[] wartosci in pozycje.Select(p => p.Split(' ')))
					{
						Polecenie(ekran, "_uiDodajWiersz");
						string[] kolumny = { "dz_ID", "roz_ID", "par_ID", "fp_ID", "P", "W" };
						for (int i = 0; i < kolumny.Length; i++)
							TestServer.Wpisz(siatka, jednostka.Item3 + kolumny[i], wartosci[i]);
					}
					Polecenie(ekran, "_uiZapisz");
					// Both unit reports move to "Do podpisu" after saving, so aggregation takes
					// them.
					Status(ekran, "Do podpisu");
				}
				Guid rb27s = sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27s");
				Control rb27sSzkoly = OtworzZListy(lista, (Guid)TestServer.Wartosc(spr, "@okres", okres, "@jst", szkola, "@typ", rb27s, "@jednostkowe", true));
				// The school's Rb-27S gets a position but stays in progress, so aggregation must
				// leave the collective Rb-27S empty.
				JednostkaJOTests.DodajPozycje(rb27sSzkoly, "rb27s", "DW", "756 75621 001 0 1000 900,25");
				Polecenie(rb27sSzkoly, "_uiZapisz");
				Wysylka.Polecenie(wysylka.Kliknij("Sprawozdania", "Lista sprawozdań", "Wszystko", "2025", "IV Kwartał"), "_uiKreator,Model.Sprawozdania.Kreatory.AgregujSprawozdania");
				// SUM over no rows returns NULL, so DBNull proves the collective Rb-27S got no
				// positions.
				Assert.Equal(DBNull.Value, TestServer.Wartosc(@"SELECT SUM(rb27s_DW) FROM sb_Rb27s INNER JOIN sb_Sprawozdanie ON spr_ID = rb27s_spr_ID
					WHERE spr_jst_ConstID = @id AND spr_Jednostkowe = 0", gmina.ConstID));

				Guid zbiorcze = (Guid)TestServer.Wartosc(spr, "@okres", okres, "@jst", gmina.ConstID, "@typ", rb30s, "@jednostkowe", false);
				// Pozycje części B sprawozdania i jej wiersz "ogółem": symbole klasyfikacji (opis wiersza), plan i wykonanie.
				Func<string, Guid, string[]> kwoty = (czesc, id) => UchwalyUzycieTests.Wiersze(string.Format(@"SELECT {0}1_Dzial + ' ' + {0}1_Rozdzial + ' ' + {0}1_Paragraf + ' '
					+ {0}1_FinPar, {0}1_P, {0}1_W FROM sb_{1}1 WHERE {0}1_spr_ID = @id UNION ALL SELECT sw_Opis, {0}2_P, {0}2_W FROM sb_{1}2
					INNER JOIN ad_SprawozdanieWiersz ON sw_ID = {0}2_sw_ID WHERE {0}2_spr_ID = @id AND sw_Symbol IS NULL", czesc.ToLower(), czesc), "@id", id).Rows.Cast<DataRow>()
					.Select(r => string.Format("{0} {1:0.00} {2:0.00}", r[0], r[1], r[2])).OrderBy(k => k, StringComparer.Ordinal).ToArray();
				// Each line equals the single unit's position, because only one unit reports each
				// type. The totals are 5000 + 3000 = 8000 and 4200.50 + 2750 = 6950.50.
				string[] sumy = { "750 75023 401 0 5000,00 4200,50", "801 80101 421 0 3000,00 2750,00" };
				Assert.Equal(sumy.Concat(new[] { "Koszty ogółem 8000,00 6950,50" }), kwoty("Rb30sb", zbiorcze));
				Assert.Equal(sumy.Concat(new[] { "Wydatki ogółem 8000,00 6950,50" }),
					kwoty("Rb34sb", (Guid)TestServer.Wartosc(spr, "@okres", okres, "@jst", gmina.ConstID, "@typ", rb34s, "@jednostkowe", false)));

				Control rb30sGminy = OtworzZListy(lista, zbiorcze);
				// Only the collective Rb-30S is set to "Do wysłania" before the package is
				// prepared, so exactly one message is sent.
				Status(rb30sGminy, "Do wysłania");
				Polecenie(rb30sGminy, "_uiZapisz");
				Control paczka = wysylka.Kliknij("Sprawozdania", "Lista sprawozdań", "Wszystko", "2025", "IV Kwartał", "Sprawozdania budżetowe");
				Wysylka.Polecenie(paczka, "_uiPrzygotujDoWyslania");
				TestServer.Przycisk(wysylka.Ekran, "_uiDoNadawczejButton");
				Wysylka.Polecenie(_okno, "_uiWyslij");
				Assert.Equal("Wysłano wiadomości: 1.", wysylka._komunikaty.Last());

				// A third database, set up as RIO, receives the package and processes it from the
				// inbox. The same query by the collective report's ID then returns the same
				// amounts.
				TestServer.CreateProgramDatabase("rio_" + Guid.NewGuid().ToString("N").Substring(0, 8));
				TestServer.Jednostka(rio.ConstID, "Regionalna Izba Obrachunkowa", "RIO");
				wysylka.Otworz(rio.ConstID, Licencja.TypJednostkiEnum.RIO, new RioFactory());
				_okno = wysylka._okno;
				wysylka.Paczka("Sprawozdania budżetowe", "RIO", "Sprawozdania budżetowe JST", kwartal, rb30s);
				Wysylka.Polecenie(_okno, "_uiOdbierz");
				Control odebrane = wysylka.Kliknij("Komunikacja", "Pokaż skrzynkę", "Skrzynka odbiorcza");
				Wysylka.Wybierz(TestServer.Siatka(odebrane), r => ((string)r["dn_Opis"]).Contains("Gmina testowa"));
				Wysylka.Polecenie(odebrane, "_uiPrzetworz");
				Assert.Equal(sumy.Concat(new[] { "Koszty ogółem 8000,00 6950,50" }), kwoty("Rb30sb", zbiorcze));
			}
		}

		/// <summary>
		/// Dysponent dotacji gminy w rejestrze jednostek MF (ta baza w edycji MF, jednostką licencji ministerstwo): wojewoda
		/// z częścią budżetową dodany na ekranie jednostek, wybrany w tabeli odbiorców na ekranie gminy, zapisany
		/// w ad_JednostkaOdbiorca; potem znów edycja JST gminy. Zwraca jst_ID wojewody.
		/// </summary>
		private Guid DysponentGminyZEkranuJednostekMF()
		{
			// A ministry unit of recipient type "DFST MF" becomes the licence unit. The
			// municipality gets a REGON and an address so its screen can be saved in the MF
			// edition.
			Guid ministerstwo = Guid.NewGuid();
			TestServer.Sql(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_TypOdbiorcy_slo_ID, jst_DataOd)
					SELECT @mf, @mf, N'Ministerstwo Finansów', slo_ID, '20000101' FROM ad_Slownik WHERE slo_ID = @dfst;
				INSERT INTO ad_Uzytkownicy (uz_ID, uz_ConstID, uz_Nazwa, uz_Typ) VALUES (NEWID(), @mf, N'Ministerstwo Finansów', 0);
				UPDATE ad_Jednostka SET jst_Regon = N'000123470', jst_AdrNazwa = N'Urząd Gminy', jst_AdrKodPocztowy = N'00-001', jst_AdrMiejscowosc = N'Testowo',
					jst_AdrUlica = N'Rynek 1' WHERE jst_ConstID = @gmina", "@gmina", _gmina, "@mf", ministerstwo, "@dfst", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "DFST MF"));
			// The window is reopened in the MF edition with the MF factory, so the units screen is
			// the MF register.
			Okno(ministerstwo, Licencja.TypJednostkiEnum.MF, new MfFactory());
			Control lista = Otworz("Administracja", "Jednostki");
			Kliknij(lista, "Dodaj");
			BestiaSzczegolyContentUI ekran = Assert.IsType<BestiaSzczegolyContentUI>(Zakladki.SelectedTab.Controls[0]);
			TestServer.Wpisz(ekran, "Nazwa", "Wojewoda Dolnośląski");
			JednostkaJOTests.Wybierz(ekran, "Typ odbiorcy", "JO");
			JednostkaJOTests.Wybierz(ekran, "Typ", "JB");
			foreach (string[] pole in new[] { new[] { "Część budżetowa", "85/02" }, new[] { "REGON", "000123464" }, new[] { "Kod województwa", "02" },
				new[] { "Kod powiatu", "00" }, new[] { "Kod gminy", "00" }, new[] { "Typ gminy", "0" }, new[] { "Typ powiatu", "0" }, new[] { "Adresat", "Wojewoda Dolnośląski" },
				new[] { "Kod pocztowy", "50-951" }, new[] { "Miejscowość", "Wrocław" }, new[] { "Adres", "pl. Powstańców Warszawy 1" } })
				TestServer.Wpisz(ekran, pole[0], pole[1]);
			// The start date is set through the enabled date picker labelled "Data od".
			TestServer.Dostepne<DateTimePicker>(ekran, "Data od").Value = new DateTime(2024, 1, 1);
			Polecenie(ekran, "_uiZapisz");
			global::Model.Administracja.JednostkaOrganizacyjna wojewoda = (global::Model.Administracja.JednostkaOrganizacyjna)ekran.Element;
			Assert.Empty(wojewoda.ErrorList.Cast<Error>().Select(b => b.ErrorMessage));

			// The units list tab is selected again so its grid shows the new unit, and the
			// municipality's row is opened with "Edytuj".
			Zakladki.SelectedTab = (TabPage)lista.Parent;
			Application.DoEvents();
			Janus.Windows.GridEX.GridEX siatka = (Janus.Windows.GridEX.GridEX)lista.Controls.Find("uiGrid", true)[0];
			siatka.CurrentRow = siatka.GetRows().Single(w => "Gmina testowa".Equals(w.GetValue(NameFactory.ad_Jednostka.Nazwa)));
			Kliknij(lista, "Edytuj");
			ekran = Assert.IsType<BestiaSzczegolyContentUI>(Zakladki.SelectedTab.Controls[0]);
			DataGridView odbiorcy = TestServer.Potomne(ekran).OfType<DataGridView>().Single();
			Polecenie(ekran, "_uiDodajWiersz");
			// The current cell moves to the constant ID column of the new recipient row. BeginEdit
			// then shows the combo box editor, where the unit is chosen by its exact name.
			odbiorcy.CurrentCell = odbiorcy.Rows[odbiorcy.CurrentCell.RowIndex].Cells[NameFactory.ad_Jednostka.ConstID];
			Assert.True(odbiorcy.BeginEdit(true));
			ComboBox dysponent = (ComboBox)odbiorcy.EditingControl;
			dysponent.SelectedIndex = dysponent.FindStringExact("Wojewoda Dolnośląski");
			Polecenie(ekran, "_uiZapisz");
			Assert.Empty(((global::Model.Administracja.JednostkaOrganizacyjna)ekran.Element).ErrorList.Cast<Error>().Select(b => b.ErrorMessage));

			DataTable zapisani = new DataTable();
			SqlCommand cmd = new SqlCommand(@"SELECT o.jst_Nazwa, o.jst_CzescBudzetowa, o.jst_KodMSWiA FROM ad_JednostkaOdbiorca INNER JOIN ad_Jednostka o ON o.jst_ConstID = jo_Odbiorca_jst_ConstID
				WHERE jo_Jednostka_jst_ConstID = @gmina ORDER BY o.jst_Nazwa", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@gmina", _gmina);
			new SqlDataAdapter(cmd).Fill(zapisani);
			// The trailing space comes from an empty `jst_KodMSWiA`: a DBNull value concatenates
			// as an empty string.
			Assert.Equal(new[] { "Wojewoda Dolnośląski 85/02 " }, zapisani.Rows.Cast<DataRow>().Select(w => w[0] + " " + w[1] + " " + w[2]));
			// The window switches back to the JST edition for the municipality before returning
			// the new unit's `jst_ID` (not its constant ID).
			Okno(_gmina, Licencja.TypJednostkiEnum.JST, new JstFactory());
			return wojewoda.ID;
		}

		/// <summary>
		/// Rb-ZN gminy w paczce okresu "Sprawozdania Rb-50 i Rb-ZN": dodane z menu paczki bez dysponenta nie zapisuje się
		/// (komunikat przy polu dysponenta); z kreatora "Rb-ZN" listy paczki, z gminą i jej dysponentem dotacji (wojewodą, odbiorcą
		/// gminy z rejestru jednostek MF) wybranymi na ekranie, zapisuje się w okresie.
		/// </summary>
		[Fact]
		public void Rb_ZN_z_paczki_okresu_zapisuje_sie_z_dysponentem_wybranym_na_ekranie()
		{
			Guid dysponent = DysponentGminyZEkranuJednostekMF();
			string[] paczka = { "Wszystko", "2024", "IV Kwartał", "Sprawozdania Rb-50 i Rb-ZN" };
			DrzewkoStaticNavigator nawigator = _okno.Nawigatory.Single(n => n.Caption == "Sprawozdania");
			TreeNode wezel = null;
			foreach (string nazwa in paczka)
				wezel = (wezel == null ? nawigator.Controls.OfType<TreeView>().Single().Nodes : wezel.Nodes).Cast<TreeNode>().Single(w => w.Text == nazwa);
			nawigator.PodajMenu(nawigator.PodajPozycje(wezel)).Items.Cast<ToolStripItem>().Single(p => p.Text == "Dodaj sprawozdanie Rb-ZN").PerformClick();
			Application.DoEvents();
			// The screen opened from the package menu must be the report screen with a grant
			// disposer field.
			Control ekran = Assert.IsType<global::Widok.Sprawozdania.AbstractContents.AbstractSprawozdanieDysponentContent>(Zakladki.SelectedTab.Controls[0]);
			// Data ostatniej wysyłki do Trezoru i „Pobierz UPO” widoczne: żadna kontrolka nad nimi ich nie zasłania.
			foreach (string nazwa in new[] { "_uiDataOstatniegoWyslaniaTrezorCalendar", "_uiBtnGetUPOTrezor" })
			{
				Control kontrolka = TestServer.Kontrolka<Control>(ekran, nazwa);
				Assert.DoesNotContain(kontrolka.Parent.Controls.Cast<Control>().TakeWhile(c => c != kontrolka), c => c.Visible && c.Bounds.IntersectsWith(kontrolka.Bounds));
			}
			Polecenie(ekran, "_uiZapisz");
			ErrorProvider ikonki = TestServer.Kontrolka<ErrorProvider>(ekran, "_uiErrorProvider");
			// A save without a disposer is rejected, and the message appears on the disposer
			// combo.
			Assert.Equal("Dysponent musi być określony !", ikonki.GetError(TestServer.Kontrolka<Control>(ekran, "_uiDysponentMultiColumnCombo")));

			Control lista = Otworz("Sprawozdania", paczka);
			Polecenie(lista, "_uiKreator,Model.Sprawozdania.Kreatory.DodajRbZN");
			ekran = Zakladki.SelectedTab.Controls[0];
			// The unit combo is a composite control, so its inner ComboBox is found among its
			// descendants.
			ComboBox jednostka = TestServer.Potomne(TestServer.Kontrolka<Control>(ekran, "_uiJednostkaBestiaJSTCombo")).OfType<ComboBox>().Single();
			jednostka.SelectedIndex = jednostka.FindStringExact("Gmina testowa");
			Janus.Windows.GridEX.EditControls.MultiColumnCombo dysponenci = TestServer.Kontrolka<Janus.Windows.GridEX.EditControls.MultiColumnCombo>(ekran, "_uiDysponentMultiColumnCombo");
			// The disposer is chosen by the Nazwa column of the combo's data rows.
			dysponenci.SelectedIndex = dysponenci.Items.Cast<DataRowView>().ToList().FindIndex(w => "Wojewoda Dolnośląski".Equals(w[NameFactory.ad_Jednostka.Nazwa]));
			Polecenie(ekran, "_uiZapisz");

			DataTable zapisane = new DataTable();
			SqlCommand cmd = new SqlCommand("SELECT spr_jst_ConstID, spr_DysponentDotacji_jst_ID FROM sb_Sprawozdanie WHERE spr_oks_ID = @okres AND spr_TypSprawozdania_slo_ID = @typ",
				AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@okres", _okres);
			cmd.Parameters.AddWithValue("@typ", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-ZN"));
			new SqlDataAdapter(cmd).Fill(zapisane);
			DataRow rbzn = Assert.Single(zapisane.Rows.Cast<DataRow>());
			// Exactly one Rb-ZN exists in the period. Its unit is the municipality's constant ID
			// and its disposer is the voivode's `jst_ID`.
			Assert.Equal(new object[] { _gmina, dysponent }, rbzn.ItemArray);
		}

		[Fact]
		public void Sprawozdanie_wyeksportowane_do_XML_z_ekranu_wraca_z_wartosciami_w_drugiej_bazie()
		{
			Control ekran = Otworz(Rb27s(_gmina, false, 123m, "DoPodpisu"));
			string plik = Path.Combine(Path.GetTempPath(), "sprawozdanie_" + Guid.NewGuid().ToString("N") + ".xml");
			// The file dialog for both export and import is answered with the same path, so the
			// import reads what the export wrote.
			_odpowiedz = f => TestServer.OknoPliku(f, plik);
			try
			{
				Polecenie(ekran, "_uiEksportXML");
				// The exported XML carries classification symbols and amounts with two decimals
				// and a dot separator.
				Assert.Contains("<Dzial>756</Dzial><Rozdzial>75621</Rozdzial><Paragraf>001</Paragraf><P4>0</P4><PL>1000.00</PL><DW>123.00</DW>", File.ReadAllText(plik));

				// A new database is created with the same municipality ID. The import then goes
				// into an empty collective report of a fresh period.
				Baza("bestia_sprawozdania_polecenia_import");
				Sprawozdanie puste = Rb27s(_gmina, false, 0m, "WTrakcieSporzadzania");
				ekran = Otworz(puste);
				Polecenie(ekran, "_uiImportXML");
				Polecenie(ekran, "_uiZapisz");

				Assert.Contains("Import zakończony prawidłowo.", _komunikaty);
				// After the import and save, the reloaded report holds the exported amount, 123.
				Assert.Equal(123m, Dochody(puste.ID, _typ));
			}
			finally
			{
				File.Delete(plik);
			}
		}

		/// <summary>
		/// Tekst wpisany w kwotę pozycji Rb-27S ("dwa tysiące" jako PL) siatka odrzuca raz i oddaje komórce dawną wartość: ani
		/// zapis, ani zmiana zakładki nie pokazują błędu znowu, sprawozdanie zapisuje się z dawną kwotą, a potem z wpisaną liczbą.
		/// </summary>
		[Fact]
		public void Tekst_w_kwocie_pozycji_Rb27S_odrzucony_raz_a_sprawozdanie_zapisuje_sie_z_dawna_kwota_i_potem_z_liczba()
		{
			Sprawozdanie sprawozdanie = Rb27s(_gmina, false, 123m, "WTrakcieSporzadzania");
			Control ekran = Otworz(sprawozdanie);
			Janus.Windows.GridEX.GridEX pozycje = TestServer.Siatka(ekran, "_uiPozycjeGrid");
			string plan = "SELECT rb27s_PL FROM sb_Rb27s WHERE rb27s_spr_ID = @id";
			// Typed text cannot be a decimal. The grid shows the parse message once and restores
			// the previous value, 1000.
			TestServer.Wpisz(pozycje, NameFactory.sb_Rb27s.PL, "dwa tysiące");
			Polecenie(ekran, "_uiZapisz");
			// Switching tabs away and back, then saving again, must not raise the message a second
			// time. The list asserts exactly one entry.
			Zakladki.SelectedIndex = 0;
			Zakladki.SelectedTab = (TabPage)ekran.Parent;
			Polecenie(ekran, "_uiZapisz");
			Assert.Equal(new[] { "Input string was not in a correct format." }, _komunikaty);
			Assert.Equal(1000m, TestServer.Wartosc(plan, sprawozdanie.ID));

			// A valid number replaces the plan, and the next save stores 2000.
			TestServer.Wpisz(pozycje, NameFactory.sb_Rb27s.PL, "2000");
			Polecenie(ekran, "_uiZapisz");
			Assert.Equal(2000m, TestServer.Wartosc(plan, sprawozdanie.ID));
		}

		[Fact]
		public void Korekta_i_kopia_w_innym_okresie_z_ekranu_sprawozdania_powstaja_w_bazie()
		{
			Sprawozdanie sprawozdanie = Rb27s(_gmina, false, 123m, "DoPodpisu");
			Control ekran = Otworz(sprawozdanie);
			// The correction opens in a new tab titled with its number, "Korekta nr 1".
			Polecenie(ekran, "_uiKorekta");
			Assert.Contains("Korekta nr 1", Zakladki.SelectedTab.Text);

			Guid kwartal2025 = (Guid)new SqlCommand("SELECT oks_ID FROM sb_OkresSprawozdawczy WHERE oks_Rok = 2025", AbstractMSSQLWrapper.Connection).ExecuteScalar();
			string kopie = "SELECT spr_ID FROM sb_Sprawozdanie WHERE spr_oks_ID = @okres AND spr_TypSprawozdania_slo_ID = @typ AND spr_jst_ID = @jst";
			// The count of municipality Rb-27S reports in the 2025 period before the copy, so the
			// test checks that exactly one is added.
			int przed = Wiersze(kopie, kwartal2025).Count;
			// Answers only the "Kopia sprawozdania" dialog, choosing the 2025 period in its
			// "okresy" combo and confirming with OK.
			_odpowiedz = delegate(Form f)
			{
				if (f.Text != "Kopia sprawozdania")
					return false;
				((ComboBox)f.Controls["okresy"]).SelectedValue = kwartal2025;
				f.DialogResult = DialogResult.OK;
				return true;
			};
			Polecenie(ekran, "_uiKopia");

			List<Guid> wKwartale = Wiersze(kopie, kwartal2025);
			Assert.Equal(przed + 1, wKwartale.Count);
			// The copy is the newest report in that period by report date, and it carries the
			// source's amount, 123.
			Assert.Equal(123m, Dochody(wKwartale.Last(), _typ));
			SqlCommand wersje = new SqlCommand("SELECT COUNT(*) FROM sb_Sprawozdanie WHERE spr_ConstID = @const AND spr_Wersja = 1", AbstractMSSQLWrapper.Connection);
			wersje.Parameters.AddWithValue("@const", sprawozdanie.ConstId);
			// Exactly one report with this constant ID has version 1, the correction made above.
			Assert.Equal(1, wersje.ExecuteScalar());
		}

		/// <summary>Sprawozdania Rb-27S gminy w okresie, od najstarszego zapisu.</summary>
		private List<Guid> Wiersze(string sql, Guid okres)
		{
			DataTable wynik = new DataTable();
			// ORDER BY is appended, so the SQL passed in must end with its WHERE clause. It binds
			// `@okres`, `@typ` as `_typ` and `@jst` as the municipality.
			SqlCommand cmd = new SqlCommand(sql + " ORDER BY spr_DataSprawozdania", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@okres", okres);
			cmd.Parameters.AddWithValue("@typ", _typ);
			cmd.Parameters.AddWithValue("@jst", _gmina);
			new SqlDataAdapter(cmd).Fill(wynik);
			return wynik.Rows.Cast<DataRow>().Select(w => (Guid)w[0]).ToList();
		}

		[Fact]
		public void Eksport_PDF_z_listy_zapisuje_podpisane_sprawozdania_wybrane_w_oknie_wg_daty_wplywu()
		{
			Guid[] typy = { _typ, SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-28s"),
				SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27zz") };
			Guid[] sprawozdania = new Guid[3];
			// Three collective reports of different types. Each is marked signed and given a
			// receipt date, and only the first two get a stored PDF.
			for (int i = 0; i < 3; i++)
			{
				SprawozdanieParameters sp = new SprawozdanieParameters { Okres_ID = _okres, Jst_ID = _gmina, CzySprawozdanieJednostkowe = false };
				Sprawozdanie sprawozdanie = Sprawozdanie.DzialajNaSprawozdaniu(KoniecRoku, Guid.NewGuid(), sp, typy[i], Sprawozdanie.rodzajAkcji.Podaj);
				Assert.True(sprawozdanie.ZapiszDane());
				sprawozdania[i] = sprawozdanie.ID;
				// Test data: the report signed and received on a day of its own (the third on the second's, without a stored PDF).
				TestServer.Sql(@"INSERT INTO ad_PodpisXades (pxs_ID, pxs_Sprawozdanie_spr_ID, pxs_Rejection) VALUES (NEWID(), @spr, 0);
					IF @i < 2 INSERT INTO sb_SprawozdaniePdf (spdf_spr_ID, spdf_Dane) VALUES (@spr, @pdf);
					UPDATE sb_Sprawozdanie SET spr_DataWyslaniaJST = @wplyw WHERE spr_ID = @spr", "@spr", sprawozdanie.ID, "@i", i,
					"@pdf", System.Text.Encoding.ASCII.GetBytes("%PDF-1.4 " + i), "@wplyw", new DateTime(2025, 1, 10 + Math.Min(i, 1)));
			}
			Application.DoEvents();
			string katalog = Path.Combine(Path.GetTempPath(), "pdf_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(katalog);
			_odpowiedz = delegate(Form f)
			{
				if (f is global::Widok.Sprawozdania.WyborEksportuPDF)
				{
					((Janus.Windows.CalendarCombo.CalendarCombo)f.Controls.Find("_uiCalComboDataSpr", true)[0]).Value = new DateTime(2025, 1, 11);
					((Janus.Windows.EditControls.UIButton)f.Controls.Find("_uiOKButton", true)[0]).PerformClick();
					return true;
				}
				if (f.Text != "Browse For Folder")
					return false;
				f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Select(p => p.GetValue(f)).OfType<FolderBrowserDialog>().Single().SelectedPath = katalog;
				TestServer.Potomne(f).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
				return true;
			};
			try
			{
				Control lista = Otworz("Sprawozdania", "Wszystko", "2024", "IV Kwartał");
				Assert.IsType<global::Widok.Sprawozdania.ListaSprawozdanContent>(lista);
				Polecenie(lista, "_uiEksportPDF");

				// One file is written, containing the second report's bytes "%PDF-1.4 1", and its
				// name includes the period and the Rb-28s type.
				Assert.Contains("Zapisano pliki PDF podpisanych sprawozdań: 1.", _komunikaty);
				string pdf = Assert.Single(Directory.GetFiles(katalog));
				Assert.Equal("%PDF-1.4 1", File.ReadAllText(pdf));
				Assert.Contains("[IVKwartal][Rb-28s]", pdf);
			}
			finally
			{
				Directory.Delete(katalog, true);
			}
		}
	}
}
