using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Model.Administracja;
using Bestia.Tests.Model;
using Model.Common;
using Xunit;
using Wysylka = Bestia.Tests.Widok.WysylkaSprawozdanTests;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Edycja JO (JoFactory): baza jednostki organizacyjnej pracuje na licencji swojej JST (gminy); okresy dodaje na swoim
	/// ekranie, sprawozdania robi dla swojej jednostki (szkoły), a paczką "Sprawozdania jednostkowe" (odbiorca JST) wysyła je
	/// przez serwer komunikacyjny gminie, która je odbiera, przetwarza i agreguje.
	/// </summary>
	[Collection("Database")]
	public class JednostkaJOTests : IDisposable
	{
		private readonly Wysylka _wysylka = new Wysylka();
		private readonly Guid _gmina = Guid.NewGuid(), _szkola = Guid.NewGuid();

		public JednostkaJOTests()
		{
			_wysylka._odpowiedzi.Interval = 10;
		}

		public void Dispose()
		{
			_wysylka.Dispose();
			// Import JO z pliku, gdy klucz nie daje skrótu licencji (dane testu), zostawia wersje JST na następny start programu.
			File.Delete(Application.StartupPath + @"\NowaJednostkaM.dat");
		}

		/// <summary>
		/// Test data: a new database with what the licence step of the JO edition leaves from its JST's unit file (the JST and its
		/// JO, the JO its JST's subordinate of recipient type JO, linked both ways as each other's recipient). Usable for a JO database
		/// or for the JST's (which holds the same units from its own register); then Otworz with the edition.
		/// </summary>
		internal static void BazaJednostek(string nazwa, Guid gmina, Guid jo)
		{
			TestServer.CreateProgramDatabase(nazwa + "_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			TestServer.Jednostka(gmina, "Gmina testowa", "JST", atrybut: 28);
			TestServer.Jednostka(jo, "Szkoła Podstawowa", "JO", typ: "JB", nadrzedna: gmina, atrybut: 28);
			TestServer.Sql("INSERT INTO ad_JednostkaOdbiorca VALUES (NEWID(), @jo, @jst) INSERT INTO ad_JednostkaOdbiorca VALUES (NEWID(), @jst, @jo)", "@jo", jo, "@jst", gmina);
		}

		/// <summary>
		/// Test data: the licence row of the unit with key and hash bytes, as the licence step leaves them (not a pair the licence
		/// check takes: no key is made), read again by the licence state.
		/// </summary>
		internal static void KluczLicencji(Guid jst, string klucz, Licencja.TypJednostkiEnum edycja)
		{
			TestServer.Sql("UPDATE ad_Uzytkownicy SET uz_Klucz = @klucz, uz_Hash = @hash WHERE uz_ConstID = @jst", "@klucz", Encoding.UTF8.GetBytes(klucz), "@hash", new byte[] { 0 }, "@jst", jst);
			LicencjaTestowa.Ustaw(jst, edycja);
		}

		private static IEnumerable<string> Polecenia(Control ekran)
		{
			return TestServer.Potomne(ekran).OfType<ToolStrip>().SelectMany(t => TestServer.Pozycje(t.Items)).Select(p => p.Name);
		}

		/// <summary>Baza JO po kroku licencji gminy (klucz gminy): tylko gmina, bez swoich jednostek; lista jednostek w oknie głównym.</summary>
		private Control ListaJO(Guid gmina, string nazwa, string klucz)
		{
			TestServer.CreateProgramDatabase("jo_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			TestServer.Jednostka(gmina, nazwa, "JST", atrybut: 28);
			_wysylka.Otworz(gmina, Licencja.TypJednostkiEnum.JO, new JoFactory());
			KluczLicencji(gmina, klucz, Licencja.TypJednostkiEnum.JO);
			return _wysylka.Kliknij("Administracja", "Lista jednostek", "Jednostki");
		}

		/// <summary>
		/// Gmina (JST) na liście jednostek (Administracja / Jednostki / "Lista jednostek") zaznacza szkołę i "Eksport do pliku XML"
		/// zapisuje ją w pliku wskazanym w oknie zapisu, zgodnym ze schematem pliku jednostki. JO innej gminy "Import z pliku XML"
		/// odmawia ("System nie może obsługiwać jednostek organizacyjnych dwóch różnych jednostek macierzystych."); JO gminy po
		/// pytaniu o dane pliku ma szkołę na liście: podległą gminie, z gminą jako wzajemni odbiorcy.
		/// </summary>
		[Fact]
		public void JST_eksportuje_jednostke_do_pliku_a_JO_swojej_JST_ja_importuje_a_innej_nie()
		{
			_wysylka._plik = Path.Combine(Path.GetTempPath(), "jednostka_" + Guid.NewGuid().ToString("N") + ".xml");
			BazaJednostek("jst", _gmina, _szkola);
			_wysylka.Otworz(_gmina, Licencja.TypJednostkiEnum.JST, new JstFactory());
			KluczLicencji(_gmina, "klucz gminy", Licencja.TypJednostkiEnum.JST);
			Control lista = _wysylka.Kliknij("Administracja", "Lista jednostek", "Jednostki");
			Assert.DoesNotContain("_uiPlikXML,ImportXML", Polecenia(lista));
			Wysylka.Wybierz(TestServer.Siatka(lista), w => _gmina.Equals(w["jst_ConstID"]));
			Wysylka.Polecenie(lista, "_uiPlikXML,EksportXML");
			Assert.Equal("Eksportowi podlegają jedynie jednostki organizacyjne.", _wysylka._komunikaty.Last());
			Assert.False(File.Exists(_wysylka._plik));
			Wysylka.Wybierz(TestServer.Siatka(lista), w => _szkola.Equals(w["jst_ConstID"]));
			Wysylka.Polecenie(lista, "_uiPlikXML,EksportXML");
			Assert.Equal("Operacja zakończyła się prawidłowo.", _wysylka._komunikaty.Last());
			System.Xml.XmlDocument plik = new System.Xml.XmlDocument();
			plik.Load(_wysylka._plik);
			plik.Schemas.Add(System.Xml.Schema.XmlSchema.Read(global::Resources.ResourceManager.GetResource("XML.Administracja.JednostkaOrganizacyjna.xsd"), null));
			plik.Validate(null);

			lista = ListaJO(Guid.NewGuid(), "Gmina sąsiednia", "klucz gminy sąsiedniej");
			Assert.DoesNotContain("_uiPlikXML,EksportXML", Polecenia(lista));
			Wysylka.Polecenie(lista, "_uiPlikXML,ImportXML");
			Assert.StartsWith("System nie może obsługiwać jednostek organizacyjnych dwóch różnych jednostek macierzystych.", _wysylka._komunikaty.Last());
			Assert.Equal(0, TestServer.Wartosc("SELECT COUNT(*) FROM ad_Jednostka WHERE jst_ConstID = @id", _szkola));

			lista = ListaJO(_gmina, "Gmina testowa", "klucz gminy");
			Wysylka.Polecenie(lista, "_uiPlikXML,ImportXML");
			Assert.StartsWith("Plik zawiera następujące dane:", _wysylka._komunikaty.Last());
			Assert.Contains("Szkoła Podstawowa", _wysylka._komunikaty.Last());
			Assert.Equal(_gmina, TestServer.Wartosc("SELECT jst_JednostkaNadrzedna_jst_ID FROM ad_Jednostka WHERE jst_ConstID = @id", _szkola));
			Assert.Equal(2, TestServer.Wartosc("SELECT COUNT(*) FROM ad_JednostkaOdbiorca WHERE jo_Jednostka_jst_ConstID = @jo AND jo_Odbiorca_jst_ConstID = @jst OR jo_Jednostka_jst_ConstID = @jst AND jo_Odbiorca_jst_ConstID = @jo",
				"@jo", _szkola, "@jst", _gmina));
			Assert.Contains(TestServer.Siatka(lista).GetRows(), w => _szkola.Equals(((DataRowView)w.DataRow)["jst_ConstID"]));
		}

		/// <summary>Status o kodzie zaznaczony (albo odznaczony) w siatce statusów ekranu sprawozdania.</summary>
		internal static void Status(Control ekran, string kod, bool zaznacz = true)
		{
			GridEX statusy = TestServer.Siatka(ekran, "_uiCechyGrid");
			Wysylka.Wybierz(statusy, w => (string)w["slo_Kod"] == kod);
			statusy.SetValue("Zaznacz", zaznacz);
			statusy.UpdateData();
			Application.DoEvents();
		}

		/// <summary>Na liście okresów (Sprawozdania > Wszystko > "Lista okresów sprawozdawczych") "Dodaj": rok i okres (tekst pozycji listy) wybrane, OK.</summary>
		private Control DodajOkres(Control okresy, int rok, string okres)
		{
			_wysylka.Zakladki.SelectedTab = (TabPage)okresy.Parent;
			TestServer.Przycisk(okresy, "uiDodajButton");
			Control ekran = _wysylka.Ekran;
			TestServer.Kontrolka<IntegerUpDown>(ekran, "_uiRokIntegerUpDown").Value = rok;
			Janus.Windows.EditControls.UIComboBox lista = TestServer.Kontrolka<Janus.Windows.EditControls.UIComboBox>(ekran, "_uiOkresComboBox");
			lista.SelectedValue = ((DataView)lista.DataSource).Cast<DataRowView>().Single(w => (string)w["slo_Nazwa"] == okres)["slo_ID"];
			TestServer.Przycisk(ekran, "uiOKButton");
			return ekran;
		}

		/// <summary>MF: IV kwartał 2025 dodany na liście okresów i wysłany jednostkom zaznaczonym w panelu (Komunikacja > "Wyślij").</summary>
		private void WyslijKwartalZMF()
		{
			Control okresy = _wysylka.Kliknij("Sprawozdania", "Lista okresów sprawozdawczych", "Wszystko");
			DodajOkres(okresy, 2025, "IV Kwartał");
			_wysylka.Zakladki.SelectedTab = (TabPage)okresy.Parent;
			Wysylka.Wybierz(TestServer.Siatka(okresy), w => Convert.ToInt32(w["oks_Rok"]) == 2025);
			Wysylka.Polecenie(okresy, "_uiWyslijListe,Wyslij");
			TestServer.Przycisk(_wysylka.Ekran, "_uiDoNadawczejButton");
			Wysylka.Polecenie(_wysylka._okno, "_uiWyslij");
		}

		/// <summary>Baza MF z gminą: IV kwartał 2025 dodany i wysłany gminie.</summary>
		private void KwartalZMFGminie()
		{
			Guid ministerstwo = Guid.NewGuid();
			TestServer.CreateProgramDatabase("mf_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			TestServer.Jednostka(ministerstwo, "Ministerstwo Finansów", "DFST MF", atrybut: 28);
			TestServer.Jednostka(_gmina, "Gmina testowa", "JST", atrybut: 28);
			_wysylka.Otworz(ministerstwo, Licencja.TypJednostkiEnum.MF, new MfFactory());
			jstSelector.GetInstance().ZaznaczJednostki(new[] { _gmina });
			WyslijKwartalZMF();
		}

		/// <summary>Na ekranie sprawozdania Edycja > "Dodaj wiersz", w nim wpisane: dział, rozdział, paragraf, czwarta cyfra, plan i kwota kolumny.</summary>
		internal static void DodajPozycje(Control ekran, string tabela, string kolumna, string pozycja)
		{
			GridEX pozycje = TestServer.Kontrolka<GridEX>(ekran, "_uiPozycjeGrid");
			Wysylka.Polecenie(ekran, "_uiDodajWiersz");
			string[] w = pozycja.Split(' ');
			foreach (string[] komorka in new[] { new[] { "dz_ID", w[0] }, new[] { "roz_ID", w[1] }, new[] { "par_ID", w[2] }, new[] { "fp_ID", w[3] },
				new[] { "PL", w[4] }, new[] { kolumna, w[5] } })
				TestServer.Wpisz(pozycje, tabela + "_" + komorka[0], komorka[1]);
		}

		/// <summary>Okresy bazy: rok, nazwa okresu, kod rodzaju okresu.</summary>
		private static string[] Okresy()
		{
			return UchwalyUzycieTests.Wiersze(@"SELECT CONVERT(nvarchar(4), oks_Rok) + ' ' + o.slo_Nazwa + ' ' + t.slo_Kod FROM sb_OkresSprawozdawczy
				INNER JOIN ad_Slownik o ON o.slo_ID = oks_Okres_slo_ID INNER JOIN ad_Slownik t ON t.slo_ID = oks_TypOkresu_slo_ID ORDER BY oks_Rok, o.slo_Kolejnosc")
				.Rows.Cast<DataRow>().Select(w => (string)w[0]).ToArray();
		}

		/// <summary>
		/// JO dodaje na swoim ekranie okresów IV kwartał 2025 (okres MF, nie miesiąc), a jego sprawozdania powstają dla szkoły, nie dla
		/// gminy licencji; w paczce "Sprawozdania jednostkowe" okresu (w drzewku JO) Rb-27S i Rb-28S szkoły dostają na ekranie po dwie
		/// pozycje (przecinek dziesiętny) i status "Do wysłania", którego odznaczyć się nie da ("jest nieodwracalny"); "Przygotuj do
		/// wysłania" daje paczkę do gminy, Komunikacja > "Wyślij" ją wysyła. Gmina (kwartał od MF, ta sama paczka do JST) odbiera ją i
		/// przetwarza: sprawozdania szkoły są w jej kwartale z wartościami JO, pokazane na ekranie; po "Do podpisu" na nich
		/// "Agreguj sprawozdania" sumuje je w zbiorczych gminy.
		/// </summary>
		[Fact]
		public void JO_dodaje_kwartal_i_wysyla_Rb27S_i_Rb28S_gminie_ktora_je_odbiera_i_agreguje()
		{
			BazaJednostek("jo", _gmina, _szkola);
			SlownikHelper slowniki = SlownikHelper.GetInstance();
			Guid kwartal = slowniki.PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "4");
			Guid[] typy = { slowniki.PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27s"), slowniki.PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-28s") };
			_wysylka.Otworz(_gmina, Licencja.TypJednostkiEnum.JO, new JoFactory());
			_wysylka.Paczka("Sprawozdania jednostkowe", "JST", "Sprawozdania jednostkowe JO", kwartal, typy);
			DodajOkres(_wysylka.Kliknij("Sprawozdania", "Lista okresów sprawozdawczych", "Wszystko"), 2025, "IV Kwartał");
			Assert.Equal(new[] { "2025 IV Kwartał OkresMF" }, Okresy());
			Assert.Equal(0, TestServer.Wartosc("SELECT COUNT(*) FROM sb_Sprawozdanie WHERE spr_jst_ConstID = @id", _gmina));
			Assert.Equal(2, TestServer.Wartosc("SELECT COUNT(*) FROM sb_Sprawozdanie INNER JOIN ad_Slownik ON slo_ID = spr_TypSprawozdania_slo_ID WHERE spr_jst_ConstID = @id AND slo_Kod IN ('Rb-27s', 'Rb-28s')", _szkola));

			Control lista = _wysylka.Kliknij("Sprawozdania", "Lista sprawozdań", "Wszystko", "2025", "IV Kwartał", "Sprawozdania jednostkowe");
			var sprawozdania = new Dictionary<string, Guid>();
			foreach (string[] sprawozdanie in new[] { new[] { "Rb-27s", "rb27s", "DW", "756 75621 001 0 1000,50 900,25", "756 75615 031 0 500 450,75" },
				new[] { "Rb-28s", "rb28s", "WW", "750 75023 401 0 2000 1800,10", "801 80101 421 0 300 250,40" } })
			{
				Guid typ = slowniki.PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, sprawozdanie[0]);
				_wysylka.Zakladki.SelectedTab = (TabPage)lista.Parent;
				Wysylka.Wybierz(TestServer.Siatka(lista), w => typ.Equals(w["spr_TypSprawozdania_slo_ID"]));
				sprawozdania[sprawozdanie[0]] = (Guid)((DataRowView)TestServer.Siatka(lista).GetRow().DataRow)["spr_ID"];
				TestServer.Przycisk(lista, "uiEdytujButton");
				Control ekran = _wysylka.Ekran;
				foreach (string pozycja in sprawozdanie.Skip(3))
					DodajPozycje(ekran, sprawozdanie[1], sprawozdanie[2], pozycja);
				if (sprawozdanie[0] == "Rb-28s")
					TestServer.Kontrolka<CheckBox>(ekran, "_uiGrupyParagrafowCheckBox").CheckState = CheckState.Checked;
				Wysylka.Polecenie(ekran, "_uiZapisz");
				Status(ekran, "DoWyslania");
				_wysylka._komunikaty.Clear();
				Status(ekran, "DoWyslania", false);
				Assert.Contains(_wysylka._komunikaty, k => k.Contains("status 'Do wysłania' jest nieodwracalny"));
			}
			_wysylka.Zakladki.SelectedTab = (TabPage)lista.Parent;
			Wysylka.Polecenie(lista, "_uiPrzygotujDoWyslania");
			Control paczka = _wysylka.Ekran;
			Assert.Equal(new[] { "Gmina testowa" }, TestServer.Siatka(paczka, "_uiNaglowkiGrid").GetRows().Select(w => w.GetValue("Nazwa")));
			TestServer.Przycisk(paczka, "_uiDoNadawczejButton");
			Wysylka.Polecenie(_wysylka._okno, "_uiWyslij");
			Assert.Equal("Wysłano wiadomości: 1.", _wysylka._komunikaty.Last());
			Assert.Equal("Wyslane", TestServer.Wartosc("SELECT slo_Kod FROM sb_Sprawozdanie INNER JOIN ad_Slownik ON slo_ID = spr_Status_slo_ID WHERE spr_ID = @id", sprawozdania["Rb-28s"]));

			KwartalZMFGminie();

			BazaJednostek("jst", _gmina, _szkola);
			_wysylka.Otworz(_gmina, Licencja.TypJednostkiEnum.JST, new JstFactory());
			_wysylka.Paczka("Sprawozdania jednostkowe", "JST", "Sprawozdania jednostkowe JO", kwartal, typy);
			Wysylka.Polecenie(_wysylka._okno, "_uiOdbierz");
			Assert.Equal("Odebrano wiadomości: 2.", _wysylka._komunikaty.Last());
			Control odebrane = _wysylka.Kliknij("Komunikacja", "Pokaż skrzynkę", "Skrzynka odbiorcza");
			Wysylka.Wybierz(TestServer.Siatka(odebrane), w => (string)w["dn_Opis"] == "Sprawozdania jednostkowe IV Kwartał 2025  -  0201011 Szkoła Podstawowa");
			Wysylka.Polecenie(odebrane, "_uiPrzetworz");
			Guid okresGminy = (Guid)TestServer.Wartosc("SELECT oks_ID FROM sb_OkresSprawozdawczy WHERE oks_Rok = 2025 AND oks_Okres_slo_ID = @id", kwartal);
			foreach (Guid id in sprawozdania.Values)
				Assert.Equal(okresGminy, TestServer.Wartosc("SELECT spr_oks_ID FROM sb_Sprawozdanie WHERE spr_ID = @id AND spr_jst_ConstID = @jo", "@id", id, "@jo", _szkola));

			lista = _wysylka.Kliknij("Sprawozdania", "Lista sprawozdań", "Wszystko", "2025", "IV Kwartał", "Sprawozdania jednostkowe");
			foreach (var sprawozdanie in new[] { new { Typ = "Rb-27s", Kolumna = "rb27s_DW", Wartosci = "900,25 450,75" }, new { Typ = "Rb-28s", Kolumna = "rb28s_WW", Wartosci = "1800,10 250,40" } })
			{
				_wysylka.Zakladki.SelectedTab = (TabPage)lista.Parent;
				Wysylka.Wybierz(TestServer.Siatka(lista), w => sprawozdania[sprawozdanie.Typ].Equals(w["spr_ID"]));
				TestServer.Przycisk(lista, "uiEdytujButton");
				Control ekran = _wysylka.Ekran;
				Assert.Equal(sprawozdanie.Wartosci, string.Join(" ", TestServer.Kontrolka<GridEX>(ekran, "_uiPozycjeGrid").GetRows()
					.Select(w => ((decimal)w.GetValue(sprawozdanie.Kolumna)).ToString("0.00")).OrderByDescending(w => decimal.Parse(w))));
				Status(ekran, "DoPodpisu");
			}
			Wysylka.Polecenie(_wysylka.Kliknij("Sprawozdania", "Lista sprawozdań", "Wszystko", "2025", "IV Kwartał"), "_uiKreator,Model.Sprawozdania.Kreatory.AgregujSprawozdania");
			Assert.Equal(1351m, TestServer.Wartosc(@"SELECT SUM(rb27s_DW) FROM sb_Rb27s INNER JOIN sb_Sprawozdanie ON spr_ID = rb27s_spr_ID
				WHERE spr_jst_ConstID = @id AND spr_Jednostkowe = 0", _gmina));
			Assert.Equal(2050.5m, TestServer.Wartosc(@"SELECT SUM(rb28s_WW) FROM sb_Rb28s INNER JOIN sb_Sprawozdanie ON spr_ID = rb28s_spr_ID
				WHERE spr_jst_ConstID = @id AND spr_Jednostkowe = 0", _gmina));
		}

		/// <summary>
		/// Ekran okresu JO: lista okresów MF (kwartały, Styczeń, Listopad, Grudzień MF, Zlikwidowane) i miesięcy; kwartał
		/// dodany drugi raz nie zapisuje się ("Okres już istnieje!"), styczeń 2026 jako miesiąc też nie (od 2014 roku), a I kwartał
		/// 2026 po IV kwartale 2025 zapisuje się jako okres MF. Okres dostępny do otwarcia, I kwartał 2026, ustawiony w serwisie
		/// dystrybucyjnym na ekranie ustawień komunikacji: II kwartał 2026 się nie otwiera (komunikat ustawień serwisu), a IV kwartał
		/// 2025 drugi raz tylko jako istniejący (wcześniejszy rok nie jest "jeszcze niedozwolony"). Usługa serwisu wyłączona i włączona z tego ekranu (stan czytany z serwisu).
		/// </summary>
		[Fact]
		public void Okres_JO_drugi_raz_miesiac_styczen_po_2013_albo_pozniejszy_niz_w_serwisie_nie_zapisuje_sie_a_nastepny_kwartal_tak()
		{
			BazaJednostek("jo", _gmina, _szkola);
			_wysylka.Otworz(_gmina, Licencja.TypJednostkiEnum.JO, new JoFactory());
			Wysylka.Polecenie(_wysylka._okno, "_uiUstawieniaKomunikacji");
			Control ustawienia = _wysylka.Ekran;
			Action<string> przycisk = tekst =>
			{
				Button b = TestServer.Potomne(ustawienia).OfType<Button>().Single(p => p.Text == tekst);
				Assert.True(b.Enabled);
				b.PerformClick();
				Application.DoEvents();
			};
			TestServer.Kontrolka<NumericUpDown>(ustawienia, "_uiRokOtwarcia").Value = 2026;
			ComboBox okres = TestServer.Kontrolka<ComboBox>(ustawienia, "_uiOkresOtwarcia");
			okres.SelectedIndex = okres.FindStringExact("I Kwartał");
			try
			{
				przycisk("Ustaw okres do otwarcia");
				Assert.Equal("Ustawiono okres dostępny do otwarcia: I Kwartał 2026.", _wysylka._komunikaty.Last());
				Control okresy = _wysylka.Kliknij("Sprawozdania", "Lista okresów sprawozdawczych", "Wszystko");
				DodajOkres(okresy, 2025, "IV Kwartał");
				Control ekran = DodajOkres(okresy, 2025, "IV Kwartał");
				Assert.Contains("Okres już istnieje!", ((global::Widok.Common.BestiaDetailedContent)ekran).Element.ErrorList.Cast<Error>().Select(b => b.ErrorMessage));
				Assert.DoesNotContain(((global::Widok.Common.BestiaDetailedContent)ekran).Element.ErrorList.Cast<Error>(), b => b.ErrorMessage.StartsWith("Ustawienia serwisu"));
				ekran = DodajOkres(okresy, 2026, "1");
				Assert.Contains("Od 2014 roku nie można dodać tego okresu miesięcznego", ((global::Widok.Common.BestiaDetailedContent)ekran).Element.ErrorList.Cast<Error>().Select(b => b.ErrorMessage));
				DodajOkres(okresy, 2026, "I Kwartał");
				ekran = DodajOkres(okresy, 2026, "II Kwartał");
				Assert.Equal(new[] { "Ustawienia serwisu dystrybucyjnego nie zezwalają jeszcze na otwarcie tego okresu (aktualnie dostępny: 'I Kwartał' 2026)" },
					((global::Widok.Common.BestiaDetailedContent)ekran).Element.ErrorList.Cast<Error>().Select(b => b.ErrorMessage));
				Assert.Equal(new[] { "2025 IV Kwartał OkresMF", "2026 I Kwartał OkresMF" }, Okresy());

				Exception blad;
				_wysylka.Zakladki.SelectedTab = (TabPage)ustawienia.Parent;
				przycisk("Wyłącz usługę");
				Assert.False(global::Model.Komunikacja.KomunikacjaSD.Instance.SprawdzStan(new global::Model.Komunikacja.KomSerwSettings(), out blad));
				przycisk("Włącz usługę");
				Assert.True(global::Model.Komunikacja.KomunikacjaSD.Instance.SprawdzStan(new global::Model.Komunikacja.KomSerwSettings(), out blad));
			}
			finally
			{
				// Serwis jest jeden na przebieg testów: okres dostępny do otwarcia nie ogranicza już innych testów.
				Exception blad;
				global::Model.Komunikacja.KomunikacjaSD.Instance.ZmienOkresDostepnyDoOtwarcia(2100, SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "4"), out blad);
			}
		}

		/// <summary>
		/// MF otwiera gminę z listy jednostek (Edytuj): "Nadpisz" zaznaczone; odznaczone, z nową nazwą i "Data od" 1 lipca 2026
		/// zapis daje wersję 1 gminy od tej daty (wersja 0 kończy się dzień wcześniej), a lista pokazuje gminę pod nową nazwą.
		/// Zamknięta po tym zapisie nie pyta o zapis. Otwarta znów i zapisana bez nadpisywania od 1 października (wersja 2), po
		/// zmianie telefonu i "Data od" 1 stycznia 2027 pyta raz, a "Tak" zapisuje wersję 3.
		/// </summary>
		[Fact]
		public void MF_zmienia_gmine_bez_nadpisywania_w_nowej_wersji_od_podanej_daty()
		{
			JednostkaOrganizacyjna gmina = _wysylka.RejestrGminyZMF(Guid.NewGuid(), false, out _);
			Control lista = _wysylka.Kliknij("Administracja", "Lista jednostek", "Jednostki");
			Wysylka.Wybierz(TestServer.Siatka(lista), w => gmina.ConstID.Equals(w["jst_ConstID"]));
			TestServer.Przycisk(lista, "uiEdytujButton");
			Control ekran = _wysylka.Ekran;
			CheckBox nadpisz = TestServer.Dostepne<CheckBox>(ekran, "Nadpisz");
			Assert.True(nadpisz.Visible && nadpisz.Checked);
			TestServer.Wpisz(ekran, "Nazwa", "Gmina Testowo-Zdrój");
			TestServer.Dostepne<DateTimePicker>(ekran, "Data od").Value = new DateTime(2026, 7, 1);
			nadpisz.Checked = false;
			Wysylka.Polecenie(ekran, "_uiZapisz");
			Assert.Empty(((global::Widok.Common.BestiaDetailedContent)ekran).Element.ErrorList);
			Func<string> wersje = () => string.Join("; ", UchwalyUzycieTests.Wiersze(
				"SELECT jst_Wersja, jst_Nazwa, jst_DataOd, jst_DataDo FROM ad_Jednostka WHERE jst_ConstID = @id ORDER BY jst_Wersja", "@id", gmina.ConstID).Rows.Cast<DataRow>()
				.Select(w => w[0] + " " + w[1] + " " + ((DateTime)w[2]).ToString("yyyy-MM-dd") + " " + (w[3] is DateTime ? ((DateTime)w[3]).ToString("yyyy-MM-dd") : "-")));
			Assert.Equal("0 Gmina testowa 2020-01-01 2026-06-30; 1 Gmina Testowo-Zdrój 2026-07-01 -", wersje());
			Assert.Equal(gmina.ID, TestServer.Wartosc("SELECT jst_PoprzedniaWersja_jst_ID FROM ad_Jednostka WHERE jst_ConstID = @id AND jst_Wersja = 1", gmina.ConstID));
			_wysylka.Zakladki.SelectedTab = (TabPage)lista.Parent;
			Assert.Equal(new object[] { "Gmina Testowo-Zdrój" }, TestServer.Siatka(lista).GetRows().Select(w => ((DataRowView)w.DataRow).Row)
				.Where(w => gmina.ConstID.Equals(w["jst_ConstID"])).Select(w => w["jst_Nazwa"]));

			_wysylka._komunikaty.Clear();
			_wysylka.Zakladki.SelectedTab = (TabPage)ekran.Parent;
			Wysylka.Polecenie(ekran, "_uiZamknij");
			Assert.Empty(_wysylka._komunikaty);
			ekran = Edytuj(lista, gmina.ConstID);
			TestServer.Dostepne<CheckBox>(ekran, "Nadpisz").Checked = false;
			TestServer.Dostepne<DateTimePicker>(ekran, "Data od").Value = new DateTime(2026, 10, 1);
			Wysylka.Polecenie(ekran, "_uiZapisz");
			TestServer.Wpisz(ekran, "Telefon", "71 340 60 00");
			TestServer.Dostepne<DateTimePicker>(ekran, "Data od").Value = new DateTime(2027, 1, 1);
			Wysylka.Polecenie(ekran, "_uiZamknij");
			Assert.Equal(new[] { "Czy zapisać wprowadzone zmiany?" }, _wysylka._komunikaty);
			Assert.Equal("0 Gmina testowa 2020-01-01 2026-06-30; 1 Gmina Testowo-Zdrój 2026-07-01 2026-09-30; 2 Gmina Testowo-Zdrój 2026-10-01 2026-12-31; "
				+ "3 Gmina Testowo-Zdrój 2027-01-01 -", wersje());
			Assert.Equal("71 340 60 00", TestServer.Wartosc("SELECT jst_AdrTelefon FROM ad_Jednostka WHERE jst_ConstID = @id AND jst_Wersja = 3", gmina.ConstID));
		}

		/// <summary>Jednostka otwarta z listy jednostek (jej zakładka wybrana znów) przyciskiem Edytuj; zwraca jej ekran.</summary>
		private Control Edytuj(Control lista, Guid jednostka)
		{
			_wysylka.Zakladki.SelectedTab = (TabPage)lista.Parent;
			Wysylka.Wybierz(TestServer.Siatka(lista), w => jednostka.Equals(w["jst_ConstID"]));
			TestServer.Przycisk(lista, "uiEdytujButton");
			return _wysylka.Ekran;
		}

		/// <summary>
		/// MF (jednostka licencji z kodami terytorialnymi 14/65/01/1/1) dodaje na ekranie jednostek dwóch dysponentów (JO, JB) z ich
		/// kodami; otwarte znów (Edytuj) pokazują swoje kody: pierwszy zamknięty bez zmian nie pyta o zapis, drugi z telefonem
		/// zapisany w nowej wersji (od 2025; MF nie nadpisuje JO) ma w niej swoje kody i zamknięty nie pyta o zapis.
		/// </summary>
		[Fact]
		public void MF_otwiera_dysponentow_z_ich_kodami_terytorialnymi()
		{
			Guid ministerstwo = Guid.NewGuid();
			TestServer.CreateProgramDatabase("mf_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			TestServer.Jednostka(ministerstwo, "Ministerstwo Finansów", "DFST MF");
			// Kody terytorialne MF, jakie zostawia krok licencji.
			TestServer.Sql("UPDATE ad_Jednostka SET jst_KodGUS = N'1465011', jst_WK = N'14', jst_PK = N'65', jst_GK = N'01', jst_GT = N'1', jst_PT = N'1' WHERE jst_ID = @mf", "@mf", ministerstwo);
			_wysylka.Otworz(ministerstwo, Licencja.TypJednostkiEnum.MF, new MfFactory());
			Control lista = _wysylka.Kliknij("Administracja", "Lista jednostek", "Jednostki");
			string[] kody = { "Kod województwa", "Kod powiatu", "Kod gminy", "Typ gminy", "Typ powiatu" };
			var dysponenci = new Dictionary<Guid, string>();
			foreach (string[] dysponent in new[] { new[] { "Wojewoda Dolnośląski", "000123464", "02 00 00 0 0" }, new[] { "Wojewoda Mazowiecki", "000123518", "16 00 00 0 0" } })
			{
				_wysylka.Zakladki.SelectedTab = (TabPage)lista.Parent;
				TestServer.Przycisk(lista, "uiDodajButton");
				Control ekran = _wysylka.Ekran;
				Wybierz(ekran, "Typ odbiorcy", "JO");
				Wybierz(ekran, "Typ", "JB");
				foreach (string[] pole in new[] { new[] { "Nazwa", dysponent[0] }, new[] { "REGON", dysponent[1] }, new[] { "Adresat", dysponent[0] }, new[] { "Kod pocztowy", "00-001" },
					new[] { "Miejscowość", "Warszawa" }, new[] { "Adres", "ul. Testowa 1" } }.Concat(kody.Zip(dysponent[2].Split(' '), (k, w) => new[] { k, w })))
					TestServer.Wpisz(ekran, pole[0], pole[1]);
				TestServer.Dostepne<DateTimePicker>(ekran, "Data od").Value = new DateTime(2024, 1, 1);
				Wysylka.Polecenie(ekran, "_uiZapisz");
				Assert.Empty(Bledy(ekran));
				dysponenci.Add(((JednostkaOrganizacyjna)((global::Widok.Common.BestiaDetailedContent)ekran).Element).ConstID, dysponent[2]);
				Wysylka.Polecenie(ekran, "_uiZamknij");
			}
			_wysylka._komunikaty.Clear();
			foreach (var dysponent in dysponenci)
			{
				Control ekran = Edytuj(lista, dysponent.Key);
				Assert.Equal(dysponent.Value, string.Join(" ", kody.Select(k => TestServer.Pole(ekran, k).Text)));
				if (dysponent.Key == dysponenci.Keys.Last())
				{
					TestServer.Wpisz(ekran, "Telefon", "22 695 00 00");
					TestServer.Dostepne<DateTimePicker>(ekran, "Data od").Value = new DateTime(2025, 1, 1);
					Wysylka.Polecenie(ekran, "_uiZapisz");
					Assert.Empty(Bledy(ekran));
				}
				Wysylka.Polecenie(ekran, "_uiZamknij");
				Assert.Empty(_wysylka._komunikaty);
				Assert.Equal(dysponent.Value, TestServer.Wartosc("SELECT jst_WK + ' ' + jst_PK + ' ' + jst_GK + ' ' + jst_GT + ' ' + jst_PT FROM ad_Jednostka WHERE jst_ConstID = @id AND jst_DataDo IS NULL", dysponent.Key));
			}
			Assert.Equal("1 22 695 00 00", TestServer.Wartosc("SELECT CONVERT(nvarchar(2), jst_Wersja) + ' ' + jst_AdrTelefon FROM ad_Jednostka WHERE jst_ConstID = @id AND jst_DataDo IS NULL", dysponenci.Keys.Last()));
		}

		/// <summary>
		/// MF: dysponent (JO, JB) dodany na ekranie jednostek, "Usuń" z listy: "Data do" 31 grudnia 2025 i data likwidacji zapisane (MF
		/// nie nadpisuje JO, a koniec jednostki nie jest jej nową wersją). Spod "NIEISTNIEJĄCE" Kreatory > "Przywróć jednostkę" otwiera
		/// go z "Data do" do zmiany: 30 grudnia 2026 odmówiony, 31 grudnia 2026 zapisany w ad_Jednostka.
		/// </summary>
		[Fact]
		public void MF_konczy_dysponenta_z_listy_a_przywrocony_ma_nowa_date_konca()
		{
			Guid ministerstwo = Guid.NewGuid();
			TestServer.CreateProgramDatabase("mf_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			TestServer.Jednostka(ministerstwo, "Ministerstwo Finansów", "DFST MF");
			_wysylka.Otworz(ministerstwo, Licencja.TypJednostkiEnum.MF, new MfFactory());
			Control lista = _wysylka.Kliknij("Administracja", "Lista jednostek", "Jednostki");
			TestServer.Przycisk(lista, "uiDodajButton");
			Control ekran = _wysylka.Ekran;
			Wybierz(ekran, "Typ odbiorcy", "JO");
			Wybierz(ekran, "Typ", "JB");
			foreach (string[] pole in new[] { new[] { "Nazwa", "Wojewoda Dolnośląski" }, new[] { "REGON", "000123464" }, new[] { "Adresat", "Wojewoda" }, new[] { "Kod pocztowy", "00-001" },
				new[] { "Miejscowość", "Warszawa" }, new[] { "Adres", "ul. Testowa 1" }, new[] { "Kod województwa", "02" }, new[] { "Kod powiatu", "00" }, new[] { "Kod gminy", "00" },
				new[] { "Typ gminy", "0" }, new[] { "Typ powiatu", "0" } })
				TestServer.Wpisz(ekran, pole[0], pole[1]);
			TestServer.Dostepne<DateTimePicker>(ekran, "Data od").Value = new DateTime(2024, 1, 1);
			Wysylka.Polecenie(ekran, "_uiZapisz");
			Guid wojewoda = ((JednostkaOrganizacyjna)((global::Widok.Common.BestiaDetailedContent)ekran).Element).ConstID;
			Wysylka.Polecenie(ekran, "_uiZamknij");
			_wysylka.Zakladki.SelectedTab = (TabPage)lista.Parent;
			Wysylka.Wybierz(TestServer.Siatka(lista), w => wojewoda.Equals(w["jst_ConstID"]));
			TestServer.Przycisk(lista, "uiUsunButton");
			ekran = _wysylka.Ekran;
			TestServer.Dostepne<DateTimePicker>(ekran, "Data do").Value = new DateTime(2025, 12, 31);
			TestServer.Wpisz(ekran, "Data likwidacji", "2025-11-15");
			Wysylka.Polecenie(ekran, "_uiZapisz");
			Assert.Empty(Bledy(ekran));
			Func<object> dataDo = () => TestServer.Wartosc("SELECT jst_DataDo FROM ad_Jednostka WHERE jst_ConstID = @id", wojewoda);
			Assert.Equal(new DateTime(2025, 12, 31), dataDo());

			_wysylka._komunikaty.Clear();
			_wysylka.Zakladki.SelectedTab = (TabPage)lista.Parent;
			GridEX siatka = TestServer.Siatka(lista);
			siatka.GetRows().Single(w => Guid.Empty.Equals(((DataRowView)w.DataRow)["jst_ID"])).Expanded = true;
			siatka.MoveTo(Enumerable.Range(0, siatka.RowCount).Single(i => wojewoda.Equals(((DataRowView)siatka.GetRow(i).DataRow)["jst_ConstID"])));
			Wysylka.Polecenie(lista, "_uiKreator,Model.Administracja.Kreatory.PrzywrocJednostkeKreator");
			Assert.Equal(new[] { "Czy na pewno przywrócić wybraną jednostkę?" }, _wysylka._komunikaty);
			ekran = _wysylka.Ekran;
			TestServer.Dostepne<DateTimePicker>(ekran, "Data do").Value = new DateTime(2026, 12, 30);
			Wysylka.Polecenie(ekran, "_uiZapisz");
			Assert.Equal(new[] { "Jednostka może zostać zdezaktywowana tylko w dniu 31 grudnia." }, Bledy(ekran));
			TestServer.Dostepne<DateTimePicker>(ekran, "Data do").Value = new DateTime(2026, 12, 31);
			Wysylka.Polecenie(ekran, "_uiZapisz");
			Assert.Empty(Bledy(ekran));
			Assert.Equal(new DateTime(2026, 12, 31), dataDo());
		}

		/// <summary>Na liście jednostek "Dodaj": typ wybrany (lista w fokusie, jak myszą); zwraca ekran jednostki.</summary>
		private Control NowaJednostka(Control jednostki, string typ)
		{
			_wysylka.Zakladki.SelectedTab = (TabPage)jednostki.Parent;
			TestServer.Przycisk(jednostki, "uiDodajButton");
			Control ekran = _wysylka.Ekran;
			Wybierz(ekran, "Typ", typ);
			return ekran;
		}

		/// <summary>Pozycja listy wyboru ekranu jednostki wybrana, jak myszą: lista dostaje fokus, a po wyborze traci go.</summary>
		internal static void Wybierz(Control ekran, string pole, string pozycja)
		{
			TestServer.Pole(ekran, pole).Focus();
			TestServer.Wybierz(ekran, pole, pozycja);
			TestServer.Pole(ekran, "REGON").Focus();
			Application.DoEvents();
		}

		/// <summary>
		/// Okres rachunku dochodów jednostki budżetowej (art. 223) na jej ekranie: tabela "Rachunek, o którym mowa w art. 223" wybrana nad
		/// tabelą, "Dodaj wiersz", rok i okres (kwartał) od wpisane; zwraca tabelę.
		/// </summary>
		internal static DataGridView OkresRachunku(Control ekran, string rokOd, string okresOd)
		{
			RadioButton wybor = TestServer.Potomne(ekran).OfType<RadioButton>().Single(r => r.Text == "Rachunek, o którym mowa w art. 223");
			Assert.True(wybor.Visible);
			wybor.PerformClick();
			Wysylka.Polecenie(ekran, "_uiDodajWiersz");
			DataGridView tabela = TestServer.Potomne(ekran).OfType<DataGridView>().Single();
			TestServer.Wpisz(tabela, tabela.CurrentCell.RowIndex, "or_RokOd", rokOd);
			TestServer.Wpisz(tabela, tabela.CurrentCell.RowIndex, "or_OkresOd_slo_ID", okresOd);
			return tabela;
		}

		private static string[] Bledy(Control ekran)
		{
			return ((global::Widok.Common.BestiaDetailedContent)ekran).Element.ErrorList.Cast<Error>().Select(b => b.ErrorMessage).ToArray();
		}

		/// <summary>
		/// Gmina (IV kwartał 2025 od MF) dodaje na ekranie jednostek szkołę (JB, dane z REGON; jej okres rachunku dochodów z art. 223
		/// od 2022 odmówiony komunikatem przy komórce roku, bez zapisu, od I kwartału 2025 zapisany) i jednostkę z osobowością prawną
		/// (JOP), która bez podtypu się nie zapisuje ("Podaj podtyp"), a z podtypem "Instytucja kultury" tak i ma go po ponownym
		/// otwarciu. Rb-N kwartału ma w "Sprawozdanie-Okres" zaznaczony typ JOP; po "Odbierz" Rb-N JOP ma jej podtyp za symbol JOP,
		/// a szkoła ma bilans. Szkoła w użyciu, usunięta z listy, otwiera się do ustawienia daty końca: bez daty likwidacji się nie
		/// zapisuje, z 15 listopada 2025 tak i ma ją po ponownym otwarciu. Po "Usuń sprawozdania" "Uzupełnij sprawozdania" robi
		/// szkole Rb-27S, ale już nie bilans ani sprawozdania finansowe, a JOP znów Rb-N z jej podtypem.
		/// </summary>
		[Fact]
		public void Gmina_uzupelnia_sprawozdania_wg_podtypu_JOP_i_daty_likwidacji_jednostki()
		{
			KwartalZMFGminie();

			TestServer.CreateProgramDatabase("jst_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			TestServer.Jednostka(_gmina, "Gmina testowa", "JST", atrybut: 28);
			_wysylka.Otworz(_gmina, Licencja.TypJednostkiEnum.JST, new JstFactory());
			SlownikHelper slowniki = SlownikHelper.GetInstance();
			Guid rbN = slowniki.PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-N");
			Guid instytucjaKultury = slowniki.PodajGuidPozycjiSlownika(SlownikHelper.Kod.jednostkiZOsobowosciaPrawna, "IK");
			Control definicje = _wysylka.Kliknij("Administracja", "Lista", "Konfiguracja sprawozdań", "Sprawozdanie-Okres");
			Wysylka.Wybierz(TestServer.Siatka(definicje), w => rbN.Equals(w["so_TypSprawozdania_slo_ID"]) && slowniki.PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "4").Equals(w["so_Okres_slo_ID"]));
			TestServer.Przycisk(definicje, "uiEdytujButton");
			TestServer.Zaznacz(_wysylka.Ekran, "_uiJednostkiAttributeViewerControl", "JOP");
			TestServer.Przycisk(_wysylka.Ekran, "uiOKButton");

			Control jednostki = _wysylka.Kliknij("Administracja", "Lista jednostek", "Jednostki");
			Control ekran = NowaJednostka(jednostki, "JB");
			TestServer.Wpisz(ekran, "REGON", "990001010");
			Wysylka.Polecenie(ekran, "_uiKreator,Model.Administracja.Kreatory.PobierzDaneJednostkiZAPIRegonKreator");
			DataGridView okresy = OkresRachunku(ekran, "2022", "I Kwartał");
			Wysylka.Polecenie(ekran, "_uiZapisz");
			string blad = "Wartość w kolumnie 'Rok od' musi być wieksza lub równa 2023";
			Assert.Equal(new[] { blad }, Bledy(ekran));
			Assert.Equal(blad, okresy.Rows[0].Cells["or_RokOd"].ErrorText);
			Assert.Equal(0, TestServer.Wartosc("SELECT COUNT(*) FROM ad_Jednostka WHERE jst_Regon = N'990001010'"));
			TestServer.Wpisz(okresy, 0, "or_RokOd", "2025");
			Wysylka.Polecenie(ekran, "_uiZapisz");
			Assert.Empty(Bledy(ekran));
			Guid szkola = ((JednostkaOrganizacyjna)((global::Widok.Common.BestiaDetailedContent)ekran).Element).ConstID;
			Assert.Equal(new object[] { 2025, slowniki.PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "1") }, new[] { "or_RokOd", "or_OkresOd_slo_ID" }
				.Select(k => TestServer.Wartosc("SELECT " + k + " FROM ad_OkresyRachunku WHERE or_jst_ConstID = @id", szkola)));
			ekran = NowaJednostka(jednostki, "JOP");
			foreach (string[] pole in new[] { new[] { "Nazwa", "Gminny Ośrodek Kultury w Testowie" }, new[] { "Nazwa skrócona", "GOK Testowo" }, new[] { "REGON", "990001040" },
				new[] { "Adresat", "Gminny Ośrodek Kultury" }, new[] { "Kod pocztowy", "05-900" }, new[] { "Miejscowość", "Testowo" }, new[] { "Adres", "ul. Rynek 1" } })
				TestServer.Wpisz(ekran, pole[0], pole[1]);
			Wysylka.Polecenie(ekran, "_uiZapisz");
			Assert.Equal(new[] { "Podaj podtyp" }, Bledy(ekran));
			Wybierz(ekran, "Podtyp", "Instytucja kultury");
			Wysylka.Polecenie(ekran, "_uiZapisz");
			Assert.Empty(Bledy(ekran));
			Guid jop = ((JednostkaOrganizacyjna)((global::Widok.Common.BestiaDetailedContent)ekran).Element).ConstID;
			_wysylka.Zakladki.SelectedTab = (TabPage)jednostki.Parent;
			Wysylka.Wybierz(TestServer.Siatka(jednostki), w => jop.Equals(w["jst_ConstID"]));
			TestServer.Przycisk(jednostki, "uiEdytujButton");
			Assert.Equal("Instytucja kultury", TestServer.Pole(_wysylka.Ekran, "Podtyp").Text);

			Wysylka.Polecenie(_wysylka._okno, "_uiOdbierz");
			Guid kwartal = (Guid)TestServer.Wartosc("SELECT oks_ID FROM sb_OkresSprawozdawczy WHERE oks_Rok = 2025");
			Func<object> symbolJOP = () => TestServer.Wartosc("SELECT spr_SymbolJOP_slo_ID FROM sb_Sprawozdanie WHERE spr_jst_ConstID = @jop AND spr_TypSprawozdania_slo_ID = @rbn",
				"@jop", jop, "@rbn", rbN);
			Assert.Equal(instytucjaKultury, symbolJOP());
			Assert.Contains("B-Jed", SprawozdaniaPoleceniaTests.Sprawozdania(kwartal, szkola));

			_wysylka.Zakladki.SelectedTab = (TabPage)jednostki.Parent;
			Wysylka.Wybierz(TestServer.Siatka(jednostki), w => szkola.Equals(w["jst_ConstID"]));
			TestServer.Przycisk(jednostki, "uiUsunButton");
			Assert.Equal("Ustaw datę końca obowiązywania danych jednostki.", _wysylka._komunikaty.Last());
			ekran = _wysylka.Ekran;
			Assert.Equal(new DateTime(2025, 12, 31), ((DateTimePicker)TestServer.Pole(ekran, "Data do")).Value);
			Wysylka.Polecenie(ekran, "_uiZapisz");
			Assert.Equal(new[] { "Data faktycznej likwidacji jednostki nie może pusta!" }, Bledy(ekran));
			TestServer.Wpisz(ekran, "Data likwidacji", "2025-11-15");
			Wysylka.Polecenie(ekran, "_uiZapisz");
			Assert.Empty(Bledy(ekran));
			Assert.Equal(new object[] { new DateTime(2025, 12, 31), new DateTime(2025, 11, 15) }, new[] { "jst_DataDo", "jst_DataLikwidacji" }
				.Select(k => TestServer.Wartosc("SELECT " + k + " FROM ad_Jednostka WHERE jst_ConstID = @id", szkola)));
			_wysylka.Zakladki.SelectedTab = (TabPage)jednostki.Parent;
			GridEX lista = TestServer.Siatka(jednostki);
			lista.GetRows().Single(w => Guid.Empty.Equals(((DataRowView)w.DataRow)["jst_ID"])).Expanded = true;
			lista.MoveTo(Enumerable.Range(0, lista.RowCount).Single(i => szkola.Equals(((DataRowView)lista.GetRow(i).DataRow)["jst_ConstID"])));
			TestServer.Przycisk(jednostki, "uiEdytujButton");
			Assert.Equal("2025-11-15", TestServer.Pole(_wysylka.Ekran, "Data likwidacji").Text);

			Wysylka.Polecenie(_wysylka.Kliknij("Sprawozdania", "Lista sprawozdań", "Wszystko", "2025", "IV Kwartał"), "_uiKreator,Model.Sprawozdania.Kreatory.UsunSprawozdania");
			Assert.Empty(SprawozdaniaPoleceniaTests.Sprawozdania(kwartal, szkola));
			_wysylka.Kliknij("Sprawozdania", "Uzupełnij sprawozdania", "Wszystko", "2025", "IV Kwartał");
			string[] sprawozdaniaSzkoly = SprawozdaniaPoleceniaTests.Sprawozdania(kwartal, szkola);
			Assert.Contains("Rb-27s", sprawozdaniaSzkoly);
			Assert.Empty(sprawozdaniaSzkoly.Where(k => k.StartsWith("B-") || k.StartsWith("F-")));
			Assert.Equal(instytucjaKultury, symbolJOP());
		}
	}
}
