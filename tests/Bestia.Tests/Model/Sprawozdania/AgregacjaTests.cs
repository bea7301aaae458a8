/*
 * Builds a fresh program database and logs in. It adds a commune and two budget units, a quarter,
 * two unit Rb-Z and two unit Rb-27S reports, and an empty summary of each form for the commune. It
 * then runs the report list's aggregation for that quarter and reads both summaries back. The
 * licence's unit and subsystem factory are process-wide, so the previous factory is restored in a
 * finally block even when an assertion fails.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Model.Administracja;
using Model.Common;
using Model.Sprawozdania;
using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess;
using Xunit;
using NameFactory = DBWrapper.NameFactory;

namespace Bestia.Tests.Model.Sprawozdania
{
	/// <summary>
	/// The report list's aggregation: the Rb-27S of two units, ready to be signed, summed into the commune's
	/// summary Rb-27S of the quarter, which keeps which reports it took; in the summary Rb-Z a contract's amount
	/// that only one unit filled in is kept.
	/// </summary>
	[Collection("Database")]
	public class AgregacjaTests
	{
		[Fact]
		public void Rb27s_dwoch_jednostek_sumuja_sie_w_zbiorczym()
		{
			// A uniquely named database per run keeps rows of other tests out of the sums.
			TestServer.CreateProgramDatabase("agregacja_" + Guid.NewGuid().ToString("N"));
			SlownikHelper.Odswiez();
			Guid gmina = LicencjaTestowa.UstawJednostke(Licencja.TypJednostkiEnum.JST, "G");
			SubSystemFactory poprzednia = LicencjaTestowa.UstawFabryke(new JstFactory());
			try
			{
				Assert.True(global::DBWrapper.ACL.Manager.LoginUser("sysadmin", "Bestia2026!"));
				Notifier.Instance.SubscribeToAllChannels();
				SlownikHelper sh = SlownikHelper.GetInstance();
				Guid typ = sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27s");

				// Test data: the commune and two of its budget units, which the administrator reaches.
				Guid[] jednostki = { Guid.NewGuid(), Guid.NewGuid(), gmina };
				foreach (Guid jednostka in jednostki)
				{
					// The WHERE clause skips the commune returned by the licence setup, so only
					// the two new units get a row. The UPDATE runs for all three units and gives
					// each one the JST recipient type.
					SqlCommand cmd = new SqlCommand(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_Regon, jst_Typ_slo_ID, jst_DataOd, jst_Atrybut)
						SELECT @jst, @jst, N'Szkoła', N'000123457', @typ, '20000101', 0 WHERE @jst <> @gmina;
						UPDATE ad_Jednostka SET jst_TypOdbiorcy_slo_ID = @odbiorca WHERE jst_ID = @jst", AbstractMSSQLWrapper.Connection);
					cmd.Parameters.AddWithValue("@gmina", gmina);
					cmd.Parameters.AddWithValue("@jst", jednostka);
					cmd.Parameters.AddWithValue("@typ", sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JB"));
					cmd.Parameters.AddWithValue("@odbiorca", sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "JST"));
					cmd.ExecuteNonQuery();
					// Access is granted on each unit to the logged user's role, which needs the
					// login above to have succeeded.
					global::DBWrapper.ACL.Manager.Acl.LoggedUser.Role.SetInheritedPrivilege(global::DBWrapper.ACL.JednostkaOrganizacyjna.Dostep, AclPrivilege.Allow, jednostka);
				}
				// The unit cache is rebuilt only after the loop, so it holds all three units.
				global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
				OkresMF okres = new OkresMF();
				okres.Rok = 2024;
				okres.OkresSpr = sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "2");
				// The quarter must be saved before any report refers to its ID.
				Assert.True(okres.ZapiszDane());
				Guid typZ = sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-Z");
				for (int i = 0; i < 2; i++)
				{
					// A contract of the Rb-Z with only one of its two amounts filled in.
					Sprawozdanie rbz = Nowe(okres.ID, jednostki[i], true, typZ);
					DataTable umowy = rbz.DetailDataSourceList[RbZ.DDSL_ZAWARTE_UMOWY].DetailDataTable;
					DataRow umowa = umowy.NewRow();
					// The first unit fills BWN and the second fills IWN, 40 each. The summary's
					// single contract row then holds 40 in both columns, so a column left empty in
					// one report does not wipe out the other report's value.
					umowa[i == 0 ? NameFactory.sb_RbZzu.BWN : NameFactory.sb_RbZzu.IWN] = 40m;
					umowy.Rows.Add(umowa);
					rbz.StatusManager.UstawODanymKodzie("DoPodpisu");
					Assert.True(rbz.ZapiszDane());
				}
				Sprawozdanie zbiorczeZ = Nowe(okres.ID, gmina, false, typZ);
				Assert.True(zbiorczeZ.ZapiszDane());
				for (int i = 0; i < 2; i++)
				{
					// Both positions share section 756, chapter 75621 and paragraph 001, with PL
					// 1000 in each and DW 100 and 250. They merge into one summary row: PL 1000 +
					// 1000 = 2000 and DW 100 + 250 = 350.
					decimal dw = i == 0 ? 100m : 250m;
					Guid jednostka = jednostki[i];
					Sprawozdanie jednostkowe = Nowe(okres.ID, jednostka, true, typ);
					DataTable pozycje = jednostkowe.DetailDataSourceList[Rb27s.DDSL_POZYCJE].DetailDataTable;
					DataRow wiersz = pozycje.NewRow();
					wiersz[NameFactory.sb_Rb27s.Dzial] = "756";
					wiersz[NameFactory.sb_Rb27s.Rozdzial] = "75621";
					wiersz[NameFactory.sb_Rb27s.Paragraf] = "001";
					wiersz[NameFactory.sb_Rb27s.PL] = 1000m;
					wiersz[NameFactory.sb_Rb27s.DW] = dw;
					pozycje.Rows.Add(wiersz);
					jednostkowe.StatusManager.UstawODanymKodzie("DoPodpisu");
					Assert.True(jednostkowe.ZapiszDane());
				}
				// The summary is saved empty first, so the aggregation fills a report that already
				// exists.
				Sprawozdanie zbiorcze = Nowe(okres.ID, gmina, false, typ);
				Assert.True(zbiorcze.ZapiszDane());

				new ListaSprawozdan(new ListaSprawozdanParameters { OkresId = okres.ID, Rok = 2024 }).AgregujSprawozdania(okres.ID);

				Sprawozdanie odczytane = Sprawozdanie.PodajKonkretneSprawozdanie(new DateTime(2024, 12, 31), zbiorcze.ID, typ);
				DataRow suma = Assert.Single(odczytane.DetailDataSourceList[Rb27s.DDSL_POZYCJE].DetailDataTable.Select());
				Assert.Equal(2000m, suma[NameFactory.sb_Rb27s.PL]);
				Assert.Equal(350m, suma[NameFactory.sb_Rb27s.DW]);
				// Two rows in the aggregation table, one for each unit report the summary took.
				Assert.Equal(2, odczytane.Agregator.TabelaAgregacja.Rows.Count);
				DataRow umowaZ = Assert.Single(Sprawozdanie.PodajKonkretneSprawozdanie(new DateTime(2024, 12, 31), zbiorczeZ.ID, typZ).DetailDataSourceList[RbZ.DDSL_ZAWARTE_UMOWY].DetailDataTable.Select());
				Assert.Equal(40m, umowaZ[NameFactory.sb_RbZzu.BWN]);
				Assert.Equal(40m, umowaZ[NameFactory.sb_RbZzu.IWN]);
			}
			finally
			{
				// Restored here so that other tests in the collection see the factory they started
				// with.
				LicencjaTestowa.UstawFabryke(poprzednia);
			}
		}

		/// <summary>
		/// Opens a new report with a fresh ID through the Podaj action, dated 31 December 2024;
		/// passing false for jednostkowe asks for the commune's summary report.
		/// </summary>
		private static Sprawozdanie Nowe(Guid okres, Guid jednostka, bool jednostkowe, Guid typ)
		{
			SprawozdanieParameters sp = new SprawozdanieParameters { Okres_ID = okres, Jst_ID = jednostka, CzySprawozdanieJednostkowe = jednostkowe };
			return Sprawozdanie.DzialajNaSprawozdaniu(new DateTime(2024, 12, 31), Guid.NewGuid(), sp, typ, Sprawozdanie.rodzajAkcji.Podaj);
		}
	}
}
