using System;
using System.Collections;
using System.Data.SqlClient;
using DBWrapper.Komunikacja;
using Model.Administracja;
using Model.Common;
using Model.Komunikacja;
using Velletec.Library.DbWrapper;
using Xunit;

namespace Bestia.Tests.Model.Komunikacja
{
	/// <summary>
	/// A received package that asks to be processed: its SQL script component runs on the
	/// recipient's database and the message moves to the imported ones.
	/// </summary>
	[Collection("Database")]
	public class ImporterTests
	{
		public ImporterTests()
		{
			BazaModelu.Ustaw();
		}

		[Fact]
		public void Odebrana_paczka_ze_skryptem_zmienia_baze_i_trafia_do_zaimportowanych()
		{
			Guid konfiguracja = Guid.NewGuid();
			TestServer.Wartosc("INSERT INTO kom_Konfiguracja (kon_ID, kon_OkresSynchronizacji) VALUES (@id, 5)", konfiguracja);
			PaczkaKomunikacyjna paczka = new PaczkaKomunikacyjna("Skrypt sql", true, true, true);
			paczka.WymagajPrzetworzenia = true;
			SkryptSkladnik skrypt = new SkryptSkladnik();
			skrypt.Tekst = "UPDATE kom_Konfiguracja SET kon_OkresSynchronizacji = 15 WHERE kon_ID = '" + konfiguracja + "'\nGO";
			paczka.DodajSkladnik(skrypt);

			RekordWiad rekord = OdbierzIPrzetworz(paczka);

			Assert.Equal(15, Convert.ToInt32(TestServer.Wartosc("SELECT kon_OkresSynchronizacji FROM kom_Konfiguracja WHERE kon_ID = @id", konfiguracja)));
			Assert.Equal(Skrzynka.StatusPrzetworzona, Convert.ToInt32(TestServer.Wartosc("SELECT dn_Status FROM kom_Dane WHERE dn_ID = @id", rekord.DaneID)));
			TestServer.Wartosc("DELETE FROM kom_Konfiguracja WHERE kon_ID = @id", konfiguracja);
		}

		/// <summary>
		/// A settings package of the communication server, received by a unit that has no settings yet: processing
		/// it saves them.
		/// </summary>
		[Fact]
		public void Odebrana_paczka_ustawien_komunikacji_zapisuje_je_u_odbiorcy()
		{
			TestServer.Wartosc("DELETE FROM kom_Konfiguracja WHERE @id IS NOT NULL", Guid.Empty);
			// The sender, behind the licence step, sends to the units ticked in its unit panel.
			LicencjaTestowa.UstawJednostke(Licencja.TypJednostkiEnum.JST, "G");
			SubSystemFactory poprzednia = LicencjaTestowa.UstawFabryke(new JstFactory());
			PaczkaKomunikacyjna paczka;
			try
			{
				LicencjaTestowa.WybierzJednostkiSesji();
				KomSerwSettings ustawienia = new KomSerwSettings();
				ustawienia.Dystrybucja_SerwerKomunikacyjny = true;
				ustawienia.Url = "https://komunikacja.example/serwis";
				paczka = ustawienia.Wyslij();
			}
			finally
			{
				LicencjaTestowa.UstawFabryke(poprzednia);
			}

			RekordWiad rekord = OdbierzIPrzetworz(paczka);

			Assert.Equal("https://komunikacja.example/serwis", TestServer.Wartosc("SELECT kon_UrlSerwera FROM kom_Konfiguracja WHERE @id IS NOT NULL", Guid.Empty));
			Assert.Equal(Skrzynka.StatusPrzetworzona, Convert.ToInt32(TestServer.Wartosc("SELECT dn_Status FROM kom_Dane WHERE dn_ID = @id", rekord.DaneID)));
		}

		/// <summary>Paczka odebrana w skrzynce odbiorczej i przetworzona przez importer.</summary>
		private static RekordWiad OdbierzIPrzetworz(PaczkaKomunikacyjna paczka)
		{
			RekordWiad rekord = new RekordWiad();
			rekord.DaneID = Guid.NewGuid();
			rekord.Status = Skrzynka.StatusOdebrana;
			rekord.Nazwa = paczka.Nazwa;
			rekord.NazwaKlasy = paczka.NazwaKlasy;
			rekord.DataPrzyjscia = DateTime.Now;
			rekord.Dane = Skrzynka.ZapiszPaczke(paczka);
			rekord.Od = Guid.NewGuid();
			new DBKomKlient().ZapiszWiadomoscDoBazy(rekord);

			new Importer().PrzetworzWiadomosci(new ArrayList { rekord.DaneID }, false, false, false);
			return rekord;
		}
	}
}
