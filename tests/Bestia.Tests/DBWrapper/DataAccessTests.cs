/*
 * Exercises several of the program's table wrappers against a new database per test, which the
 * constructor creates with the division, signature and message tables; tests that need more tables
 * create them themselves. All classes in the "Database" collection run one at a time, because they
 * switch the data-access library's static connection string and share its transaction. The helpers
 * send raw SQL on the library's own connection and current transaction, so setup and checks see
 * the same data the wrappers do, including rows not yet committed.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using DBWrapper.Administracja;
using DBWrapper.Komunikacja;
using DBWrapper.Komunikacja.TransferDBWrappers;
using DBWrapper.Uchwaly;
using Velletec.Library.DbWrapper;
using Xunit;

namespace Bestia.Tests.DBWrapper
{
	/// <summary>
	/// Defines the collection that the test classes join by name, with parallel runs switched off.
	/// </summary>
	[CollectionDefinition("Database", DisableParallelization = true)]
	public class DatabaseCollection
	{
	}

	/// <summary>
	/// The program's wrappers on the SQL Server stand-in, through the data-access library.
	/// </summary>
	[Collection("Database")]
	public class DataAccessTests
	{
		private static readonly Guid Rozporzadzenie = Guid.NewGuid();

		public DataAccessTests()
		{
			AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = TestServer.CreateDatabase("dbwrapper_" + Guid.NewGuid().ToString("N"));
			Execute(@"CREATE TABLE ad_Dzial (dz_ID uniqueidentifier NOT NULL PRIMARY KEY, dz_ConstID uniqueidentifier, dz_Symbol varchar(10),
					dz_Tekst nvarchar(500), dz_Uwagi ntext, dz_Wersja int, dz_DataOd datetime, dz_DataDo datetime, dz_rozp_ID uniqueidentifier,
					dz_Atrybut bigint, dz_WystepujeWTypieJednostki bigint)
				CREATE TABLE kom_Podpisy (kpod_ID uniqueidentifier NOT NULL PRIMARY KEY, kpod_Nazwa nvarchar(100))
				CREATE TABLE kom_Dane (dn_ID uniqueidentifier NOT NULL PRIMARY KEY, dn_Nazwa nvarchar(100))");
		}

		private static void Execute(string sql)
		{
			// ADO.NET requires the open transaction to be passed while one is pending on the
			// connection; when none is open it is null and the command runs alone.
			new SqlCommand(sql, AbstractMSSQLWrapper.Connection, AbstractMSSQLWrapper._transaction).ExecuteNonQuery();
		}

		private static object Scalar(string sql)
		{
			return new SqlCommand(sql, AbstractMSSQLWrapper.Connection, AbstractMSSQLWrapper._transaction).ExecuteScalar();
		}

		/// <summary>
		/// A division row as the classification importer stages it.
		/// </summary>
		private static DataRow Dzial(Guid id, string symbol, string tekst)
		{
			DataTable table = new DataTable();
			foreach (string column in new[] { "dz_ID", "dz_ConstID", "dz_Symbol", "dz_Tekst", "dz_Uwagi", "dz_Wersja", "dz_DataOd", "dz_DataDo", "dz_rozp_ID", "dz_Atrybut", "dz_WystepujeWTypieJednostki" })
				table.Columns.Add(column);
			// The columns are untyped, so values go in as strings. The ConstID equals the ID, the
			// version is 1, the division starts 2015-03-01 with no end, and it belongs to the
			// shared Rozporzadzenie ordinance.
			return table.Rows.Add(id, id, symbol, tekst, "", 1, "2015-03-01", DBNull.Value, Rozporzadzenie, 0, 3);
		}

		[Fact]
		public void Parameter_left_out_goes_as_null_not_as_the_last_value()
		{
			// Stored with one wrapper and read with another, so the read goes to the database.
			new DBDzial().Dodaj(Dzial(Guid.NewGuid(), "020", "Leśnictwo"));
			DBDzial dzial = new DBDzial();

			Assert.Equal(1, dzial.PodajDzial(Rozporzadzenie, "020").Rows.Count);
			Assert.Equal(0, dzial.PodajDzial(Guid.NewGuid(), "020").Rows.Count);
			// The same wrapper, just called with a random ordinance, now finds the row with
			// Guid.Empty. So the empty id adds no ordinance filter, and the value from the call
			// before is not reused.
			Assert.Equal(1, dzial.PodajDzial(Guid.Empty, "020").Rows.Count);
		}

		[Fact]
		public void Wrappers_join_the_ambient_transaction_and_its_rollback()
		{
			DBDzial dzial = new DBDzial();
			// BeginTransaction on one wrapper sets the library's shared transaction, which the
			// other new wrappers join for both the insert and the read.
			dzial.BeginTransaction();
			new DBDzial().Dodaj(Dzial(Guid.NewGuid(), "050", "Rybołówstwo"));
			Assert.Equal(1, new DBDzial().PodajDzial(Rozporzadzenie, "050").Rows.Count);

			dzial.RollbackTransaction();

			// The rollback clears the shared transaction, and the inserted division is gone.
			Assert.Null(AbstractMSSQLWrapper._transaction);
			Assert.Equal(0, new DBDzial().PodajDzial(Rozporzadzenie, "050").Rows.Count);
		}

		[Fact]
		public void Row_without_commands_is_inserted_then_updated_by_generated_commands()
		{
			Guid id = Guid.NewGuid();
			DBListaCertyfikatow lista = new DBListaCertyfikatow();
			// For an id with no stored row this gives a new row, which the first save inserts.
			DataRow podpis = lista.PobierzPodpis(id);
			podpis["kpod_Nazwa"] = "Jan Kowalski";
			Assert.True(lista.ZapiszPodpis(podpis));

			podpis = new DBListaCertyfikatow().PobierzPodpis(id);
			Assert.Equal("Jan Kowalski", podpis["kpod_Nazwa"]);
			podpis["kpod_Nazwa"] = "Anna Nowak";
			Assert.True(lista.ZapiszPodpis(podpis));

			// The query has no filter, so getting the new name back also shows the second save
			// updated the one row instead of adding another.
			Assert.Equal("Anna Nowak", Scalar("SELECT kpod_Nazwa FROM kom_Podpisy"));
		}

		[Fact]
		public void Messages_are_deleted_through_the_session_temporary_table()
		{
			Guid a = Guid.NewGuid(), b = Guid.NewGuid(), c = Guid.NewGuid();
			Execute(string.Format("INSERT INTO kom_Dane (dn_ID, dn_Nazwa) VALUES ('{0}', 'a'), ('{1}', 'b'), ('{2}', 'c')", a, b, c));

			// Deletes a and c by id, leaving only b, as the next two checks confirm.
			new DBUsuwanieWiad().UsunWiadomosci(new ArrayList { a, c });

			Assert.Equal("b", Scalar("SELECT dn_Nazwa FROM kom_Dane"));
			Assert.Equal(1, (int)Scalar("SELECT COUNT(*) FROM kom_Dane"));
		}

		/// <summary>
		/// A classification package replaces at its receiver the system groups' paragraphs under the approved ordinances,
		/// the only ones it carries; those under the receiver's other ordinances stay. A package for no unit reads no rows.
		/// </summary>
		[Fact]
		public void Transfer_replaces_the_group_paragraphs_of_approved_ordinances_only_and_reads_none_for_no_unit()
		{
			Guid zatwierdzone = Guid.NewGuid(), robocze = Guid.NewGuid(), grupa = Guid.NewGuid(), grupaRobocza = Guid.NewGuid();
			// Both ordinances have a group of the same fixed type with one paragraph link each.
			// Only the first ordinance gets the fixed status id; the second gets a random one.
			Execute(string.Format(@"CREATE TABLE ad_Rozporzadzenie (rozp_ID uniqueidentifier NOT NULL PRIMARY KEY, rozp_Status_slo_ID uniqueidentifier)
				CREATE TABLE ad_GrupaParagrafow (gp_ID uniqueidentifier NOT NULL PRIMARY KEY, gp_rozp_ID uniqueidentifier, gp_RodzajGrupy_slo_ID uniqueidentifier, gp_jst_ConstID uniqueidentifier)
				CREATE TABLE ad_GpPar (gpp_ID uniqueidentifier NOT NULL PRIMARY KEY, gpp_gp_ID uniqueidentifier)
				INSERT INTO ad_Rozporzadzenie VALUES ('{0}', '36862EF9-D34A-497C-AA3C-7B4C2C8A8738'), ('{1}', NEWID())
				INSERT INTO ad_GrupaParagrafow VALUES ('{2}', '{0}', 'ED114A04-92DF-4C6B-8DFD-5535097D5F8F', NULL), ('{3}', '{1}', 'ED114A04-92DF-4C6B-8DFD-5535097D5F8F', NULL)
				INSERT INTO ad_GpPar VALUES (NEWID(), '{2}'), (NEWID(), '{3}')", zatwierdzone, robocze, grupa, grupaRobocza));

			// With Guid.Empty as the receiver, the link under the first ordinance is removed and
			// the one under the second stays.
			new DBGrupaSystemowaPowiazaniaTransfer().WykonajPrzedPrzetworzeniem(Guid.Empty);

			Assert.Equal(grupaRobocza, Scalar("SELECT gpp_gp_ID FROM ad_GpPar"));
			Assert.Equal(1, (int)Scalar("SELECT COUNT(*) FROM ad_GpPar"));
			// With an empty array of units, both user-group readers return empty tables.
			Assert.Empty(new DBGrupaUzytkownikaTransfer(new Guid[0]).PobierzDane().Rows);
			Assert.Empty(new DBGrupaUzytkownikaPowiazaniaTransfer(new Guid[0]).PobierzDane().Rows);
		}

		/// <summary>
		/// An undertaking lists its tasks, also one without an executing unit.
		/// </summary>
		[Fact]
		public void Undertaking_lists_its_task_without_an_executing_unit()
		{
			Guid jst = Guid.NewGuid(), pds = Guid.NewGuid(), zadanie = Guid.NewGuid();
			// The task's zad_JO_jst_ConstID is NULL, so it has no executing unit. Its unit is
			// valid from 2000-01-01 with no end, so it is in force on the day queried below.
			Execute(string.Format(@"CREATE TABLE ad_Jednostka (jst_ID uniqueidentifier NOT NULL PRIMARY KEY, jst_ConstID uniqueidentifier, jst_Nazwa nvarchar(255), jst_DataOd datetime, jst_DataDo datetime)
				CREATE TABLE uch_Zadanie (zad_ID uniqueidentifier NOT NULL PRIMARY KEY, zad_Nazwa nvarchar(255), zad_jst_ID uniqueidentifier, zad_jst_ConstID uniqueidentifier,
					zad_JO_jst_ConstID uniqueidentifier, zad_pds_ID uniqueidentifier)
				INSERT INTO ad_Jednostka VALUES ('{0}', '{0}', N'Gmina', '20000101', NULL)
				INSERT INTO uch_Zadanie VALUES ('{2}', N'Budowa drogi', '{0}', '{0}', NULL, '{1}')", jst, pds, zadanie));

			DataTable zadania = new DBZadanie().PodajZadaniaDlaPrzedsiewziecia(new DateTime(2024, 1, 1), null, pds);

			Assert.Single(zadania.Rows);
			Assert.Equal(zadanie, zadania.Rows[0]["zad_ID"]);
		}
	}
}
