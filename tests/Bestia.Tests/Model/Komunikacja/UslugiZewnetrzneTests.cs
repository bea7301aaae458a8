using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DBWrapper.Komunikacja;
using global::Model.Administracja;
using global::Model.Common;
using global::Model.GusService;
using global::Model.Komunikacja;
using global::Model.Sprawozdania;
using Velletec.Library.DbWrapper;
using Xunit;
using Manager = DBWrapper.ACL.Manager;

namespace Bestia.Tests.Model.Komunikacja
{
	/// <summary>
	/// The jobs that call an outside service, behind the licence step of a JST, through the program's own clients
	/// against the services stand-in (stubs/Uslugi), the communication settings pointed at it.
	/// </summary>
	[Collection("Database")]
	public class UslugiZewnetrzneTests : IDisposable
	{
		private readonly SubSystemFactory _poprzedniaFabryka;
		private readonly Guid _jst;
		private readonly KomSerwSettings _ustawienia;

		public UslugiZewnetrzneTests()
		{
			BazaModelu.Ustaw();
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			_poprzedniaFabryka = LicencjaTestowa.UstawFabryke(new JstFactory());
			_jst = LicencjaTestowa.UstawJednostke(Licencja.TypJednostkiEnum.JST, "G");
			_ustawienia = TestUslugi.Ustaw();
		}

		public void Dispose()
		{
			LicencjaTestowa.UstawFabryke(_poprzedniaFabryka);
			Licencja.Reset();
			SqlCommand cmd = new SqlCommand(@"DELETE FROM ad_Uzytkownicy WHERE uz_ConstID = @jst;
				DELETE FROM ad_Jednostka WHERE jst_ConstID = @jst OR jst_JednostkaNadrzedna_jst_ID = @jst
					OR jst_ConstID IN (SELECT jo_Odbiorca_jst_ConstID FROM ad_JednostkaOdbiorca WHERE jo_Jednostka_jst_ConstID = @jst);
				DELETE FROM ad_JednostkaOdbiorca WHERE jo_Jednostka_jst_ConstID = @jst", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@jst", _jst);
			cmd.ExecuteNonQuery();
		}

