/*
 * UI-level integration tests for control rules, control-data import templates, WPF patterns and
 * WPF attachment import templates, driven through the main window as a user would. Each test calls
 * Zaloguj, which creates a new database, sets the licence unit and subsystem factory, logs in and
 * opens the main window. Helpers then click tree nodes, menu commands and buttons, and each one
 * returns the screen on the selected tab. A 200 ms WinForms timer closes every modal dialog these
 * clicks open. It records the dialog's text in _komunikaty and answers "Yes", unless _odpowiedz
 * handles the form itself, as it does for file and folder dialogs. Assertions compare the recorded
 * messages, database rows read through TestServer, and exceptions thrown synchronously out of
 * PerformClick.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Bestia.Tests.Model;
using DBWrapper.ACL;
using Janus.Windows.GridEX;
using Model.Administracja;
using Model.Common;
using Model.Komunikacja;
using Model.Sprawozdania;
using Model.Uchwaly;
using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess;
using Widok.Common;
using Xunit;
using NameFactory = DBWrapper.NameFactory;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Reguły kontrolne, szablony importu danych kontrolnych, wzorce WPF i szablony importu załącznika WPF w oknie głównym,
	/// za krokiem licencji: reguły z ekranu eksportowane do XML, importowane w drugiej bazie i wysłane przez MF na serwer
	/// dystrybucyjny; szablony Excel i DBF otwarte do importu aż do odczytu arkusza (OleDb, którego Mono nie ma); wzorzec
	/// WPF skopiowany i zapisany; szablon załącznika WPF z wzorca ustawiony jako domyślny i import załącznika z Excela.
	/// </summary>
	[Collection("Database")]
	public class RegulyISzablonyImportuTests : IDisposable
	{
		/// <summary>
		/// This is a WinForms timer, so Tick runs on the UI thread, including inside the message
		/// loop of a modal dialog opened by PerformClick. That is how the dialogs get answered
		/// without blocking the test.
		/// </summary>
		private readonly Timer _odpowiedzi = new Timer { Interval = 200 };
		/// <summary>
		/// Messages are kept in the order the dialogs appeared; tests clear the list before an
		/// action when they compare the exact sequence.
		/// </summary>
		private readonly List<string> _komunikaty = new List<string>();
		/// <summary>
		/// Holds the factory that was in place before the first Zaloguj, so Dispose can put it back
		/// after any number of logins.
		/// </summary>
		private SubSystemFactory _poprzedniaFabryka;
		private global::Bestia.MainForm _okno;
		/// <summary>
		/// Licence unit of the latest login; later used as the WPF document's JstID and as the
		/// commune whose Rb-27S must fail the rule.
		/// </summary>
		private Guid _jednostka;
		/// <summary>Odpowiedź na okno dialogowe programu (okno pliku, katalogu); null: okno dostaje "Tak".</summary>
		private Func<Form, bool> _odpowiedz;

		public RegulyISzablonyImportuTests()
		{
			// Each tick answers every modal form currently open, so several stacked dialogs are
			// all closed in one pass.
			_odpowiedzi.Tick += delegate
			{
				// ToArray takes a snapshot because setting DialogResult closes the form and
				// changes Application.OpenForms while it is being enumerated.
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
				{
					// A handler that returns true has dealt with the form itself; that form is
					// neither recorded nor answered here.
					if (_odpowiedz != null && _odpowiedz(f))
						continue;
					// A form with a private instance field msgbox_text has that field's value
					// recorded; any other form has its title recorded.
					FieldInfo tekst = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
					_komunikaty.Add(tekst == null ? f.Text : (string)tekst.GetValue(f));
					// "Yes" confirms every question, which is why the verification question raised
					// by the "Do podpisu" status goes on to run the verification.
					f.DialogResult = DialogResult.Yes;
				}
			};
			_odpowiedzi.Start();
		}

		public void Dispose()
		{
			// The window goes first, so no dialog it could still open outlives the timer that
			// answers it.
			_okno?.Dispose();
			_odpowiedzi.Dispose();
			LicencjaTestowa.UstawFabryke(_poprzedniaFabryka);
			Licencja.Reset();
		}

		/// <summary>Administrator zalogowany na nowej bazie za krokiem licencji w podanej edycji; dane testowe przed oknem głównym; okno główne.</summary>
		private void Zaloguj(Licencja.TypJednostkiEnum edycja, SubSystemFactory fabryka, Action daneTestowe = null)
		{
			// A second login within one test disposes the previous window; the rule test relies on
			// this to import into a separate database.
			_okno?.Dispose();
			// Every call gets a new database whose name ends in eight random hex characters, so
			// each login starts from the program's initial data.
			TestServer.CreateProgramDatabase("bestia_kontrole_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			// Dictionary data is refreshed after the database switch, so Pozycja looks up entries
			// in the new database.
			SlownikHelper.Odswiez();
			_jednostka = LicencjaTestowa.UstawJednostke(edycja, "G");
			SubSystemFactory poprzednia = LicencjaTestowa.UstawFabryke(fabryka);
			// The ?? keeps only the first previous factory; later logins would otherwise store the
			// factory set by an earlier Zaloguj.
			_poprzedniaFabryka = _poprzedniaFabryka ?? poprzednia;
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			LicencjaTestowa.WybierzJednostkiSesji();
			global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
			// Test data is inserted after login and session setup but before the window exists, so
			// the window's trees and lists see it when built; Jednostka needs the logged user.
			daneTestowe?.Invoke();
			_okno = new global::Bestia.MainForm();
			_okno.Show();
		}

		private Control Ekran
		{
			// The first control of the selected tab is the screen; a command that opens a new tab
			// therefore returns that tab's screen.
			get { return _okno.Controls.OfType<TabControl>().Single().SelectedTab.Controls[0]; }
		}

		/// <summary>Pozycja menu węzła drzewka modułu o podanej ścieżce (bez nazwy: pierwsza), kliknięta; zwraca ekran wybranej zakładki.</summary>
		private Control Otworz(string modul, string sciezka, string polecenie = null)
		{
			// Exactly one navigator must carry the module caption, and each path segment must
			// match exactly one node text; otherwise Single throws.
			DrzewkoStaticNavigator nawigator = _okno.Nawigatory.Single(n => n.Caption == modul);
			TreeNodeCollection wezly = nawigator.Controls.OfType<TreeView>().Single().Nodes;
			TreeNode wezel = null;
			foreach (string nazwa in sciezka.Split('/'))
			{
				wezel = wezly.Cast<TreeNode>().Single(w => w.Text == nazwa);
				wezly = wezel.Nodes;
			}
			// With no command given, the first item of the node's menu is clicked, as in
			// Otworz("Administracja", "WzorzecWpf").
			nawigator.PodajMenu(nawigator.PodajPozycje(wezel)).Items.Cast<ToolStripItem>().First(p => polecenie == null || p.Text == polecenie).PerformClick();
			// DoEvents lets the opened screen build its tab and select it before Ekran is read.
			Application.DoEvents();
			return Ekran;
		}

		/// <summary>Zakładka ekranu wybrana, jak użytkownik wraca do niej (lista odświeża się, gdy jest widoczna).</summary>
		private void Przejdz(Control ekran)
		{
			// Every click goes through this, because the target screen may sit on a tab that
			// another command has since replaced as the selected one.
			_okno.Controls.OfType<TabControl>().Single().SelectedTab = (TabPage)ekran.Parent;
			Application.DoEvents();
		}

		private Control Kliknij(Control ekran, string przycisk)
		{
			Przejdz(ekran);
			((IButtonControl)ekran.Controls.Find(przycisk, true)[0]).PerformClick();
			Application.DoEvents();
			return Ekran;
		}

		/// <summary>Polecenie menu ekranu kliknięte jak myszą; zwraca ekran wybranej potem zakładki.</summary>
		private Control Polecenie(Control ekran, string klucz)
		{
			Przejdz(ekran);
			// Items are searched through nested tool strips and dropdowns by Name. Some keys carry
			// an argument after a comma, such as "_uiParametr,0" or "_uiImportujDo," followed by
			// an ID.
			TestServer.Potomne(ekran).OfType<ToolStrip>().SelectMany(t => TestServer.Pozycje(t.Items)).First(p => p.Name == klucz).PerformClick();
			Application.DoEvents();
			return Ekran;
		}

		/// <summary>Okno wyboru katalogu (Mono) z podanym katalogiem, zatwierdzone.</summary>
		private static bool OknoKatalogu(Form f, string katalog)
		{
			// Only a form with this title is treated as the folder dialog; any other form goes on
			// to the default "Yes" answer.
			if (f.Text != "Browse For Folder")
				return false;
			// The path is set on the FolderBrowserDialog held in one of the form's private fields,
			// and OK then accepts it.
			f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Select(p => p.GetValue(f)).OfType<FolderBrowserDialog>().Single().SelectedPath = katalog;
			TestServer.Potomne(f).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
			return true;
		}

		/// <summary>Wiersz siatki listy o podanej wartości kolumny, zaznaczony.</summary>
		private void Zaznacz(Control lista, string kolumna, string wartosc)
		{
			Przejdz(lista);
			GridEX siatka = (GridEX)lista.Controls.Find("uiGrid", true)[0];
			// Exactly one row may hold the value in that column; a missing or duplicated value
			// makes Single throw.
			siatka.MoveTo(Enumerable.Range(0, siatka.RowCount).Single(i => (string)siatka.GetRow(i).GetValue(kolumna) == wartosc));
			Application.DoEvents();
		}

		private static Guid Pozycja(SlownikHelper.Kod slownik, string kod)
		{
			// Returns the GUID of the dictionary entry with the given code, read from the
			// currently open database.
			return SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(slownik, kod);
		}

		/// <summary>Test data: the quarter's reporting period (the MF's period screen makes it, with reports for its units); its oks_ID.</summary>
		internal static Guid Kwartal(int rok, string kwartal)
		{
			Guid okres = Guid.NewGuid();
			// The period row is inserted directly on the wrapper's connection, with the quarter
			// code looked up in okresyMF and the type fixed to "OkresMF".
			new SqlCommand("INSERT INTO sb_OkresSprawozdawczy (oks_ID, oks_Rok, oks_Okres_slo_ID, oks_TypOkresu_slo_ID) VALUES (@id, @rok, @okres, @typ)", AbstractMSSQLWrapper.Connection)
			{
				Parameters = { new SqlParameter("@id", okres), new SqlParameter("@rok", rok), new SqlParameter("@okres", Pozycja(SlownikHelper.Kod.okresyMF, kwartal)),
					new SqlParameter("@typ", Pozycja(SlownikHelper.Kod.typyOkresowSprawozdawczych, "OkresMF")) }
			}.ExecuteNonQuery();
			return okres;
		}

		/// <summary>Test data: a unit of the register of the given typyJst and recipient type, in the session's unit selection.</summary>
		private static Guid Jednostka(string nazwa, string typ, string odbiorca)
		{
			Guid jednostka = Guid.NewGuid();
			// ID and ConstID are the same new GUID; the unit is valid from 2000-01-01.
			new SqlCommand(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_Typ_slo_ID, jst_TypOdbiorcy_slo_ID, jst_DataOd)
				VALUES (@id, @id, @nazwa, @typ, @odbiorca, '20000101')", AbstractMSSQLWrapper.Connection)
			{
				Parameters = { new SqlParameter("@id", jednostka), new SqlParameter("@nazwa", nazwa), new SqlParameter("@typ", Pozycja(SlownikHelper.Kod.typyJst, typ)),
					new SqlParameter("@odbiorca", Pozycja(SlownikHelper.Kod.typyOdbiorcow, odbiorca)) }
			}.ExecuteNonQuery();
			// The logged user's role is granted access to the new unit; the unit cache, session
			// units and selector are then rebuilt, so screens list the unit.
			Manager.Acl.LoggedUser.Role.SetInheritedPrivilege(global::DBWrapper.ACL.JednostkaOrganizacyjna.Dostep, AclPrivilege.Allow, jednostka);
			global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
			LicencjaTestowa.WybierzJednostkiSesji();
			jstSelector.GetInstance().ZaznaczWszystkie();
			return jednostka;
		}

		/// <summary>Wiersz dodany poleceniem "Dodaj wiersz" ekranu i wpisany w jego tabeli (kolumna, wartość; lista wyboru: pozycja), jak użytkownik.</summary>
		private void Wiersz(Control ekran, params string[] wartosci)
		{
			Polecenie(ekran, "_uiDodajWiersz");
			DataGridView tabela = TestServer.Potomne(ekran).OfType<DataGridView>().Single();
			// Values come as column/value pairs written into the row of the current cell, which is
			// the one just added; an odd count would index past the array.
			for (int i = 0; i < wartosci.Length; i += 2)
				TestServer.Wpisz(tabela, tabela.CurrentCell.RowIndex, wartosci[i], wartosci[i + 1]);
		}

		/// <summary>Reguła kontrolna dodana z listy reguł i zapisana z jej ekranu.</summary>
		private void DodajRegule(Control lista, string nazwa)
		{
			Control ekran = Kliknij(lista, "uiDodajButton");
			TestServer.Wpisz(ekran, "Nazwa", nazwa);
			TestServer.Wybierz(ekran, "Kategoria", "Reguły rachunkowe");
			TestServer.Wybierz(ekran, "Status", "Aktywna");
			TestServer.Wybierz(ekran, "Typ wyniku", "Blad");
			TestServer.Wpisz(ekran, "Algorytm", "return;");
			Polecenie(ekran, "_uiZapisz");
			// The saved element's ID must find a stored row with the given name, which shows the
			// screen really wrote it.
			Assert.Equal(nazwa, TestServer.Wartosc("SELECT rk_Nazwa FROM ad_RegulaKontrolna WHERE rk_ID = @id", "@id", ((BestiaDetailedContent)ekran).Element.ID));
		}

		[Fact]
		public void Reguly_z_ekranu_eksportowane_do_XML_wracaja_w_drugiej_bazie_a_MF_wysyla_je_na_serwer_dystrybucyjny()
		{
			Zaloguj(Licencja.TypJednostkiEnum.MF, new MfFactory());
			// The returned settings let the test fetch back, from the distribution service, what
			// the export command sent.
			KomSerwSettings ustawienia = TestUslugi.Ustaw();
			// GUID suffixes keep the names unique, so the content checks cannot match leftovers.
			string[] nazwy = { "Dochody nieujemne " + Guid.NewGuid().ToString("N"), "Wydatki nieujemne " + Guid.NewGuid().ToString("N") };
			Control lista = Otworz("Administracja", "Reguły kontrolne/rb27s", "Lista reguł kontrolnych");
			Assert.IsType<global::Widok.Administracja.ListaRegulKontrolnychContent>(lista);
			foreach (string nazwa in nazwy)
				DodajRegule(lista, nazwa);
			// The list is opened again after both saves, before the export runs.
			lista = Otworz("Administracja", "Reguły kontrolne/rb27s", "Lista reguł kontrolnych");
			string plik = Path.Combine(Path.GetTempPath(), "reguly_" + Guid.NewGuid().ToString("N") + ".xml");
			try
			{
				_odpowiedz = f => TestServer.OknoPliku(f, plik);
				Polecenie(lista, "_uiExport");
				Assert.All(nazwy, n => Assert.Contains("<Nazwa>" + n + "</Nazwa>", File.ReadAllText(plik)));

				_komunikaty.Clear();
				Polecenie(lista, "_uiEksportNaSD");
				Assert.Equal(new[] { "Operacja zakończyła się prawidłowo." }, _komunikaty);
				Guid token;
				long wersja;
				// The "SRK" dictionary comes back compressed; once decompressed and decoded as
				// UTF-8 it must contain both rule names.
				byte[] slownik = KomunikacjaSD.Instance.Service(ustawienia).PobierzSlownik(DistributionServiceHelper.Naglowek(ustawienia, "SRK"), out token, out wersja);
				string xml = Encoding.UTF8.GetString(KomunikacjaSD.Instance.Kompresja.sDekompresuj(slownik).ToArray());
				Assert.All(nazwy, n => Assert.Contains("<Nazwa>" + n + "</Nazwa>", xml));

				// Logging in again means a new, empty database, so the rules that reach it can
				// only come from the exported file.
				Zaloguj(Licencja.TypJednostkiEnum.JST, new JstFactory());
				lista = Otworz("Administracja", "Reguły kontrolne/rb27s", "Lista reguł kontrolnych");
				Assert.False(TestServer.Potomne(lista).OfType<ToolStrip>().SelectMany(t => TestServer.Pozycje(t.Items)).Any(p => p.Name == "_uiEksportNaSD"));
				// Plik tekstowy zamiast XML: import kończy się nieprawidłowo, nic nie dodaje.
				File.WriteAllText(plik + ".txt", "Reguły kontrolne");
				_odpowiedz = f => TestServer.OknoPliku(f, plik + ".txt");
				_komunikaty.Clear();
				Polecenie(lista, "_uiImportXML");
				Assert.Equal(new[] { "Operacja zakończyła się nieprawidłowo." }, _komunikaty);
				// The failed import must leave no row for the first name.
				Assert.Equal(0, Convert.ToInt32(TestServer.Wartosc("SELECT COUNT(*) FROM ad_RegulaKontrolna WHERE rk_Nazwa = @n", "@n", nazwy[0])));
				_odpowiedz = f => TestServer.OknoPliku(f, plik);
				_komunikaty.Clear();
				Polecenie(lista, "_uiImportXML");
				Assert.Equal(new[] { "Operacja zakończyła się prawidłowo." }, _komunikaty);
				// After the valid import each name appears exactly once.
				Assert.All(nazwy, n => Assert.Equal(1, Convert.ToInt32(TestServer.Wartosc("SELECT COUNT(*) FROM ad_RegulaKontrolna WHERE rk_Nazwa = @n", "@n", n))));
			}
			finally
			{
				File.Delete(plik);
				File.Delete(plik + ".txt");
			}
		}

		[Fact]
		public void Szablony_Excel_i_DBF_otwarte_do_importu_z_plikiem_i_danymi_kontrolnymi_dochodza_do_odczytu_arkusza()
		{
			Zaloguj(Licencja.TypJednostkiEnum.MF, new MfFactory());
			Control lista = Otworz("Administracja", "Dane kontrolne/dotacja", "Import danych z arkusza Excel");
			foreach (string wzorzec in new[] { "Arkusz Excel", "Pliki DBF" })
			{
				Button dodaj = (Button)lista.Controls.Find("uiDodajButton", true)[0];
				// The add button opens a context menu, and the template pattern is chosen by its
				// text.
				dodaj.PerformClick();
				dodaj.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(p => p.Text == wzorzec).PerformClick();
				Application.DoEvents();
				// Ekran is now the new template's screen, opened by the menu choice.
				TestServer.Wpisz(Ekran, "Nazwa", "Dotacje: " + wzorzec);
				Polecenie(Ekran, "_uiZapisz");
			}
			Zaznacz(lista, "sid_Nazwa", "Dotacje: Arkusz Excel");
			Control ekran = Polecenie(lista, "_uiImportuj");
			Polecenie(ekran, "_uiImportuj");
			// Importing before any control data group exists stops with this message.
			Assert.Contains("Nie wybrano grupy danych kontrolnych.\n Import zostanie przerwany.", _komunikaty);

			// Test data: the quarter's period; the ministry's subsidy control data of the quarter saved from their screen.
			Kwartal(2024, "4");
			ekran = Otworz("Administracja", "Dane kontrolne/dotacja", "Dodaj dane kontrolne");
			TestServer.Wpisz(ekran, "Rok", "2024");
			TestServer.Wpisz(ekran, "Kwartał", "4");
			Polecenie(ekran, "_uiZapisz");
			// This ID is the target group passed in the "_uiImportujDo" command key below.
			Guid dane = ((BestiaDetailedContent)ekran).Element.ID;
			Assert.NotNull(TestServer.Wartosc("SELECT dk_ID FROM ad_DanaKontrolna WHERE dk_ID = @id", "@id", dane));

			string katalog = Path.Combine(Path.GetTempPath(), "dotacje_" + Guid.NewGuid().ToString("N")), arkusz = Path.Combine(katalog, "dotacje.xlsx");
			Directory.CreateDirectory(katalog);
			// An empty .xlsx only gives the file dialog an existing path; reading it never
			// happens.
			File.WriteAllText(arkusz, "");
			foreach (KeyValuePair<string, Func<Form, bool>> szablon in new Dictionary<string, Func<Form, bool>>
			{
				{ "Dotacje: Arkusz Excel", f => TestServer.OknoPliku(f, arkusz) },
				{ "Dotacje: Pliki DBF", f => OknoKatalogu(f, katalog) }
			})
			{
				Zaznacz(lista, "sid_Nazwa", szablon.Key);
				ekran = Polecenie(lista, "_uiImportuj");
				Assert.IsType<global::Widok.Administracja.SzablonImportuDanychKontrolnychContent>(ekran);
				_odpowiedz = szablon.Value;
				// The first parameter command opens a file or folder dialog, answered by the
				// handler set for this template; its path becomes the connection's Data Source.
				Polecenie(ekran, "_uiParametr,0");
				Assert.Contains("Data Source=" + (szablon.Key.EndsWith("Excel") ? arkusz : katalog) + ";", TestServer.Pole(ekran, "Połączenie").Text);
				// The import gets as far as the OleDb call, whose exception propagates
				// synchronously out of PerformClick.
				NotImplementedException oleDb = Assert.Throws<NotImplementedException>(() => Polecenie(ekran, "_uiImportujDo," + dane));
				Assert.Equal("OleDb is not implemented.", oleDb.Message);
			}
			// Import z usunięciem istniejących: źródło nieodczytane, dane kontrolne grupy zostają.
			TestServer.Sql("INSERT INTO ad_DanaKontrolnaPozycja (dkp_dk_ID) VALUES (@id)", "@id", dane);
			// ekran is still the DBF template's screen from the last loop pass; the row inserted
			// above must survive the thrown exception.
			Assert.Throws<NotImplementedException>(() => ((SzablonImportuDanychKontrolnych)((BestiaDetailedContent)ekran).Element).Importuj(false, true, false));
			Assert.Equal(1, Convert.ToInt32(TestServer.Wartosc("SELECT COUNT(*) FROM ad_DanaKontrolnaPozycja WHERE dkp_dk_ID = @id", dane)));
			Directory.Delete(katalog, true);
		}

		[Fact]
		public void Wzorzec_WPF_skopiowany_i_zmieniony_z_ekranu_wraca_z_bazy()
		{
			Zaloguj(Licencja.TypJednostkiEnum.JST, new JstFactory());
			Control ekran = Otworz("Administracja", "WzorzecWpf");
			GridEX wzorce = (GridEX)ekran.Controls.Find("uiWzorzecGrid", true)[0];
			// A height over 100 shows the pattern grid is laid out with room for its rows.
			Assert.True(wzorce.Parent.Height > 100);
			wzorce.MoveTo(Enumerable.Range(0, wzorce.RowCount).Single(i => (string)wzorce.GetRow(i).GetValue("wpfw_Kod") == "WPF"));
			// OnClick is called through reflection to raise the grid's Click event, as a mouse
			// click would, after the row has been moved to "WPF".
			typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wzorce, new object[] { EventArgs.Empty });
			Kliknij(ekran, "uiKopiujIDodaj");

			// The copy is stored under the original code with a "*" prefix and starts in the
			// current year.
			wzorce.MoveTo(Enumerable.Range(0, wzorce.RowCount).Single(i => (string)wzorce.GetRow(i).GetValue("wpfw_Kod") == "*WPF"));
			Assert.Equal(DateTime.Now.Year, wzorce.GetValue("wpfw_RokOd"));
			wzorce.SetValue("wpfw_RokDo", 2030);
			Kliknij(ekran, "uiZapiszBtn");

			Assert.Equal(2030, TestServer.Wartosc("SELECT wpfw_RokDo FROM uch_WPFWzorzec WHERE wpfw_Kod = N'*WPF'"));
			// The copy keeps the same wpfw_rzp_ID as its source pattern.
			Assert.Equal(TestServer.Wartosc("SELECT wpfw_rzp_ID FROM uch_WPFWzorzec WHERE wpfw_Kod = N'WPF'"), TestServer.Wartosc("SELECT wpfw_rzp_ID FROM uch_WPFWzorzec WHERE wpfw_Kod = N'*WPF'"));
		}

		[Fact]
		public void Szablon_zalacznika_WPF_z_wzorca_ustawiony_jako_domyslny_a_import_zalacznika_z_Excela_dochodzi_do_odczytu_arkusza()
		{
			Zaloguj(Licencja.TypJednostkiEnum.JST, new JstFactory());
			Control lista = Otworz("WPF", "Słowniki/Szablony importu załącznika");
			Control ekran = Kliknij(lista, "uiDodajButton");
			Assert.IsType<global::Widok.UchwalyWPF.SzablonImportuZalacznikaWPFContent>(ekran);
			ekran.Controls.Find("_uiNazwaPolaczeniaTxt", true)[0].Text = "Prognoza z arkusza";
			((CheckBox)ekran.Controls.Find("domyslnySzablonBox", true)[0]).Checked = true;
			Polecenie(ekran, "_uiZapisz");
			Guid szablon = ((BestiaDetailedContent)ekran).Element.ID;
			Assert.Equal(true, TestServer.Wartosc("SELECT siz_CzyDomyslny FROM uch_WPFSzablonyImportowZalacznika WHERE siz_ID = @id", "@id", szablon));
			// The self-join follows siz_Wzorzec_siz_ID to the pattern the new template was created
			// from.
			Assert.Equal("Arkusz Excel", TestServer.Wartosc(@"SELECT w.siz_Nazwa FROM uch_WPFSzablonyImportowZalacznika s
				INNER JOIN uch_WPFSzablonyImportowZalacznika w ON w.siz_ID = s.siz_Wzorzec_siz_ID WHERE s.siz_ID = @id", "@id", szablon));
			// Selecting the template in the list leaves it as the current row before the
			// attachment screen opens.
			Zaznacz(lista, "siz_Nazwa", "Prognoza z arkusza");

			// Test data: the commune's WPF document.
			SlownikHelper slownik = SlownikHelper.GetInstance();
			// Guid.Empty makes this a new document; it is built in code because no screen under
			// test creates it.
			Dokument dokument = new Dokument(Guid.Empty);
			dokument.RokBudzetowy = 2024;
			dokument.JstID = _jednostka;
			dokument.Typ = Pozycja(SlownikHelper.Kod.typyDokumentowPlanistycznych, "WPF");
			dokument.DataWejscia = new DateTime(2024, 1, 1);
			dokument.Kategoria = Pozycja(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "WPF");
			dokument.UstawDomyslneWartosciDlaNowego();
			dokument.Numer = "XII/13/2023";
			dokument.OrganPodejmujacy = Pozycja(SlownikHelper.Kod.organy, "Rada");
			dokument.PodstawaPrawnaProcNaprawczejWPF = Pozycja(SlownikHelper.Kod.podstawaPrawnaProcNaprawczejWPF, global::Model.UchwalyWPF.AbstractWPF.KOD_PODSTAWY_PRAWNEJ_PROC_NAPRAWCZEJ_NIE_DOTYCZY);
			Assert.True(dokument.ZapiszDane());
			// This opens the document's "WPF" attachment on a new tab, so Ekran below is the
			// attachment screen.
			BestiaObjectViewer.DisplayObject(dokument.PodajZalacznik("WPF"));
			Application.DoEvents();
			string arkusz = Path.Combine(Path.GetTempPath(), "wpf_" + Guid.NewGuid().ToString("N") + ".xlsx");
			File.WriteAllText(arkusz, "");
			_odpowiedz = f => TestServer.OknoPliku(f, arkusz);
			NotImplementedException oleDb = Assert.Throws<NotImplementedException>(() => Polecenie(Ekran, "_uiImportExcel"));
			Assert.Equal("OleDb is not implemented.", oleDb.Message);
			File.Delete(arkusz);
		}

		/// <summary>Ekran nowej reguły kontrolnej wypełniony: aktywna reguła rachunkowa typu wyniku Blad od 2000 roku dla gmin (G).</summary>
		internal static void WypelnijRegule(Control ekran, string nazwa, string algorytm)
		{
			TestServer.Wpisz(ekran, "Nazwa", nazwa);
			TestServer.Wybierz(ekran, "Kategoria", "Reguły rachunkowe");
			TestServer.Wybierz(ekran, "Status", "Aktywna");
			TestServer.Wybierz(ekran, "Typ wyniku", "Blad");
			// The rule applies from 2000-01-01, before any period the tests use.
			TestServer.Dostepne<DateTimePicker>(ekran, "Data od").Value = new DateTime(2000, 1, 1);
			CheckedListBox typy = TestServer.Potomne(TestServer.Dostepne<Control>(ekran, "Typy jednostek")).OfType<CheckedListBox>().Single();
			// FindStringExact returns -1 when no "G" item exists, and SetItemChecked then throws.
			typy.SetItemChecked(typy.FindStringExact("G"), true);
			TestServer.Wpisz(ekran, "Algorytm", algorytm);
		}

		/// <summary>
		/// Reguła zapisana z ekranu z zaznaczonym typem jednostek G (gminy) sprawdza Rb-27S gminy, w którym DW 1500 przekracza
		/// PL 1000: "Do podpisu" ustawiany na ekranie sprawozdania weryfikuje je, błąd reguły jest w wynikach weryfikacji;
		/// Rb-27S jednostki budżetowej (JB) z tymi samymi kwotami reguła pomija.
		/// </summary>
		[Fact]
		public void Regula_z_ekranu_dla_gmin_sprawdza_Rb27S_gminy_a_Rb27S_jednostki_budzetowej_pomija()
		{
			// Test data: the quarter and a budget unit of the commune.
			Guid okres = Guid.Empty, szkola = Guid.Empty;
			// The period and the school must exist before the window opens, so the reports tree
			// shows "IV Kwartał" under 2024.
			Zaloguj(Licencja.TypJednostkiEnum.JST, new JstFactory(), () =>
			{
				okres = Kwartal(2024, "4");
				szkola = Jednostka("Szkoła Podstawowa", "JB", "JO");
			});
			Control ekran = Kliknij(Otworz("Administracja", "Reguły kontrolne/rb27s", "Lista reguł kontrolnych"), "uiDodajButton");
			WypelnijRegule(ekran, "DW nie większe niż PL", @"foreach (DataRow w in ((Sprawozdanie)Obiekt).DetailDataSourceList[Rb27s.DDSL_POZYCJE].DetailDataTable.Rows)
				if ((decimal)w[sb_Rb27s.DW] > (decimal)w[sb_Rb27s.PL]) DodajBlad(""DW większe niż PL"");");
			Polecenie(ekran, "_uiZapisz");
			// With only "G" checked, the stored unit-type attribute must be 2, compared as a long
			// because the column is read as Int64.
			Assert.Equal(2L, TestServer.Wartosc("SELECT rk_AtrybutWykonujDlaTypowJednostek FROM ad_RegulaKontrolna WHERE rk_ID = @id", "@id", ((BestiaDetailedContent)ekran).Element.ID));

			// Test data: the reports with their row.
			Guid typ = Pozycja(SlownikHelper.Kod.sprawozdania, "Rb-27s");
			Klasyfikacja k = Klasyfikacja.GetInstance(new DateTime(2024, 12, 31));
			// The commune expects the rule's single error, while the school's unit-level report
			// expects an empty error list.
			foreach (var (jednostka, bledy) in new[] { (_jednostka, new[] { "DW większe niż PL" }), (szkola, new string[0]) })
			{
				Sprawozdanie rb = Sprawozdanie.DzialajNaSprawozdaniu(new DateTime(2024, 12, 31), Guid.NewGuid(),
					new SprawozdanieParameters { Okres_ID = okres, Jst_ID = jednostka, CzySprawozdanieJednostkowe = jednostka == szkola }, typ, Sprawozdanie.rodzajAkcji.Podaj);
				DataTable pozycje = rb.DetailDataSourceList[Rb27s.DDSL_POZYCJE].DetailDataTable;
				DataRow wiersz = pozycje.NewRow();
				wiersz[NameFactory.sb_Rb27s.dz_ID] = k.PodajGuidDzialu("756");
				wiersz[NameFactory.sb_Rb27s.roz_ID] = k.PodajGuidRozdzialu("75621");
				wiersz[NameFactory.sb_Rb27s.par_ID] = k.PodajGuidParagrafu("001", Klasyfikacja.TypParagrafu.dochodowy);
				wiersz[NameFactory.sb_Rb27s.fp_ID] = k.PodajGuidFinansowania("0", Klasyfikacja.Finansowanie.dochodow);
				// DW 1500 exceeds PL 1000, so the rule adds its error wherever it runs.
				wiersz[NameFactory.sb_Rb27s.PL] = 1000m;
				wiersz[NameFactory.sb_Rb27s.DW] = 1500m;
				pozycje.Rows.Add(wiersz);
				Assert.True(rb.ZapiszDane());

				Control lista = Otworz("Sprawozdania", "Wszystko/2024/IV Kwartał");
				Przejdz(lista);
				GridEX siatka = (GridEX)lista.Controls.Find("uiGrid", true)[0];
				// The row is picked by report ID, because both reports fall in the same period
				// list.
				siatka.CurrentRow = siatka.GetRows().Single(w => rb.ID.Equals(w.GetValue(NameFactory.sb_Sprawozdanie.ID)));
				((IButtonControl)TestServer.Potomne(lista).First(b => b is IButtonControl && b.Text == "Edytuj")).PerformClick();
				Application.DoEvents();
				ekran = Ekran;
				GridEX statusy = (GridEX)ekran.Controls.Find("_uiCechyGrid", true)[0];
				// The status row is found by its dictionary name "Do podpisu", and editing starts
				// on its "Zaznacz" column.
				statusy.CurrentRow = statusy.GetRows().Single(w => "Do podpisu".Equals(w.GetValue(NameFactory.ad_Slownik.Nazwa)));
				statusy.CurrentColumn = statusy.RootTable.Columns["Zaznacz"];
				_komunikaty.Clear();
				// BeginEdit raises the verification question; the timer's "Yes" runs the
				// verification before the errors grid is read.
				Assert.True(statusy.BeginEdit());
				Application.DoEvents();
				Assert.Contains("Ustawienie tego statusu wymaga przeprowadzenia weryfikacji. Czy chcesz zweryfikować sprawozdanie teraz?", _komunikaty);
				// The errors grid must hold exactly the expected messages, in order.
				Assert.Equal(bledy, TestServer.Potomne(ekran).OfType<BestiaBledyGrid>().Single().GridControl.GetRows()
					.Select(w => (string)((DataRowView)w.DataRow)[NameFactory.ad_WynikWeryfikacji.Komunikat]));
			}
		}

		/// <summary>
		/// Dane kontrolne dotacji dodane z pozycji drzewka (typ z pozycji) z dwoma wierszami wpisanymi w tabeli ekranu (jednostka z listy
		/// wyboru) wracają z bazy; wiersz z rozdziałem spoza działu obiekt odrzuca swoim komunikatem, a poprawiony przyjmuje.
		/// </summary>
		[Fact]
		public void Dane_kontrolne_dotacji_z_dwoma_wierszami_wpisanymi_na_ekranie_wracaja_z_bazy()
		{
			Zaloguj(Licencja.TypJednostkiEnum.MF, new MfFactory(), () =>
			{
				Kwartal(2024, "4");
				Jednostka("Gmina Dotowana", "G", "JST");
			});
			Control ekran = Otworz("Administracja", "Dane kontrolne/dotacja", "Dodaj dane kontrolne");
			// The type is filled in from the tree node the screen was opened from.
			Assert.Equal("dotacja", TestServer.Pole(ekran, "Typ").Text);
			TestServer.Wpisz(ekran, "Rok", "2024");
			TestServer.Wpisz(ekran, "Kwartał", "4");
			// Rozdział 75801 does not belong to dział 756, which the object reports when the next
			// row is requested.
			Wiersz(ekran, "dkp_jst_ID", "Gmina Dotowana", "dkp_Dzial", "756", "dkp_Rozdzial", "75801", "dkp_Paragraf", "001", "dkp_FinPar", "0", "dkp_Plan", "100");
			// Adding another row validates the current one, so the error appears here instead of
			// when the row is typed.
			Polecenie(ekran, "_uiDodajWiersz");
			Assert.Equal(new[] { "Popraw błędy.\nRozdział nie odpowiada działowi" }, _komunikaty);
			// Row 0 is corrected to 75621, which matches dział 756.
			TestServer.Wpisz(TestServer.Potomne(ekran).OfType<DataGridView>().Single(), 0, "dkp_Rozdzial", "75621");
			Wiersz(ekran, "dkp_jst_ID", "Gmina Dotowana", "dkp_Dzial", "756", "dkp_Rozdzial", "75621", "dkp_Paragraf", "002", "dkp_FinPar", "0", "dkp_Plan", "200");
			Polecenie(ekran, "_uiDodajWiersz");
			Polecenie(ekran, "_uiZapisz");

			DataTable wiersze = new DataTable();
			new SqlDataAdapter(new SqlCommand(@"SELECT t.slo_Kod, d.dk_Rok, d.dk_Kwartal, d.dk_Data, j.jst_Nazwa, p.dkp_Dzial, p.dkp_Rozdzial, p.dkp_Paragraf, p.dkp_Plan FROM ad_DanaKontrolna d
				INNER JOIN ad_Slownik t ON t.slo_ID = d.dk_Typ_slo_ID INNER JOIN ad_DanaKontrolnaPozycja p ON p.dkp_dk_ID = d.dk_ID INNER JOIN ad_Jednostka j ON j.jst_ID = p.dkp_jst_ID
				WHERE d.dk_ID = @id ORDER BY p.dkp_Paragraf", AbstractMSSQLWrapper.Connection) { Parameters = { new SqlParameter("@id", ((BestiaDetailedContent)ekran).Element.ID) } }).Fill(wiersze);
			// Rows are ordered by paragraph, so 001 comes before 002. The date is formatted
			// yyyy-MM-dd, and the plan is formatted with "0", so it prints as 100 regardless of
			// its stored scale.
			Assert.Equal(new[] { "dotacja 2024 4 2024-12-31 Gmina Dotowana 756 75621 001 100", "dotacja 2024 4 2024-12-31 Gmina Dotowana 756 75621 002 200" },
				wiersze.Rows.Cast<DataRow>().Select(w => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1} {2} {3:yyyy-MM-dd} {4} {5} {6} {7} {8:0}", w.ItemArray)));
		}
	}
}
