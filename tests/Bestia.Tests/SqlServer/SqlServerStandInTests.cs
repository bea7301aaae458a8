using System;
using System.Data;
using System.Data.SqlClient;
using Xunit;

namespace Bestia.Tests.SqlServer
{
	public class SqlServerStandInTests
	{
		static int Exec(SqlConnection c, string sql, SqlTransaction tx = null)
		{
			using (var cmd = new SqlCommand(sql, c, tx)) return cmd.ExecuteNonQuery();
		}

		static object Scalar(SqlConnection c, string sql)
		{
			using (var cmd = new SqlCommand(sql, c)) return cmd.ExecuteScalar();
		}

		[Fact]
		public void WierszeWracajaZTypamiAKluczOdrzucaDuplikat()
		{
			using (var c = new SqlConnection(TestServer.CreateDatabase("bestia_sql_typy")))
			{
				c.Open();
				Exec(c, @"CREATE TABLE dbo.ad_Proba (
					pr_ID uniqueidentifier NOT NULL CONSTRAINT PK_ad_Proba PRIMARY KEY, pr_Nr int IDENTITY(1,1), pr_Mala smallint NULL, pr_Bajt tinyint NULL,
					pr_Duza bigint NULL, pr_Flaga bit NOT NULL DEFAULT 0, pr_Kwota decimal(18,2) NULL, pr_Money money NULL, pr_Float float NULL,
					pr_Data datetime NULL, pr_Nazwa nvarchar(50) NOT NULL, pr_Kod varchar(10) NULL, pr_Opis ntext NULL, pr_Plik varbinary(max) NULL)");
				var id = Guid.NewGuid();
				var data = new DateTime(2024, 2, 29, 13, 45, 10, 123);
				using (var tx = c.BeginTransaction())
				using (var cmd = new SqlCommand("INSERT INTO ad_Proba (pr_ID, pr_Mala, pr_Bajt, pr_Duza, pr_Flaga, pr_Kwota, pr_Money, pr_Float, pr_Data, pr_Nazwa, pr_Kod, pr_Opis, pr_Plik) " +
					"VALUES (@id, @mala, @bajt, @duza, @flaga, @kwota, @money, @float, @data, @nazwa, @kod, @opis, @plik)", c, tx))
				{
					cmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier).Value = id;
					cmd.Parameters.Add("@mala", SqlDbType.SmallInt).Value = (short)-7;
					cmd.Parameters.Add("@bajt", SqlDbType.TinyInt).Value = (byte)200;
					cmd.Parameters.Add("@duza", SqlDbType.BigInt).Value = 1L << 40;
					cmd.Parameters.Add("@flaga", SqlDbType.Bit).Value = true;
					cmd.Parameters.Add("@kwota", SqlDbType.Decimal).Value = 12345.67m;
					cmd.Parameters.Add("@money", SqlDbType.Money).Value = 99.99m;
					cmd.Parameters.Add("@float", SqlDbType.Float).Value = 1.25;
					cmd.Parameters.Add("@data", SqlDbType.DateTime).Value = data;
					cmd.Parameters.Add("@nazwa", SqlDbType.NVarChar, 50).Value = "Łódź";
					cmd.Parameters.Add("@kod", SqlDbType.VarChar, 10).Value = "A-1";
					cmd.Parameters.Add("@opis", SqlDbType.NText).Value = new string('ż', 5000);
					cmd.Parameters.Add("@plik", SqlDbType.VarBinary, -1).Value = new byte[] { 1, 2, 3 };
					Assert.Equal(1, cmd.ExecuteNonQuery());
					tx.Commit();
				}

				using (var cmd = new SqlCommand("SELECT * FROM ad_Proba WHERE pr_ID = @id", c))
				{
					cmd.Parameters.AddWithValue("@id", id);
					using (var r = cmd.ExecuteReader())
					{
						Assert.True(r.Read());
						Assert.Equal(id, r.GetGuid(0));
						Assert.Equal(1, r.GetInt32(1));
						Assert.Equal((short)-7, r.GetInt16(2));
						Assert.Equal((byte)200, r.GetByte(3));
						Assert.Equal(1L << 40, r.GetInt64(4));
						Assert.True(r.GetBoolean(5));
						Assert.Equal(12345.67m, r.GetDecimal(6));
						Assert.Equal(99.99m, r.GetDecimal(7));
						Assert.Equal(1.25, r.GetDouble(8));
						Assert.Equal(data, r.GetDateTime(9));
						Assert.Equal("Łódź", r.GetString(10));
						Assert.Equal("A-1", r.GetString(11));
						Assert.Equal(5000, r.GetString(12).Length);
						Assert.Equal(new byte[] { 1, 2, 3 }, (byte[])r[13]);
						Assert.Equal("ntext", r.GetDataTypeName(12));
						Assert.False(r.Read());
					}
				}

				var table = new DataTable();
				using (var adapter = new SqlDataAdapter("SELECT pr_ID, pr_Kwota, pr_Data, pr_Nazwa FROM ad_Proba", c)) adapter.Fill(table);
				Assert.Single(table.Rows);
				Assert.Equal(typeof(Guid), table.Columns["pr_ID"].DataType);
				Assert.Equal(typeof(decimal), table.Columns["pr_Kwota"].DataType);
				Assert.Equal(typeof(DateTime), table.Columns["pr_Data"].DataType);
				Assert.Equal("Łódź", table.Rows[0]["pr_Nazwa"]);

				using (var cmd = new SqlCommand("INSERT INTO ad_Proba (pr_ID, pr_Nazwa) VALUES (@id, N'x')", c))
				{
					cmd.Parameters.AddWithValue("@id", id);
					var e = Assert.Throws<SqlException>(() => cmd.ExecuteNonQuery());
					Assert.Equal(2627, e.Number);
				}
				Assert.Equal(515, Assert.Throws<SqlException>(() => Exec(c, "INSERT INTO ad_Proba (pr_ID) VALUES (NEWID())")).Number);
			}
		}

