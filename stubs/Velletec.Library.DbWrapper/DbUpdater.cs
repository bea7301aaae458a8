// Replaces Velletec.Library.DbWrapper.DbUpdater and MSSQLServer: the database version and its embedded upgrade scripts, the server's version.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace Velletec.Library.DbWrapper
{
	/// <summary>
	/// Runs the scripts embedded as PREFIX.NNNN.sql (NNNN the database version they lead to) that are
	/// above the database's version, in order, batches split on lines holding only GO, and keeps the
	/// version in App_Property under 'Database_Version'.
	/// </summary>
	public class DbUpdater
	{
		public const string DefaultPrefix = "DatabaseResources.SqlScripts.DBInit";
		public const string DefaultAssembly = "DatabaseResources";
		private const string VersionProperty = "Database_Version";

		private readonly string _connectionString;
		private readonly string _prefix;
		private readonly string _assemblyName;

		public event IntEventHandler ProgressStart;
		public event CounterEventHandler Counter;
		public event EventHandler ProgressStop;

		public DbUpdater(string connectionString)
			: this(connectionString, DefaultPrefix, DefaultAssembly)
		{
		}

		public DbUpdater(string connectionString, string resourcePrefix, string assemblyName)
		{
			_connectionString = connectionString;
			_prefix = resourcePrefix;
			_assemblyName = assemblyName;
		}

		/// <summary>
		/// The highest script version embedded under the default prefix.
		/// </summary>
		public static int SoftwareDBVersion
		{
			get
			{
				SortedList<int, string> scripts = Scripts(FindAssembly(DefaultAssembly, DefaultPrefix), DefaultPrefix);
				return scripts.Count > 0 ? scripts.Keys[scripts.Count - 1] : 0;
			}
		}

		/// <summary>
		/// The version kept in App_Property; 0 where there is none.
		/// </summary>
		public int CurrentDbVersion
		{
			get
			{
				using (SqlConnection connection = new SqlConnection(_connectionString))
				{
					connection.Open();
					SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'App_Property'", connection);
					if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
						return 0;
					cmd = new SqlCommand("SELECT app_PropertyValue FROM App_Property WHERE app_PropertyName = @name", connection);
					cmd.Parameters.Add("@name", SqlDbType.NVarChar, 255).Value = VersionProperty;
					object value = cmd.ExecuteScalar();
					int version;
					if (value == null || value == DBNull.Value || !int.TryParse(value.ToString().Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out version))
						return 0;
					return version;
				}
			}
		}

		/// <summary>
		/// Below zero when the database is older than the software, zero when they match, above zero when it is newer.
		/// </summary>
		public int IsDbVersionCurrent()
		{
			return CurrentDbVersion.CompareTo(SoftwareDBVersion);
		}

		/// <summary>
		/// The database has no user tables.
		/// </summary>
		public bool DatabaseEmpty
		{
			get
			{
				using (SqlConnection connection = new SqlConnection(_connectionString))
				{
					connection.Open();
					SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE = 'BASE TABLE'", connection);
					return Convert.ToInt32(cmd.ExecuteScalar()) == 0;
				}
			}
		}

		/// <summary>
		/// Runs every embedded script above the database's version and records each version reached.
		/// </summary>
		public void UpdateDatabase()
		{
			SortedList<int, string> scripts = Scripts(FindAssembly(_assemblyName, _prefix), _prefix);
			int current = CurrentDbVersion;
			List<int> pending = new List<int>();
			foreach (int version in scripts.Keys)
				if (version > current)
					pending.Add(version);
			if (ProgressStart != null)
				ProgressStart(this, pending.Count, "Aktualizacja bazy danych");
			using (SqlConnection connection = new SqlConnection(_connectionString))
			{
				connection.Open();
				for (int i = 0; i < pending.Count; i++)
				{
					foreach (string batch in Batches(scripts[pending[i]]))
					{
						SqlCommand cmd = new SqlCommand(batch, connection);
						cmd.CommandTimeout = 0;
						cmd.ExecuteNonQuery();
					}
					SetVersion(connection, pending[i]);
					if (Counter != null)
						Counter(this, new CounterEventArgs(i + 1));
				}
			}
			if (Counter != null)
				Counter(this, new CounterEventArgs(-1));
			if (ProgressStop != null)
				ProgressStop(this, EventArgs.Empty);
		}

		private static void SetVersion(SqlConnection connection, int version)
		{
			SqlCommand cmd = new SqlCommand(@"IF EXISTS (SELECT * FROM App_Property WHERE app_PropertyName = @name)
	UPDATE App_Property SET app_PropertyValue = @value WHERE app_PropertyName = @name
ELSE
	INSERT INTO App_Property (app_ID, app_PropertyName, app_PropertyValue) VALUES (@id, @name, @value)", connection);
			cmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier).Value = Guid.NewGuid();
			cmd.Parameters.Add("@name", SqlDbType.NVarChar, 255).Value = VersionProperty;
			cmd.Parameters.Add("@value", SqlDbType.NVarChar, 255).Value = version.ToString(CultureInfo.InvariantCulture);
			cmd.ExecuteNonQuery();
		}

		internal static IEnumerable<string> Batches(string script)
		{
			StringBuilder batch = new StringBuilder();
			foreach (string line in script.Replace("\r\n", "\n").Split('\n'))
			{
				if (string.Equals(line.Trim(), "GO", StringComparison.OrdinalIgnoreCase))
				{
					if (batch.ToString().Trim().Length > 0)
						yield return batch.ToString();
					batch.Length = 0;
				}
				else
					batch.Append(line).Append('\n');
			}
			if (batch.ToString().Trim().Length > 0)
				yield return batch.ToString();
		}

		/// <summary>
		/// The assembly of that name, or, where none of that name loads, the loaded assembly holding resources with the prefix.
		/// </summary>
		private static Assembly FindAssembly(string assemblyName, string prefix)
		{
			try
			{
				Assembly named = Assembly.Load(assemblyName);
				if (HasScripts(named, prefix))
					return named;
			}
			catch (Exception) { }
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
				if (HasScripts(assembly, prefix))
					return assembly;
			return null;
		}

		private static bool HasScripts(Assembly assembly, string prefix)
		{
			try
			{
				if (assembly.IsDynamic)
					return false;
				foreach (string name in assembly.GetManifestResourceNames())
					if (name.StartsWith(prefix + ".", StringComparison.Ordinal))
						return true;
			}
			catch (Exception) { }
			return false;
		}

		private static SortedList<int, string> Scripts(Assembly assembly, string prefix)
		{
			SortedList<int, string> scripts = new SortedList<int, string>();
			if (assembly == null)
				return scripts;
			Regex pattern = new Regex("^" + Regex.Escape(prefix) + @"\.(\d{4})\.sql$", RegexOptions.IgnoreCase);
			foreach (string name in assembly.GetManifestResourceNames())
			{
				Match m = pattern.Match(name);
				if (!m.Success)
					continue;
				using (Stream stream = assembly.GetManifestResourceStream(name))
				using (StreamReader reader = new StreamReader(stream, Encoding.UTF8, true))
					scripts[int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture)] = reader.ReadToEnd();
			}
			return scripts;
		}
	}

	/// <summary>
	/// The server the program's connection string names.
	/// </summary>
	public class MSSQLServer
	{
		private readonly string _connectionString;

		public MSSQLServer()
		{
			_connectionString = AbstractMSSQLWrapper.ConnectionString;
		}

		public int ServerMajorVersion
		{
			get
			{
				using (SqlConnection connection = new SqlConnection(_connectionString))
				{
					connection.Open();
					return int.Parse(connection.ServerVersion.Split('.')[0], CultureInfo.InvariantCulture);
				}
			}
		}
	}
}
