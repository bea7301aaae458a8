// Stand-in for SQL Server: one login session (its SQLite connection, current database, temp tables, transaction, options).
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using SqlServerStandIn.Tds;

namespace SqlServerStandIn.Engine;

public sealed class Variable { public SqlType Type; public object Value; public string TableName; }

public sealed class Frame
{
	readonly Dictionary<string, Variable> vars = new(StringComparer.OrdinalIgnoreCase);
	public int Depth;
	public long? ScopeIdentity;
	public SqlError CaughtError;
	public readonly List<string> CreatedTemp = new();
	public bool InProc;
	public int ReturnValue;
	public SqlType FunctionReturns;
	public object FunctionResult;
	public string ProcName = "";
	public readonly Dictionary<string, string> TriggerTables = new(StringComparer.OrdinalIgnoreCase);
	public Variable Lookup(string name) => vars.TryGetValue(name, out var v) ? v : null;
	public void Declare(string name, Variable v)
	{
		// a DECLARE met again (in a loop) keeps the variable and its value, as in SQL Server
		if (vars.TryGetValue(name, out var old) && old.TableName == null && v.TableName == null) { old.Type = v.Type; return; }
		vars[name] = v;
	}
}

public sealed partial class Session : IDisposable
{
	public readonly Server Server;
	public readonly string Login, Host, App;
	public readonly int Spid;
	public string Database { get; private set; }
	string loginDatabase;
	public SqliteConnection Conn;
	DatabaseState db;
	public Catalog Catalog => db.Catalog;
	public readonly Dictionary<string, TableDef> TempTables = new(StringComparer.OrdinalIgnoreCase);
	readonly Dictionary<string, long> tempIdentity = new(StringComparer.OrdinalIgnoreCase);
	public List<Output> Outputs = new();
	public bool NoCount, FmtOnly, BrowseMode, XactAbort;
	public int DateFirst = 7;
	public long? LastIdentity;
	public long RowCount;
	public int LastError;
	public int TranCount;
	public long TransactionId;
	long nextTransactionId = 1;
	bool ddlInTransaction;
	public volatile bool Killed;
	public Action OnKill;
	[ThreadStatic] public static Session Current;
	// SQLite lets one connection write at a time: a write while another session's transaction holds that lock runs on that
	// session's connection (its host), and so do this session's statements until that transaction ends, one thread at a time (Gate)
	public readonly object Gate = new();
	volatile Session host;
	Session held;
	public bool Wrote;
	bool guestTransaction;
	readonly List<Session> guests = new();
	readonly List<(string sql, List<object> ps)> replay = new(), pending = new();

	public Session(Server server, string login, string host, string app)
	{
		Server = server; Login = login; Host = host; App = app;
		Spid = server.Register(this);
	}

	public void Kill() { Killed = true; try { OnKill?.Invoke(); } catch { } }

	public void Dispose()
	{
		lock (Gate) if (TranCount > 0) try { RollbackTransaction(new List<Output>()); } catch { }
		Leave();
		if (held != null) { Monitor.Exit(held.Gate); held = null; }
		Server.Unregister(this);
		try { Conn?.Dispose(); } catch { }
		Conn = null;
	}

