/*
 * Report-part wrappers run on the full schema built by DbUpdater, with each test passing a
 * SimpleParameterCollection keyed the way the report classes key it. One test loads, inserts and
 * then updates the fixed balance-sheet lines. Another saves a Rb-27ZZ header and three parts in a
 * single UpdateAll call and deletes them with Usun. A third finds every report part by reflection,
 * then loads and deletes a report's rows through each; the last checks the latest-version lookup.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DBWrapper.Sprawozdania;
using Velletec.Library.DbWrapper;
using Xunit;

namespace Bestia.Tests.DBWrapper
{
	/// <summary>
	/// Report parts on the program's schema, with the parameters the report classes of 002 pass.
	/// </summary>
	[Collection("Database")]
	public class SprawozdaniaTests
	{
		public SprawozdaniaTests()
		{
			string cs = TestServer.CreateDatabase("sprawozdania_" + Guid.NewGuid().ToString("N"));
			Assert.NotNull(typeof(DBBilansUzupelnienieStale).Assembly);
			// The updater gets the connection string directly; the static provider is set only
			// afterwards, for the wrappers the tests use.
			new DbUpdater(cs).UpdateDatabase();
			AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = cs;
		}

		/// <summary>
		/// The fixed supplementary lines of a unit balance sheet (Bil-UzS of B-Jed), as Bilans loads and saves them.
		/// </summary>
		[Fact]
		public void Fixed_balance_sheet_lines_come_from_the_row_definitions_and_are_inserted_then_updated()
		{
			Guid spr = Guid.NewGuid(), wiersz = Guid.NewGuid();
			// The row definition is attached to whatever dictionary entry has code 'B-Jed', so the
			// test relies on the seed data. With no such entry the INSERT…SELECT adds nothing and
			// the Single below throws.
			SqlCommand cmd = new SqlCommand(@"DECLARE @czesc uniqueidentifier = NEWID()
				INSERT INTO ad_Slownik (slo_ID, slo_Kod, slo_Nazwa) VALUES (@czesc, 'Bil-UzS', 'Dane uzupełniające stałe')
				INSERT INTO ad_SprawozdanieWiersz (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_DataOd)
				SELECT @wiersz, slo_ID, @czesc, 'K1', 'U1', 'Wartość gruntów', 1, '20000101' FROM ad_Slownik WHERE slo_Kod = 'B-Jed'", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@wiersz", wiersz);
			cmd.ExecuteNonQuery();
			SimpleParameterCollection parametry = new SimpleParameterCollection();
			parametry.Add("spr_id", spr);
			parametry.Add("spr_StanNa", new DateTime(2024, 12, 31));
			parametry.Add("spr_typ", "B-Jed");
			parametry.Add("spr_czesc", "Bil-UzS");

			DBBilansUzupelnienieStale db = new DBBilansUzupelnienieStale();
			// Beside the seed's own fixed lines of B-Jed.
			DataTable linie = db.GetExtendedTable(parametry);
			DataRow linia = linie.Select("sw_Kod = 'K1'").Single();
			Assert.True((bool)linia["Nowy"]);
			linia["bus_Wartosc"] = 125.5m;
			db.UpdateTable(linie);

			// Reloaded through a fresh wrapper, the line now comes from the saved row, so Nowy is
			// false and the next UpdateTable has to update rather than insert.
			linie = new DBBilansUzupelnienieStale().GetExtendedTable(parametry);
			linia = linie.Select("sw_Kod = 'K1'").Single();
			Assert.False((bool)linia["Nowy"]);
			linia["bus_Wartosc"] = 130m;
			db.UpdateTable(linie);

			// Exactly one row holding 130 proves the second save updated the first insert instead
			// of adding a second line.
			cmd = new SqlCommand("SELECT COUNT(*), MAX(bus_Wartosc) FROM sb_BilansUzupelnienieStale WHERE bus_spr_ID = @spr AND bus_sw_ID = @wiersz", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@spr", spr);
			cmd.Parameters.AddWithValue("@wiersz", wiersz);
			using (SqlDataReader r = cmd.ExecuteReader())
			{
				Assert.True(r.Read());
				Assert.Equal(1, r.GetInt32(0));
				Assert.Equal(130m, r.GetDecimal(1));
			}
		}

		/// <summary>
		/// A Rb-27ZZ report saved with its three parts as Sprawozdanie saves it (UpdateAll), read back, then deleted with its parts.
		/// </summary>
		[Fact]
		public void Rb27zz_report_with_its_parts_is_saved_read_back_and_deleted()
		{
			Guid spr = Guid.NewGuid();
			DBSprawozdanie db = new DBSprawozdanie();
			// GetItem for an ID not yet saved returns an empty table, which serves here only as
			// the header's schema.
			DataTable naglowek = db.GetItem(spr);
			DataRow wiersz = naglowek.NewRow();
			wiersz["spr_ID"] = spr;
			wiersz["spr_Wersja"] = 0;
			naglowek.Rows.Add(wiersz);
			SimpleParameterCollection parametry = new SimpleParameterCollection();
			parametry.Add("spr_id", spr);
			DetailDataSourceListClass czesci = new DetailDataSourceListClass();
			czesci.Add(new DetailDataSource(new DBRb27zz(), parametry));
			czesci.Add(new DetailDataSource(new DBRb27zzna(), parametry));
			czesci.Add(new DetailDataSource(new DBRb27zznb(), parametry));
			string[] prefiksy = { "rb27zz_", "rb27zzna_", "rb27zznb_" };
			// Each part gets one row whose column names are built from its prefix. The first part
			// sets DJ to 1200.50; the others set NP to 10 * i, so rb27zzna_NP is 10 and
			// rb27zznb_NP is 20.
			for (int i = 0; i < 3; i++)
			{
				DataRow n = czesci[i].DetailDataTable.NewRow();
				n[prefiksy[i] + "ID"] = Guid.NewGuid();
				n[prefiksy[i] + "spr_ID"] = spr;
				n[prefiksy[i] + (i == 0 ? "DJ" : "NP")] = i == 0 ? 1200.50m : 10m * i;
				czesci[i].DetailDataTable.Rows.Add(n);
			}
			// The header and all three part tables are saved in one call.
			db.UpdateAll(naglowek, czesci);

			Assert.Single(new DBSprawozdanie().GetItem(spr).Rows);
			Assert.Equal(1200.50m, new DBRb27zz().GetExtendedTable(parametry).Rows[0]["rb27zz_DJ"]);
			Assert.Equal(20m, new DBRb27zznb().GetExtendedTable(parametry).Rows[0]["rb27zznb_NP"]);

			// Usun is given the parts to delete along with the header; afterwards both the header
			// and a part read back empty.
			db.Usun(spr, new DBRb27zz(), new DBRb27zzna(), new DBRb27zznb());
			Assert.Empty(new DBSprawozdanie().GetItem(spr).Rows);
			Assert.Empty(new DBRb27zzna().GetExtendedTable(parametry).Rows);
		}

		/// <summary>
		/// Every report part loads the rows of a new report (only new lines, as Sprawozdanie passes spr_id and spr_StanNa) and deletes them, on the schema.
		/// </summary>
		[Fact]
		public void Every_report_part_loads_and_deletes_the_rows_of_a_report()
		{
			SimpleParameterCollection parametry = new SimpleParameterCollection();
			parametry.Add("spr_id", Guid.NewGuid());
			parametry.Add("spr_StanNa", new DateTime(2024, 12, 31));
			System.Collections.Generic.List<string> bledy = new System.Collections.Generic.List<string>();
			// GetTypes returns all types in the wrapper assembly, including non-public ones. Only
			// concrete classes in DBWrapper.Sprawozdania that implement IDBSprawozdanie and have a
			// parameterless constructor are exercised.
			foreach (Type typ in typeof(DBSprawozdanie).Assembly.GetTypes())
			{
				if (typ.Namespace != "DBWrapper.Sprawozdania" || typ.IsAbstract || !typeof(IDBSprawozdanie).IsAssignableFrom(typ) || typ.GetConstructor(Type.EmptyTypes) == null)
					continue;
				// Failures are collected rather than thrown, so one run names every failing part.
				// A failed Assert.True inside this block is also caught here and recorded like any
				// other exception.
				try
				{
					AbstractMSSQLWrapper czesc = (AbstractMSSQLWrapper)Activator.CreateInstance(typ);
					DataTable wiersze = czesc.GetExtendedTable(parametry);
					foreach (DataRow w in wiersze.Rows)
						Assert.True(wiersze.Columns.Contains("Nowy") && (bool)w["Nowy"]);
					((IDBSprawozdanie)czesc).Usun((Guid)parametry["spr_id"].Value);
				}
				catch (Exception ex)
				{
					// Activator.CreateInstance wraps a constructor's exception in a
					// TargetInvocationException, so the inner message is the useful one when it is
					// present.
					bledy.Add(typ.Name + ": " + (ex.InnerException ?? ex).Message);
				}
			}
			Assert.Empty(bledy);
		}

		/// <summary>
		/// The number of the latest version of a report (what a correction compares its version with), not the count of rows.
		/// </summary>
		[Fact]
		public void Latest_version_number_of_a_report_is_its_highest_version()
		{
			Guid constId = Guid.NewGuid();
			SqlCommand cmd = new SqlCommand("INSERT INTO sb_Sprawozdanie (spr_ID, spr_ConstID, spr_Wersja) VALUES (NEWID(), @c, 0) INSERT INTO sb_Sprawozdanie (spr_ID, spr_ConstID, spr_Wersja) VALUES (NEWID(), @c, 1)", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@c", constId);
			cmd.ExecuteNonQuery();

			// The two rows share one ConstID, with versions 0 and 1. The expected 1 is the highest
			// version, whereas a row count would give 2.
			Assert.Equal(1, new DBSprawozdanie().IloscWersjiSprawozdania(constId));
		}
	}
}
