/*
 * Raw SQL writes a dictionary type and period, a unit, a reporting period, and two reports that
 * differ only in their IDs and dates. It also adds one identical Rb-27S line to each report. The
 * Entities query filters lines through the report-list function and projects columns through the
 * navigations to the report and its unit. The test then adds a budget year through EF and reads it
 * back with plain SQL from the program's table.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using Model.EF;
using Velletec.Library.DbWrapper;
using Xunit;

namespace Bestia.Tests.Model
{
	/// <summary>
	/// The EF model of Model.EF.Entities (embedded csdl/ssdl/msl) over SqlClient on the stand-in:
	/// rows written under the program's column names come back through the entity sets, their
	/// navigations and the report-list function, and EF's saves land in the program's tables.
	/// </summary>
	[Collection("Database")]
	public class EntitiesTests
	{
		public EntitiesTests()
		{
			BazaModelu.Ustaw();
		}

		private static void Wykonaj(string sql, params object[] wartosci)
		{
			SqlCommand cmd = new SqlCommand(sql, AbstractMSSQLWrapper.Connection);
			for (int i = 0; i < wartosci.Length; i++)
				cmd.Parameters.AddWithValue("@p" + i, wartosci[i]);
			cmd.ExecuteNonQuery();
		}

		[Fact]
		public void Pozycje_Rb27S_wybrane_funkcja_listy_sprawozdan_wracaja_z_kolumn_programu()
		{
			Guid typ = Guid.NewGuid(), kwartal = Guid.NewGuid(), okres = Guid.NewGuid(), jednostka = Guid.NewGuid();
			Guid sprawozdanie = Guid.NewGuid(), inneSprawozdanie = Guid.NewGuid();
			Wykonaj("INSERT INTO ad_Slownik (slo_ID, slo_Kod, slo_Nazwa) VALUES (@p0, N'Rb-27s', N'Rb-27S'), (@p1, N'IV kw', N'IV kwartał')", typ, kwartal);
			Wykonaj("INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa) VALUES (@p0, @p0, N'Gmina Próbna')", jednostka);
			Wykonaj("INSERT INTO sb_OkresSprawozdawczy (oks_ID, oks_Rok, oks_Okres_slo_ID) VALUES (@p0, 2024, @p1)", okres, kwartal);
			// Both reports have the same type, unit and period and are unconfirmed. The first is
			// dated before the cut-off date passed to the function below, the second after it.
			Wykonaj(@"INSERT INTO sb_Sprawozdanie (spr_ID, spr_ConstID, spr_Wersja, spr_TypSprawozdania_slo_ID, spr_jst_ID, spr_jst_ConstID, spr_oks_ID, spr_DataSprawozdania, spr_Potwierdzone)
				VALUES (@p0, @p0, 0, @p1, @p2, @p2, @p3, '2024-12-20', 0), (@p4, @p4, 0, @p1, @p2, @p2, @p3, '2025-01-20', 0)", sprawozdanie, typ, jednostka, okres, inneSprawozdanie);
			foreach (Guid spr in new[] { sprawozdanie, inneSprawozdanie })
				Wykonaj(@"INSERT INTO sb_Rb27s (rb27s_ID, rb27s_spr_ID, rb27s_Dzial, rb27s_Rozdzial, rb27s_Paragraf, rb27s_PL, rb27s_NA, rb27s_PO, rb27s_DW, rb27s_DO,
					rb27s_NO, rb27s_NZ, rb27s_NP, rb27s_SO, rb27s_SU, rb27s_SD, rb27s_UZ, rb27s_OT) VALUES (NEWID(), @p0, N'801', N'80101', N'0750', 1250.50, 0, 0, 980, 0, 0, 0, 0, 0, 0, 0, 0, 0)", spr);

			using (Entities entities = new Entities(Entities.ConnectionString))
			{
				// The function call sits inside the query's expression tree, so EF translates it
				// into the same SQL. Assert.Single below expects it to keep only one of the two
				// reports.
				var pozycje = entities.PozycjeRb27S
					.Where(p => entities.ListaSprawozdanWgDatyIPotw("Rb-27s", 2024, kwartal, new DateTime(2024, 12, 31), false, false).Select(r => r.spr_ID).Contains(p.Sprawozdanie.ID))
					.Select(p => new { p.DzialSymbol, p.RozdzialSymbol, p.PL, p.DW, Jednostka = p.Sprawozdanie.Jednostka.Nazwa })
					.ToList();

				var pozycja = Assert.Single(pozycje);
				Assert.Equal("801", pozycja.DzialSymbol);
				Assert.Equal("80101", pozycja.RozdzialSymbol);
				Assert.Equal(1250.50m, pozycja.PL);
				Assert.Equal(980m, pozycja.DW);
				Assert.Equal("Gmina Próbna", pozycja.Jednostka);

				// The new year reuses the report's GUID as its ID, and the SQL check below finds
				// the row by that GUID.
				entities.LataBudzetowe.Add(new RokBudzetowy2 { ID = sprawozdanie, Rok = 2025 });
				entities.SaveChanges();
			}
			// The check runs after the context is disposed and uses the program's own connection.
			// It shows that SaveChanges wrote Rok into the rb_Rok column of uch_RokBudzetowy.
			SqlCommand rok = new SqlCommand("SELECT rb_Rok FROM uch_RokBudzetowy WHERE rb_ID = @id", AbstractMSSQLWrapper.Connection);
			rok.Parameters.AddWithValue("@id", sprawozdanie);
			Assert.Equal(2025, Convert.ToInt32(rok.ExecuteScalar()));
		}
	}
}
