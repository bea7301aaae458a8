/*
 * Drives the real main window against a fresh database for each test, then checks what the
 * operations log tab and the program's dialogs report. The constructor installs a subsystem
 * factory and starts a timer that answers every modal dialog and records its text; Dispose closes
 * the window, stops the timer, puts the earlier factory back and resets the licence. Okno logs in
 * and shows the window. Otworz and Polecenie then click menu items and return the screen in
 * whatever tab ends up selected, so each step acts on the tab the previous click left selected.
 * Exceptions on the UI thread are kept in _blad and asserted null at the end.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bestia.Tests.Model;
using DBWrapper.ACL;
using Janus.Windows.GridEX;
using Model.Administracja;
using Model.Common;
using Velletec.Library.DbWrapper;
using Widok.Common;
using Widok.Uchwaly;
using Xunit;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Obiekty, które zadania programu podają dalej (AbstractDomainClass.ObiektWystrzelony), w zakładkach okna głównego,
	/// za krokiem licencji: dziennik operacji eksportu reguł kontrolnych, układ dokumentów, o który pyta import uchwały.
	/// </summary>
	[Collection("Database")]
	public class ObiektyWystrzeloneTests : IDisposable
	{
		/// <summary>
		/// A Windows Forms timer ticks on the UI thread, also inside the message loop of a modal
		/// dialog, so it can answer dialogs that a click opened and that would otherwise block the
		/// test.
		/// </summary>
		private readonly Timer _odpowiedzi = new Timer { Interval = 200 };
		/// <summary>
		/// Texts of the dialogs the timer answered, in order; tests clear the list before a step
		/// and compare it to the exact messages expected.
		/// </summary>
		private readonly List<string> _komunikaty = new List<string>();
		/// <summary>
		/// The factory in place before this test changed it; Dispose restores it so later tests in
		/// the "Database" collection see it again.
		/// </summary>
		private readonly SubSystemFactory _poprzedniaFabryka;
		private global::Bestia.MainForm _okno;
		/// <summary>
		/// Only the latest exception is kept; an earlier one is overwritten.
		/// </summary>
		private Exception _blad;
		/// <summary>Odpowiedź na okno dialogowe programu (okno pliku); null albo false: okno dostaje "Tak".</summary>
		private Func<Form, bool> _odpowiedz;

		public ObiektyWystrzeloneTests()
		{
			// The return value is the factory being replaced; later UstawFabryke calls in the
			// tests discard theirs, so this one is what gets restored.
			_poprzedniaFabryka = LicencjaTestowa.UstawFabryke(new JstFactory());
			Application.ThreadException += ZapiszBlad;
			_odpowiedzi.Tick += delegate
			{
				// ToArray takes a snapshot first, because setting DialogResult closes a form and
				// changes OpenForms while the loop is running.
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
				{
					// When the handler returns true it has dealt with the form itself, so the form
					// is neither recorded nor answered here.
					if (_odpowiedz != null && _odpowiedz(f))
						continue;
					// If the form's type has a private instance field msgbox_text, its value is
					// recorded; otherwise the form's caption is.
					FieldInfo tekst = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
					_komunikaty.Add(tekst == null ? f.Text : (string)tekst.GetValue(f));
					f.DialogResult = DialogResult.Yes;
				}
			};
			_odpowiedzi.Start();
		}

		public void Dispose()
		{
			// The null check covers a test that fails before Okno has created the window.
			_okno?.Dispose();
			_odpowiedzi.Dispose();
			Application.ThreadException -= ZapiszBlad;
			LicencjaTestowa.UstawFabryke(_poprzedniaFabryka);
			Licencja.Reset();
		}

		private void ZapiszBlad(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			_blad = e.Exception;
		}

		private void Okno()
		{
			// Login must succeed before the session units are chosen and the unit cache is built;
			// the window is created last, on top of that state.
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			LicencjaTestowa.WybierzJednostkiSesji();
			global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
			Notifier.Instance.SubscribeToAllChannels();
			_okno = new global::Bestia.MainForm();
			_okno.Show();
		}

		private static object Wartosc(string sql)
		{
			// ExecuteScalar returns the first column of the first row; the tests pass COUNT(*)
			// results through Convert.ToInt32.
			return new SqlCommand(sql, AbstractMSSQLWrapper.Connection).ExecuteScalar();
		}

		private TabControl Zakladki
		{
			// Single throws unless the main window holds exactly one TabControl.
			get { return _okno.Controls.OfType<TabControl>().Single(); }
		}

		/// <summary>Pozycja menu węzła drzewka modułu o podanej ścieżce kliknięta; zwraca ekran wybranej zakładki.</summary>
		private Control Otworz(string modul, string polecenie, params string[] sciezka)
		{
			// Each path segment is looked up among the nodes of the current level and their direct
			// children, taking the first match, then the search moves under that node; with an
			// empty path wezel stays null.
			DrzewkoStaticNavigator nawigator = _okno.Nawigatory.Single(n => n.Caption == modul);
			TreeNodeCollection wezly = nawigator.Controls.OfType<TreeView>().Single().Nodes;
			TreeNode wezel = null;
			foreach (string nazwa in sciezka)
			{
				wezel = wezly.Cast<TreeNode>().SelectMany(w => w.Nodes.Cast<TreeNode>().Prepend(w)).First(w => w.Text == nazwa);
				wezly = wezel.Nodes;
			}
			// Single throws when the menu has no item with that text, or more than one.
			nawigator.PodajMenu(nawigator.PodajPozycje(wezel)).Items.Cast<ToolStripItem>().Single(p => p.Text == polecenie).PerformClick();
			// DoEvents lets the work queued by the click run, so the new tab is already selected
			// when it is read.
			Application.DoEvents();
			return Zakladki.SelectedTab.Controls[0];
		}

		/// <summary>Polecenie menu ekranu (klucz albo tekst) w jego zakładce kliknięte jak myszą; zwraca ekran wybranej potem zakładki.</summary>
		private Control Polecenie(Control ekran, string klucz)
		{
			// The screen must sit directly on a TabPage; its tab is selected first so the command
			// runs as it would from that tab.
			Zakladki.SelectedTab = (TabPage)ekran.Parent;
			// The first item yielded by TestServer.Pozycje whose Name or Text equals klucz is
			// clicked.
			TestServer.Potomne(ekran).OfType<ToolStrip>().SelectMany(t => TestServer.Pozycje(t.Items)).First(p => p.Name == klucz || p.Text == klucz).PerformClick();
			Application.DoEvents();
			return Zakladki.SelectedTab.Controls[0];
		}

		/// <summary>Wpisy (typ: komunikat) dziennika operacji pokazanego w zakładce.</summary>
		private static string[] Wpisy(Control ekran)
		{
			// Assert.IsType fails the test if the screen is not a LoggerContent.
			DataGridView wpisy = TestServer.Kontrolka<DataGridView>(Assert.IsType<LoggerContent>(ekran), "_uiWpisy");
			// Each row becomes "Typ: Komunikat", e.g. "info: ...", the form the assertions compare
			// against.
			return wpisy.Rows.Cast<DataGridViewRow>().Select(w => w.Cells["Typ"].Value + ": " + w.Cells["Komunikat"].Value).ToArray();
		}

		[Fact]
		public void Eksport_regul_na_serwer_dystrybucyjny_pokazuje_swoj_dziennik_z_bledem_polaczenia_i_z_powodzeniem()
		{
			// Eight hex characters of a new Guid give each run its own database name.
			TestServer.CreateProgramDatabase("bestia_dziennik_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			SlownikHelper.Odswiez();
			LicencjaTestowa.UstawJednostke(Licencja.TypJednostkiEnum.MF, "G");
			LicencjaTestowa.UstawFabryke(new MfFactory());
			Okno();
			Control lista = Otworz("Administracja", "Lista reguł kontrolnych", "Reguły kontrolne", "rb27s");

			// Bez ustawień komunikacji: dziennik podaje powód, okno programu wynik.
			Control dziennik = Polecenie(lista, "_uiEksportNaSD");
			Assert.Equal("Dziennik operacji", ((global::PelveVia.Ui.AbstractContent)dziennik).CaptionOnTab);
			string[] wpisy = Wpisy(dziennik);
			Assert.Equal("info: Sprawdzenie dostępności serwisu dystrybucyjnego.", wpisy.First());
			Assert.Equal("criticalError: Operacja zakończyła się nieprawidłowo.", wpisy.Last());
			// Three entries: the first and last are checked and the one between is not.
			Assert.Equal(3, wpisy.Length);
			Assert.Equal(new[] { "Operacja zakończyła się nieprawidłowo." }, _komunikaty.ToArray());

			// Z ustawieniami i regułą dodaną z ekranu: dziennik kończy się powodzeniem.
			TestUslugi.Ustaw();
			Control regula = Polecenie(lista, "_uiNowy");
			TestServer.Wpisz(regula, "Nazwa", "Dochody nieujemne");
			TestServer.Wybierz(regula, "Kategoria", "Reguły rachunkowe");
			TestServer.Wybierz(regula, "Status", "Aktywna");
			TestServer.Wybierz(regula, "Typ wyniku", "Blad");
			TestServer.Wpisz(regula, "Algorytm", "return;");
			Polecenie(regula, "_uiZapisz");
			Polecenie(regula, "_uiZamknij");
			_komunikaty.Clear();
			dziennik = Polecenie(lista, "_uiEksportNaSD");
			Assert.Equal(new[] { "Operacja zakończyła się prawidłowo." }, _komunikaty.ToArray());
			// Closing the log with its button lowers the count from 4 to 3, checked below.
			Assert.Equal(4, Zakladki.TabCount);
			Assert.Contains("info: Zapis na serwer dystrybucyjny eksportowanych danych.", Wpisy(dziennik));
			Assert.Equal("success: Operacja zakończyła się prawidłowo.", Wpisy(dziennik).Last());
			TestServer.Kontrolka<Button>(dziennik, "_uiZamknijButton").PerformClick();
			Application.DoEvents();
			Assert.Equal(3, Zakladki.TabCount);

			// Usługa wyłączona na serwerze dystrybucyjnym: dziennik i okno programu podają błąd.
			Exception blad;
			// The switch must succeed; the finally block switches the service back even if an
			// assertion fails.
			Assert.True(global::Model.Komunikacja.KomunikacjaSD.Instance.ZamienStan(false, out blad));
			try
			{
				_komunikaty.Clear();
				dziennik = Polecenie(lista, "_uiEksportNaSD");
				Assert.Equal(new[] { "Operacja zakończyła się nieprawidłowo." }, _komunikaty.ToArray());
				Assert.Equal("criticalError: Operacja zakończyła się nieprawidłowo.", Wpisy(dziennik).Last());
			}
			finally
			{
				global::Model.Komunikacja.KomunikacjaSD.Instance.ZamienStan(true, out blad);
			}
			Assert.Null(_blad);
		}

		[Fact]
		public void Import_uchwaly_do_bazy_bez_ukladu_otwiera_uklad_do_zdefiniowania_a_po_jego_zapisie_import_sie_udaje()
		{
			// The same Guid is the unit's ID, its ConstID, the user's ConstID and the target of
			// the ACL privilege.
			Guid gmina = Guid.NewGuid();
			string plik = Path.Combine(Path.GetTempPath(), "uchwala_" + Guid.NewGuid().ToString("N") + ".xml");
			try
			{
				// The first pass builds a database with a layout and exports a resolution to plik.
				// The second builds a new database without one and stops after selecting all
				// units, leaving that window open for the import below.
				foreach (bool zUkladem in new[] { true, false })
				{
					_okno?.Dispose();
					TestServer.CreateProgramDatabase("bestia_uklad_importu_" + Guid.NewGuid().ToString("N").Substring(0, 8));
					SlownikHelper.Odswiez();
					TestServer.Sql(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_Typ_slo_ID, jst_TypOdbiorcy_slo_ID, jst_DataOd, jst_KodGUS, jst_WK, jst_PK, jst_GK, jst_GT, jst_Regon)
							SELECT @jst, @jst, N'Gmina testowa', typ.slo_ID, odb.slo_ID, '20000101', N'0201011', N'02', N'01', N'01', N'1', N'000123457' FROM ad_Slownik typ, ad_Slownik odb
							WHERE typ.slo_Kod = 'G' AND typ.slo_mslo_ID = (SELECT mslo_ID FROM ad_MetaSlownik WHERE mslo_Kod = 'typyJst')
							AND odb.slo_Kod = 'JST' AND odb.slo_mslo_ID = (SELECT mslo_ID FROM ad_MetaSlownik WHERE mslo_Kod = 'typyOdbiorcow');
						INSERT INTO ad_Uzytkownicy (uz_ID, uz_ConstID, uz_Nazwa, uz_Typ) VALUES (NEWID(), @jst, N'Gmina testowa', 0);
						INSERT INTO uch_RokBudzetowy (rb_ID, rb_Rok) VALUES (NEWID(), 2026)", "@jst", gmina);
					LicencjaTestowa.Ustaw(gmina, Licencja.TypJednostkiEnum.JST);
					Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
					Manager.Acl.LoggedUser.Role.SetInheritedPrivilege(global::DBWrapper.ACL.JednostkaOrganizacyjna.Dostep, Velletec.Library.UserAccess.AclPrivilege.Allow, gmina);
					Okno();
					// „Zaznacz wszystkie” panelu jednostek: listy dokumentów pokazują dokumenty zaznaczonych jednostek.
					LinkLabel wszystkie = TestServer.Kontrolka<LinkLabel>(TestServer.Potomne(_okno).OfType<global::Bestia.ContextNavigator>().Single(), "_uiSelectAll");
					// OnLinkClicked is protected, so it is invoked through reflection to raise
					// LinkClicked as a click would; Links[0] requires the label to have a link.
					typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wszystkie, new object[] { new LinkLabelLinkClickedEventArgs(wszystkie.Links[0]) });
					// Everything after this line runs only in the first pass.
					if (!zUkladem)
						break;
					// Baza z układem: uchwała zapisana z ekranu i wyeksportowana z listy.
					Polecenie(Otworz("Uchwały", "Konfiguruj układ dokumentów", "2026", "Uchwały i zarządzenia"), "_uiZamknij");
					Control lista = Otworz("Uchwały", "Lista dokumentów", "2026", "Uchwały i zarządzenia");
					DokumentContent dokument = Assert.IsType<DokumentContent>(Polecenie(lista, "Uchwała budżetowa"));
					TestServer.Kontrolka<Control>(dokument, "uiNumerTxt").Text = "I/1/2026";
					Polecenie(dokument, "_uiZapisz");
					Polecenie(dokument, "_uiZamknij");
					// MoveTo(0) selects the first row, so the export takes the resolution just
					// saved.
					TestServer.Kontrolka<GridEX>(lista, "uiGrid").MoveTo(0);
					// The handler also stays set through the second pass, so the import's file
					// dialog gets the same path.
					_odpowiedz = f => TestServer.OknoPliku(f, plik);
					Polecenie(lista, "_uiEksport");
					Assert.True(File.Exists(plik));
				}

				// Baza bez układu: import pyta o układ; "Tak" otwiera go w zakładce, zamknięcie z zapisem go zapisuje.
				_komunikaty.Clear();
				Control listaImportu = Otworz("Uchwały", "Lista dokumentów", "2026", "Uchwały i zarządzenia");
				// The timer answers Yes to the question about the missing layout, so the tab
				// selected afterwards is the layout screen.
				Control uklad = Polecenie(listaImportu, "_uiImport");
				Assert.Contains("Dla tego roku i zaznaczonej jednostki nie został jeszcze zdefiniowany układ załączników." + Environment.NewLine + "Czy chcesz to zrobić teraz?", _komunikaty);
				Assert.IsType<UkladDokumentowPlanistycznychContent>(uklad);
				Assert.Equal(0, Convert.ToInt32(Wartosc("SELECT COUNT(*) FROM uch_Plan")));
				Polecenie(uklad, "_uiZamknij");
				// Closing the layout screen stores exactly one layout row.
				Assert.Equal(1, Convert.ToInt32(Wartosc("SELECT COUNT(*) FROM uch_UkladDokumentowPlanistycznych")));

				_komunikaty.Clear();
				Polecenie(listaImportu, "_uiImport");
				Assert.Contains("Operacja zakończyła się prawidłowo.", _komunikaty);
				// The number typed in the first database arrives here through the exported file.
				Assert.Equal("I/1/2026", Wartosc("SELECT pl_Numer FROM uch_Plan"));
				Assert.Null(_blad);
			}
			finally
			{
				// The temporary file is deleted even when an assertion fails; File.Delete does not
				// throw if the file is missing.
				File.Delete(plik);
			}
		}

	}
}
