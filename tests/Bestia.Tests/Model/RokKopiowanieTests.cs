/*
 * Seeds one subsidy year through raw parameterised SQL with one subsidy, one part, one amount and
 * one instalment template holding one instalment. It then runs the year copy and follows the
 * foreign keys of the new rows from the new year down to the template's instalment. Every
 * statement goes through the database wrapper's shared connection.
 */
using System;
using System.Data.SqlClient;
using Model;
using Velletec.Library.DbWrapper;
using Xunit;

namespace Bestia.Tests.Model
{
	/// <summary>
	/// A new subsidy year made from the latest one: its subsidies, parts, amounts and instalment
	/// templates copied under new keys and tied to the new year.
	/// </summary>
	[Collection("Database")]
	public class RokKopiowanieTests
	{
		public RokKopiowanieTests()
		{
			// xUnit builds a new instance for each test, so this setup runs before every test.
			BazaModelu.Ustaw();
		}

		private static object Wartosc(string sql, params object[] parametry)
		{
			// Each argument is bound by position as @p0, @p1 and so on, so the SQL text must name
			// them in that order.
			SqlCommand cmd = new SqlCommand(sql, AbstractMSSQLWrapper.Connection);
			for (int i = 0; i < parametry.Length; i++)
				cmd.Parameters.AddWithValue("@p" + i, parametry[i]);
			// ExecuteScalar gives the first column of the first row, or null when there is none; a
			// (Guid) cast on null then throws.
			return cmd.ExecuteScalar();
		}

		[Fact]
		public void Nowy_rok_dostaje_kopie_definicji_subwencji_ostatniego_roku()
		{
			Guid rok = Guid.NewGuid(), sub = Guid.NewGuid(), czs = Guid.NewGuid(), szd = Guid.NewGuid();
			// The seed year is 3025, and the copy is looked up below as 3026, the next value.
			Wartosc("INSERT INTO sub_Rok (rok_ID, rok_Wartosc) VALUES (@p0, 3025)", rok);
			Wartosc("INSERT INTO sub_SubwencjaDefinicja (sub_ID, sub_rok_ID) VALUES (@p0, @p1)", sub, rok);
			Wartosc("INSERT INTO sub_RataSzablonDefinicja (szd_ID) VALUES (@p0)", szd);
			// The instalment number is stored as text, so it is compared below with the string
			// "1".
			Wartosc("INSERT INTO sub_RataSzablon (sza_ID, sza_szd_ID, sza_NrKolejnejRaty) VALUES (NEWID(), @p0, N'1')", szd);
			Wartosc("INSERT INTO sub_CzescSubwencjiDefinicja (czs_ID, czs_sub_ID, czs_szd_ID) VALUES (@p0, @p1, @p2)", czs, sub, szd);
			Wartosc("INSERT INTO sub_KwotaSubwencjiDefinicja (ksd_ID, ks_czs_ID, ks_Nazwa) VALUES (NEWID(), @p0, N'kwota bazowa')", czs);

			Assert.True(new RokKopiowanie().KopiujRok());

			Guid nowyRok = (Guid)Wartosc("SELECT rok_ID FROM sub_Rok WHERE rok_Wartosc = 3026");
			Guid nowaSub = (Guid)Wartosc("SELECT sub_ID FROM sub_SubwencjaDefinicja WHERE sub_rok_ID = @p0", nowyRok);
			Assert.NotEqual(sub, nowaSub);
			Guid nowaCzesc = (Guid)Wartosc("SELECT czs_ID FROM sub_CzescSubwencjiDefinicja WHERE czs_sub_ID = @p0", nowaSub);
			Assert.Equal("kwota bazowa", Wartosc("SELECT ks_Nazwa FROM sub_KwotaSubwencjiDefinicja WHERE ks_czs_ID = @p0", nowaCzesc));
			Guid nowySzablon = (Guid)Wartosc("SELECT czs_szd_ID FROM sub_CzescSubwencjiDefinicja WHERE czs_ID = @p0", nowaCzesc);
			Assert.NotEqual(szd, nowySzablon);
			Assert.Equal("1", Wartosc("SELECT sza_NrKolejnejRaty FROM sub_RataSzablon WHERE sza_szd_ID = @p0", nowySzablon));
			// The old year still holds exactly one subsidy, so the copy added rows under the new
			// year and left the old ones in place.
			Assert.Equal(1, Convert.ToInt32(Wartosc("SELECT COUNT(*) FROM sub_SubwencjaDefinicja WHERE sub_rok_ID = @p0", rok)));
		}
	}
}
