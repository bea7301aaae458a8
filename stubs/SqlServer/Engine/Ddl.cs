// Stand-in for SQL Server: CREATE/ALTER/DROP of tables, indexes, views, functions and procedures.
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn.Engine;

public sealed partial class Session
{
	static string Q(string s) => Translator.Q(s);

	public static string Text(TSqlFragment f)
	{
		var sb = new StringBuilder();
		for (int i = f.FirstTokenIndex; i <= f.LastTokenIndex; i++) sb.Append(f.ScriptTokenStream[i].Text);
		return sb.ToString();
	}

	static string ColName(ColumnWithSortOrder c) => c.Column.MultiPartIdentifier.Identifiers.Last().Value;

	void CreateTable(CreateTableStatement ct, Frame f)
	{
		if (ct.SelectStatement != null || ct.Definition == null) throw Translator.Unsupported(ct);
		CreateTable(Translator.BaseName(ct.SchemaObjectName), ct.Definition, f, false);
	}

	void CreateTable(string name, TableDefinition d, Frame f, bool tableVar)
	{
		if (FindTable(name) != null || FindRoutine(name) != null) throw new SqlError(2714, 16, $"There is already an object named '{name}' in the database.");
		var def = new TableDef { Name = name, Temp = name.StartsWith('#') || name.StartsWith('@') || name.StartsWith("__"), ObjectId = Catalog.NewObjectId(name + (name.StartsWith('#') ? Guid.NewGuid().ToString() : "")) };
		foreach (var cd in d.ColumnDefinitions) def.Columns.Add(Column(def, cd));
		foreach (var tc in d.TableConstraints) AddConstraint(def, tc, null);
		foreach (var ix in d.Indexes)
			def.Indexes.Add(new IndexDef { Name = ix.Name?.Value ?? "IX_" + Guid.NewGuid().ToString("N").Substring(0, 8), Unique = ix.Unique, Columns = ix.Columns.Select(ColName).ToList() });
		CreateTableDef(def, f);
	}

	ColumnDef Column(TableDef def, ColumnDefinition cd)
	{
		var col = new ColumnDef { Name = cd.ColumnIdentifier.Value };
		if (cd.ComputedColumnExpression != null)
		{
			col.Computed = Text(cd.ComputedColumnExpression);
			col.Type = "sql_variant";
		}
		else col.Type = SqlType.From(cd.DataType).ToDeclared();
		if (cd.IdentityOptions != null)
		{
			col.Identity = true; col.Nullable = false;
			if (cd.IdentityOptions.IdentitySeed != null) col.Seed = Values.ToLong(ConstValue(cd.IdentityOptions.IdentitySeed));
			if (cd.IdentityOptions.IdentityIncrement != null) col.Increment = Values.ToLong(ConstValue(cd.IdentityOptions.IdentityIncrement));
		}
		if (cd.DefaultConstraint != null)
		{
			col.Default = Text(cd.DefaultConstraint.Expression);
			col.DefaultName = cd.DefaultConstraint.ConstraintIdentifier?.Value ?? $"DF__{def.Name}__{col.Name}";
		}
		foreach (var c in cd.Constraints)
		{
			switch (c)
			{
				case NullableConstraintDefinition n: col.Nullable = n.Nullable; break;
				case DefaultConstraintDefinition dc:
					col.Default = Text(dc.Expression); col.DefaultName = dc.ConstraintIdentifier?.Value ?? $"DF__{def.Name}__{col.Name}"; break;
				default: AddConstraint(def, c, col.Name); break;
			}
		}
		if (def.Constraints.Any(k => k.Kind == "PK" && k.Columns.Contains(col.Name, StringComparer.OrdinalIgnoreCase))) col.Nullable = false;
		return col;
	}

	static object ConstValue(ScalarExpression e) => e switch
	{
		IntegerLiteral i => long.Parse(i.Value), NumericLiteral n => decimal.Parse(n.Value, Values.Inv),
		UnaryExpression { UnaryExpressionType: UnaryExpressionType.Negative } u => -Values.ToLong(ConstValue(u.Expression)),
		ParenthesisExpression p => ConstValue(p.Expression),
		_ => throw Translator.Unsupported(e)
	};

