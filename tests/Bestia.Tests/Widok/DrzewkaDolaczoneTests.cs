/*
 * Drives the real main window through its navigation trees in xUnit tests. Each test logs in as
 * administrator on a newly created database under a JST or RIO licence, seeds rows with SQL, opens
 * screens from tree node menus, and checks screen types, captions, grid rows or table contents.
 * Otworz, Kliknij and Polecenie act on the UI, pump the message loop, and read the control hosted
 * in the selected tab of the main window's TabControl. A WinForms timer answers modal dialogs in
 * the background, offering each one to the optional _odpowiedz handler first. Dispose restores the
 * licence factory that was in place before the first login.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Bestia.Tests.Model;
using DBWrapper.ACL;
using Janus.Windows.GridEX.EditControls;
using Model.Administracja;
using Model.Common;
using Velletec.Library.DbWrapper;
using Widok.Common;
using Xunit;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Pozycje drzewek okna głównego, za krokiem licencji, dołączone do ekranów: definicje sprawozdań z Konfiguracji
	/// sprawozdań (otwarte, wypełnione, zapisane), wzorzec WPF, zasoby XSLT i wzorce szczegółowości załączników,
	/// szablony importu załącznika WPF, import jednostek z REGON z okna jego parametrów (RIO), części subwencji.
	/// </summary>
	[Collection("Database")]
	public class DrzewkaDolaczoneTests : IDisposable
	{
		/// <summary>
		/// This is a Windows Forms timer, so it ticks on the UI thread, also inside a modal
		/// dialog's own message loop and during Application.DoEvents; that is how a dialog opened
		/// by a click is closed while the click call is still blocked.
		/// </summary>
		private readonly Timer _odpowiedzi = new Timer { Interval = 200 };
		/// <summary>
		/// Factory in effect before the test's first login; Dispose puts it back.
		/// </summary>
		private SubSystemFactory _poprzedniaFabryka;
		private global::Bestia.MainForm _okno;
		/// <summary>
		/// Unit set by LicencjaTestowa.UstawJednostke for the current login; seeded rows use it as
		/// parent or owner.
		/// </summary>
		private Guid _jednostka;
		/// <summary>Odpowiedź na okno dialogowe ekranu; null: okno dostaje "Tak".</summary>
		private Func<Form, bool> _odpowiedz;

		public DrzewkaDolaczoneTests()
		{
			// Every 200 ms each open modal form is offered to _odpowiedz; with no handler, or when
			// it returns false, the form gets DialogResult Yes, so an unexpected dialog does not
			// block the test.
			_odpowiedzi.Tick += delegate
			{
				// ToArray takes a snapshot, so the loop does not enumerate Application.OpenForms
				// while forms are being closed.
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
					if (_odpowiedz == null || !_odpowiedz(f))
						f.DialogResult = DialogResult.Yes;
			};
			_odpowiedzi.Start();
		}

		public void Dispose()
		{
			// The window is null when a test fails before logging in.
			_okno?.Dispose();
			_odpowiedzi.Dispose();
			LicencjaTestowa.UstawFabryke(_poprzedniaFabryka);
			Licencja.Reset();
		}

		/// <summary>Administrator zalogowany na nowej bazie za krokiem licencji jednostki podanego rodzaju; okno główne.</summary>
		private void Zaloguj(Licencja.TypJednostkiEnum typ, string kodTypu, SubSystemFactory fabryka)
		{
			// Each login gets its own database with a random 8-hex-digit suffix, so a second login
			// in one test starts from fresh data.
			TestServer.CreateProgramDatabase("bestia_drzewka_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			SlownikHelper.Odswiez();
			_jednostka = LicencjaTestowa.UstawJednostke(typ, kodTypu);
			SubSystemFactory poprzednia = LicencjaTestowa.UstawFabryke(fabryka);
			// Only the first login records the earlier factory; on a second login _okno is already
			// set, poprzednia is the test's own factory, and it must not overwrite the saved one.
			_poprzedniaFabryka = _okno == null ? poprzednia : _poprzedniaFabryka;
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			LicencjaTestowa.WybierzJednostkiSesji();
			// The earlier main window is disposed, so one main window exists at a time.
			_okno?.Dispose();
			_okno = new global::Bestia.MainForm();
			_okno.Show();
		}

		private TabControl Zakladki
		{
			// Single throws unless the main window has exactly one TabControl among its direct
			// children.
			get { return _okno.Controls.OfType<TabControl>().Single(); }
		}

		/// <summary>Ekran otwarty pierwszą pozycją menu pozycji drzewka modułu o podanej ścieżce.</summary>
		private Control Otworz(string modul, params string[] sciezka)
		{
			DrzewkoStaticNavigator nawigator = _okno.Nawigatory.Single(n => n.Caption == modul);
			return Otworz(nawigator, sciezka);
		}

		private Control Otworz(DrzewkoStaticNavigator nawigator, params string[] sciezka)
		{
			// Walks the path one level at a time, matching each name with Single against node text
			// among the current children, so a missing or duplicate caption fails the test; the
			// last node matched is the target.
			TreeNodeCollection wezly = nawigator.Controls.OfType<TreeView>().Single().Nodes;
			TreeNode wezel = null;
			foreach (string nazwa in sciezka)
			{
				wezel = wezly.Cast<TreeNode>().Single(w => w.Text == nazwa);
				wezly = wezel.Nodes;
			}
			// The first item of the node's menu is clicked, and DoEvents lets the opened screen
			// get its tab before the selected tab is read.
			nawigator.PodajMenu(nawigator.PodajPozycje(wezel)).Items[0].PerformClick();
			Application.DoEvents();
			return Zakladki.SelectedTab.Controls[0];
		}

		/// <summary>Przycisk ekranu kliknięty jak myszą; zwraca ekran w wybranej potem zakładce.</summary>
		private Control Kliknij(Control ekran, string przycisk)
		{
			// Find searches all descendants by name, and the first match is used.
			Control c = ekran.Controls.Find(przycisk, true)[0];
			// Moving focus to the button first lets the control that loses focus raise its leave
			// and validation events, as a mouse click would.
			c.Focus();
			Application.DoEvents();
			((IButtonControl)c).PerformClick();
			Application.DoEvents();
			// After OK this can be a different screen from ekran, because the closed screen's tab
			// is gone.
			return Zakladki.SelectedTab.Controls[0];
		}

		private static void Wybierz(Control ekran, string lista)
		{
			MultiColumnCombo c = (MultiColumnCombo)ekran.Controls.Find(lista, true)[0];
			// Sets Value to the ValueMember column of the first row of the combo's DataView; an
			// empty list throws.
			c.Value = ((DataView)c.DataSource)[0][c.ValueMember];
		}

		private static int Wiersze(string tabela)
		{
			// The table name is put into the SQL text as given; counts are compared before and
			// after a save.
			return Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM " + tabela, AbstractMSSQLWrapper.Connection).ExecuteScalar());
		}

		private static void Polecenie(Control ekran, string klucz)
		{
			// Looks for ToolStrips on the screen itself and one level below it, flattens their
			// items with TestServer.Pozycje, and clicks the first whose Name equals klucz; First
			// throws when none matches.
			ekran.Controls.Cast<Control>().SelectMany(c => c is ToolStrip ? new[] { c } : c.Controls.OfType<ToolStrip>().Cast<Control>())
				.Cast<ToolStrip>().SelectMany(t => TestServer.Pozycje(t.Items)).First(p => p.Name == klucz).PerformClick();
			Application.DoEvents();
		}

		[Fact]
		public void Definicje_sprawozdan_z_Konfiguracji_sprawozdan_otwieraja_sie_wypelnione_i_zapisuja()
		{
			Zaloguj(Licencja.TypJednostkiEnum.JST, "G", new JstFactory());
			// Each tuple holds the tree item under Konfiguracja sprawozdań, the table that should
			// gain a row, the expected screen class name, and the fields that must be filled
			// before OK saves.
			var definicje = new (string Pozycja, string Tabela, string Ekran, Action<Control> Wypelnij)[]
			{
				("Sprawozdanie-Rok", "ad_SprawozdanieRok", "SprawozdanieRokContent", e => Wybierz(e, "_uiTypSprawozdaniaMultiColumnCombo")),
				("Sprawozdanie-Czesc", "ad_SprawozdanieCzesc", "SprawozdanieCzescContent", e =>
				{
					Wybierz(e, "_uiTypSprawozdaniaMultiColumnCombo");
					Wybierz(e, "_uiCzescSprawozdaniaMultiColumnCombo");
					e.Controls.Find("_uiKodEditBox", true)[0].Text = "A";
				}),
				("Sprawozdanie-Kolumna", "ad_SprawozdanieKolumna", "SprawozdanieKolumnaContent", e =>
				{
					Wybierz(e, "_uiTypSprawozdaniaMultiColumnCombo");
					Wybierz(e, "_uiCzescSprawozdaniaMultiColumnCombo");
					e.Controls.Find("_uiNazwaEditBox", true)[0].Text = "PL";
				}),
				("Paczki sprawozdań", "ad_Paczka", "PaczkaSprawozdanContent", e =>
				{
					Wybierz(e, "_uiTypOkresuMultiColumnCombo");
					e.Controls.Find("_uiNazwaEditBox", true)[0].Text = "Paczka testowa";
				}),
				("Agregacja", "ad_SprawozdanieAgregacja", "SprawozdanieAgregacjaContent", e => { }),
			};
			foreach (var definicja in definicje)
			{
				// Row count is taken per definition, so each save must add exactly one row to its
				// own table.
				int przed = Wiersze(definicja.Tabela);
				Control ekran = Kliknij(Otworz("Administracja", "Konfiguracja sprawozdań", definicja.Pozycja), "uiDodajButton");
				Assert.Equal(definicja.Ekran, ekran.GetType().Name);
				definicja.Wypelnij(ekran);
				// OK must close the edit screen, so the selected tab then shows another control.
				Assert.NotSame(ekran, Kliknij(ekran, "uiOKButton"));
				Assert.Equal(przed + 1, Wiersze(definicja.Tabela));
			}
		}

		[Fact]
		public void Wzorzec_WPF_zasoby_XSLT_wzorce_szczegolowosci_i_szablony_importu_WPF_otwieraja_sie_z_drzewek()
		{
			Zaloguj(Licencja.TypJednostkiEnum.JST, "G", new JstFactory());

			Assert.IsType<global::Widok.Administracja.WzorzecWpfContent>(Otworz("Administracja", "WzorzecWpf"));
			Assert.IsType<global::Widok.Administracja.ListaXsltContent>(Otworz("Administracja", "Zasoby Xslt"));
			// The grid is moved to its first row so that Edytuj has a pattern to open.
			Control wzorce = Otworz("Administracja", "Lista wzorcowej definicji szczegółowości");
			((Janus.Windows.GridEX.GridEX)wzorce.Controls.Find("uiGrid", true)[0]).MoveFirst();
			Assert.IsType<global::Widok.Uchwaly.SzczegolowoscZalacznikaWzorContent>(Kliknij(wzorce, "uiEdytujButton"));
			Assert.IsType<global::Widok.UchwalyWPF.ListaSzablonowImportuZalacznikaWPFContent>(Otworz("WPF", "Słowniki", "Szablony importu załącznika"));
		}

		[Fact]
		public void Import_jednostek_podleglych_z_REGON_z_okna_parametrow_na_ekranie_jednostek_REGON()
		{
			// RIO licence with unit type code RDW and the RIO factory.
			Zaloguj(Licencja.TypJednostkiEnum.RIO, "RDW", new RioFactory());
			TestUslugi.Ustaw();
			// Seeds a subordinate of the licensed unit with REGON 990001010, the number the list
			// is later searched for.
			TestServer.Sql(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_Regon, jst_JednostkaNadrzedna_jst_ID, jst_DataOd)
				VALUES (NEWID(), NEWID(), N'Szkoła', N'990001010', @jst, '20000101')", "@jst", _jednostka);
			List<string> okna = new List<string>();
			// Records the class of every modal form; only the import parameters window is handled
			// here, and every other form is left to the timer's Yes.
			_odpowiedz = delegate(Form f)
			{
				okna.Add(f.GetType().Name);
				if (!(f is global::Widok.Administracja.WyborParamImportuRegonAPI_JednPodlegle))
					return false;
				((RadioButton)f.Controls.Find("_uiRadioButtonWszystkie", true)[0]).Checked = true;
				((Janus.Windows.EditControls.UIButton)f.Controls.Find("_uiOKButton", true)[0]).PerformClick();
				// Returning true stops the timer from overriding the result set by the OK click.
				return true;
			};
			BestiaListContentUI lista = (BestiaListContentUI)Otworz("Administracja", "Jednostki REGON");

			Polecenie(lista, "_uiImportRegonJednPodlegle");

			// The parameters window was the only dialog shown during the import.
			Assert.Equal(new[] { "WyborParamImportuRegonAPI_JednPodlegle" }, okna);
			DataRow jednostka = Assert.Single(lista.Lista.Tabela.Select("jor_Regon = '990001010'"));
			// The expected name is not the seeded 'Szkoła', so the list row's name was filled by
			// the import.
			Assert.Equal("ZESPÓŁ SZKÓŁ W GMINIE TESTOWEJ", jednostka["jor_Nazwa"]);
		}

		/// <summary>Rejestr Pism (JST) i Jednostki podległe (RIO) nie są listami: ich wiersze pokazuje ekran listy.</summary>
		[Fact]
		public void Rejestr_pism_i_jednostki_podlegle_otwieraja_sie_z_drzewka_w_ekranie_listy()
		{
			Zaloguj(Licencja.TypJednostkiEnum.JST, "G", new JstFactory());
			// One register entry with one letter; the list must show exactly that letter.
			TestServer.Sql(@"INSERT INTO ad_RejestrPism (rej_ID, rej_DataOtrzymania, rej_NazwaPaczki) VALUES (@rej, '20260105', N'Paczka RIO')
				INSERT INTO ad_Pisma (pis_ID, pis_rej_ID, pis_Nazwa) VALUES (NEWID(), @rej, N'Pismo.pdf')", "@rej", Guid.NewGuid());
			BestiaListContentUI pisma = (BestiaListContentUI)Otworz("Administracja", "Rejestr Pism");
			Assert.Equal("Pismo.pdf", Assert.Single(pisma.Lista.Tabela.Rows.Cast<DataRow>())["pis_Nazwa"]);

			// A second login creates another database under RIO; the factory saved by the first
			// login is kept.
			Zaloguj(Licencja.TypJednostkiEnum.RIO, "RDW", new RioFactory());
			Guid gmina = Guid.NewGuid();
			// The gmina gets type 'G' from the typyJst dictionary and recipient type 'JST' from
			// typyOdbiorcow, both found through ad_MetaSlownik codes; the school points to the
			// gmina as its parent.
			TestServer.Sql(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_Typ_slo_ID, jst_TypOdbiorcy_slo_ID, jst_Aktywna, jst_DataOd)
					SELECT @gmina, @gmina, N'Gmina nadzorowana', typ.slo_ID, odb.slo_ID, 1, '20000101' FROM ad_Slownik typ, ad_Slownik odb
					WHERE typ.slo_Kod = 'G' AND typ.slo_mslo_ID = (SELECT mslo_ID FROM ad_MetaSlownik WHERE mslo_Kod = 'typyJst')
					AND odb.slo_Kod = 'JST' AND odb.slo_mslo_ID = (SELECT mslo_ID FROM ad_MetaSlownik WHERE mslo_Kod = 'typyOdbiorcow')
				INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_JednostkaNadrzedna_jst_ID, jst_Aktywna, jst_DataOd)
					VALUES (NEWID(), NEWID(), N'Szkoła', @gmina, 1, '20000101')", "@gmina", gmina);
			// The units were inserted after login, so the unit cache is rebuilt and session units
			// are chosen again before everything in jstSelector is selected.
			global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
			LicencjaTestowa.WybierzJednostkiSesji();
			jstSelector.GetInstance().ZaznaczWszystkie();
			BestiaListContentUI podlegle = (BestiaListContentUI)Otworz("Administracja", "Jednostki podległe");
			// Only the school is listed, not the gmina above it.
			Assert.Equal("Szkoła", Assert.Single(podlegle.Lista.Tabela.Rows.Cast<DataRow>())["jst_Nazwa"]);
		}

		[Fact]
		public void Czesc_subwencji_jednostki_otwiera_sie_z_listy_drzewka_Subwencje()
		{
			Zaloguj(Licencja.TypJednostkiEnum.JST, "G", new JstFactory());
			Guid czs = Guid.NewGuid(), cre = Guid.NewGuid(), sur = Guid.NewGuid(), rez = Guid.NewGuid();
			// Seeds a chain: reserve linked to a subvention part, and that part realised for the
			// licensed unit with amount 0, after giving the unit a GUS code.
			TestServer.Sql(@"UPDATE ad_Jednostka SET jst_KodGUS = '0201011' WHERE jst_ID = @jst
				INSERT INTO sub_RezerwaDefinicja (rez_ID, rez_NazwaRezerwy) VALUES (@rez, N'Część oświatowa')
				INSERT INTO sub_CzescSubwencjiDefinicja (czs_ID) VALUES (@czs)
				INSERT INTO sub_SubwencjaRezerwa (sre_ID, sre_rez_ID, sre_czs_ID) VALUES (NEWID(), @rez, @czs)
				INSERT INTO sub_SubwencjaRealizacja (sur_ID, sur_jst_ID) VALUES (@sur, @jst)
				INSERT INTO sub_CzescSubwencjiRealizacja (cre_ID, cre_sur_ID, cre_czs_ID, cre_Kwota) VALUES (@cre, @sur, @czs, 0)",
				"@jst", _jednostka, "@czs", czs, "@cre", cre, "@sur", sur, "@rez", rez);

			Control lista = Otworz("Subwencje", "Części subwencji");
			((Janus.Windows.GridEX.GridEX)lista.Controls.Find("uiGrid", true)[0]).MoveFirst();
			Control ekran = Kliknij(lista, "uiEdytujButton");

			Assert.IsType<global::Widok.Subwencje.CzesciSzczegolyContent>(ekran);
			// The caption joins the reserve name with the unit name and its GUS code.
			Assert.Equal("Część oświatowa - (Gmina testowa - 0201011)", ((global::PelveVia.Ui.AbstractContent)ekran).Caption);
		}

		/// <summary>Wartości pierwszej kolumny wierszy zapytania (parametr @id), po "|".</summary>
		private static string Wartosci(string sql, Guid id)
		{
			// Example: rows "A" and "B" in query order give "A|B"; no rows give an empty string.
			DataTable wiersze = new DataTable();
			SqlDataAdapter adapter = new SqlDataAdapter(sql, AbstractMSSQLWrapper.Connection);
			adapter.SelectCommand.Parameters.AddWithValue("@id", id);
			adapter.Fill(wiersze);
			return string.Join("|", wiersze.Rows.Cast<DataRow>().Select(w => w[0]));
		}

		/// <summary>Teksty okien komunikatów (MessageBox), które ekran pokazał; okna dostają "Tak".</summary>
		private List<string> Komunikaty()
		{
			List<string> komunikaty = new List<string>();
			// Replaces any earlier handler; the returned list fills as dialogs appear, so it is
			// read after the actions.
			_odpowiedz = f =>
			{
				// Text is read by reflection from the private field msgbox_text; ?. gives null for
				// a form without it, and returning false lets the timer answer Yes.
				komunikaty.Add((string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(f));
				return false;
			};
			return komunikaty;
		}

		/// <summary>
		/// Subwencje / Lata / "Nowy rok": rok po ostatnim z jego subwencją, częścią i rezerwą (dane testowe, jak je przysyła MF),
		/// z komunikatem kopiowania; drzewko pokazuje nowy rok.
		/// </summary>
		[Fact]
		public void Nowy_rok_z_drzewka_Subwencje_kopiuje_rezerwy_ostatniego_roku()
		{
			Zaloguj(Licencja.TypJednostkiEnum.JST, "G", new JstFactory());
			Guid rok = Guid.NewGuid(), sub = Guid.NewGuid(), czs = Guid.NewGuid(), rez = Guid.NewGuid();
			// Seeds year 2026 with a subvention, its part, and reserve 'Rezerwa drogowa' linked to
			// that part.
			TestServer.Sql(@"INSERT INTO sub_Rok (rok_ID, rok_Wartosc) VALUES (@rok, 2026)
				INSERT INTO sub_SubwencjaDefinicja (sub_ID, sub_rok_ID) VALUES (@sub, @rok)
				INSERT INTO sub_CzescSubwencjiDefinicja (czs_ID, czs_sub_ID) VALUES (@czs, @sub)
				INSERT INTO sub_RezerwaDefinicja (rez_ID, rez_NazwaRezerwy, rez_rok_ID) VALUES (@rez, N'Rezerwa drogowa', @rok)
				INSERT INTO sub_SubwencjaRezerwa (sre_ID, sre_rez_ID, sre_czs_ID) VALUES (NEWID(), @rez, @czs)",
				"@rok", rok, "@sub", sub, "@czs", czs, "@rez", rez);
			// The tree is rebuilt because the rows were inserted after the window was built.
			_okno.Nawigatory.Single(n => n.Caption == "Subwencje").Drzewko.StworzDrzewko();
			List<string> komunikaty = Komunikaty();

			TestServer.Kliknij(_okno, "Subwencje", "Nowy rok", "Lata");

			Assert.Equal(new[] { "Tworzenie nowego roku zakończono powodzeniem." }, komunikaty);
			// Node 2027 is the last year, 2026, plus one.
			TestServer.Wezel(_okno, "Subwencje", "Lata", "2027");
			// The joins count the copied reserve only when its link, part and subvention all
			// belong to year 2027.
			Assert.Equal(1, TestServer.Wartosc(@"SELECT COUNT(*) FROM sub_RezerwaDefinicja INNER JOIN sub_Rok ON rok_ID = rez_rok_ID INNER JOIN sub_SubwencjaRezerwa ON sre_rez_ID = rez_ID
				INNER JOIN sub_CzescSubwencjiDefinicja ON czs_ID = sre_czs_ID INNER JOIN sub_SubwencjaDefinicja ON sub_ID = czs_sub_ID AND sub_rok_ID = rok_ID
				WHERE rok_Wartosc = 2027 AND rez_NazwaRezerwy = N'Rezerwa drogowa'"));
		}

		/// <summary>Subwencje / Lata / rok / "Cele rezerwy drogowej": cele wpisane po jednym w wierszu, wczytane i zapisane w roku.</summary>
		[Fact]
		public void Cele_rezerwy_drogowej_wczytane_w_roku_z_drzewka_Subwencje_zapisuja_sie()
		{
			Zaloguj(Licencja.TypJednostkiEnum.JST, "G", new JstFactory());
			Guid rok = Guid.NewGuid();
			TestServer.Sql("INSERT INTO sub_Rok (rok_ID, rok_Wartosc) VALUES (@rok, 2026)", "@rok", rok);
			// The tree is rebuilt so the node for the seeded 2026 year exists.
			_okno.Nawigatory.Single(n => n.Caption == "Subwencje").Drzewko.StworzDrzewko();
			Control ekran = TestServer.Kliknij(_okno, "Subwencje", "Cele rezerwy drogowej", "Lata", "2026");

			// The text has an empty line and a trailing newline; only two names are expected, so
			// empty lines are not saved.
			TestServer.Wpisz(ekran, "Cele do importu", "Przebudowa drogi gminnej\r\n\r\nRemont mostu\r\n");
			Polecenie(ekran, "_uiImportujCele");
			Kliknij(ekran, "uiOKButton");

			Assert.Equal("Przebudowa drogi gminnej|Remont mostu", Wartosci("SELECT ced_Nazwa FROM sub_RezerwaCelDefinicja WHERE ced_rok_ID = @id ORDER BY ced_Nazwa", rok));
		}

		/// <summary>
		/// Subwencje / Parametry: dwa parametry z listy; Algorytmy: nowy algorytm z oboma (Edycja > "Dodaj parametr", wybór z listy
		/// parametrów) zapisany, jeden usunięty ("Usuń parametr", po pytaniu) i zapis daje nową wersję algorytmu z jednym; "Testuj" kodu,
		/// który się nie kompiluje, podaje błąd z jego wierszem.
		/// </summary>
		[Fact]
		public void Algorytm_z_parametrami_z_drzewka_Subwencje_zapisuje_wersje_po_usunieciu_parametru()
		{
			Zaloguj(Licencja.TypJednostkiEnum.JST, "G", new JstFactory());
			Control parametry = TestServer.Kliknij(_okno, "Subwencje", "Lista parametrów", "Parametry");
			foreach (string nazwa in new[] { "uczniowie", "drogi" })
			{
				// The list's tab is selected again before each add, so its button is visible for
				// Kliknij's focus and click, whichever tab the previous save left selected.
				Zakladki.SelectedTab = (TabPage)parametry.Parent;
				Control parametr = Kliknij(parametry, "uiDodajButton");
				TestServer.Wpisz(parametr, "Nazwa", nazwa);
				Kliknij(parametr, "uiOKButton");
			}
			Assert.Equal(2, ((BestiaListContentUI)parametry).Lista.Tabela.Rows.Count);
			Control algorytm = Kliknij(TestServer.Kliknij(_okno, "Subwencje", "Lista algorytmów", "Algorytmy"), "uiDodajButton");
			TestServer.Wpisz(algorytm, "Nazwa", "Oswiata");
			TestServer.Wpisz(algorytm, "Kod", "return parametry[\"uczniowie\"];");
			foreach (string nazwa in new[] { "uczniowie", "drogi" })
			{
				Polecenie(algorytm, "_uiPolecenie,DodajParametr");
				// The selection screen opens in the selected tab; the row whose sprm_Nazwa matches
				// gets WybierzWiersz set in its DataRow before Wybierz is clicked.
				Control wybor = Zakladki.SelectedTab.Controls[0];
				((DataRowView)TestServer.Siatka(wybor).GetRows().Single(w => nazwa.Equals(((DataRowView)w.DataRow)["sprm_Nazwa"])).DataRow).Row["WybierzWiersz"] = true;
				Kliknij(wybor, "_uiWybierzBtn");
				// Returns to the algorithm's tab so the next command and save act on it.
				Zakladki.SelectedTab = (TabPage)algorytm.Parent;
			}
			Polecenie(algorytm, "_uiZapisz");
			// Capture starts after the first save, so index 0 is the removal question, answered
			// Yes by the timer.
			List<string> komunikaty = Komunikaty();
			DataGridView tabela = (DataGridView)algorytm.Controls["_uiTabela"];
			// The current cell is put on the 'drogi' row, so removal acts on that parameter.
			tabela.CurrentCell = tabela.Rows.Cast<DataGridViewRow>().Single(w => "drogi".Equals(w.Cells["sprm_Nazwa"].Value)).Cells["sprm_Nazwa"];
			Polecenie(algorytm, "_uiUsunParametr");
			Polecenie(algorytm, "_uiZapisz");
			TestServer.Wpisz(algorytm, "Kod", "decimal a = 1;\r\nreturn a + b;");
			Polecenie(algorytm, "_uiTestuj");

			Assert.Equal("Czy na pewno chcesz usunąć wybrany parametr?", komunikaty[0].Trim());
			Assert.StartsWith("Linia 2: ", komunikaty[1]);
			Assert.Contains("`b'", komunikaty[1]);
			// Lists every algorithm-parameter link as KolejnoscKorekty and name: 0 has both
			// parameters and 1 only uczniowie, so the save after removal added a second algorithm
			// row. The query has no @id, so Guid.Empty is unused.
			Assert.Equal("0 drogi|0 uczniowie|1 uczniowie", Wartosci(@"SELECT CONCAT(alg_KolejnoscKorekty, ' ', sprm_Nazwa) FROM sub_AlgorytmDefinicja
				INNER JOIN sub_AlgorytmParametr ON alp_alg_ID = alg_ID INNER JOIN sub_ParametrDefinicja ON sprm_ID = alp_sprm_ID ORDER BY 1", Guid.Empty));
		}
	}
}