		/// <summary>A saved Rb-50D of the unit for a quarter, to its disbursing unit of the grants.</summary>
		private Rb50d NoweSprawozdanie()
		{
			// The quarter and the unit's disbursing unit of the grants (a budget section it sends its data to).
			Guid dysponent = Guid.NewGuid();
			SqlCommand cmd = new SqlCommand(@"IF NOT EXISTS (SELECT * FROM sb_OkresSprawozdawczy WHERE oks_Rok = 2020 AND oks_Okres_slo_ID = @kwartal AND oks_TypOkresu_slo_ID = @typOkresu)
					INSERT INTO sb_OkresSprawozdawczy (oks_ID, oks_Rok, oks_Okres_slo_ID, oks_TypOkresu_slo_ID) VALUES (NEWID(), 2020, @kwartal, @typOkresu)
				INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_CzescBudzetowa, jst_DataOd) VALUES (@dysponent, @dysponent, N'Urząd Wojewódzki', N'85', '20000101')
				INSERT INTO ad_JednostkaOdbiorca (jo_Jednostka_jst_ConstID, jo_Odbiorca_jst_ConstID) VALUES (@jst, @dysponent)
				UPDATE ad_Jednostka SET jst_Regon = N'000123456', jst_KodGUS = N'0201011', jst_WK = N'02', jst_PK = N'01', jst_GK = N'01', jst_GT = N'1', jst_PT = N'00',
					jst_TypOdbiorcy_slo_ID = @odbiorca WHERE jst_ConstID = @jst
				SELECT oks_ID FROM sb_OkresSprawozdawczy WHERE oks_Rok = 2020 AND oks_Okres_slo_ID = @kwartal AND oks_TypOkresu_slo_ID = @typOkresu", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@odbiorca", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "JST"));
			cmd.Parameters.AddWithValue("@dysponent", dysponent);
			cmd.Parameters.AddWithValue("@jst", _jst);
			cmd.Parameters.AddWithValue("@kwartal", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "4"));
			cmd.Parameters.AddWithValue("@typOkresu", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOkresowSprawozdawczych, "OkresMF"));
			Guid okres = (Guid)cmd.ExecuteScalar();
			Manager.Acl.LoggedUser.Role.SetInheritedPrivilege(global::DBWrapper.ACL.JednostkaOrganizacyjna.Dostep, Velletec.Library.UserAccess.AclPrivilege.Allow, _jst);
			global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
			Guid typ = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-50D");
			SprawozdanieParameters parametry = new SprawozdanieParameters { Okres_ID = okres, Jst_ID = _jst, CzySprawozdanieJednostkowe = true };
			Rb50d rb = Assert.IsType<Rb50d>(Sprawozdanie.DzialajNaSprawozdaniu(new DateTime(2020, 12, 31), Guid.NewGuid(), parametry, typ, Sprawozdanie.rodzajAkcji.Podaj));
			rb.DysponentDotacjiID = dysponent;
			Assert.True(rb.ZapiszDane(), string.Join("; ", rb.ErrorList.Cast<Error>().Select(e => e.ErrorMessage)));
			return rb;
		}

		/// <summary>
		/// A disbursing unit's report put in the outbox for TREZOR (the report screen's "Wyślij ponownie") and sent
		/// as the outbox sends it (its ticket check with the communication server left aside): the report keeps the
		/// reference number and status, and the status is read back from the service.
		/// </summary>
		[Fact]
		public void Sprawozdanie_wyslane_do_Trezor_ma_numer_referencyjny_i_status_odczytany_z_uslugi()
		{
			Rb50d rb = NoweSprawozdanie();
			PaczkaKomunikacyjnaTrezor paczka = new PaczkaKomunikacyjnaTrezor("Dane sprawozdawcze dla dysponenta", rb.PodajInfoDoPaczkiTrezora(), rb.KodDokumentuTrezor, rb.CreateXmlForTrezor(_ustawienia.TrezorWysylajPodpis))
			{
				SprawozdanieId = rb.ID,
				DysponentId = rb.DysponentDotacjiID,
				DysponentNazwa = rb.DysponentNazwa.ToString(),
				DysponentSymbol = rb.DysponentSymbol.ToString(),
				TypSprawozdania = rb.GetType().ToString()
			};
			Assert.True(new IPaczkaKomWrapper(paczka).DodajDoNadawczejTrezor());
			KomunikacjaMngNoWSE komunikacja = new KomunikacjaMngNoWSE();
			string komunikaty = "";
			komunikacja.DomainDlg += (o, e) => komunikaty += e.DomainDialog.Message + "\n";
			Wyslij(komunikacja, "PaczkaKomunikacyjnaTrezor", rekord => komunikacja.WyslijWiadomoscTrezor(rekord), () => komunikaty);

			Rb50d wyslane = Assert.IsType<Rb50d>(Sprawozdanie.PodajKonkretneSprawozdanie(new DateTime(2020, 12, 31), rb.ID, (Guid)rb.TypSpr));
			Assert.Matches("^[0-9]{14}$", wyslane.NrRefTrezor.ToString());
			Assert.Equal("Przyjęty", wyslane.StatusTrezor);
			wyslane.StatusTrezor = null;
			wyslane.SprawdzStatusSprawozdaniaTrezor();
			Assert.Equal("Przyjęty", wyslane.StatusTrezor);
			Exception blad;
			Assert.True(komunikacja.TrezorTest(_ustawienia, out blad), blad?.ToString());
			Assert.True(komunikaty == "", komunikaty);
		}

		/// <summary>
		/// A report's file put in the outbox for GUS (the package screen's sending to GUS) and sent as the outbox sends
		/// it: the report gets its date of sending, and the file is on the service's list of files sent, accepted.
		/// </summary>
		[Fact]
		public void Plik_sprawozdania_wyslany_do_GUS_jest_na_liscie_plikow_uslugi()
		{
			KomunikacjaMngNoWSE komunikacja = new KomunikacjaMngNoWSE();
			string komunikaty = "";
			komunikacja.DomainDlg += (o, e) => komunikaty += e.DomainDialog.Message + "\n";
			Exception blad;
			Assert.True(komunikacja.GusTest(_ustawienia, out blad), blad?.ToString());
			Rb50d rb = NoweSprawozdanie();
			PaczkaKomunikacyjnaGus paczka = new PaczkaKomunikacyjnaGus("Dane sprawozdawcze dla GUS", rb.PodajInfoDoPaczkiGus(), rb.CreateXmlForGus())
			{
				NazwaPliku = rb.GetXMLFileName(),
				Opis = rb.GetXMLFileName() + ".zip",
				SprawozdanieId = rb.ID,
				TypSprawozdania = rb.GetType().ToString()
			};
			Assert.True(new IPaczkaKomWrapper(paczka).DodajDoNadawczejGus());
			Wyslij(komunikacja, "PaczkaKomunikacyjnaGus", rekord => komunikacja.WyslijWiadomoscGus(rekord), () => komunikaty);

			Assert.IsType<DateTime>(Sprawozdanie.PodajKonkretneSprawozdanie(new DateTime(2020, 12, 31), rb.ID, (Guid)rb.TypSpr).DataWyslaniaGus);
			var binding = new System.ServiceModel.BasicHttpBinding(System.ServiceModel.BasicHttpSecurityMode.TransportCredentialOnly);
			binding.Security.Transport.ClientCredentialType = System.ServiceModel.HttpClientCredentialType.Basic;
			TransGusClient klient = new TransGusClient(binding, new System.ServiceModel.EndpointAddress(_ustawienia.GusUrl));
			klient.ClientCredentials.UserName.UserName = _ustawienia.GusLogin;
			klient.ClientCredentials.UserName.Password = _ustawienia.GusHaslo;
			fileInfo plik = Assert.Single(klient.getFileInfos(new getFileInfos { type = gusEditionType.UPLOAD }).@return);
			Assert.Equal(paczka.NazwaPliku + ".zip", plik.fileName);
			Assert.Equal("PRZYJETY", plik.status);
			Assert.Equal(new[] { plik.fileName }, klient.getFiles(new getFiles { type = gusEditionType.UPLOAD }).@return);
		}

		/// <summary>The outbox's messages of that class sent by the given step, as the outbox sends them after its ticket check with the communication server.</summary>
		private static void Wyslij(KomunikacjaMngNoWSE komunikacja, string klasa, Func<RekordWiad, bool> wyslij, Func<string> komunikaty)
		{
			DBKomKlient skrzynka = new DBKomKlient();
			foreach (Guid id in skrzynka.PobierzGuidyWiadomosciDoWyslania())
			{
				byte[] dane;
				RekordWiad rekord = skrzynka.PobierzWiadomoscDoWyslania(id, out dane);
				if (rekord.NazwaKlasy == klasa)
					Assert.True(wyslij(rekord), komunikaty());
			}
		}

		/// <summary>
		/// An executor's package sent to the distribution service and switched on there is received by the unit:
		/// its SQL is run, it is entered in the unit's register, and the service counts the download.
		/// </summary>
		[Fact]
		public void Paczka_wykonawcy_wlaczona_na_serwisie_dystrybucyjnym_jest_odbierana_i_przetwarzana()
		{
			DateTime czas;
			Assert.True(KomunikacjaSD.Instance.PobierzCzas(out czas));
			string opis = "Paczka " + Guid.NewGuid().ToString("N");
			SqlCommand log = new SqlCommand("UPDATE kom_Konfiguracja SET kon_LogUslugi = NULL; SELECT kon_LogUslugi FROM kom_Konfiguracja", AbstractMSSQLWrapper.Connection);
			Assert.Equal(DBNull.Value, log.ExecuteScalar());
			PaczkaWykonawcySD paczka = new PaczkaWykonawcySD { Opis = opis, TekstSql = "UPDATE kom_Konfiguracja\nSET kon_LogUslugi = N'Z paczki'\nGO\n" };
			Assert.True(paczka.EksportujPaczkeNaSD());
			ListaPaczekWykonawcySD naSerwisie = new ListaPaczekWykonawcySD();
			Guid id = (Guid)naSerwisie.Tabela.Rows.Cast<DataRow>().Single(r => (string)r["dan_Opis"] == opis)["dan_ID"];
			int odebrano;
			RejestrPaczekWykonawcySD wylaczona = new RejestrPaczekWykonawcySD();
			wylaczona.Odbierz(out odebrano);
			Assert.Null(wylaczona.Tabela.Rows.Find(id));

			naSerwisie.SelectedRowsGuid = new[] { id };
			Assert.True(naSerwisie.ZmienStatusPaczki(1));
			RejestrPaczekWykonawcySD rejestr = new RejestrPaczekWykonawcySD();
			rejestr.Odbierz(out odebrano);

			Assert.True(odebrano >= 1);
			Assert.Equal(opis, rejestr.Tabela.Rows.Find(id)["paw_Opis"]);
			log.CommandText = "SELECT kon_LogUslugi FROM kom_Konfiguracja";
			Assert.Equal("Z paczki", log.ExecuteScalar());
			Assert.Equal(1L, Convert.ToInt64(new ListaPaczekWykonawcySD().Tabela.Rows.Find(id)["dan_IloscPobran"]));
		}

		/// <summary>
		/// The import of subordinate units from REGON (the units' dialog WyborParamImportuRegonAPI_JednPodlegle is
		/// not yet joined to its screen, so the model's import is run as it would run it).
		/// </summary>
		[Fact]
		public void Jednostka_podlegla_jest_importowana_z_REGON_z_nazwa_i_adresem()
		{
			SqlCommand cmd = new SqlCommand(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_Regon, jst_JednostkaNadrzedna_jst_ID, jst_DataOd)
				VALUES (NEWID(), NEWID(), N'Szkoła', N'990001010', @jst, '20000101');
				DELETE FROM ad_JednostkaRegon WHERE jor_Regon = N'990001010'", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@jst", _jst);
			cmd.ExecuteNonQuery();

			ListaJednostekRegon lista = new ListaJednostekRegon();
			string komunikaty = "";
			lista.DomainDlg += (o, e) => komunikaty += e.DomainDialog.Message + "\n";
			lista.ImportApiRegonJo(null, false, true);
			Assert.True(komunikaty == "", komunikaty);

			DataRow jednostka = Assert.Single(lista.Tabela.Select("jor_Regon = '990001010'"));
			Assert.Equal("ZESPÓŁ SZKÓŁ W GMINIE TESTOWEJ", jednostka["jor_Nazwa"]);
			Assert.Equal("9990001019", jednostka["jor_Nip"]);
			Assert.Equal("Testowo", jednostka["jor_Miejscowosc"]);
			Assert.Equal("ul. Szkolna", jednostka["jor_Ulica"]);
			Assert.Equal("12", jednostka["jor_NumerNieruchomosci"]);
			Assert.Equal("05900", jednostka["jor_KodPocztowy"]);
		}
	}
}
