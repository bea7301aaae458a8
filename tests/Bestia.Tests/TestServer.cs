using System;
using System.Collections.Generic;
using System.Reflection;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;
using Velletec.Utils.ReportTool.DbWrapper;
using System.Windows.Forms;

namespace Bestia.Tests
{
	/// <summary>The SQL Server stand-in that .ci/run starts (stubs/SqlServer): a fresh database for a test.</summary>
	public static class TestServer
	{
		public static string Port => Environment.GetEnvironmentVariable("BESTIA_SQL_PORT") ?? "1433";
		public static string Password => Environment.GetEnvironmentVariable("BESTIA_SQL_PASSWORD") ?? "Bestia#2026";

		public static string ConnectionString(string database) => new SqlConnectionStringBuilder
		{
			DataSource = "127.0.0.1," + Port,
			InitialCatalog = database,
			UserID = "sa",
			Password = Password,
			ConnectTimeout = 15
		}.ConnectionString;

		/// <summary>Drops the database of that name if it exists, creates it anew and returns its connection string.</summary>
		public static string CreateDatabase(string name)
		{
			SqlConnection.ClearAllPools();
			using (var c = new SqlConnection(ConnectionString("master")))
			using (var cmd = c.CreateCommand())
			{
				c.Open();
				cmd.CommandText =
					"IF DB_ID(@name) IS NOT NULL BEGIN DECLARE @drop nvarchar(300) = N'DROP DATABASE ' + QUOTENAME(@name); EXEC(@drop) END; " +
					"DECLARE @create nvarchar(300) = N'CREATE DATABASE ' + QUOTENAME(@name) + N' COLLATE Polish_CI_AS'; EXEC(@create);";
				cmd.Parameters.AddWithValue("@name", name);
				cmd.ExecuteNonQuery();
			}
			return ConnectionString(name);
		}

		/// <summary>A new database with the program's schema (DbUpdater), set as the program's connection, its rights read anew.</summary>
		public static string CreateProgramDatabase(string name)
		{
			string cs = CreateDatabase(name);
			AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = cs;
			WrapperFactory.Instance.ConnectionString = cs;
			new DbUpdater(cs).UpdateDatabase();
			global::Model.Administracja.SlownikHelper.Odswiez();
			global::DBWrapper.ACL.Manager.Acl.Refresh();
			return cs;
		}

		/// <summary>Kontrolki potomne kontrolki, każda przed swoimi potomnymi.</summary>
		public static IEnumerable<Control> Potomne(Control c)
		{
			foreach (Control dziecko in c.Controls)
			{
				yield return dziecko;
				foreach (Control wnuk in Potomne(dziecko))
					yield return wnuk;
			}
		}

		/// <summary>Pole ekranu (także z klasy bazowej) o podanej nazwie.</summary>
		public static T Kontrolka<T>(Control ekran, string nazwa)
		{
			for (Type typ = ekran.GetType(); typ != null; typ = typ.BaseType)
			{
				FieldInfo pole = typ.GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
				if (pole != null)
					return (T)pole.GetValue(ekran);
			}
			throw new ArgumentException(nazwa);
		}
	}
}
