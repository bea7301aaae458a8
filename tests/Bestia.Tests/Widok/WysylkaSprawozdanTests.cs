using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Windows.Forms;
using Bestia.Tests.Model;
using DBWrapper.ACL;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Model.Administracja;
using Model.Common;
using Model.GusService;
using Model.Komunikacja;
using Velletec.Library.DbWrapper;
using Widok.Common;
using Xunit;
using JednostkaOrganizacyjna = Model.Administracja.JednostkaOrganizacyjna;
using KomunikacjaModelu = global::Model.Komunikacja.Komunikacja;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Sprawozdania okresu gminy wysłane z programu: MF wysyła IV kwartał gminie i RIO, gmina z paczką sprawozdań do RIO
	/// (Konfiguracja sprawozdań) i wysyłką Rb-27S do GUS w roku (Sprawozdanie-Rok) przygotowuje paczkę z listy sprawozdań
	/// paczki, wysyła ją przez serwer komunikacyjny, a kopię do GUS przez TransGUS; RIO ją odbiera. Jednostki, które bazy
	/// znają nawzajem, dystrybuuje MF z listy jednostek (rejestr gminy, jednostki dla związków), reguły z listy reguł.
	/// </summary>
	[Collection("Database")]
	public class WysylkaSprawozdanTests : IDisposable
	{
		/// <summary>Samopodpisany certyfikat drugiego podpisującego (CN=Anna Wójt, RSA 1024, hasło "test").</summary>
		internal const string PfxWojta = "MIIGEgIBAzCCBdgGCSqGSIb3DQEHAaCCBckEggXFMIIFwTCCAqcGCSqGSIb3DQEHBqCCApgwggKUAgEAMIICjQYJKoZIhvcNAQcBMBwGCiqGSIb3"
			+ "DQEMAQMwDgQIAQ1JezdLMacCAggAgIICYLojCgD48oW+wRNcisNDi99x34MUTpF5aBBzLJGOSRVBcNHOpODoJnUi9him/JH82U1ovVrgz1U86zEp"
			+ "NfAlHYzmDo3gZW+warKzr2nAHMq9SkUa5/lzisAmlLVNhxZT3pdZoWREh90caLUhyBJYaJ8xow8lS3OMTTfTI+YXeD7zyBx8EYrEsN3wwIeBToPF"
			+ "+VdN8KX+vAhPNFl6/fbVOAT9HanEEL1MDzsbh2RgPRCOMSMeham8ph/llpyVp57aKrmELJHLII3e8b0eR2TW2Q1Xazc7SQK17vFDrgwWyS7HlFcN"
			+ "dw6X8JXT6aUJyPdPguVC52pRQBcXO7bf0gBd4zjHLEbhGoiDfwOkI5tAzVOi/oEvvXFjsl6HJIwf0YaB6fYBHH64878PsITNlxcKJHzUoj5CzyNG"
			+ "PdhVXp4iJ2fW+Ryyqi3Aj8GW79ukt+cveqiGH17MgdFm0i6eEaLdjzE96SQyp05EUVGZ37Z/HtN7sz47qD9zdZeeW4POKD+CLTQEYiCavmDMw6Ii"
			+ "hm9rt4IydMkOiwr6hmVi8c8j+kGTDqSLp0Z3mLw+eeEQfK6zeOxRzFrF7G4IPE8kb198IyXHAe+hOgEsAzy0nwb/ua272hDLg28ui6e9uCjQVcJn"
			+ "efU9mlr4W1vozJQ8CBVkJ7OcXjV3OpzswxdgFgsYDWqd/9R/DItoJTaMEpApHjOKFYCm/jWPOFOu6O0zcRz2dyOicKjpu6rUv/ZRyNUHGX0p2yEG"
			+ "vQPCCfb2YQusXfo5LgZREVMCW32fbZuFCELOioR+aqxsxfBa1lyO7uMm9nBrMIIDEgYJKoZIhvcNAQcBoIIDAwSCAv8wggL7MIIC9wYLKoZIhvcN"
			+ "AQwKAQKgggKmMIICojAcBgoqhkiG9w0BDAEDMA4ECHQT0HpNjIl5AgIIAASCAoBL2/IodzqiLOJTc9DCkBBNLfqB0qtiXjqNuf2suosB9465GXuG"
			+ "fT0auHXYTU0f3DE4PuSzwueB8hFCd9GZkKn/9sQ4Io2ipeIkvXq+117PH1nRyf7S62uEx7Joj3tmjEyXbO6fipvt9W2DSffo5FDNADy8OA94GE86"
			+ "UWyyGUNvWNTOXL5v26DytBy0M27aWMJDuuWe8q/DODcEgehDgLQMgEZQ8a7qWX8LaeplsftPMreemdBo2sVQs5gxgytzGt1LBVJcPBAjyBESxpzT"
			+ "5F4X1i51F8O+6q3/V7Sks+loXNkDZabyElBbke/kUmQLK8wC7EnVg/iCUGIrxR1Sjj51jS+DkCsh/cAo9OSf1ghWFAw1PLBiOl0WFjkvQVgoBltN"
			+ "EUvurZfZ/lOXfgCHznkuie+NkgNWe2H12My/9hn9cjbtkB96N14hqzSGZe43lZQOf+C7V9sZ/J6EqEALJYGkSLOIdjFFbjMfvLmW8PAf2A4peLO3"
			+ "0fkHcCW8j+0mZgdXqFYTAOikdRjPE6j2EkOysoeEQCv6fcuI6MnSSbNp9c8Z5gLOl2mm+GTrsCK/1N7F2XdUcH8ZMWjYtlMD7v0j4tKeGnjIMez7"
			+ "d7TfQ7qqfka0OEmfBX6iHjn6cb/xK8eZXmaUW7a0Ru9Dk80dcsvM7icR3H3gRXh8oAqJp6L379vRVXN4jgsY+w/dQIYuQ47xdnF37hg7mUrUe9vC"
			+ "2xDESbulNzV9CgKMNkmi57hyzd73lhMdeDr56uwGFLuF7SmeMRsLEcO3o3j9MpqvtuO1kFJUWPgcb8Ehgw0xmEnZCzxCu71vps87UjV/jefEJVpE"
			+ "h933jHDgMIpTnMBXLH4fMT4wFwYJKoZIhvcNAQkUMQoeCABhAG4AbgBhMCMGCSqGSIb3DQEJFTEWBBS38axp5NaBedVOVuWE3S5ALeC3ijAxMCEw"
			+ "CQYFKw4DAhoFAAQU7iNY8rsDMgDe9AYXA0tOayPuM7UECKwjliu3ndt7AgIIAA==";
		internal readonly Timer _odpowiedzi = new Timer { Interval = 200 };
		internal readonly List<string> _komunikaty = new List<string>();
		private SubSystemFactory _poprzedniaFabryka;
		internal global::Bestia.MainForm _okno;
		/// <summary>Plik wskazany w oknie pliku programu (gdy podany).</summary>
		internal string _plik;
		internal readonly List<X509Certificate2> _certyfikaty = new List<X509Certificate2>();

		public WysylkaSprawozdanTests()
		{
			// Okno pliku dostaje _plik; pytania programu (MessageBox) dostają odpowiedź "Tak", pytanie o przerwanie wysyłki do GUS "Nie"; ich treść zostaje.
			_odpowiedzi.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.DialogResult == DialogResult.None).ToArray())
				{
					if (_plik != null && TestServer.OknoPliku(f, _plik))
						continue;
					FieldInfo tekst = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
					string komunikat = tekst == null ? f.Text : (string)tekst.GetValue(f);
					_komunikaty.Add(komunikat);
					f.DialogResult = komunikat.Contains("czy chcesz przerwać wysyłkę") ? DialogResult.No : DialogResult.Yes;
				}
			};
			_odpowiedzi.Start();
			_poprzedniaFabryka = LicencjaTestowa.UstawFabryke(null);
		}

		public void Dispose()
		{
			TestServer.UsunCertyfikaty(_certyfikaty);
			TestServer.Zaufane(zaufane => _certyfikaty.ForEach(zaufane.Remove));
			_okno?.Dispose();
			_odpowiedzi.Dispose();
			LicencjaTestowa.UstawFabryke(_poprzedniaFabryka);
			Licencja.Reset();
		}

		/// <summary>Jak LoginForm po kroku licencji jednostki w danej edycji, z ustawieniami usług na stand-in; potem okno główne.</summary>
		internal KomSerwSettings Otworz(Guid jednostka, Licencja.TypJednostkiEnum edycja, SubSystemFactory fabryka)
		{
			_okno?.Dispose();
			TestServer.Sql("INSERT INTO ad_Uzytkownicy (uz_ID, uz_ConstID, uz_Nazwa, uz_Typ) VALUES (NEWID(), @jst, N'Jednostka', 0)", "@jst", jednostka);
			LicencjaTestowa.Ustaw(jednostka, edycja);
			LicencjaTestowa.UstawFabryke(fabryka);
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
			LicencjaTestowa.WybierzJednostkiSesji();
			// Nadawca książki adresowej zostaje na cały proces programu; w teście jednostka licencji zmienia się.
			typeof(KsiazkaAdresowaHelper).GetField("_jednostkaNadawca", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			Notifier.Instance.SubscribeToAllChannels();
			KomSerwSettings ustawienia = TestUslugi.Ustaw();
			KomunikacjaModelu.Instance.AdresUrlChanged = true;
			_okno = new global::Bestia.MainForm();
			_okno.Show();
			Application.DoEvents();
			return ustawienia;
		}

		internal TabControl Zakladki
		{
			get { return _okno.Controls.OfType<TabControl>().Single(); }
		}

		internal Control Ekran
		{
			get { return Zakladki.SelectedTab.Controls[0]; }
		}

		internal TreeNode Wezel(string modul, params string[] sciezka)
		{
			return TestServer.Wezel(_okno, modul, sciezka);
		}

		/// <summary>Pozycja menu węzła drzewka modułu, kliknięta; zwraca ekran wybranej zakładki.</summary>
		internal Control Kliknij(string modul, string pozycjaMenu, params string[] sciezka)
		{
			return TestServer.Kliknij(_okno, modul, pozycjaMenu, sciezka);
		}

		/// <summary>Polecenie menu (ekranu albo okna głównego) kliknięte jak myszą.</summary>
		internal static void Polecenie(Control ekran, string klucz)
		{
			TestServer.Potomne(ekran).OfType<ToolStrip>().SelectMany(t => TestServer.Pozycje(t.Items)).First(p => p.Name == klucz).PerformClick();
			Application.DoEvents();
		}

		/// <summary>Wiersz siatki spełniający warunek zaznaczony jak myszą.</summary>
		internal static void Wybierz(GridEX siatka, Func<DataRow, bool> wiersz)
		{
			int pozycja = Array.FindIndex(siatka.GetRows(), w => wiersz(((DataRowView)w.DataRow).Row));
			Assert.True(pozycja >= 0);
			siatka.MoveTo(pozycja);
			Application.DoEvents();
		}

		/// <summary>
		/// Jednostka dodana na ekranie jednostek MF (Administracja / Jednostki / Lista jednostek, "Dodaj"): nazwa, typ
		/// odbiorcy, typ, kody terytorialne i REGON wpisane, odbiorca wybrany w tabeli odbiorców, zapisana; z kodem MSWiA, wpisanym
		/// po wyborze typów, przed nim niedostępnym (z odmową: najpierw bez niego, komunikat modelu, potem z nim).
		/// </summary>
		internal JednostkaOrganizacyjna JednostkaZEkranu(Control lista, string nazwa, string typOdbiorcy, string typ, string regon, string kodMSWiA = null, string odbiorca = null, bool zOdmowa = false)
		{
			Zakladki.SelectedTab = (TabPage)lista.Parent;
			TestServer.Przycisk(lista, "uiDodajButton");
			BestiaSzczegolyContentUI ekran = Assert.IsType<BestiaSzczegolyContentUI>(Ekran);
			Assert.False(TestServer.Pole(ekran, "Kod MSWiA").Enabled);
			JednostkaJOTests.Wybierz(ekran, "Typ odbiorcy", typOdbiorcy);
			JednostkaJOTests.Wybierz(ekran, "Typ", typ);
			foreach (string[] pole in new[] { new[] { "Nazwa", nazwa }, new[] { "REGON", regon }, new[] { "Kod województwa", "02" }, new[] { "Kod powiatu", "01" },
				new[] { "Kod gminy", "01" }, new[] { "Typ gminy", "1" }, new[] { "Typ powiatu", "0" }, new[] { "Kod GUS", "0201011" }, new[] { "Adresat", nazwa },
				new[] { "Kod pocztowy", "50-001" }, new[] { "Miejscowość", "Wrocław" }, new[] { "Adres", "Rynek 1" } })
				if (TestServer.Pole(ekran, pole[0]).Enabled)
					TestServer.Wpisz(ekran, pole[0], pole[1]);
			TestServer.Dostepne<DateTimePicker>(ekran, "Data od").Value = new DateTime(2020, 1, 1);
			if (odbiorca != null)
			{
				DataGridView odbiorcy = TestServer.Potomne(ekran).OfType<DataGridView>().Single();
				Polecenie(ekran, "_uiDodajWiersz");
				odbiorcy.CurrentCell = odbiorcy.Rows[odbiorcy.CurrentCell.RowIndex].Cells["jst_ConstID"];
				Assert.True(odbiorcy.BeginEdit(true));
				ComboBox wybor = (ComboBox)odbiorcy.EditingControl;
				wybor.SelectedIndex = wybor.FindStringExact(odbiorca);
			}
			if (kodMSWiA != null && !zOdmowa)
				TestServer.Wpisz(ekran, "Kod MSWiA", kodMSWiA);
			Polecenie(ekran, "_uiZapisz");
			JednostkaOrganizacyjna jednostka = (JednostkaOrganizacyjna)ekran.Element;
			if (kodMSWiA != null && zOdmowa)
			{
				Assert.Equal(new[] { "Podaj kod MSWiA" }, jednostka.ErrorList.Cast<Error>().Select(b => b.ErrorMessage));
				TestServer.Wpisz(ekran, "Kod MSWiA", kodMSWiA);
				Polecenie(ekran, "_uiZapisz");
			}
			Assert.True(jednostka.ErrorList.Count == 0, string.Join("; ", jednostka.ErrorList.Cast<Error>().Select(b => b.ErrorMessage)));
			return jednostka;
		}

		/// <summary>
		/// Konfiguracja sprawozdań jednostki: paczka sprawozdań okresów MF o podanej nazwie do podanego typu odbiorcy ("Paczki
		/// sprawozdań" > "Dodaj") i podane typy sprawozdań kwartału w niej, jej pozycją listy paczek ("Sprawozdanie-Okres" > "Edytuj").
		/// </summary>
		internal void Paczka(string nazwa, string typOdbiorcy, string pozycjaPaczki, Guid kwartal, params Guid[] typy)
		{
			SlownikHelper slowniki = SlownikHelper.GetInstance();
			TestServer.Przycisk(Kliknij("Administracja", "Lista", "Konfiguracja sprawozdań", "Paczki sprawozdań"), "uiDodajButton");
			Control paczka = Ekran;
			TestServer.Kontrolka<MultiColumnCombo>(paczka, "_uiTypOkresuMultiColumnCombo").Value = slowniki.PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOkresowSprawozdawczych, "OkresMF");
			paczka.Controls.Find("_uiNazwaEditBox", true)[0].Text = nazwa;
			TestServer.Kontrolka<NumericEditBox>(paczka, "_uiWartoscBitowaNumericEditBox").Value = 1L;
			TestServer.Zaznacz(paczka, "_uiTypOdbiorcyAttributeViewerControl", typOdbiorcy);
			TestServer.Przycisk(paczka, "uiOKButton");
			Control definicje = Kliknij("Administracja", "Lista", "Konfiguracja sprawozdań", "Sprawozdanie-Okres");
			foreach (Guid typ in typy)
			{
				Zakladki.SelectedTab = (TabPage)definicje.Parent;
				Wybierz(TestServer.Siatka(definicje), w => typ.Equals(w["so_TypSprawozdania_slo_ID"]) && kwartal.Equals(w["so_Okres_slo_ID"]));
				TestServer.Przycisk(definicje, "uiEdytujButton");
				TestServer.Zaznacz(Ekran, "_uiPaczkiAttributeViewerControl", pozycjaPaczki);
				TestServer.Przycisk(Ekran, "uiOKButton");
			}
		}

		/// <summary>Paczka sprawozdań IV kwartału do RIO i Rb-27S IV kwartału w niej.</summary>
		internal void PaczkaDoRIO(Guid rb27s, Guid kwartal)
		{
			Paczka("Sprawozdania budżetowe", "RIO", "Sprawozdania budżetowe JST", kwartal, rb27s);
		}

		/// <summary>
		/// MF dodaje na ekranie jednostek RIO i gminę z RIO w tabeli odbiorców, a z zaznaczoną gminą "Przygotuj do
		/// dystrybucji" daje paczkę jej rejestru; Komunikacja > "Wyślij". Z odmowami: z listy jednostek bez zaznaczonej
		/// jednostki MF dostaje komunikat ekranu, a RIO bez kodu MSWiA się nie zapisuje.
		/// </summary>
		internal JednostkaOrganizacyjna RejestrGminyZMF(Guid ministerstwo, bool zOdmowami, out JednostkaOrganizacyjna rio)
		{
			TestServer.CreateProgramDatabase("mf_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			TestServer.Jednostka(ministerstwo, "Ministerstwo Finansów", "DFST MF");
			Otworz(ministerstwo, Licencja.TypJednostkiEnum.MF, new MfFactory());
			Control lista = Kliknij("Administracja", "Lista jednostek", "Jednostki");
			if (zOdmowami)
			{
				Polecenie(lista, "_uiWyslijListe,PrzygotujDoWyslania");
				Assert.Equal("Nie zaznaczono żadnego wiersza.", _komunikaty.Last());
				Assert.Same(lista, Ekran);
			}
			rio = JednostkaZEkranu(lista, "Regionalna Izba Obrachunkowa we Wrocławiu", "RIO", "RIO", "000123493", "0264", zOdmowa: zOdmowami);
			Assert.Equal("0264", TestServer.Wartosc("SELECT jst_KodMSWiA FROM ad_Jednostka WHERE jst_ID = @id", rio.ID));
			JednostkaOrganizacyjna gmina = JednostkaZEkranu(lista, "Gmina testowa", "JST", "G", "000123470", odbiorca: "Regionalna Izba Obrachunkowa we Wrocławiu");
			Assert.Equal(rio.ConstID, TestServer.Wartosc("SELECT jo_Odbiorca_jst_ConstID FROM ad_JednostkaOdbiorca WHERE jo_Jednostka_jst_ConstID = @id", gmina.ConstID));
			Zakladki.SelectedTab = (TabPage)lista.Parent;
			Wybierz(TestServer.Siatka(lista), w => gmina.ConstID.Equals(w["jst_ConstID"]));
			Polecenie(lista, "_uiWyslijListe,PrzygotujDoWyslania");
			TestServer.Przycisk(Ekran, "_uiDoNadawczejButton");
			Polecenie(_okno, "_uiWyslij");
			Assert.Equal("Wysłano wiadomości: 1.", _komunikaty.Last());
			return gmina;
		}

		/// <summary>MF: kwartał roku (2025) dodany na liście okresów i wysłany jednostkom zaznaczonym w panelu (Komunikacja > "Wyślij").</summary>
		internal void KwartalZMF(Guid kwartal, int rok = 2025)
		{
			Control okresy = Kliknij("Sprawozdania", "Lista okresów sprawozdawczych", "Wszystko");
			TestServer.Przycisk(okresy, "uiDodajButton");
			TestServer.Kontrolka<IntegerUpDown>(Ekran, "_uiRokIntegerUpDown").Value = rok;
			TestServer.Kontrolka<Janus.Windows.EditControls.UIComboBox>(Ekran, "_uiOkresComboBox").SelectedValue = kwartal;
			TestServer.Przycisk(Ekran, "uiOKButton");
			Wybierz(TestServer.Siatka(okresy), w => Convert.ToInt32(w["oks_Rok"]) == rok);
			Polecenie(okresy, "_uiWyslijListe,Wyslij");
			TestServer.Przycisk(Ekran, "_uiDoNadawczejButton");
			Polecenie(_okno, "_uiWyslij");
			Assert.Equal("Wysłano wiadomości: 1.", _komunikaty.Last());
		}

		/// <summary>
		/// MF wysyła rejestr gminy i IV kwartał 2025 gminie i RIO; gmina (RIO jej odbiorcą w rejestrze) odbiera je. "Przygotuj do
		/// wysłania" listy sprawozdań paczki bez sprawozdania "Do wysłania" daje paczkę bez sprawozdań (słowniki i informacje o
		/// jednostce); Rb-27S gminy, w statusie "Do wysłania" ustawionym na jego ekranie, idzie "Przygotuj do wysłania" na
		/// ekran paczki, do skrzynki nadawczej i przez Komunikacja > "Wyślij" do RIO, kopia do GUS na listę TransGUS;
		/// niepodpisane sprawozdanie program wysyła po pytaniu. RIO odbiera sprawozdanie gminy.
		/// </summary>
		[Fact]
		public void Gmina_wysyla_sprawozdania_okresu_do_RIO_a_kopie_do_GUS()
		{
			JednostkaOrganizacyjna jednostka = RejestrGminyZMF(Guid.NewGuid(), false, out JednostkaOrganizacyjna rioMF);
			Guid gmina = jednostka.ConstID, wersja = jednostka.ID, rio = rioMF.ConstID;
			jstSelector.GetInstance().ZaznaczJednostki(new[] { wersja, rioMF.ID });
			SlownikHelper slowniki = SlownikHelper.GetInstance();
			Guid rb27s = slowniki.PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27s"), kwartal = slowniki.PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "4");
			KwartalZMF(kwartal);

			TestServer.CreateProgramDatabase("jst_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			TestServer.Jednostka(wersja, "Gmina testowa", "JST", gmina);
			TestServer.Jednostka(rio, "Regionalna Izba Obrachunkowa", "RIO");
			KomSerwSettings ustawienia = Otworz(gmina, Licencja.TypJednostkiEnum.JST, new JstFactory());
			PaczkaDoRIO(rb27s, kwartal);
			Control lata = Kliknij("Administracja", "Lista", "Konfiguracja sprawozdań", "Sprawozdanie-Rok");
			Wybierz(TestServer.Siatka(lata), w => rb27s.Equals(w["sr_TypSprawozdania_slo_ID"]));
			TestServer.Przycisk(lata, "uiEdytujButton");
			TestServer.Kontrolka<Janus.Windows.EditControls.UICheckBox>(Ekran, "uiCheckBoxWysylkaDoGUS").Checked = true;
			TestServer.Przycisk(Ekran, "uiOKButton");
			Polecenie(_okno, "_uiOdbierz");
			Assert.Equal("Odebrano wiadomości: 2.", _komunikaty.Last());

			Control lista = Kliknij("Sprawozdania", "Lista sprawozdań", "Wszystko", "2025", "IV Kwartał", "Sprawozdania budżetowe");
			Polecenie(lista, "_uiPrzygotujDoWyslania");
			Assert.Equal(new[] { "Słownik jednostek organizacyjnych", "Okresy rachunkowe jednostek", "Informacje o jednostce" },
				TestServer.Siatka(Ekran, "_uiPodgladGrid").GetRows().Select(w => w.GetValue("Nazwa")));
			TestServer.Przycisk(Ekran, "uiZamknijButton");
			Wybierz(TestServer.Siatka(lista), w => gmina.Equals(w["spr_jst_ConstID"]) && rb27s.Equals(w["spr_TypSprawozdania_slo_ID"]) && (bool)w["spr_Jednostkowe"]);
			Guid sprawozdanie = (Guid)((DataRowView)TestServer.Siatka(lista).GetRow().DataRow)["spr_ID"];
			TestServer.Przycisk(lista, "uiEdytujButton");
			Control ekran = Ekran;
			GridEX statusy = TestServer.Siatka(ekran, "_uiCechyGrid");
			Wybierz(statusy, w => (string)w["slo_Kod"] == "DoWyslania");
			statusy.SetValue("Zaznacz", true);
			Assert.True(statusy.UpdateData());
			Application.DoEvents();
			Assert.Contains("Ustawienie tego status wymaga zapisania sprawozdania. Czy chcesz zapisać sprawozdanie teraz?", _komunikaty);
			Zakladki.SelectedTab = Zakladki.TabPages.Cast<TabPage>().Single(t => t.Controls[0] == lista);
			Polecenie(lista, "_uiPrzygotujDoWyslania");
			Assert.Contains(_komunikaty, k => k.Contains("nie jest podpisane elektronicznie."));
			Control paczka = Ekran;
			Assert.Equal("PaczkaKomunikacyjnaContent", paczka.GetType().Name);
			TestServer.Przycisk(paczka, "_uiDoNadawczejButton");
			Polecenie(_okno, "_uiWyslij");
			Assert.Equal("Wysłano wiadomości: 1.", _komunikaty.Last());

			Assert.Contains("Dane sprawozdawcze dla GUS zostały wysłane", _komunikaty);
			Assert.Equal("Wyslane", TestServer.Wartosc("SELECT slo_Kod FROM sb_Sprawozdanie INNER JOIN ad_Slownik ON slo_ID = spr_Status_slo_ID WHERE spr_ID = @id", sprawozdanie));
			Assert.IsType<DateTime>(TestServer.Wartosc("SELECT spr_DataWyslaniaGus FROM sb_Sprawozdanie WHERE spr_ID = @id", sprawozdanie));
			string plikGus = global::Model.Sprawozdania.Sprawozdanie.PodajKonkretneSprawozdanie(new DateTime(2025, 12, 31), sprawozdanie, rb27s).GetXMLFileName() + ".zip";
			var binding = new System.ServiceModel.BasicHttpBinding(System.ServiceModel.BasicHttpSecurityMode.TransportCredentialOnly);
			binding.Security.Transport.ClientCredentialType = System.ServiceModel.HttpClientCredentialType.Basic;
			TransGusClient klient = new TransGusClient(binding, new System.ServiceModel.EndpointAddress(ustawienia.GusUrl));
			klient.ClientCredentials.UserName.UserName = ustawienia.GusLogin;
			klient.ClientCredentials.UserName.Password = ustawienia.GusHaslo;
			// Poza kontekstem synchronizacji okna (kanał HTTP Mono kończyłby wywołanie przez wątek okna, który na nie czeka).
			fileInfo plik = Assert.Single(Task.Run(() => klient.getFileInfos(new getFileInfos { type = gusEditionType.UPLOAD }).@return).Result);
			Assert.Equal(plikGus, plik.fileName);
			Assert.Equal("PRZYJETY", plik.status);

			TestServer.CreateProgramDatabase("rio_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			TestServer.Jednostka(rio, "Regionalna Izba Obrachunkowa", "RIO");
			Otworz(rio, Licencja.TypJednostkiEnum.RIO, new RioFactory());
			PaczkaDoRIO(rb27s, kwartal);
			Polecenie(_okno, "_uiOdbierz");
			Assert.Equal("Odebrano wiadomości: 3.", _komunikaty.Last());
			Control odebrane = Kliknij("Komunikacja", "Pokaż skrzynkę", "Skrzynka odbiorcza");
			Wybierz(TestServer.Siatka(odebrane), w => ((string)w["dn_Opis"]).Contains("Gmina testowa"));
			Polecenie(odebrane, "_uiPrzetworz");
			Assert.Equal(gmina, TestServer.Wartosc("SELECT spr_jst_ConstID FROM sb_Sprawozdanie WHERE spr_ID = @id", sprawozdanie));
		}

		/// <summary>
		/// Rejestr gminy z MF: gmina (jej wiersz z kroku licencji, o identyfikatorach MF, a RIO z jej słownika jednostek)
		/// po Komunikacja > "Odbierz" ma swoją jednostkę z danymi MF i RIO za odbiorcę; dodaje szkołę z danymi z REGON
		/// (Edycja > Kreatory) i wysyła z listy jednostek ("Przygotuj do dystrybucji") swoje jednostki do RIO. RIO po
		/// "Odbierz" ma jednostkę gminy z jej odbiorcą, a po "Przetwórz" paczki gminy w skrzynce odbiorczej jej szkołę.
		/// </summary>
		[Fact]
		public void MF_wysyla_rejestr_gminy_gminie_i_RIO_a_gmina_swoje_jednostki_do_RIO()
		{
			JednostkaOrganizacyjna gmina = RejestrGminyZMF(Guid.NewGuid(), true, out JednostkaOrganizacyjna rioMF);
			Guid rio = rioMF.ConstID;

			TestServer.CreateProgramDatabase("jst_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			TestServer.Jednostka(gmina.ID, "Gmina testowa", "JST", gmina.ConstID);
			TestServer.Jednostka(rio, "Regionalna Izba Obrachunkowa", "RIO");
			Otworz(gmina.ConstID, Licencja.TypJednostkiEnum.JST, new JstFactory());
			Polecenie(_okno, "_uiOdbierz");
			Assert.Equal("Odebrano wiadomości: 1.", _komunikaty.Last());
			Assert.Equal("000123470", TestServer.Wartosc("SELECT jst_Regon FROM ad_Jednostka WHERE jst_ConstID = @id", gmina.ConstID));
			Assert.Equal(1, TestServer.Wartosc("SELECT COUNT(*) FROM ad_Jednostka WHERE jst_ConstID = @id", gmina.ConstID));
			Assert.Equal(rio, TestServer.Wartosc("SELECT jo_Odbiorca_jst_ConstID FROM ad_JednostkaOdbiorca WHERE jo_Jednostka_jst_ConstID = @id", gmina.ConstID));
			Control lista = Kliknij("Administracja", "Lista jednostek", "Jednostki");
			TestServer.Przycisk(lista, "uiDodajButton");
			BestiaSzczegolyContentUI szkola = Assert.IsType<BestiaSzczegolyContentUI>(Ekran);
			ComboBox typ = TestServer.Dostepne<ComboBox>(szkola, "Typ");
			typ.SelectedIndex = typ.FindStringExact("JB");
			TestServer.Wpisz(szkola, "REGON", "990001010");
			Polecenie(szkola, "_uiKreator,Model.Administracja.Kreatory.PobierzDaneJednostkiZAPIRegonKreator");
			Polecenie(szkola, "_uiZapisz");
			Zakladki.SelectedTab = (TabPage)lista.Parent;
			Wybierz(TestServer.Siatka(lista), w => gmina.ConstID.Equals(w["jst_ConstID"]));
			Polecenie(lista, "_uiWyslijListe,PrzygotujDoWyslania");
			TestServer.Przycisk(Ekran, "_uiDoNadawczejButton");
			Polecenie(_okno, "_uiWyslij");
			Assert.Equal("Wysłano wiadomości: 1.", _komunikaty.Last());

			TestServer.CreateProgramDatabase("rio_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			TestServer.Jednostka(rio, "Regionalna Izba Obrachunkowa", "RIO");
			Otworz(rio, Licencja.TypJednostkiEnum.RIO, new RioFactory());
			Polecenie(_okno, "_uiOdbierz");
			Assert.Equal("Odebrano wiadomości: 2.", _komunikaty.Last());
			Control odebrane = Kliknij("Komunikacja", "Pokaż skrzynkę", "Skrzynka odbiorcza");
			Wybierz(TestServer.Siatka(odebrane), w => (string)w["dn_Opis"] == "Aktualizacja słownika jednostek podległych JST");
			Polecenie(odebrane, "_uiPrzetworz");
			Assert.Equal("Gmina testowa", TestServer.Wartosc("SELECT jst_Nazwa FROM ad_Jednostka WHERE jst_ID = @id", gmina.ID));
			Assert.Equal(gmina.ConstID, TestServer.Wartosc("SELECT jst_ConstID FROM ad_Jednostka WHERE jst_ID = @id", gmina.ID));
			Assert.Equal(rio, TestServer.Wartosc("SELECT jo_Odbiorca_jst_ConstID FROM ad_JednostkaOdbiorca WHERE jo_Jednostka_jst_ConstID = @id", gmina.ConstID));
			Assert.Equal("ZESPÓŁ SZKÓŁ W GMINIE TESTOWEJ", TestServer.Wartosc("SELECT jst_Nazwa FROM ad_Jednostka WHERE jst_ID = @id", szkola.Element.ID));
			Assert.Equal(gmina.ConstID, TestServer.Wartosc("SELECT jst_JednostkaNadrzedna_jst_ID FROM ad_Jednostka WHERE jst_ID = @id", szkola.Element.ID));
		}

		/// <summary>
		/// MF dystrybuuje z listy jednostek jednostki JST związkom ("Przygotuj do dystrybucji do związków"; związek gmin
		/// dodany na ekranie jednostek), a z listy reguł kontrolnych swoje reguły jednostkom zaznaczonym w panelu
		/// ("Przygotuj do dystrybucji"): po Komunikacja > "Odbierz" związek ma jednostkę gminy, a gmina regułę MF.
		/// </summary>
		[Fact]
		public void MF_dystrybuuje_jednostki_zwiazkom_a_reguly_kontrolne_zaznaczonym_jednostkom()
		{
			Guid ministerstwo = Guid.NewGuid();
			TestServer.CreateProgramDatabase("mf_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			TestServer.Jednostka(ministerstwo, "Ministerstwo Finansów", "DFST MF");
			Otworz(ministerstwo, Licencja.TypJednostkiEnum.MF, new MfFactory());
			Control lista = Kliknij("Administracja", "Lista jednostek", "Jednostki");
			JednostkaOrganizacyjna gmina = JednostkaZEkranu(lista, "Gmina testowa", "JST", "G", "000123470");
			JednostkaOrganizacyjna zwiazek = JednostkaZEkranu(lista, "Związek gmin", "JST", "Z", "000123487");
			Zakladki.SelectedTab = (TabPage)lista.Parent;
			Polecenie(lista, "_uiWyslijListe,PrzygotujDoWyslaniaDoZwiazkow");
			TestServer.Przycisk(Ekran, "_uiDoNadawczejButton");

			Control reguly = Kliknij("Administracja", "Lista reguł kontrolnych", "Reguły kontrolne", "rb27s");
			TestServer.Przycisk(reguly, "uiDodajButton");
			Control regula = Ekran;
			TestServer.Wpisz(regula, "Nazwa", "Dochody nieujemne");
			foreach (string[] wybor in new[] { new[] { "Kategoria", "Reguły rachunkowe" }, new[] { "Status", "Aktywna" }, new[] { "Typ wyniku", "Blad" } })
			{
				ComboBox pole = TestServer.Dostepne<ComboBox>(regula, wybor[0]);
				pole.SelectedIndex = pole.FindStringExact(wybor[1]);
			}
			TestServer.Wpisz(regula, "Algorytm", "return;");
			Polecenie(regula, "_uiZapisz");
			Zakladki.SelectedTab = (TabPage)reguly.Parent;
			jstSelector.GetInstance().ZaznaczJednostki(new[] { gmina.ID });
			Polecenie(reguly, "_uiWyslijListe,PrzygotujDoWyslania");
			TestServer.Przycisk(Ekran, "_uiDoNadawczejButton");
			Polecenie(_okno, "_uiWyslij");
			Assert.Equal("Wysłano wiadomości: 2.", _komunikaty.Last());

			TestServer.CreateProgramDatabase("z_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			TestServer.Jednostka(zwiazek.ID, "Związek gmin", "JST", zwiazek.ConstID);
			Otworz(zwiazek.ConstID, Licencja.TypJednostkiEnum.JST, new JstFactory());
			Polecenie(_okno, "_uiOdbierz");
			Assert.Equal("Gmina testowa", TestServer.Wartosc("SELECT jst_Nazwa FROM ad_Jednostka WHERE jst_ConstID = @id", gmina.ConstID));

			TestServer.CreateProgramDatabase("jst_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			TestServer.Jednostka(gmina.ID, "Gmina testowa", "JST", gmina.ConstID);
			Otworz(gmina.ConstID, Licencja.TypJednostkiEnum.JST, new JstFactory());
			Polecenie(_okno, "_uiOdbierz");
			Assert.Equal("Odebrano wiadomości: 1.", _komunikaty.Last());
			Assert.Equal("return;", TestServer.Wartosc("SELECT rk_Algorytm FROM ad_RegulaKontrolna WHERE rk_ID = @id", ((BestiaDetailedContent)regula).Element.ID));
		}

		/// <summary>
		/// Gmina z rejestrem i IV kwartałem 2025 od MF dodaje na ekranie jednostek szkołę (JB) i zakład (ZB);
		/// "Uzupełnij sprawozdania" daje im Rb-27S i Rb-30S. Umiejscowienie podpisów wybrane na ekranie sprawozdania: Rb-27S
		/// szkoły z pozycją i "Nie zdecydowano" nie dostaje "Do wysłania" (komunikat, nic nie zapisane), z "Nie" dostaje. Rb-30S
		/// zakładu z "Tak" bez podpisów się nie zapisuje; w "Do podpisu" podpisują je na jego ekranie dwie osoby, co pokazuje
		/// "Tak", i idzie "Do wysłania". Oba idą w paczce gminy do RIO, która je odbiera i przetwarza z jednostkami z tej
		/// samej paczki (bez wcześniejszej listy jednostek): jednostki, kwota, podpisy.
		/// </summary>
		[Fact]
		public void Jednostki_gminy_wysylaja_sprawozdania_do_RIO_z_umiejscowieniem_podpisow_wybranym_na_ekranie()
		{
			JednostkaOrganizacyjna gmina = RejestrGminyZMF(Guid.NewGuid(), false, out JednostkaOrganizacyjna rio);
			jstSelector.GetInstance().ZaznaczJednostki(new[] { gmina.ID, rio.ID });
			SlownikHelper slowniki = SlownikHelper.GetInstance();
			Guid kwartal = slowniki.PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "4");
			Guid[] typy = { slowniki.PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27s"), slowniki.PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-30s") };
			KwartalZMF(kwartal);

			TestServer.CreateProgramDatabase("jst_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			TestServer.Jednostka(gmina.ID, "Gmina testowa", "JST", gmina.ConstID);
			TestServer.Jednostka(rio.ConstID, "Regionalna Izba Obrachunkowa", "RIO");
			Otworz(gmina.ConstID, Licencja.TypJednostkiEnum.JST, new JstFactory());
			Paczka("Sprawozdania budżetowe", "RIO", "Sprawozdania budżetowe JST", kwartal, typy);
			Polecenie(_okno, "_uiOdbierz");
			Control jednostki = Kliknij("Administracja", "Lista jednostek", "Jednostki");
			var podlegle = new List<JednostkaOrganizacyjna>();
			foreach (string[] jednostka in new[] { new[] { "JB", "990001010" }, new[] { "ZB", "990001027" } })
			{
				Zakladki.SelectedTab = (TabPage)jednostki.Parent;
				TestServer.Przycisk(jednostki, "uiDodajButton");
				Control ekran = Ekran;
				ComboBox typ = TestServer.Dostepne<ComboBox>(ekran, "Typ");
				typ.SelectedIndex = typ.FindStringExact(jednostka[0]);
				TestServer.Wpisz(ekran, "REGON", jednostka[1]);
				Polecenie(ekran, "_uiKreator,Model.Administracja.Kreatory.PobierzDaneJednostkiZAPIRegonKreator");
				Polecenie(ekran, "_uiZapisz");
				podlegle.Add((JednostkaOrganizacyjna)((BestiaDetailedContent)ekran).Element);
			}
			jstSelector.GetInstance().ZaznaczJednostki(new[] { gmina.ID, podlegle[0].ID, podlegle[1].ID });
			Control lista = Kliknij("Sprawozdania", "Uzupełnij sprawozdania", "Wszystko", "2025", "IV Kwartał");
			var ekrany = new Control[2];
			for (int i = 0; i < 2; i++)
			{
				Zakladki.SelectedTab = (TabPage)lista.Parent;
				Wybierz(TestServer.Siatka(lista), w => podlegle[i].ConstID.Equals(w["spr_jst_ConstID"]) && typy[i].Equals(w["spr_TypSprawozdania_slo_ID"]));
				TestServer.Przycisk(lista, "uiEdytujButton");
				ekrany[i] = Ekran;
			}
			Guid[] id = ekrany.Select(e => ((BestiaDetailedContent)e).Element.ID).ToArray();
			Func<Guid, string> zapisane = s => (string)TestServer.Wartosc(@"SELECT ISNULL(CONVERT(nvarchar(1), spr_PodpisyWSystemie), '-') + ' ' + slo_Kod FROM sb_Sprawozdanie
				INNER JOIN ad_Slownik ON slo_ID = spr_Status_slo_ID WHERE spr_ID = @id", s);
			Func<Control, Janus.Windows.EditControls.UIComboBox> umiejscowienie = e => TestServer.Kontrolka<Janus.Windows.EditControls.UIComboBox>(e, "_uiUmiejscowieniePodpisowCombo");
			Action<Control, string> wybierz = (e, pozycja) => umiejscowienie(e).SelectedIndex = umiejscowienie(e).FindStringExact(pozycja);

			Control rb27s = ekrany[0];
			Zakladki.SelectedTab = (TabPage)rb27s.Parent;
			Assert.Equal("Nie zdecydowano", umiejscowienie(rb27s).Text);
			JednostkaJOTests.DodajPozycje(rb27s, "rb27s", "DW", "756 75621 001 0 2000 1500,50");
			Polecenie(rb27s, "_uiZapisz");
			JednostkaJOTests.Status(rb27s, "DoWyslania");
			Assert.Equal("Nie można zaznaczyć tego statusu ponieważ nie wybrano w sprawozdaniu umiejscowienia podpisów elektronicznych.", _komunikaty.Last());
			Assert.Equal("- WTrakcieSporzadzania", zapisane(id[0]));
			wybierz(rb27s, "Nie");
			Polecenie(rb27s, "_uiZapisz");
			Assert.Equal("0 WTrakcieSporzadzania", zapisane(id[0]));
			JednostkaJOTests.Status(rb27s, "DoWyslania");
			Assert.Equal("0 DoWyslania", zapisane(id[0]));

			Control rb30s = ekrany[1];
			Zakladki.SelectedTab = (TabPage)rb30s.Parent;
			wybierz(rb30s, "Tak");
			Polecenie(rb30s, "_uiZapisz");
			Assert.Contains("Nie można ustawić umiejscowienia podpisow na 'Podpisy w systemie' ponieważ ilość podpisów jest zbyt mała!",
				((BestiaDetailedContent)rb30s).Element.ErrorList.Cast<Error>().Select(b => b.ErrorMessage));
			Assert.Equal("- WTrakcieSporzadzania", zapisane(id[1]));
			wybierz(rb30s, "Nie zdecydowano");
			Polecenie(rb30s, "_uiZapisz");
			JednostkaJOTests.Status(rb30s, "DoPodpisu");
			Assert.Equal("- DoPodpisu", zapisane(id[1]));
			_certyfikaty.Add(TestServer.DodajCertyfikat(SprawozdaniaPoleceniaTests.PfxSkarbnika));
			_certyfikaty.Add(TestServer.DodajCertyfikat(PfxWojta));
			TestServer.Podpisz(rb30s, _certyfikaty[0], _odpowiedzi);
			Assert.Equal("Nie zdecydowano", umiejscowienie(rb30s).Text);
			TestServer.Podpisz(rb30s, _certyfikaty[1], _odpowiedzi, "Kierownik Jednostki");
			Assert.Equal("Tak", umiejscowienie(rb30s).Text);
			JednostkaJOTests.Status(rb30s, "DoWyslania");
			Polecenie(rb30s, "_uiZapisz");
			Assert.Equal("1 DoWyslania", zapisane(id[1]));

			Polecenie(Kliknij("Sprawozdania", "Lista sprawozdań", "Wszystko", "2025", "IV Kwartał", "Sprawozdania budżetowe"), "_uiPrzygotujDoWyslania");
			TestServer.Przycisk(Ekran, "_uiDoNadawczejButton");
			Polecenie(_okno, "_uiWyslij");
			Assert.Equal("Wysłano wiadomości: 1.", _komunikaty.Last());
			Assert.Equal(new[] { "0 Wyslane", "1 Wyslane" }, id.Select(zapisane));

			TestServer.CreateProgramDatabase("rio_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			TestServer.Jednostka(rio.ConstID, "Regionalna Izba Obrachunkowa", "RIO");
			Otworz(rio.ConstID, Licencja.TypJednostkiEnum.RIO, new RioFactory());
			Paczka("Sprawozdania budżetowe", "RIO", "Sprawozdania budżetowe JST", kwartal, typy);
			Polecenie(_okno, "_uiOdbierz");
			Assert.Equal("Odebrano wiadomości: 3.", _komunikaty.Last());
			Control odebrane = Kliknij("Komunikacja", "Pokaż skrzynkę", "Skrzynka odbiorcza");
			Wybierz(TestServer.Siatka(odebrane), w => (string)w["dn_Opis"] == "Sprawozdania budżetowe IV Kwartał 2025  -  0201011 Gmina testowa");
			Polecenie(odebrane, "_uiPrzetworz");
			Assert.Equal(new object[] { podlegle[0].ConstID, podlegle[1].ConstID }, id.Select(s => TestServer.Wartosc("SELECT jst_ConstID FROM sb_Sprawozdanie INNER JOIN ad_Jednostka ON jst_ID = spr_jst_ID WHERE spr_ID = @id", s)));
			Assert.Equal(1500.5m, TestServer.Wartosc("SELECT SUM(rb27s_DW) FROM sb_Rb27s WHERE rb27s_spr_ID = @id", id[0]));
			Assert.Equal(2, TestServer.Wartosc("SELECT COUNT(*) FROM ad_PodpisXades WHERE pxs_Sprawozdanie_spr_ID = @id", id[1]));
		}
	}
}
