/*
 * Checks steps shared by the base screens inside the real main form: saving and closing tabs,
 * refusing a save with error icons beside fields, and deleting rows from a list. The constructor
 * gives each test a new database with a random suffix, a JST licence unit, the JST factory, a
 * login and session units, then opens the main form; Dispose undoes these and restores the
 * previous factory. A timer answers every modal form with Yes, and exceptions reaching
 * Application.ThreadException are stored in _blad so tests can assert none occurred. Otworz shows
 * an object through BestiaObjectViewer and returns the screen of the selected tab, while Kliknij
 * focuses a button before clicking it.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bestia.Tests.Model;
using DBWrapper.ACL;
using Model.Administracja;
using Model.Common;
using Model.Sprawozdania;
using Velletec.Library.DbWrapper;
using Widok.Administracja;
using Widok.Common;
using Xunit;
using Rola = Model.Administracja.Rola;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Kroki wspólne ekranów (bazy BestiaDetailedContent, BestiaListContentUI, AbstractContent) w oknie
	/// głównym, za krokiem licencji: zapis i zamknięcie, odmowa zapisu z komunikatami, usuwanie z listy.
	/// </summary>
	[Collection("Database")]
	public class EkranyBazoweTests : IDisposable
	{
		private readonly global::Bestia.MainForm _okno;
		private readonly TabControl _zakladki;
		/// <summary>
		/// A Windows Forms timer ticks on the UI thread, also inside a modal dialog's message loop,
		/// so a message box opened by a click is answered and the click returns.
		/// </summary>
		private readonly Timer _odpowiedzi = new Timer { Interval = 200 };
		/// <summary>
		/// The factory in place before this test, put back in Dispose so later tests get it.
		/// </summary>
		private readonly SubSystemFactory _poprzedniaFabryka;
		/// <summary>
		/// Keeps only the last exception; tests assert it is still null after their UI steps.
		/// </summary>
		private Exception _blad;

		public EkranyBazoweTests()
		{
			// An 8-character hex suffix from a new GUID gives every test instance its own
			// database.
			TestServer.CreateProgramDatabase("bestia_ekrany_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			LicencjaTestowa.UstawJednostke(Licencja.TypJednostkiEnum.JST, "G");
			_poprzedniaFabryka = LicencjaTestowa.UstawFabryke(new JstFactory());
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			LicencjaTestowa.WybierzJednostkiSesji();
			Application.ThreadException += ZapiszBlad;
			// Pytania i komunikaty ekranów (MessageBox) dostają odpowiedź "Tak".
			_odpowiedzi.Tick += delegate
			{
				// ToArray copies the list first, because setting DialogResult closes a modal form
				// and changes Application.OpenForms while it is being walked.
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
					f.DialogResult = DialogResult.Yes;
			};
			_odpowiedzi.Start();
			_okno = new global::Bestia.MainForm();
			_okno.Show();
			// The main form must hold exactly one TabControl among its direct controls.
			_zakladki = _okno.Controls.OfType<TabControl>().Single();
		}

		public void Dispose()
		{
			_okno.Dispose();
			_odpowiedzi.Dispose();
			Application.ThreadException -= ZapiszBlad;
			LicencjaTestowa.UstawFabryke(_poprzedniaFabryka);
			Licencja.Reset();
		}

		private void ZapiszBlad(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			_blad = e.Exception;
		}

		private Control Otworz(object obiekt)
		{
			// DoEvents lets the viewer open the tab before the selected tab's first control is
			// taken as the screen.
			BestiaObjectViewer.DisplayObject(obiekt);
			Application.DoEvents();
			return _zakladki.SelectedTab.Controls[0];
		}

		/// <summary>Kliknięcie przycisku ekranu, jak myszą: przycisk dostaje najpierw fokus.</summary>
		private static void Kliknij(Control ekran, string przycisk)
		{
			// Find searches all descendants; indexing [0] throws when no control has that name.
			Control c = ekran.Controls.Find(przycisk, true)[0];
			// Moving focus first raises the Leave and validation events of the previously focused
			// field before the click, in the order a mouse click would.
			c.Focus();
			Application.DoEvents();
			((IButtonControl)c).PerformClick();
			Application.DoEvents();
		}

		private static string IkonkaBledu(Control ekran, string kontrolka)
		{
			// The provider is a non-public field of BestiaDetailedContent; GetError returns an
			// empty string for a control without an icon.
			ErrorProvider ikonki = (ErrorProvider)typeof(BestiaDetailedContent).GetField("_uiErrorProvider", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ekran);
			return ikonki.GetError(ekran.Controls.Find(kontrolka, true)[0]);
		}

		[Fact]
		public void Zapisz_i_zamknij_oraz_Anuluj_zamykaja_zakladke_a_nastepny_ekran_sie_otwiera()
		{
			int zakladki = _zakladki.TabCount;
			// The password policy tab is opened first, so the role tab closes while another tab
			// stays open.
			Otworz(new PolitykaHasel());
			Control rola = Otworz(new Rola(Guid.Empty));
			rola.Controls.Find("editBoxName", true)[0].Text = "Księgowa";

			Kliknij(rola, "uiOKButton");
			// OK saved the role and closed only its tab, leaving the policy tab: one more than at
			// the start.
			Assert.Equal(zakladki + 1, _zakladki.TabCount);
			Assert.Contains(Manager.Acl.Roles.Cast<Velletec.Library.UserAccess.AclElements.AclRole>(), r => r.Name == "Księgowa");
			// Cancel on the remaining tab closes it, back to the starting count.
			Kliknij(_zakladki.SelectedTab.Controls[0], "uiAnulujButton");
			Assert.Equal(zakladki, _zakladki.TabCount);

			Control nastepny = Otworz(new Rola(Guid.Empty));
			// Refresh repaints synchronously, so the new screen has been drawn before Visible and
			// _blad are checked.
			_okno.Refresh();
			Assert.True(nastepny.Visible);
			Assert.Null(_blad);
		}

		[Fact]
		public void Zamkniecie_z_aktywnym_polem_w_zakladce_zostawia_zakladki_sprawne()
		{
			int zakladki = _zakladki.TabCount;
			Control rola = Otworz(new Rola(Guid.Empty));
			rola.Controls.Find("editBoxName", true)[0].Focus();
			// Okno traci fokus (inne okno aktywne), jego aktywna kontrolka zostaje w zakładce.
			using (Form inne = new Form())
			{
				// The other form takes activation, so the main window is inactive when Cancel is
				// clicked while the name field is still its active control.
				inne.Show();
				inne.Activate();
				Application.DoEvents();
				((IButtonControl)rola.Controls.Find("uiAnulujButton", true)[0]).PerformClick();
			}
			// Lets the closing of the tab finish before the next screen is opened.
			Application.DoEvents();
			Control nastepny = Otworz(new Rola(Guid.Empty));
			_okno.Refresh();

			// One tab more than at the start: the cancelled one closed and the new one open.
			Assert.Equal(zakladki + 1, _zakladki.TabCount);
			Assert.True(nastepny.Visible);
			Assert.Null(_blad);
		}

		[Fact]
		public void Odmowa_zapisu_pokazuje_bledy_obiektu_przy_ich_polach()
		{
			// Only the text is filled, so section and symbol stay empty.
			Control rozdzial = Otworz(new ListaRozdzialow().Dodaj());
			rozdzial.Controls.Find("uiTekstEditBox", true)[0].Text = "Szkoły podstawowe";

			Kliknij(rozdzial, "uiOKButton");

			// The same screen is still selected, so the save was refused and the tab not closed.
			Assert.Same(rozdzial, _zakladki.SelectedTab.Controls[0]);
			Assert.Equal("Nie wybrano działu", IkonkaBledu(rozdzial, "uiSymbolDzialuComboBox"));
			Assert.Equal("Nie wybrano rozdziału lub symbol nie składa się z 5 znaków", IkonkaBledu(rozdzial, "uiSymbolEditBox"));
			// The filled text field has no icon, shown by the empty string.
			Assert.Equal("", IkonkaBledu(rozdzial, "uiTekstEditBox"));
		}

		/// <summary>Ustawienia komunikacji z tekstem w polu liczbowym: zapis odmawia z ikonką przy polu, ustawienia w bazie bez zmian.</summary>
		[Fact]
		public void Wartosc_niezgodna_z_typem_pola_odmawia_zapisu_z_ikonka_przy_polu()
		{
			Control ustawienia = Otworz(new global::Model.Komunikacja.KomSerwSettings());
			// Non-numeric text is typed into the numeric chunk-size field.
			ustawienia.Controls.Find("_uiChunkSize", true)[0].Text = "tysiąc";

			Kliknij(ustawienia, "uiOKButton");

			Assert.Same(ustawienia, _zakladki.SelectedTab.Controls[0]);
			Assert.Equal("Niepoprawna wartość", IkonkaBledu(ustawienia, "_uiChunkSize"));
			// A new settings object still gives 1000, so the refused save changed nothing stored.
			Assert.Equal("1000", new global::Model.Komunikacja.KomSerwSettings().ChunkSize);
		}

		[Fact]
		public void Wymuszanie_polityki_hasel_odblokowuje_jej_grupy_zapisuje_sie_i_obowiazuje()
		{
			int zakladki = _zakladki.TabCount;
			PolitykaHaselContent ekran = (PolitykaHaselContent)Otworz(new PolitykaHasel());
			CheckBox zlozonosc = (CheckBox)ekran.Controls.Find("_uiCzyGrupaZlozonosciCheckBox", true)[0];
			// The complexity group is disabled until forcing is switched on.
			Assert.False(zlozonosc.Enabled);

			((CheckBox)ekran.Controls.Find("_uiWymuszajCheckBox", true)[0]).Checked = true;
			Assert.True(zlozonosc.Enabled);
			zlozonosc.Checked = true;
			ekran.Controls.Find("_uiMinDlugoscEditBox", true)[0].Text = "8";
			((AttributeViewer.AttributeViewerControl)ekran.Controls.Find("attributeViewerControlZlozonosc", true)[0]).Value = PolitykaHasel.ZLOZONOSC_CYFRY;
			Kliknij(ekran, "uiOKButton");

			// Back at the starting count: the policy tab closed after a successful save.
			Assert.Equal(zakladki, _zakladki.TabCount);
			PolitykaHasel zapisana = new PolitykaHasel();
			Assert.True(zapisana.Wymuszaj);
			// With minimum length 8 and the digit rule, the password abc gives exactly these two
			// messages, in this order.
			Assert.Equal(new[] { "Hasło musi mieć co najmniej 8 znaków", "Hasło musi zawierać cyfrę" }, Uzytkownik.SprawdzHaslo(zapisana, "jan", "abc", null));
		}

		/// <summary>Jednostka dodana po zbudowaniu słownika jednostek sesji: pole jednostki Rb-27S jej nie pokazuje, ale zachowuje.</summary>
		[Fact]
		public void Rb27s_jednostki_spoza_slownika_sesji_zapisuje_sie_z_jej_jednostka()
		{
			Guid jst = Guid.NewGuid(), okres = Guid.NewGuid();
			// The unit is inserted after the constructor built the session units, so it is outside
			// the session dictionary.
			SqlCommand cmd = new SqlCommand(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_Typ_slo_ID, jst_TypOdbiorcy_slo_ID, jst_DataOd) VALUES (@jst, @jst, N'Szkoła nowa', @typ, @odbiorca, '20000101')
				INSERT INTO sb_OkresSprawozdawczy (oks_ID, oks_Rok, oks_Okres_slo_ID, oks_TypOkresu_slo_ID) VALUES (@okres, 2024, @kwartal, @typOkresu)", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@jst", jst);
			cmd.Parameters.AddWithValue("@okres", okres);
			cmd.Parameters.AddWithValue("@typ", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "G"));
			cmd.Parameters.AddWithValue("@odbiorca", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "JST"));
			cmd.Parameters.AddWithValue("@kwartal", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "4"));
			cmd.Parameters.AddWithValue("@typOkresu", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOkresowSprawozdawczych, "OkresMF"));
			cmd.ExecuteNonQuery();
			// The Podaj action for type Rb-27s with this unit and period gives the report object
			// that the screen then opens.
			Sprawozdanie rb = Sprawozdanie.DzialajNaSprawozdaniu(new DateTime(2024, 12, 31), Guid.NewGuid(), new SprawozdanieParameters { Okres_ID = okres, Jst_ID = jst, CzySprawozdanieJednostkowe = true },
				SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27s"), Sprawozdanie.rodzajAkcji.Podaj);

			Kliknij(Otworz(rb), "uiOKButton");

			cmd = new SqlCommand("SELECT spr_jst_ConstID FROM sb_Sprawozdanie WHERE spr_ID = @id", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@id", rb.ID);
			// ExecuteScalar returns a boxed Guid, compared by value with jst.
			Assert.Equal(jst, cmd.ExecuteScalar());
		}

		/// <summary>„Konfiguruj układ dokumentów” typu dokumentu roku budżetowego z drzewka Uchwał otwiera układ jednostki licencji.</summary>
		[Fact]
		public void Konfiguracja_ukladu_planow_finansowych_z_drzewka_uchwal_otwiera_sie()
		{
			new SqlCommand("INSERT INTO uch_RokBudzetowy (rb_ID, rb_Rok) VALUES (NEWID(), 2026)", AbstractMSSQLWrapper.Connection).ExecuteNonQuery();
			DrzewkoStaticNavigator nawigator = _okno.Nawigatory.Single(n => n.Caption == "Uchwały");
			// The tree is built again because the year row was inserted after the navigator was
			// created.
			nawigator.Drzewko.StworzDrzewko();
			Application.DoEvents();
			// Prepend puts each root node before its direct children, so root nodes and their
			// children are searched and First takes the earliest 2026.
			TreeNode rok = nawigator.Controls.OfType<TreeView>().Single().Nodes.Cast<TreeNode>().SelectMany(w => w.Nodes.Cast<TreeNode>().Prepend(w)).First(w => w.Text == "2026");
			AbstractPozycjaDrzewka plany = nawigator.PodajPozycje(rok.Nodes.Cast<TreeNode>().Single(w => w.Text == "Plany finansowe"));

			nawigator.PodajMenu(plany).Items.Cast<ToolStripItem>().Single(p => p.Text == "Konfiguruj układ dokumentów").PerformClick();
			Application.DoEvents();

			Assert.IsType<global::Widok.Uchwaly.UkladDokumentowPlanistycznychContent>(_zakladki.SelectedTab.Controls[0]);
			Assert.Null(_blad);
		}

		[Fact]
		public void Usun_w_liscie_usuwa_zaznaczone_wiersze_z_bazy()
		{
			// The role is saved through the model so that the list already shows it.
			Rola ksiegowa = new Rola(Guid.Empty);
			ksiegowa.Nazwa = "Księgowa";
			Assert.True(ksiegowa.ZapiszDane());
			BestiaListContentUI lista = (BestiaListContentUI)Otworz(new ListaRol());
			Janus.Windows.GridEX.GridEX siatka = (Janus.Windows.GridEX.GridEX)lista.Controls.Find("uiGrid", true)[0];
			// The grid's current row is moved to the role's row, which the delete button acts on.
			siatka.MoveTo(Array.FindIndex(siatka.GetRows(), w => (string)w.GetValue(global::DBWrapper.ACL.Rola.Name) == "Księgowa"));

			// Any confirmation this click opens is answered Yes by the timer.
			Kliknij(lista, "uiUsunButton");

			// The role is gone from both the access lists and the grid.
			Assert.DoesNotContain(Manager.Acl.Roles.Cast<Velletec.Library.UserAccess.AclElements.AclRole>(), r => r.Name == "Księgowa");
			Assert.DoesNotContain(siatka.GetRows(), w => (string)w.GetValue(global::DBWrapper.ACL.Rola.Name) == "Księgowa");
		}
	}
}
