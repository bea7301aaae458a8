/*
 * Tests the budget-resolution and multi-year forecast (WPF) screens end to end inside MainForm.
 * Each test calls Baza to build a fresh database with a licensed municipality and open the window.
 * It then reaches screens through tree menus (Otworz), clicks their menu commands (Polecenie),
 * types grid rows (WpiszPozycje) and checks both the UI and the SQL rows. A timer started in the
 * constructor answers every modal form. _odpowiedz may handle a form; otherwise its text goes to
 * _komunikaty and it gets Yes, so tests can assert the exact order of messages. UI-thread
 * exceptions land in _blad, and Dispose undoes the licence and certificate changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Bestia.Tests.Model;
using DBWrapper.ACL;
using Janus.Windows.GridEX;
using Model.Administracja;
using Model.Common;
using Model.Uchwaly;
using Velletec.Library.DbWrapper;
using Widok.Common;
using Widok.Uchwaly;
using Xunit;
using NameFactory = DBWrapper.NameFactory;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Uchwały w oknie głównym gminy, za krokiem licencji: układ dokumentów roku budżetowego skonfigurowany z drzewka,
	/// uchwała z pozycjami załączników wpisanymi na ekranach, eksport dokumentu z listy i jego import z listy innej bazy,
	/// WPF podpisany na swoim ekranie i z listy. Rok budżetowy 2026 i rok bazowy WPF 2020 są danymi testu (żaden ekran JST ich nie tworzy).
	/// </summary>
	[Collection("Database")]
	public class UchwalyUzycieTests : IDisposable
	{
		/// <summary>
		/// Ticks arrive only while the UI thread pumps messages, during DoEvents or a modal loop,
		/// so forms raised by a click are answered while that click runs.
		/// </summary>
		private readonly Timer _odpowiedzi = new Timer { Interval = 200 };
		/// <summary>
		/// The factory in place before the test; Dispose puts it back so later tests see the
		/// licence setup unchanged.
		/// </summary>
		private readonly SubSystemFactory _poprzedniaFabryka;
		/// <summary>
		/// Messages in the order their forms appeared; tests clear the list before steps whose
		/// messages they compare exactly.
		/// </summary>
		internal readonly List<string> _komunikaty = new List<string>();
		/// <summary>
		/// The current main window; Baza disposes the previous one before creating the next.
		/// </summary>
		internal global::Bestia.MainForm _okno;
		/// <summary>
		/// Holds only the latest UI-thread exception; a later one overwrites an earlier one.
		/// </summary>
		internal Exception _blad;
		/// <summary>
		/// Set only by signing tests; Dispose removes it from the certificate store.
		/// </summary>
		private X509Certificate2 _certyfikat;
		/// <summary>Odpowiedź na okno dialogowe programu (okno pliku); null albo false: okno dostaje "Tak".</summary>
		internal Func<Form, bool> _odpowiedz;

		public UchwalyUzycieTests()
		{
			// UstawFabryke returns the factory it replaces, which is kept for Dispose.
			_poprzedniaFabryka = LicencjaTestowa.UstawFabryke(new JstFactory());
			// Exceptions thrown in UI event handlers are raised through this event and are kept by
			// ZapiszBlad instead of ending the run.
			Application.ThreadException += ZapiszBlad;
			_odpowiedzi.Tick += delegate
			{
				// ToArray takes a snapshot, because closing forms changes Application.OpenForms
				// while the loop runs.
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
				{
					// A form the test's handler reports as handled is left alone.
					if (_odpowiedz != null && _odpowiedz(f))
						continue;
					// Forms that have a private msgbox_text field are logged with that text; all
					// other forms are logged with their caption.
					FieldInfo tekst = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
					_komunikaty.Add(tekst == null ? f.Text : (string)tekst.GetValue(f));
					// Setting DialogResult closes the modal form, so every yes/no question not
					// handled by the test is answered Yes.
					f.DialogResult = DialogResult.Yes;
				}
			};
			_odpowiedzi.Start();
		}

		public void Dispose()
		{
			// Teardown runs in reverse of setup, and the licence is reset only after the factory
			// has been restored.
			if (_certyfikat != null)
				TestServer.UsunCertyfikaty(new[] { _certyfikat });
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

		/// <summary>
		/// Nowa baza z gminą licencji (kod GUS 0201011; jej identyfikator daje licencja), rokiem budżetowym 2026 i rokiem
		/// bazowym WPF 2020 (i danymi testu przed oknem); okno główne na niej.
		/// </summary>
		internal void Baza(string nazwa, Guid gmina, Action daneTestowe = null)
		{
			// Baza may run several times in one test, as the export test does when it moves to
			// another database.
			_okno?.Dispose();
			// The random suffix keeps every database name unique, even when the same name prefix
			// is used twice.
			TestServer.CreateProgramDatabase(nazwa + "_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			SlownikHelper.Odswiez();
			// Adds the unit under the given id as both ID and ConstID. Its type is found by code
			// 'G' in dictionary 'typyJst' and its recipient type by 'JST' in 'typyOdbiorcow'; if
			// either code is missing, the SELECT yields no row and no unit is inserted. The same
			// batch adds a user bound to the unit, budget year 2026 and WPF base year 2020.
			TestServer.Sql(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_Typ_slo_ID, jst_TypOdbiorcy_slo_ID, jst_DataOd, jst_KodGUS, jst_WK, jst_PK, jst_GK, jst_GT, jst_Regon)
					SELECT @jst, @jst, N'Gmina testowa', typ.slo_ID, odb.slo_ID, '20000101', N'0201011', N'02', N'01', N'01', N'1', N'000123457' FROM ad_Slownik typ, ad_Slownik odb
					WHERE typ.slo_Kod = 'G' AND typ.slo_mslo_ID = (SELECT mslo_ID FROM ad_MetaSlownik WHERE mslo_Kod = 'typyJst')
					AND odb.slo_Kod = 'JST' AND odb.slo_mslo_ID = (SELECT mslo_ID FROM ad_MetaSlownik WHERE mslo_Kod = 'typyOdbiorcow');
				INSERT INTO ad_Uzytkownicy (uz_ID, uz_ConstID, uz_Nazwa, uz_Typ) VALUES (NEWID(), @jst, N'Gmina testowa', 0);
				INSERT INTO uch_RokBudzetowy (rb_ID, rb_Rok) VALUES (NEWID(), 2026);
				INSERT INTO uch_RokBazowyWPF (rbwpf_ID, rbwpf_Rok) VALUES (NEWID(), 2020)", "@jst", gmina);
			// The licence uses the same id, so the program treats this unit as its licensed
			// municipality.
			LicencjaTestowa.Ustaw(gmina, Licencja.TypJednostkiEnum.JST);
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			// The unit cache is rebuilt after both the insert and the access grant, and the
			// session units are chosen only after that.
			Manager.Acl.LoggedUser.Role.SetInheritedPrivilege(global::DBWrapper.ACL.JednostkaOrganizacyjna.Dostep, Velletec.Library.UserAccess.AclPrivilege.Allow, gmina);
			global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
			LicencjaTestowa.WybierzJednostkiSesji();
			Notifier.Instance.SubscribeToAllChannels();
			// Runs after login but before MainForm exists, so the data it adds is present when the
			// window builds its trees.
			daneTestowe?.Invoke();
			_okno = new global::Bestia.MainForm();
			_okno.Show();
		}

		internal static DataTable Wiersze(string sql, params object[] parametry)
		{
			// Runs on the program's shared connection, which points at the current test database.
			SqlCommand cmd = new SqlCommand(sql, AbstractMSSQLWrapper.Connection);
			for (int i = 0; i < parametry.Length; i += 2)
				cmd.Parameters.AddWithValue((string)parametry[i], parametry[i + 1]);
			DataTable dt = new DataTable();
			new SqlDataAdapter(cmd).Fill(dt);
			return dt;
		}

		private TabControl Zakladki
		{
			// The main window has exactly one TabControl; Single throws otherwise.
			get { return _okno.Controls.OfType<TabControl>().Single(); }
		}

		/// <summary>Ekran otwarty pozycją menu pozycji drzewka o podanej ścieżce (drzewka modułu jej pierwszej pozycji, inaczej Uchwał).</summary>
		private Control Otworz(string polecenie, params string[] sciezka)
		{
			// If the first path element is a module caption, that tree is used and the element is
			// also matched as its first node. For ("WPF", "2020", ...) the WPF tree is searched
			// for "WPF", then "2020". For ("2026", ...) no module is named "2026", so the Uchwały
			// tree is used.
			DrzewkoStaticNavigator nawigator = _okno.Nawigatory.SingleOrDefault(n => n.Caption == sciezka[0]) ?? _okno.Nawigatory.Single(n => n.Caption == "Uchwały");
			TreeNodeCollection wezly = nawigator.Controls.OfType<TreeView>().Single().Nodes;
			TreeNode wezel = null;
			foreach (string nazwa in sciezka)
			{
				// Each step searches the current level and its direct children, then moves below
				// the node it found; First throws when the text is missing.
				wezel = wezly.Cast<TreeNode>().SelectMany(w => w.Nodes.Cast<TreeNode>().Prepend(w)).First(w => w.Text == nazwa);
				wezly = wezel.Nodes;
			}
			// The menu command must match the text exactly, and Single throws on no match or a
			// duplicate.
			nawigator.PodajMenu(nawigator.PodajPozycje(wezel)).Items.Cast<ToolStripItem>().Single(p => p.Text == polecenie).PerformClick();
			Application.DoEvents();
			// DoEvents lets the click select its tab before the screen is returned.
			return Zakladki.SelectedTab.Controls[0];
		}

		/// <summary>Polecenie menu ekranu (klucz albo tekst) kliknięte jak myszą.</summary>
		internal static void Polecenie(Control ekran, string klucz)
		{
			// Searches every ToolStrip below the screen, including nested items via
			// TestServer.Pozycje, and clicks the first item matching the name or the text.
			TestServer.Potomne(ekran).OfType<ToolStrip>().SelectMany(t => TestServer.Pozycje(t.Items)).First(p => p.Name == klucz || p.Text == klucz).PerformClick();
			Application.DoEvents();
		}

		/// <summary>
		/// Pozycja wpisana w nowym wierszu („Dodaj rekord” menu siatki) załącznika otwartego z ekranu dokumentu: 801/80101, gdy
		/// załącznik ma dział, paragraf, zadanie albo źródło (gdy podane) i kwota.
		/// </summary>
		internal static void WpiszPozycje(Control dokument, string zalacznik, string paragraf, string kwota, string zadanie = null)
		{
			// Clicking the attachment command opens its positions screen as a new tab;
			// dokument.Parent is the document's TabPage and its Parent is the shared TabControl.
			Polecenie(dokument, zalacznik);
			Control ekran = Assert.IsType<PozycjePlaskieContent>(((TabControl)dokument.Parent.Parent).SelectedTab.Controls[0]);
			GridEX siatka = TestServer.Kontrolka<GridEX>(ekran, "uiPozycjeGrid");
			// AddNewRecord is not public on GridEX and is called by reflection to start a new row
			// as the grid menu would.
			typeof(GridEX).GetMethod("AddNewRecord", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(siatka, null);
			// Section 801 and chapter 80101 are typed only when the layout shows those columns.
			if (siatka.RootTable.Columns[NameFactory.uch_Pozycja.dz_ID].Visible)
			{
				TestServer.Wpisz(siatka, NameFactory.uch_Pozycja.dz_ID, "801");
				TestServer.Wpisz(siatka, NameFactory.uch_Pozycja.roz_ID, "80101");
			}
			TestServer.Wpisz(siatka, NameFactory.uch_Pozycja.par_ID, paragraf);
			if (zadanie != null)
				TestServer.Wpisz(siatka, NameFactory.uch_Pozycja.tyt_ID, zadanie);
			TestServer.Wpisz(siatka, NameFactory.uch_Pozycja.Wartosc, kwota);
			// The row is saved before the screen closes, and the document tab is left selected
			// again.
			Polecenie(ekran, "_uiZapisz");
			Polecenie(ekran, "_uiZamknij");
		}

		/// <summary>Pozycje załącznika dokumentu zapisane w bazie: dział/rozdział/paragraf=kwota.</summary>
		internal static string Pozycje(Guid dokument, string zalacznik)
		{
			// Builds one sorted string, for example a row with 801/80101/421 and 700 gives
			// "801/80101/421=700.00". Invariant culture fixes the dot as separator, and sorting
			// makes the result independent of row order. Wartosc must hold a decimal.
			return string.Join(" ", ((Pozycje)new Dokument(dokument).PodajZalacznik(zalacznik)).TabelaPozycji.Rows.Cast<DataRow>()
				.Select(w => w[NameFactory.uch_Pozycja.Dzial] + "/" + w[NameFactory.uch_Pozycja.Rozdzial] + "/" + w[NameFactory.uch_Pozycja.Paragraf] + "=" + ((decimal)w[NameFactory.uch_Pozycja.Wartosc]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture))
				.OrderBy(t => t));
		}

		/// <summary>Układ dokumentów roku w pełnej szczegółowości, jak go zostawia ekran otwarty z drzewka i zamknięty z zapisem.</summary>
		internal void SkonfigurujUklad()
		{
			// Closing the freshly opened layout screen brings up the save question, which the
			// timer answers Yes, so the default full-detail layout is stored.
			Polecenie(Otworz("Konfiguruj układ dokumentów", "2026", "Uchwały i zarządzenia"), "_uiZamknij");
		}

		/// <summary>Nowa uchwała danej kategorii z listy dokumentów roku, z załącznikami Dochody i Wydatki i ich pozycjami wpisanymi na ekranach.</summary>
		internal Guid NowaUchwala(string numer, string kategoria, int kolejnosc, string paragrafDochodu, string dochod, string paragrafWydatku, string wydatek)
		{
			Control lista = Otworz("Lista dokumentów", "2026", "Uchwały i zarządzenia");
			Polecenie(lista, kategoria);
			DokumentContent dokument = Assert.IsType<DokumentContent>(Zakladki.SelectedTab.Controls[0]);
			TestServer.Kontrolka<Control>(dokument, "uiNumerTxt").Text = numer;
			TestServer.Kontrolka<Janus.Windows.GridEX.EditControls.IntegerUpDown>(dokument, "uiKolejnosc").Value = kolejnosc;
			// The attachment checklist is the only CheckedListBox inside the "uiZalacznikiAtr"
			// control.
			CheckedListBox zalaczniki = TestServer.Potomne(TestServer.Kontrolka<Control>(dokument, "uiZalacznikiAtr")).OfType<CheckedListBox>().Single();
			foreach (string zalacznik in new[] { "Dochody", "Wydatki" })
				zalaczniki.SetItemChecked(zalaczniki.Items.Cast<object>().Select(o => o.ToString()).ToList().IndexOf(zalacznik), true);
			// The document is saved with Dochody and Wydatki checked before their positions are
			// entered on their own screens.
			Polecenie(dokument, "_uiZapisz");
			WpiszPozycje(dokument, "Dochody", paragrafDochodu, dochod);
			WpiszPozycje(dokument, "Wydatki", paragrafWydatku, wydatek);
			// The ID is read before the document screen closes.
			Guid id = ((Dokument)dokument.Element).ID;
			Polecenie(dokument, "_uiZamknij");
			return id;
		}

		[Fact]
		public void Uklad_dokumentow_roku_skonfigurowany_z_drzewka_sluzy_uchwale_z_pozycjami_wpisanymi_na_ekranach()
		{
			// A fresh municipality id, because this test uses only one database.
			Baza("bestia_uchwaly_uklad", Guid.NewGuid());
			Control ekran = Otworz("Konfiguruj układ dokumentów", "2026", "Uchwały i zarządzenia");
			Assert.IsType<UkladDokumentowPlanistycznychContent>(ekran);
			GridEX siatka = TestServer.Kontrolka<GridEX>(ekran, "_uiZalacznikiGrid");
			// Wiersze wzorca pełnej szczegółowości: załączniki uchwał i planów finansowych z pozycjami.
			Func<GridEXRow, string> zalacznik = w => w.Cells[NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID].Text + "/" + w.Cells[NameFactory.uch_SzczegolowoscZalacznikow.Zalacznik_slo_ID].Text;
			string[] zalaczniki = { "planyFinansowe/Dochody", "planyFinansowe/PlanFinansowyDochodowNaZadaniaZlecone", "planyFinansowe/PlanFinansowyWydatkowNaZadaniaZlecone", "planyFinansowe/Wydatki",
				"uchwaly/Dochody", "uchwaly/PlanFinansowyDochodowNaZadaniaZlecone", "uchwaly/PlanFinansowyWydatkowNaZadaniaZlecone", "uchwaly/Przychody", "uchwaly/Rozchody", "uchwaly/Wydatki",
				"uchwaly/WydatkiInwestycyjne", "uchwaly/WydatkiUnijne" };
			// Sorted, so the comparison does not depend on the grid's row order.
			Assert.Equal(zalaczniki, siatka.GetRows().Select(zalacznik).OrderBy(t => t).ToArray());
			CheckBox pelna = TestServer.Kontrolka<CheckBox>(ekran, "_uiUchwalyPelnaSzczegolowoscCheckBox");
			Assert.True(pelna.Checked);
			// Niepełna szczegółowość od 2019 r. wymaga wyboru szczegółowości planów finansowych: zamknięcie z zapisem odmawia.
			pelna.Checked = false;
			Polecenie(ekran, "_uiZamknij");
			Assert.Equal(new[] { "Czy zapisać wprowadzone zmiany?", "Zdefiniuj szczegółowość planów finansowych:\n" }, _komunikaty.ToArray());
			// A refused close leaves this screen in the selected tab, and no layout row is
			// written.
			Assert.Same(ekran, Zakladki.SelectedTab.Controls[0]);
			Assert.Equal(0, Wiersze("SELECT * FROM uch_UkladDokumentowPlanistycznych").Rows.Count);

			_komunikaty.Clear();
			pelna.Checked = true;
			// Checking full detail again restores the same twelve rows.
			Assert.Equal(zalaczniki, siatka.GetRows().Select(zalacznik).OrderBy(t => t).ToArray());
			// Załącznik wybrany w siatce: jego kolumny (wzorca pełnej szczegółowości: dział, rozdział, paragraf, zadanie, kwota) pod
			// nią, zaznaczone domyślne (bez zadania).
			siatka.MoveTo(Array.FindIndex(siatka.GetRows(), w => zalacznik(w) == "uchwaly/Wydatki"));
			Application.DoEvents();
			Assert.Equal("Kolumny dla załącznika: Wydatki w dokumencie: uchwaly", TestServer.Kontrolka<BestiaExplorerBar>(ekran, "_uiExplorerBar").Groups["Kolumny"].Text);
			AttributeViewer.AttributeViewerControl kolumny = TestServer.Kontrolka<AttributeViewer.AttributeViewerControl>(ekran, "_uiKolumnyAtrybutViewer");
			// The viewer's value asserted together with the checked list below.
			Assert.Equal(2055L, kolumny.Value);
			CheckedListBox pola = kolumny.Controls.OfType<CheckedListBox>().Single();
			Assert.Equal(new[] { "poz_dz_ID", "poz_roz_ID", "poz_par_ID", "poz_tyt_ID", "poz_Wartosc" }, pola.Items.Cast<object>().Select(o => o.ToString()).ToArray());
			Assert.Equal(new[] { "poz_dz_ID", "poz_roz_ID", "poz_par_ID", "poz_Wartosc" }, pola.CheckedItems.Cast<object>().Select(o => o.ToString()).ToArray());
			// Paragraf odznaczony: pełna szczegółowość go wymaga, zamknięcie z zapisem odmawia; zaznaczony znów zapisuje się.
			Action<bool> paragraf = zaznaczony => { pola.Focus(); pola.SetItemChecked(2, zaznaczony); siatka.Focus(); Application.DoEvents(); };
			// Index 2 is poz_par_ID in the item list asserted above.
			paragraf(false);
			Polecenie(ekran, "_uiZamknij");
			Assert.Equal(new[] { "Czy zapisać wprowadzone zmiany?", "Wystąpiły następujące błędy:\nKolumna 'poz_par_ID' w załączniku: 'uchwaly/Wydatki' musi być zaznaczona.\n" }, _komunikaty.ToArray());
			Assert.Equal(0, Wiersze("SELECT * FROM uch_UkladDokumentowPlanistycznych").Rows.Count);
			_komunikaty.Clear();
			paragraf(true);
			// Kolumna zadania zaznaczona w Wydatkach uchwał.
			pola.Focus();
			// Index 3 is poz_tyt_ID, the task column.
			pola.SetItemChecked(3, true);
			siatka.Focus();
			Application.DoEvents();
			Polecenie(ekran, "_uiZamknij");
			Assert.Null(_blad);
			Assert.Equal(new[] { "Czy zapisać wprowadzone zmiany?" }, _komunikaty.ToArray());
			// A successful close removes the screen's tab and leaves a single tab.
			Assert.Equal(1, Zakladki.TabCount);
			// The third column is the "category/attachment" key, and ORDER BY 3 makes the rows
			// follow the sorted zalaczniki array.
			DataTable uklad = Wiersze(@"SELECT udp_UchwalyPelnaSzczegolowosc, YEAR(udp_DataOd) AS rok, n.slo_Kod + '/' + z.slo_Kod, sz_WypelnianeKolumny FROM uch_UkladDokumentowPlanistycznych
				INNER JOIN uch_SzczegolowoscZalacznikow ON sz_udp_ID = udp_ID INNER JOIN ad_Slownik z ON z.slo_ID = sz_Zalacznik_slo_ID
				INNER JOIN ad_Slownik n ON n.slo_ID = sz_Nadkategoria_slo_ID ORDER BY 3");
			// Domyślne kolumny wzorca (Przychody, Rozchody: paragraf, źródło, kwota; Wydatki inwestycyjne także zadanie), w Wydatkach uchwał z zadaniem.
			Func<string, int> kolumnyZalacznika = z => z == "uchwaly/Wydatki" || z == "uchwaly/WydatkiInwestycyjne" ? 2119 : z == "uchwaly/Przychody" || z == "uchwaly/Rozchody" ? 2116 : 2055;
			// Each row is joined as "True 2026 key value".
			Assert.Equal(zalaczniki.Select(z => "True 2026 " + z + " " + kolumnyZalacznika(z)), uklad.Rows.Cast<DataRow>().Select(w => string.Join(" ", w.ItemArray)));

			// Uses the stored layout: 1500.50 on paragraph 075 as income and 700 on paragraph 421
			// as expenses.
			Guid uchwala = NowaUchwala("I/1/2026", "Uchwała budżetowa", 1, "075", "1500.50", "421", "700");
			Assert.Null(_blad);
			Assert.Equal("801/80101/075=1500.50", Pozycje(uchwala, "Dochody"));
			Assert.Equal("801/80101/421=700.00", Pozycje(uchwala, "Wydatki"));
			// The first entry is the save question left from closing the layout screen; creating
			// the resolution must add no messages.
			Assert.Equal(new string[0], _komunikaty.Skip(1).ToArray());
			// The new resolution's plan refers to the single stored layout.
			Assert.Equal(Wiersze("SELECT udp_ID FROM uch_UkladDokumentowPlanistycznych").Rows[0][0], Wiersze("SELECT pl_udp_ID FROM uch_Plan").Rows[0][0]);
		}

		/// <summary>
		/// Wiersz listy dokumentów wybrany: dokument wczytany (i data słownika panelu jednostek ustawiona na jego, co odświeża
		/// listę) bez błędu, który ekran tylko wypisuje na konsolę; "Edytuj" pokazuje załączniki wybranego dokumentu.
		/// </summary>
		[Fact]
		public void Lista_dokumentow_pokazuje_zalaczniki_wybranego_dokumentu()
		{
			Baza("bestia_uchwaly_zalaczniki", Guid.NewGuid());
			SkonfigurujUklad();
			Control lista = Otworz("Lista dokumentów", "2026", "Uchwały i zarządzenia");
			// Each entry is a number, a category command and the attachments to check, separated
			// by spaces.
			string[][] dokumenty = { new[] { "I/1/2026", "Uchwała budżetowa", "Dochody Wydatki" }, new[] { "II/2/2026", "Uchwała zmieniająca", "Wydatki" } };
			for (int i = 0; i < dokumenty.Length; i++)
			{
				Polecenie(lista, dokumenty[i][1]);
				DokumentContent dokument = Assert.IsType<DokumentContent>(Zakladki.SelectedTab.Controls[0]);
				TestServer.Kontrolka<Control>(dokument, "uiNumerTxt").Text = dokumenty[i][0];
				TestServer.Kontrolka<Janus.Windows.GridEX.EditControls.IntegerUpDown>(dokument, "uiKolejnosc").Value = i + 1;
				foreach (string zalacznik in dokumenty[i][2].Split(' '))
					TestServer.Zaznacz(dokument, "uiZalacznikiAtr", zalacznik);
				Polecenie(dokument, "_uiZapisz");
				Polecenie(dokument, "_uiZamknij");
			}
			GridEX siatka = TestServer.Kontrolka<GridEX>(lista, "uiGrid");
			Janus.Windows.UI.CommandBars.UIContextMenu edytuj = TestServer.Kontrolka<Janus.Windows.UI.CommandBars.UIContextMenu>(lista, "_uiZalacznikiMenu");
			// The console is captured because this screen writes errors there without showing
			// them.
			TextWriter konsola = Console.Out;
			StringWriter wypisane = new StringWriter();
			Console.SetOut(wypisane);
			try
			{
				// Selecting the second, first and second document again checks the switch in both
				// directions.
				foreach (string[] wybrany in new[] { dokumenty[1], dokumenty[0], dokumenty[1] })
				{
					siatka.MoveTo(Array.FindIndex(siatka.GetRows(), w => (string)w.Cells[NameFactory.uch_Plan.Numer].Value == wybrany[0]));
					Application.DoEvents();
					// The visible commands of the attachments menu, sorted and joined, must match
					// the selected document's attachments, for example "Dochody Wydatki".
					Assert.Equal(wybrany[2], string.Join(" ", edytuj.Commands.Cast<Janus.Windows.UI.CommandBars.UICommand>()
						.Where(p => p.Visible == Janus.Windows.UI.InheritableBoolean.True).Select(p => p.Text).OrderBy(t => t)));
				}
			}
			finally
			{
				// Restored in finally so a failed assertion does not leave the console redirected.
				Console.SetOut(konsola);
			}
			Assert.Equal("", wypisane.ToString());
			Assert.Null(_blad);
		}

		[Fact]
		public void Dokumenty_wyeksportowane_z_listy_jednej_bazy_wracaja_z_pozycjami_z_listy_drugiej()
		{
			// The id is kept, so a later database can be built for the same municipality.
			Guid gmina = Guid.NewGuid();
			Baza("bestia_uchwaly_eksport", gmina);
			SkonfigurujUklad();
			NowaUchwala("I/1/2026", "Uchwała budżetowa", 1, "075", "1500.50", "421", "700");
			Guid zmieniajaca = NowaUchwala("II/5/2026", "Uchwała zmieniająca", 2, "002", "200", "430", "300.25");
			// Uchwała zmieniająca niesie pozycje budżetu (zmiana 0) obok wpisanej.
			Assert.Equal("801/80101/002=200.00 801/80101/075=0.00", Pozycje(zmieniajaca, "Dochody"));
			Assert.Equal("801/80101/421=0.00 801/80101/430=300.25", Pozycje(zmieniajaca, "Wydatki"));
			// A unique temporary folder, deleted in finally.
			string katalog = Path.Combine(Path.GetTempPath(), "uchwaly_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(katalog);
			try
			{
				Control lista = Otworz("Lista dokumentów", "2026", "Uchwały i zarządzenia");
				GridEX siatka = TestServer.Kontrolka<GridEX>(lista, "uiGrid");
				for (int i = 0; i < 2; i++)
				{
					siatka.MoveTo(i);
					// The handler is called during this iteration's click, so i still holds this
					// iteration's value and the files are named 0.xml and 1.xml.
					_odpowiedz = f => TestServer.OknoPliku(f, Path.Combine(katalog, i + ".xml"));
					Polecenie(lista, "_uiEksport");
				}
				Assert.Equal(2, Directory.GetFiles(katalog).Length);

				// Sorted by name, so pliki[0] is 0.xml, exported from row 0.
				string[] pliki = Directory.GetFiles(katalog).OrderBy(p => p).ToArray();

				// Baza innej gminy o tym samym kodzie GUS: plik wskazuje jednostkę, której tu nie ma; import odmawia z powodem.
				Baza("bestia_uchwaly_import_inna", Guid.NewGuid());
				SkonfigurujUklad();
				_komunikaty.Clear();
				lista = Otworz("Lista dokumentów", "2026", "Uchwały i zarządzenia");
				// Only the first file is tried against the other municipality.
				_odpowiedz = f => TestServer.OknoPliku(f, pliki[0]);
				Polecenie(lista, "_uiImport");
				Assert.Equal(new[] { "Niejednoznaczna identyfikacja jednostki w oknie kontekstowym lub brak jednostki, dla której można wczytać wybrany dokument."
					+ Environment.NewLine + "Operacja zakończyła się nieprawidłowo." }, _komunikaty.ToArray());
				Assert.Equal(0, Wiersze("SELECT * FROM uch_Plan").Rows.Count);

				// Nowa baza tej samej gminy (ten sam identyfikator z licencji).
				Baza("bestia_uchwaly_import", gmina);
				SkonfigurujUklad();
				_komunikaty.Clear();
				lista = Otworz("Lista dokumentów", "2026", "Uchwały i zarządzenia");
				// The confirmation question the import shows for each file before it loads the
				// document.
				string pytanie = "Plik został wygenerowany dla jednostki: Gmina testowa, kod: 020101" + Environment.NewLine + "Czy chcesz dokonać importu tego dokumentu ?";
				// Uchwała zmieniająca przed budżetową: jej zapis odmawia, import kończy się nieprawidłowo.
				_odpowiedz = f => TestServer.OknoPliku(f, pliki[1]);
				Polecenie(lista, "_uiImport");
				Assert.Equal(new[] { pytanie, "Zapisanie dokumentu nie powiodło się:" + Environment.NewLine
					+ "Nie można zapisać tego dokumentu. Uchwała budżetowa musi być pierwszym dokumentem w roku.", "Operacja zakończyła się nieprawidłowo." }, _komunikaty.ToArray());
				Assert.Equal(0, Wiersze("SELECT * FROM uch_Plan").Rows.Count);
				_komunikaty.Clear();
				// Both files are then imported in name order, and each import shows the question
				// and then a success message.
				foreach (string plik in pliki)
				{
					_odpowiedz = f => TestServer.OknoPliku(f, plik);
					Polecenie(lista, "_uiImport");
				}
				Assert.Null(_blad);
				Assert.Equal(new[] { pytanie, "Operacja zakończyła się prawidłowo.", pytanie, "Operacja zakończyła się prawidłowo." }, _komunikaty.ToArray());
				// The grid is read again after the imports.
				siatka = TestServer.Kontrolka<GridEX>(lista, "uiGrid");
				Assert.Equal(2, siatka.GetRows().Length);
				DataTable zaimportowane = Wiersze("SELECT pl_ID, pl_Numer FROM uch_Plan ORDER BY pl_Numer");
				Assert.Equal(new object[] { "I/1/2026", "II/5/2026" }, zaimportowane.Rows.Cast<DataRow>().Select(w => w[1]).ToArray());
				Assert.Equal("801/80101/075=1500.50", Pozycje((Guid)zaimportowane.Rows[0][0], "Dochody"));
				Assert.Equal("801/80101/421=700.00", Pozycje((Guid)zaimportowane.Rows[0][0], "Wydatki"));
				Assert.Equal("801/80101/002=200.00 801/80101/075=0.00", Pozycje((Guid)zaimportowane.Rows[1][0], "Dochody"));
				Assert.Equal("801/80101/421=0.00 801/80101/430=300.25", Pozycje((Guid)zaimportowane.Rows[1][0], "Wydatki"));

				// Otwórz / „Właściwości dokumentu” listy otwiera dokument zaznaczonego wiersza.
				siatka.MoveTo(Array.FindIndex(siatka.GetRows(), w => (string)w.Cells[NameFactory.uch_Plan.Numer].Value == "II/5/2026"));
				Polecenie(lista, "Właściwości dokumentu");
				Assert.Equal("II/5/2026", ((Dokument)Assert.IsType<DokumentContent>(Zakladki.SelectedTab.Controls[0]).Element).Numer);
			}
			finally
			{
				// Recursive delete, also run when an assertion fails.
				Directory.Delete(katalog, true);
			}
		}

		/// <summary>
		/// Nowy WPF (albo dokument innej kategorii WPF, w życie od podanego dnia) roku bazowego 2020 z listy dokumentów WPF,
		/// o numerze kolejnym, zapisany na swoim ekranie i w statusie "Uchwalony" (albo podanym).
		/// </summary>
		private DokumentContent NowyWPF(string numer, int kolejnosc, string kategoria = "WPF", DateTime? wejscie = null, string status = "Uchwalony")
		{
			// The WPF tree path; the category command creates a new document of that kind.
			Polecenie(Otworz("Lista dokumentów", "WPF", "2020", "Wieloletnie prognozy finansowe"), kategoria);
			DokumentContent wpf = Assert.IsType<DokumentContent>(Zakladki.SelectedTab.Controls[0]);
			TestServer.Kontrolka<Control>(wpf, "uiNumerTxt").Text = numer;
			TestServer.Kontrolka<Janus.Windows.GridEX.EditControls.IntegerUpDown>(wpf, "uiKolejnosc").Value = kolejnosc;
			if (wejscie.HasValue)
				TestServer.Kontrolka<Calendar>(wpf, "uiDataWejsciaCal").Value = wejscie.Value;
			// Each combo is set by its exact item text; a missing text gives index -1 and no
			// selection.
			foreach (string[] pole in new[] { new[] { "uiOrganCombo", "Rada" }, new[] { "uiPodstawaPrawnaProcNaprawczejWPFCombo", "0" } })
				TestServer.Kontrolka<ComboBox>(wpf, pole[0]).SelectedIndex = TestServer.Kontrolka<ComboBox>(wpf, pole[0]).FindStringExact(pole[1]);
			TestServer.Kontrolka<Janus.Windows.GridEX.EditControls.IntegerUpDown>(wpf, "uiOstRokLimituWydatkow").Value = 2026;
			TestServer.Kontrolka<Janus.Windows.GridEX.EditControls.IntegerUpDown>(wpf, "uiOstRokPrognozyDlugu").Value = 2030;
			// Saved before the status is set, since the status is changed on a saved document.
			Polecenie(wpf, "_uiZapisz");
			WysylkaDokumentowTests.UstawStatus(wpf, status);
			return wpf;
		}

		/// <summary>Status dokumentu z listy dokumentów roku 2026 (Edytuj > „Właściwości dokumentu”) zaznaczony na jego ekranie, ekran zamknięty.</summary>
		internal void UstawStatus(string numer, string status)
		{
			Control lista = Otworz("Lista dokumentów", "2026", "Uchwały i zarządzenia");
			GridEX siatka = TestServer.Siatka(lista);
			// FindIndex returns -1 when the number is missing.
			siatka.MoveTo(Array.FindIndex(siatka.GetRows(), w => (string)w.Cells[NameFactory.uch_Plan.Numer].Value == numer));
			Application.DoEvents();
			Polecenie(lista, "Właściwości dokumentu");
			Control dokument = Zakladki.SelectedTab.Controls[0];
			WysylkaDokumentowTests.UstawStatus(dokument, status);
			Polecenie(dokument, "_uiZamknij");
		}

		/// <summary>
		/// Uchwała budżetowa i uchwała zmieniająca (kolejna 2) uchwalone na swoich ekranach; reguła zapisana z ekranu reguł
		/// (Test28: plan dochodów ostatniej uchwały w statusie „UwzgledniajDoObliczen”) sprawdza Rb-27S gminy przy „Do podpisu”
		/// planem po zmianie: kwota 002 inna niż w zmianie (300) jest błędem z kwotą planu, 075 zgodna z budżetem nie.
		/// </summary>
		[Fact]
		public void Regula_sprawdza_Rb27S_planem_uchwalonej_uchwaly_zmieniajacej()
		{
			// okres is assigned inside the callback that Baza runs before the window is built, so
			// the quarter exists when the report trees load.
			Guid gmina = Guid.NewGuid(), okres = Guid.Empty;
			Baza("bestia_uchwaly_statusy", gmina, () => okres = RegulyISzablonyImportuTests.Kwartal(2026, "4"));
			SkonfigurujUklad();
			NowaUchwala("I/3/2026", "Uchwała budżetowa", 1, "075", "2000", "421", "800");
			NowaUchwala("II/9/2026", "Uchwała zmieniająca", 2, "002", "300", "430", "150");
			UstawStatus("I/3/2026", "Uchwalony");
			UstawStatus("II/9/2026", "Uchwalony");
			Assert.Equal("I/3/2026 Uchwalony | II/9/2026 Uchwalony", KreatoryDokumentowTests.Wiersze(@"SELECT pl_Numer, slo_Kod FROM uch_Plan INNER JOIN ad_Slownik ON slo_ID = pl_Status_slo_ID ORDER BY pl_Numer"));

			// Opens the rb27s rule list from the Administracja tree; the add button then opens a
			// new rule in its own tab, which is read again.
			Control regula = TestServer.Kliknij(_okno, "Administracja", "Lista reguł kontrolnych", "Reguły kontrolne", "rb27s");
			TestServer.Przycisk(regula, "uiDodajButton");
			regula = Zakladki.SelectedTab.Controls[0];
			RegulyISzablonyImportuTests.WypelnijRegule(regula, "PL zgodny z planem uchwał", "Test28();");
			Polecenie(regula, "_uiZapisz");

			// Test data: the report with its rows.
			Klasyfikacja k = Klasyfikacja.GetInstance(new DateTime(2026, 12, 31));
			global::Model.Sprawozdania.Sprawozdanie rb = global::Model.Sprawozdania.Sprawozdanie.DzialajNaSprawozdaniu(new DateTime(2026, 12, 31), Guid.NewGuid(),
				new global::Model.Sprawozdania.SprawozdanieParameters { Okres_ID = okres, Jst_ID = gmina }, SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27s"),
				global::Model.Sprawozdania.Sprawozdanie.rodzajAkcji.Podaj);
			DataTable pozycje = rb.DetailDataSourceList[global::Model.Sprawozdania.Rb27s.DDSL_POZYCJE].DetailDataTable;
			// Plan 2000 on 075 agrees with the budget. Plan 250 on 002 differs from the
			// amendment's 300, so exactly one error is expected.
			foreach (var (paragraf, plan) in new[] { ("075", 2000m), ("002", 250m) })
			{
				DataRow wiersz = pozycje.NewRow();
				wiersz[NameFactory.sb_Rb27s.dz_ID] = k.PodajGuidDzialu("801");
				wiersz[NameFactory.sb_Rb27s.roz_ID] = k.PodajGuidRozdzialu("80101");
				wiersz[NameFactory.sb_Rb27s.par_ID] = k.PodajGuidParagrafu(paragraf, Klasyfikacja.TypParagrafu.dochodowy);
				wiersz[NameFactory.sb_Rb27s.PL] = plan;
				wiersz[NameFactory.sb_Rb27s.DW] = 0m;
				pozycje.Rows.Add(wiersz);
			}
			// The report rows must be saved before the report list can show them.
			Assert.True(rb.ZapiszDane());
			Control sprawozdania = TestServer.Kliknij(_okno, "Sprawozdania", "Lista sprawozdań", "Wszystko", "2026", "IV Kwartał");
			GridEX lista = TestServer.Siatka(sprawozdania);
			// The report row is chosen by its ID, and the "Edytuj" button is found by its text
			// among the screen's controls.
			lista.CurrentRow = lista.GetRows().Single(w => rb.ID.Equals(w.GetValue(NameFactory.sb_Sprawozdanie.ID)));
			((IButtonControl)TestServer.Potomne(sprawozdania).First(b => b is IButtonControl && b.Text == "Edytuj")).PerformClick();
			Application.DoEvents();
			Control ekran = Zakladki.SelectedTab.Controls[0];
			GridEX statusy = TestServer.Siatka(ekran, "_uiCechyGrid");
			// Ticks "Do podpisu" in edit mode, which runs the rule against the report.
			statusy.CurrentRow = statusy.GetRows().Single(w => "Do podpisu".Equals(w.GetValue(NameFactory.ad_Slownik.Nazwa)));
			statusy.CurrentColumn = statusy.RootTable.Columns["Zaznacz"];
			Assert.True(statusy.BeginEdit());
			Application.DoEvents();
			Assert.Null(_blad);
			// Only paragraph 002 is reported, showing the amendment's plan of 300 with a comma as
			// the decimal separator.
			Assert.Equal(new[] { "Kwota dochodów planowanych niezgodna z uchwalonym planem(300,0000)" }, TestServer.Potomne(ekran).OfType<BestiaBledyGrid>().Single().GridControl.GetRows()
				.Select(w => (string)((DataRowView)w.DataRow)[NameFactory.ad_WynikWeryfikacji.Komunikat]));
		}

		/// <summary>
		/// Zmiana WPF (w życie później, kolejna 2) zaznaczona „Uchwalony”, gdy WPF jest „Zatwierdzony”, odmawia zapisu
		/// komunikatem modelu, a po nim odmowy statusu; po uchwaleniu WPF (zapisanym na jego ekranie) uchwala się i podpisuje
		/// przyciskiem „Podpisz”.
		/// </summary>
		[Fact]
		public void Zmiana_WPF_uchwalona_po_uchwalonym_WPF_podpisuje_sie()
		{
			Baza("bestia_uchwaly_zmiana_wpf", Guid.NewGuid());
			// The certificate is removed again in Dispose.
			_certyfikat = TestServer.DodajCertyfikat(SprawozdaniaPoleceniaTests.PfxSkarbnika);
			DokumentContent wpf = NowyWPF("XII/4/2019", 1, status: "Zatwierdzony");
			// The amendment takes effect on 2020-04-20 with order 2, and its default status
			// Uchwalony is refused while the WPF is only Zatwierdzony.
			DokumentContent zmiana = NowyWPF("IV/7/2020", 2, "Zmiana WPF", new DateTime(2020, 4, 20));
			// Only the last two messages are compared; the ones before them come from creating the
			// two documents.
			Assert.Equal(new[] { "Zapisanie dokumentu nie powiodło się:" + Environment.NewLine + "Status dokumentu wymaga aby poprzedni dokument był uchwalony"
				+ " (w kolejności daty wejścia w życie, numeru kolejnego)", "Ustawienie statusu nie powiodło się" + Environment.NewLine + "Zapisanie dokumentu nie powiodło się" }, _komunikaty.Skip(_komunikaty.Count - 2));
			// The WPF is set to Uchwalony and saved, which lets the amendment take that status.
			WysylkaDokumentowTests.UstawStatus(wpf, "Uchwalony");
			Polecenie(wpf, "_uiZapisz");
			_komunikaty.Clear();
			WysylkaDokumentowTests.UstawStatus(zmiana, "Uchwalony");
			// The timer is passed in, so the signing helper can work with it during the signing
			// dialogs.
			TestServer.Podpisz(zmiana, _certyfikat, _odpowiedzi);
			Assert.Null(_blad);
			Assert.Equal(new[] { "Po ustawieniu tego statusu możesz dodać podpisy elektroniczne do dokumentu", "Ustawienie tego status wymaga zapisania dokumentu. Czy chcesz zapisać dokument teraz?" }, _komunikaty);
			// Counts signatures per plan: 1 for the amendment and 0 for the WPF, with rows sorted
			// by number.
			Assert.Equal("IV/7/2020 Uchwalony 1 | XII/4/2019 Uchwalony 0", KreatoryDokumentowTests.Wiersze(@"SELECT pl_Numer, slo_Kod, (SELECT COUNT(*) FROM ad_PodpisXades WHERE pxs_Plan_pl_ID = pl_ID)
				FROM uch_Plan INNER JOIN ad_Slownik ON slo_ID = pl_Status_slo_ID ORDER BY pl_Numer"));
		}

		/// <summary>
		/// Uchwalony WPF otwarty z listy ("Właściwości dokumentu"): w sekcji "Parametry wydruku dokumentu elektronicznego" oba
		/// załączniki zaznaczone zapisują się w pl_ZalacznikDruk i wracają zaznaczone; odznaczone, "Zamknięty" ostrzega o tej sekcji.
		/// </summary>
		[Fact]
		public void Zalaczniki_do_wydruku_WPF_zaznaczone_na_ekranie_zapisuja_sie()
		{
			Baza("bestia_uchwaly_wydruk_wpf", Guid.NewGuid());
			DokumentContent wpf = NowyWPF("XII/1/2019", 1);
			Guid id = ((Dokument)wpf.Element).ID;
			string[] pola = { "printBoxWPF", "printBoxZalPrzed" };
			// Closes the current screen and reopens the only WPF from the list, then expands the
			// Wydruk group so the boxes are shown. Each box must be visible, enabled and in the
			// opposite state, which proves that the earlier save came back.
			Action<bool> zaznacz = zaznaczone =>
			{
				Polecenie(wpf, "_uiZamknij");
				Control lista = Otworz("Lista dokumentów", "WPF", "2020", "Wieloletnie prognozy finansowe");
				TestServer.Siatka(lista).MoveTo(0);
				Polecenie(lista, "Właściwości dokumentu");
				wpf = Assert.IsType<DokumentContent>(Zakladki.SelectedTab.Controls[0]);
				TestServer.Kontrolka<Janus.Windows.ExplorerBar.ExplorerBar>(wpf, "uiExplorerBar").Groups["Wydruk"].Expanded = true;
				Application.DoEvents();
				foreach (CheckBox pole in pola.Select(p => TestServer.Kontrolka<CheckBox>(wpf, p)))
				{
					Assert.True(pole.Visible && pole.Enabled && pole.Checked != zaznaczone, pole.Name);
					pole.Checked = zaznaczone;
				}
			};
			zaznacz(true);
			Polecenie(wpf, "_uiZapisz");
			// The stored value expected with both boxes checked.
			Assert.Equal(16384 + 256, Wiersze("SELECT pl_ZalacznikDruk FROM uch_Plan WHERE pl_ID = @id", "@id", id).Rows[0][0]);
			// The second call also checks that both boxes came back checked.
			zaznacz(false);
			_komunikaty.Clear();
			// Closing the document with both boxes cleared still saves, but first shows one
			// warning about the print section.
			WysylkaDokumentowTests.UstawStatus(wpf, "Zamkniety");
			Polecenie(wpf, "_uiZapisz");
			Assert.Null(_blad);
			Assert.Equal(new[] { "Niewypełniona sekcja 'Parametry wydruku dokumentu elektronicznego' (ma wpływ na generowanie prawidłowych wydruków eWPF i eWPF (PDF))!" }, _komunikaty);
			// The row now holds 0 and status Zamkniety.
			Assert.Equal("0 Zamkniety", string.Join(" ", Wiersze("SELECT pl_ZalacznikDruk, slo_Kod FROM uch_Plan JOIN ad_Slownik ON slo_ID = pl_Status_slo_ID WHERE pl_ID = @id", "@id", id).Rows[0].ItemArray));
		}

		/// <summary>
		/// WPF gminy w statusie „Uchwalony” podpisany przyciskiem „Podpisz” swojego ekranu certyfikatem z magazynu użytkownika:
		/// rola wybrana w oknie SignerRolesForm; Anuluj zostawia go niepodpisanym, OK podpisuje w wybranej roli, a podpis staje
		/// na liście podpisów ekranu.
		/// </summary>
		[Fact]
		public void WPF_podpisany_na_swoim_ekranie_w_roli_wybranej_w_oknie()
		{
			Baza("bestia_uchwaly_podpis", Guid.NewGuid());
			_certyfikat = TestServer.DodajCertyfikat(SprawozdaniaPoleceniaTests.PfxSkarbnika);
			// The button to click in the role window; it is set before each signing attempt.
			string przycisk = null;
			List<string> role = new List<string>();
			// In the role window the handler records the listed roles, picks Skarbnik and clicks
			// the chosen button. In the certificate window it picks the test certificate by
			// subject and confirms. It returns true only for these two windows, so all other forms
			// still go to the timer's default answer.
			_odpowiedz = delegate(Form f)
			{
				ListBox lista = TestServer.Potomne(f).OfType<ListBox>().SingleOrDefault();
				if (f is SignerRolesForm)
				{
					role.Add(string.Join("|", lista.Items.Cast<PodpisXades.SignRole>().Select(r => r.Name)));
					lista.SelectedItem = lista.Items.Cast<PodpisXades.SignRole>().Single(r => r.Name == "Skarbnik");
					TestServer.Potomne(f).OfType<Janus.Windows.EditControls.UIButton>().Single(b => b.Text == przycisk).PerformClick();
				}
				else if (f.Text == "Wybierz certyfikat")
				{
					lista.SelectedIndex = lista.FindString(_certyfikat.Subject);
					f.DialogResult = DialogResult.OK;
				}
				return f is SignerRolesForm || f.Text == "Wybierz certyfikat";
			};
			DokumentContent wpf = NowyWPF("XII/1/2019", 1);
			// Anuluj first leaves no signature, and OK then adds one row to the signatures grid.
			foreach (string p in new[] { "Anuluj", "OK" })
			{
				przycisk = p;
				TestServer.Przycisk(wpf, "uiDodajPodpisButton");
				Assert.Equal(p == "OK" ? 1 : 0, TestServer.Siatka(wpf, "uiPodpisyGrid").RowCount);
			}
			Assert.Null(_blad);
			// The same three roles are offered on both attempts.
			Assert.Equal(new[] { "Kierownik Jednostki|Rada|Skarbnik", "Kierownik Jednostki|Rada|Skarbnik" }, role);
			// The single stored signature has the Skarbnik role.
			Assert.Equal("Jan Skarbnik: Skarbnik", string.Join(" | ", Wiersze(@"SELECT pxs_SubjectShort, slo_Nazwa FROM ad_PodpisXades JOIN ad_Slownik ON slo_ID = pxs_Role_slo_ID
				WHERE pxs_Plan_pl_ID = @id", "@id", ((Dokument)wpf.Element).ID).Rows.Cast<DataRow>().Select(w => w[0] + ": " + w[1])));
		}

		/// <summary>
		/// Dwa WPF w statusie "Uchwalony" podpisane z listy: "Dodaj podpis elektroniczny" (zaznaczony albo wszystkie) pokazuje
		/// "Dokumenty do podpisania"; Zamknij w nim albo Anuluj w oknie roli nie podpisuje nic, Podpisz z rolą podpisuje każdy
		/// wymieniony dokument, a podpisy z bazy są w kolumnie "Podpis ważny do" listy.
		/// </summary>
		[Fact]
		public void WPF_podpisane_z_listy_dokumentow_w_roli_wybranej_w_oknie()
		{
			Baza("bestia_uchwaly_podpis_listy", Guid.NewGuid());
			_certyfikat = TestServer.DodajCertyfikat(SprawozdaniaPoleceniaTests.PfxSkarbnika);
			string[] numery = { "XII/1/2019", "XII/2/2019" };
			// Two WPFs with order 1 and 2; each screen is closed and its ID kept.
			Guid[] id = numery.Select((n, i) => { DokumentContent wpf = NowyWPF(n, i + 1); Polecenie(wpf, "_uiZamknij"); return ((Dokument)wpf.Element).ID; }).ToArray();
			// Each step holds the list command, the button of the pre-sign window, the button of
			// the role window and the expected signature counts per document.
			string[] krok = null;
			List<string> doPodpisania = new List<string>();
			_odpowiedz = delegate(Form f)
			{
				ListBox lista = TestServer.Potomne(f).OfType<ListBox>().SingleOrDefault();
				if (f is SignerRolesForm)
				{
					lista.SelectedItem = lista.Items.Cast<PodpisXades.SignRole>().Single(r => r.Name == "Skarbnik");
					TestServer.Potomne(f).OfType<Janus.Windows.EditControls.UIButton>().Single(b => b.Text == krok[2]).PerformClick();
				}
				else if (f.Text == "Wybierz certyfikat")
				{
					lista.SelectedIndex = lista.FindString(_certyfikat.Subject);
					f.DialogResult = DialogResult.OK;
				}
				return f is SignerRolesForm || f.Text == "Wybierz certyfikat";
			};
			Control ekran = Otworz("Lista dokumentów", "WPF", "2020", "Wieloletnie prognozy finansowe");
			GridEX siatka = TestServer.Siatka(ekran);
			// Signing the selected document gives "1 0". Zamknij and Anuluj leave the counts
			// unchanged. Signing all with OK gives "2 1", because the first WPF gains a second
			// Skarbnik signature.
			foreach (string[] k in new[] { new[] { "_uiPodpisElektronicznyZaznaczone", "Podpisz", "OK", "1 0" }, new[] { "_uiPodpisElektronicznyWszystkie", "Zamknij", "OK", "1 0" },
				new[] { "_uiPodpisElektronicznyWszystkie", "Podpisz", "Anuluj", "1 0" }, new[] { "_uiPodpisElektronicznyWszystkie", "Podpisz", "OK", "2 1" } })
			{
				krok = k;
				// The first document is selected before each step, so "selected" always means
				// XII/1/2019.
				siatka.MoveTo(Array.FindIndex(siatka.GetRows(), w => (string)w.Cells[NameFactory.uch_Plan.Numer].Value == numery[0]));
				Application.DoEvents();
				Polecenie(ekran, k[0]);
				// The window listing the documents to sign is looked up after the command returns
				// and must be the only one.
				Form okno = Application.OpenForms.OfType<CheckBeforeSignForm>().Single();
				// Takes the number, the word containing '/', from each Opis and joins the sorted
				// numbers.
				doPodpisania.Add(string.Join("|", TestServer.Potomne(okno).OfType<GridEX>().Single().GetRows().Select(w => ((string)w.Cells["Opis"].Value).Split(' ').First(c => c.Contains("/"))).OrderBy(n => n)));
				TestServer.Potomne(okno).OfType<Janus.Windows.EditControls.UIButton>().Single(b => b.Text == k[1]).PerformClick();
				Application.DoEvents();
				Assert.Equal(k[3], string.Join(" ", id.Select(d => Wiersze(@"SELECT pxs_SubjectShort, slo_Nazwa FROM ad_PodpisXades JOIN ad_Slownik ON slo_ID = pxs_Role_slo_ID
					WHERE pxs_Plan_pl_ID = @id AND slo_Nazwa = N'Skarbnik' AND pxs_SubjectShort = N'Jan Skarbnik'", "@id", d).Rows.Count)));
				// The list's PodpisWaznyDo column holds a DateTime only for documents with a
				// signature count other than 0.
				Assert.Equal(k[3].Split(' ').Select(n => n != "0"), numery.Select(n => siatka.GetRows().Single(w => (string)w.Cells[NameFactory.uch_Plan.Numer].Value == n).Cells["PodpisWaznyDo"].Value is DateTime));
			}
			Assert.Null(_blad);
			Assert.Equal(new[] { numery[0], string.Join("|", numery), string.Join("|", numery), string.Join("|", numery) }, doPodpisania);
		}

		/// <summary>
		/// Prognoza długu uchwały budżetowej zaznaczona na ekranie dokumentu (wiersze ze wzorca bazy): Edytuj listy otwiera jej
		/// ekran z kolumnami, które prognoza podaje w VisibleColumns; opis i kwoty wpisane na nim zapisują się i wracają przy ponownym otwarciu; wynik budżetu różny od dochodów minus
		/// wydatki ma przy komórce błąd weryfikacji modelu.
		/// </summary>
		[Fact]
		public void Prognoza_dlugu_uchwaly_budzetowej_z_Edytuj_listy_zapisuje_kwoty_wpisane_na_jej_ekranie()
		{
			Baza("bestia_uchwaly_prognoza", Guid.NewGuid());
			SkonfigurujUklad();
			_komunikaty.Clear();
			Control lista = Otworz("Lista dokumentów", "2026", "Uchwały i zarządzenia");
			Polecenie(lista, "Uchwała budżetowa");
			DokumentContent dokument = Assert.IsType<DokumentContent>(Zakladki.SelectedTab.Controls[0]);
			TestServer.Kontrolka<Control>(dokument, "uiNumerTxt").Text = "I/1/2026";
			TestServer.Kontrolka<Janus.Windows.GridEX.EditControls.IntegerUpDown>(dokument, "uiKolejnosc").Value = 1;
			// Only the debt forecast attachment is checked.
			TestServer.Zaznacz(dokument, "uiZalacznikiAtr", "PrognozaDlugu");
			Polecenie(dokument, "_uiZapisz");
			Guid id = ((Dokument)dokument.Element).ID;
			Polecenie(dokument, "_uiZamknij");
			// Reselects the list's tab (lista.Parent is its TabPage) and the first row, then opens
			// the forecast through its menu command.
			Func<BestiaSzczegolyContentUI> otworz = () =>
			{
				Zakladki.SelectedTab = (TabPage)lista.Parent;
				TestServer.Kontrolka<GridEX>(lista, "uiGrid").MoveTo(0);
				Application.DoEvents();
				Polecenie(lista, "PrognozaDlugu");
				return Assert.IsType<BestiaSzczegolyContentUI>(Zakladki.SelectedTab.Controls[0]);
			};
			BestiaSzczegolyContentUI ekran = otworz();
			DataGridView tabela = TestServer.Potomne(ekran).OfType<DataGridView>().Single();
			// The visible columns in display order.
			Assert.Equal("pdwp_Pozycja pdwp_FormulaWykonania pdwp_FormulaPrognozy pdwp_Wyszczegolnienie pdl_Wykonanie02 pdl_Wykonanie01 pdl_Prognoza00 pdl_Prognoza01 pdl_Prognoza02 pdl_Prognoza03",
				string.Join(" ", tabela.Columns.Cast<DataGridViewColumn>().Where(k => k.Visible).OrderBy(k => k.DisplayIndex).Select(k => k.DataPropertyName)));
			// Selects the pdl_Prognoza00 cell of the row with that item number and puts the text
			// into its editing control.
			Action<string, string> wpisz = (pozycja, kwota) =>
			{
				tabela.CurrentCell = tabela.Rows.Cast<DataGridViewRow>().Single(w => (string)w.Cells["pdwp_Pozycja"].Value == pozycja).Cells["pdl_Prognoza00"];
				Assert.True(tabela.BeginEdit(true));
				tabela.EditingControl.Text = kwota;
			};
			TestServer.Wpisz(ekran, "Opis", "Prognoza długu 2026");
			// The text with spaces is stored as 1500000, as the query below shows.
			wpisz("1", "1 500 000");
			wpisz("2", "1200000");
			wpisz("3", "250000");
			Polecenie(ekran, "_uiZapisz");
			// 1500000 − 1200000 = 300000, but 250000 was typed, so the cell's error is the
			// verification prefix followed by 300000.
			Assert.Equal(ComputableDataTable.BladWeryfikacji + "300000", tabela.Rows[2].Cells["pdl_Prognoza00"].ErrorText);
			wpisz("3", "300000");
			Polecenie(ekran, "_uiZapisz");
			// With the correct result the error text is cleared on save.
			Assert.Equal("", tabela.Rows[2].Cells["pdl_Prognoza00"].ErrorText);
			Polecenie(ekran, "_uiZamknij");
			Assert.Null(_blad);
			Assert.Equal(new[] { "Prognoza długu 2026 1 Dochody ogółem 1500000.0000", "Prognoza długu 2026 2 Wydatki ogółem 1200000.0000", "Prognoza długu 2026 3 Wynik budżetu 300000.0000" },
				Wiersze(@"SELECT pdn_Opis, pdwp_Pozycja, pdwp_Wyszczegolnienie, pdl_Prognoza00 FROM uch_PrognozaDluguNaglowek INNER JOIN uch_PrognozaDluguPozycja ON pdl_pdn_ID = pdn_ID
					INNER JOIN uch_ProgDlWzorzecPozycja ON pdwp_ID = pdl_pdwp_ID WHERE pdn_ID = @id ORDER BY pdwp_Kolejnosc", "@id", id).Rows.Cast<DataRow>()
					.Select(w => string.Join(" ", w.ItemArray.Select(v => Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)))));
			// Reopening shows the saved description and the three amounts.
			ekran = otworz();
			Assert.Equal("Prognoza długu 2026", TestServer.Pole(ekran, "Opis").Text);
			Assert.Equal(new[] { 1500000m, 1200000m, 300000m }, TestServer.Potomne(ekran).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(w => Convert.ToDecimal(w.Cells["pdl_Prognoza00"].Value)));
			// No message appeared since the list was cleared.
			Assert.Equal(new string[0], _komunikaty.ToArray());
		}
	}
}
