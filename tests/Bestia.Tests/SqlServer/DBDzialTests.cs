/*
 * Saves a department row into a hand-made ad_Dzial table through DBDzial's DodajDzial command,
 * then reads it back with PodajDzial by regulation ID and symbol.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBWrapper.Administracja;
using Velletec.Library.DbWrapper;
using Xunit;

namespace Bestia.Tests.SqlServer
{
	[Collection("Database")]
	public class DBDzialTests
	{
		[Fact]
		public void DzialZapisanyPrzezWrapperWracaZBazy()
		{
			string cs = TestServer.CreateDatabase("bestia_sql_dzial");
			using (var c = new SqlConnection(cs))
			using (var cmd = new SqlCommand(@"CREATE TABLE ad_Dzial (dz_ID uniqueidentifier NOT NULL PRIMARY KEY, dz_ConstID uniqueidentifier NOT NULL,
				dz_Symbol varchar(10) NOT NULL, dz_Tekst nvarchar(500) NULL, dz_Uwagi ntext NULL, dz_Wersja int NULL, dz_DataOd datetime NULL,
				dz_DataDo datetime NULL, dz_rozp_ID uniqueidentifier NULL, dz_Atrybut bigint NULL, dz_WystepujeWTypieJednostki bigint NULL)", c))
			{
				c.Open();
				cmd.ExecuteNonQuery();
			}
			AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = cs;
			Guid id = Guid.NewGuid(), rozp = Guid.NewGuid();
			var dzial = new DBDzial();
			var p = new SimpleParameterCollection();
			p.Add("dz_ID", id);
			p.Add("dz_ConstID", id);
			p.Add("dz_Symbol", "010");
			p.Add("dz_Tekst", "Rolnictwo i łowiectwo");
			p.Add("dz_Uwagi", DBNull.Value);
			p.Add("dz_Wersja", 1);
			p.Add("dz_DataOd", new DateTime(2024, 1, 1));
			p.Add("dz_DataDo", DBNull.Value);
			p.Add("dz_rozp_ID", rozp);
			p.Add("dz_Atrybut", 0L);
			p.Add("dz_WystepujeWTypieJednostki", 6L);
			Assert.Equal(1, dzial.ExecuteNonQuery("DodajDzial", p));
			// The second call passes the same dz_ID with the text changed; the checks below expect
			// one row with the new text, so a repeated save updates rather than adds a row.
			p.Add("dz_Tekst", "Rolnictwo");
			dzial.ExecuteNonQuery("DodajDzial", p);

			DataTable t = new DBDzial().PodajDzial(rozp, "010");
			Assert.Single(t.Rows);
			Assert.Equal(id, t.Rows[0]["dz_ID"]);
			// The bigint column comes back boxed as long, so the expected value must be 6L; an int
			// 6 would not compare equal.
			Assert.Equal(6L, t.Rows[0]["dz_WystepujeWTypieJednostki"]);
			Assert.Equal(new DateTime(2024, 1, 1), t.Rows[0]["dz_DataOd"]);
			Assert.Equal("Rolnictwo", t.Rows[0]["dz_Tekst"]);
		}
	}
}
