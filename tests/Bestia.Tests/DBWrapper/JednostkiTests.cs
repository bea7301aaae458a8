/*
 * Checks the unit wrappers against versioned rows of ad_Jednostka, where all versions of a unit
 * share jst_ConstID and each has its own jst_ID, number and date range. The constructor gives each
 * test a new database with the unit, dictionary, division and chapter tables and two unit types:
 * TypJO with bit value 8 and TypJST with bit value 1. The Jednostka helper inserts one version
 * directly and returns its jst_ID, so each test lays out a history before calling the wrappers.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBWrapper.Administracja;
using Velletec.Library.DbWrapper;
using Xunit;

namespace Bestia.Tests.DBWrapper
{
	/// <summary>
	/// Units kept in versions (ad_Jednostka) through the unit wrappers on the SQL Server stand-in.
	/// </summary>
	[Collection("Database")]
	public class JednostkiTests
	{
		/// <summary>
		/// Type ids are shared by the tests, but the constructor inserts them anew into each test's
		/// dictionary table.
		/// </summary>
		private static readonly Guid TypJO = Guid.NewGuid(), TypJST = Guid.NewGuid();

		public JednostkiTests()
		{
			AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = TestServer.CreateDatabase("jednostki_" + Guid.NewGuid().ToString("N"));
			Execute(@"CREATE TABLE ad_Jednostka (jst_ID uniqueidentifier NOT NULL PRIMARY KEY, jst_ConstID uniqueidentifier NULL, jst_Nazwa nvarchar(255) NULL,
					jst_Wersja int NULL, jst_DataOd datetime NULL, jst_DataDo datetime NULL, jst_Typ_slo_ID uniqueidentifier NULL, jst_Podtyp_slo_ID uniqueidentifier NULL,
					jst_TypOdbiorcy_slo_ID uniqueidentifier NULL, jst_JednostkaNadrzedna_jst_ID uniqueidentifier NULL, jst_PoprzedniaWersja_jst_ID uniqueidentifier NULL,
					jst_PodlegaLikwidacji bit NULL, jst_ZamknietaSystemowo bit NULL, jst_dz_ID uniqueidentifier NULL, jst_roz_ID uniqueidentifier NULL)
				CREATE TABLE ad_Slownik (slo_ID uniqueidentifier NOT NULL PRIMARY KEY, slo_Kod nvarchar(255) NULL, slo_Nazwa nvarchar(255) NULL, slo_WartoscBitowa bigint NULL)
				CREATE TABLE ad_Dzial (dz_ID uniqueidentifier NOT NULL PRIMARY KEY, dz_Symbol nvarchar(255) NULL)
				CREATE TABLE ad_Rozdzial (roz_ID uniqueidentifier NOT NULL PRIMARY KEY, roz_Symbol nvarchar(255) NULL)");
			Execute("INSERT INTO ad_Slownik VALUES ('" + TypJO + "', 'JB', 'Jednostka budżetowa', 8)");
			Execute("INSERT INTO ad_Slownik VALUES ('" + TypJST + "', 'G', 'Gmina', 1)");
		}

		private static void Execute(string sql)
		{
			new SqlCommand(sql, AbstractMSSQLWrapper.Connection, AbstractMSSQLWrapper._transaction).ExecuteNonQuery();
		}

		/// <summary>
		/// Dates come as ISO strings and are parsed. A null end date leaves the version open, and
		/// the parent is an object so that null is stored as NULL.
		/// </summary>
		private static Guid Jednostka(Guid constID, string nazwa, int wersja, string dataOd, string dataDo, Guid typ, object nadrzedna)
		{
			Guid id = Guid.NewGuid();
			var cmd = new SqlCommand(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_Wersja, jst_DataOd, jst_DataDo, jst_Typ_slo_ID, jst_JednostkaNadrzedna_jst_ID)
				VALUES (@id, @constID, @nazwa, @wersja, @od, @do, @typ, @nadrzedna)", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@id", id);
			cmd.Parameters.AddWithValue("@constID", constID);
			cmd.Parameters.AddWithValue("@nazwa", nazwa);
			cmd.Parameters.AddWithValue("@wersja", wersja);
			cmd.Parameters.AddWithValue("@od", DateTime.Parse(dataOd));
			cmd.Parameters.AddWithValue("@do", dataDo == null ? (object)DBNull.Value : DateTime.Parse(dataDo));
			cmd.Parameters.AddWithValue("@typ", typ);
			cmd.Parameters.AddWithValue("@nadrzedna", nadrzedna ?? DBNull.Value);
			cmd.ExecuteNonQuery();
			return id;
		}

		[Fact]
		public void New_version_closes_the_previous_one_which_goes_to_the_history_of_the_unit()
		{
			Guid constID = Guid.NewGuid();
			// One open version 1, starting 2020-01-01.
			Guid v1 = Jednostka(constID, "Szkoła Podstawowa", 1, "2020-01-01", null, TypJO, null);
			var db = new DBJednostkaOrganizacyjna();

			// As JednostkaOrganizacyjna.ZapiszDoBazy makes a version: the stored row closed the day before the new one starts.
			DataTable table = db.GetItem(v1);
			DataRow stary = table.Rows[0];
			DataRow nowy = table.NewRow();
			// The new version starts as a copy of every column of the old one. It then gets its
			// own id, number, name and start date, and a link back to version 1.
			nowy.ItemArray = stary.ItemArray;
			nowy["jst_ID"] = Guid.NewGuid();
			nowy["jst_Wersja"] = 2;
			nowy["jst_Nazwa"] = "Szkoła Podstawowa nr 1";
			nowy["jst_DataOd"] = new DateTime(2024, 9, 1);
			nowy["jst_PoprzedniaWersja_jst_ID"] = v1;
			// The old version ends 2024-08-31, the day before the new one starts on 2024-09-01.
			stary["jst_DataDo"] = new DateTime(2024, 8, 31);
			table.Rows.Add(nowy);
			// Both rows are handed over together: the changed old one and the added new one.
			Assert.True(db.nowaDanaHistoryczna(stary, nowy));

			// After the save, the version number for the ConstID is 2; an unknown ConstID gives
			// null.
			Assert.Equal(2, Convert.ToInt32(db.WersjaJednostki(constID)));
			Assert.Null(db.WersjaJednostki(Guid.NewGuid()));
			// The plain list shows only the version in force, with the new name.
			DataTable lista = db.GetExtendedTable(new SimpleParameterCollection());
			Assert.Single(lista.Rows);
			Assert.Equal("Szkoła Podstawowa nr 1", lista.Rows[0]["jst_Nazwa"]);
			DataTable historia = db.GetExtendedTable("historia");
			Assert.Single(historia.Rows);
			Assert.Equal(v1, historia.Rows[0]["jst_ID"]);
			// In the history list, the unit's ConstID comes back in the jst_tmp column.
			Assert.Equal(constID, historia.Rows[0]["jst_tmp"]);
			Assert.Equal(new DateTime(2024, 8, 31), historia.Rows[0]["jst_DataDo"]);
		}

		[Fact]
		public void Units_for_reports_are_the_JST_twice_and_its_organisational_units_valid_on_the_day()
		{
			Guid jst = Guid.NewGuid(), innaJst = Guid.NewGuid();
			// The JST has version 1 for 2010 to 2019 and version 2 from 2020, so on 2023-06-30
			// only version 2 is in force.
			Jednostka(jst, "Gmina", 1, "2010-01-01", "2019-12-31", TypJST, null);
			Guid jstV2 = Jednostka(jst, "Gmina", 2, "2020-01-01", null, TypJST, null);
			Jednostka(innaJst, "Inna gmina", 1, "2010-01-01", null, TypJST, null);
			// The parent as the units' screen stores it: the JST's ConstID, which no version's jst_ID equals.
			Jednostka(Guid.NewGuid(), "Szkoła", 1, "2015-01-01", null, TypJO, jst);
			Jednostka(Guid.NewGuid(), "Przedszkole", 1, "2021-01-01", null, TypJO, jst);
			// This unit ends 2022-12-31, before the day asked for, so it is left out. The school
			// under innaJst is left out because it belongs to another JST.
			Jednostka(Guid.NewGuid(), "Zlikwidowany zakład", 1, "2015-01-01", "2022-12-31", TypJO, jst);
			Jednostka(Guid.NewGuid(), "Szkoła innej gminy", 1, "2015-01-01", null, TypJO, innaJst);

			// The call gets the current version's id, the JST's ConstID and the day 2023-06-30.
			DataTable t = new DBJednostka().PodajJSTzJO(jstV2, jst, new DateTime(2023, 6, 30));

			// Select filters by the GUID written as a string literal.
			DataRow[] gmina = t.Select("jst_ConstID = '" + jst + "'");
			Assert.Equal(2, gmina.Length);
			// Of the two JST rows, exactly one has spr_Jednostkowe false.
			Assert.Single(t.Select("jst_ConstID = '" + jst + "' AND spr_Jednostkowe = false"));
			Assert.All(gmina, r => Assert.Equal(jstV2, r["jst_ID"]));
			// Sorted by name, the organisational units are Przedszkole (from 2021) and Szkoła
			// (from 2015), both open on the day.
			Assert.Equal(new[] { "Przedszkole", "Szkoła" }, Nazwy(t.Select("jst_ConstID <> '" + jst + "'", "jst_Nazwa")));
			Assert.All(t.Select("jst_ConstID <> '" + jst + "'"), r => Assert.True((bool)r["spr_Jednostkowe"]));
			// The value 8 comes from the TypJO dictionary row and reads as a long because the
			// column is bigint.
			Assert.Equal(8L, t.Select("jst_Nazwa = 'Szkoła'")[0]["slo_WartoscBitowa"]);
		}

		private static string[] Nazwy(DataRow[] rows)
		{
			return Array.ConvertAll(rows, r => (string)r["jst_Nazwa"]);
		}
	}
}