		[Fact]
		public void ZleHasloAlboBrakBazyToBladLogowania()
		{
			var builder = new SqlConnectionStringBuilder(TestServer.ConnectionString("master")) { Password = "zle", Pooling = false };
			using (var c = new SqlConnection(builder.ConnectionString))
				Assert.Equal(18456, Assert.Throws<SqlException>(() => c.Open()).Number);
			builder = new SqlConnectionStringBuilder(TestServer.ConnectionString("bestia_sql_nie_ma_takiej")) { ConnectRetryCount = 0, Pooling = false };
			using (var c = new SqlConnection(builder.ConnectionString))
				Assert.Equal(4060, Assert.Throws<SqlException>(() => c.Open()).Number);
		}

		[Fact]
		public void TabeleTymczasoweZyjaWJednymPolaczeniu()
		{
			string cs = TestServer.CreateDatabase("bestia_sql_temp");
			using (var c = new SqlConnection(cs))
			using (var other = new SqlConnection(cs))
			{
				c.Open();
				other.Open();
				Exec(c, "CREATE TABLE #zaznaczone (jst_ID uniqueidentifier PRIMARY KEY)");
				Exec(c, "INSERT INTO #zaznaczone SELECT NEWID() UNION ALL SELECT NEWID()");
				Assert.Equal(2, Scalar(c, "IF OBJECT_ID('tempdb..#zaznaczone') IS NOT NULL SELECT COUNT(*) FROM #zaznaczone ELSE SELECT -1"));
				Assert.Equal(DBNull.Value, Scalar(other, "SELECT OBJECT_ID('tempdb..#zaznaczone')"));
				Assert.Equal(208, Assert.Throws<SqlException>(() => Scalar(other, "SELECT COUNT(*) FROM #zaznaczone")).Number);
			}
		}

		[Fact]
		public void WycofanaTransakcjaNieZostawiaZmian()
		{
			using (var c = new SqlConnection(TestServer.CreateDatabase("bestia_sql_tx")))
			{
				c.Open();
				Exec(c, "CREATE TABLE Licznik (n int NOT NULL)");
				Exec(c, "INSERT INTO Licznik VALUES (1)");
				using (var tx = c.BeginTransaction())
				{
					Assert.Equal(1, Exec(c, "UPDATE Licznik SET n = n + 1", tx));
					Exec(c, "INSERT INTO Licznik VALUES (5)", tx);
					tx.Rollback();
				}
				Assert.Equal(1, Scalar(c, "SELECT SUM(n) FROM Licznik"));
				using (var tx = c.BeginTransaction())
				{
					Exec(c, "UPDATE Licznik SET n = 3", tx);
					tx.Commit();
				}
				Assert.Equal(3, Scalar(c, "SELECT n FROM Licznik"));
			}
		}

		[Fact]
		public void ProceduraZwracaParametrWyjsciowyIStatus()
		{
			using (var c = new SqlConnection(TestServer.CreateDatabase("bestia_sql_proc")))
			{
				c.Open();
				Exec(c, "CREATE TABLE Pozycja (kwota money NOT NULL)");
				Exec(c, "INSERT INTO Pozycja VALUES (10.5), (4.25)");
				Exec(c, @"CREATE PROCEDURE dbo.Suma @dodaj money, @wynik money OUTPUT AS
					BEGIN
						SET NOCOUNT ON;
						SELECT @wynik = SUM(kwota) + @dodaj FROM Pozycja;
						IF @wynik > 100 RETURN 1;
						RETURN 7;
					END");
				using (var cmd = new SqlCommand("Suma", c) { CommandType = CommandType.StoredProcedure })
				{
					cmd.Parameters.AddWithValue("@dodaj", 0.25m);
					var wynik = cmd.Parameters.Add("@wynik", SqlDbType.Money);
					wynik.Direction = ParameterDirection.Output;
					var status = cmd.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
					status.Direction = ParameterDirection.ReturnValue;
					cmd.ExecuteNonQuery();
					Assert.Equal(15m, wynik.Value);
					Assert.Equal(7, status.Value);
				}
				// SET NOCOUNT ON of the procedure ends with it: the connection's next command still counts rows
				Assert.Equal(2, Exec(c, "UPDATE Pozycja SET kwota = kwota"));
			}
		}

		[Fact]
		public void NazwyITekstPorownywaneBezWielkosciLiter()
		{
			using (var c = new SqlConnection(TestServer.CreateDatabase("bestia_sql_ci")))
			{
				c.Open();
				Exec(c, "CREATE TABLE ad_Slownik (sl_ID uniqueidentifier NOT NULL PRIMARY KEY, sl_Kod nvarchar(20) NOT NULL)");
				Exec(c, "INSERT INTO AD_SLOWNIK (SL_ID, SL_KOD) VALUES ('{6F9619FF-8B86-D011-B42D-00C04FC964FF}', N'Rb-28S'), (NEWID(), N'Łódź')");
				Assert.Equal(1, Scalar(c, "SELECT COUNT(*) FROM ad_slownik WHERE sl_kod = 'rb-28s'"));
				Assert.Equal(1, Scalar(c, "SELECT COUNT(*) FROM ad_Slownik WHERE sl_Kod = N'ŁÓDŹ' AND sl_Kod LIKE N'łó%'"));
				Assert.Equal("Rb-28S", Scalar(c, "SELECT sl_Kod FROM ad_Slownik WHERE sl_ID = '6f9619ff-8b86-d011-b42d-00c04fc964ff'"));
			}
		}
	}
}
