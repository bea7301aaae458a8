// Stand-in for SQL Server: the server's databases (one SQLite file each under the data folder) and its sessions.
using SqlServerStandIn.Tds;

namespace SqlServerStandIn.Engine;

public sealed class DatabaseState
{
	public readonly string Name, Path;
	public readonly Catalog Catalog = new();
	public readonly Dictionary<string, long> Identity = new(StringComparer.OrdinalIgnoreCase);
	public bool Loaded;
	public DatabaseState(string name, string path) { Name = name; Path = path; }
}

public sealed class Server
{
	public const string Version = "16.0.4096.0";
	public static readonly string VersionText = "Microsoft SQL Server 2022 (RTM) - " + Version + " (X64) \n\tStand-in for SQL Server on SQLite (Bestia tests)\n";
	public static string ServerName = Environment.MachineName;
	public readonly string DataDir, Login, Password;
	readonly Dictionary<string, DatabaseState> dbs = new(StringComparer.OrdinalIgnoreCase);
	readonly List<Session> sessions = new();
	int spid = 50;
	public readonly object Lock = new();

	public Server(string dataDir, string login, string password)
	{
		DataDir = dataDir; Login = login; Password = password;
		Directory.CreateDirectory(dataDir);
		if (FindDatabase("master") == null) File.WriteAllBytes(System.IO.Path.Combine(dataDir, "master.db"), Array.Empty<byte>());
		if (FindDatabase("tempdb") == null) File.WriteAllBytes(System.IO.Path.Combine(dataDir, "tempdb.db"), Array.Empty<byte>());
	}

	public static string Property(string name) => name?.ToLowerInvariant() switch
	{
		"productversion" => Version, "productmajorversion" => "16", "productminorversion" => "0", "productlevel" => "RTM",
		"edition" => "Express Edition (64-bit)", "engineedition" => "4", "machinename" => Environment.MachineName,
		"servername" => ServerName, "instancename" => null, "collation" => "Polish_CI_AS", "isintegratedsecurityonly" => "0",
		"isclustered" => "0", "isfulltextinstalled" => "0", "issingleuser" => "0", "buildclrversion" => "v4.0.30319",
		"processid" => Environment.ProcessId.ToString(), _ => null
	};

	/// <summary>
	/// Takes no database, so every database reports the same fixed settings here, such as SIMPLE
	/// recovery, whereas SQL Server's DATABASEPROPERTYEX reports each database's own.
	/// </summary>
	public static string DatabaseProperty(string name) => name?.ToLowerInvariant() switch
	{
		"collation" => "Polish_CI_AS", "recovery" => "SIMPLE", "status" => "ONLINE", "updateability" => "READ_WRITE",
		"useraccess" => "MULTI_USER", "version" => "957", _ => null
	};

	public string FindDatabase(string name)
	{
		if (string.IsNullOrEmpty(name)) return null;
		foreach (var f in Directory.GetFiles(DataDir, "*.db"))
		{
			string n = System.IO.Path.GetFileNameWithoutExtension(f);
			if (n.Equals(name, StringComparison.OrdinalIgnoreCase)) return n;
		}
		return null;
	}

	public List<string> Databases()
	{
		var l = Directory.GetFiles(DataDir, "*.db").Select(f => System.IO.Path.GetFileNameWithoutExtension(f)).ToList();
		var order = new[] { "master", "tempdb", "model", "msdb" };
		return l.OrderBy(n => Array.FindIndex(order, o => o.Equals(n, StringComparison.OrdinalIgnoreCase)) is var i && i >= 0 ? i : 10).ThenBy(n => n, StringComparer.OrdinalIgnoreCase).ToList();
	}

	public int DatabaseId(string name)
	{
		var l = Databases();
		int i = l.FindIndex(n => n.Equals(name, StringComparison.OrdinalIgnoreCase));
		// Ids are positions in the sorted list (master 1, tempdb 2, then user databases by name),
		// so they shift as databases come and go; SQL Server keeps each database_id fixed.
		return i < 0 ? -1 : i + 1;
	}

	public DatabaseState State(string name)
	{
		lock (Lock)
		{
			if (!dbs.TryGetValue(name, out var st)) dbs[name] = st = new DatabaseState(name, System.IO.Path.Combine(DataDir, name + ".db"));
			return st;
		}
	}

	public void CreateDatabase(string name)
	{
		lock (Lock)
		{
			if (FindDatabase(name) != null) throw new SqlError(1801, 16, $"Database '{name}' already exists. Choose a different database name.");
			if (name.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0 || name.Length == 0) throw new SqlError(1038, 15, "An object or column name is missing or empty.");
			File.WriteAllBytes(System.IO.Path.Combine(DataDir, name + ".db"), Array.Empty<byte>());
			dbs.Remove(name);
		}
	}

	public void DropDatabase(string name, Session by)
	{
		List<Session> users;
		string real;
		lock (Lock)
		{
			real = FindDatabase(name) ?? throw new SqlError(3701, 11, $"Cannot drop the database '{name}', because it does not exist or you do not have permission.");
			if (real.Equals("master", StringComparison.OrdinalIgnoreCase) || real.Equals("tempdb", StringComparison.OrdinalIgnoreCase))
				throw new SqlError(3708, 16, $"Cannot drop the database '{real}' because it is a system database.");
			// Other sessions using the database are killed below; SQL Server instead refuses to
			// drop a database that is in use (error 3702).
			users = sessions.Where(s => s != by && s.Database != null && s.Database.Equals(real, StringComparison.OrdinalIgnoreCase)).ToList();
		}
		foreach (var s in users) s.Kill();
		lock (Lock)
		{
			dbs.Remove(real);
			foreach (var ext in new[] { ".db", ".db-wal", ".db-shm", ".db-journal" })
			{
				string p = System.IO.Path.Combine(DataDir, real + ext);
				if (File.Exists(p)) File.Delete(p);
			}
		}
	}

	/// <summary>The session whose open transaction has written to the database of s (under Lock).</summary>
	public Session Writer(Session s) => sessions.FirstOrDefault(o => o != s && o.Wrote && string.Equals(o.Database, s.Database, StringComparison.OrdinalIgnoreCase));

	public int Register(Session s) { lock (Lock) { sessions.Add(s); return ++spid; } }
	public void Unregister(Session s) { lock (Lock) sessions.Remove(s); }
}
