/*
 * Traces how a unit's attribute value is replaced by a new one through DBCecha. The single test
 * builds its own database with one unit, one attribute definition and a value of 1200 in force
 * since 2020-01-01 with no end date. It checks the lookup of that value, stores 1300 from
 * 2024-01-01, turns the old value into history, and then reads the current and history lists back.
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
	/// Unit attributes (ad_CechaJst) through DBCecha on the SQL Server stand-in.
	/// </summary>
	[Collection("Database")]
	public class CechyTests
	{
		[Fact]
		public void New_value_of_an_attribute_makes_the_one_in_force_history_ending_the_day_before()
		{
			// The class has no constructor, so the test sets up its own new database and
			// connection first.
			AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = TestServer.CreateDatabase("cechy_" + Guid.NewGuid().ToString("N"));
			Guid jst = Guid.NewGuid(), constID = Guid.NewGuid(), definicja = Guid.NewGuid(), stary = Guid.NewGuid();
			var cmd = new SqlCommand(@"CREATE TABLE ad_Jednostka (jst_ID uniqueidentifier NOT NULL PRIMARY KEY, jst_ConstID uniqueidentifier NULL, jst_Nazwa nvarchar(255) NULL, jst_KodGUS nvarchar(255) NULL)
				CREATE TABLE ad_CechaDefinicja (ced_ID uniqueidentifier NOT NULL PRIMARY KEY, ced_Nazwa nvarchar(255) NULL, ced_Kod nvarchar(255) NULL, ced_Typ_slo_ID nvarchar(255) NULL)
				CREATE TABLE ad_CechaJst (cjst_ID uniqueidentifier NOT NULL PRIMARY KEY, cjst_dce_ID uniqueidentifier NULL, cjst_jst_ID uniqueidentifier NULL,
					cjst_jst_ConstID uniqueidentifier NULL, cjst_Wartosc nvarchar(max) NULL, cjst_WartoscNumeryczna money NULL, cjst_DataOd datetime NULL,
					cjst_DataDo datetime NULL, cjst_StanData datetime NULL)
				INSERT INTO ad_Jednostka VALUES (@jst, @const, N'Gmina', '0201011')
				INSERT INTO ad_CechaDefinicja VALUES (@def, N'Liczba mieszkańców', 'LM', NULL)
				INSERT INTO ad_CechaJst (cjst_ID, cjst_dce_ID, cjst_jst_ID, cjst_jst_ConstID, cjst_WartoscNumeryczna, cjst_DataOd) VALUES (@stary, @def, @jst, @const, 1200, '2020-01-01')",
				AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@jst", jst);
			cmd.Parameters.AddWithValue("@const", constID);
			cmd.Parameters.AddWithValue("@def", definicja);
			cmd.Parameters.AddWithValue("@stary", stary);
			cmd.ExecuteNonQuery();

			var db = new DBCecha();
			// The lookup gives the value in force as an array, read here as its id first and its
			// start date third.
			object[] wpis = db.CzyJestJuzWpis(jst, definicja);
			Assert.Equal(stary, wpis[0]);
			Assert.Equal(new DateTime(2020, 1, 1), wpis[2]);
			Assert.False(db.CzyMaHistorie(stary));

			// As Cecha.ZapiszDoBazy: the new value, then the one in force becomes history.
			DataTable t = db.GetItem(Guid.Empty);
			// The table from GetItem(Guid.Empty) is used only for its column layout, to add the
			// new value to.
			DataRow nowy = t.NewRow();
			nowy["cjst_ID"] = Guid.NewGuid();
			nowy["cjst_dce_ID"] = definicja;
			nowy["cjst_jst_ID"] = jst;
			nowy["cjst_jst_ConstID"] = constID;
			nowy["cjst_WartoscNumeryczna"] = 1300m;
			nowy["cjst_DataOd"] = new DateTime(2024, 1, 1);
			t.Rows.Add(nowy);
			db.UpdateTable(t);
			// Closing the old value at the new start date gives it an end of 2023-12-31, the day
			// before, as asserted below.
			db.UtworzWpisHist(stary, new DateTime(2024, 1, 1));

			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("cechaID", definicja);
			// Without a mode the wrapper lists only the value in force, so the closed 1200 row is
			// left out.
			DataTable obowiazujace = db.GetExtendedTable(pc);
			Assert.Single(obowiazujace.Rows);
			Assert.Equal(1300m, obowiazujace.Rows[0]["cjst_WartoscNumeryczna"]);
			DataTable historia = db.GetExtendedTable(pc, "historia");
			Assert.Single(historia.Rows);
			Assert.Equal(new DateTime(2023, 12, 31), historia.Rows[0]["cjst_DataDo"]);
			// History is now found for the new row's id, while none was found for the old one
			// before the change.
			Assert.True(db.CzyMaHistorie((Guid)obowiazujace.Rows[0]["cjst_ID"]));
			// The second element is the value in force; a money column comes back with four
			// decimals, so 1300.0000 is formatted with "0" to compare as "1300".
			Assert.Equal("1300", Convert.ToDecimal(db.CzyJestJuzWpis(jst, definicja)[1], System.Globalization.CultureInfo.InvariantCulture).ToString("0"));
		}
	}
}
