/*
 * Drives the login form, the main window and their administration screens against a fresh program
 * database for each test, and checks the lock threshold, lock expiry, the expiring-password
 * reminder, password change, lock removal and event-log filtering. Tests sign in either directly
 * through Manager.LoginUser or through LoginForm, whose private fields and click handler are
 * reached by reflection. Modal dialogs that would block the test are answered by WinForms timers,
 * which record each dialog's text and close it. A test that replaces the subsystem factory keeps
 * the previous one in _poprzedniaFabryka, and Dispose puts it back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bestia.Tests.Model;
using DBWrapper.ACL;
using Model.Administracja;
using Model.Common;
using PelveVia.Ui;
using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess;
using Widok;
using Widok.Administracja;
using Widok.Common;
using Xunit;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Za krokiem licencji: nieudane logowania w LoginForm wobec progu blokady polityki haseł, przypomnienie o
	/// wygasającym haśle w oknie głównym, dziedziny zdarzeń w Dzienniku zdarzeń, blokady usuwane na listach Administracja > Blokady.
	/// </summary>
	[Collection("Database")]
	public class LogowanieTests : IDisposable
	{
		/// <summary>
		/// Set only by tests that call UstawFabryke; in the other tests it stays null, and Dispose
		/// passes that null back.
		/// </summary>
		private SubSystemFactory _poprzedniaFabryka;

		/// <summary>
		/// xUnit makes a new instance for each test and calls this after it, so each test in the
		/// "Database" collection starts with the factory it found and with Licencja.Reset applied.
		/// </summary>
		public void Dispose()
		{
			LicencjaTestowa.UstawFabryke(_poprzedniaFabryka);
			Licencja.Reset();
		}

		private static object Wykonaj(string sql, object data = null)
		{
			SqlCommand cmd = new SqlCommand(sql, AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@data", data ?? DBNull.Value);
			return cmd.ExecuteScalar();
		}

		/// <summary>Login i hasło wpisane w okno logowania za jego krokiem startu (baza, licencja), OK.</summary>
		private static void Zaloguj(LoginForm okno, string login, string haslo)
		{
			// The OK handler needs the form's startup initializer. One is created on the first
			// call for a form and reused on later calls, so a single LoginForm can take several
			// attempts in a row.
			FieldInfo start = typeof(LoginForm).GetField("_initializer", BindingFlags.Instance | BindingFlags.NonPublic);
			if (start.GetValue(okno) == null)
				start.SetValue(okno, new ApplicationInitializer(okno));
			((Control)typeof(LoginForm).GetField("_uiLoginTextBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(okno)).Text = login;
			((Control)typeof(LoginForm).GetField("_uiPasswordTextBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(okno)).Text = haslo;
			// Calls the private click handler with a null sender. Tests then read the outcome from
			// DialogResult or from the form's message label.
			typeof(LoginForm).GetMethod("_uiOkButton_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(okno, new object[] { null, EventArgs.Empty });
		}

		private static void Polecenie(Control ekran, string klucz)
		{
			// First throws if no tool strip item under the screen has this name. DoEvents then
			// lets the click's queued UI work finish before the test goes on.
			TestServer.Potomne(ekran).OfType<ToolStrip>().SelectMany(t => TestServer.Pozycje(t.Items)).First(p => p.Name == klucz).PerformClick();
			Application.DoEvents();
		}

		private static Control Pole(Control ekran, string nazwa)
		{
			Control c = TestServer.Kontrolka<Control>(ekran, nazwa);
			// A disabled field would take Text without effect, so the test fails here and names
			// the field.
			Assert.True(c.Enabled, nazwa);
			return c;
		}

		/// <summary>Użytkownik z rolą Administratorzy dodany na ekranie użytkownika (Administracja > Użytkownicy > Dodaj użytkownika).</summary>
		private static void DodajAdministratora(global::Bestia.MainForm okno, string login, string haslo)
		{
			// The order matters: the fields are filled, the role is marked, then Zapisz saves and
			// Zamknij closes the screen.
			Control ekran = TestServer.Kliknij(okno, "Administracja", "Dodaj użytkownika", "Użytkownicy");
			Pole(ekran, "editBoxLogin").Text = login;
			Pole(ekran, "editBoxPassword").Text = Pole(ekran, "editBoxPasswordRepeat").Text = haslo;
			((CheckBox)Pole(ekran, "uiCheckBoxHasloStartowe")).Checked = false;
			Janus.Windows.GridEX.GridEX role = (Janus.Windows.GridEX.GridEX)Pole(ekran, "gridRole");
			// FindIndex gives -1 when no role row is named Administratorzy; the assert stops the
			// test before MoveTo could receive that.
			int administratorzy = Array.FindIndex(role.GetRows(), w => (string)w.GetValue("Name") == "Administratorzy");
			Assert.True(administratorzy >= 0);
			role.MoveTo(administratorzy);
			// The IsSet cell of the Administratorzy row becomes current, and BeginEdit on it must
			// succeed; the test relies on this to give the user that role.
			role.CurrentColumn = role.RootTable.Columns["IsSet"];
			Assert.True(role.BeginEdit());
			Polecenie(ekran, "_uiZapisz");
			Polecenie(ekran, "_uiZamknij");
		}

		[Fact]
		public void Dwa_bledne_hasla_przy_progu_trzech_zostawiaja_konto_otwarte_trzecie_je_blokuje()
		{
			TestServer.CreateProgramDatabase("bestia_logowanie_proby");
			// Threshold 3: after two failures the counter reads 2 and the account is open, and the
			// third failure (3 = threshold) locks it.
			Wykonaj("UPDATE ad_PolitykaHasel SET ph_Wymuszaj = 1, ph_CzyGrupaBlokady = 1, ph_ProgBlokadyKonta = 3 WHERE ph_Typ = 0");
			using (LoginForm okno = new LoginForm())
			{
				Zaloguj(okno, "sysadmin", "zle");
				Zaloguj(okno, "sysadmin", "zle");
				Assert.Equal(2, Wykonaj("SELECT usr_NumberOfFailedLoginAttempts FROM AppUser WHERE usr_Login = 'sysadmin'"));
				Assert.False(Uzytkownik.CzyCzasowoZablokowany("sysadmin"));
				Zaloguj(okno, "sysadmin", "zle");
				Assert.True(Uzytkownik.CzyCzasowoZablokowany("sysadmin"));
			}
		}

		/// <summary>
		/// Przy opcji "Blokowanie logowań" i jednostce POZ użytkownik czasowo zablokowany (próg polityki haseł) z dobrym hasłem
		/// nie wchodzi ("Ten użytkownik został czasowo zablokowany."), a po upływie blokady loguje się.
		/// </summary>
		[Fact]
		public void Czasowo_zablokowany_z_dobrym_haslem_nie_wchodzi_a_po_blokadzie_loguje_sie()
		{
			TestServer.CreateProgramDatabase("bestia_logowanie_zablokowany");
			Guid jst = LicencjaTestowa.UstawJednostke(Licencja.TypJednostkiEnum.JST, "G");
			_poprzedniaFabryka = LicencjaTestowa.UstawFabryke(new JstFactory());
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			// The login-lock option is set while still signed in as sysadmin under the JST
			// licence, before the licence is switched to a POZ unit.
			Manager.OpcjeSystemowe.BlokowanieLogowan = true;
			LicencjaTestowa.Ustaw(jst, Licencja.TypJednostkiEnum.POZ);
			// Lock lasts 15 minutes after reaching 3 failed attempts.
			Wykonaj("UPDATE ad_PolitykaHasel SET ph_Wymuszaj = 1, ph_CzyGrupaBlokady = 1, ph_BlokadaCzasowa = 1, ph_ProgBlokadyKonta = 3, ph_LiczbaMinutBlokadyKonta = 15 WHERE ph_Typ = 0");
			// The new user already has 3 block attempts, with the last failure at the current
			// time, so the 15-minute lock is in force from the start. The second statement links
			// the user to the Administratorzy role.
			SqlCommand cmd = new SqlCommand(@"INSERT INTO AppUser (usr_ID, usr_Login, usr_Password, usr_Blocked, usr_IsBlocked, usr_EnforceChangingPassword, usr_PasswordChangedDate,
					usr_NumberOfFailedLoginAttemptsBlock, usr_DateOfLastUnsuccessfulLoginBlock) VALUES (@id, N'ksiegowa', @haslo, 0, 0, 0, GETDATE(), 3, GETDATE());
				INSERT INTO AppRoleTree2 (rotr_ID, rotr_Child_rol_ID, rotr_Parent_rol_ID, rotr_IsHidden) SELECT NEWID(), @id, rol_ID, 0 FROM AppRole WHERE rol_Name = N'Administratorzy'",
				AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@id", Guid.NewGuid());
			// Hashed with the same AclManager.HashPassword that the login checks against, so the
			// password itself is correct.
			cmd.Parameters.AddWithValue("@haslo", AclManager.HashPassword("Haslo1Ksiegowej"));
			cmd.ExecuteNonQuery();

			System.Collections.Generic.List<string> komunikaty = new System.Collections.Generic.List<string>();
			// Every 200 ms, each open modal form is recorded (the private msgbox_text when the
			// form has one, otherwise its title) and closed with OK.
			using (Timer zegar = new Timer { Interval = 200 })
			using (LoginForm okno = new LoginForm())
			{
				zegar.Tick += delegate
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
					{
						FieldInfo tekst = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
						komunikaty.Add(tekst == null ? f.Text : (string)tekst.GetValue(f));
						f.DialogResult = DialogResult.OK;
					}
				};
				zegar.Start();
				Zaloguj(okno, "ksiegowa", "Haslo1Ksiegowej");
				Assert.NotEqual(DialogResult.OK, okno.DialogResult);
				// Only the lock message appears, even though the password is right.
				Assert.Equal(new[] { "Ten użytkownik został czasowo zablokowany." }, komunikaty);

				// One hour ago is 60 minutes, past the 15-minute lock, so the same credentials are
				// accepted next.
				Wykonaj("UPDATE AppUser SET usr_DateOfLastUnsuccessfulLoginBlock = @data WHERE usr_Login = N'ksiegowa'", DateTime.Now.AddHours(-1));
				Zaloguj(okno, "ksiegowa", "Haslo1Ksiegowej");
				Assert.Equal(DialogResult.OK, okno.DialogResult);
			}
		}

		[Fact]
		public void Haslo_wygasajace_w_dniach_ostrzezenia_przypomina_sie_a_Zmien_haslo_otwiera_zmiane_hasla()
		{
			TestServer.CreateProgramDatabase("bestia_logowanie_wygasanie");
			LicencjaTestowa.UstawJednostke(Licencja.TypJednostkiEnum.JST, "G");
			_poprzedniaFabryka = LicencjaTestowa.UstawFabryke(new JstFactory());
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			LicencjaTestowa.WybierzJednostkiSesji();
			// Passwords are valid for 30 days, with a warning from 5 days before expiry.
			Wykonaj(@"UPDATE ad_PolitykaHasel SET ph_Wymuszaj = 1, ph_CzyGrupaHistorii = 1, ph_MaksLiczbaDniWaznosc = 30,
				ph_CzyAktywna_LiczbaDniOstrzPrzedWygasnieciem = 1, ph_LiczbaDniOstrzPrzedWygasnieciem = 5 WHERE ph_Typ = 0");
			// Changed 27 days ago: 30 − 27 = 3 days left, within the 5-day warning, so the
			// reminder shows "3 dni".
			Wykonaj("UPDATE AppUser SET usr_PasswordChangedDate = @data", DateTime.Today.AddDays(-27));

			string monit = null;
			using (Timer zegar = new Timer())
			using (global::Bestia.MainForm okno = new global::Bestia.MainForm())
			{
				zegar.Interval = 200;
				// When the reminder form opens, its label is kept and its "Zmień hasło" button is
				// clicked; ticks before that return early.
				zegar.Tick += delegate
				{
					MonitZmianyHaslaForm forma = Application.OpenForms.OfType<MonitZmianyHaslaForm>().FirstOrDefault();
					if (forma == null)
						return;
					monit = forma.Controls[0].Controls.OfType<Label>().Single().Text;
					forma.Controls[0].Controls.OfType<Button>().Single(b => b.Text == "Zmień hasło").PerformClick();
				};
				zegar.Start();
				okno.Show();
				TabControl zakladki = okno.Controls.OfType<TabControl>().Single();
				// Pumps messages for at most 100 × 50 ms, about 5 seconds, until the selected tab
				// holds the password-change screen.
				for (int i = 0; i < 100 && !(zakladki.SelectedTab.Controls[0] is HasloContent); i++)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(50);
				}
				Assert.Equal(" Hasło wygasa za: 3 dni", monit);
				Assert.IsType<HasloContent>(zakladki.SelectedTab.Controls[0]);
			}
		}

		/// <summary>
		/// Plik > Zmiana hasła w oknie głównym użytkownika dodanego na ekranie użytkownika, przy polityce haseł z jej ekranu:
		/// złe stare hasło i nowe, którego polityka nie przyjmuje, ekran odrzuca swoimi komunikatami; dobra zmiana zapisuje się,
		/// a logowanie po ponownym starcie przyjmuje nowe hasło i odrzuca stare.
		/// </summary>
		[Fact]
		public void Zmiana_hasla_z_menu_okna_glownego_obowiazuje_przy_nastepnym_logowaniu()
		{
			TestServer.CreateProgramDatabase("bestia_zmiana_hasla");
			LicencjaTestowa.UstawJednostke(Licencja.TypJednostkiEnum.JST, "G");
			_poprzedniaFabryka = LicencjaTestowa.UstawFabryke(new JstFactory());
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			LicencjaTestowa.WybierzJednostkiSesji();
			// Okno dialogowe, którego ta droga nie ma (pytanie, komunikat), zapisane i zamknięte, zamiast zatrzymać test.
			System.Collections.Generic.List<string> okienka = new System.Collections.Generic.List<string>();
			// Cancels every modal form that appears on this path and records its title; the test
			// ends by requiring that none appeared.
			using (Timer zegar = new Timer { Interval = 200 })
			{
				zegar.Tick += delegate
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
					{
						okienka.Add(f.Text);
						f.DialogResult = DialogResult.Cancel;
					}
				};
				zegar.Start();
				using (global::Bestia.MainForm okno = new global::Bestia.MainForm())
				{
					okno.Show();
					DodajAdministratora(okno, "ksiegowa", "Stare1Haslo");
					// Enforced policy with the complexity group on and a minimum length of 10
					// characters; the next steps check this rule.
					Control ekran = TestServer.Kliknij(okno, "Administracja", "Polityka haseł", "Polityka haseł");
					((CheckBox)Pole(ekran, "_uiWymuszajCheckBox")).Checked = true;
					((CheckBox)Pole(ekran, "_uiCzyGrupaZlozonosciCheckBox")).Checked = true;
					Pole(ekran, "_uiMinDlugoscEditBox").Text = "10";
					TestServer.Przycisk(ekran, "uiOKButton");
					okno.Close();
				}
				// The policy change on its own leaves the stored hash of the old password
				// untouched.
				Assert.Equal(AclManager.HashPassword("Stare1Haslo"), Wykonaj("SELECT usr_Password FROM AppUser WHERE usr_Login = 'ksiegowa'"));

				using (LoginForm logowanie = new LoginForm())
				{
					// Logging in through the form makes ksiegowa the logged user, so the next main
					// window belongs to her.
					Zaloguj(logowanie, "ksiegowa", "Stare1Haslo");
					Assert.Equal(DialogResult.OK, logowanie.DialogResult);
					Assert.Equal("ksiegowa", Manager.Acl.LoggedUser.Name);
				}
				using (global::Bestia.MainForm okno = new global::Bestia.MainForm())
				{
					okno.Show();
					Polecenie(okno, "_uiZmianaHasla");
					HasloContent ekran = Assert.IsType<HasloContent>(okno.Controls.OfType<TabControl>().Single().SelectedTab.Controls[0]);
					ErrorProvider bledy = TestServer.Kontrolka<ErrorProvider>(ekran, "_uiErrorProvider");
					Control stare = Pole(ekran, "editBoxOldPassword"), nowe = Pole(ekran, "editBoxPassword"), powtorz = Pole(ekran, "editBoxPasswordRepeat");
					stare.Text = "Zle1Haslo";
					nowe.Text = powtorz.Text = "Nowe1Haslo2026";
					TestServer.Przycisk(ekran, "uiOKButton");
					// The new password is valid here, so only the wrong old password is rejected.
					Assert.Equal("Nieprawidłowe stare hasło", bledy.GetError(stare));
					stare.Text = "Stare1Haslo";
					// "Krot1Ki" has 7 characters, fewer than the 10 the policy requires, so the
					// error lands on the new-password field.
					nowe.Text = powtorz.Text = "Krot1Ki";
					TestServer.Przycisk(ekran, "uiOKButton");
					Assert.Equal("Hasło musi mieć co najmniej 10 znaków", bledy.GetError(nowe));
					// Neither rejected attempt changed the stored password.
					Assert.Equal(AclManager.HashPassword("Stare1Haslo"), Wykonaj("SELECT usr_Password FROM AppUser WHERE usr_Login = 'ksiegowa'"));
					nowe.Text = powtorz.Text = "Nowe1Haslo2026";
					TestServer.Przycisk(ekran, "uiOKButton");
					// After a successful save the screen is gone from every tab page.
					Assert.DoesNotContain(ekran, okno.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().SelectMany(z => z.Controls.Cast<Control>()));
					okno.Close();
				}
				Assert.Equal(AclManager.HashPassword("Nowe1Haslo2026"), Wykonaj("SELECT usr_Password FROM AppUser WHERE usr_Login = 'ksiegowa'"));

				using (LoginForm logowanie = new LoginForm())
				{
					// After the change, the old password fails with "Błąd!" and the same form then
					// accepts the new one.
					Zaloguj(logowanie, "ksiegowa", "Stare1Haslo");
					Assert.NotEqual(DialogResult.OK, logowanie.DialogResult);
					Assert.Equal("Błąd!", logowanie.Controls.Find("_uiMessageLabel", true)[0].Text);
					Zaloguj(logowanie, "ksiegowa", "Nowe1Haslo2026");
					Assert.Equal(DialogResult.OK, logowanie.DialogResult);
					Assert.Equal("ksiegowa", Manager.Acl.LoggedUser.Name);
				}
				Assert.Empty(okienka);
			}
		}

		/// <summary>
		/// Administracja > Blokady. Uchwała, której załącznik Dochody ma otwarty księgowa (dodana na ekranie użytkownika), jest dla
		/// administratora zablokowana do edycji; blokadę pokazuje lista "Blokady uchwał" (nie "Blokady sprawozdań"), bez dodawania,
		/// a usunięta tam zwalnia dokument. Przy opcji systemowej "Blokowanie logowań" z jej ekranu i jednostce POZ księgowa nie
		/// zaloguje się drugi raz, dopóki administrator nie usunie jej blokady na liście "Blokady logowań".
		/// </summary>
		[Fact]
		public void Blokady_usuniete_przez_administratora_zwalniaja_dokument_i_logowanie()
		{
			// Reuses the resolution-test fixture for its database, layout, main window and
			// recorded messages; it is disposed when the block ends.
			using (UchwalyUzycieTests uchwaly = new UchwalyUzycieTests())
			{
				Guid gmina = Guid.NewGuid();
				uchwaly.Baza("bestia_blokady", gmina);
				uchwaly.SkonfigurujUklad();
				global::Bestia.MainForm okno = uchwaly._okno;
				TabControl zakladki = okno.Controls.OfType<TabControl>().Single();
				Guid uchwala = uchwaly.NowaUchwala("I/1/2026", "Uchwała budżetowa", 1, "075", "100", "421", "100");
				DodajAdministratora(okno, "ksiegowa", "Haslo1Ksiegowej");
				Control opcje = TestServer.Kliknij(okno, "Administracja", "Opcje systemowe", "Opcje");
				// Turns on the "Blokowanie logowań" system option; its effect is checked later,
				// under the POZ licence.
				TestServer.Dostepne<CheckBox>(opcje, "Blokowanie logowań").Checked = true;
				TestServer.Przycisk(opcje, "uiOKButton");

				Action<Control> edytujUchwale = dokumenty =>
				{
					// The list's parent is its TabPage, which is selected before its first row is
					// edited.
					zakladki.SelectedTab = (TabPage)dokumenty.Parent;
					TestServer.Siatka(dokumenty).MoveFirst();
					TestServer.Przycisk(dokumenty, "uiEdytujButton");
				};
				using (LoginForm logowanie = new LoginForm())
				{
					// Signing in as ksiegowa switches the session's user while the main window
					// stays open, so the next edit is made as her.
					Zaloguj(logowanie, "ksiegowa", "Haslo1Ksiegowej");
					Assert.Equal(DialogResult.OK, logowanie.DialogResult);
				}
				Control lista = TestServer.Kliknij(okno, "Uchwały", "Lista dokumentów", "Budżet", "2026", "Uchwały i zarządzenia");
				edytujUchwale(lista);
				// Opening the Dochody attachment as ksiegowa creates the document lock that
				// sysadmin then runs into.
				UchwalyUzycieTests.Polecenie(zakladki.SelectedTab.Controls[0], "Dochody");
				Assert.IsType<global::Widok.Uchwaly.PozycjePlaskieContent>(zakladki.SelectedTab.Controls[0]);
				using (LoginForm logowanie = new LoginForm())
					Zaloguj(logowanie, "sysadmin", "Bestia2026!");
				edytujUchwale(lista);
				Assert.Equal("Dokument jest obecnie edytowany na innej stacji przez użytkownika o loginie ksiegowa, spróbuj za chwilę lub skontaktuj się z administratorem.", uchwaly._komunikaty.Last());
				Assert.Same(lista, zakladki.SelectedTab.Controls[0]);

				// Lista gałęzi Blokady (bez dodawania blokad) i loginy jej wierszy.
				Func<string, string, Control> blokady = (polecenie, galaz) =>
				{
					// Opens a branch of Administracja > Blokady and requires that its Dodaj button
					// is disabled, since locks cannot be added there.
					Control ekran = TestServer.Kliknij(okno, "Administracja", polecenie, "Blokady", galaz);
					Assert.False(ekran.Controls.Find("uiDodajButton", true)[0].Enabled);
					return ekran;
				};
				// One usr_Login value for each grid row.
				Func<Control, object[]> loginy = ekran => TestServer.Siatka(ekran).GetRows().Select(w => ((DataRowView)w.DataRow)["usr_Login"]).ToArray();
				// Deletes the first row and expects the list to be empty, so it suits lists that
				// hold a single lock.
				Action<Control> usun = ekran =>
				{
					TestServer.Siatka(ekran).MoveFirst();
					TestServer.Przycisk(ekran, "uiUsunButton");
					Assert.Empty(loginy(ekran));
				};
				Assert.Equal(new object[] { "ksiegowa" }, loginy(blokady("Blokady logowań", "Blokady logowań")));
				Assert.Empty(loginy(blokady("Blokady sprawozdań", "Blokady sprawozdań")));
				Control uchwal = blokady("Lista blokad", "Blokady uchwał");
				Assert.Equal(new object[] { "ksiegowa" }, loginy(uchwal));
				// Edytuj nie ma tu czego otworzyć: lista zostaje.
				TestServer.Siatka(uchwal).MoveFirst();
				TestServer.Przycisk(uchwal, "uiEdytujButton");
				Assert.Same(uchwal, zakladki.SelectedTab.Controls[0]);
				usun(uchwal);
				// No document locks remain in ad_Blokada after the deletion.
				Assert.Equal(0, Wykonaj("SELECT COUNT(*) FROM ad_Blokada WHERE blk_dok_ID IS NOT NULL"));
				edytujUchwale(lista);
				// Editing now opens the resolution itself, identified by the Guid that NowaUchwala
				// returned.
				Assert.Equal(uchwala, ((global::Model.Uchwaly.Dokument)Assert.IsType<global::Widok.Uchwaly.DokumentContent>(zakladki.SelectedTab.Controls[0]).Element).ID);

				// Under the POZ licence, ksiegowa's earlier login still counts, so a second login
				// is refused until its lock is deleted.
				LicencjaTestowa.Ustaw(gmina, Licencja.TypJednostkiEnum.POZ);
				using (LoginForm logowanie = new LoginForm())
				{
					Zaloguj(logowanie, "ksiegowa", "Haslo1Ksiegowej");
					Assert.NotEqual(DialogResult.OK, logowanie.DialogResult);
				}
				Assert.StartsWith("Użytkownik jest obecnie zalogowany na innej stacji", uchwaly._komunikaty.Last());
				usun(blokady("Blokady logowań", "Blokady logowań"));
				using (LoginForm logowanie = new LoginForm())
				{
					Zaloguj(logowanie, "ksiegowa", "Haslo1Ksiegowej");
					Assert.Equal(DialogResult.OK, logowanie.DialogResult);
				}
			}
		}

		[Fact]
		public void Kazda_dziedzina_zdarzen_zapisuje_sie_i_pokazuje_w_dzienniku_zdarzen()
		{
			TestServer.CreateProgramDatabase("bestia_dziennik_zdarzen");
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			EventLog dziennik = EventLog.Instance;
			// Events are logged through EventLog.Instance after signing in as sysadmin, and shown
			// in the base main window.
			using (AbstractMainForm okno = new AbstractMainForm())
			{
				okno.Show();
				BestiaObjectViewer.DisplayObject(dziennik);
				Application.DoEvents();
				EventLogContent ekran = Assert.IsType<EventLogContent>(((TabControl)okno.Controls[0]).SelectedTab.Controls[0]);
				TestServer.DziennikDoDzisiaj(ekran);
				ComboBox dziedziny = (ComboBox)typeof(EventLogContent).GetField("uiDziedzinaComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ekran);
				// Logs one event for each EventDomain value, then filters the screen by that
				// domain and expects exactly that one event.
				foreach (EventDomain dziedzina in Enum.GetValues(typeof(EventDomain)))
				{
					Assert.True(dziennik.LogEvent("Zdarzenie " + dziedzina, dziedzina));
					// Wybór dziedziny na liście ekranu, zatwierdzony jak przy opuszczeniu pola.
					dziedziny.SelectedIndex = (int)dziedzina + 1;
					// The +1 offset assumes the list has one entry before the domains and that
					// enum values match their positions. WriteValue pushes the choice to the bound
					// source at once, instead of waiting for the field to lose focus.
					dziedziny.DataBindings["SelectedIndex"].WriteValue();
					Assert.Equal(new[] { "Zdarzenie " + dziedzina }, dziennik.Pozycje.ToTable().Rows.Cast<DataRow>().Select(r => r["log_Text"]));
				}
				// Index 0 clears the domain filter, and it is written back before the window is
				// disposed.
				dziedziny.SelectedIndex = 0;
				dziedziny.DataBindings["SelectedIndex"].WriteValue();
			}
		}
	}
}
