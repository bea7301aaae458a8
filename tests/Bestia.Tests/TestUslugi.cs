using System;
using System.Data.SqlClient;
using global::Model.Komunikacja;
using Velletec.Library.DbWrapper;

namespace Bestia.Tests
{
	/// <summary>The services stand-in that .ci/run starts (stubs/Uslugi), and the program's communication settings pointed at it.</summary>
	public static class TestUslugi
	{
		public const string KluczRegon = "BestiaRegonKlucz2026";

		public static string Port => Environment.GetEnvironmentVariable("BESTIA_SERVICES_PORT") ?? "8090";

		public static string Adres(string usluga) => "http://127.0.0.1:" + Port + "/" + usluga;

		/// <summary>
		/// The communication settings (the kom_Konfiguracja row; test data where the database has none yet) given the
		/// stand-in's addresses and the accounts, as a user sets them; returns them read anew.
		/// </summary>
		public static KomSerwSettings Ustaw()
		{
			new SqlCommand("IF NOT EXISTS (SELECT * FROM kom_Konfiguracja) INSERT INTO kom_Konfiguracja (kon_ID) VALUES (NEWID())", AbstractMSSQLWrapper.Connection).ExecuteNonQuery();
			KomSerwSettings ustawienia = new KomSerwSettings();
			ustawienia.Url = Adres("Komunikacja");
			ustawienia.ChunkSize = "4096";
			ustawienia.TrezorUrl = Adres("Trezor");
			ustawienia.TrezorIdSystemu = "BESTIA";
			ustawienia.TrezorLogin = "jst";
			ustawienia.TrezorHaslo = "trezor";
			ustawienia.GusUrl = Adres("TransGus");
			ustawienia.GusLogin = "jst" + Guid.NewGuid().ToString("N");
			ustawienia.GusHaslo = "gus";
			ustawienia.SDUrl = Adres("SD");
			ustawienia.SDLogin = "jst";
			ustawienia.SDHaslo = "sd";
			ustawienia.DataOstOdbioru_PW = "2000-01-01";
			ustawienia.Regon_EndpointAddress = Adres("Regon");
			ustawienia.Regon_UserKey = KluczRegon;
			ustawienia.ZapiszDane();
			return new KomSerwSettings();
		}
	}
}