	void AddConstraint(TableDef def, ConstraintDefinition c, string column)
	{
		string cname = c.ConstraintIdentifier?.Value;
		switch (c)
		{
			case UniqueConstraintDefinition u:
				{
					var cols = u.Columns.Count > 0 ? u.Columns.Select(ColName).ToList() : new List<string> { column };
					string kind = u.IsPrimaryKey ? "PK" : "UQ";
					if (kind == "PK" && def.PrimaryKey != null) throw new SqlError(8110, 16, $"Cannot add multiple PRIMARY KEY constraints to table '{def.Name}'.");
					def.Constraints.Add(new ConstraintDef { Name = cname ?? $"{kind}__{def.Name.TrimStart('#')}__{Guid.NewGuid().ToString("N").Substring(0, 16).ToUpperInvariant()}", Kind = kind, Columns = cols });
					if (kind == "PK") foreach (var col in cols) { var cd = def.Column(col); if (cd != null) cd.Nullable = false; }
					break;
				}
			case ForeignKeyConstraintDefinition fk:
				{
					var cols = fk.Columns.Count > 0 ? fk.Columns.Select(x => x.Value).ToList() : new List<string> { column };
					def.Constraints.Add(new ConstraintDef
					{
						Name = cname ?? $"FK__{def.Name}__{cols[0]}__{Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant()}", Kind = "FK", Columns = cols,
						RefTable = Translator.BaseName(fk.ReferenceTableName), RefColumns = fk.ReferencedTableColumns.Select(x => x.Value).ToList(),
						OnDelete = fk.DeleteAction.ToString(), OnUpdate = fk.UpdateAction.ToString()
					});
					break;
				}
			case CheckConstraintDefinition ck:
				def.Constraints.Add(new ConstraintDef { Name = cname ?? $"CK__{def.Name}__{Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant()}", Kind = "CK", Check = Text(ck.CheckCondition), Columns = column == null ? new() : new() { column } });
				break;
			case DefaultConstraintDefinition dc:
				{
					var col = def.Column(dc.Column?.Value ?? column) ?? throw new SqlError(1752, 16, "Column for the DEFAULT constraint is not valid.");
					col.Default = Text(dc.Expression); col.DefaultName = cname ?? $"DF__{def.Name}__{col.Name}";
					break;
				}
			default: throw Translator.Unsupported(c);
		}
	}

	string CreateSql(TableDef def, string name)
	{
		var tr = new Translator(this, new Frame());
		var scope = new Scope(null);
		var src = tr.TableSource(def, ""); scope.Sources.Add(src);
		var parts = new List<string>();
		foreach (var c in def.Columns)
		{
			var sb = new StringBuilder(Q(c.Name));
			if (c.Computed != null)
			{
				var parser = new TSql160Parser(true);
				var e = parser.ParseExpression(new StringReader(c.Computed), out var errs);
				var x = tr.Expr(e, scope);
				var t = x.Type ?? SqlType.NVarChar4000;
				c.Type = t.ToDeclared();
				src.Cols.First(k => k.Name == c.Name).Type = t;
				sb.Append(' ').Append(c.Type).Append(" GENERATED ALWAYS AS (").Append(x.Sql).Append(") VIRTUAL");
			}
			else
			{
				var t = c.SqlType;
				sb.Append(' ').Append(c.Type);
				if (!c.Nullable) sb.Append(" NOT NULL");
				if (t.IsString || t.IsDate || t.Name == "uniqueidentifier") sb.Append(" COLLATE TSQL");
			}
			parts.Add(sb.ToString());
		}
		foreach (var ck in def.Constraints.Where(k => k.Kind == "CK"))
		{
			var parser = new TSql160Parser(true);
			var b = parser.ParseBooleanExpression(new StringReader(ck.Check), out var errs);
			if (errs.Count > 0) throw new SqlError(102, 15, "Incorrect syntax in CHECK constraint " + ck.Name);
			parts.Add($"CONSTRAINT {Q(ck.Name)} CHECK ({tr.Bool(b, scope)})");
		}
		if (tr.Params.Count > 0) throw new SqlError(40000, 16, "Variables are not allowed in a table definition.");
		return $"CREATE {(def.Temp ? "TEMP " : "")}TABLE {Q(name)} ({string.Join(", ", parts)})";
	}

