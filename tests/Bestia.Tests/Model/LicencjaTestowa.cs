using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using global::Model.Common;
using Velletec.Library.DbWrapper;

namespace Bestia.Tests.Model
{
	/// <summary>
	/// The licensed unit as test data: its ad_Jednostka row and its ad_Uzytkownicy row (no key, no hash),
	/// and the state the licence step leaves on Licencja.Instance, set from the test.
	/// </summary>
	internal static class LicencjaTestowa
	{
		/// <summary>Adds a unit of the given typyJst code and makes it the licensed unit; returns its jst_ID (= ConstID).</summary>
		public static Guid UstawJednostke(Licencja.TypJednostkiEnum typJednostki, string kodTypuJst)
		{
			Guid jst = Guid.NewGuid();
			SqlCommand cmd = new SqlCommand(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_Typ_slo_ID, jst_DataOd)
					SELECT @jst, @jst, N'Gmina testowa', slo_ID, '20000101' FROM ad_Slownik INNER JOIN ad_MetaSlownik ON mslo_ID = slo_mslo_ID
					WHERE mslo_Kod = 'typyJst' AND slo_Kod = @kod;
				INSERT INTO ad_Uzytkownicy (uz_ID, uz_ConstID, uz_Nazwa, uz_Typ) VALUES (NEWID(), @jst, N'Gmina testowa', 0)", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@jst", jst);
			cmd.Parameters.AddWithValue("@kod", kodTypuJst);
			cmd.ExecuteNonQuery();

			DataTable jednostka = new DataTable();
			SqlCommand info = new SqlCommand(@"SELECT uz_ConstID, ad_Jednostka.*, slo_Nazwa FROM ad_Uzytkownicy
					INNER JOIN ad_Jednostka ON jst_ConstID = uz_ConstID LEFT OUTER JOIN ad_Slownik ON slo_ID = jst_Typ_slo_ID
				WHERE uz_ConstID = @jst", AbstractMSSQLWrapper.Connection);
			info.Parameters.AddWithValue("@jst", jst);
			new SqlDataAdapter(info).Fill(jednostka);

			Licencja.Reset();
			Licencja licencja = Licencja.Instance;
			Ustaw(licencja, "_row", jednostka.Rows[0]);
			Ustaw(licencja, "_jstID", jst);
			Ustaw(licencja, "_typJednostki", typJednostki);
			Licencja.TypJSTEnum typJst;
			Ustaw(licencja, "_typJST", Enum.TryParse(kodTypuJst, out typJst) ? typJst : Licencja.TypJSTEnum.NieDotyczy);
			return jst;
		}

		private static void Ustaw(Licencja licencja, string pole, object wartosc)
		{
			typeof(Licencja).GetField(pole, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(licencja, wartosc);
		}
	}
}
