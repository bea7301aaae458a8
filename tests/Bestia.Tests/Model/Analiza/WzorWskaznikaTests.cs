/*
 * Wersja writes one row of an indicator definition straight into ma_WskaznikDefinicja. The first
 * test stores two versions of one indicator, each covering its own range of quarters. It then
 * compiles a formula that calls Wskaznik with that code and computes it for quarters in each range
 * and before both. The second test compiles a formula that has an undefined name and checks the
 * reported error.
 */
using System;
using System.Data.SqlClient;
using Model.Analiza;
using Velletec.Library.DbWrapper;
using Xunit;

namespace Bestia.Tests.Model.Analiza
{
	/// <summary>
	/// The formula of an indicator compiled at run time (Mono's C# compiler) and computed for a unit
	/// and a quarter, on the program's schema: a formula may take another indicator by its code, in
	/// the version that holds in that quarter.
	/// </summary>
	[Collection("Database")]
	public class WzorWskaznikaTests
	{
		public WzorWskaznikaTests()
		{
			BazaModelu.Ustaw();
		}

		/// <summary>
		/// rokDo and kwartalDo are typed as object, so DBNull.Value can leave a version open-ended.
		/// The code is stored as the name too.
		/// </summary>
		private static void Wersja(Guid constID, string kod, string wzor, int rokOd, int kwartalOd, object rokDo, object kwartalDo, int wersja)
		{
			SqlCommand cmd = new SqlCommand(@"INSERT INTO ma_WskaznikDefinicja (wsd_ID, wsd_ConstID, wsd_Kod, wsd_Nazwa, wsd_Algorytm, wsd_RokOd, wsd_KwartalOd, wsd_RokDo, wsd_KwartalDo, wsd_Wersja)
				VALUES (@id, @const, @kod, @kod, @wzor, @rokOd, @kwOd, @rokDo, @kwDo, @wersja)", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@id", Guid.NewGuid());
			cmd.Parameters.AddWithValue("@const", constID);
			cmd.Parameters.AddWithValue("@kod", kod);
			cmd.Parameters.AddWithValue("@wzor", wzor);
			cmd.Parameters.AddWithValue("@rokOd", rokOd);
			cmd.Parameters.AddWithValue("@kwOd", kwartalOd);
			cmd.Parameters.AddWithValue("@rokDo", rokDo);
			cmd.Parameters.AddWithValue("@kwDo", kwartalDo);
			cmd.Parameters.AddWithValue("@wersja", wersja);
			cmd.ExecuteNonQuery();
		}

		[Fact]
		public void Wzor_bierze_wartosc_innego_wskaznika_w_wersji_z_kwartalu_obliczenia()
		{
			string kod = "W" + Guid.NewGuid().ToString("N").Substring(0, 8);
			Guid constID = Guid.NewGuid();
			// Version 0 covers the first quarter of 2020 through the fourth quarter of 2021, with
			// kwartalDo passed as a string. Version 1 starts in the first quarter of 2022 and has
			// no end.
			Wersja(constID, kod, "return 10m;", 2020, 1, 2021, "4", 0);
			Wersja(constID, kod, "return 100m + Kwartal;", 2022, 1, DBNull.Value, DBNull.Value, 1);

			// Kompiluj returns null when compilation fails, hence the NotNull check.
			AbstractAlgorytm wzor = new Algorytm(Guid.Empty, Guid.NewGuid(), Guid.Empty, "return Wskaznik(\"" + kod + "\") * 2;", 2020, 1, 0, 0).Kompiluj();
			Assert.NotNull(wzor);
			wzor.Rok = 2021;
			wzor.Kwartal = 3;
			// The third quarter of 2021 falls in version 0, which returns 10, and the formula
			// doubles it to 20.
			Assert.Equal(20m, wzor.Oblicz());
			wzor.Rok = 2023;
			wzor.Kwartal = 2;
			// The second quarter of 2023 falls in version 1: 100 + 2 = 102, doubled to 204.
			Assert.Equal(204m, wzor.Oblicz());
			wzor.Rok = 2019;
			// No version covers 2019, so Oblicz throws InvalidOperationException.
			Assert.Throws<InvalidOperationException>(() => wzor.Oblicz());
		}

		[Fact]
		public void Blad_we_wzorze_wskazuje_linie_wzoru()
		{
			// "\r\n" splits the formula into two lines, and b is undefined on the second one.
			// NumerLinii is therefore counted within the formula text, starting at 1.
			Algorytm algorytm = new Algorytm(Guid.Empty, Guid.NewGuid(), Guid.Empty, "decimal a = 1m;\r\nreturn a + b;", 2020, 1, 0, 0);

			Assert.Null(algorytm.Kompiluj());
			Blad blad = Assert.Single(algorytm.Bledy);
			Assert.Equal(2, blad.NumerLinii);
			Assert.Equal(RodzajBledu.BladKompilacji, blad.RodzajBledu);
		}
	}
}
