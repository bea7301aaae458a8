using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using global::Model.Common;
using Velletec.Library.DbWrapper;

namespace Bestia.Tests.Model
{
	/// <summary>
	/// Tests begin behind the licence step: no key or hash is written and the check is not called. The unit's
	/// ad_Jednostka row and its ad_Uzytkownicy row (without key) are test data; Licencja.Instance gets the state
	/// the licence step leaves (the unit row, its ID and type) through its private fields.
	/// </summary>
	internal static class LicencjaTestowa
	{
		/// <summary>Adds a unit of the given typyJst code and makes it the licensed unit; returns its jst_ID (= ConstID).</summary>
		public static Guid UstawJednostke(Licencja.TypJednostkiEnum typJednostki, string kodTypuJst, Guid? id = null)
		{
			Guid jst = id ?? Guid.NewGuid();
			SqlCommand cmd = new SqlCommand(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_Typ_slo_ID, jst_DataOd)
					SELECT @jst, @jst, N'Gmina testowa', slo_ID, '20000101' FROM ad_Slownik INNER JOIN ad_MetaSlownik ON mslo_ID = slo_mslo_ID
					WHERE mslo_Kod = 'typyJst' AND slo_Kod = @kod;
				INSERT INTO ad_Uzytkownicy (uz_ID, uz_ConstID, uz_Nazwa, uz_Typ) VALUES (NEWID(), @jst, N'Gmina testowa', 0)", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@jst", jst);
			cmd.Parameters.AddWithValue("@kod", kodTypuJst);
			cmd.ExecuteNonQuery();
			Ustaw(jst, typJednostki);
			return jst;
		}

		public static void Ustaw(Guid constID, Licencja.TypJednostkiEnum typJednostki)
		{
			Licencja.Reset();
			DataTable dt = new DataTable();
			SqlCommand cmd = new SqlCommand(@"SELECT uz_Klucz, uz_Hash, uz_ConstID, uz_Nazwa, uz_Typ, ad_Jednostka.*, slo_Nazwa, slo_Kod FROM ad_Uzytkownicy
				INNER JOIN ad_Jednostka ON jst_ConstID = uz_ConstID AND jst_DataDo IS NULL
				LEFT OUTER JOIN ad_Slownik ON slo_ID = jst_Typ_slo_ID
				WHERE uz_ConstID = @constID", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@constID", constID);
			new SqlDataAdapter(cmd).Fill(dt);
			DataRow row = dt.Rows[0];
			Licencja.TypJSTEnum typJST;
			if (!Enum.TryParse(row["slo_Kod"] as string, out typJST))
				typJST = Licencja.TypJSTEnum.NieDotyczy;
			Pole("_row", row);
			Pole("_jstID", row["jst_ID"]);
			Pole("_typJednostki", typJednostki);
			Pole("_typJST", typJST);
		}

		/// <summary>
		/// The licence step also sets the subsystem factory of the unit's program, once per run. A test sets its own
		/// and puts back the previous one (null) when done, so that each test class begins as the program starts.
		/// </summary>
		public static SubSystemFactory UstawFabryke(SubSystemFactory fabryka)
		{
			FieldInfo pole = typeof(SubSystemFactory).GetField("_concretFactory", BindingFlags.NonPublic | BindingFlags.Static);
			SubSystemFactory poprzednia = (SubSystemFactory)pole.GetValue(null);
			pole.SetValue(null, fabryka);
			return poprzednia;
		}

		/// <summary>
		/// As after login: the session's unit selection (#zaznaczoneJst) made again on this database's connection.
		/// </summary>
		public static void WybierzJednostkiSesji()
		{
			typeof(global::Model.Administracja.jstSelector).GetField("_jstSelector", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			global::Model.Administracja.jstSelector.GetInstance();
		}

		private static void Pole(string nazwa, object wartosc)
		{
			typeof(Licencja).GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Licencja.Instance, wartosc);
		}
	}
}