	IEnumerable<string> IndexSql(TableDef def)
	{
		string pre = def.Temp ? "temp." : "";
		foreach (var c in def.Constraints.Where(k => k.Kind is "PK" or "UQ"))
			yield return $"CREATE UNIQUE INDEX {pre}{Q(def.Name + "$" + c.Name)} ON {Q(def.Name)} ({string.Join(", ", c.Columns.Select(Q))})";
		foreach (var ix in def.Indexes)
			yield return $"CREATE {(ix.Unique ? "UNIQUE " : "")}INDEX {pre}{Q(def.Name + "$" + ix.Name)} ON {Q(def.Name)} ({string.Join(", ", ix.Columns.Select(IndexCol))})";
	}

	static string IndexCol(string c) => c.EndsWith(" DESC") ? Q(c.Substring(0, c.Length - 5)) + " DESC" : Q(c);

	// Foreign keys are kept by triggers, so that constraints can come and go without rebuilding tables.
	IEnumerable<string> FkSql(TableDef child, ConstraintDef fk)
	{
		if (child.Temp) yield break;
		var parent = child.Name.Equals(fk.RefTable, StringComparison.OrdinalIgnoreCase) ? child : FindTable(fk.RefTable)
			?? throw new SqlError(1767, 16, $"Foreign key '{fk.Name}' references invalid table '{fk.RefTable}'.");
		if (fk.RefColumns.Count == 0) fk.RefColumns = parent.PrimaryKey?.Columns.ToList() ?? throw new SqlError(1773, 16, $"Foreign key '{fk.Name}' has implicit reference to object '{fk.RefTable}' which does not have a primary key defined on it.");
		if (fk.RefColumns.Count != fk.Columns.Count) throw new SqlError(8139, 16, $"Number of referencing columns in foreign key differs from number of referenced columns, table '{child.Name}'.");
		foreach (var c in fk.Columns) if (child.Column(c) == null) throw new SqlError(1769, 16, $"Foreign key '{fk.Name}' references invalid column '{c}' in referencing table '{child.Name}'.");
		foreach (var c in fk.RefColumns) if (parent.Column(c) == null) throw new SqlError(1770, 16, $"Foreign key '{fk.Name}' references invalid column '{c}' in referenced table '{parent.Name}'.");
		string C = Q(child.Name), P = Q(parent.Name);
		string Match(string childRef, string parentRef) => string.Join(" AND ", fk.Columns.Select((c, i) => $"{parentRef}.{Q(fk.RefColumns[i])} = {childRef}.{Q(c)}"));
		string notNull = string.Join(" AND ", fk.Columns.Select(c => $"NEW.{Q(c)} IS NOT NULL"));
		string Lit(string s) => "'" + s.Replace("'", "''") + "'";
		string Msg(string verb, string kind, string table, string col) => Lit($"TSQL547:The {verb} statement conflicted with the {kind} constraint \"{fk.Name}\". The conflict occurred in database \"{Database}\", table \"dbo.{table}\", column '{col}'.");
		string nm(string suffix) => Q(child.Name + "$" + fk.Name + "$" + suffix);
		string exists = $"EXISTS (SELECT 1 FROM {P} WHERE {Match("NEW", P)})";
		// These per-row BEFORE triggers check each row as it is written. SQL Server checks a
		// foreign key once the whole statement has run. So a multi-row insert into a
		// self-referencing table, where one row references a row that comes later in the same
		// statement, fails here but succeeds in SQL Server.
		yield return $"CREATE TRIGGER {nm("i")} BEFORE INSERT ON {C} FOR EACH ROW WHEN {notNull} AND NOT {exists} BEGIN SELECT RAISE(ABORT, {Msg("INSERT", "FOREIGN KEY", parent.Name, fk.RefColumns[0])}); END";
		yield return $"CREATE TRIGGER {nm("u")} BEFORE UPDATE OF {string.Join(", ", fk.Columns.Select(Q))} ON {C} FOR EACH ROW WHEN {notNull} AND NOT {exists} BEGIN SELECT RAISE(ABORT, {Msg("UPDATE", "FOREIGN KEY", parent.Name, fk.RefColumns[0])}); END";
		string childRows(string rowRef) => $"EXISTS (SELECT 1 FROM {C} WHERE {string.Join(" AND ", fk.Columns.Select((c, i) => $"{C}.{Q(c)} = {rowRef}.{Q(fk.RefColumns[i])}"))})";
		string childWhere(string rowRef) => string.Join(" AND ", fk.Columns.Select((c, i) => $"{Q(c)} = {rowRef}.{Q(fk.RefColumns[i])}"));
		// Only Cascade and SetNull get their own trigger. SetDefault falls to the default branch,
		// which blocks the delete while child rows exist. SQL Server's ON DELETE SET DEFAULT
		// instead sets the child columns to their defaults.
		switch (fk.OnDelete)
		{
			case "Cascade": yield return $"CREATE TRIGGER {nm("d")} AFTER DELETE ON {P} FOR EACH ROW BEGIN DELETE FROM {C} WHERE {childWhere("OLD")}; END"; break;
			case "SetNull": yield return $"CREATE TRIGGER {nm("d")} AFTER DELETE ON {P} FOR EACH ROW BEGIN UPDATE {C} SET {string.Join(", ", fk.Columns.Select(c => Q(c) + " = NULL"))} WHERE {childWhere("OLD")}; END"; break;
			default: yield return $"CREATE TRIGGER {nm("d")} BEFORE DELETE ON {P} FOR EACH ROW WHEN {childRows("OLD")} BEGIN SELECT RAISE(ABORT, {Msg("DELETE", "REFERENCE", child.Name, fk.Columns[0])}); END"; break;
		}
		string changed = string.Join(" OR ", fk.RefColumns.Select(c => $"OLD.{Q(c)} IS NOT NEW.{Q(c)}"));
		// Only Cascade is honoured for ON UPDATE. SetNull and SetDefault fall to the else branch,
		// which blocks the key change while child rows exist. SQL Server would set the child
		// columns to NULL or to their defaults.
		if (fk.OnUpdate == "Cascade")
			yield return $"CREATE TRIGGER {nm("pu")} AFTER UPDATE OF {string.Join(", ", fk.RefColumns.Select(Q))} ON {P} FOR EACH ROW WHEN {changed} BEGIN UPDATE {C} SET {string.Join(", ", fk.Columns.Select((c, i) => Q(c) + " = NEW." + Q(fk.RefColumns[i])))} WHERE {childWhere("OLD")}; END";
		else
			yield return $"CREATE TRIGGER {nm("pu")} BEFORE UPDATE OF {string.Join(", ", fk.RefColumns.Select(Q))} ON {P} FOR EACH ROW WHEN ({changed}) AND {childRows("OLD")} BEGIN SELECT RAISE(ABORT, {Msg("UPDATE", "REFERENCE", child.Name, fk.Columns[0])}); END";
	}

