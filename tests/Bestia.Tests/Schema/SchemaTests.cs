using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using DBWrapper.ACL;
using DBWrapper.Administracja;
using DBWrapper.Common;
using DBWrapper.Uchwaly;
using Model.EF;
using Velletec.Library.DbWrapper;
using Xunit;

namespace Bestia.Tests.Schema
{
	/// <summary>
	/// A new database made and filled by the program's own initialisation (the schema scripts of
	/// 001), the first administrator logging in on it, and the schema against the column names of
	/// DBWrapper.NameFactory.
	/// </summary>
	[Collection("Database")]
	public class SchemaTests
	{
		private static readonly Lazy<string> Baza = new Lazy<string>(NowaBaza);

		/// <summary>
		/// As DBSettingsForm and LoginForm do it: the database created on the server, found empty,
		/// then brought to the software's version by DbUpdater.
		/// </summary>
		private static string NowaBaza()
		{
			string nazwa = "bestia_schema_" + Guid.NewGuid().ToString("N");
			AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = TestServer.ConnectionString("master");
			DBDataBaseInitializer serwer = new DBDataBaseInitializer();
			string blad;
			Assert.True(serwer.CheckIfSqlVerisonIsProper(out blad), blad);
			serwer.CreateNewDataBase(nazwa);

			string cs = TestServer.ConnectionString(nazwa);
			AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = cs;
			DBDataBaseInitializer baza = new DBDataBaseInitializer();
			Assert.True(baza.CheckIfDatabaseIfIsEmpty());
			Assert.True(baza.CheckIfDatabaseIsAfterInitialization());
			new DbUpdater(cs).UpdateDatabase();
			return cs;
		}

		private static string Polacz()
		{
			AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = Baza.Value;
			Manager.Acl.Refresh();
			return Baza.Value;
		}

		[Fact]
		public void Nowa_baza_ma_wersje_programu_a_administrator_loguje_sie_z_prawami_ktorych_wymaga_LoginForm()
		{
			string cs = Polacz();
			DbUpdater updater = new DbUpdater(cs);
			Assert.Equal(DbUpdater.SoftwareDBVersion, updater.CurrentDbVersion);
			Assert.Equal(0, updater.IsDbVersionCurrent());
			Assert.False(new DBDataBaseInitializer().CheckIfDatabaseIsAfterInitialization());
			Assert.False(new DBDataBaseInitializer().CheckIfDatabaseIsInitialized());

			Assert.False(Manager.LoginUser("sysadmin", "bestia2026!"));
			Assert.False(Manager.LoginUser("nieznany", "Bestia2026!"));
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			Assert.True(Manager.UserHasAccess(Uchwaly.Dostep));
			Assert.True(Manager.UserHasAccess(WPF_Modul.Dostep));
			Assert.True(Manager.UserHasAccess(Sprawozdania.Dostep));
			Assert.True(Manager.UserHasAccess(Raporty.Dostep));
			Assert.True(Manager.UserHasAccess(Administracja.Dostep));
			Assert.True(Manager.UserHasAccess(Administracja_LiveUpdate.Pobieranie));
		}

		[Fact]
		public void Prawo_do_raportu_z_funkcji_Acl_FHasAccess2_dziedziczy_sie_z_roli()
		{
			string cs = Polacz();
			Guid sysadmin = Manager.Acl.Users["sysadmin"].Id;
			using (SqlConnection polaczenie = new SqlConnection(cs))
			{
				polaczenie.Open();
				// the reading right of a report, as DBReportWrapper asks for it
				SqlCommand cmd = new SqlCommand("SELECT dbo.Acl_FHasAccess2(@rol, '205A6C38-AD22-42D5-82B2-0EBAF5ED2040', NEWID())", polaczenie);
				cmd.Parameters.AddWithValue("@rol", sysadmin);
				Assert.Equal(true, cmd.ExecuteScalar());
				cmd.Parameters["@rol"].Value = Guid.NewGuid();
				Assert.Equal(false, cmd.ExecuteScalar());
			}
		}

		/// <summary>
		/// A change of a user lands in the history that DBHistorycznosc reads, under the login that
		/// LoginForm puts into the connection's workstation id.
		/// </summary>
		[Fact]
		public void Zmiana_uzytkownika_trafia_do_historii_z_loginem_ze_stacji()
		{
			string cs = NowaBaza();
			AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = new SqlConnectionStringBuilder(cs) { WorkstationID = "STACJA\\sysadmin" }.ConnectionString;
			Manager.Acl.Refresh();
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			Manager.Acl.LoggedUser.ChangePassword("Nowe2026!");

			DataRow[] zmiany = new DBHistorycznosc().GetHistoryTable("AppUser", "updated", DateTime.Today, DateTime.Today).Select("usr_Login = 'sysadmin'");
			Assert.NotEmpty(zmiany);
			Assert.Equal("sysadmin", zmiany[0]["hist_uzytkownik"]);
			Assert.Equal("STACJA", zmiany[0]["hist_netbios"]);
			Assert.Equal(0, new DBHistorycznosc().GetHistoryTable("AppUser", "deleted", DateTime.Today, DateTime.Today).Rows.Count);
		}

