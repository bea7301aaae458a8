// Stand-in for SQL Server: the catalog of tables, views, functions and procedures a database holds.
using System.Text.Json;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn.Engine;

public sealed class ColumnDef
{
	public string Name { get; set; }
	public string Type { get; set; }
	public bool Nullable { get; set; } = true;
	public bool Identity { get; set; }
	public long Seed { get; set; } = 1;
	public long Increment { get; set; } = 1;
	public string Default { get; set; }
	public string DefaultName { get; set; }
	public string Computed { get; set; }
	public SqlType SqlType => SqlType.Parse(Type);
}

public sealed class ConstraintDef
{
	public string Name { get; set; }
	public string Kind { get; set; } // PK, UQ, FK, CK
	public List<string> Columns { get; set; } = new();
	public string RefTable { get; set; }
	public List<string> RefColumns { get; set; } = new();
	public string OnDelete { get; set; }
	public string OnUpdate { get; set; }
	public string Check { get; set; }
}

public sealed class IndexDef
{
	public string Name { get; set; }
	public bool Unique { get; set; }
	public List<string> Columns { get; set; } = new();
}

public sealed class TableDef
{
	public string Name { get; set; }
	public List<ColumnDef> Columns { get; set; } = new();
	public List<ConstraintDef> Constraints { get; set; } = new();
	public List<IndexDef> Indexes { get; set; } = new();
	public bool Temp { get; set; }
	public int ObjectId { get; set; }
	public DateTime Created { get; set; } = DateTime.Now;
	public ColumnDef Column(string name) => Columns.FirstOrDefault(c => c.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
	public ConstraintDef PrimaryKey => Constraints.FirstOrDefault(c => c.Kind == "PK");
	public bool IsKey(string col) => PrimaryKey?.Columns.Any(c => c.Equals(col, StringComparison.OrdinalIgnoreCase)) == true;
}

public sealed class RoutineDef
{
	public string Name { get; set; }
	public string Kind { get; set; } // V, P, FN (scalar), IF (inline table), TF (multi-statement table)
	public string Text { get; set; }
	public int ObjectId { get; set; }
	public DateTime Created { get; set; } = DateTime.Now;
}

/// <summary>The objects of one database, kept as JSON in the table __tsql_objects of its SQLite file.</summary>
public sealed class Catalog
{
	/// <summary>
	/// Names match without regard to case whatever the database collation, while SQL Server follows
	/// the collation.
	/// </summary>
	public readonly Dictionary<string, TableDef> Tables = new(StringComparer.OrdinalIgnoreCase);
	public readonly Dictionary<string, RoutineDef> Routines = new(StringComparer.OrdinalIgnoreCase);
	public int Version;

	public void Load(SqliteConnection c)
	{
		Tables.Clear(); Routines.Clear();
		using var cmd = c.CreateCommand();
		cmd.CommandText = "CREATE TABLE IF NOT EXISTS __tsql_objects(name TEXT PRIMARY KEY COLLATE NOCASE, kind TEXT, def TEXT)";
		cmd.ExecuteNonQuery();
		cmd.CommandText = "SELECT name, kind, def FROM __tsql_objects";
		using var r = cmd.ExecuteReader();
		while (r.Read())
		{
			string kind = r.GetString(1);
			if (kind == "U") { var t = JsonSerializer.Deserialize<TableDef>(r.GetString(2)); Tables[t.Name] = t; }
			else { var d = JsonSerializer.Deserialize<RoutineDef>(r.GetString(2)); Routines[d.Name] = d; }
		}
		Version++;
	}

	public void Save(SqliteConnection c, TableDef t)
	{
		Tables[t.Name] = t; Version++;
		Write(c, t.Name, "U", JsonSerializer.Serialize(t));
	}

	public void Save(SqliteConnection c, RoutineDef d)
	{
		Routines[d.Name] = d; Version++;
		Write(c, d.Name, d.Kind, JsonSerializer.Serialize(d));
	}

	public void Remove(SqliteConnection c, string name)
	{
		Tables.Remove(name); Routines.Remove(name); Version++;
		using var cmd = c.CreateCommand();
		cmd.CommandText = "DELETE FROM __tsql_objects WHERE name = $n";
		cmd.Parameters.AddWithValue("$n", name);
		cmd.ExecuteNonQuery();
	}

	static void Write(SqliteConnection c, string name, string kind, string json)
	{
		using var cmd = c.CreateCommand();
		cmd.CommandText = "INSERT OR REPLACE INTO __tsql_objects(name, kind, def) VALUES ($n, $k, $d)";
		cmd.Parameters.AddWithValue("$n", name); cmd.Parameters.AddWithValue("$k", kind); cmd.Parameters.AddWithValue("$d", json);
		cmd.ExecuteNonQuery();
	}

	/// <summary>
	/// The id is a hash of the upper-cased name mapped into 1000 to 2000000999, so a name always
	/// gets the same id and two names can share one, unlike SQL Server, whose ids don't follow from
	/// the name.
	/// </summary>
	public static int NewObjectId(string name)
	{
		uint h = 2166136261;
		foreach (char ch in name.ToUpperInvariant()) { h ^= ch; h *= 16777619; }
		return (int)(h % 2000000000u) + 1000;
	}
}