	void DropFkTriggers(TableDef child, ConstraintDef fk)
	{
		foreach (var s in new[] { "i", "u", "d", "pu" }) Raw($"DROP TRIGGER IF EXISTS {Q(child.Name + "$" + fk.Name + "$" + s)}");
	}

	public void CreateTableDef(TableDef def, Frame f)
	{
		Raw(CreateSql(def, def.Name));
		foreach (var s in IndexSql(def)) Raw(s);
		foreach (var fk in def.Constraints.Where(k => k.Kind == "FK")) foreach (var s in FkSql(def, fk)) Raw(s);
		SaveDef(def);
		if (def.Temp && f != null && (f.InProc || def.Name.StartsWith('@')) && !f.CreatedTemp.Contains(def.Name)) f.CreatedTemp.Add(def.Name);
	}

	void SaveDef(TableDef def)
	{
		MarkDdl();
		if (def.Temp) TempTables[def.Name] = def;
		else Catalog.Save(Conn, def);
	}

	void DropTable(SchemaObjectName o, bool ifExists)
	{
		string name = Translator.BaseName(o);
		var def = FindTable(name);
		if (def == null)
		{
			if (ifExists) return;
			throw new SqlError(3701, 11, $"Cannot drop the table '{name}', because it does not exist or you do not have permission.");
		}
		DropTableDef(def);
	}