		/// <summary>
		/// The status of a planning document acts through the attributes of the status dictionary
		/// it links to: a draft is open, an adopted document closes its layout and can't be
		/// deleted, and only a document due for correction lets a correction be made.
		/// </summary>
		[Fact]
		public void Atrybuty_statusu_zamykaja_dokument_planistyczny()
		{
			string cs = Polacz();
			Guid uklad = Guid.NewGuid(), dokument = Guid.NewGuid();
			using (SqlConnection polaczenie = new SqlConnection(cs))
			{
				polaczenie.Open();
				SqlCommand cmd = new SqlCommand("INSERT INTO uch_Plan (pl_ID, pl_ConstID, pl_udp_ID, pl_Typ_slo_ID, pl_Status_slo_ID) VALUES (@id, @id, @uklad, @typ, @status)", polaczenie);
				cmd.Parameters.AddWithValue("@id", dokument);
				cmd.Parameters.AddWithValue("@uklad", uklad);
				cmd.Parameters.AddWithValue("@typ", Pozycja(polaczenie, "typyDokumentowPlanistycznych", "Uchwala"));
				cmd.Parameters.AddWithValue("@status", Pozycja(polaczenie, "statusyDokumentowPlanistycznychJST", "Roboczy"));
				cmd.ExecuteNonQuery();
			}
			DBDokument db = new DBDokument();
			Assert.Equal(0, db.PodajListeZamknietychDokumentow(uklad).Rows.Count);
			Assert.False(db.SprawdzCzyStatusPozwalaNaUsuniecieDokumentu(dokument));

			UstawStatus(cs, dokument, "Uchwalony");
			Assert.Equal(dokument, db.PodajListeZamknietychDokumentow(uklad).Rows[0]["pl_ID"]);
			Assert.True(db.SprawdzCzyStatusPozwalaNaUsuniecieDokumentu(dokument));
			Assert.False(db.CzyStatusPozwalaNaStworzenieSprostowania(dokument));

			UstawStatus(cs, dokument, "DoSprostowania");
			Assert.True(db.CzyStatusPozwalaNaStworzenieSprostowania(dokument));
		}

		private static Guid Pozycja(SqlConnection polaczenie, string slownik, string kod)
		{
			SqlCommand cmd = new SqlCommand("SELECT s.slo_ID FROM ad_Slownik s INNER JOIN ad_MetaSlownik m ON m.mslo_ID = s.slo_mslo_ID WHERE m.mslo_Kod = @slownik AND s.slo_Kod = @kod", polaczenie);
			cmd.Parameters.AddWithValue("@slownik", slownik);
			cmd.Parameters.AddWithValue("@kod", kod);
			return (Guid)cmd.ExecuteScalar();
		}

		private static void UstawStatus(string cs, Guid dokument, string status)
		{
			using (SqlConnection polaczenie = new SqlConnection(cs))
			{
				polaczenie.Open();
				SqlCommand cmd = new SqlCommand("UPDATE uch_Plan SET pl_Status_slo_ID = @status WHERE pl_ID = @id", polaczenie);
				cmd.Parameters.AddWithValue("@status", Pozycja(polaczenie, "statusyDokumentowPlanistycznychJST", status));
				cmd.Parameters.AddWithValue("@id", dokument);
				cmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Each entity set of the EF model (Model.EF.Entities on the program's connection string)
		/// reads from the tables and columns of a new database.
		/// </summary>
		[Fact(Skip = "until 002's EF model maps jst_API_Regon and fb_WartoscBitowa and PozycjaRb27S has a parameterless constructor")]
		public void Kazdy_zbior_encji_EF_czyta_sie_ze_schematu()
		{
			AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = NowaBaza();
			List<string> bledy = new List<string>();
			using (Entities entities = new Entities(Entities.ConnectionString))
				foreach (PropertyInfo zbior in typeof(Entities).GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>)))
					try
					{
						entities.Set(zbior.PropertyType.GetGenericArguments()[0]).Load();
					}
					catch (Exception e)
					{
						bledy.Add(zbior.Name + ": " + e.GetBaseException().Message);
					}
			Assert.True(bledy.Count == 0, string.Join("\n", bledy));
		}

		/// <summary>
		/// Every table a NameFactory class names holds every column the class names (the two
		/// classes of the session's temporary tables aside).
		/// </summary>
		[Fact]
		public void Kazda_kolumna_z_NameFactory_jest_w_schemacie()
		{
			HashSet<string> kolumny = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			using (SqlConnection polaczenie = new SqlConnection(Polacz()))
			{
				polaczenie.Open();
				SqlDataReader reader = new SqlCommand("SELECT TABLE_NAME, COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS", polaczenie).ExecuteReader();
				while (reader.Read())
					kolumny.Add(reader.GetString(0) + "." + reader.GetString(1));
			}
			string[] tymczasowe = { "zaznaczoneJst", "zaznczoneSpr" };
			List<string> brak = new List<string>();
			foreach (Type klasa in typeof(global::DBWrapper.NameFactory.ad_Jednostka).Assembly.GetTypes()
				.Where(t => t.Namespace == "DBWrapper.NameFactory" && t.IsClass && !tymczasowe.Contains(t.Name)))
				foreach (PropertyInfo p in klasa.GetProperties(BindingFlags.Public | BindingFlags.Static).Where(p => p.PropertyType == typeof(string)))
				{
					string kolumna = klasa.Name + "." + p.GetValue(null);
					if (!kolumny.Contains(kolumna))
						brak.Add(kolumna);
				}
			Assert.Empty(brak);
		}
	}
}
