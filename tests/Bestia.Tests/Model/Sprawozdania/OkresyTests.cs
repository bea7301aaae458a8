/*
 * Each test creates its own program database, sets the licence's unit and logs in as the
 * administrator before touching periods. The first test only verifies a 2024 quarter, then adds a
 * 2025 month through the JST period list and saves it, expecting the database to count one period.
 * The second test inserts a Z1 period straight into the table. It then checks that a quarter of
 * the same year is not refused as earlier than the first period.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using Model.Administracja;
using Model.Common;
using Model.Sprawozdania;
using Velletec.Library.DbWrapper;
using Xunit;

namespace Bestia.Tests.Model.Sprawozdania
{
	/// <summary>
	/// The first reporting period of a new database, which follows no other, opens as the period list adds it.
	/// </summary>
	[Collection("Database")]
	public class OkresyTests
	{
		[Fact]
		public void Pierwszy_okres_nowej_bazy_otwiera_sie()
		{
			TestServer.CreateProgramDatabase("okresy_" + Guid.NewGuid().ToString("N"));
			SlownikHelper.Odswiez();
			LicencjaTestowa.UstawJednostke(Licencja.TypJednostkiEnum.JST, "G");
			Assert.True(global::DBWrapper.ACL.Manager.LoginUser("sysadmin", "Bestia2026!"));
			// As the program's start: subscribed to its notification channels.
			Notifier.Instance.SubscribeToAllChannels();
			// The previous factory is kept and put back in the finally block even when an
			// assertion fails.
			SubSystemFactory poprzednia = LicencjaTestowa.UstawFabryke(new JstFactory());
			try
			{
				OkresMF kwartal = new OkresMF();
				kwartal.Rok = 2024;
				kwartal.OkresSpr = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "4");
				// The joined error messages become the failure text, so a refused period shows
				// why.
				Assert.True(kwartal.WeryfikujDane(), string.Join("; ", kwartal.ErrorList.Cast<Error>().Select(e => e.ErrorMessage)));

				// Dodaj returns a base Okres, and IsType checks that the JST list makes an
				// OkresJST.
				Okres miesiac = Assert.IsType<OkresJST>(new ListaOkresowJST().Dodaj());
				miesiac.Rok = 2025;
				miesiac.OkresSpr = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.miesiace, "3");
				Assert.True(miesiac.WeryfikujDane(), string.Join("; ", miesiac.ErrorList.Cast<Error>().Select(e => e.ErrorMessage)));
				Assert.True(miesiac.ZapiszDane());
				// The quarter was verified but never saved, so the saved month is the only period
				// counted.
				Assert.Equal(1, new global::DBWrapper.Sprawozdania.DBOkres().PodajIloscOkresow());
			}
			finally
			{
				LicencjaTestowa.UstawFabryke(poprzednia);
			}
		}

		/// <summary>
		/// A JO's period of the year whose first period is "Zlikwidowane" (code Z1) is compared with that first period.
		/// </summary>
		[Fact]
		public void Okres_roku_zaczetego_okresem_Zlikwidowane_porownuje_sie_z_nim()
		{
			TestServer.CreateProgramDatabase("okresy_" + Guid.NewGuid().ToString("N"));
			SlownikHelper.Odswiez();
			LicencjaTestowa.UstawJednostke(Licencja.TypJednostkiEnum.JST, "G");
			Assert.True(global::DBWrapper.ACL.Manager.LoginUser("sysadmin", "Bestia2026!"));
			SlownikHelper sh = SlownikHelper.GetInstance();
			// The row is inserted directly, so no model check runs on this first period.
			SqlCommand cmd = new SqlCommand("INSERT INTO sb_OkresSprawozdawczy (oks_ID, oks_Rok, oks_Okres_slo_ID, oks_TypOkresu_slo_ID) VALUES (NEWID(), 2024, @okres, @typ)", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@okres", sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "Z1"));
			cmd.Parameters.AddWithValue("@typ", sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOkresowSprawozdawczych, "OkresMF"));
			cmd.ExecuteNonQuery();

			OkresSOLTENOR kwartal = new OkresSOLTENOR();
			kwartal.Rok = 2024;
			kwartal.OkresSpr = sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "4");
			kwartal.TypOkresu = sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOkresowSprawozdawczych, "OkresMF");
			// The result of WeryfikujDane is not asserted; other errors may appear, and only the
			// absence of the "earlier than the first period" message is checked.
			kwartal.WeryfikujDane();
			Assert.DoesNotContain("Nie można założyć okresu sprawozdawczego wcześniejszego niż ten który był zainicjowany jako pierwszy!",
				kwartal.ErrorList.Cast<Error>().Select(e => e.ErrorMessage));
		}
	}
}