	public void DropTableDef(TableDef def)
	{
		var refs = Catalog.Tables.Values.Where(t => t != def).SelectMany(t => t.Constraints.Where(c => c.Kind == "FK" && c.RefTable.Equals(def.Name, StringComparison.OrdinalIgnoreCase)).Select(c => (t, c))).ToList();
		if (!def.Temp && refs.Count > 0)
			throw new SqlError(3726, 16, $"Could not drop object '{def.Name}' because it is referenced by a FOREIGN KEY constraint.");
		foreach (var fk in def.Constraints.Where(k => k.Kind == "FK")) if (!def.Temp) DropFkTriggers(def, fk);
		Raw($"DROP TABLE {(def.Temp ? "temp." : "")}{Q(def.Name)}");
		MarkDdl();
		if (!def.Temp) DropTriggersOf(def);
		if (def.Temp) { TempTables.Remove(def.Name); tempIdentity.Remove(def.Name); }
		else { Catalog.Remove(Conn, def.Name); lock (db.Identity) db.Identity.Remove(def.Name); }
	}

	static TableDef Copy(TableDef d) => System.Text.Json.JsonSerializer.Deserialize<TableDef>(System.Text.Json.JsonSerializer.Serialize(d));

	/// <summary>Recreates a table with a new definition, keeping its rows (SQLite can't alter most of a table in place).</summary>
	void Rebuild(TableDef old, TableDef nw, Dictionary<string, string> fill = null)
	{
		string tmp = "__rebuild_" + Guid.NewGuid().ToString("N");
		Raw($"CREATE TEMP TABLE {Q(tmp)} AS SELECT * FROM {(old.Temp ? "temp." : "")}{Q(old.Name)}");
		var others = Catalog.Tables.Values.Where(t => t != old).SelectMany(t => t.Constraints.Where(c => c.Kind == "FK" && c.RefTable.Equals(old.Name, StringComparison.OrdinalIgnoreCase)).Select(c => (t, c))).ToList();
		foreach (var fk in old.Constraints.Where(k => k.Kind == "FK")) if (!old.Temp) DropFkTriggers(old, fk);
		foreach (var (t, c) in others) DropFkTriggers(t, c);
		Raw($"DROP TABLE {(old.Temp ? "temp." : "")}{Q(old.Name)}");
		Raw(CreateSql(nw, nw.Name));
		var common = nw.Columns.Where(c => c.Computed == null && old.Column(c.Name) != null && old.Column(c.Name).Computed == null).Select(c => Q(c.Name)).ToList();
		var tr = new Translator(this, new Frame());
		var extra = nw.Columns.Where(c => c.Computed == null && old.Column(c.Name) == null && fill != null && fill.ContainsKey(c.Name)).ToList();
		string cols = string.Join(", ", common.Concat(extra.Select(c => Q(c.Name))));
		string vals = string.Join(", ", common.Concat(extra.Select(c => fill[c.Name])));
		if (cols.Length > 0) Raw($"INSERT INTO {Q(nw.Name)} ({cols}) SELECT {vals} FROM {Q(tmp)}");
		Raw($"DROP TABLE temp.{Q(tmp)}");
		foreach (var s in IndexSql(nw)) Raw(s);
		foreach (var fk in nw.Constraints.Where(k => k.Kind == "FK")) foreach (var s in FkSql(nw, fk)) Raw(s);
		foreach (var (t, c) in others) foreach (var s in FkSql(t, c)) Raw(s);
		SaveDef(nw);
	}

