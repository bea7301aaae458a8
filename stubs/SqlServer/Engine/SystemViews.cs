// Stand-in for SQL Server: the catalog views the program reads (sys.*, sysobjects, sysdatabases, INFORMATION_SCHEMA), computed from the catalog.
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn.Engine;

public sealed partial class Session
{
	public TableDef SystemTable(SchemaObjectName n)
	{
		string schema = n.SchemaIdentifier?.Value?.ToLowerInvariant();
		string dbName = n.DatabaseIdentifier?.Value;
		string b = n.BaseIdentifier.Value.ToLowerInvariant();
		bool tempdb = string.Equals(dbName, "tempdb", StringComparison.OrdinalIgnoreCase);
		// All INFORMATION_SCHEMA rows here carry schema dbo, and COLUMNS lists base tables only;
		// SQL Server reports each object's own schema and also lists view columns.
		if (schema == "information_schema")
			return b switch
			{
				"tables" => Sys("is_tables", "TABLE_CATALOG sysname,TABLE_SCHEMA sysname,TABLE_NAME sysname,TABLE_TYPE varchar(10)",
					Catalog.Tables.Values.Select(t => new object[] { Database, "dbo", t.Name, "BASE TABLE" })
					.Concat(Catalog.Routines.Values.Where(r => r.Kind == "V").Select(r => new object[] { Database, "dbo", r.Name, "VIEW" }))),
				"columns" => Sys("is_columns", "TABLE_CATALOG sysname,TABLE_SCHEMA sysname,TABLE_NAME sysname,COLUMN_NAME sysname,ORDINAL_POSITION int,COLUMN_DEFAULT nvarchar(4000),IS_NULLABLE varchar(3),DATA_TYPE sysname,CHARACTER_MAXIMUM_LENGTH int,NUMERIC_PRECISION tinyint,NUMERIC_SCALE int,DATETIME_PRECISION smallint",
					Catalog.Tables.Values.SelectMany(t => t.Columns.Select((c, i) =>
					{
						var ty = c.SqlType;
						// DATETIME_PRECISION is always 3 here, while SQL Server gives each date
						// type its own value, such as 0 for date and 7 for datetime2.
						return new object[] { Database, "dbo", t.Name, c.Name, (long)(i + 1), c.Default == null ? null : "(" + c.Default + ")", c.Nullable ? "YES" : "NO", ty.Name,
							ty.IsString || ty.IsBinary ? (long)ty.Length : null, ty.IsNumeric ? (long)(ty.Precision == 0 ? NumPrec(ty) : ty.Precision) : null,
							ty.IsExactNumeric ? (long)ty.Scale : null, ty.IsDate ? 3L : null };
					}))),
				"routines" => Sys("is_routines", "ROUTINE_CATALOG sysname,ROUTINE_SCHEMA sysname,ROUTINE_NAME sysname,ROUTINE_TYPE nvarchar(20),ROUTINE_DEFINITION nvarchar(4000)",
					Catalog.Routines.Values.Where(r => r.Kind != "V").Select(r => new object[] { Database, "dbo", r.Name, r.Kind == "P" ? "PROCEDURE" : "FUNCTION", r.Text.Length > 4000 ? r.Text.Substring(0, 4000) : r.Text })),
				"views" => Sys("is_views", "TABLE_CATALOG sysname,TABLE_SCHEMA sysname,TABLE_NAME sysname,VIEW_DEFINITION nvarchar(4000)",
					Catalog.Routines.Values.Where(r => r.Kind == "V").Select(r => new object[] { Database, "dbo", r.Name, r.Text.Length > 4000 ? r.Text.Substring(0, 4000) : r.Text })),
				_ => null
			};
		bool sys = schema == "sys";
		bool old = schema == null || schema == "dbo";
		if (!sys && !old) return null;
		if (old && Catalog.Tables.ContainsKey(b)) return null;
		switch (b)
		{
			case "databases" when sys:
				// Owner, compatibility level, collation and recovery model are the same fixed
				// values for every database here, and create_date is the data file's creation
				// time; SQL Server keeps these per database.
				return Sys("databases", "name sysname,database_id int,source_database_id int,owner_sid varbinary(85),create_date datetime,compatibility_level tinyint,collation_name sysname,user_access tinyint,user_access_desc nvarchar(60),is_read_only bit,state tinyint,state_desc nvarchar(60),recovery_model tinyint,recovery_model_desc nvarchar(60)",
					Server.Databases().Select(d => new object[] { d, (long)Server.DatabaseId(d), null, new byte[] { 1 }, Values.FormatDate(File.GetCreationTime(Path.Combine(Server.DataDir, d + ".db"))), 160L, "Polish_CI_AS", 0L, "MULTI_USER", 0L, 0L, "ONLINE", 3L, "SIMPLE" }));
			case "sysdatabases":
				return Sys("sysdatabases", "name sysname,dbid smallint,sid varbinary(85),mode smallint,status int,status2 int,crdate datetime,reserved datetime,category int,cmptlevel tinyint,filename nvarchar(260),version smallint",
					Server.Databases().Select(d => new object[] { d, (long)Server.DatabaseId(d), new byte[] { 1 }, 0L, 65544L, 1090520064L, Values.FormatDate(File.GetCreationTime(Path.Combine(Server.DataDir, d + ".db"))), Values.FormatDate(new DateTime(1900, 1, 1)), 0L, 160L, Path.Combine(Server.DataDir, d + ".db"), 957L }));
			case "master_files" when sys:
			case "database_files" when sys:
				// Each database gets one ROWS file here, while SQL Server also lists its LOG file.
				return Sys(b, "database_id int,file_id int,type tinyint,type_desc nvarchar(60),name sysname,physical_name nvarchar(260),state tinyint,state_desc nvarchar(60),size int,max_size int,growth int",
					Server.Databases().Where(d => b == "master_files" || d.Equals(Database, StringComparison.OrdinalIgnoreCase))
					.Select(d => { var fi = new FileInfo(Path.Combine(Server.DataDir, d + ".db")); return new object[] { (long)Server.DatabaseId(d), 1L, 0L, "ROWS", d, fi.FullName, 0L, "ONLINE", Math.Max(1L, fi.Length / 8192), -1L, 128L }; }));
			case "schemas" when sys:
				// Only three schemas exist here; SQL Server also lists guest and the fixed
				// database role schemas.
				return Sys("schemas", "name sysname,schema_id int,principal_id int", new[] { new object[] { "dbo", 1L, 1L }, new object[] { "sys", 4L, 4L }, new object[] { "INFORMATION_SCHEMA", 3L, 3L } });
			case "sysobjects":
			case "objects" when sys:
			case "tables" when sys:
			case "views" when sys:
			case "procedures" when sys:
			// all_objects gives the same user objects as objects here; SQL Server adds its system
			// objects.
			case "all_objects" when sys:
				{
					var rows = new List<object[]>();
					void Add(string name, long id, string type, long parent, DateTime created) => rows.Add(new object[] { name, id, type, parent, Values.FormatDate(created) });
					if (tempdb) foreach (var t in TempTables.Values.Where(t => t.Name.StartsWith('#'))) Add(t.Name + new string('_', 20) + t.ObjectId.ToString("X12"), t.ObjectId, "U", 0, t.Created);
					else
					{
						foreach (var t in Catalog.Tables.Values)
						{
							Add(t.Name, t.ObjectId, "U", 0, t.Created);
							foreach (var c in t.Constraints) Add(c.Name, Catalog.NewObjectId(c.Name), c.Kind == "FK" ? "F" : c.Kind == "CK" ? "C" : c.Kind, t.ObjectId, t.Created);
							foreach (var c in t.Columns.Where(c => c.DefaultName != null)) Add(c.DefaultName, Catalog.NewObjectId(c.DefaultName), "D", t.ObjectId, t.Created);
						}
						foreach (var r in Catalog.Routines.Values) Add(r.Name, r.ObjectId, r.Kind, 0, r.Created);
					}
					string filter = b switch { "tables" => "U", "views" => "V", "procedures" => "P", _ => null };
					if (filter != null) rows = rows.Where(r => (string)r[2] == filter).ToList();
					if (b == "sysobjects")
						return Sys("sysobjects", "name sysname,id int,xtype char(2),uid smallint,parent_obj int,crdate datetime,type char(2),category int",
							rows.Select(r => new object[] { r[0], r[1], r[2], 1L, r[3], r[4], r[2], 0L }));
					string TypeDesc(string t) => t switch { "U" => "USER_TABLE", "V" => "VIEW", "P" => "SQL_STORED_PROCEDURE", "FN" => "SQL_SCALAR_FUNCTION", "IF" => "SQL_INLINE_TABLE_VALUED_FUNCTION", "TF" => "SQL_TABLE_VALUED_FUNCTION", "PK" => "PRIMARY_KEY_CONSTRAINT", "UQ" => "UNIQUE_CONSTRAINT", "F" => "FOREIGN_KEY_CONSTRAINT", "C" => "CHECK_CONSTRAINT", "D" => "DEFAULT_CONSTRAINT", _ => t };
					return Sys("sys_" + b, "name sysname,object_id int,principal_id int,schema_id int,parent_object_id int,type char(2),type_desc nvarchar(60),create_date datetime,modify_date datetime,is_ms_shipped bit",
						rows.Select(r => new object[] { r[0], r[1], null, 1L, r[3], r[2], TypeDesc((string)r[2]), r[4], r[4], 0L }));
				}
			case "columns" when sys:
			case "syscolumns":
				{
					var rows = new List<object[]>();
					var tables = tempdb ? TempTables.Values.AsEnumerable() : Catalog.Tables.Values;
					foreach (var t in tables)
						for (int i = 0; i < t.Columns.Count; i++)
						{
							var c = t.Columns[i]; var ty = c.SqlType;
							long len = ty.IsMax ? -1 : ty.Name is "nvarchar" or "nchar" ? ty.Length * 2 : ty.IsString || ty.IsBinary ? ty.Length : ColLength(t.Name, c.Name) ?? 8;
							rows.Add(new object[] { (long)t.ObjectId, c.Name, (long)(i + 1), (long)TypeId(ty), len, (long)ty.Precision, (long)ty.Scale, c.Nullable ? 1L : 0L, c.Identity ? 1L : 0L, c.Computed != null ? 1L : 0L });
						}
					if (b == "syscolumns")
						return Sys("syscolumns", "id int,name sysname,colid smallint,xtype tinyint,length smallint,prec smallint,scale int,isnullable int,colstat smallint,iscomputed int",
							rows.Select(r => new object[] { r[0], r[1], r[2], r[3], r[4], r[5], r[6], r[7], r[8], r[9] }));
					return Sys("sys_columns", "object_id int,name sysname,column_id int,system_type_id tinyint,max_length smallint,precision tinyint,scale tinyint,is_nullable bit,is_identity bit,is_computed bit", rows);
				}
			case "indexes" when sys:
				// Every index here gets index_id 2, and a primary key gets index_id 1 as
				// nonclustered; SQL Server numbers each index apart and clusters a primary key by
				// default.
				return Sys("sys_indexes", "object_id int,name sysname,index_id int,type tinyint,type_desc nvarchar(60),is_unique bit,is_primary_key bit,is_unique_constraint bit",
					Catalog.Tables.Values.SelectMany(t => t.Constraints.Where(c => c.Kind is "PK" or "UQ").Select(c => new object[] { (long)t.ObjectId, c.Name, 1L, 2L, "NONCLUSTERED", 1L, c.Kind == "PK" ? 1L : 0L, c.Kind == "UQ" ? 1L : 0L })
					.Concat(t.Indexes.Select(ix => new object[] { (long)t.ObjectId, ix.Name, 2L, 2L, "NONCLUSTERED", ix.Unique ? 1L : 0L, 0L, 0L }))));
			case "foreign_keys" when sys:
				// delete_referential_action is only 0 or 1 here, while SQL Server also gives 2 for
				// SET NULL and 3 for SET DEFAULT.
				return Sys("sys_foreign_keys", "name sysname,object_id int,parent_object_id int,referenced_object_id int,type char(2),delete_referential_action tinyint",
					Catalog.Tables.Values.SelectMany(t => t.Constraints.Where(c => c.Kind == "FK").Select(c => new object[] { c.Name, (long)Catalog.NewObjectId(c.Name), (long)t.ObjectId, (long)(FindTable(c.RefTable)?.ObjectId ?? 0), "F", c.OnDelete == "Cascade" ? 1L : 0L })));
			default: return null;
		}
	}

