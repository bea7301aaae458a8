using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bestia.Tests.Model;
using DBWrapper.ACL;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Model.Administracja;
using Model.Common;
using Velletec.Library.DbWrapper;
using Widok.Common;
using Widok.Uchwaly;
using Xunit;
using NameFactory = DBWrapper.NameFactory;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Kreatory tworzące dokumenty planistyczne z menu Kreatory listy dokumentów w oknie głównym gminy, za krokiem licencji:
	/// kreator dostaje nowy dokument kategorii, którą tworzy; jego lista wyboru i nowy dokument otwierają się w zakładkach.
	/// Lata budżetowe 2025 i 2026 i rok bazowy WPF (2020 albo 2026) są danymi testu (JST dostaje je od MF; żaden jej ekran ich nie tworzy).
	/// </summary>
	[Collection("Database")]
	public class KreatoryDokumentowTests : IDisposable
	{
		private readonly Timer _odpowiedzi = new Timer { Interval = 200 };
		private readonly SubSystemFactory _poprzedniaFabryka;
		private readonly List<string> _komunikaty = new List<string>();
		private global::Bestia.MainForm _okno;
		private Exception _blad;

		public KreatoryDokumentowTests()
		{
			_poprzedniaFabryka = LicencjaTestowa.UstawFabryke(new JstFactory());
			Application.ThreadException += ZapiszBlad;
			_odpowiedzi.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
				{
					FieldInfo tekst = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
					_komunikaty.Add(tekst == null ? f.Text : (string)tekst.GetValue(f));
					f.DialogResult = DialogResult.Yes;
				}
			};
			_odpowiedzi.Start();
		}

		public void Dispose()
		{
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

		/// <summary>Nowa baza z gminą licencji, latami budżetowymi 2025 i 2026, rokiem bazowym WPF 2020 (i podanym) i jednostkami planistycznymi gminy; okno główne na niej.</summary>
		private void Baza(string nazwa, int rokBazowy = 2020, params string[] jednostkiPlanistyczne)
		{
			Guid gmina = Guid.NewGuid();
			TestServer.CreateProgramDatabase(nazwa + "_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			SlownikHelper.Odswiez();
			SqlCommand cmd = new SqlCommand(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_Typ_slo_ID, jst_TypOdbiorcy_slo_ID, jst_DataOd, jst_KodGUS, jst_WK, jst_PK, jst_GK, jst_GT, jst_Regon)
					SELECT @jst, @jst, N'Gmina testowa', typ.slo_ID, odb.slo_ID, '20000101', N'0201011', N'02', N'01', N'01', N'1', N'000123457' FROM ad_Slownik typ, ad_Slownik odb
					WHERE typ.slo_Kod = 'G' AND typ.slo_mslo_ID = (SELECT mslo_ID FROM ad_MetaSlownik WHERE mslo_Kod = 'typyJst')
					AND odb.slo_Kod = 'JST' AND odb.slo_mslo_ID = (SELECT mslo_ID FROM ad_MetaSlownik WHERE mslo_Kod = 'typyOdbiorcow');
				INSERT INTO ad_Uzytkownicy (uz_ID, uz_ConstID, uz_Nazwa, uz_Typ) VALUES (NEWID(), @jst, N'Gmina testowa', 0);
				INSERT INTO uch_RokBudzetowy (rb_ID, rb_Rok) VALUES (NEWID(), 2025), (NEWID(), 2026);
				INSERT INTO uch_RokBazowyWPF (rbwpf_ID, rbwpf_Rok) SELECT NEWID(), 2020 UNION ALL SELECT NEWID(), @rok WHERE @rok <> 2020", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@jst", gmina);
			cmd.Parameters.AddWithValue("@rok", rokBazowy);
			cmd.ExecuteNonQuery();
			foreach (string jednostka in jednostkiPlanistyczne)
				TestServer.Jednostka(Guid.NewGuid(), jednostka, "JO", typ: "JB", nadrzedna: gmina, atrybut: 16);
			LicencjaTestowa.Ustaw(gmina, Licencja.TypJednostkiEnum.JST);
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			Manager.Acl.LoggedUser.Role.SetInheritedPrivilege(global::DBWrapper.ACL.JednostkaOrganizacyjna.Dostep, Velletec.Library.UserAccess.AclPrivilege.Allow, gmina);
			global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
			LicencjaTestowa.WybierzJednostkiSesji();
			Notifier.Instance.SubscribeToAllChannels();
			_okno = new global::Bestia.MainForm();
			_okno.Show();
		}

		/// <summary>Wiersze zapytania jako tekst: kolumny spacjami, wiersze " | ".</summary>
		internal static string Wiersze(string sql)
		{
			DataTable dt = new DataTable();
			new SqlDataAdapter(new SqlCommand(sql, AbstractMSSQLWrapper.Connection)).Fill(dt);
			return string.Join(" | ", dt.Rows.Cast<DataRow>().Select(w => string.Join(" ", w.ItemArray.Select(v => Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)))));
		}

		private TabControl Zakladki
		{
			get { return _okno.Controls.OfType<TabControl>().Single(); }
		}

		/// <summary>Ekran otwarty pozycją menu pozycji drzewka modułu o podanej ścieżce.</summary>
		private Control Otworz(string modul, string polecenie, params string[] sciezka)
		{
			DrzewkoStaticNavigator nawigator = _okno.Nawigatory.Single(n => n.Caption == modul);
			TreeNodeCollection wezly = nawigator.Controls.OfType<TreeView>().Single().Nodes;
			TreeNode wezel = null;
			foreach (string nazwa in sciezka)
			{
				wezel = wezly.Cast<TreeNode>().SelectMany(w => w.Nodes.Cast<TreeNode>().Prepend(w)).First(w => w.Text == nazwa);
				wezly = wezel.Nodes;
			}
			nawigator.PodajMenu(nawigator.PodajPozycje(wezel)).Items.Cast<ToolStripItem>().Single(p => p.Text == polecenie).PerformClick();
			Application.DoEvents();
			return Zakladki.SelectedTab.Controls[0];
		}

		/// <summary>Polecenie menu ekranu (klucz albo tekst) w jego zakładce kliknięte jak myszą; zwraca ekran wybranej potem zakładki.</summary>
		private Control Polecenie(Control ekran, string klucz)
		{
			Zakladki.SelectedTab = (TabPage)ekran.Parent;
			TestServer.Potomne(ekran).OfType<ToolStrip>().SelectMany(t => TestServer.Pozycje(t.Items)).First(p => p.Name == klucz || p.Text == klucz).PerformClick();
			Application.DoEvents();
			return Zakladki.SelectedTab.Controls[0];
		}

		private static void Wybierz(Control ekran, string pole, string tekst)
		{
			ComboBox lista = TestServer.Kontrolka<ComboBox>(ekran, pole);
			lista.SelectedIndex = lista.FindStringExact(tekst);
		}

		/// <summary>Pozycja wpisana w nowym wierszu załącznika otwartego z ekranu dokumentu.</summary>
		private void WpiszPozycje(Control dokument, string zalacznik, string paragraf, string kwota)
		{
			Control ekran = Polecenie(dokument, zalacznik);
			GridEX siatka = TestServer.Kontrolka<GridEX>(ekran, "uiPozycjeGrid");
			typeof(GridEX).GetMethod("AddNewRecord", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(siatka, null);
			TestServer.Wpisz(siatka, NameFactory.uch_Pozycja.dz_ID, "801");
			TestServer.Wpisz(siatka, NameFactory.uch_Pozycja.roz_ID, "80101");
			TestServer.Wpisz(siatka, NameFactory.uch_Pozycja.par_ID, paragraf);
			TestServer.Wpisz(siatka, NameFactory.uch_Pozycja.Wartosc, kwota);
			Polecenie(ekran, "_uiZapisz");
			Polecenie(ekran, "_uiZamknij");
		}

		/// <summary>
		/// „Uchwała budżetowa na podstawie projektu” z listy uchwał: bez projektu roku odmawia swoim komunikatem; z projektem
		/// budżetu zapisanym z listy projektów otwiera nową uchwałę budżetową z jego pozycjami, którą zapisuje ekran.
		/// </summary>
		[Fact]
		public void Uchwala_budzetowa_z_kreatora_listy_niesie_pozycje_projektu_a_bez_projektu_kreator_odmawia()
		{
			Baza("bestia_kreator_uchwaly");
			foreach (string typ in new[] { "Uchwały i zarządzenia", "Projekty budżetu" })
				Polecenie(Otworz("Uchwały", "Konfiguruj układ dokumentów", "2026", typ), "_uiZamknij");
			Control uchwaly = Otworz("Uchwały", "Lista dokumentów", "2026", "Uchwały i zarządzenia");
			Exception odmowa = Assert.Throws<Exception>(() => Polecenie(uchwaly, "Uchwała budżetowa na podstawie projektu"));
			Assert.Equal("Brak projektów na rok: 2026 w systemie", odmowa.Message);
			Assert.Same(uchwaly, Zakladki.SelectedTab.Controls[0]);

			Control projekty = Otworz("Uchwały", "Lista dokumentów", "2026", "Projekty budżetu");
			NowyDokument(projekty, "Projekt budżetu", "P/1/2026", 1, "075=1500.50", "421=700");

			_komunikaty.Clear();
			DokumentContent uchwala = Assert.IsType<DokumentContent>(Polecenie(uchwaly, "Uchwała budżetowa na podstawie projektu"));
			Assert.StartsWith("Uchwała budżetowa nr:", Zakladki.SelectedTab.Text);
			TestServer.Kontrolka<Control>(uchwala, "uiNumerTxt").Text = "I/1/2026";
			Polecenie(uchwala, "_uiZapisz");
			Assert.Null(_blad);
			Assert.Empty(_komunikaty);
			Assert.Equal("P/1/2026 ProjektBudzetu | I/1/2026 UchwalaBudzetowa",
				Wiersze("SELECT pl_Numer, slo_Kod FROM uch_Plan INNER JOIN ad_Slownik ON slo_ID = pl_Kategoria_slo_ID ORDER BY pl_Numer DESC"));
			Assert.Equal("801 80101 075 1500.5000 | 801 80101 421 700.0000", Wiersze(@"SELECT poz_Dzial, poz_Rozdzial, poz_Paragraf, poz_Wartosc FROM uch_Pozycja
				INNER JOIN uch_Plan ON pl_ID = poz_pl_ID WHERE pl_Numer = N'I/1/2026' ORDER BY poz_Paragraf"));
		}

		/// <summary>
		/// „WPF na podstawie wybranego WPF” z listy WPF roku bazowego: lista wyboru WPF roku w zakładce, WPF zaznaczony
		/// i wybrany daje nowy WPF z jego latami prognozy i limitu wydatków; uzupełniony na ekranie zapisuje się.
		/// </summary>
		[Fact]
		public void WPF_z_kreatora_listy_na_podstawie_wybranego_WPF_niesie_jego_lata_i_zapisuje_sie()
		{
			Baza("bestia_kreator_wpf");
			Control lista = Otworz("WPF", "Lista dokumentów", "2020", "Wieloletnie prognozy finansowe");
			Assert.Equal(new[] { "WPF na podstawie wybranego WPF", "WPF na podstawie projektu WPF", "WPF na podstawie symulacji WPF", "Zmiana WPF na podstawie symulacji WPF" },
				TestServer.Potomne(lista).OfType<ToolStrip>().SelectMany(t => TestServer.Pozycje(t.Items)).Where(p => p.Name.StartsWith("_uiKreator,")).Select(p => p.Text));
			NowyWPF(lista, "WPF", "XII/1/2019");

			Control wybor = Polecenie(lista, "WPF na podstawie wybranego WPF");
			Assert.NotSame(lista, wybor);
			GridEXRow zrodlo = Assert.Single(TestServer.Kontrolka<GridEX>(wybor, "uiGrid").GetRows());
			((DataRowView)zrodlo.DataRow).Row["WybierzWiersz"] = true;
			TestServer.Kontrolka<Button>(wybor, "_uiWybierzBtn").PerformClick();
			Application.DoEvents();
			Assert.Equal(3, Zakladki.TabCount);
			DokumentContent nowy = Assert.IsType<DokumentContent>(Zakladki.SelectedTab.Controls[0]);
			Assert.StartsWith("WPF nr:", Zakladki.SelectedTab.Text);
			Assert.Equal("2030", TestServer.Kontrolka<Control>(nowy, "uiOstRokPrognozyDlugu").Text);
			TestServer.Kontrolka<Control>(nowy, "uiNumerTxt").Text = "XII/2/2019";
			TestServer.Kontrolka<Calendar>(nowy, "uiDataWejsciaCal").Value = new DateTime(2020, 1, 1);
			Wybierz(nowy, "uiOrganCombo", "Rada");
			Wybierz(nowy, "uiPodstawaPrawnaProcNaprawczejWPFCombo", "0");
			_komunikaty.Clear();
			Polecenie(nowy, "_uiZapisz");
			Assert.Null(_blad);
			Assert.Empty(_komunikaty);
			Assert.Equal("XII/1/2019 WPF 2026 2030 1 | XII/2/2019 WPF 2026 2030 1", Wiersze(@"SELECT pl_Numer, slo_Kod, pl_OstRokLimituWydatkowWPF, pl_OstRokPrognozyDluguWPF,
				(SELECT COUNT(*) FROM uch_WPF WHERE wpf_plan_ID = pl_ID) FROM uch_Plan INNER JOIN ad_Slownik ON slo_ID = pl_Kategoria_slo_ID ORDER BY pl_Numer"));
		}

		/// <summary>
		/// Ostatni rok przedsięwzięć w parametrach wydruku WPF (2031) wpisany na ekranie zapisuje się w pl_ParametryWydruku;
		/// WPF otwarty z listy przez Edytuj > „Właściwości dokumentu” pokazuje go.
		/// </summary>
		[Fact]
		public void Rok_wydruku_WPF_zapisany_na_ekranie_wraca_we_wlasciwosciach_dokumentu_z_listy()
		{
			Baza("bestia_wpf_wydruk");
			Control lista = Otworz("WPF", "Lista dokumentów", "2020", "Wieloletnie prognozy finansowe");
			NowyWPF(lista, "WPF", "XII/1/2019", 2031);
			Assert.Null(_blad);
			Assert.Contains("<PrzedsOstatniRok>2031</PrzedsOstatniRok>", Wiersze("SELECT pl_ParametryWydruku FROM uch_Plan"));

			TestServer.Kontrolka<GridEX>(lista, "uiGrid").MoveTo(0);
			DokumentContent otwarty = Assert.IsType<DokumentContent>(Polecenie(lista, "Właściwości dokumentu"));
			Assert.Equal("XII/1/2019", TestServer.Kontrolka<Control>(otwarty, "uiNumerTxt").Text);
			Assert.Equal("2031", TestServer.Kontrolka<Control>(otwarty, "uiPrzedsOstatniRok").Text);
		}

		/// <summary>
		/// Objaśnienia i Tekst dwóch WPF otwarte z Edytuj listy WPF: tekst wpisany na ekranie załącznika zapisuje się i wraca
		/// przy ponownym otwarciu (każdym, bez błędu i bez pustego akapitu na końcu); Objaśnienia zmiany WPF proponują treść
		/// poprzedniego WPF, a „Tak” bierze ją taką, jaka jest; powrót do wiersza pierwszego WPF (do 5 s) daje w Edytuj jego Tekst.
		/// </summary>
		[Fact]
		public void Objasnienia_i_tekst_dwoch_WPF_wpisane_na_ekranie_zapisuja_sie_a_zmiana_WPF_bierze_objasnienia_poprzedniego()
		{
			Baza("bestia_tekst_wpf");
			Control lista = Otworz("WPF", "Lista dokumentów", "2020", "Wieloletnie prognozy finansowe");
			NowyWPF(lista, "WPF", "XII/1/2019");
			Assert.Equal("", TekstZalacznika(lista, "XII/1/2019", "Objasnienia", "Objaśnienia WPF: zażółć gęślą jaźń"));
			Assert.Equal("", TekstZalacznika(lista, "XII/1/2019", "Tekst", "Uchwała w sprawie WPF"));
			Assert.Equal("Uchwała w sprawie WPF", TekstZalacznika(lista, "XII/1/2019", "Tekst", null));
			Assert.Equal("Objaśnienia WPF: zażółć gęślą jaźń", TekstZalacznika(lista, "XII/1/2019", "Objasnienia", null));
			NowyWPF(lista, "Zmiana WPF", "XII/2/2019");
			_komunikaty.Clear();
			Assert.Equal("Objaśnienia WPF: zażółć gęślą jaźń", TekstZalacznika(lista, "XII/2/2019", "Objasnienia", null));
			Assert.Equal(new[] { "Zainicjować załącznik treścią z poprzedniego dokumentu ?", "Czy zapisać wprowadzone zmiany?" }, _komunikaty);
			Assert.Equal("", TekstZalacznika(lista, "XII/2/2019", "Tekst", "Zmiana WPF"));
			Assert.Equal("Zmiana WPF", TekstZalacznika(lista, "XII/2/2019", "Tekst", null));
			Assert.Equal("Uchwała w sprawie WPF", TekstZalacznika(lista, "XII/1/2019", "Tekst", null));
			Assert.Null(_blad);
			const string objasnienia = "SELECT obj_Zawartosc, obj_CzystaZawartosc FROM uch_Objasnienie INNER JOIN uch_Plan ON pl_ID = obj_pl_ID WHERE pl_Numer = ";
			Assert.Equal(Wiersze(objasnienia + "N'XII/1/2019'"), Wiersze(objasnienia + "N'XII/2/2019'"));
			Assert.EndsWith(@"Obja\u347?nienia WPF: za\u380?\'F3\u322?\u263? g\u281?\u347?l\u261? ja\u378?\u324?\par" + "\n}\n Objaśnienia WPF: zażółć gęślą jaźń",
				Wiersze(objasnienia + "N'XII/2/2019'"));
		}

		/// <summary>
		/// WPF roku bazowego 2026 podjęty 2026-12-10 z Dodaj listy WPF: bez wyboru wariantu średniej (sekcja ekranu) odmawia,
		/// z nim zapisuje się na rozporządzeniu WPF2022_1; kwoty wpisane w jego załączniku WPF i przedsięwzięciach dają wiersze
		/// wyliczane (1, 3, 7.2, 8.1, 8.2, średnia 8.3 i 8.4 roku 2027; 1, 1.a, 1.b przedsięwzięć). Zmiana WPF z Dodaj zaczyna
		/// od wartości tego WPF (poprzednie wartości), a zmienione kwoty przeliczają się od nich; w jej przedsięwzięciach
		/// wpisane jest tylko 1.2, 1.1 zostaje z poprzedniego WPF. „Pobierz wydatki na
		/// przedsięwzięcia” na ekranie WPF otwartym z Edytuj przenosi limity 1.a i 1.b przedsięwzięć, rok po roku, do 10.1.1 i 10.1.2,
		/// tak samo w WPF roku bazowego 2020 (rozporządzenie WPF).
		/// </summary>
		[Fact]
		public void WPF_roku_2026_zapisuje_sie_na_nowym_wzorcu_z_wyliczonymi_wierszami_a_zmiana_WPF_zaczyna_od_jego_wartosci()
		{
			Baza("bestia_wpf_2026", 2026);
			Control lista = Otworz("WPF", "Lista dokumentów", "2026", "Wieloletnie prognozy finansowe");
			Control wpf = Polecenie(lista, "WPF");
			TestServer.Kontrolka<Control>(wpf, "uiNumerTxt").Text = "XII/1/2026";
			Wybierz(wpf, "uiOrganCombo", "Rada");
			Wybierz(wpf, "uiPodstawaPrawnaProcNaprawczejWPFCombo", "0");
			TestServer.Kontrolka<IntegerUpDown>(wpf, "uiOstRokLimituWydatkow").Value = 2029;
			TestServer.Kontrolka<IntegerUpDown>(wpf, "uiOstRokPrognozyDlugu").Value = 2030;
			TestServer.Kontrolka<Calendar>(wpf, "uiDataPodjeciaCal").Value = new DateTime(2026, 12, 10);
			_komunikaty.Clear();
			Polecenie(wpf, "_uiZapisz");
			Assert.Equal("Nie wszystkie wymagane pola są wypełnione poprawnie.", _komunikaty.Last());
			Assert.Equal("", Wiersze("SELECT pl_Numer FROM uch_Plan"));
			TestServer.Kontrolka<Janus.Windows.ExplorerBar.ExplorerBar>(wpf, "uiExplorerBar").Groups["WariantSredniej"].Expanded = true;
			TestServer.Kontrolka<Control>(wpf, "uiWyborSredniejDokumentTxt").Text = "XXX/200/2021";
			TestServer.Kontrolka<Calendar>(wpf, "uiWyborSredniejDataCalendar").Value = new DateTime(2021, 11, 30);
			Wybierz(wpf, "uiWyborSredniejCombo", "7 letnia");
			Polecenie(wpf, "_uiZapisz");
			Polecenie(wpf, "_uiZamknij");
			Wpisz(lista, "WPF", "Prognoza2026", "1.1=1000", "1.2=200", "1.2.1=50", "2.1=700", "2.1.3=20", "2.2=300", "4.2=10", "4.4=5", "5.1=80");
			Wpisz(lista, "PrzedsiewzieciaWPF", "Limit2026", "1.1=100", "1.2=250");
			Wpisz(lista, "PrzedsiewzieciaWPF", "Limit2027", "1.2=40");

			Control zmiana = Polecenie(lista, "Zmiana WPF");
			TestServer.Kontrolka<Control>(zmiana, "uiNumerTxt").Text = "XII/2/2026";
			Wybierz(zmiana, "uiOrganCombo", "Rada");
			Wybierz(zmiana, "uiPodstawaPrawnaProcNaprawczejWPFCombo", "0");
			TestServer.Kontrolka<Calendar>(zmiana, "uiDataPodjeciaCal").Value = new DateTime(2026, 12, 14);
			Polecenie(zmiana, "_uiZapisz");
			Polecenie(zmiana, "_uiZamknij");
			GridEX dokumenty = TestServer.Kontrolka<GridEX>(lista, "uiGrid");
			dokumenty.MoveTo(Array.FindIndex(dokumenty.GetRows(), w => (string)w.Cells[NameFactory.uch_Plan.Numer].Value == "XII/2/2026"));
			Application.DoEvents();
			Wpisz(lista, "WPF", "Prognoza2026", "1.1=1100");
			Wpisz(lista, "PrzedsiewzieciaWPF", "Limit2026", "1.2=300");
			dokumenty.MoveTo(Array.FindIndex(dokumenty.GetRows(), w => (string)w.Cells[NameFactory.uch_Plan.Numer].Value == "XII/1/2026"));
			Application.DoEvents();
			Wpisz(lista, "WPF", "Prognoza2026", "Pobierz wydatki na przedsięwzięcia");
			Assert.Null(_blad);

			Assert.Equal("XII/1/2026 2026-12-10 WPF2022_1 True | XII/2/2026 2026-12-14 WPF2022_1 True", Wiersze(@"SELECT pl_Numer, CONVERT(char(10), pl_DataPodjecia, 120), rzp_Symbol,
				pl_WyborSredniejSiedmioletniej FROM uch_Plan INNER JOIN uch_Rozporzadzenie ON rzp_ID = pl_rzp_ID ORDER BY pl_Numer"));
			Assert.Equal("XII/1/2026 1 2026 1200.0000 0.0000 | XII/1/2026 3 2026 200.0000 0.0000 | XII/1/2026 7.2 2026 315.0000 0.0000"
				+ " | XII/1/2026 8.1 2026 0.0833 0.0000 | XII/1/2026 8.2 2026 0.3083 0.0000 | XII/1/2026 8.3 2027 0.0440 0.0000 | XII/1/2026 8.4 2027 440.0000 0.0000"
				+ " | XII/2/2026 1 2026 1300.0000 1200.0000 | XII/2/2026 3 2026 300.0000 200.0000 | XII/2/2026 7.2 2026 415.0000 315.0000"
				+ " | XII/2/2026 8.1 2026 0.0769 0.0833 | XII/2/2026 8.2 2026 0.3615 0.3083 | XII/2/2026 8.3 2027 0.0516 0.0440 | XII/2/2026 8.4 2027 516.0000 440.0000",
				Wiersze(@"SELECT pl_Numer, wpfpw_Symbol, wpfr_Rok, wpfr_Prognoza, wpfr_PoprzPrognoza FROM uch_WPFPozycja INNER JOIN uch_WPFPozycjaWzorca ON wpfpw_ID = wpfp_wpfpw_ID
				INNER JOIN uch_WPFPozycjaRok ON wpfr_wpfp_ID = wpfp_ID INNER JOIN uch_WPF ON wpf_ID = wpfp_wpf_ID INNER JOIN uch_Plan ON pl_ID = wpf_plan_ID
				WHERE wpfr_Rok = 2026 AND wpfpw_Symbol IN ('1', '3', '7.2', '8.1', '8.2') OR wpfr_Rok = 2027 AND wpfpw_Symbol IN ('8.3', '8.4')
				ORDER BY pl_Numer, wpfpw_Kolejnosc"));
			Assert.Equal("XII/1/2026 1 350.0000 0.0000 | XII/1/2026 1.a 100.0000 0.0000 | XII/1/2026 1.b 250.0000 0.0000"
				+ " | XII/2/2026 1 400.0000 350.0000 | XII/2/2026 1.a 100.0000 100.0000 | XII/2/2026 1.b 300.0000 250.0000",
				Wiersze(@"SELECT pl_Numer, wpfpw_Symbol, wppr_LimitWydatkow, wppr_PoprzLimitWydatkow FROM uch_WPFPrzedsiewzieciaPozycja
				INNER JOIN uch_WPFPozycjaWzorca ON wpfpw_ID = wppp_wpfpw_ID INNER JOIN uch_WPFPrzedsiewzieciaPozycjaRok ON wppr_wppp_ID = wppp_ID
				INNER JOIN uch_WPFPrzedsiewziecia ON wpp_ID = wppp_wpp_ID INNER JOIN uch_Plan ON pl_ID = wpp_plan_ID
				WHERE wppr_Rok = 2026 AND wpfpw_Symbol IN ('1', '1.a', '1.b') ORDER BY pl_Numer, wpfpw_Kolejnosc"));
			Assert.Equal("10.1 2026 350.0000 | 10.1 2027 40.0000 | 10.1.1 2026 100.0000 | 10.1.1 2027 0.0000 | 10.1.2 2026 250.0000 | 10.1.2 2027 40.0000",
				Wiersze(@"SELECT wpfpw_Symbol, wpfr_Rok, wpfr_Prognoza FROM uch_WPFPozycja INNER JOIN uch_WPFPozycjaWzorca ON wpfpw_ID = wpfp_wpfpw_ID
				INNER JOIN uch_WPFPozycjaRok ON wpfr_wpfp_ID = wpfp_ID INNER JOIN uch_WPF ON wpf_ID = wpfp_wpf_ID INNER JOIN uch_Plan ON pl_ID = wpf_plan_ID
				WHERE pl_Numer = N'XII/1/2026' AND wpfpw_Symbol LIKE '10.1%' AND wpfr_Rok < 2028 ORDER BY wpfpw_Kolejnosc, wpfr_Rok"));
			Control lista2020 = Otworz("WPF", "Lista dokumentów", "2020", "Wieloletnie prognozy finansowe");
			NowyWPF(lista2020, "WPF", "XII/1/2019");
			Wpisz(lista2020, "PrzedsiewzieciaWPF", "Limit2020", "1.1=60", "1.2=70");
			Wpisz(lista2020, "WPF", "Prognoza2020", "Pobierz wydatki na przedsięwzięcia");
			Assert.Null(_blad);
			Assert.Equal("WPF 10.1 130.0000 | WPF 10.1.1 60.0000 | WPF 10.1.2 70.0000", Wiersze(@"SELECT rzp_Symbol, wpfpw_Symbol, wpfr_Prognoza FROM uch_WPFPozycja
				INNER JOIN uch_WPFPozycjaWzorca ON wpfpw_ID = wpfp_wpfpw_ID INNER JOIN uch_WPFPozycjaRok ON wpfr_wpfp_ID = wpfp_ID INNER JOIN uch_WPF ON wpf_ID = wpfp_wpf_ID
				INNER JOIN uch_Plan ON pl_ID = wpf_plan_ID INNER JOIN uch_Rozporzadzenie ON rzp_ID = pl_rzp_ID
				WHERE pl_Numer = N'XII/1/2019' AND wpfpw_Symbol LIKE '10.1%' AND wpfr_Rok = 2020 ORDER BY wpfpw_Kolejnosc"));
		}

		/// <summary>
		/// „Projekt na podstawie planów finansowych jednostek budżetowych” z listy projektów budżetu: plany do projektu budżetu
		/// dwóch jednostek planistycznych gminy (dane testu), zaznaczonych w panelu jednostek i wybranych na ekranie planu, z
		/// pozycjami wpisanymi na ekranach załączników; Wybierz listy planów bez zaznaczonego planu odmawia, z obydwoma daje
		/// projekt gminy z pozycjami planów zsumowanymi po klasyfikacji, który zapisuje ekran. Z tych planów kreatory listy uchwał
		/// dają plany finansowe jednostek, a z nich uchwałę budżetową i uchwałę zmieniającą gminy (z układem i kolejnym numerem).
		/// </summary>
		[Fact]
		public void Projekt_budzetu_z_kreatora_sumuje_pozycje_planow_jednostek_a_bez_wybranego_planu_lista_odmawia()
		{
			Baza("bestia_kreator_projekt_pf", 2020, "Szkoła Podstawowa", "Przedszkole");
			jstSelector.GetInstance().ZaznaczJednostki(UchwalyUzycieTests.Wiersze("SELECT jst_ID FROM ad_Jednostka WHERE jst_Atrybut = 16").Rows.Cast<DataRow>().Select(w => (Guid)w[0]).ToArray());
			Control plany = Otworz("Uchwały", "Lista dokumentów", "2026", "Plany finansowe do projektu budżetu");
			foreach (string[] p in new[] { new[] { "PFP/1/2026", "Szkoła Podstawowa", "1500.50", "700" }, new[] { "PFP/2/2026", "Przedszkole", "100", "50" } })
			{
				Control plan = Polecenie(plany, "Plan finansowy");
				TestServer.Kontrolka<Control>(plan, "uiNumerTxt").Text = p[0];
				ComboBox jednostka = TestServer.Potomne(TestServer.Kontrolka<Control>(plan, "_uiJstCombo")).OfType<ComboBox>().Single();
				jednostka.SelectedIndex = jednostka.FindStringExact(p[1]);
				TestServer.Kontrolka<Calendar>(plan, "uiDataPodjeciaCal").Value = new DateTime(2025, 11, 20);
				TestServer.Kontrolka<Calendar>(plan, "uiDataWejsciaCal").Value = new DateTime(2026, 1, 2);
				TestServer.Zaznacz(plan, "uiZalacznikiAtr", "Dochody");
				TestServer.Zaznacz(plan, "uiZalacznikiAtr", "Wydatki");
				Polecenie(plan, "_uiZapisz");
				WpiszPozycje(plan, "Dochody", "075", p[2]);
				WpiszPozycje(plan, "Wydatki", "421", p[3]);
				Polecenie(plan, "_uiZamknij");
			}

			Control projekty = Otworz("Uchwały", "Lista dokumentów", "2026", "Projekty budżetu");
			Control wybor = Polecenie(projekty, "Projekt na podstawie planów finansowych jednostek budżetowych");
			GridEXRow[] wiersze = TestServer.Kontrolka<GridEX>(wybor, "uiGrid").GetRows();
			Assert.Equal(2, wiersze.Length);
			_komunikaty.Clear();
			TestServer.Kontrolka<Button>(wybor, "_uiWybierzBtn").PerformClick();
			Application.DoEvents();
			Assert.Equal(new[] { "Musisz wybrać wiersze" }, _komunikaty);
			Assert.Same(wybor, Zakladki.SelectedTab.Controls[0]);
			foreach (GridEXRow w in wiersze)
				((DataRowView)w.DataRow).Row["WybierzWiersz"] = true;
			TestServer.Kontrolka<Button>(wybor, "_uiWybierzBtn").PerformClick();
			Application.DoEvents();
			DokumentContent projekt = Assert.IsType<DokumentContent>(Zakladki.SelectedTab.Controls[0]);
			Assert.StartsWith("Projekt budżetu nr:", Zakladki.SelectedTab.Text);
			TestServer.Kontrolka<Control>(projekt, "uiNumerTxt").Text = "P/1/2026";
			Polecenie(projekt, "_uiZapisz");
			Assert.Null(_blad);
			Assert.Equal("P/1/2026 Gmina testowa ProjektBudzetu 1 | PFP/1/2026 Szkoła Podstawowa PlanFinansowy 1 | PFP/2/2026 Przedszkole PlanFinansowy 1",
				Wiersze(@"SELECT pl_Numer, jst_Nazwa, slo_Kod, CASE WHEN pl_udp_ID IS NULL THEN 0 ELSE 1 END FROM uch_Plan INNER JOIN ad_Jednostka ON jst_ID = pl_jst_ID
				INNER JOIN ad_Slownik ON slo_ID = pl_Kategoria_slo_ID ORDER BY pl_Numer"));
			Assert.Equal("075 1600.5000 | 421 750.0000", Wiersze(@"SELECT poz_Paragraf, poz_Wartosc FROM uch_Pozycja INNER JOIN uch_Plan ON pl_ID = poz_pl_ID
				WHERE pl_Numer = N'P/1/2026' ORDER BY poz_Paragraf"));

			Control uchwaly = Otworz("Uchwały", "Lista dokumentów", "2026", "Uchwały i zarządzenia");
			foreach (string[] k in new[] { new[] { "Plany finansowe na podstawie planów finansowych do projektu budżetu", null },
				new[] { "Uchwała budżetowa na podstawie planów finansowych", "U/1/2026" }, new[] { "Uchwała zmieniająca na podstawie planów finansowych jednostek organizacyjnych", "Z/1/2026" } })
			{
				wybor = Polecenie(uchwaly, k[0]);
				foreach (GridEXRow w in TestServer.Kontrolka<GridEX>(wybor, "uiGrid").GetRows())
					((DataRowView)w.DataRow).Row["WybierzWiersz"] = true;
				TestServer.Kontrolka<Button>(wybor, "_uiWybierzBtn").PerformClick();
				Application.DoEvents();
				if (k[1] == null)
					continue;
				TestServer.Kontrolka<Control>(Assert.IsType<DokumentContent>(Zakladki.SelectedTab.Controls[0]), "uiNumerTxt").Text = k[1];
				Polecenie(Zakladki.SelectedTab.Controls[0], "_uiZapisz");
			}
			Assert.Null(_blad);
			Assert.Equal("U/1/2026 UchwalaBudzetowa 1 1 075 1600.5000 | U/1/2026 UchwalaBudzetowa 1 1 421 750.0000 | Z/1/2026 UchwalaZmieniajaca 2 1 075 1600.5000 | Z/1/2026 UchwalaZmieniajaca 2 1 421 750.0000",
				Wiersze(@"SELECT pl_Numer, slo_Kod, pl_Kolejnosc, CASE WHEN pl_udp_ID IS NULL THEN 0 ELSE 1 END, poz_Paragraf, poz_Wartosc FROM uch_Plan INNER JOIN ad_Slownik ON slo_ID = pl_Kategoria_slo_ID
				INNER JOIN uch_Pozycja ON poz_pl_ID = pl_ID WHERE pl_Numer IN (N'U/1/2026', N'Z/1/2026') ORDER BY pl_Numer, poz_Paragraf"));
		}

		/// <summary>
		/// „Projekt na podstawie projektu zeszłorocznego” i „Projekt na podstawie uchwał zeszłorocznych” z listy projektów budżetu
		/// 2026: bez projektu 2025 pierwszy odmawia swoim komunikatem; z projektem 2025 zapisanym z listy projektów 2025 daje projekt
		/// 2026 z jego pozycjami, a drugi, z uchwałą budżetową 2025 i uchwałą zmieniającą (kolejna 2), uchwalonymi na ich ekranach,
		/// projekt z pozycjami obu; każdy projekt zapisuje ekran (projekt roku jest jeden: pierwszy usunięty z listy przed drugim).
		/// </summary>
		[Fact]
		public void Projekt_budzetu_z_kreatorow_zeszlorocznych_niesie_pozycje_projektu_i_uchwal_roku_poprzedniego_a_bez_projektu_kreator_odmawia()
		{
			Baza("bestia_kreator_zeszloroczne");
			foreach (string rok in new[] { "2025", "2026" })
				foreach (string typ in new[] { "Uchwały i zarządzenia", "Projekty budżetu" })
					Polecenie(Otworz("Uchwały", "Konfiguruj układ dokumentów", rok, typ), "_uiZamknij");
			Control projekty = Otworz("Uchwały", "Lista dokumentów", "2026", "Projekty budżetu");
			Exception odmowa = Assert.Throws<Exception>(() => Polecenie(projekty, "Projekt na podstawie projektu zeszłorocznego"));
			Assert.Equal("Brak projektów na rok: 2025 w systemie", odmowa.Message);
			Assert.Same(projekty, Zakladki.SelectedTab.Controls[0]);

			NowyDokument(Otworz("Uchwały", "Lista dokumentów", "2025", "Projekty budżetu"), "Projekt budżetu", "P/1/2025", 1, "075=1000", "421=400");
			Control uchwaly = Otworz("Uchwały", "Lista dokumentów", "2025", "Uchwały i zarządzenia");
			NowyDokument(uchwaly, "Uchwała budżetowa", "I/1/2025", 1, "075=1500.50", "421=700");
			NowyDokument(uchwaly, "Uchwała zmieniająca", "II/2/2025", 2, "002=200", "430=150");
			Assert.Equal("I/1/2025 Uchwalony | II/2/2025 Uchwalony", Wiersze(@"SELECT pl_Numer, slo_Kod FROM uch_Plan INNER JOIN ad_Slownik ON slo_ID = pl_Status_slo_ID
				WHERE pl_Numer LIKE N'I%' ORDER BY pl_Numer"));
			foreach (string[] k in new[] { new[] { "Projekt na podstawie projektu zeszłorocznego", "075 1000.0000 | 421 400.0000" },
				new[] { "Projekt na podstawie uchwał zeszłorocznych", "002 200.0000 | 075 1500.5000 | 421 700.0000 | 430 150.0000" } })
			{
				Zakladki.SelectedTab = (TabPage)projekty.Parent;
				Application.DoEvents();
				if (TestServer.Siatka(projekty).RowCount > 0)
				{
					TestServer.Siatka(projekty).MoveTo(0);
					TestServer.Przycisk(projekty, "uiUsunButton");
				}
				_komunikaty.Clear();
				DokumentContent projekt = Assert.IsType<DokumentContent>(Polecenie(projekty, k[0]));
				Assert.StartsWith("Projekt budżetu nr:", Zakladki.SelectedTab.Text);
				TestServer.Kontrolka<Control>(projekt, "uiNumerTxt").Text = "P/1/2026";
				Polecenie(projekt, "_uiZapisz");
				Polecenie(projekt, "_uiZamknij");
				Assert.Null(_blad);
				Assert.Empty(_komunikaty);
				Assert.Equal(string.Join(" | ", k[1].Split('|').Select(p => "P/1/2026 ProjektBudzetu 1 " + p.Trim())), Wiersze(@"SELECT pl_Numer, slo_Kod,
					CASE WHEN pl_udp_ID IS NULL THEN 0 ELSE 1 END, poz_Paragraf, poz_Wartosc FROM uch_Plan INNER JOIN ad_Slownik ON slo_ID = pl_Kategoria_slo_ID
					INNER JOIN uch_Pozycja ON poz_pl_ID = pl_ID WHERE pl_Rok = 2026 ORDER BY poz_Paragraf"));
			}
		}

		/// <summary>
		/// Nowy dokument kategorii z Dodaj listy: numer i kolejność wpisane, Dochody i Wydatki z pozycją „paragraf=kwota” każdy
		/// wpisaną na ekranie załącznika; uchwała zaznaczona „Uchwalony”; zamknięty.
		/// </summary>
		private void NowyDokument(Control lista, string kategoria, string numer, int kolejnosc, string dochod, string wydatek)
		{
			Control dokument = Polecenie(lista, kategoria);
			TestServer.Kontrolka<Control>(dokument, "uiNumerTxt").Text = numer;
			TestServer.Kontrolka<IntegerUpDown>(dokument, "uiKolejnosc").Value = kolejnosc;
			TestServer.Zaznacz(dokument, "uiZalacznikiAtr", "Dochody");
			TestServer.Zaznacz(dokument, "uiZalacznikiAtr", "Wydatki");
			Polecenie(dokument, "_uiZapisz");
			WpiszPozycje(dokument, "Dochody", dochod.Split('=')[0], dochod.Split('=')[1]);
			WpiszPozycje(dokument, "Wydatki", wydatek.Split('=')[0], wydatek.Split('=')[1]);
			if (kategoria.StartsWith("Uchwała"))
				WysylkaDokumentowTests.UstawStatus(dokument, "Uchwalony");
			Polecenie(dokument, "_uiZamknij");
		}

		/// <summary>
		/// Załącznik wybranego dokumentu otwarty z Edytuj listy: kwoty „symbol=kwota” wpisane w kolumnie wierszy o tych
		/// symbolach (wpis bez „=” to polecenie ekranu, np. kreator), zapisane, ekran zamknięty.
		/// </summary>
		private void Wpisz(Control lista, string zalacznik, string kolumna, params string[] kwoty)
		{
			Zakladki.SelectedTab = (TabPage)lista.Parent;
			TestServer.Potomne(lista).OfType<ToolStrip>().SelectMany(t => TestServer.Pozycje(t.Items)).First(p => p.Name.StartsWith("_uiEdytujZalacznik,") && p.Text == zalacznik).PerformClick();
			Application.DoEvents();
			Control ekran = Zakladki.SelectedTab.Controls[0];
			DataGridView tabela = TestServer.Potomne(ekran).OfType<DataGridView>().Single();
			foreach (string[] kwota in kwoty.Select(k => k.Split('=')))
				if (kwota.Length == 1)
					Polecenie(ekran, kwota[0]);
				else
					TestServer.Wpisz(tabela, tabela.Rows.Cast<DataGridViewRow>().Single(w => (string)w.Cells[NameFactory.uch_WPFPozycjaWzorca.Symbol].Value == kwota[0]).Index, kolumna, kwota[1]);
			Polecenie(ekran, "_uiZapisz");
			Polecenie(ekran, "_uiZamknij");
		}

		/// <summary>
		/// Nowy dokument kategorii z Dodaj listy WPF: numer, organ, podstawa prawna, lata (i ostatni rok przedsięwzięć
		/// w parametrach wydruku, gdy podany) wpisane, zapisany i zamknięty.
		/// </summary>
		private void NowyWPF(Control lista, string kategoria, string numer, int rokPrzedsiewziec = 0)
		{
			Control wpf = Polecenie(lista, kategoria);
			TestServer.Kontrolka<Control>(wpf, "uiNumerTxt").Text = numer;
			Wybierz(wpf, "uiOrganCombo", "Rada");
			Wybierz(wpf, "uiPodstawaPrawnaProcNaprawczejWPFCombo", "0");
			TestServer.Kontrolka<IntegerUpDown>(wpf, "uiOstRokLimituWydatkow").Value = 2026;
			TestServer.Kontrolka<IntegerUpDown>(wpf, "uiOstRokPrognozyDlugu").Value = 2030;
			if (rokPrzedsiewziec != 0)
				TestServer.Kontrolka<IntegerUpDown>(wpf, "uiPrzedsOstatniRok").Value = rokPrzedsiewziec;
			Polecenie(wpf, "_uiZapisz");
			Polecenie(wpf, "_uiZamknij");
		}

		/// <summary>
		/// Załącznik tekstowy dokumentu o numerze otwarty z Edytuj listy (wiersz wybrany w czasie do 3 s): tekst wpisany i
		/// zapisany (null: nic nie wpisano), ekran zamknięty; zwraca tekst pokazany po otwarciu.
		/// </summary>
		private string TekstZalacznika(Control lista, string numer, string zalacznik, string tekst)
		{
			GridEX siatka = TestServer.Kontrolka<GridEX>(lista, "uiGrid");
			System.Diagnostics.Stopwatch zmianaWiersza = System.Diagnostics.Stopwatch.StartNew();
			siatka.MoveTo(Array.FindIndex(siatka.GetRows(), w => (string)w.Cells[NameFactory.uch_Plan.Numer].Value == numer));
			Application.DoEvents();
			Assert.InRange(zmianaWiersza.ElapsedMilliseconds, 0, 5000);
			Control ekran = Polecenie(lista, zalacznik);
			RichTextBox pole = TestServer.Kontrolka<RichTextBox>(ekran, "_uiTekst");
			string pokazany = pole.Text;
			if (tekst != null)
			{
				pole.Text = tekst;
				Polecenie(ekran, "_uiZapisz");
			}
			Polecenie(ekran, "_uiZamknij");
			return pokazany;
		}
	}
}
