/*
 * Checks that a subsidy algorithm computes from the parameter value stored for its own unit and
 * year, and that it reports an unknown parameter as an error. The setup stores two values of one
 * parameter in one year, 120 for the tested unit and 999 for a fresh random unit. So only the
 * right lookup can give 300, which is 120 × 2.5.
 */
using System;
using System.Data.SqlClient;
using Model.Subwencje;
using Velletec.Library.DbWrapper;
using Xunit;

namespace Bestia.Tests.Model.Subwencje
{
	/// <summary>
	/// A subsidy algorithm (user C# compiled at run time) tested for a unit and a year: it reads the
	/// values of its parameters stored for that unit and year.
	/// </summary>
	[Collection("Database")]
	public class AlgorytmTests
	{
		public AlgorytmTests()
		{
			BazaModelu.Ustaw();
		}

		[Fact]
		public void Test_algorytmu_liczy_z_wartosci_parametrow_jednostki_w_roku()
		{
			Guid rok = Guid.NewGuid(), sprm = Guid.NewGuid(), jst = Guid.NewGuid();
			string parametr = "uczniowie" + Guid.NewGuid().ToString("N").Substring(0, 6);
			// The parameter name gets a random suffix so that repeated runs against the same
			// database store distinct names. The 999 row shares the parameter and year but not the
			// unit, so reading it would give 2497.5 instead.
			new SqlCommand(string.Format(@"INSERT INTO sub_Rok (rok_ID, rok_Wartosc) VALUES ('{0}', 2030)
				INSERT INTO sub_ParametrDefinicja (sprm_ID, sprm_Nazwa) VALUES ('{1}', N'{3}')
				INSERT INTO sub_ParametrWartosc (pwa_ID, pwa_Wartosc, pwa_jst_Const_ID, pwa_sprm_ID, pwa_rok_ID) VALUES (NEWID(), 120, '{2}', '{1}', '{0}')
				INSERT INTO sub_ParametrWartosc (pwa_ID, pwa_Wartosc, pwa_jst_Const_ID, pwa_sprm_ID, pwa_rok_ID) VALUES (NEWID(), 999, NEWID(), '{1}', '{0}')",
				rok, sprm, jst, parametr), AbstractMSSQLWrapper.Connection).ExecuteNonQuery();

			Algorytm algorytm = new Algorytm();
			algorytm.Nazwa = "Oswiata" + Guid.NewGuid().ToString("N").Substring(0, 6);
			algorytm.Kod = "return parametry[\"" + parametr + "\"] * 2.5m;";
			algorytm.DodajParametr(sprm);
			algorytm.Rok_ID = rok;
			algorytm.JstConstID = jst;
			algorytm.AutomatycznaAktualizacjaParametrow = true;

			Assert.Equal(300m, algorytm.TestujAlgorytm());
			Assert.Empty(algorytm.ListaBledow);

			// The same object is tested again with code that reads a key its parameters lack: the
			// result is null and the first error is of kind BlednyParametr.
			algorytm.Kod = "return parametry[\"brak\"];";
			Assert.Null(algorytm.TestujAlgorytm());
			Assert.Equal(RodzajBledu.BlednyParametr, algorytm.ListaBledow[0].RodzajBledu);
		}
	}
}
