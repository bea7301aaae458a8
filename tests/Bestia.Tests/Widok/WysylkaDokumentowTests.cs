using System;
using System.Data;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Model.Administracja;
using Model.Common;
using Xunit;
using NameFactory = DBWrapper.NameFactory;
using Wysylka = Bestia.Tests.Widok.WysylkaSprawozdanTests;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Dokumenty planistyczne gminy wysłane do jej RIO przez serwer komunikacyjny (stubs/Uslugi): uchwała budżetowa i WPF
	/// zrobione na ekranach gminy, "Przygotuj do wysłania" z listy dokumentów i z ekranu dokumentu, Komunikacja > "Wyślij";
	/// RIO odbiera je i przetwarza ze skrzynki odbiorczej. Jednostki obu baz (RIO odbiorcą gminy) są danymi kroku licencji,
	/// rok budżetowy 2021 i rok bazowy WPF 2020 danymi testu (jednostki dostają je od MF).
	/// </summary>
	[Collection("Database")]
	public class WysylkaDokumentowTests : IDisposable
	{
		private readonly Wysylka _wysylka = new Wysylka();
		private Exception _blad;
		private X509Certificate2 _certyfikat;

		public WysylkaDokumentowTests()
		{
			Application.ThreadException += ZapiszBlad;
		}

		public void Dispose()
		{
			if (_certyfikat != null)
			{
				TestServer.UsunCertyfikaty(new[] { _certyfikat });
				TestServer.Zaufane(zaufane => zaufane.Remove(_certyfikat));
			}
			_wysylka.Dispose();
			Application.ThreadException -= ZapiszBlad;
		}

		private void ZapiszBlad(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			_blad = e.Exception;
		}

		/// <summary>Nowa baza jednostki z gminą i RIO (RIO odbiorcą gminy), rokiem budżetowym 2021 i rokiem bazowym WPF 2020; okno główne jednostki.</summary>
		private void Baza(string nazwa, Guid gmina, Guid rio, Guid jednostka, Licencja.TypJednostkiEnum edycja, SubSystemFactory fabryka)
		{
			TestServer.CreateProgramDatabase(nazwa + "_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			TestServer.Jednostka(gmina, "Gmina testowa", "JST", atrybut: 28);
			TestServer.Jednostka(rio, "Regionalna Izba Obrachunkowa", "RIO");
			TestServer.Sql(@"INSERT INTO ad_JednostkaOdbiorca (jo_Jednostka_jst_ConstID, jo_Odbiorca_jst_ConstID) VALUES (@gmina, @rio);
				INSERT INTO uch_RokBudzetowy (rb_ID, rb_Rok) VALUES (NEWID(), 2021);
				INSERT INTO uch_RokBazowyWPF (rbwpf_ID, rbwpf_Rok) VALUES (NEWID(), 2020)", "@gmina", gmina, "@rio", rio);
			_wysylka.Otworz(jednostka, edycja, fabryka);
		}

		/// <summary>Polecenie menu ekranu (klucz albo tekst) w jego zakładce kliknięte jak myszą; zwraca ekran wybranej potem zakładki.</summary>
		private Control Polecenie(Control ekran, string klucz)
		{
			if (ekran.Parent is TabPage zakladka)
				_wysylka.Zakladki.SelectedTab = zakladka;
			TestServer.Potomne(ekran).OfType<ToolStrip>().SelectMany(t => TestServer.Pozycje(t.Items)).First(p => p.Name == klucz || p.Text == klucz).PerformClick();
			Application.DoEvents();
			return _wysylka.Ekran;
		}

		/// <summary>Status dokumentu zaznaczony w siatce statusów jego ekranu.</summary>
		internal static void UstawStatus(Control dokument, string kod)
		{
			GridEX statusy = TestServer.Siatka(dokument, "_uiCechyGrid");
			statusy.MoveTo(Array.FindIndex(statusy.GetRows(), w => (string)w.Cells[NameFactory.ad_Slownik.Kod].Value == kod));
			statusy.SetValue("Zaznacz", true);
			Assert.True(statusy.UpdateData());
			Application.DoEvents();
		}

		/// <summary>Załącznik wybranego dokumentu listy otwarty z jej Edytuj.</summary>
		private Control Zalacznik(Control lista, string zalacznik)
		{
			return Polecenie(lista, TestServer.Potomne(lista).OfType<ToolStrip>().SelectMany(t => TestServer.Pozycje(t.Items))
				.First(p => p.Name.StartsWith("_uiEdytujZalacznik,") && p.Text == zalacznik).Name);
		}

		/// <summary>Kwoty „symbol=kwota” wpisane w kolumnie załącznika WPF otwartego z Edytuj listy, zapisane.</summary>
		private void WpiszWPF(Control lista, string zalacznik, string kolumna, params string[] kwoty)
		{
			Control ekran = Zalacznik(lista, zalacznik);
			DataGridView tabela = TestServer.Potomne(ekran).OfType<DataGridView>().Single();
			foreach (string[] kwota in kwoty.Select(k => k.Split('=')))
				TestServer.Wpisz(tabela, tabela.Rows.Cast<DataGridViewRow>().Single(w => (string)w.Cells[NameFactory.uch_WPFPozycjaWzorca.Symbol].Value == kwota[0]).Index, kolumna, kwota[1]);
			Polecenie(ekran, "_uiZapisz");
			Polecenie(ekran, "_uiZamknij");
		}

		/// <summary>Tekst załącznika tekstowego (Objasnienia, Tekst) dokumentu o numerze, otwartego z Edytuj listy: wpisany i zapisany (null: nic), ekran zamknięty; zwraca pokazany.</summary>
		private string Tekst(Control lista, string numer, string zalacznik, string tekst = null)
		{
			_wysylka.Zakladki.SelectedTab = (TabPage)lista.Parent;
			TestServer.Siatka(lista).MoveTo(Array.IndexOf(Numery(lista), numer));
			Application.DoEvents();
			Control ekran = Zalacznik(lista, zalacznik);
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

		/// <summary>Numery dokumentów listy otwartej z drzewka.</summary>
		private static string[] Numery(Control lista)
		{
			return TestServer.Kontrolka<GridEX>(lista, "uiGrid").GetRows().Select(w => (string)w.Cells[NameFactory.uch_Plan.Numer].Value).ToArray();
		}

		/// <summary>
		/// Gmina robi na ekranach uchwałę budżetową (Dochody i Wydatki z pozycjami) i WPF (kwoty prognozy i limity
		/// przedsięwzięć). "Przygotuj do wysłania" ekranu uchwały w statusie "Roboczy" odmawia komunikatem modelu; uchwalona
		/// uchwała idzie z listy dokumentów roku, WPF z ekranu, każdy paczką do skrzynki nadawczej, a Komunikacja > "Wyślij"
		/// wysyła oba i oznacza je wysłanymi ("Wysłany do RIO", data wysłania). RIO odbiera je, przetwarza ze skrzynki
		/// odbiorczej i pokazuje uchwałę na liście roku Uchwał, a WPF na liście WPF, z tymi samymi pozycjami i kwotami.
		/// </summary>
		[Fact]
		public void Gmina_wysyla_uchwale_budzetowa_i_WPF_do_RIO_a_RIO_przetwarza_je_na_swoje_listy()
		{
			Guid gmina = Guid.NewGuid(), rio = Guid.NewGuid();
			Baza("jst", gmina, rio, gmina, Licencja.TypJednostkiEnum.JST, new JstFactory());
			Polecenie(_wysylka.Kliknij("Uchwały", "Konfiguruj układ dokumentów", "Budżet", "2021", "Uchwały i zarządzenia"), "_uiZamknij");
			Control uchwaly = _wysylka.Kliknij("Uchwały", "Lista dokumentów", "Budżet", "2021");
			Control uchwala = Polecenie(uchwaly, "Uchwała budżetowa");
			TestServer.Kontrolka<Control>(uchwala, "uiNumerTxt").Text = "I/1/2021";
			foreach (string zalacznik in new[] { "Dochody", "Wydatki" })
				TestServer.Zaznacz(uchwala, "uiZalacznikiAtr", zalacznik);
			Polecenie(uchwala, "_uiZapisz");
			UchwalyUzycieTests.WpiszPozycje(uchwala, "Dochody", "075", "1500.50");
			UchwalyUzycieTests.WpiszPozycje(uchwala, "Wydatki", "421", "700");
			Polecenie(uchwala, "_uiPrzygotujDoWyslania");
			Assert.Equal("Przygotowanie dokumentu nie powiodło się: Status tego dokumentu nie pozwala na jego wysłanie.", _wysylka._komunikaty.Last());
			Assert.Same(uchwala, _wysylka.Ekran);
			UstawStatus(uchwala, "Uchwalony");
			Polecenie(uchwala, "_uiZamknij");
			Control paczka = Polecenie(uchwaly, "_uiPrzygotujDoWyslania");
			Assert.Equal("PaczkaKomunikacyjnaContent", paczka.GetType().Name);
			TestServer.Przycisk(paczka, "_uiDoNadawczejButton");

			Control wpfy = _wysylka.Kliknij("WPF", "Lista dokumentów", "WPF", "2020", "Wieloletnie prognozy finansowe");
			Polecenie(NowyWPF(wpfy), "_uiZamknij");
			WpiszWPF(wpfy, "WPF", "Prognoza2020", "1=1000", "2=700");
			WpiszWPF(wpfy, "PrzedsiewzieciaWPF", "Limit2020", "1.1=60");
			Control wpf = Polecenie(wpfy, "Właściwości dokumentu");
			UstawStatus(wpf, "Uchwalony");
			_certyfikat = TestServer.DodajCertyfikat(SprawozdaniaPoleceniaTests.PfxSkarbnika);
			TestServer.Podpisz(wpf, _certyfikat, _wysylka._odpowiedzi);
			paczka = Polecenie(wpf, "_uiPrzygotujDoWyslania");
			TestServer.Przycisk(paczka, "_uiDoNadawczejButton");
			Polecenie(_wysylka._okno, "_uiWyslij");
			Assert.Null(_blad);
			Assert.Equal("Wysłano wiadomości: 2.", _wysylka._komunikaty.Last());
			Assert.Equal("I/1/2021 WyslanyDoRio True | XII/1/2019 WyslanyDoRio True", KreatoryDokumentowTests.Wiersze(@"SELECT pl_Numer, slo_Kod, CASE WHEN pl_DataWyslaniaJST IS NULL THEN 'False' ELSE 'True' END
				FROM uch_Plan INNER JOIN ad_Slownik ON slo_ID = pl_Status_slo_ID ORDER BY pl_Numer"));

			Baza("rio", gmina, rio, rio, Licencja.TypJednostkiEnum.RIO, new RioFactory());
			Polecenie(_wysylka._okno, "_uiOdbierz");
			Assert.Equal("Odebrano wiadomości: 2.", _wysylka._komunikaty.Last());
			Control odebrane = _wysylka.Kliknij("Komunikacja", "Pokaż skrzynkę", "Skrzynka odbiorcza");
			foreach (string opis in new[] { "Uchwała budżetowa", "WPF" })
			{
				GridEX skrzynka = TestServer.Siatka(odebrane);
				skrzynka.MoveTo(Array.FindIndex(skrzynka.GetRows(), w => ((string)((DataRowView)w.DataRow)["dn_Opis"]).StartsWith(opis + " nr:")));
				Application.DoEvents();
				Polecenie(odebrane, "_uiPrzetworz");
			}
			jstSelector.GetInstance().ZaznaczJednostki(new[] { gmina });
			Assert.Null(_blad);
			uchwaly = _wysylka.Kliknij("Uchwały", "Lista dokumentów", "Budżet", "2021");
			Assert.Equal(new[] { "I/1/2021" }, Numery(uchwaly));
			TestServer.Siatka(uchwaly).MoveFirst();
			Application.DoEvents();
			Assert.Equal(new object[] { 1500.50m }, TestServer.Kontrolka<GridEX>(Zalacznik(uchwaly, "Dochody"), "uiPozycjeGrid").GetRows().Select(w => w.Cells[NameFactory.uch_Pozycja.Wartosc].Value));
			Assert.Equal(new[] { "XII/1/2019" }, Numery(_wysylka.Kliknij("WPF", "Lista dokumentów", "WPF", "2020")));
			Assert.Equal("801 80101 075 1500.5000 | 801 80101 421 700.0000", KreatoryDokumentowTests.Wiersze(@"SELECT poz_Dzial, poz_Rozdzial, poz_Paragraf, poz_Wartosc
				FROM uch_Pozycja INNER JOIN uch_Plan ON pl_ID = poz_pl_ID WHERE pl_Numer = N'I/1/2021' ORDER BY poz_Paragraf"));
			Assert.Equal("1 2020 1000.0000 | 2 2020 700.0000 | 3 2020 300.0000", KreatoryDokumentowTests.Wiersze(@"SELECT wpfpw_Symbol, wpfr_Rok, wpfr_Prognoza FROM uch_WPFPozycja
				INNER JOIN uch_WPFPozycjaWzorca ON wpfpw_ID = wpfp_wpfpw_ID INNER JOIN uch_WPFPozycjaRok ON wpfr_wpfp_ID = wpfp_ID WHERE wpfr_Prognoza <> 0 ORDER BY wpfpw_Kolejnosc"));
			Assert.Equal("1 2020 60.0000 | 1.a 2020 60.0000 | 1.1 2020 60.0000", KreatoryDokumentowTests.Wiersze(@"SELECT wpfpw_Symbol, wppr_Rok, wppr_LimitWydatkow
				FROM uch_WPFPrzedsiewzieciaPozycja INNER JOIN uch_WPFPozycjaWzorca ON wpfpw_ID = wppp_wpfpw_ID
				INNER JOIN uch_WPFPrzedsiewzieciaPozycjaRok ON wppr_wppp_ID = wppp_ID WHERE wppr_LimitWydatkow <> 0 ORDER BY wpfpw_Kolejnosc"));
		}

		/// <summary>
		/// RIO z gminą zaznaczoną w panelu jednostek dodaje z listy WPF roku bazowego ("Dodaj" > "WPF") dokument gminy: nowy
		/// dokument ma pierwszy status RIO, "Roboczy", więc jego pola są dostępne; "Zapisz" bez numeru odmawia, z numerem zapisuje.
		/// </summary>
		[Fact]
		public void RIO_dodaje_z_listy_WPF_gminy_w_statusie_Roboczy()
		{
			Guid gmina = Guid.NewGuid(), rio = Guid.NewGuid();
			Baza("rio", gmina, rio, rio, Licencja.TypJednostkiEnum.RIO, new RioFactory());
			jstSelector.GetInstance().ZaznaczJednostki(new[] { gmina });
			Control wpfy = _wysylka.Kliknij("WPF", "Lista dokumentów", "WPF", "2020");
			Control wpf = NowyWPF(wpfy, numer: "");
			Assert.Equal("Nie wszystkie wymagane pola są wypełnione poprawnie.", _wysylka._komunikaty.Last());
			Control numer = TestServer.Kontrolka<Control>(wpf, "uiNumerTxt");
			Assert.True(numer.Enabled);
			numer.Text = "XII/1/2019";
			Polecenie(wpf, "_uiZapisz");
			Assert.Null(_blad);
			Assert.Equal(new[] { "XII/1/2019" }, Numery(wpfy));
			Assert.Equal("XII/1/2019 Roboczy Gmina testowa", KreatoryDokumentowTests.Wiersze(@"SELECT pl_Numer, slo_Kod, jst_Nazwa FROM uch_Plan
				INNER JOIN ad_Slownik ON slo_ID = pl_Status_slo_ID INNER JOIN ad_Jednostka ON jst_ID = pl_jst_ID"));
		}

		/// <summary>
		/// Uchwała budżetowa gminy z Przychodami 952 i 950 ze źródłem dodanym w Słownikach i uchwała zmieniająca 952 (+250),
		/// obie uchwalone, idą z listy roku do RIO każda swoją paczką, a między nimi źródło zmienia nazwę (każda paczka gminy niesie
		/// jej zadania, więc drugą RIO ma już u siebie). RIO po „Przetwórz” obu ma w uch_Pozycja te same pozycje (źródło z nową
		/// nazwą, paragraf, kwota), a na ekranie Przychodów zmiany ten sam wiersz co gmina: 950 budżetu, wynikający tylko
		/// z poprzedniej, nie staje się pozycją zmiany.
		/// </summary>
		[Fact]
		public void Uchwala_zmieniajaca_Przychody_dociera_do_RIO_z_pozycjami_gminy()
		{
			Guid gmina = Guid.NewGuid(), rio = Guid.NewGuid();
			Baza("jst", gmina, rio, gmina, Licencja.TypJednostkiEnum.JST, new JstFactory());
			Control zrodlo = _wysylka.Kliknij("Uchwały", "Dodaj zrodloprzychodowrozchodow", "Słowniki", "Źródła przychodów i rozchodów");
			TestServer.Wpisz(zrodlo, "Symbol", "K1");
			TestServer.Wpisz(zrodlo, "Nazwa", "Kredyt długoterminowy");
			TestServer.Wpisz(zrodlo, "Rok od", "2021");
			Polecenie(zrodlo, "_uiZapisz");
			Polecenie(_wysylka.Kliknij("Uchwały", "Konfiguruj układ dokumentów", "Budżet", "2021", "Uchwały i zarządzenia"), "_uiZamknij");
			Control uchwaly = _wysylka.Kliknij("Uchwały", "Lista dokumentów", "Budżet", "2021");
			string[][] dokumenty = { new[] { "I/1/2021", "Uchwała budżetowa", "952=1000", "950=300" }, new[] { "II/2/2021", "Uchwała zmieniająca", "952=250" } };
			for (int i = 0; i < dokumenty.Length; i++)
			{
				string[] d = dokumenty[i];
				Control dokument = Nowy(uchwaly, d[1], d[0], i + 1);
				TestServer.Zaznacz(dokument, "uiZalacznikiAtr", "Przychody");
				Polecenie(dokument, "_uiZapisz");
				foreach (string[] pozycja in d.Skip(2).Select(p => p.Split('=')))
					UchwalyUzycieTests.WpiszPozycje(dokument, "Przychody", pozycja[0], pozycja[1], i == 0 ? "Kredyt długoterminowy" : "Kredyt z 2021");
				UstawStatus(dokument, "Uchwalony");
				Polecenie(dokument, "_uiZamknij");
				TestServer.Przycisk(Polecenie(uchwaly, "_uiPrzygotujDoWyslania"), "_uiDoNadawczejButton");
				Polecenie(_wysylka._okno, "_uiWyslij");
				if (i > 0)
					continue;
				Control zrodla = _wysylka.Kliknij("Uchwały", "Lista źródeł przychodów i rozchodów", "Słowniki", "Źródła przychodów i rozchodów");
				GridEX siatka = TestServer.Siatka(zrodla);
				siatka.MoveTo(Array.FindIndex(siatka.GetRows(), w => (string)((DataRowView)w.DataRow)[NameFactory.uch_Zadanie.Nazwa] == "Kredyt długoterminowy"));
				TestServer.Przycisk(zrodla, "uiEdytujButton");
				Control kredyt = _wysylka.Ekran;
				TestServer.Wpisz(kredyt, "Nazwa", "Kredyt z 2021");
				Polecenie(kredyt, "_uiZapisz");
				_wysylka.Zakladki.SelectedTab = (TabPage)uchwaly.Parent;
			}
			const string pozycje = @"SELECT pl_Numer, par_Symbol, zad_Nazwa, poz_Wartosc FROM uch_Pozycja INNER JOIN uch_Plan ON pl_ID = poz_pl_ID
				INNER JOIN ad_Paragraf ON par_ID = poz_par_ID INNER JOIN uch_Zadanie ON zad_ID = poz_tyt_ID ORDER BY pl_Numer, par_Symbol";
			string gminy = KreatoryDokumentowTests.Wiersze(pozycje);

			Baza("rio", gmina, rio, rio, Licencja.TypJednostkiEnum.RIO, new RioFactory());
			Polecenie(_wysylka._okno, "_uiOdbierz");
			Control odebrane = _wysylka.Kliknij("Komunikacja", "Pokaż skrzynkę", "Skrzynka odbiorcza");
			foreach (string opis in new[] { "Uchwała budżetowa nr: I/1/2021", "Uchwała zmieniająca nr: II/2/2021" })
			{
				GridEX skrzynka = TestServer.Siatka(odebrane);
				skrzynka.MoveTo(Array.FindIndex(skrzynka.GetRows(), w => ((string)((DataRowView)w.DataRow)["dn_Opis"]).StartsWith(opis)));
				Application.DoEvents();
				Polecenie(odebrane, "_uiPrzetworz");
			}
			Assert.Equal("I/1/2021 950 Kredyt z 2021 300.0000 | I/1/2021 952 Kredyt z 2021 1000.0000 | II/2/2021 952 Kredyt z 2021 250.0000", gminy);
			Assert.Equal(gminy, KreatoryDokumentowTests.Wiersze(pozycje));
			jstSelector.GetInstance().ZaznaczJednostki(new[] { gmina });
			uchwaly = _wysylka.Kliknij("Uchwały", "Lista dokumentów", "Budżet", "2021");
			TestServer.Siatka(uchwaly).MoveTo(Array.IndexOf(Numery(uchwaly), "II/2/2021"));
			Application.DoEvents();
			Assert.Equal(new[] { "952 Kredyt z 2021 1000 250 1250" }, TestServer.Kontrolka<GridEX>(Zalacznik(uchwaly, "Przychody"), "uiPozycjeGrid").GetRows().Select(r => r.Cells[NameFactory.uch_Pozycja.par_ID].Text + " "
				+ r.Cells[NameFactory.uch_Pozycja.tyt_ID].Text + " " + string.Join(" ", new[] { "PrzedZmiana", NameFactory.uch_Pozycja.Wartosc, "PoZmianie" }.Select(k => Convert.ToDecimal(r.Cells[k].Value).ToString("0")))));
			Assert.Null(_blad);
		}

		/// <summary>Ekran nowego dokumentu kategorii z listy, z wpisanym numerem i kolejnością.</summary>
		private Control Nowy(Control lista, string kategoria, string numer, int kolejnosc)
		{
			Control dokument = Polecenie(lista, kategoria);
			TestServer.Kontrolka<Control>(dokument, "uiNumerTxt").Text = numer;
			TestServer.Kontrolka<IntegerUpDown>(dokument, "uiKolejnosc").Value = kolejnosc;
			return dokument;
		}

		/// <summary>Nowy dokument WPF (XII/1/2019) z listy WPF: organ, podstawa procedury naprawczej i lata limitów i prognozy wybrane, zapisany; ekran zostaje otwarty.</summary>
		private Control NowyWPF(Control wpfy, string kategoria = "WPF", string numer = "XII/1/2019", int kolejnosc = 1)
		{
			Control wpf = Nowy(wpfy, kategoria, numer, kolejnosc);
			foreach (string[] pole in new[] { new[] { "uiOrganCombo", "Rada" }, new[] { "uiPodstawaPrawnaProcNaprawczejWPFCombo", "0" } })
				TestServer.Kontrolka<ComboBox>(wpf, pole[0]).SelectedIndex = TestServer.Kontrolka<ComboBox>(wpf, pole[0]).FindStringExact(pole[1]);
			TestServer.Kontrolka<IntegerUpDown>(wpf, "uiOstRokLimituWydatkow").Value = 2026;
			TestServer.Kontrolka<IntegerUpDown>(wpf, "uiOstRokPrognozyDlugu").Value = 2030;
			Polecenie(wpf, "_uiZapisz");
			return wpf;
		}

		/// <summary>Uchwalony dokument WPF podpisany na swoim ekranie, ekran zamknięty.</summary>
		private void Podpisz(Control wpf)
		{
			_wysylka.Zakladki.SelectedTab = (TabPage)wpf.Parent;
			TestServer.Podpisz(wpf, _certyfikat, _wysylka._odpowiedzi);
			Polecenie(wpf, "_uiZamknij");
		}

		/// <summary>
		/// "Przygotuj do wysłania" listy dokumentów bierze dokumenty, których status umożliwia wysłanie. Uchwała budżetowa
		/// uchwalona idzie z listy roku; po jej wysłaniu ("Wysłany do RIO") uchwała zmieniająca w statusie "Roboczy" nie ma czego
		/// wysłać, a uchwalona po niej idzie z tej listy sama. Zmiana WPF zaznaczona "Uchwalony", gdy WPF jest "Zatwierdzony",
		/// zostaje (odmowa zapisu) "Roboczy" w bazie i na ekranie otwartym ponownie z listy. Niepodpisany uchwalony WPF z listy WPF:
		/// odmowa modelu ostrzeżeniem "Przygotowanie dokumentu nie powiodło się: …", bez okna błędu programu; podpisany idzie z
		/// listy sam, a po nim (wysłanym) jego Zmiana WPF, uchwalona i podpisana. RIO odbiera wszystkie cztery i przetwarza oba WPF na swoją listę.
		/// </summary>
		[Fact]
		public void Przygotuj_do_wyslania_z_listy_bierze_dokumenty_ktorych_status_umozliwia_wyslanie()
		{
			Guid gmina = Guid.NewGuid(), rio = Guid.NewGuid();
			Baza("jst", gmina, rio, gmina, Licencja.TypJednostkiEnum.JST, new JstFactory());
			Polecenie(_wysylka.Kliknij("Uchwały", "Konfiguruj układ dokumentów", "Budżet", "2021", "Uchwały i zarządzenia"), "_uiZamknij");
			Control uchwaly = _wysylka.Kliknij("Uchwały", "Lista dokumentów", "Budżet", "2021");
			Control uchwala = Nowy(uchwaly, "Uchwała budżetowa", "I/1/2021", 1);
			TestServer.Zaznacz(uchwala, "uiZalacznikiAtr", "Dochody");
			Polecenie(uchwala, "_uiZapisz");
			UchwalyUzycieTests.WpiszPozycje(uchwala, "Dochody", "075", "1200");
			UstawStatus(uchwala, "Uchwalony");
			Polecenie(uchwala, "_uiZamknij");
			TestServer.Przycisk(Polecenie(uchwaly, "_uiPrzygotujDoWyslania"), "_uiDoNadawczejButton");

			Control wpfy = _wysylka.Kliknij("WPF", "Lista dokumentów", "WPF", "2020", "Wieloletnie prognozy finansowe");
			Control wpf = NowyWPF(wpfy);
			UstawStatus(wpf, "Zatwierdzony");
			Control zmianaWPF = NowyWPF(wpfy, "Zmiana WPF", "XII/2/2019", 2);
			UstawStatus(zmianaWPF, "Uchwalony");
			Polecenie(zmianaWPF, "_uiZamknij");
			_wysylka.Zakladki.SelectedTab = (TabPage)wpfy.Parent;
			TestServer.Siatka(wpfy).MoveTo(Array.IndexOf(Numery(wpfy), "XII/2/2019"));
			Application.DoEvents();
			zmianaWPF = Polecenie(wpfy, "Właściwości dokumentu");
			Assert.Equal(new[] { "Roboczy" }, TestServer.Siatka(zmianaWPF, "_uiCechyGrid").GetRows().Where(w => (bool)w.Cells["Zaznacz"].Value).Select(w => w.Cells[NameFactory.ad_Slownik.Kod].Value));
			Assert.Equal("Roboczy Roboczy", KreatoryDokumentowTests.Wiersze(@"SELECT s.slo_Kod, b.slo_Kod FROM uch_Plan INNER JOIN ad_Slownik s ON s.slo_ID = pl_Status_slo_ID
				INNER JOIN ad_BitowaCechaRealizacja ON bcr_Obiekt = pl_ID INNER JOIN ad_Slownik b ON b.slo_ID = bcr_Cecha_slo_ID WHERE pl_Numer = N'XII/2/2019'"));
			UstawStatus(wpf, "Uchwalony");
			Polecenie(wpf, "_uiZapisz");
			Polecenie(wpfy, "_uiPrzygotujDoWyslania");
			Assert.Equal("Przygotowanie dokumentu nie powiodło się: Dokument musi zawierać przynajmniej jeden podpis elektroniczny.", _wysylka._komunikaty.Last());
			Assert.Null(_blad);
			_certyfikat = TestServer.DodajCertyfikat(SprawozdaniaPoleceniaTests.PfxSkarbnika);
			Podpisz(wpf);
			Control paczka = Polecenie(wpfy, "_uiPrzygotujDoWyslania");
			Assert.StartsWith("WPF nr: XII/1/2019", TestServer.Kontrolka<Control>(paczka, "_uiOpisEditBox").Text);
			TestServer.Przycisk(paczka, "_uiDoNadawczejButton");
			Polecenie(_wysylka._okno, "_uiWyslij");
			Assert.Equal("Wysłano wiadomości: 2.", _wysylka._komunikaty.Last());

			_wysylka.Zakladki.SelectedTab = (TabPage)uchwaly.Parent;
			Control zmiana = Nowy(uchwaly, "Uchwała zmieniająca", "II/2/2021", 2);
			Polecenie(zmiana, "_uiZapisz");
			Polecenie(uchwaly, "_uiPrzygotujDoWyslania");
			Assert.Equal("Brak dokumentów do wysłania.", _wysylka._komunikaty.Last());
			UstawStatus(zmiana, "Uchwalony");
			Polecenie(zmiana, "_uiZamknij");
			paczka = Polecenie(uchwaly, "_uiPrzygotujDoWyslania");
			Assert.StartsWith("Uchwała zmieniająca nr: II/2/2021", TestServer.Kontrolka<Control>(paczka, "_uiOpisEditBox").Text);
			TestServer.Przycisk(paczka, "_uiDoNadawczejButton");
			_wysylka.Zakladki.SelectedTab = (TabPage)wpfy.Parent;
			UstawStatus(zmianaWPF, "Uchwalony");
			Podpisz(zmianaWPF);
			paczka = Polecenie(wpfy, "_uiPrzygotujDoWyslania");
			Assert.StartsWith("Zmiana WPF nr: XII/2/2019", TestServer.Kontrolka<Control>(paczka, "_uiOpisEditBox").Text);
			TestServer.Przycisk(paczka, "_uiDoNadawczejButton");
			Polecenie(_wysylka._okno, "_uiWyslij");
			Assert.Null(_blad);
			Assert.Equal("Wysłano wiadomości: 2.", _wysylka._komunikaty.Last());
			Assert.Equal("I/1/2021 WyslanyDoRio | II/2/2021 WyslanyDoRio | XII/1/2019 WyslanyDoRio | XII/2/2019 WyslanyDoRio", KreatoryDokumentowTests.Wiersze(@"SELECT pl_Numer, slo_Kod
				FROM uch_Plan INNER JOIN ad_Slownik ON slo_ID = pl_Status_slo_ID ORDER BY pl_Numer"));

			Baza("rio", gmina, rio, rio, Licencja.TypJednostkiEnum.RIO, new RioFactory());
			Polecenie(_wysylka._okno, "_uiOdbierz");
			Assert.Equal("Odebrano wiadomości: 4.", _wysylka._komunikaty.Last());
			Control odebrane = _wysylka.Kliknij("Komunikacja", "Pokaż skrzynkę", "Skrzynka odbiorcza");
			Assert.Equal(new[] { "Uchwała budżetowa nr: I/1/2021", "Uchwała zmieniająca nr: II/2/2021", "WPF nr: XII/1/2019", "Zmiana WPF nr: XII/2/2019" }, TestServer.Siatka(odebrane)
				.GetRows().Select(w => System.Text.RegularExpressions.Regex.Match((string)((DataRowView)w.DataRow)["dn_Opis"], @"^.* nr: \S+").Value).OrderBy(o => o));
			foreach (string opis in new[] { "WPF nr: XII/1/2019", "Zmiana WPF nr: XII/2/2019" })
			{
				GridEX skrzynka = TestServer.Siatka(odebrane);
				skrzynka.MoveTo(Array.FindIndex(skrzynka.GetRows(), w => ((string)((DataRowView)w.DataRow)["dn_Opis"]).StartsWith(opis)));
				Application.DoEvents();
				Polecenie(odebrane, "_uiPrzetworz");
			}
			Assert.Null(_blad);
			Assert.Equal("XII/1/2019 Wplynal | XII/2/2019 Wplynal", KreatoryDokumentowTests.Wiersze(@"SELECT pl_Numer, slo_Kod
				FROM uch_Plan INNER JOIN ad_Slownik ON slo_ID = pl_Status_slo_ID ORDER BY pl_Numer"));
		}

		/// <summary>
		/// Podpisany dokument WPF niesie do RIO swój podpisany XML i podpisy. WPF gminy i jego Zmiana WPF dostają Objaśnienia i
		/// Tekst wpisane na ekranach z Edytuj listy (WPF także kwoty prognozy), są uchwalone i podpisane: WPF raz (Skarbnik),
		/// zmiana dwa razy (Skarbnik, Kierownik Jednostki), i wysłane po kolei. RIO po "Przetwórz" pokazuje na ekranach Objaśnień
		/// i Tekstu każdego treść gminy, ma ich podpisy z rolami, poprawne po "Weryfikacja podpisu" > "Wszystkie dokumenty" listy,
		/// dokumenty oznaczone jako podpisane z XML podpisanym u gminy, i kwoty gminy.
		/// </summary>
		[Fact]
		public void Podpisane_WPF_docieraja_do_RIO_z_podpisami_i_trescia_objasnien_i_tekstu()
		{
			Guid gmina = Guid.NewGuid(), rio = Guid.NewGuid();
			Baza("jst", gmina, rio, gmina, Licencja.TypJednostkiEnum.JST, new JstFactory());
			_wysylka._certyfikaty.Add(TestServer.DodajCertyfikat(SprawozdaniaPoleceniaTests.PfxSkarbnika));
			_wysylka._certyfikaty.Add(TestServer.DodajCertyfikat(Wysylka.PfxWojta));
			Control wpfy = _wysylka.Kliknij("WPF", "Lista dokumentów", "WPF", "2020", "Wieloletnie prognozy finansowe");
			string[][] dokumenty = { new[] { "WPF", "XII/1/2019", "Objaśnienia WPF: zażółć gęślą jaźń", "Uchwała w sprawie WPF" },
				new[] { "Zmiana WPF", "XII/2/2019", "Objaśnienia zmiany WPF", "Uchwała zmieniająca WPF" } };
			for (int i = 0; i < dokumenty.Length; i++)
			{
				Polecenie(NowyWPF(wpfy, dokumenty[i][0], dokumenty[i][1], i + 1), "_uiZamknij");
				Tekst(wpfy, dokumenty[i][1], "Objasnienia", dokumenty[i][2]);
				Tekst(wpfy, dokumenty[i][1], "Tekst", dokumenty[i][3]);
				if (i == 0)
					WpiszWPF(wpfy, "WPF", "Prognoza2020", "1=1000", "2=700");
				Control wpf = Polecenie(wpfy, "Właściwości dokumentu");
				UstawStatus(wpf, "Uchwalony");
				TestServer.Podpisz(wpf, _wysylka._certyfikaty[0], _wysylka._odpowiedzi);
				if (i == 1)
					TestServer.Podpisz(wpf, _wysylka._certyfikaty[1], _wysylka._odpowiedzi, "Kierownik Jednostki");
				Polecenie(wpf, "_uiZamknij");
				TestServer.Przycisk(Polecenie(wpfy, "_uiPrzygotujDoWyslania"), "_uiDoNadawczejButton");
				Polecenie(_wysylka._okno, "_uiWyslij");
				Assert.Equal("Wysłano wiadomości: 1.", _wysylka._komunikaty.Last());
			}
			Assert.Null(_blad);
			const string podpisane = @"SELECT pl_Numer, pl_WyeksportowanyXml FROM uch_Plan ORDER BY pl_Numer";
			DataTable xml = UchwalyUzycieTests.Wiersze(podpisane);
			const string kwoty = @"SELECT pl_Numer, wpfpw_Symbol, wpfr_Rok, wpfr_Prognoza FROM uch_WPFPozycja INNER JOIN uch_WPF ON wpf_ID = wpfp_wpf_ID INNER JOIN uch_Plan ON pl_ID = wpf_plan_ID
				INNER JOIN uch_WPFPozycjaWzorca ON wpfpw_ID = wpfp_wpfpw_ID INNER JOIN uch_WPFPozycjaRok ON wpfr_wpfp_ID = wpfp_ID WHERE wpfr_Prognoza <> 0 ORDER BY pl_Numer, wpfpw_Kolejnosc, wpfr_Rok";
			string kwotyGminy = KreatoryDokumentowTests.Wiersze(kwoty);
			Assert.Contains("XII/2/2019 1 2020 1000.0000", kwotyGminy);

			Baza("rio", gmina, rio, rio, Licencja.TypJednostkiEnum.RIO, new RioFactory());
			Polecenie(_wysylka._okno, "_uiOdbierz");
			Assert.Equal("Odebrano wiadomości: 2.", _wysylka._komunikaty.Last());
			Control odebrane = _wysylka.Kliknij("Komunikacja", "Pokaż skrzynkę", "Skrzynka odbiorcza");
			foreach (string[] dokument in dokumenty)
			{
				GridEX skrzynka = TestServer.Siatka(odebrane);
				skrzynka.MoveTo(Array.FindIndex(skrzynka.GetRows(), w => ((string)((DataRowView)w.DataRow)["dn_Opis"]).StartsWith(dokument[0] + " nr: " + dokument[1])));
				Application.DoEvents();
				Polecenie(odebrane, "_uiPrzetworz");
			}
			Assert.Null(_blad);
			jstSelector.GetInstance().ZaznaczJednostki(new[] { gmina });
			wpfy = _wysylka.Kliknij("WPF", "Lista dokumentów", "WPF", "2020");
			foreach (string[] dokument in dokumenty)
			{
				Assert.Equal(dokument[2], Tekst(wpfy, dokument[1], "Objasnienia"));
				Assert.Equal(dokument[3], Tekst(wpfy, dokument[1], "Tekst"));
			}
			Polecenie(wpfy, "_uiWeryfikacjaPodpisuWszystkie");
			Assert.Null(_blad);
			Assert.Equal("XII/1/2019 Jan Skarbnik Skarbnik True | XII/2/2019 Anna Wójt Kierownik Jednostki True | XII/2/2019 Jan Skarbnik Skarbnik True",
				KreatoryDokumentowTests.Wiersze(@"SELECT pl_Numer, pxs_SubjectShort, slo_Nazwa, pxs_Valid FROM ad_PodpisXades INNER JOIN uch_Plan ON pl_ID = pxs_Plan_pl_ID
				INNER JOIN ad_Slownik ON slo_ID = pxs_Role_slo_ID ORDER BY pl_Numer, pxs_SubjectShort"));
			Assert.Equal("XII/1/2019 True | XII/2/2019 True", KreatoryDokumentowTests.Wiersze("SELECT pl_Numer, pl_PodpisaneElektronicznie FROM uch_Plan ORDER BY pl_Numer"));
			Assert.Equal(xml.Rows.Cast<DataRow>().Select(w => w.ItemArray), UchwalyUzycieTests.Wiersze(podpisane).Rows.Cast<DataRow>().Select(w => w.ItemArray));
			Assert.Equal(kwotyGminy, KreatoryDokumentowTests.Wiersze(kwoty));
		}

		/// <summary>
		/// Gmina, która straciła bazę, odzyskuje z serwera komunikacyjnego to, co wysłała do RIO: Rb-27S I kwartału 2026 (kwartał
		/// od MF) szkoły dodanej na ekranie jednostek, z dwiema pozycjami wpisanymi na jego ekranie, "Do wysłania", i zbiorcze gminy
		/// z tymi pozycjami zsumowanymi przez "Agreguj sprawozdania", podpisane dwa razy, i WPF z Objaśnieniami i Tekstem wpisanymi
		/// na ekranach z Edytuj listy i kwotami prognozy, uchwalony i podpisany. W nowej bazie tej samej jednostki Komunikacja >
		/// "Odbierz" odmawia (bilet bazy nie jest ostatnim wydanym jednostce), a Komunikacja > "Odzyskaj wiadomości" przywraca okres,
		/// szkołę (słownik jednostek z paczki) i oba sprawozdania (status, data wysłania, kwoty, XML podpisany u gminy, podpisy) i WPF na listę
		/// (status po wysłaniu, data wysłania, XML i podpis poprawny po "Weryfikacja podpisu" > "Wszystkie dokumenty", treść
		/// Objaśnień i Tekstu na ich ekranach, kwoty); potem "Odbierz" działa.
		/// </summary>
		[Fact]
		public void Gmina_z_nowa_baza_odzyskuje_wyslane_podpisane_Rb27S_i_WPF_z_trescia_objasnien_i_tekstu()
		{
			Guid gmina = Guid.NewGuid(), rio = Guid.NewGuid(), ministerstwo = Guid.NewGuid();
			TestServer.CreateProgramDatabase("mf_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			TestServer.Jednostka(ministerstwo, "Ministerstwo Finansów", "DFST MF", atrybut: 28);
			TestServer.Jednostka(gmina, "Gmina testowa", "JST", atrybut: 28);
			_wysylka.Otworz(ministerstwo, Licencja.TypJednostkiEnum.MF, new MfFactory());
			jstSelector.GetInstance().ZaznaczJednostki(new[] { gmina });
			SlownikHelper slowniki = SlownikHelper.GetInstance();
			Guid kwartal = slowniki.PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "1"), rb27s = slowniki.PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27s");
			_wysylka.KwartalZMF(kwartal, 2026);

			Baza("jst", gmina, rio, gmina, Licencja.TypJednostkiEnum.JST, new JstFactory());
			_wysylka._certyfikaty.Add(TestServer.DodajCertyfikat(SprawozdaniaPoleceniaTests.PfxSkarbnika));
			_wysylka._certyfikaty.Add(TestServer.DodajCertyfikat(Wysylka.PfxWojta));
			_wysylka.PaczkaDoRIO(rb27s, kwartal);
			Polecenie(_wysylka._okno, "_uiOdbierz");
			TestServer.Przycisk(_wysylka.Kliknij("Administracja", "Lista jednostek", "Jednostki"), "uiDodajButton");
			Control ekran = _wysylka.Ekran;
			ComboBox typ = TestServer.Dostepne<ComboBox>(ekran, "Typ");
			typ.SelectedIndex = typ.FindStringExact("JB");
			TestServer.Wpisz(ekran, "REGON", "990001010");
			Polecenie(ekran, "_uiKreator,Model.Administracja.Kreatory.PobierzDaneJednostkiZAPIRegonKreator");
			Polecenie(ekran, "_uiZapisz");
			JednostkaOrganizacyjna szkola = (JednostkaOrganizacyjna)((global::Widok.Common.BestiaDetailedContent)ekran).Element;
			jstSelector.GetInstance().ZaznaczJednostki(new[] { gmina, szkola.ID });
			Control lista = _wysylka.Kliknij("Sprawozdania", "Uzupełnij sprawozdania", "Wszystko", "2026", "I Kwartał");
			foreach (Guid jednostka in new[] { szkola.ConstID, gmina })
			{
				_wysylka.Zakladki.SelectedTab = (TabPage)lista.Parent;
				Wysylka.Wybierz(TestServer.Siatka(lista), w => jednostka.Equals(w["spr_jst_ConstID"]) && rb27s.Equals(w["spr_TypSprawozdania_slo_ID"]) && (bool)w["spr_Jednostkowe"] == (jednostka != gmina));
				TestServer.Przycisk(lista, "uiEdytujButton");
				Control rb = _wysylka.Ekran;
				if (jednostka != gmina)
				{
					JednostkaJOTests.DodajPozycje(rb, "rb27s", "DW", "756 75621 001 0 2000 1500,50");
					JednostkaJOTests.DodajPozycje(rb, "rb27s", "DW", "756 75615 031 0 500 450,75");
					var umiejscowienie = TestServer.Kontrolka<Janus.Windows.EditControls.UIComboBox>(rb, "_uiUmiejscowieniePodpisowCombo");
					umiejscowienie.SelectedIndex = umiejscowienie.FindStringExact("Nie");
					Polecenie(rb, "_uiZapisz");
					JednostkaJOTests.Status(rb, "DoWyslania");
					Polecenie(_wysylka.Kliknij("Sprawozdania", "Lista sprawozdań", "Wszystko", "2026", "I Kwartał"), "_uiKreator,Model.Sprawozdania.Kreatory.AgregujSprawozdania");
					continue;
				}
				JednostkaJOTests.Status(rb, "DoPodpisu");
				TestServer.Podpisz(rb, _wysylka._certyfikaty[0], _wysylka._odpowiedzi);
				TestServer.Podpisz(rb, _wysylka._certyfikaty[1], _wysylka._odpowiedzi, "Kierownik Jednostki");
				JednostkaJOTests.Status(rb, "DoWyslania");
				Polecenie(rb, "_uiZapisz");
			}
			TestServer.Przycisk(Polecenie(_wysylka.Kliknij("Sprawozdania", "Lista sprawozdań", "Wszystko", "2026", "I Kwartał", "Sprawozdania budżetowe"), "_uiPrzygotujDoWyslania"), "_uiDoNadawczejButton");

			Control wpfy = _wysylka.Kliknij("WPF", "Lista dokumentów", "WPF", "2020", "Wieloletnie prognozy finansowe");
			Polecenie(NowyWPF(wpfy), "_uiZamknij");
			Tekst(wpfy, "XII/1/2019", "Objasnienia", "Objaśnienia WPF: zażółć gęślą jaźń");
			Tekst(wpfy, "XII/1/2019", "Tekst", "Uchwała w sprawie WPF");
			WpiszWPF(wpfy, "WPF", "Prognoza2020", "1=1000", "2=700");
			Control wpf = Polecenie(wpfy, "Właściwości dokumentu");
			UstawStatus(wpf, "Uchwalony");
			TestServer.Podpisz(wpf, _wysylka._certyfikaty[0], _wysylka._odpowiedzi);
			Polecenie(wpf, "_uiZamknij");
			TestServer.Przycisk(Polecenie(wpfy, "_uiPrzygotujDoWyslania"), "_uiDoNadawczejButton");
			Polecenie(_wysylka._okno, "_uiWyslij");
			Assert.Equal("Wysłano wiadomości: 2.", _wysylka._komunikaty.Last());
			// Czas wysłania sprawozdania: u gminy po wysłaniu spr_DataWyslaniaDoRIO, po odzyskaniu spr_DataWyslaniaJST.
			const string wyslane = @"SELECT pl_Numer, slo_Kod, pl_DataWyslaniaJST, pl_WyeksportowanyXml FROM uch_Plan INNER JOIN ad_Slownik ON slo_ID = pl_Status_slo_ID
				UNION ALL SELECT jst_Nazwa + ' ' + CONVERT(nvarchar(10), oks_Rok), slo_Kod, {0}, spr_WyeksportowanyXml FROM sb_Sprawozdanie INNER JOIN ad_Slownik ON slo_ID = spr_Status_slo_ID
				INNER JOIN sb_OkresSprawozdawczy ON oks_ID = spr_oks_ID INNER JOIN ad_Jednostka ON jst_ID = spr_jst_ID WHERE spr_TypSprawozdania_slo_ID = @typ AND slo_Kod = 'Wyslane' ORDER BY 1";
			const string kwoty = @"SELECT wpfpw_Symbol, wpfr_Rok, wpfr_Prognoza FROM uch_WPFPozycja INNER JOIN uch_WPFPozycjaWzorca ON wpfpw_ID = wpfp_wpfpw_ID
				INNER JOIN uch_WPFPozycjaRok ON wpfr_wpfp_ID = wpfp_ID WHERE wpfr_Prognoza <> 0 UNION ALL SELECT rb27s_Rozdzial, rb27s_PL, rb27s_DW FROM sb_Rb27s INNER JOIN sb_Sprawozdanie ON spr_ID = rb27s_spr_ID INNER JOIN ad_Slownik ON slo_ID = spr_Status_slo_ID WHERE slo_Kod = 'Wyslane' ORDER BY 1";
			const string podpisy = @"SELECT slo_Nazwa, CASE WHEN pxs_Sprawozdanie_spr_ID IS NULL THEN 'WPF' ELSE 'Rb-27S' END FROM ad_PodpisXades
				INNER JOIN ad_Slownik ON slo_ID = pxs_Role_slo_ID WHERE pxs_Data IS NOT NULL ORDER BY 2, 1";
			DataTable przedUtrata = UchwalyUzycieTests.Wiersze(string.Format(wyslane, "spr_DataWyslaniaDoRIO"), "@typ", rb27s);
			Assert.Equal("Kierownik Jednostki Rb-27S | Skarbnik Rb-27S | Skarbnik WPF", KreatoryDokumentowTests.Wiersze(podpisy));
			Assert.Equal("1 2020.0000 1000.0000 | 2 2020.0000 700.0000 | 3 2020.0000 300.0000 | 75615 500.0000 450.7500 | 75615 500.0000 450.7500 | 75621 2000.0000 1500.5000 | 75621 2000.0000 1500.5000", KreatoryDokumentowTests.Wiersze(kwoty));

			Baza("jst", gmina, rio, gmina, Licencja.TypJednostkiEnum.JST, new JstFactory());
			Polecenie(_wysylka._okno, "_uiOdbierz");
			Assert.StartsWith("Nieważny bilet komunikacyjny.", _wysylka._komunikaty.Last());
			Polecenie(_wysylka._okno, "_uiOdzyskajWiadomosci");
			Assert.Equal("Odzyskano wiadomości.", _wysylka._komunikaty.Last());
			Assert.Null(_blad);
			Assert.Equal(przedUtrata.Rows.Cast<DataRow>().Select(w => w.ItemArray), UchwalyUzycieTests.Wiersze(string.Format(wyslane, "spr_DataWyslaniaJST"), "@typ", rb27s).Rows.Cast<DataRow>().Select(w => w.ItemArray));
			Assert.Equal("1 2020.0000 1000.0000 | 2 2020.0000 700.0000 | 3 2020.0000 300.0000 | 75615 500.0000 450.7500 | 75615 500.0000 450.7500 | 75621 2000.0000 1500.5000 | 75621 2000.0000 1500.5000", KreatoryDokumentowTests.Wiersze(kwoty));
			Assert.Equal("Kierownik Jednostki Rb-27S | Skarbnik Rb-27S | Skarbnik WPF", KreatoryDokumentowTests.Wiersze(podpisy));
			wpfy = _wysylka.Kliknij("WPF", "Lista dokumentów", "WPF", "2020");
			Assert.Equal(new[] { "XII/1/2019" }, Numery(wpfy));
			Assert.Equal("Objaśnienia WPF: zażółć gęślą jaźń", Tekst(wpfy, "XII/1/2019", "Objasnienia"));
			Assert.Equal("Uchwała w sprawie WPF", Tekst(wpfy, "XII/1/2019", "Tekst"));
			Polecenie(wpfy, "_uiWeryfikacjaPodpisuWszystkie");
			Assert.Equal("Status dokumentu nie pozwala na zarządzanie jego podpisami.", _wysylka._komunikaty.Last());
			global::Model.Uchwaly.Dokument wpfOdzyskany = new global::Model.Uchwaly.Dokument((Guid)TestServer.Wartosc("SELECT pl_ID FROM uch_Plan WHERE pl_Numer = @n", "@n", "XII/1/2019"));
			PodpisXades podpis = wpfOdzyskany.ListaPodpisow.Single();
			wpfOdzyskany.VerifySignature(podpis, true);
			Assert.Equal("Jan Skarbnik True", podpis.SubjectShort + " " + podpis.Poprawny);
			Polecenie(_wysylka._okno, "_uiOdbierz");
			Assert.Equal("Odebrano wiadomości: 0.", _wysylka._komunikaty.Last());
			Assert.Null(_blad);
		}
	}
}
