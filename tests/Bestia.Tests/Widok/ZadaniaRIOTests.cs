using System;
using System.Data;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Model.Administracja;
using Model.Common;
using Velletec.Library.DbWrapper;
using Widok.Common;
using Xunit;
using JednostkaOrganizacyjna = Model.Administracja.JednostkaOrganizacyjna;
using Wysylka = Bestia.Tests.Widok.WysylkaSprawozdanTests;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Żądania RIO do gminy, wysłane z ekranów RIO przez serwer komunikacyjny (paczka otwarta na swoim ekranie, "Do nadawczej",
	/// Komunikacja > "Wyślij") i odebrane przez gminę: korekta sprawozdania i zgoda na sprostowanie WPF. Jednostki podległe gminy:
	/// ich lista u RIO i usuwanie z listy jednostek gminy.
	/// </summary>
	[Collection("Database")]
	public class ZadaniaRIOTests : IDisposable
	{
		private readonly Wysylka _wysylka = new Wysylka();
		private X509Certificate2 _certyfikat;

		public void Dispose()
		{
			_wysylka.Dispose();
			if (_certyfikat == null)
				return;
			TestServer.UsunCertyfikaty(new[] { _certyfikat });
			TestServer.Zaufane(zaufane => zaufane.Remove(_certyfikat));
		}

		/// <summary>Program znów na bazie jednostki (jej parametry połączenia), przed oknem głównym jednostki.</summary>
		private static void Baza(string polaczenie)
		{
			AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = polaczenie;
			Velletec.Utils.ReportTool.DbWrapper.WrapperFactory.Instance.ConnectionString = polaczenie;
			SlownikHelper.Odswiez();
			global::DBWrapper.ACL.Manager.Acl.Refresh();
		}

		/// <summary>Status zaznaczony na liście statusów ekranu (kliknięcie w liście).</summary>
		private static void Status(Control ekran, string kod)
		{
			GridEX statusy = TestServer.Siatka(ekran, "_uiCechyGrid");
			// Lista statusów widoczna na ekranie: ma miejsce na nagłówek i wiersz.
			Assert.True(statusy.Visible && statusy.Height > 2 * statusy.Font.Height, "wysokość listy statusów " + statusy.Height);
			Wysylka.Wybierz(statusy, w => (string)w["slo_Kod"] == kod);
			statusy.SetValue("Zaznacz", true);
			Assert.True(statusy.UpdateData());
			Application.DoEvents();
		}

		/// <summary>Status zaznaczony na ekranie otwiera paczkę żądania; ekran zapisany, paczka wysłana.</summary>
		private void StatusZPaczka(Control ekran, string kod)
		{
			Status(ekran, kod);
			Control paczka = _wysylka.Ekran;
			_wysylka.Zakladki.SelectedTab = (TabPage)ekran.Parent;
			Wysylka.Polecenie(ekran, "_uiZapisz");
			_wysylka.Zakladki.SelectedTab = (TabPage)paczka.Parent;
			Wyslij();
		}

		private static object StatusDokumentu(Guid id)
		{
			return TestServer.Wartosc("SELECT slo_Kod FROM uch_Plan INNER JOIN ad_Slownik ON slo_ID = pl_Status_slo_ID WHERE pl_ID = @id", id);
		}

		private static object StatusSprawozdania(Guid id)
		{
			return TestServer.Wartosc("SELECT slo_Kod FROM sb_Sprawozdanie INNER JOIN ad_Slownik ON slo_ID = spr_Status_slo_ID WHERE spr_ID = @id", id);
		}

		/// <summary>Paczka listy sprawozdań ("Przygotuj do wysłania") albo otwarta na ekranie: "Do nadawczej", Komunikacja > "Wyślij".</summary>
		private void Wyslij(Control lista = null)
		{
			if (lista != null)
			{
				_wysylka.Zakladki.SelectedTab = (TabPage)lista.Parent;
				Wysylka.Polecenie(lista, "_uiPrzygotujDoWyslania");
			}
			Assert.Equal("PaczkaKomunikacyjnaContent", _wysylka.Ekran.GetType().Name);
			TestServer.Przycisk(_wysylka.Ekran, "_uiDoNadawczejButton");
			Wysylka.Polecenie(_wysylka._okno, "_uiWyslij");
			Assert.Equal("Wysłano wiadomości: 1.", _wysylka._komunikaty.Last());
		}

		/// <summary>RIO po Komunikacja > "Odbierz" przetwarza ze skrzynki odbiorczej paczkę gminy.</summary>
		private void PrzetworzPaczkeGminy()
		{
			Wysylka.Polecenie(_wysylka._okno, "_uiOdbierz");
			Control odebrane = _wysylka.Kliknij("Komunikacja", "Pokaż skrzynkę", "Skrzynka odbiorcza");
			Wysylka.Wybierz(TestServer.Siatka(odebrane), w => ((string)w["dn_Opis"]).Contains("Gmina testowa"));
			Wysylka.Polecenie(odebrane, "_uiPrzetworz");
		}

		/// <summary>MF: kwartał 2025 dodany na liście okresów i wysłany jednostkom zaznaczonym w panelu.</summary>
		private void KwartalZMF(Guid kwartal)
		{
			Control okresy = _wysylka.Kliknij("Sprawozdania", "Lista okresów sprawozdawczych", "Wszystko");
			TestServer.Przycisk(okresy, "uiDodajButton");
			TestServer.Kontrolka<IntegerUpDown>(_wysylka.Ekran, "_uiRokIntegerUpDown").Value = 2025;
			TestServer.Kontrolka<Janus.Windows.EditControls.UIComboBox>(_wysylka.Ekran, "_uiOkresComboBox").SelectedValue = kwartal;
			TestServer.Przycisk(_wysylka.Ekran, "uiOKButton");
			Wysylka.Wybierz(TestServer.Siatka(okresy), w => Convert.ToInt32(w["oks_Rok"]) == 2025);
			Wysylka.Polecenie(okresy, "_uiWyslijListe,Wyslij");
			Wyslij();
		}

		/// <summary>Na liście jednostek gminy "Dodaj": typ wybrany, dane z REGON (Edycja > Kreatory), zapisana.</summary>
		private JednostkaOrganizacyjna JednostkaZREGON(Control jednostki, string typ, string regon)
		{
			_wysylka.Zakladki.SelectedTab = (TabPage)jednostki.Parent;
			TestServer.Przycisk(jednostki, "uiDodajButton");
			Control ekran = _wysylka.Ekran;
			TestServer.Wybierz(ekran, "Typ", typ);
			TestServer.Wpisz(ekran, "REGON", regon);
			Wysylka.Polecenie(ekran, "_uiKreator,Model.Administracja.Kreatory.PobierzDaneJednostkiZAPIRegonKreator");
			Wysylka.Polecenie(ekran, "_uiZapisz");
			return (JednostkaOrganizacyjna)((BestiaDetailedContent)ekran).Element;
		}

		/// <summary>
		/// MF dodaje drugą gminę z RIO za odbiorcę i wysyła jej rejestr; każda gmina po "Odbierz" dodaje na ekranie jednostek swoje
		/// jednostki z REGON (Gmina testowa szkołę i zakład, Gmina Dębowa urząd) i wysyła je z listy jednostek do RIO. RIO przetwarza
		/// obie paczki; z gminą zaznaczoną w panelu Administracja / "Jednostki podległe" > "Lista jednostek podleglych" pokazuje
		/// jednostki tej gminy, a nie drugiej.
		/// </summary>
		[Fact]
		public void RIO_widzi_jednostki_podlegle_gminy_zaznaczonej_w_panelu()
		{
			JednostkaOrganizacyjna testowa = _wysylka.RejestrGminyZMF(Guid.NewGuid(), false, out JednostkaOrganizacyjna rioMF);
			Guid rio = rioMF.ConstID;
			Control lista = _wysylka.Kliknij("Administracja", "Lista jednostek", "Jednostki");
			JednostkaOrganizacyjna debowa = _wysylka.JednostkaZEkranu(lista, "Gmina Dębowa", "JST", "G", "000123501", odbiorca: "Regionalna Izba Obrachunkowa we Wrocławiu");
			_wysylka.Zakladki.SelectedTab = (TabPage)lista.Parent;
			Wysylka.Wybierz(TestServer.Siatka(lista), w => debowa.ConstID.Equals(w["jst_ConstID"]));
			Wysylka.Polecenie(lista, "_uiWyslijListe,PrzygotujDoWyslania");
			Wyslij();

			foreach (var gmina in new[] { new { Jednostka = testowa, Nazwa = "Gmina testowa", Regony = new[] { "JB 990001010", "ZB 990001027" } },
				new { Jednostka = debowa, Nazwa = "Gmina Dębowa", Regony = new[] { "JB 990001056" } } })
			{
				TestServer.CreateProgramDatabase("jst_" + Guid.NewGuid().ToString("N").Substring(0, 8));
				TestServer.Jednostka(gmina.Jednostka.ID, gmina.Nazwa, "JST", gmina.Jednostka.ConstID);
				TestServer.Jednostka(rio, "Regionalna Izba Obrachunkowa", "RIO");
				_wysylka.Otworz(gmina.Jednostka.ConstID, Licencja.TypJednostkiEnum.JST, new JstFactory());
				Wysylka.Polecenie(_wysylka._okno, "_uiOdbierz");
				lista = _wysylka.Kliknij("Administracja", "Lista jednostek", "Jednostki");
				foreach (string[] jednostka in gmina.Regony.Select(r => r.Split(' ')))
					JednostkaZREGON(lista, jednostka[0], jednostka[1]);
				_wysylka.Zakladki.SelectedTab = (TabPage)lista.Parent;
				Wysylka.Wybierz(TestServer.Siatka(lista), w => gmina.Jednostka.ConstID.Equals(w["jst_ConstID"]));
				Wysylka.Polecenie(lista, "_uiWyslijListe,PrzygotujDoWyslania");
				Wyslij();
			}

			TestServer.CreateProgramDatabase("rio_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			TestServer.Jednostka(rio, "Regionalna Izba Obrachunkowa", "RIO");
			_wysylka.Otworz(rio, Licencja.TypJednostkiEnum.RIO, new RioFactory());
			Wysylka.Polecenie(_wysylka._okno, "_uiOdbierz");
			Assert.Equal("Odebrano wiadomości: 4.", _wysylka._komunikaty.Last());
			Control odebrane = _wysylka.Kliknij("Komunikacja", "Pokaż skrzynkę", "Skrzynka odbiorcza");
			foreach (string gmina in new[] { "Gmina testowa", "Gmina Dębowa" })
			{
				_wysylka.Zakladki.SelectedTab = (TabPage)odebrane.Parent;
				Wysylka.Wybierz(TestServer.Siatka(odebrane), w => ((string)w["jst_Nazwa"]).StartsWith(gmina) && (string)w["dn_Opis"] == "Aktualizacja słownika jednostek podległych JST");
				Wysylka.Polecenie(odebrane, "_uiPrzetworz");
			}
			_wysylka.Otworz(rio, Licencja.TypJednostkiEnum.RIO, new RioFactory());
			foreach (var gmina in new[] { new { Jednostka = testowa, Nazwy = new[] { "ZAKŁAD GOSPODARKI KOMUNALNEJ W TESTOWIE", "ZESPÓŁ SZKÓŁ W GMINIE TESTOWEJ" } },
				new { Jednostka = debowa, Nazwy = new[] { "URZĄD GMINY TESTOWO" } } })
			{
				jstSelector.GetInstance().OdznaczWszystkie();
				jstSelector.GetInstance().ZaznaczJednostki(new[] { gmina.Jednostka.ID });
				Control podlegle = _wysylka.Kliknij("Administracja", "Lista jednostek podleglych", "Jednostki podległe");
				Assert.Equal(gmina.Nazwy, TestServer.Siatka(podlegle).GetRows().Select(w => (string)w.GetValue("jst_Nazwa")).OrderBy(n => n));
			}
		}

		/// <summary>
		/// Gmina z rejestrem od MF dodaje na ekranie jednostek zakład z REGON; na liście jednostek "Usuń" zakładu, którego nic nie używa,
		/// po pytaniu go usuwa ("Usunięto jednostkę."). Jednostkę w użyciu zostawia JednostkaJOTests.Gmina_uzupelnia_sprawozdania_...
		/// </summary>
		[Fact]
		public void Gmina_usuwa_z_listy_jednostke_bez_sprawozdan()
		{
			JednostkaOrganizacyjna gmina = _wysylka.RejestrGminyZMF(Guid.NewGuid(), false, out JednostkaOrganizacyjna rioMF);
			TestServer.CreateProgramDatabase("jst_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			TestServer.Jednostka(gmina.ID, "Gmina testowa", "JST", gmina.ConstID);
			TestServer.Jednostka(rioMF.ConstID, "Regionalna Izba Obrachunkowa", "RIO");
			_wysylka.Otworz(gmina.ConstID, Licencja.TypJednostkiEnum.JST, new JstFactory());
			Wysylka.Polecenie(_wysylka._okno, "_uiOdbierz");
			Control lista = _wysylka.Kliknij("Administracja", "Lista jednostek", "Jednostki");
			JednostkaOrganizacyjna zaklad = JednostkaZREGON(lista, "ZB", "990001027");
			_wysylka.Zakladki.SelectedTab = (TabPage)lista.Parent;
			Wysylka.Wybierz(TestServer.Siatka(lista), w => zaklad.ConstID.Equals(w["jst_ConstID"]));
			_wysylka._komunikaty.Clear();
			TestServer.Przycisk(lista, "uiUsunButton");
			Assert.Equal(0, TestServer.Wartosc("SELECT COUNT(*) FROM ad_Jednostka WHERE jst_ConstID = @id", zaklad.ConstID));
			Assert.Equal(new[] { "Czy na pewno usunąć jednostkę", "Usunięto jednostkę." }, _wysylka._komunikaty);
			Assert.DoesNotContain(TestServer.Siatka(lista).GetRows(), w => zaklad.ConstID.Equals(w.GetValue("jst_ConstID")));
		}

		/// <summary>
		/// Gmina wysyła Rb-27S IV kwartału (pozycja dodana na ekranie) do RIO; RIO w otrzymanym sprawozdaniu nie zmienia kwoty, ale
		/// wpisuje uwagę do pozycji i "Uwagi RIO" i zaznacza "Do skorygowania": żądanie korekty otwiera się na ekranie paczki i idzie
		/// do gminy (u RIO "Wysłano zadanie korekty"). Gmina po "Odbierz" ma sprawozdanie "Do skorygowania" z uwagami RIO (na ekranie
		/// tylko do odczytu), tworzy jego korektę ("Utwórz korektę"), zmienia kwotę i wysyła ją; RIO odbiera wersję 1.
		/// </summary>
		[Fact]
		public void RIO_zada_korekty_sprawozdania_z_uwagami_a_gmina_wysyla_korekte()
		{
			JednostkaOrganizacyjna jednostka = _wysylka.RejestrGminyZMF(Guid.NewGuid(), false, out JednostkaOrganizacyjna rioMF);
			Guid gmina = jednostka.ConstID, rio = rioMF.ConstID;
			jstSelector.GetInstance().ZaznaczJednostki(new[] { jednostka.ID, rioMF.ID });
			SlownikHelper slowniki = SlownikHelper.GetInstance();
			Guid rb27s = slowniki.PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27s"), kwartal = slowniki.PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "4");
			KwartalZMF(kwartal);

			string bazaGminy = TestServer.CreateProgramDatabase("jst_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			TestServer.Jednostka(jednostka.ID, "Gmina testowa", "JST", gmina);
			TestServer.Jednostka(rio, "Regionalna Izba Obrachunkowa", "RIO");
			_wysylka.Otworz(gmina, Licencja.TypJednostkiEnum.JST, new JstFactory());
			_wysylka.PaczkaDoRIO(rb27s, kwartal);
			Wysylka.Polecenie(_wysylka._okno, "_uiOdbierz");
			Control lista = _wysylka.Kliknij("Sprawozdania", "Lista sprawozdań", "Wszystko", "2025", "IV Kwartał", "Sprawozdania budżetowe");
			Wysylka.Wybierz(TestServer.Siatka(lista), w => gmina.Equals(w["spr_jst_ConstID"]) && rb27s.Equals(w["spr_TypSprawozdania_slo_ID"]) && (bool)w["spr_Jednostkowe"]);
			Guid sprawozdanie = (Guid)((DataRowView)TestServer.Siatka(lista).GetRow().DataRow)["spr_ID"];
			TestServer.Przycisk(lista, "uiEdytujButton");
			Control ekran = _wysylka.Ekran;
			GridEX pozycje = TestServer.Kontrolka<GridEX>(ekran, "_uiPozycjeGrid");
			Wysylka.Polecenie(ekran, "_uiDodajWiersz");
			foreach (string[] komorka in new[] { new[] { "dz_ID", "756" }, new[] { "roz_ID", "75621" }, new[] { "par_ID", "001" }, new[] { "fp_ID", "0" }, new[] { "PL", "1000" }, new[] { "DW", "900" } })
				TestServer.Wpisz(pozycje, "rb27s_" + komorka[0], komorka[1]);
			Wysylka.Polecenie(ekran, "_uiZapisz");
			Status(ekran, "DoWyslania");
			Wyslij(lista);

			string bazaRIO = TestServer.CreateProgramDatabase("rio_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			TestServer.Jednostka(rio, "Regionalna Izba Obrachunkowa", "RIO");
			_wysylka.Otworz(rio, Licencja.TypJednostkiEnum.RIO, new RioFactory());
			_wysylka.PaczkaDoRIO(rb27s, kwartal);
			PrzetworzPaczkeGminy();
			lista = _wysylka.Kliknij("Sprawozdania", "Lista sprawozdań", "Wszystko", "2025", "IV Kwartał");
			Wysylka.Wybierz(TestServer.Siatka(lista), w => sprawozdanie.Equals(w["spr_ID"]));
			TestServer.Przycisk(lista, "uiEdytujButton");
			ekran = _wysylka.Ekran;
			pozycje = TestServer.Kontrolka<GridEX>(ekran, "_uiPozycjeGrid");
			pozycje.MoveTo(0);
			pozycje.CurrentColumn = pozycje.RootTable.Columns["rb27s_DW"];
			Assert.False(pozycje.BeginEdit());
			TestServer.Wpisz(pozycje, "rb27s_UwagaRIO", "Dochód za niski");
			Assert.True(pozycje.UpdateData());
			EditBox uwagi = TestServer.Kontrolka<EditBox>(ekran, "_uiUwagiRIOEditBox");
			uwagi.Text = "Popraw dochody";
			uwagi.DataBindings["Text"].WriteValue();
			StatusZPaczka(ekran, "DoSkorygowania");
			Assert.Equal("ZadanieKorektyWyslane", StatusSprawozdania(sprawozdanie));
			Assert.Equal("Popraw dochody", TestServer.Wartosc("SELECT spr_UwagaRIO FROM sb_Sprawozdanie WHERE spr_ID = @id", sprawozdanie));

			Baza(bazaGminy);
			_wysylka.Otworz(gmina, Licencja.TypJednostkiEnum.JST, new JstFactory());
			Wysylka.Polecenie(_wysylka._okno, "_uiOdbierz");
			Assert.Equal("Odebrano wiadomości: 1.", _wysylka._komunikaty.Last());
			Assert.Equal("DoSkorygowania", StatusSprawozdania(sprawozdanie));
			Assert.Equal("Popraw dochody", TestServer.Wartosc("SELECT spr_UwagaRIO FROM sb_Sprawozdanie WHERE spr_ID = @id", sprawozdanie));
			Assert.Equal("Dochód za niski", TestServer.Wartosc("SELECT rb27s_UwagaRIO FROM sb_Rb27s WHERE rb27s_spr_ID = @id", sprawozdanie));
			lista = _wysylka.Kliknij("Sprawozdania", "Lista sprawozdań", "Wszystko", "2025", "IV Kwartał", "Sprawozdania budżetowe");
			Wysylka.Wybierz(TestServer.Siatka(lista), w => sprawozdanie.Equals(w["spr_ID"]));
			TestServer.Przycisk(lista, "uiEdytujButton");
			ekran = _wysylka.Ekran;
			uwagi = TestServer.Kontrolka<EditBox>(ekran, "_uiUwagiRIOEditBox");
			Assert.Equal("Popraw dochody", uwagi.Text);
			Assert.True(uwagi.ReadOnly);
			Wysylka.Polecenie(ekran, "_uiKorekta");
			Control korekta = _wysylka.Ekran;
			Assert.NotSame(ekran, korekta);
			pozycje = TestServer.Kontrolka<GridEX>(korekta, "_uiPozycjeGrid");
			pozycje.MoveTo(0);
			TestServer.Wpisz(pozycje, "rb27s_DW", "950");
			Wysylka.Polecenie(korekta, "_uiZapisz");
			Status(korekta, "DoWyslania");
			Guid wersja1 = ((BestiaDetailedContent)korekta).Element.ID;
			Wyslij(lista);

			Baza(bazaRIO);
			_wysylka.Otworz(rio, Licencja.TypJednostkiEnum.RIO, new RioFactory());
			PrzetworzPaczkeGminy();
			Assert.Equal(1, TestServer.Wartosc("SELECT spr_Wersja FROM sb_Sprawozdanie WHERE spr_ID = @id", wersja1));
			Assert.Equal(950m, TestServer.Wartosc("SELECT rb27s_DW FROM sb_Rb27s WHERE rb27s_spr_ID = @id", wersja1));
		}

		/// <summary>
		/// MF wysyła rejestr gminy i rok bazowy 2020 gminie i RIO. Gmina wysyła ze swojego ekranu podpisany WPF "Uchwalony"; jego
		/// sprostowanie ("Sprostuj") odmawia, gdy status na nie nie pozwala. RIO po ponownym zalogowaniu (gmina w panelu jednostek)
		/// otwiera go z listy WPF i zaznacza "Udzielono zgody na sprostowanie": zgoda otwiera się na ekranie paczki i idzie do gminy
		/// (u RIO "Wysłano zgodę na sprostowanie"). Gmina po "Odbierz" ma WPF "Do sprostowania" i tworzy jego sprostowanie
		/// (wersja 1).
		/// </summary>
		[Fact]
		public void RIO_udziela_zgody_na_sprostowanie_WPF_a_gmina_je_tworzy()
		{
			JednostkaOrganizacyjna jednostka = _wysylka.RejestrGminyZMF(Guid.NewGuid(), false, out JednostkaOrganizacyjna rioMF);
			Guid gmina = jednostka.ConstID, rio = rioMF.ConstID;
			jstSelector.GetInstance().ZaznaczJednostki(new[] { jednostka.ID, rioMF.ID });
			Control bazowe = _wysylka.Kliknij("WPF", "Lista lat bazowych WPF", "WPF");
			for (int i = 0; i < 30 && !_wysylka.Wezel("WPF", "WPF").Nodes.Cast<TreeNode>().Any(w => w.Text == "2020"); i++)
				TestServer.Przycisk(bazowe, "uiDodajButton");
			Wysylka.Wybierz(TestServer.Siatka(bazowe), w => Convert.ToInt32(w["rbwpf_Rok"]) == 2020);
			Wysylka.Polecenie(bazowe, "_uiWyslijListe,Wyslij");
			Wyslij();
			string bazaRIO = TestServer.CreateProgramDatabase("rio_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			TestServer.Jednostka(rio, "Regionalna Izba Obrachunkowa", "RIO");
			_wysylka.Otworz(rio, Licencja.TypJednostkiEnum.RIO, new RioFactory());
			Wysylka.Polecenie(_wysylka._okno, "_uiOdbierz");
			Assert.Equal("Odebrano wiadomości: 2.", _wysylka._komunikaty.Last());

			string bazaGminy = TestServer.CreateProgramDatabase("jst_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			TestServer.Jednostka(jednostka.ID, "Gmina testowa", "JST", gmina);
			TestServer.Jednostka(rio, "Regionalna Izba Obrachunkowa", "RIO");
			_wysylka.Otworz(gmina, Licencja.TypJednostkiEnum.JST, new JstFactory());
			Wysylka.Polecenie(_wysylka._okno, "_uiOdbierz");
			UchwalyUzycieTests.Polecenie(_wysylka.Kliknij("WPF", "Lista dokumentów", "WPF", "2020", "Wieloletnie prognozy finansowe"), "WPF");
			Control wpf = _wysylka.Ekran;
			TestServer.Kontrolka<Control>(wpf, "uiNumerTxt").Text = "XII/1/2019";
			TestServer.Kontrolka<IntegerUpDown>(wpf, "uiKolejnosc").Value = 1;
			foreach (string[] pole in new[] { new[] { "uiOrganCombo", "Rada" }, new[] { "uiPodstawaPrawnaProcNaprawczejWPFCombo", "0" } })
				TestServer.Kontrolka<ComboBox>(wpf, pole[0]).SelectedIndex = TestServer.Kontrolka<ComboBox>(wpf, pole[0]).FindStringExact(pole[1]);
			TestServer.Kontrolka<IntegerUpDown>(wpf, "uiOstRokLimituWydatkow").Value = 2026;
			TestServer.Kontrolka<IntegerUpDown>(wpf, "uiOstRokPrognozyDlugu").Value = 2030;
			Wysylka.Polecenie(wpf, "_uiZapisz");
			Status(wpf, "Uchwalony");
			Guid dokument = ((BestiaDetailedContent)wpf).Element.ID;
			_certyfikat = TestServer.DodajCertyfikat(SprawozdaniaPoleceniaTests.PfxSkarbnika);
			TestServer.Podpisz(wpf, _certyfikat, _wysylka._odpowiedzi);
			Wysylka.Polecenie(wpf, "_uiPrzygotujDoWyslania");
			Wyslij();
			Assert.Equal("WyslanyDoRio", StatusDokumentu(dokument));
			_wysylka.Zakladki.SelectedTab = (TabPage)wpf.Parent;
			Wysylka.Polecenie(wpf, "_uiSprostuj");
			Assert.Equal("Nie można stworzyć sprostowania dokumentu ponieważ jego status na to nie pozwala!", _wysylka._komunikaty.Last());
			Assert.Same(wpf, _wysylka.Ekran);

			Baza(bazaRIO);
			_wysylka.Otworz(rio, Licencja.TypJednostkiEnum.RIO, new RioFactory());
			PrzetworzPaczkeGminy();
			jstSelector.GetInstance().ZaznaczJednostki(new[] { jednostka.ID });
			Control lista = _wysylka.Kliknij("WPF", "Lista dokumentów", "WPF", "2020", "Wieloletnie prognozy finansowe");
			Wysylka.Wybierz(TestServer.Siatka(lista), w => dokument.Equals(w["pl_ID"]));
			UchwalyUzycieTests.Polecenie(lista, "Właściwości dokumentu");
			wpf = _wysylka.Ekran;
			StatusZPaczka(wpf, "UdzielonoZgodyNaSprostowanie");
			Assert.Equal("ZgodaNaSprostowanieWyslana", StatusDokumentu(dokument));

			Baza(bazaGminy);
			_wysylka.Otworz(gmina, Licencja.TypJednostkiEnum.JST, new JstFactory());
			Wysylka.Polecenie(_wysylka._okno, "_uiOdbierz");
			Assert.Equal("Odebrano wiadomości: 1.", _wysylka._komunikaty.Last());
			Assert.Equal("DoSprostowania", StatusDokumentu(dokument));
			lista = _wysylka.Kliknij("WPF", "Lista dokumentów", "WPF", "2020", "Wieloletnie prognozy finansowe");
			Wysylka.Wybierz(TestServer.Siatka(lista), w => dokument.Equals(w["pl_ID"]));
			UchwalyUzycieTests.Polecenie(lista, "Właściwości dokumentu");
			wpf = _wysylka.Ekran;
			Wysylka.Polecenie(wpf, "_uiSprostuj");
			Control sprostowanie = _wysylka.Ekran;
			Assert.NotSame(wpf, sprostowanie);
			Guid wersja1 = ((BestiaDetailedContent)sprostowanie).Element.ID;
			Assert.Equal("XII/1/2019 1", TestServer.Wartosc("SELECT pl_Numer + ' ' + CAST(pl_Wersja AS nvarchar(10)) FROM uch_Plan WHERE pl_ID = @id AND pl_ConstID = (SELECT pl_ConstID FROM uch_Plan WHERE pl_ID = @dokument)", "@id", wersja1, "@dokument", dokument));
		}
	}
}