	public void Open(string name, bool isLogin = true)
	{
		string real = Server.FindDatabase(name) ?? throw new SqlError(911, 16, $"Database '{name}' does not exist. Make sure that the name is entered correctly.");
		if (TranCount > 0) throw new SqlError(226, 16, "USE statement not allowed within multi-statement transaction.");
		if (host != null && !host.Database.Equals(real, StringComparison.OrdinalIgnoreCase)) Leave();
		var st = Server.State(real);
		var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = st.Path, Pooling = false, DefaultTimeout = 60 }.ToString());
		c.Open();
		Functions.Register(c, this);
		Raw(c, "PRAGMA journal_mode=WAL; PRAGMA synchronous=NORMAL; PRAGMA temp_store=MEMORY; PRAGMA busy_timeout=30000; PRAGMA foreign_keys=OFF; PRAGMA recursive_triggers=OFF;");
		lock (st) { if (!st.Loaded) { st.Catalog.Load(c); st.Loaded = true; } }
		var old = Conn;
		Conn = c; db = st; Database = real;
		old?.Dispose();
		// Temp tables go with the old SQLite connection, so a USE drops them here, while in SQL
		// Server a session's # tables outlive a change of database.
		TempTables.Clear(); tempIdentity.Clear(); captured.Clear();
		if (isLogin) loginDatabase = real;
	}

	public void Reset(bool keepTransaction)
	{
		if (!keepTransaction && TranCount > 0) { try { RollbackTransaction(new List<Output>()); } catch { } TranCount = 0; TransactionId = 0; }
		NoCount = FmtOnly = BrowseMode = XactAbort = false; DateFirst = 7;
		Open(loginDatabase);
	}

	static void Raw(SqliteConnection c, string sql)
	{
		using var cmd = c.CreateCommand(); cmd.CommandText = sql; cmd.ExecuteNonQuery();
	}

	public void Raw(string sql, List<object> ps = null)
	{
		using var cmd = Command(sql, ps);
		cmd.ExecuteNonQuery();
	}

	// what a guest runs on its host's connection: queries and DML, not DDL, and nothing of its own temp tables
	static readonly System.Text.RegularExpressions.Regex Shared = new(@"^\s*(SELECT|INSERT|UPDATE|DELETE|WITH)\b", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

	public SqliteCommand Command(string sql, List<object> ps)
	{
		var h = host;
		bool guest = h != null && Shared.IsMatch(sql) && !sql.Contains("temp.") && !TempTables.Keys.Any(k => sql.Contains(Translator.Q(k)));
		if (guest && !sql.StartsWith("SELECT", StringComparison.OrdinalIgnoreCase)) (guestTransaction ? pending : h.replay).Add((sql, ps?.ToList()));
		return Command(guest ? h.Conn : Conn, sql, ps);
	}

	static SqliteCommand Command(SqliteConnection c, string sql, List<object> ps)
	{
		var cmd = c.CreateCommand();
		cmd.CommandText = sql;
		cmd.CommandTimeout = 0;
		if (ps != null) for (int i = 0; i < ps.Count; i++) cmd.Parameters.AddWithValue("@p" + i, ps[i] ?? DBNull.Value);
		return cmd;
	}

	public object EvalSql(string sql, List<object> ps)
	{
		using var cmd = Command(sql, ps);
		using var r = cmd.ExecuteReader();
		if (!r.Read()) return null;
		return r.IsDBNull(0) ? null : r.GetValue(0);
	}

	// ---------------- objects ----------------

	public TableDef FindTable(string name, bool temp = false)
	{
		if (name.StartsWith('#') || name.StartsWith('@') || name.StartsWith("__")) return TempTables.TryGetValue(name, out var t) ? t : null;
		return Catalog.Tables.TryGetValue(name, out var d) ? d : null;
	}

	public RoutineDef FindRoutine(string name) => Catalog.Routines.TryGetValue(name, out var r) ? r : null;

	readonly Dictionary<string, TSqlFragment> parsed = new();

	public TSqlFragment ParseRoutine(RoutineDef r)
	{
		if (parsed.TryGetValue(r.Text, out var f)) return f;
		var script = Parse(r.Text);
		var st = script.Batches.SelectMany(b => b.Statements).First();
		TSqlFragment body = st switch
		{
			ViewStatementBody v => v,
			FunctionStatementBody fn => fn,
			ProcedureStatementBody p => p,
			TriggerStatementBody t => t,
			_ => throw new SqlError(40000, 16, "Bad definition of " + r.Name)
		};
		if (parsed.Count > 500) parsed.Clear();
		parsed[r.Text] = body;
		return body;
	}

	public static TSqlScript Parse(string sql)
	{
		// Quoted identifiers are always on in this parse, whatever SET QUOTED_IDENTIFIER the
		// session has made; SQL Server parses by the current setting.
		var parser = new TSql160Parser(true);
		var frag = parser.Parse(new StringReader(sql), out var errors);
		if (errors.Count > 0)
		{
			var e = errors[0];
			// Every parse error comes back as number 102, and only the first one; SQL Server uses
			// other numbers too, such as 156 near a keyword, and can report several.
			throw new SqlError(102, 15, $"Incorrect syntax near line {e.Line}: {e.Message}") { BatchAbort = true, Line = e.Line };
		}
		return (TSqlScript)frag;
	}

	public string DatabaseNameOf(string idText)
	{
		if (int.TryParse(idText, out int id)) { var l = Server.Databases(); return id >= 1 && id <= l.Count ? l[id - 1] : null; }
		return Server.FindDatabase(idText);
	}

	public int? DatabaseIdOf(string name) { int i = Server.DatabaseId(name); return i < 0 ? null : i; }

	static string StripName(string name, out bool temp)
	{
		name = name.Trim();
		var parts = new List<string>();
		foreach (var p in name.Split('.')) parts.Add(p.Trim().TrimStart('[').TrimEnd(']'));
		temp = parts.Count >= 3 && parts[0].Equals("tempdb", StringComparison.OrdinalIgnoreCase);
		string b = parts.Last();
		if (b.StartsWith('#')) temp = true;
		return b;
	}

	public int? ObjectId(string name, string type)
	{
		if (name == null) return null;
		string b = StripName(name, out bool temp);
		if (temp || b.StartsWith('#'))
			return TempTables.TryGetValue(b, out var t) && (type == null || type.Trim().Equals("U", StringComparison.OrdinalIgnoreCase)) ? t.ObjectId : null;
		if (Catalog.Tables.TryGetValue(b, out var d) && (type == null || type.Trim().Equals("U", StringComparison.OrdinalIgnoreCase))) return d.ObjectId;
		if (Catalog.Routines.TryGetValue(b, out var r) && (type == null || type.Trim().Equals(r.Kind, StringComparison.OrdinalIgnoreCase))) return r.ObjectId;
		foreach (var tb in Catalog.Tables.Values)
		{
			foreach (var c in tb.Constraints)
				if (c.Name.Equals(b, StringComparison.OrdinalIgnoreCase)) return Catalog.NewObjectId(c.Name);
			foreach (var c in tb.Columns)
				if (b.Equals(c.DefaultName, StringComparison.OrdinalIgnoreCase)) return Catalog.NewObjectId(c.DefaultName);
		}
		return null;
	}

	/// <summary>The kind of an object by its id: U, V, P, FN, IF, TF, PK, UQ, F, C, D; null when there is none.</summary>
	public string ObjectKind(long id)
	{
		foreach (var t in Catalog.Tables.Values)
		{
			if (t.ObjectId == id) return "U";
			foreach (var c in t.Constraints) if (Catalog.NewObjectId(c.Name) == id) return c.Kind == "FK" ? "F" : c.Kind == "CK" ? "C" : c.Kind;
			foreach (var c in t.Columns) if (c.DefaultName != null && Catalog.NewObjectId(c.DefaultName) == id) return "D";
		}
		foreach (var r in Catalog.Routines.Values) if (r.ObjectId == id) return r.Kind;
		foreach (var t in TempTables.Values) if (t.ObjectId == id) return "U";
		return null;
	}

	public object ObjectProperty(long id, string property)
	{
		string k = ObjectKind(id);
		if (k == null) return null;
		// Properties not listed give 0 here, where SQL Server gives NULL; OwnerId and SchemaId
		// give 1 for every object, which matches only objects of dbo.
		bool r = property.ToLowerInvariant() switch
		{
			"isusertable" or "istable" => k == "U", "isview" => k == "V", "isprocedure" => k == "P", "isscalarfunction" => k == "FN",
			"istablefunction" => k is "IF" or "TF", "isinlinefunction" => k == "IF", "isprimarykey" => k == "PK", "isforeignkey" => k == "F",
			"isdefaultcnst" or "isdefault" => k == "D", "ischeckcnst" => k == "C", "isuniquecnst" => k == "UQ", "isconstraint" => k is "PK" or "UQ" or "F" or "C" or "D",
			"ismsshipped" or "issystemtable" => false, "ownerid" or "schemaid" => true,
			_ => false
		};
		return r ? 1L : 0L;
	}

	public string ObjectName(long id)
	{
		foreach (var t in Catalog.Tables.Values) if (t.ObjectId == id) return t.Name;
		foreach (var r in Catalog.Routines.Values) if (r.ObjectId == id) return r.Name;
		foreach (var t in TempTables.Values) if (t.ObjectId == id) return t.Name;
		return null;
	}

	public int? ColLength(string table, string column)
	{
		var t = FindTable(StripName(table, out _));
		var c = t?.Column(column);
		if (c == null) return null;
		var ty = c.SqlType;
		if (ty.IsMax) return -1;
		// Types not listed give 8 here, while SQL Server gives 4 for smalldatetime and smallmoney
		// and 5 for time(7).
		return ty.Name switch
		{
			"nvarchar" or "nchar" => ty.Length * 2, "varchar" or "char" or "varbinary" or "binary" => ty.Length,
			"int" => 4, "bigint" => 8, "smallint" => 2, "tinyint" => 1, "bit" => 1, "uniqueidentifier" => 16, "datetime" => 8, "date" => 3,
			"float" => 8, "real" => 4, "money" => 8, "decimal" or "numeric" => ty.Precision <= 9 ? 5 : ty.Precision <= 19 ? 9 : ty.Precision <= 28 ? 13 : 17,
			_ => 8
		};
	}

	// ---------------- identity ----------------

	public void EnsureIdentity(TableDef t)
	{
		var col = t.Columns.FirstOrDefault(c => c.Identity);
		if (col == null) return;
		var dict = t.Temp ? tempIdentity : db.Identity;
		lock (dict)
		{
			if (dict.ContainsKey(t.Name)) return;
			var max = EvalSql($"SELECT max({Translator.Q(col.Name)}) FROM {Translator.Q(t.Name)}", null);
			// On an empty table the cache starts at seed minus increment, so seed 1 and increment
			// 1 give 0 and the first row gets 1; once the cached value is dropped
			// (InvalidateIdentity, ReloadCatalog) it is rebuilt from the max, so values of deleted
			// or rolled-back rows come out again, which SQL Server does not do.
			dict[t.Name] = max == null ? col.Seed - col.Increment : Values.ToLong(max);
		}
	}

	public void InvalidateIdentity(TableDef t)
	{
		var dict = t.Temp ? tempIdentity : db.Identity;
		lock (dict) dict.Remove(t.Name);
	}

	public long? IdentCurrent(string table)
	{
		var t = FindTable(StripName(table, out _));
		if (t == null || !t.Columns.Any(c => c.Identity)) return null;
		EnsureIdentity(t);
		var dict = t.Temp ? tempIdentity : db.Identity;
		// Before any insert this gives seed minus increment (0 for seed 1, increment 1), where SQL
		// Server's IDENT_CURRENT gives the seed itself.
		lock (dict) return dict[t.Name];
	}

	public bool IdentityGenerated;

	public long NextIdentity(string table)
	{
		var t = FindTable(table);
		var col = t.Columns.First(c => c.Identity);
		var dict = t.Temp ? tempIdentity : db.Identity;
		long v;
		lock (dict) { v = dict[t.Name] + col.Increment; dict[t.Name] = v; }
		LastIdentity = v; IdentityGenerated = true;
		return v;
	}

	// ---------------- transactions ----------------

	public void BeginTransaction(List<Output> outs)
	{
		if (TranCount == 0)
		{
			Raw(Conn, "BEGIN");
			TransactionId = nextTransactionId++;
			ddlInTransaction = false;
			outs.Add(new EnvChangeOutput { Type = 8, New = BitConverter.GetBytes(TransactionId), Old = null });
		}
		TranCount++;
	}

	public void CommitTransaction(List<Output> outs, bool all)
	{
		if (TranCount == 0) throw new SqlError(3902, 16, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
		if (TranCount > 1 && !all) { TranCount--; return; }
		Raw(Conn, "COMMIT");
		outs.Add(new EnvChangeOutput { Type = 9, New = null, Old = BitConverter.GetBytes(TransactionId) });
		TranCount = 0; TransactionId = 0;
		if (guestTransaction) { Raw(host.Conn, "RELEASE guest" + Spid); host.replay.AddRange(pending); }
		EndWrites(false);
	}

	public void RollbackTransaction(List<Output> outs, string savepoint = null)
	{
		if (TranCount == 0) throw new SqlError(3903, 16, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
		// A savepoint name not saved in this session falls through to a full rollback here; SQL
		// Server raises an error and leaves the transaction open.
		if (!string.IsNullOrEmpty(savepoint) && savepoints.Contains(savepoint))
		{
			Raw(Conn, "ROLLBACK TO " + Translator.Q(savepoint));
			ReloadCatalog();
			return;
		}
		Raw(Conn, "ROLLBACK");
		outs.Add(new EnvChangeOutput { Type = 10, New = null, Old = BitConverter.GetBytes(TransactionId) });
		TranCount = 0; TransactionId = 0;
		savepoints.Clear();
		if (ddlInTransaction) ReloadCatalog();
		if (guestTransaction) Raw(host.Conn, $"ROLLBACK TO guest{Spid}; RELEASE guest{Spid}");
		EndWrites(true);
	}

	/// <summary>The end of this session's transaction: its guests go back to their own connections; what they wrote in it stays (run again after a rollback).</summary>
	void EndWrites(bool rolledBack)
	{
		Wrote = guestTransaction = false;
		pending.Clear();
		lock (Server.Lock) { foreach (var g in guests) g.host = null; guests.Clear(); }
		if (rolledBack && replay.Count > 0)
		{
			Raw(Conn, "BEGIN");
			// A replayed write that fails now is dropped with no error to any session, so a
			// guest's write can vanish after its host rolls back; in SQL Server one session's
			// rollback never undoes another's work.
			foreach (var (sql, ps) in replay) try { using var cmd = Command(Conn, sql, ps); cmd.ExecuteNonQuery(); } catch (SqliteException) { }
			Raw(Conn, "COMMIT");
		}
		replay.Clear();
	}

	/// <summary>Before a write of a table: with another session's transaction holding the write lock, this session becomes its guest.</summary>
	void Join()
	{
		var h = host;
		if (h == null)
		{
			lock (Server.Lock)
			{
				h = Server.Writer(this);
				if (h == null) { Wrote |= TranCount > 0; return; }
				h.guests.Add(this); host = h;
			}
			Hold(h);
			if (held != h) { Join(); return; }
		}
		// the guest's own transaction holds the host's connection until it ends, so that its rollback undoes only its own writes
		if (held == h && TranCount > 0 && !guestTransaction) { Raw(h.Conn, "SAVEPOINT guest" + Spid); guestTransaction = true; }
	}

	void Hold(Session h)
	{
		Monitor.Enter(h.Gate);
		if (host == h) held = h; else Monitor.Exit(h.Gate);
	}

	void Leave() { lock (Server.Lock) { host?.guests.Remove(this); host = null; } }

	/// <summary>A client request, with this session's connection (and its host's) to itself.</summary>
	public void Serve(Action request)
	{
		lock (Gate)
		{
			var h = host;
			if (h != null && held == null) Hold(h);
			try { request(); }
			finally { if (held != null && !guestTransaction) { Monitor.Exit(held.Gate); held = null; } }
		}
	}

	readonly HashSet<string> savepoints = new(StringComparer.OrdinalIgnoreCase);

	public void SaveTransaction(string name)
	{
		if (TranCount == 0) throw new SqlError(628, 16, "Cannot issue SAVE TRANSACTION when there is no active transaction.");
		Raw(Conn, "SAVEPOINT " + Translator.Q(name));
		savepoints.Add(name);
	}

	void ReloadCatalog()
	{
		lock (db) db.Catalog.Load(Conn);
		lock (db.Identity) db.Identity.Clear();
		tempIdentity.Clear();
		// temp tables: keep those SQLite still has
		var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		using (var cmd = Command(Conn, "SELECT name FROM sqlite_temp_master WHERE type = 'table'", null))
		using (var r = cmd.ExecuteReader()) while (r.Read()) names.Add(r.GetString(0));
		foreach (var k in TempTables.Keys.ToList()) if (!names.Contains(k)) TempTables.Remove(k);
	}

	public void MarkDdl() { if (TranCount > 0) ddlInTransaction = true; }
}
