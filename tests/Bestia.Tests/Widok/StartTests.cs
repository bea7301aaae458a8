/*
 * Drives the program's start path on the UI thread through three tests. The first runs
 * Program.Main while a timer cancels every opened form and records the type of the first one. The
 * second logs an administrator into a fresh database and walks every module tree of MainForm: it
 * clicks the chosen node's first menu item and checks that the opened tab holds an object of the
 * type that menu item produces. The third creates a new database through DBSettingsForm and brings
 * it to the current version. The "Database" collection makes these tests run one after another
 * with the other tests of that collection.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DBWrapper.ACL;
using Model.Common;
using PelveVia.Ui;
using PelveVia.Utils;
using Velletec.Library.DbWrapper;
using Widok;
using Widok.Administracja;
using Widok.Common;
using Bestia.Tests.Model;
using Xunit;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Start programu: pierwsze okno ścieżki startu; za krokiem licencji administrator zalogowany na
	/// nowej bazie, okno główne z drzewkami modułów, menu pozycji drzewka otwiera ekran jej obiektu.
	/// </summary>
	[Collection("Database")]
	public class StartTests
	{
		[Fact]
		public void Start_pokazuje_najpierw_ustawienia_bazy_albo_logowanie()
		{
			// Captured by the timer handler; it stays null if no form ever opens, and the final
			// assertion then fails with an empty type in its message.
			Type pierwszeOkno = null;
			// A Windows Forms timer ticks only while a message loop runs on this thread, so the
			// handler fires while Main shows its forms.
			using (Timer zegar = new Timer())
			{
				zegar.Interval = 300;
				zegar.Tick += delegate
				{
					// Ticks before the first form appears do nothing.
					if (Application.OpenForms.Count == 0)
						return;
					// Only the first form type seen is recorded; later ticks just close whatever
					// form opened after it.
					if (pierwszeOkno == null)
						pierwszeOkno = Application.OpenForms[0].GetType();
					// Cancels the most recently opened form, so each form Main shows is closed in
					// turn and Main can move past it.
					Application.OpenForms[Application.OpenForms.Count - 1].DialogResult = DialogResult.Cancel;
				};
				zegar.Start();
				// Blocks until the start path returns; the using block disposes the timer only
				// afterwards.
				global::Bestia.Program.Main();
			}
			Assert.True(pierwszeOkno == typeof(DBSettingsForm) || pierwszeOkno == typeof(LoginForm), "Pierwsze okno: " + pierwszeOkno);
		}

		/// <summary>Jak LoginForm po kroku licencji: baza, jednostka licencji, fabryka podsystemu, zalogowany administrator.</summary>
		private static void ZalogujAdministratora()
		{
			// The steps keep this order: the database exists before the licence unit and subsystem
			// factory are set, login follows, and the session units are chosen only once a user is
			// logged in.
			TestServer.CreateProgramDatabase("bestia_start");
			LicencjaTestowa.UstawJednostke(Licencja.TypJednostkiEnum.JST, "G");
			LicencjaTestowa.UstawFabryke(new JstFactory());
			// A failed login stops the test here rather than later inside MainForm.
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			LicencjaTestowa.WybierzJednostkiSesji();
		}

		[Fact]
		public void Okno_glowne_pokazuje_drzewka_modulow_a_menu_pozycji_otwiera_ekran_jej_obiektu()
		{
			ZalogujAdministratora();
			// Gives the Uchwały tree a budget year, so the node "2026" named in the dictionary
			// below exists; it goes through the program's shared connection to the new database.
			new System.Data.SqlClient.SqlCommand("INSERT INTO uch_RokBudzetowy (rb_ID, rb_Rok) VALUES (NEWID(), 2026)", AbstractMSSQLWrapper.Connection).ExecuteNonQuery();
			// Pozycja drzewka, której pierwsza pozycja menu otwiera ekran.
			var pozycje = new System.Collections.Generic.Dictionary<string, string>
			{
				{ "Administracja", "Polityka haseł" },
				{ "Sprawozdania", "Dane kontrolne" },
				{ "Uchwały", "2026" },
				{ "WPF", "WPF" },
				{ "Analiza", "Symulacje" },
				{ "Subwencje", "Części subwencji" },
				{ "Komunikacja", "Skrzynka odbiorcza" },
			};
			using (global::Bestia.MainForm okno = new global::Bestia.MainForm())
			{
				okno.Show();
				TabControl zakladki = okno.Controls.OfType<TabControl>().Single();
				// The module captions must match the dictionary keys in the same order.
				Assert.Equal(pozycje.Keys, okno.Nawigatory.Select(n => n.Caption));
				foreach (DrzewkoStaticNavigator nawigator in okno.Nawigatory)
				{
					TreeView drzewo = nawigator.Controls.OfType<TreeView>().Single();
					// Only positions with the read right become root nodes, so the root count
					// equals the number of readable positions.
					Assert.Equal(nawigator.Drzewko.TablicaPozycji.Count(p => p.PrawoCzytanie), drzewo.Nodes.Count);
					Assert.NotEmpty(drzewo.ImageList.Images);
					// Looks through each root and then its direct children for the first node
					// whose text is the dictionary entry for this module; deeper levels are not
					// searched, and First throws when nothing matches.
					AbstractPozycjaDrzewka pozycja = nawigator.PodajPozycje(drzewo.Nodes.Cast<TreeNode>().SelectMany(w => w.Nodes.Cast<TreeNode>().Prepend(w)).First(w => w.Text == pozycje[nawigator.Caption]));
					// Runs the first ElementMenu of the position directly on the model to learn
					// which object type the opened screen must hold; menu entries of other types
					// are skipped by OfType.
					Type typObiektu = pozycja.WykonajMenu(pozycja.MenuPozycji.Cast<object>().OfType<ElementMenu>().First()).GetType();

					// Now clicks the first item of the same menu in the UI; DoEvents lets the new
					// tab be created and selected before it is read.
					nawigator.PodajMenu(pozycja).Items[0].PerformClick();
					Application.DoEvents();

					Control ekran = zakladki.SelectedTab.Controls[0];
					bool zObiektem = false;
					// Walks up the screen's class chain to UserControl, because GetFields with
					// DeclaredOnly returns only the fields declared on each level, private ones
					// included.
					for (Type typ = ekran.GetType(); typ != typeof(UserControl); typ = typ.BaseType)
						zObiektem |= typ.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly)
							.Any(p => typObiektu.IsInstanceOfType(p.GetValue(ekran)));
					Assert.True(zObiektem, nawigator.Caption + ": " + ekran.GetType().Name + " bez obiektu " + typObiektu.Name);
					// The tree's current position must be the one whose menu was clicked.
					Assert.Same(pozycja, nawigator.Drzewko.AktualnaPozycja);
				}
			}
		}

		[Fact]
		public void Nowa_baza_z_okna_ustawien_bazy_jest_zakladana_na_serwerze_i_wypelniana()
		{
			// An 8-character hex suffix keeps each run's database name unique on the server.
			string nazwa = "bestia_nowa_" + Guid.NewGuid().ToString("N").Substring(0, 8);
			DBSettings ustawienia = new DBSettings("BestiaTest");
			ustawienia.Server = "127.0.0.1," + TestServer.Port;
			ustawienia.Login = "sa";
			ustawienia.Password = TestServer.Password;
			// Connects to master because the new database does not exist yet.
			ustawienia.Database = "master";
			using (DBSettingsForm okno = new DBSettingsForm(ustawienia))
			using (Timer zegar = new Timer())
			{
				// Lets the form offer a new, empty database; DodajBaze is the handler that creates
				// it when one is requested.
				okno.AddEmptyDatabase = true;
				okno.AddDatabese += new AddDatabeseEventHandler(ApplicationInitializer.DodajBaze);
				okno.Show();
				// Rozwinięcie listy baz, wybór „nowa baza”, nazwa w oknie nazwy.
				typeof(DBSettingsForm).GetMethod("LoadDatabases", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(okno, null);
				// The private combo field is read by reflection so the test can change its
				// selection directly.
				var bazy = (Janus.Windows.EditControls.UIComboBox)typeof(DBSettingsForm).GetField("_uiDatabasesComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(okno);
				zegar.Interval = 200;
				zegar.Tick += delegate
				{
					// Finds the name prompt by its caption; every tick before it appears returns
					// at once.
					Form pytanie = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Nowa baza danych");
					if (pytanie == null)
						return;
					// Types the name into the prompt's "nazwa" control and clicks its accept
					// button, which closes the prompt.
					pytanie.Controls["nazwa"].Text = nazwa;
					((Button)pytanie.AcceptButton).PerformClick();
				};
				zegar.Start();
				// Choosing the last item, the new-database entry, opens the prompt; the timer
				// answers it, and the combo then shows the new name.
				bazy.SelectedIndex = bazy.Items.Count - 1;
				Assert.Equal(nazwa, bazy.Text);
			}

			string cs = TestServer.ConnectionString(nazwa);
			// Points the program's default connection at the new database so the initializer and
			// updater below work on it.
			AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = cs;
			// Right after creation the database has no schema yet.
			Assert.True(new DbUpdater(cs).DatabaseEmpty);
			new ApplicationInitializer(null).UpdateDatabase(false);
			// After the update the version check must return 0.
			Assert.Equal(0, new DbUpdater(cs).IsDbVersionCurrent());
		}
	}
}