	static int NumPrec(SqlType t) => t.Name switch { "int" => 10, "bigint" => 19, "smallint" => 5, "tinyint" => 3, "money" => 19, "float" => 53, "real" => 24, "bit" => 1, _ => 18 };

	static int TypeId(SqlType t) => t.Name switch
	{
		"image" => 34, "text" => 35, "uniqueidentifier" => 36, "date" => 40, "time" => 41, "datetime2" => 42, "tinyint" => 48, "smallint" => 52, "int" => 56,
		"smalldatetime" => 58, "real" => 59, "money" => 60, "datetime" => 61, "float" => 62, "ntext" => 99, "bit" => 104, "decimal" => 106, "numeric" => 108,
		"bigint" => 127, "varbinary" => 165, "varchar" => 167, "binary" => 173, "char" => 175, "nvarchar" => 231, "nchar" => 239, "xml" => 241, _ => 231
	};

	TableDef Sys(string name, string columns, IEnumerable<object[]> rows)
	{
		string tname = "__sys_" + name;
		if (TempTables.TryGetValue(tname, out var old)) { Raw($"DROP TABLE temp.{Q(tname)}"); TempTables.Remove(tname); }
		var def = new TableDef { Name = tname, Temp = true, ObjectId = -1 };
		foreach (var c in columns.Split(','))
		{
			int sp = c.IndexOf(' ');
			def.Columns.Add(new ColumnDef { Name = c.Substring(0, sp), Type = SqlType.Parse(c.Substring(sp + 1)).ToDeclared() });
		}
		Raw(CreateSql(def, tname));
		TempTables[tname] = def;
		string ins = $"INSERT INTO {Q(tname)} VALUES ({string.Join(", ", def.Columns.Select((_, i) => "@p" + i))})";
		foreach (var r in rows)
		{
			using var cmd = Command(ins, r.Select(Values.ToStored).ToList());
			cmd.ExecuteNonQuery();
		}
		return def;
	}
}