	void AlterTable(AlterTableStatement at, Frame f)
	{
		string name = Translator.BaseName(at.SchemaObjectName);
		var def = FindTable(name) ?? throw SqlError.InvalidObject(name);
		switch (at)
		{
			case AlterTableAddTableElementStatement add:
				{
					var nw = Copy(def);
					bool rebuild = false;
					var fill = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
					var tr = new Translator(this, f);
					foreach (var cd in add.Definition.ColumnDefinitions)
					{
						if (nw.Column(cd.ColumnIdentifier.Value) != null) throw new SqlError(2705, 16, $"Column names in each table must be unique. Column name '{cd.ColumnIdentifier.Value}' in table '{name}' is specified more than once.");
						var col = Column(nw, cd);
						nw.Columns.Add(col);
						rebuild = true;
						if (col.Default != null && (!col.Nullable || cd.DefaultConstraint?.WithValues == true)) fill[col.Name] = DefaultSql(col, tr);
						// Existing rows get their rowid as the new identity value, so the column's
						// seed and increment are not applied to them. SQL Server numbers the
						// existing rows from the seed by the increment.
						if (col.Identity) { fill[col.Name] = "rowid"; }
					}
					var newFks = new List<ConstraintDef>();
					foreach (var c in add.Definition.TableConstraints)
					{
						int before = nw.Constraints.Count;
						AddConstraint(nw, c, null);
						if (nw.Constraints.Count > before)
						{
							var k = nw.Constraints.Last();
							if (def.Constraints.Any(x => x.Name.Equals(k.Name, StringComparison.OrdinalIgnoreCase)))
								throw new SqlError(2714, 16, $"There is already an object named '{k.Name}' in the database.");
							if (k.Kind == "CK" || k.Kind == "PK") rebuild = true;
							if (k.Kind == "FK") newFks.Add(k);
						}
					}
					foreach (var ix in add.Definition.Indexes)
						nw.Indexes.Add(new IndexDef { Name = ix.Name?.Value, Unique = ix.Unique, Columns = ix.Columns.Select(ColName).ToList() });
					if (rebuild) { Rebuild(def, nw, fill); if (nw.Columns.Any(c => c.Identity)) InvalidateIdentity(nw); return; }
					// unique keys and foreign keys are added in place
					foreach (var k in nw.Constraints.Where(k => k.Kind == "UQ" && !def.Constraints.Any(x => x.Name == k.Name)))
						Raw($"CREATE UNIQUE INDEX {(def.Temp ? "temp." : "")}{Q(def.Name + "$" + k.Name)} ON {Q(def.Name)} ({string.Join(", ", k.Columns.Select(Q))})");
					foreach (var ix in nw.Indexes.Skip(def.Indexes.Count))
						Raw($"CREATE {(ix.Unique ? "UNIQUE " : "")}INDEX {(def.Temp ? "temp." : "")}{Q(def.Name + "$" + ix.Name)} ON {Q(def.Name)} ({string.Join(", ", ix.Columns.Select(IndexCol))})");
					foreach (var fk in newFks)
					{
						foreach (var s in FkSql(nw, fk)) Raw(s);
						if (add.ExistingRowsCheckEnforcement != ConstraintEnforcement.NoCheck && !nw.Temp)
						{
							var parent = FindTable(fk.RefTable) ?? nw;
							string cond = string.Join(" AND ", fk.Columns.Select(c => $"c.{Q(c)} IS NOT NULL"));
							string match = string.Join(" AND ", fk.Columns.Select((c, i) => $"p.{Q(fk.RefColumns[i])} = c.{Q(c)}"));
							var bad = EvalSql($"SELECT count(*) FROM {Q(nw.Name)} AS c WHERE {cond} AND NOT EXISTS (SELECT 1 FROM {Q(parent.Name)} AS p WHERE {match})", null);
							if (Values.ToLong(bad) > 0)
							{
								DropFkTriggers(nw, fk);
								throw new SqlError(547, 16, $"The ALTER TABLE statement conflicted with the FOREIGN KEY constraint \"{fk.Name}\". The conflict occurred in database \"{Database}\", table \"dbo.{parent.Name}\", column '{fk.RefColumns[0]}'.");
							}
						}
					}
					SaveDef(nw);
					return;
				}
			case AlterTableDropTableElementStatement drop:
				{
					var nw = Copy(def);
					bool rebuild = false;
					foreach (var el in drop.AlterTableDropTableElements)
					{
						string n = el.Name.Value;
						if (el.TableElementType == TableElementType.Column || (el.TableElementType == TableElementType.NotSpecified && nw.Column(n) != null))
						{
							var col = nw.Column(n);
							if (col == null) { if (el.IsIfExists) continue; throw new SqlError(4924, 16, $"ALTER TABLE DROP COLUMN failed because column '{n}' does not exist in table '{name}'."); }
							// CHECK constraints never block the drop, and a DEFAULT on the column
							// goes away with it. SQL Server refuses to drop a column while a CHECK
							// or DEFAULT constraint depends on it, as it does here for PK, UQ and
							// FK.
							var uses = nw.Constraints.FirstOrDefault(k => k.Columns.Contains(col.Name, StringComparer.OrdinalIgnoreCase) && k.Kind != "CK");
							if (uses != null) throw new SqlError(5074, 16, $"The object '{uses.Name}' is dependent on column '{col.Name}'.");
							nw.Columns.Remove(col);
							// Indexes that use the dropped column are removed silently. SQL Server
							// instead refuses the drop with error 5074 while an index depends on
							// the column.
							nw.Indexes.RemoveAll(ix => ix.Columns.Any(c => c.Split(' ')[0].Equals(col.Name, StringComparison.OrdinalIgnoreCase)));
							rebuild = true;
							continue;
						}
						var con = nw.Constraints.FirstOrDefault(k => k.Name.Equals(n, StringComparison.OrdinalIgnoreCase));
						var dcol = nw.Columns.FirstOrDefault(c => n.Equals(c.DefaultName, StringComparison.OrdinalIgnoreCase));
						if (dcol != null) { dcol.Default = null; dcol.DefaultName = null; continue; }
						if (con == null)
						{
							if (el.IsIfExists) continue;
							throw new SqlError(3728, 16, $"'{n}' is not a constraint.");
						}
						nw.Constraints.Remove(con);
						if (con.Kind is "PK" or "UQ") Raw($"DROP INDEX IF EXISTS {(def.Temp ? "temp." : "")}{Q(def.Name + "$" + con.Name)}");
						else if (con.Kind == "FK") DropFkTriggers(def, con);
						else rebuild = true;
					}
					if (rebuild) Rebuild(def, nw); else SaveDef(nw);
					return;
				}
			case AlterTableAlterColumnStatement ac:
				{
					var nw = Copy(def);
					var col = nw.Column(ac.ColumnIdentifier.Value) ?? throw new SqlError(4924, 16, $"ALTER TABLE ALTER COLUMN failed because column '{ac.ColumnIdentifier.Value}' does not exist in table '{name}'.");
					if (ac.DataType != null) col.Type = SqlType.From(ac.DataType).ToDeclared();
					string opt = ac.AlterTableAlterColumnOption.ToString();
					if (opt == "Null") col.Nullable = true; else if (opt == "NotNull") col.Nullable = false;
					else if (ac.DataType != null && opt == "NoOptionDefined") col.Nullable = true;
					if (!col.Nullable && Values.ToLong(EvalSql($"SELECT count(*) FROM {Q(def.Name)} WHERE {Q(col.Name)} IS NULL", null)) > 0)
						throw new SqlError(515, 16, $"Cannot insert the value NULL into column '{col.Name}', table '{Database}.dbo.{def.Name}'; column does not allow nulls. UPDATE fails.");
					Rebuild(def, nw, null);
					Raw($"UPDATE {Q(nw.Name)} SET {Q(col.Name)} = tsql_coerce({Translator.Lit(col.SqlType.ToString())}, {Q(col.Name)}, -1, {Translator.Lit(def.Column(col.Name).SqlType.ToString())})");
					return;
				}
			// These statements are accepted and change nothing. NOCHECK CONSTRAINT leaves the
			// constraint enforced, and DISABLE TRIGGER leaves triggers firing, unlike SQL Server,
			// where they turn the constraint or trigger off.
			case AlterTableConstraintModificationStatement or AlterTableSetStatement or AlterTableTriggerModificationStatement or AlterTableRebuildStatement or AlterTableChangeTrackingModificationStatement:
				return;
			default: throw Translator.Unsupported(at);
		}
	}

