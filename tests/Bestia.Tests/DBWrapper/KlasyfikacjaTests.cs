/*
 * Tests of the chapter and paragraph-financing wrappers, each run against its own fresh database
 * whose tables the constructor creates by hand. The chapter test feeds DBRozdzial.Dodaj rows in
 * which every column is text, as an importer would. It then checks that a repeated ID overwrites
 * the stored row, that a lookup by symbol returns the newest version, and that the hierarchy nests
 * the older version under it. The financing test inserts its rows straight in SQL and reads them
 * back only through the hierarchical query.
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
	/// The classification package importer's rows (untyped text columns) saved through the wrappers.
	/// </summary>
	[Collection("Database")]
	public class KlasyfikacjaTests
	{
		public KlasyfikacjaTests()
		{
			// xUnit builds a new instance for each test, so every test gets its own uniquely named
			// database. The connection string is static and shared by all wrappers, which is why
			// the class sits in the "Database" collection, whose tests do not run in parallel.
			AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = TestServer.CreateDatabase("klasyfikacja_" + Guid.NewGuid().ToString("N"));
			new SqlCommand(@"CREATE TABLE ad_Rozdzial (roz_ID uniqueidentifier NOT NULL PRIMARY KEY, roz_ConstID uniqueidentifier NULL, roz_Symbol nvarchar(255) NULL,
					roz_Tekst nvarchar(255) NULL, roz_Uwagi nvarchar(max) NULL, roz_Wersja int NULL, roz_DataOd datetime NULL, roz_DataDo datetime NULL,
					roz_SymbolDzialu nvarchar(255) NULL, roz_rozp_ID uniqueidentifier NULL, roz_Atrybut bigint NULL, roz_WystepujeWTypieJednostki bigint NULL)
				CREATE TABLE ad_Rozporzadzenie (rozp_ID uniqueidentifier NOT NULL PRIMARY KEY, rozp_DziennikUstaw nvarchar(255) NULL)",
				AbstractMSSQLWrapper.Connection).ExecuteNonQuery();
		}

		private static DataRow Rozdzial(Guid id, Guid constID, Guid rozp, string tekst, int wersja, DateTime dataOd)
		{
			DataTable t = new DataTable();
			// Columns.Add with only a name makes string columns, so each value below is stored as
			// its text form and the wrapper has to convert it for the typed SQL columns.
			foreach (string c in new[] { "roz_ID", "roz_ConstID", "roz_Symbol", "roz_Tekst", "roz_Uwagi", "roz_Wersja", "roz_DataOd", "roz_DataDo", "roz_SymbolDzialu", "roz_rozp_ID", "roz_Atrybut", "roz_WystepujeWTypieJednostki" })
				t.Columns.Add(c);
			// Only the ID, ConstID, regulation, text, version and start date vary between calls.
			// Symbol "01010", division "010" and the unit-type value 6 are the same for every row,
			// so rows with a matching ConstID are versions of one chapter.
			return t.Rows.Add(id, constID, "01010", tekst, null, wersja, dataOd, null, "010", rozp, 0L, 6L);
		}

		[Fact]
		public void Imported_chapter_is_added_then_saved_over_by_its_id_and_the_newest_version_is_found_by_symbol()
		{
			Guid stary = Guid.NewGuid(), nowy = Guid.NewGuid(), constID = Guid.NewGuid(), rozp = Guid.NewGuid();
			var db = new DBRozdzial();
			db.Dodaj(Rozdzial(stary, constID, rozp, "Infrastruktura", 1, new DateTime(2020, 1, 1)));
			// This call reuses the first call's ID, so the row is saved over rather than inserted,
			// as the count of 2 below shows.
			db.Dodaj(Rozdzial(stary, constID, rozp, "Infrastruktura wodociągowa", 1, new DateTime(2020, 1, 1)));
			db.Dodaj(Rozdzial(nowy, constID, rozp, "Infrastruktura wodociągowa wsi", 2, new DateTime(2024, 1, 1)));

			Assert.Equal(2, Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM ad_Rozdzial", AbstractMSSQLWrapper.Connection).ExecuteScalar()));
			// Of the two rows for this regulation and symbol, only the version-2 row comes back.
			// Its date and bigint columns read back typed, although they went in as text.
			DataTable t = new DBRozdzial().PodajRozdzial(rozp, "01010");
			Assert.Single(t.Rows);
			Assert.Equal(nowy, t.Rows[0]["roz_ID"]);
			Assert.Equal(new DateTime(2024, 1, 1), t.Rows[0]["roz_DataOd"]);
			Assert.Equal(6L, t.Rows[0]["roz_WystepujeWTypieJednostki"]);
			Assert.Equal("Infrastruktura wodociągowa", new SqlCommand("SELECT roz_Tekst FROM ad_Rozdzial WHERE roz_Wersja = 1", AbstractMSSQLWrapper.Connection).ExecuteScalar());

			// Expects one top-level row (the newest version) with the older version as its single
			// child through the "RozdzialyHierarchicznie" relation.
			DataTable hierarchia = new DBRozdzial().PodajRozdzialyHierarchicznie();
			Assert.Single(hierarchia.Rows);
			Assert.Single(hierarchia.Rows[0].GetChildRows("RozdzialyHierarchicznie"));
		}

		[Fact]
		public void Financing_of_paragraphs_lists_the_newest_versions_with_the_older_ones_under_them()
		{
			// This test needs two tables that the constructor does not create.
			new SqlCommand(@"CREATE TABLE ad_FinansowanieParagrafu (fp_ID uniqueidentifier NOT NULL PRIMARY KEY, fp_ConstID uniqueidentifier NULL, fp_Symbol nvarchar(255) NULL,
					fp_DataOd datetime NULL, fp_Rozp_ID uniqueidentifier NULL, fp_Typ_slo_ID uniqueidentifier NULL, fp_WystepujeWTypieJednostki bigint NULL)
				CREATE TABLE ad_Slownik (slo_ID uniqueidentifier NOT NULL PRIMARY KEY, slo_Nazwa nvarchar(255) NULL)", AbstractMSSQLWrapper.Connection).ExecuteNonQuery();
			Guid rozp = Guid.NewGuid(), constID = Guid.NewGuid(), nowy = Guid.NewGuid();
			SqlCommand insert = new SqlCommand(@"INSERT INTO ad_Rozporzadzenie VALUES (@rozp, 'Dz.U. 2010 nr 38')
				INSERT INTO ad_FinansowanieParagrafu VALUES (NEWID(), @const, '0', '20100101', @rozp, NULL, 6), (@nowy, @const, '0', '20200101', @rozp, NULL, 6)", AbstractMSSQLWrapper.Connection);
			insert.Parameters.AddWithValue("@rozp", rozp);
			insert.Parameters.AddWithValue("@const", constID);
			insert.Parameters.AddWithValue("@nowy", nowy);
			insert.ExecuteNonQuery();

			// The two inserted rows share one ConstID. The result has only the later-dated row at
			// top level, with the earlier row as its only child.
			DataTable najnowsze = new DBFinansowanieParagrafu().PodajParagrafyHierarchicznie(Guid.Empty);

			Assert.Single(najnowsze.Rows);
			Assert.Equal(nowy, najnowsze.Rows[0]["fp_ID"]);
			Assert.Single(najnowsze.Rows[0].GetChildRows("ParagrafyHierarchicznie"));
		}
	}
}
