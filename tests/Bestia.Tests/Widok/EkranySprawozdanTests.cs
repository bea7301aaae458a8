/*
 * UI tests that build a program database, open report screens through the program's object viewer
 * or through the Edit button of the period's report list, and drive their grids, check boxes,
 * wizards and file buttons. Each test then checks what was saved by querying the database
 * directly. The private helpers insert units, find generated reports, open screens into the main
 * form's selected tab, click the save toolbar item or send a real mouse click. Each helper calls
 * Application.DoEvents so event handlers finish before the next assertion. The Database collection
 * keeps these tests from running in parallel on the shared connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bestia.Tests.Model;
using DBWrapper.ACL;
using Model.Administracja;
using Model.Common;
using Model.Sprawozdania;
using PelveVia.Ui;
using Velletec.Library.DbWrapper;
using Velletec.Library.Grid;
using Velletec.Library.UserAccess;
using Widok.Common;
using Xunit;
using NameFactory = DBWrapper.NameFactory;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Ekrany sprawozdań z siatkami części, które same nazywają, otwarte przeglądarką programu za krokiem licencji
	/// gminy: Rb-UZ i Rb-28S gminy i Rb-30S jej zakładu budżetowego wygenerowane dla kwartału MF, Rb-34S nowe; Rb-27S i Rb-28S z planem
	/// pobranym z uchwały.
	/// </summary>
	[Collection("Database")]
	public class EkranySprawozdanTests
	{
		/// <summary>
		/// Inserts a unit and a matching user row in one batch over the shared connection. The new
		/// GUID serves as both ID and constant ID, so lookups by either column find the unit.
		/// </summary>
		private static Guid Jednostka(string nazwa, string typ, object nadrzedna)
		{
			Guid jst = Guid.NewGuid();
			// The unit is active from a fixed start date and is not marked for liquidation. The
			// user row takes the unit's GUID as its constant ID.
			SqlCommand cmd = new SqlCommand(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_Typ_slo_ID, jst_TypOdbiorcy_slo_ID, jst_JednostkaNadrzedna_jst_ID, jst_PodlegaLikwidacji, jst_DataOd)
				VALUES (@jst, @jst, @nazwa, @typ, @odbiorca, @nadrzedna, 0, '20000101')
				INSERT INTO ad_Uzytkownicy (uz_ID, uz_ConstID, uz_Nazwa, uz_Typ) VALUES (NEWID(), @jst, @nazwa, 0)", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@jst", jst);
			cmd.Parameters.AddWithValue("@nazwa", nazwa);
			// Type and recipient type are stored as dictionary GUIDs resolved from their codes.
			// The recipient type is always the JST entry.
			cmd.Parameters.AddWithValue("@typ", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, typ));
			cmd.Parameters.AddWithValue("@odbiorca", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "JST"));
			// A null parent is stored as DBNull, giving a top-level unit. The budgetary plant
			// passes the municipality's GUID here.
			cmd.Parameters.AddWithValue("@nadrzedna", nadrzedna ?? DBNull.Value);
			cmd.ExecuteNonQuery();
			return jst;
		}

		/// <summary>Sprawozdanie typu wygenerowane dla jednostki w okresie.</summary>
		private static Sprawozdanie Wygenerowane(Guid okres, string typ, Guid jst)
		{
			// Finds the unit-level report of the given type code for the period and unit. If none
			// was generated, ExecuteScalar yields null and the Guid unboxing below throws, so the
			// test fails at this lookup.
			SqlCommand cmd = new SqlCommand(@"SELECT spr_ID FROM sb_Sprawozdanie INNER JOIN ad_Slownik ON slo_ID = spr_TypSprawozdania_slo_ID
				WHERE spr_oks_ID = @id AND slo_Kod = @typ AND spr_jst_ConstID = @jst AND spr_Jednostkowe = 1", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@id", okres);
			cmd.Parameters.AddWithValue("@typ", typ);
			cmd.Parameters.AddWithValue("@jst", jst);
			// The report is loaded with a fixed year-end date and the dictionary GUID of the same
			// type code.
			return Sprawozdanie.PodajKonkretneSprawozdanie(new DateTime(2024, 12, 31), (Guid)cmd.ExecuteScalar(), SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, typ));
		}

		/// <summary>
		/// Shows the report through the program viewer and pumps messages so the screen gets built.
		/// It then returns the first control of the main form's selected tab, where the viewer
		/// places the screen.
		/// </summary>
		private static Control Otworz(AbstractMainForm okno, Sprawozdanie sprawozdanie)
		{
			BestiaObjectViewer.DisplayObject(sprawozdanie);
			Application.DoEvents();
			// The cast assumes the main form's first control is its TabControl.
			return ((TabControl)okno.Controls[0]).SelectedTab.Controls[0];
		}

		/// <summary>
		/// Searches every tool strip under the screen for the item named _uiZapisz and clicks it.
		/// First throws if the screen has no such item.
		/// </summary>
		private static void Zapisz(Control ekran)
		{
			TestServer.Potomne(ekran).OfType<ToolStrip>().SelectMany(pasek => pasek.Items.Cast<ToolStripItem>()).First(p => p.Name == "_uiZapisz").PerformClick();
			// Pumps messages so the save handlers finish before the caller reads the database.
			Application.DoEvents();
		}

		/// <summary>
		/// Kliknięcie myszą w środek pola, całego widocznego w swoim rodzicu: komunikaty przycisku myszy (jak od serwera X) do kontrolki,
		/// którą w tym punkcie okna znajduje zejście od okna przez kontrolki potomne.
		/// </summary>
		private static void Kliknij(Form okno, Control pole)
		{
			// The whole field must lie inside its parent's client area. Otherwise its centre could
			// be clipped or land on another control, and the test fails here, printing both
			// rectangles.
			Assert.True(pole.Parent.ClientRectangle.Contains(pole.Bounds), pole.Bounds + " poza " + pole.Parent.ClientRectangle);
			// The click point is the field's centre in screen coordinates, so it can be converted
			// into each ancestor's client coordinates.
			Point punkt = pole.PointToScreen(new Point(pole.Width / 2, pole.Height / 2));
			Control trafiona = okno;
			// Descends from the window through the visible children at that point until no deeper
			// child is hit.
			for (Control dziecko; (dziecko = trafiona.GetChildAtPoint(trafiona.PointToClient(punkt), GetChildAtPointSkip.Invisible)) != null; )
				trafiona = dziecko;
			// The deepest hit must be the field itself. A control covering it fails the test
			// instead of receiving the click.
			Assert.Same(pole, trafiona);
			Point wKontrolce = trafiona.PointToClient(punkt);
			// Invokes the protected WndProc by reflection with button-down, then button-up. Down
			// carries wParam 1 and up carries 0. lParam packs Y in the high word and X in the low
			// word: a point (40, 10) gives 10 << 16 | 40 = 655400.
			foreach (int komunikat in new[] { 0x201, 0x202 })
				typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(trafiona,
					new object[] { Message.Create(trafiona.Handle, komunikat, (IntPtr)(komunikat == 0x201 ? 1 : 0), (IntPtr)(wKontrolce.Y << 16 | wKontrolce.X)) });
			Application.DoEvents();
		}

		/// <summary>Jednostkowe sprawozdanie typu z listy sprawozdań okresu otwarte przyciskiem Edytuj; id: jego identyfikator.</summary>
		private static Control Edytuj(Control lista, string typ, out Guid id)
		{
			// The list must sit directly on a tab page of a tab control. That page is brought to
			// the front before its grid and button are used.
			TabControl zakladki = (TabControl)lista.Parent.Parent;
			zakladki.SelectedTab = (TabPage)lista.Parent;
			Janus.Windows.GridEX.GridEX siatka = TestServer.Siatka(lista);
			// Single needs exactly one row whose type cell text equals the code and whose
			// unit-level flag is true. A missing or repeated report fails the test.
			siatka.CurrentRow = siatka.GetRows().Single(w => typ.Equals(w.Cells[NameFactory.sb_Sprawozdanie.TypSprawozdania_slo_ID].Text) && true.Equals(w.Cells[NameFactory.sb_Sprawozdanie.Jednostkowe].Value));
			// The report's ID is taken from the current row before Edit is clicked, so callers can
			// query its saved data.
			id = (Guid)siatka.CurrentRow.Cells[NameFactory.sb_Sprawozdanie.ID].Value;
			((IButtonControl)TestServer.Potomne(lista).First(b => b is IButtonControl && b.Text == "Edytuj")).PerformClick();
			Application.DoEvents();
			// After Edit, the screen is the first control of whichever tab the tab control then
			// selects.
			return zakladki.SelectedTab.Controls[0];
		}

		/// <summary>
		/// The name of the DataTable behind a grid tells which report part it shows. The cast needs
		/// the grid to be bound to a DataView.
		/// </summary>
		private static string Tabela(Grid siatka)
		{
			return ((DataView)siatka.DataSource).Table.TableName;
		}

		/// <summary>
		/// Checks that generated Rb-UZ, Rb-30S and Rb-28S screens, and a new Rb-34S, open with
		/// their part grids bound, and that an edited currency amount and the Rb-28S detail level
		/// are saved.
		/// </summary>
		[Fact]
		public void Sprawozdania_RbUZ_Rb30s_i_Rb34s_otwieraja_sie_z_czesciami_a_kwota_struktury_walutowej_i_szczegolowosc_Rb28s_zapisuja_sie()
		{
			TestServer.CreateProgramDatabase("bestia_ekrany_sprawozdan");
			// The municipality is top-level and the plant is its child, so the period yields
			// reports for both.
			Guid gmina = Jednostka("Gmina testowa", "G", null), zaklad = Jednostka("Zakład testowy", "ZB", gmina);
			// The licence is set for the municipality as a JST, and its factory is installed
			// before login.
			LicencjaTestowa.Ustaw(gmina, Licencja.TypJednostkiEnum.JST);
			LicencjaTestowa.UstawFabryke(new JstFactory());
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			// Grants inherited access to both units; without it they would not be selectable in
			// the session.
			foreach (Guid jst in new[] { gmina, zaklad })
				Manager.Acl.LoggedUser.Role.SetInheritedPrivilege(global::DBWrapper.ACL.JednostkaOrganizacyjna.Dostep, AclPrivilege.Allow, jst);
			// Rebuilds the unit cache after the direct inserts so the new units are visible to the
			// program.
			global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
			LicencjaTestowa.WybierzJednostkiSesji();
			jstSelector.GetInstance().ZaznaczWszystkie();
			// The program's start subscribes to its notification channels; a saved period notifies the report tree.
			Notifier.Instance.SubscribeToAllChannels();
			// Quarter code "4" of the year; after this save, the lookups below expect the period's
			// reports to exist.
			OkresMF okres = new OkresMF();
			okres.Rok = 2024;
			okres.OkresSpr = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "4");
			Assert.True(okres.ZapiszDane());

			// Declared outside the using block so the saved amount can be checked after the window
			// is disposed.
			Guid a1;
			using (AbstractMainForm okno = new AbstractMainForm())
			{
				okno.Show();
				Control rbUZ = Otworz(okno, Wygenerowane(okres.ID, "Rb-UZ", gmina));
				Assert.IsType<global::Widok.Sprawozdania.RbUZContent_3>(rbUZ);
				Grid waluty = TestServer.Kontrolka<Grid>(rbUZ, "_uiStrukturaWalutowaGrid");
				Assert.Equal("Rb-UZ_StrukturaWalutowa", Tabela(waluty));
				// The PLZ column must carry the caption PLN.
				Assert.Equal("PLN", waluty.RootTable.Columns[NameFactory.sb_RbUZsw.PLZ].Caption);
				Assert.Equal("Rb-UZ_StrukturaTerminowaC4", Tabela(TestServer.Kontrolka<Grid>(rbUZ, "_uiStrukturaTerminowaC4Grid")));
				DataView wiersze = (DataView)waluty.DataSource;
				// Finds the view position of the row with symbol A1; Single requires exactly one.
				int pozycja = Enumerable.Range(0, wiersze.Count).Single(i => (string)wiersze[i][NameFactory.ad_SprawozdanieWiersz.Symbol] == "A1");
				a1 = (Guid)wiersze[pozycja]["rbuzsw_ID"];
				waluty.MoveTo(pozycja);
				waluty.CurrentColumn = waluty.RootTable.Columns[NameFactory.sb_RbUZsw.PLZ];
				Assert.True(waluty.BeginEdit());
				waluty.EditControl.Text = "17";
				// UpdateData commits the typed 17 into the bound row before the toolbar save runs.
				Assert.True(waluty.UpdateData());
				Zapisz(rbUZ);

				// Rb-30S belongs to the plant, not the municipality.
				Control rb30s = Otworz(okno, Wygenerowane(okres.ID, "Rb-30s", zaklad));
				Assert.IsType<global::Widok.Sprawozdania.Rb30sContent_2>(rb30s);
				Assert.Equal("Rb-30s_KosztyPozycje", Tabela(TestServer.Kontrolka<Grid>(rb30s, "_uiB1Grid")));

				// Rb-28S of a year with paragraph groups saves once its detail level is chosen.
				Sprawozdanie rb28s = Wygenerowane(okres.ID, "Rb-28s", gmina);
				Control ekranRb28s = Otworz(okno, rb28s);
				Assert.IsType<global::Widok.Sprawozdania.Rb28sContent_6>(ekranRb28s);
				TestServer.Kontrolka<CheckBox>(ekranRb28s, "_uiGrupyParagrafowCheckBox").CheckState = CheckState.Checked;
				Zapisz(ekranRb28s);
				// The checked box must come back as a true flag on the report row.
				Assert.Equal(true, TestServer.Wartosc("SELECT spr_DostepneGrupyParagrafow FROM sb_Sprawozdanie WHERE spr_ID = @id", rb28s.ID));

				// Rb-34S is not generated for the period. It is built on demand with a new GUID
				// and the Podaj action for the unit-level report of the municipality.
				SprawozdanieParameters parametry = new SprawozdanieParameters { Okres_ID = okres.ID, Jst_ID = gmina, CzySprawozdanieJednostkowe = true };
				Control rb34s = Otworz(okno, Sprawozdanie.DzialajNaSprawozdaniu(new DateTime(2024, 12, 31), Guid.NewGuid(), parametry,
					SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-34s"), Sprawozdanie.rodzajAkcji.Podaj));
				Assert.IsType<global::Widok.Sprawozdania.Rb34sContent_2>(rb34s);
				Assert.Equal("Rb-34s_WydatkiPozycje", Tabela(TestServer.Kontrolka<Grid>(rb34s, "_uiB1Grid")));
			}
			// The window is disposed by now, so these reads see only what the save wrote.
			Assert.Equal(17m, TestServer.Wartosc("SELECT rbuzsw_PLZ FROM sb_RbUZsw WHERE rbuzsw_ID = @id", a1));
			// Joins through A1's report ID to row A of the same report, which must hold 17 in its
			// O column after the save.
			Assert.Equal(17m, TestServer.Wartosc("SELECT a.rbuzsw_O FROM sb_RbUZsw a INNER JOIN sb_RbUZsw a1 ON a1.rbuzsw_spr_ID = a.rbuzsw_spr_ID INNER JOIN ad_SprawozdanieWiersz ON sw_ID = a.rbuzsw_sw_ID WHERE a1.rbuzsw_ID = @id AND sw_Symbol = 'A'", a1));
		}

		/// <summary>
		/// Rb-27S i Rb-28S gminy za IV kwartał 2026, uzupełnione z drzewka i otwarte z listy; budżet (075=2000, 421=800) i zmiana
		/// (002=300, 430=150), obie uchwalone na swoich ekranach, pozycje bez czwartej cyfry. "Pobierz plan z uchwały" na Rb-27S
		/// z pozycją 002 (plan 100) wpisaną na ekranie, uruchomione dwa razy, daje po jednym wierszu pozycji z planem uchwały;
		/// na Rb-28S uruchomione zaraz po wyborze szczegółowości (paragrafy, jak w uchwale) kliknięciem jej pola, widocznego w nagłówku
		/// okna o wielkości, z jaką się otwiera, bez zapisu i bez zmiany fokusu,
		/// bierze ten wybór i daje wiersze wydatków uchwały. Oba zapisane w bazie.
		/// </summary>
		[Fact]
		public void Pobierz_plan_z_uchwaly_daje_Rb27S_po_wierszu_pozycji_i_Rb28S_zaraz_po_wyborze_szczegolowosci()
		{
			// The fixture supplies the database, the main window, captured messages and dialog
			// answers; disposing it ends the scenario.
			using (UchwalyUzycieTests u = new UchwalyUzycieTests())
			{
				u.Baza("bestia_rb27s_plan_z_uchwaly", Guid.NewGuid(), () => RegulyISzablonyImportuTests.Kwartal(2026, "4"));
				u.SkonfigurujUklad();
				// The first resolution is the budget, the second its amendment; the numbers are
				// sequence, paragraph and amount pairs.
				u.NowaUchwala("I/3/2026", "Uchwała budżetowa", 1, "075", "2000", "421", "800");
				u.NowaUchwala("II/9/2026", "Uchwała zmieniająca", 2, "002", "300", "430", "150");
				// Both resolutions must be adopted for the wizards to take their plan.
				u.UstawStatus("I/3/2026", "Uchwalony");
				u.UstawStatus("II/9/2026", "Uchwalony");
				Control lista = TestServer.Kliknij(u._okno, "Sprawozdania", "Uzupełnij sprawozdania", "Wszystko", "2026", "IV Kwartał");
				Guid id = Guid.Empty;
				// Edytuj writes the opened report's ID into the captured local through out, so the
				// row queries always read the report opened last.
				Func<string, Control> otworz = typ => Edytuj(lista, typ, out id);
				// Each result row becomes space-joined values, with decimals rounded to whole
				// numbers: 300.00 becomes "300".
				Func<string, string[]> wiersze = sql => UchwalyUzycieTests.Wiersze(sql, "@id", id).Rows.Cast<DataRow>().Select(w => string.Join(" ", w.ItemArray.Select(v => v is decimal ? ((decimal)v).ToString("0") : v))).ToArray();
				Control ekran = otworz("Rb-27s");
				Janus.Windows.GridEX.GridEX pozycje = TestServer.Kontrolka<Janus.Windows.GridEX.GridEX>(ekran, "_uiPozycjeGrid");
				UchwalyUzycieTests.Polecenie(ekran, "_uiDodajWiersz");
				// Adds paragraph 002 with plan 100 in section 801, chapter 80101 before the wizard
				// runs, so the wizard must replace it, not add a second row.
				foreach (string[] komorka in new[] { new[] { "dz_ID", "801" }, new[] { "roz_ID", "80101" }, new[] { "par_ID", "002" }, new[] { "PL", "100" } })
					TestServer.Wpisz(pozycje, "rb27s_" + komorka[0], komorka[1]);
				Assert.True(pozycje.UpdateData());
				u._komunikaty.Clear();
				// Running the wizard twice must still leave one row per paragraph: 002 takes 300
				// from the amendment and 075 takes 2000 from the budget.
				UchwalyUzycieTests.Polecenie(ekran, "_uiKreator,Model.Sprawozdania.Kreatory.PobierzPlanDoRb27SzUchwaly");
				UchwalyUzycieTests.Polecenie(ekran, "_uiKreator,Model.Sprawozdania.Kreatory.PobierzPlanDoRb27SzUchwaly");
				UchwalyUzycieTests.Polecenie(ekran, "_uiZapisz");
				Assert.Null(u._blad);
				Assert.Equal(new[] { "Pobrano dane planistyczne.", "Pobrano dane planistyczne." }, u._komunikaty);
				Assert.Equal(new[] { "801 80101 002 300", "801 80101 075 2000" }, wiersze("SELECT rb27s_Dzial, rb27s_Rozdzial, rb27s_Paragraf, rb27s_PL FROM sb_Rb27s WHERE rb27s_spr_ID = @id ORDER BY rb27s_Paragraf"));

				ekran = otworz("Rb-28s");
				u._komunikaty.Clear();
				CheckBox szczegolowosc = TestServer.Kontrolka<CheckBox>(ekran, "_uiGrupyParagrafowCheckBox");
				// Clicks until the box is unchecked. The cap of three stops the loop if clicks
				// have no effect, and the assertion below then fails.
				for (int klikniecie = 0; klikniecie < 3 && szczegolowosc.CheckState != CheckState.Unchecked; klikniecie++)
					Kliknij(u._okno, szczegolowosc);
				Assert.Equal(CheckState.Unchecked, szczegolowosc.CheckState);
				// Runs without a save or focus change in between, so the wizard must read the
				// detail level straight from the box.
				UchwalyUzycieTests.Polecenie(ekran, "_uiKreator,Model.Sprawozdania.Kreatory.PobierzPlanDoRb28SzUchwaly");
				UchwalyUzycieTests.Polecenie(ekran, "_uiZapisz");
				Assert.Null(u._blad);
				Assert.Equal(new[] { "Pobrano dane planistyczne." }, u._komunikaty);
				// The unchecked box must be stored as a false flag.
				Assert.Equal(false, TestServer.Wartosc("SELECT spr_DostepneGrupyParagrafow FROM sb_Sprawozdanie WHERE spr_ID = @id", id));
				// Only the expense paragraphs 421 and 430 of the two resolutions appear.
				Assert.Equal(new[] { "801 80101 421 800", "801 80101 430 150" }, wiersze("SELECT rb28s_Dzial, rb28s_Rozdzial, rb28s_Paragraf, rb28s_PL FROM sb_Rb28s WHERE rb28s_spr_ID = @id ORDER BY rb28s_Paragraf"));
			}
		}

		/// <summary>
		/// F-Inf zakładu budżetowego gminy za IV kwartał 2024, uzupełnione z drzewka i otwarte z listy: plik, który nie jest PDF-em, odrzucony
		/// komunikatem; PDF (1,5 MB) wczytany przyciskiem załącznika pokazuje swoją wielkość i zapisuje się ze sprawozdaniem; sprawozdanie otwarte
		/// ponownie pokazuje wielkość zapisanego pliku i zapisuje go na dysk bajt w bajt.
		/// </summary>
		[Fact]
		public void FInf_jednostki_wczytuje_plik_PDF_pokazuje_jego_wielkosc_i_zapisuje_go_na_dysk()
		{
			// A unique temporary folder keeps parallel or repeated runs apart; the finally block
			// deletes it.
			string katalog = Path.Combine(Path.GetTempPath(), "finf_" + Guid.NewGuid().ToString("N")), pdf = Path.Combine(katalog, "informacja.pdf");
			Directory.CreateDirectory(katalog);
			// A minimal PDF padded with 1572864 '%' characters, which is 1.5 × 1024 × 1024. The
			// ASCII text is one byte per character, so the label rounds to 1,50 MB.
			File.WriteAllText(pdf, "%PDF-1.4\n1 0 obj<</Type/Catalog/Pages 2 0 R>>endobj\n2 0 obj<</Type/Pages/Kids[]/Count 0>>endobj\ntrailer<</Root 1 0 R>>\n" + new string('%', 1572864) + "\n%%EOF\n");
			// Has a .pdf extension but no PDF content, so the check must look at the content.
			File.WriteAllText(Path.Combine(katalog, "notatka.pdf"), "To nie jest PDF.");
			try
			{
				using (UchwalyUzycieTests u = new UchwalyUzycieTests())
				{
					Guid gmina = Guid.NewGuid(), zaklad = Guid.NewGuid(), id;
					// Extra database setup inserts the plant under the municipality, grants
					// access, rebuilds the unit cache and reselects the session units.
					u.Baza("bestia_finf_pdf", gmina, () =>
					{
						RegulyISzablonyImportuTests.Kwartal(2024, "4");
						TestServer.Jednostka(zaklad, "Zakład testowy", "JST", typ: "ZB", nadrzedna: gmina);
						Manager.Acl.LoggedUser.Role.SetInheritedPrivilege(global::DBWrapper.ACL.JednostkaOrganizacyjna.Dostep, AclPrivilege.Allow, zaklad);
						global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
						LicencjaTestowa.WybierzJednostkiSesji();
					});
					Control lista = TestServer.Kliknij(u._okno, "Sprawozdania", "Uzupełnij sprawozdania", "Wszystko", "2024", "IV Kwartał");
					Control ekran = Edytuj(lista, "F-Inf", out id);
					// Requires the button to be visible and enabled, answers the file dialog with
					// the given file, clicks, and returns the size label's text.
					Func<string, string, string> przycisk = (nazwa, plik) =>
					{
						Control p = TestServer.Kontrolka<Control>(ekran, nazwa);
						Assert.True(p.Visible && p.Enabled, nazwa);
						u._komunikaty.Clear();
						u._odpowiedz = f => TestServer.OknoPliku(f, Path.Combine(katalog, plik));
						TestServer.Przycisk(ekran, nazwa);
						return TestServer.Kontrolka<Label>(ekran, "_uiWielkoscPlikuLabel").Text;
					};
					// A rejected file leaves the size at zero, shows the message and keeps saving
					// to disk disabled.
					Assert.Equal("Wielkość pliku: 0,00 MB", przycisk("_uiImportujPDFButton", "notatka.pdf"));
					Assert.Equal(new[] { "Wskazany plik nie jest poprawnym plikem PDF." }, u._komunikaty);
					Assert.False(TestServer.Kontrolka<Control>(ekran, "_uiZapiszPDFButton").Enabled);
					Assert.Equal("Wielkość pliku: 1,50 MB", przycisk("_uiImportujPDFButton", "informacja.pdf"));
					UchwalyUzycieTests.Polecenie(ekran, "_uiZapisziZamknij");
					Assert.Null(u._blad);
					// The stored attachment must have exactly the file's length.
					Assert.Equal(new FileInfo(pdf).Length, Convert.ToInt64(TestServer.Wartosc("SELECT DATALENGTH(szcz_Dane) FROM sb_Szczegoly WHERE szcz_spr_ID = @id", id)));

					ekran = Edytuj(lista, "F-Inf", out id);
					// Reopening shows the stored size, and the save button writes the attachment
					// to the chosen path.
					Assert.Equal("Wielkość pliku: 1,50 MB", przycisk("_uiZapiszPDFButton", "kopia.pdf"));
					Assert.Null(u._blad);
					// The copy must match the original byte for byte.
					Assert.Equal(File.ReadAllBytes(pdf), File.ReadAllBytes(Path.Combine(katalog, "kopia.pdf")));
				}
			}
			finally
			{
				Directory.Delete(katalog, true);
			}
		}

		/// <summary>
		/// Rb-PDP gminy za IV kwartał 2024, uzupełnione z drzewka i otwarte z listy: Edycja > "Import z pliku DBF" (za "Import z pliku XML")
		/// z plikami zapisanymi układem Rb-PDP eksportu danych programu. Plik o nazwie nie na "P": komunikat, import kontynuowany na "Tak";
		/// plik o innym układzie odrzucony komunikatem; dobry plik wczytany z zastąpieniem danych sprawozdania (nie podwojone): A2 i A4 z pliku,
		/// A1 ich sumą, zapisane.
		/// </summary>
		[Fact]
		public void Rb_PDP_importuje_plik_DBF_z_menu_Edycja()
		{
			string katalog = Path.Combine(Path.GetTempPath(), "dbf_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(katalog);
			// Builds one DBF record of the named layout class from the model assembly; the true
			// argument allows a non-public constructor. Fields are filled only for the Rb-PDP
			// layout.
			Action<string, string> zapisz = (plik, uklad) =>
			{
				Type typ = typeof(Sprawozdanie).Assembly.GetType("Model.Administracja." + uklad);
				object rekord = Activator.CreateInstance(typ, true);
				if (uklad == "DBFStruct_Rbpdp")
					foreach (object[] pole in new[] { new object[] { "A2W", 222m }, new object[] { "A4W", 400.5m }, new object[] { "U4", 41m }, new object[] { "UU4", 42m }, new object[] { "UUU4Z", 43m }, new object[] { "UUU4R", 44m } })
						typ.GetProperty((string)pole[0]).SetValue(rekord, pole[1]);
				Flex.Export.Dbf.DBFExporterWrapper dbf = new Flex.Export.Dbf.DBFExporterWrapper(typ);
				dbf.Rows.Add(rekord);
				dbf.ExportToFile(Path.Combine(katalog, plik));
			};
			// The right layout under a name not starting with P.
			zapisz("X0201011.dbf", "DBFStruct_Rbpdp");
			// A P name with a different layout, which lacks Rb-PDP fields.
			zapisz("P0201011.dbf", "DBFStruct_Rbn4");
			try
			{
				using (UchwalyUzycieTests u = new UchwalyUzycieTests())
				{
					Guid gmina = Guid.NewGuid(), id;
					u.Baza("bestia_rbpdp_dbf", gmina, () => RegulyISzablonyImportuTests.Kwartal(2024, "4"));
					Control ekran = Edytuj(TestServer.Kliknij(u._okno, "Sprawozdania", "Uzupełnij sprawozdania", "Wszystko", "2024", "IV Kwartał"), "Rb-PDP", out id);
					// Collects every item whose owner is the Edit menu, flattening nested strips.
					ToolStripItem[] edycja = TestServer.Potomne(ekran).OfType<ToolStrip>().SelectMany(t => TestServer.Pozycje(t.Items)).Where(p => p.OwnerItem != null && p.OwnerItem.Name == "_uiEdytuj").ToArray();
					// DBF import must come right after XML import in that menu.
					Assert.Equal("_uiImportDBF", edycja[Array.FindIndex(edycja, p => p.Name == "_uiImportXML") + 1].Name);
					Func<string, string[]> importuj = plik =>
					{
						Assert.True(edycja.Single(p => p.Name == "_uiImportDBF").Enabled);
						u._komunikaty.Clear();
						u._odpowiedz = f => TestServer.OknoPliku(f, Path.Combine(katalog, plik));
						UchwalyUzycieTests.Polecenie(ekran, "_uiImportDBF");
						Assert.Null(u._blad);
						return u._komunikaty.ToArray();
					};
					// Every import first asks whether to replace or add; replacing keeps a second
					// import from doubling the rows.
					string pytanie = "Czy zastąpić dane sprawozdania danymi z pliku? \"Nie\" doda dane z pliku do danych sprawozdania.";
					// A wrong name gives a warning and a question about continuing, and the import
					// still goes on.
					Assert.Equal(new[] { pytanie, "Plik posiada błędną nazwę!" + Environment.NewLine + "Plik z danymi sprawozdania Rb-PDP powinien rozpoczynać się literą 'P'.",
						"Czy chcesz kontynuować operację importu?" }, importuj("X0201011.dbf"));
					// A wrong layout stops at the first missing field.
					Assert.Equal(new[] { pytanie, "Plik posiada błędną strukturę!" + Environment.NewLine + "Plik nie posiada pola UUU111R." }, importuj("P0201011.dbf"));
					// Overwrites the P file with the right layout.
					zapisz("P0201011.dbf", "DBFStruct_Rbpdp");
					Assert.Equal(new[] { pytanie }, importuj("P0201011.dbf"));
					UchwalyUzycieTests.Polecenie(ekran, "_uiZapisz");
					Assert.Null(u._blad);
					// A1 sums A2 and A4: W is 222 + 400.5 = 622.5, and O is 0 + 41 = 41. The
					// "0.##" format drops trailing zeros.
					Assert.Equal(new[] { "A1 622,5 41 42 43 44", "A2 222 0 0 0 0", "A4 400,5 41 42 43 44" }, UchwalyUzycieTests.Wiersze(@"SELECT sw_Symbol, rbpdp_W, rbpdp_O, rbpdp_U, rbpdp_P,
						rbpdp_R FROM sb_RbPDP INNER JOIN ad_SprawozdanieWiersz ON sw_ID = rbpdp_sw_ID WHERE rbpdp_spr_ID = @id AND sw_Symbol IN ('A1', 'A2', 'A4') ORDER BY sw_Symbol", "@id", id)
						.Rows.Cast<DataRow>().Select(w => string.Join(" ", w.ItemArray.Select(v => v is decimal ? ((decimal)v).ToString("0.##") : v))));
				}
			}
			finally
			{
				Directory.Delete(katalog, true);
			}
		}
	}
}