	void CreateIndex(CreateIndexStatement ci)
	{
		string table = Translator.BaseName(ci.OnName);
		var def = FindTable(table) ?? throw SqlError.InvalidObject(table);
		string name = ci.Name.Value;
		if (def.Indexes.Any(i => i.Name.Equals(name, StringComparison.OrdinalIgnoreCase)))
			throw new SqlError(1913, 16, $"The operation failed because an index or statistics with name '{name}' already exists on table '{table}'.");
		var ix = new IndexDef { Name = name, Unique = ci.Unique, Columns = ci.Columns.Select(c => ColName(c) + (c.SortOrder == SortOrder.Descending ? " DESC" : "")).ToList() };
		foreach (var c in ix.Columns) if (def.Column(c.Split(' ')[0]) == null) throw new SqlError(1911, 16, $"Column name '{c.Split(' ')[0]}' does not exist in the target table or view.");
		string where = "";
		if (ci.FilterPredicate != null)
		{
			var tr = new Translator(this, new Frame()); var scope = new Scope(null); scope.Sources.Add(tr.TableSource(def, ""));
			where = " WHERE " + tr.Bool(ci.FilterPredicate, scope);
		}
		Raw($"CREATE {(ix.Unique ? "UNIQUE " : "")}INDEX {(def.Temp ? "temp." : "")}{Q(def.Name + "$" + ix.Name)} ON {Q(def.Name)} ({string.Join(", ", ix.Columns.Select(IndexCol))}){where}");
		if (where != "") ix.Name = ix.Name; // the filter is kept by SQLite itself
		def.Indexes.Add(ix);
		SaveDef(def);
	}

	void DropIndex(DropIndexStatement di)
	{
		foreach (var cl in di.DropIndexClauses)
		{
			string ixName, table;
			if (cl is DropIndexClause d) { ixName = d.Index.Value; table = Translator.BaseName(d.Object); }
			else if (cl is BackwardsCompatibleDropIndexClause b) { ixName = b.Index.ChildIdentifier.Value; table = b.Index.BaseIdentifier.Value; }
			else throw Translator.Unsupported(cl);
			var def = FindTable(table);
			var ix = def?.Indexes.FirstOrDefault(i => i.Name.Equals(ixName, StringComparison.OrdinalIgnoreCase));
			if (ix == null)
			{
				if (di.IsIfExists) continue;
				throw new SqlError(3701, 11, $"Cannot drop the index '{table}.{ixName}', because it does not exist or you do not have permission.");
			}
			Raw($"DROP INDEX {(def.Temp ? "temp." : "")}{Q(def.Name + "$" + ix.Name)}");
			def.Indexes.Remove(ix);
			SaveDef(def);
		}
	}

	void DefineRoutine(TSqlStatement st, SchemaObjectName n, string kind, bool alter, bool createOrAlter)
	{
		string name = Translator.BaseName(n);
		var existing = FindRoutine(name);
		if (!alter && !createOrAlter && (existing != null || FindTable(name) != null)) throw new SqlError(2714, 16, $"There is already an object named '{name}' in the database.");
		if (alter && existing == null) throw new SqlError(208, 16, $"Invalid object name '{name}'.");
		var def = new RoutineDef { Name = name, Kind = kind, Text = Text(st), ObjectId = existing?.ObjectId ?? Catalog.NewObjectId(name) };
		if (kind == "V")
		{
			var tr = new Translator(this, new Frame());
			tr.Query(((ViewStatementBody)st).SelectStatement.QueryExpression, null, out _);
		}
		MarkDdl();
		Catalog.Save(Conn, def);
	}

	void DropRoutine(SchemaObjectName o, bool ifExists, DropObjectsStatement st)
	{
		string name = Translator.BaseName(o);
		string kind = st switch { DropViewStatement => "V", DropProcedureStatement => "P", DropFunctionStatement => "F", DropTriggerStatement => "TR", _ => null };
		var r = FindRoutine(name);
		if (kind == null) { if (ifExists) return; throw Translator.Unsupported(st); }
		if (r == null || (kind == "F" ? !(r.Kind is "FN" or "IF" or "TF") : r.Kind != kind))
		{
			if (ifExists) return;
			string what = kind switch { "V" => "view", "P" => "procedure", "TR" => "trigger", _ => "function" };
			throw new SqlError(3701, 11, $"Cannot drop the {what} '{name}', because it does not exist or you do not have permission.");
		}
		MarkDdl();
		Catalog.Remove(Conn, r.Name);
	}
}
