// Stand-in for SQL Server: SELECT, INSERT, UPDATE and DELETE.
using System.Data;
using System.Text;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using SqlServerStandIn.Tds;

namespace SqlServerStandIn.Engine;

public sealed partial class Session
{
	string WithCtes(WithCtesAndXmlNamespaces w, Translator tr)
	{
		if (w == null || w.CommonTableExpressions.Count == 0) return "";
		var parts = new List<string>();
		foreach (var cte in w.CommonTableExpressions)
		{
			string name = cte.ExpressionName.Value;
			// the anchor first, so that a recursive member can see the columns
			var q = cte.QueryExpression;
			var anchor = q is BinaryQueryExpression bq ? bq.FirstQueryExpression : q;
			tr.Query(anchor, null, out var acols);
			var cols = acols.Select((c, i) => { var k = c.Clone(); if (i < cte.Columns.Count) k.Name = cte.Columns[i].Value; k.SqlAlias = k.Name == "" ? "__c" + i : k.Name; return k; }).ToList();
			tr.Ctes[name] = cols;
			string sql = tr.Query(q, null, out var all);
			var sel = all.Select((c, i) => Translator.Q(c.SqlAlias) + " AS " + Translator.Q(cols[i].SqlAlias));
			parts.Add($"{Translator.Q(name)} AS (SELECT {string.Join(", ", sel)} FROM ({sql}))");
			if (q is BinaryQueryExpression)
				parts[^1] = $"{Translator.Q(name)}({string.Join(", ", cols.Select(c => Translator.Q(c.SqlAlias)))}) AS ({sql})";
		}
		return "WITH RECURSIVE " + string.Join(", ", parts) + " ";
	}

	void ExecSelect(SelectStatement s, Frame f)
	{
		var tr = new Translator(this, f);
		string with = WithCtes(s.WithCtesAndXmlNamespaces, tr);
		var spec = s.QueryExpression as QuerySpecification;
		if (spec != null && spec.SelectElements.Any(e => e is SelectSetVariable))
		{
			string sql = with + tr.Query(s.QueryExpression, null, out var cols);
			var rs = Read(sql, tr.Params, cols);
			var sets = spec.SelectElements.Cast<SelectSetVariable>().ToList();
			foreach (var row in rs.raw)
				for (int i = 0; i < sets.Count; i++)
				{
					var v = f.Lookup(sets[i].Variable.Name) ?? throw new SqlError(137, 15, $"Must declare the scalar variable \"{sets[i].Variable.Name}\".");
					v.Value = Assign(v, row[i], rs.types[i], sets[i].AssignmentKind, f);
				}
			RowCount = rs.raw.Count;
			return;
		}
		if (s.Into != null)
		{
			string sql = with + tr.Query(s.QueryExpression, null, out var cols, true);
			string name = Translator.BaseName(s.Into);
			if (FindTable(name) != null) throw new SqlError(2714, 16, $"There is already an object named '{name}' in the database.");
			var def = new TableDef { Name = name, Temp = name.StartsWith('#'), ObjectId = Catalog.NewObjectId(name + Guid.NewGuid()) };
			// types of unnamed or untyped columns come from the data
			var probe = cols.Any(c => c.Type == null) ? Read(sql, tr.Params, cols) : default;
			for (int i = 0; i < cols.Count; i++)
			{
				var c = cols[i];
				if (string.IsNullOrEmpty(c.Name)) throw new SqlError(1038, 15, "An object or column name is missing or empty. For SELECT INTO statements, verify each column has a name.");
				var t = c.Type ?? probe.types?[i] ?? SqlType.Int;
				def.Columns.Add(new ColumnDef { Name = c.Name, Type = t.ToDeclared(), Nullable = c.Nullable || !c.Identity, Identity = c.Identity && c.BaseTable != null });
			}
			CreateTableDef(def, f);
			var insCols = string.Join(", ", def.Columns.Select(c => Translator.Q(c.Name)));
			var sel = string.Join(", ", cols.Select(c => Translator.Q("__s") + "." + Translator.Q(c.SqlAlias)));
			using var cmd = Command($"{with}INSERT INTO {Translator.Q(def.Name)} ({insCols}) SELECT {sel} FROM ({sql}) AS \"__s\"", tr.Params);
			int n = cmd.ExecuteNonQuery();
			InvalidateIdentity(def);
			Done(n, 0xC1);
			return;
		}
		{
			string sql = with + tr.Query(s.QueryExpression, null, out var cols);
			var rs = Read(sql, tr.Params, cols);
			Outputs.Add(Result(rs, cols));
			Done(rs.raw.Count, 0xC1);
		}
	}

	public struct Rows { public List<object[]> raw; public List<SqlType> types; public List<ColInfo> cols; }

	/// <summary>Runs a query and works out the T-SQL type of each column: from the translation, the base column, or the data.</summary>
	public Rows Read(string sql, List<object> ps, List<ColInfo> cols)
	{
		using var cmd = Command(sql, ps);
		using var r = cmd.ExecuteReader();
		var raw = new List<object[]>();
		int n = r.FieldCount;
		var types = new List<SqlType>();
		for (int i = 0; i < n; i++) types.Add(i < cols.Count ? cols[i].Type : null);
		if (types.Any(t => t == null))
		{
			var schema = r.GetSchemaTable();
			for (int i = 0; i < n; i++)
			{
				if (types[i] != null) continue;
				var row = schema.Rows[i];
				string bt = row["BaseTableName"] as string, bc = row["BaseColumnName"] as string;
				if (bt != null && bc != null)
				{
					var def = FindTable(bt);
					var cd = def?.Column(bc);
					if (cd != null)
					{
						types[i] = cd.SqlType;
						if (i < cols.Count) { cols[i] = cols[i].Clone(); cols[i].BaseTable ??= def.Name; cols[i].BaseColumn ??= cd.Name; cols[i].Nullable = cd.Nullable; }
					}
				}
			}
		}
		while (r.Read())
		{
			var row = new object[n];
			for (int i = 0; i < n; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
			raw.Add(row);
		}
		// A type that neither the translation nor the base column supplies is taken from the first
		// non-null value in the rows. For nvarchar, the length comes from the longest string, and
		// anything over 4000 becomes max. Result metadata here can therefore change with the data,
		// whereas SQL Server fixes result column types from the query alone.
		for (int i = 0; i < n; i++)
		{
			if (types[i] != null) continue;
			var v = raw.Select(x => x[i]).FirstOrDefault(x => x != null);
			types[i] = v == null ? SqlType.Int : Values.TypeOfValue(v);
			if (v is string && types[i].Name == "nvarchar" && !types[i].IsMax)
				types[i] = new SqlType("nvarchar", Math.Max(1, raw.Max(x => x[i] is string s ? s.Length : 0)) is var l && l > 4000 ? -1 : Math.Max(l, types[i].Length));
		}
		if (cols.Count != n)
		{
			cols = new List<ColInfo>();
			for (int i = 0; i < n; i++) cols.Add(new ColInfo { Name = r.GetName(i), SqlAlias = r.GetName(i) });
		}
		return new Rows { raw = raw, types = types, cols = cols };
	}

	ResultOutput Result(Rows rs, List<ColInfo> cols)
	{
		cols = rs.cols;
		var rc = new List<ResultColumn>();
		for (int i = 0; i < rs.types.Count; i++)
		{
			var c = cols[i];
			rc.Add(new ResultColumn
			{
				Name = c.Name ?? "", Type = rs.types[i], Nullable = c.Nullable || c.BaseTable == null, IsIdentity = c.Identity && c.BaseTable != null,
				IsKey = c.IsKey && c.BaseTable != null, BaseTable = c.BaseTable, BaseColumn = c.BaseColumn
			});
		}
		var rows = new List<object[]>(rs.raw.Count);
		foreach (var raw in rs.raw)
		{
			var row = new object[raw.Length];
			for (int i = 0; i < raw.Length; i++)
			{
				try { row[i] = Values.ToClr(raw[i], rs.types[i]); }
				catch (OverflowException) { throw new SqlError(8115, 16, $"Arithmetic overflow error converting expression to data type {rs.types[i].Name}."); }
				catch (FormatException) { throw new SqlError(245, 16, $"Conversion failed when converting the value '{Values.ToText(raw[i])}' to data type {rs.types[i].Name}."); }
			}
			rows.Add(row);
		}
		for (int i = 0; i < rc.Count; i++)
			if (!rc[i].Nullable && rows.Any(r => r[i] == null)) rc[i].Nullable = true;
		return new ResultOutput { Columns = rc, Rows = rows, MetadataOnly = FmtOnly, Browse = BrowseMode };
	}

	// ---------------- INSERT ----------------

	(TableDef def, string alias) Target(TableReference t, Frame f)
	{
		switch (t)
		{
			case NamedTableReference n:
				{
					string name = Translator.BaseName(n.SchemaObject);
					var def = FindTable(name);
					if (def == null)
					{
						if (FindRoutine(name)?.Kind == "V") throw new SqlError(4405, 16, $"View or function '{name}' is not updatable because the modification affects multiple base tables.");
						throw SqlError.InvalidObject(name);
					}
					return (def, n.Alias?.Value ?? def.Name);
				}
			case VariableTableReference vt:
				{
					var v = f.Lookup(vt.Variable.Name) ?? throw new SqlError(1087, 16, $"Must declare the table variable \"{vt.Variable.Name}\".");
					return (FindTable(v.TableName), vt.Variable.Name);
				}
			default: throw Translator.Unsupported(t);
		}
	}

	public string DefaultSql(ColumnDef c, Translator tr)
	{
		if (c.Default == null) return null;
		var parser = new TSql160Parser(true);
		var e = parser.ParseExpression(new StringReader(c.Default), out var errs);
		if (errs.Count > 0) throw new SqlError(102, 15, "Bad default of column " + c.Name);
		var x = tr.Expr(e, new Scope(null));
		return tr.Coerced(x, c.SqlType);
	}

	long Insert(InsertSpecification ins, Frame f, WithCtesAndXmlNamespaces with)
	{
		if (FmtOnly) return 0;
		var (def, _) = Target(ins.Target, f);
		return Fire(def, TriggerActionType.Insert, () => InsertRows(def, ins, f, with), f);
	}

	long InsertRows(TableDef def, InsertSpecification ins, Frame f, WithCtesAndXmlNamespaces with)
	{
		var tr = new Translator(this, f);
		string ctes = WithCtes(with, tr);
		List<ColumnDef> cols;
		if (ins.Columns.Count > 0)
			cols = ins.Columns.Select(c => def.Column(c.MultiPartIdentifier.Identifiers.Last().Value) ?? throw new SqlError(207, 16, $"Invalid column name '{c.MultiPartIdentifier.Identifiers.Last().Value}'.")).ToList();
		else cols = def.Columns.Where(c => !c.Identity && c.Computed == null).ToList();
		// Naming an identity column in the insert list is accepted here without SET
		// IDENTITY_INSERT ON. SQL Server rejects such an insert with error 544 while
		// IDENTITY_INSERT is off.
		if (cols.Any(c => c.Identity)) InvalidateIdentity(def);
		if (cols.Any(c => c.Computed != null)) throw new SqlError(271, 16, $"The column \"{cols.First(c => c.Computed != null).Name}\" cannot be modified because it is either a computed column or is the result of a UNION operator.");
		var extra = new List<(ColumnDef col, string sql)>();
		foreach (var c in def.Columns)
		{
			if (cols.Contains(c) || c.Computed != null) continue;
			if (c.Identity) { EnsureIdentity(def); extra.Add((c, $"tsql_nextid({Translator.Lit(def.Name)})")); }
			else if (c.Default != null) extra.Add((c, DefaultSql(c, tr)));
		}
		var names = cols.Concat(extra.Select(x => x.col)).Select(c => Translator.Q(c.Name)).ToList();
		string head = $"INSERT INTO {Translator.Q(def.Name)} ({string.Join(", ", names)}) ";
		string sql;
		switch (ins.InsertSource)
		{
			case ValuesInsertSource vs when vs.IsDefaultValues:
				sql = extra.Count == 0 ? $"INSERT INTO {Translator.Q(def.Name)} DEFAULT VALUES" : head.Replace("()", "") + "VALUES (" + string.Join(", ", extra.Select(x => x.sql)) + ")";
				break;
			case ValuesInsertSource vs:
				{
					var rows = new List<string>();
					foreach (var rv in vs.RowValues)
					{
						if (rv.ColumnValues.Count != cols.Count)
							throw new SqlError(rv.ColumnValues.Count > cols.Count ? 110 : 109, 15, "There are " + (rv.ColumnValues.Count > cols.Count ? "fewer columns in the INSERT statement than values specified in the VALUES clause." : "more columns in the INSERT statement than values specified in the VALUES clause."));
						var vals = new List<string>();
						for (int i = 0; i < cols.Count; i++)
						{
							var e = rv.ColumnValues[i];
							if (e is DefaultLiteral) vals.Add(DefaultSql(cols[i], tr) ?? (cols[i].Identity ? $"tsql_nextid({Translator.Lit(def.Name)})" : "NULL"));
							else vals.Add(tr.Coerced(tr.Expr(e, new Scope(null)), cols[i].SqlType));
						}
						vals.AddRange(extra.Select(x => x.sql));
						rows.Add("(" + string.Join(", ", vals) + ")");
					}
					sql = head + "VALUES " + string.Join(", ", rows);
					break;
				}
			case SelectInsertSource ss:
				{
					string q = tr.Query(ss.Select, null, out var qc, true);
					if (qc.Count != cols.Count) throw new SqlError(120, 15, "The select list for the INSERT statement contains " + (qc.Count < cols.Count ? "fewer" : "more") + " items than the insert list. The number of SELECT values must match the number of INSERT columns.");
					var sel = new List<string>();
					for (int i = 0; i < cols.Count; i++) sel.Add(tr.Coerced(new TypedSql("\"__s\"." + Translator.Q(qc[i].SqlAlias), qc[i].Type), cols[i].SqlType));
					sel.AddRange(extra.Select(x => x.sql));
					sql = ctes + head + "SELECT " + string.Join(", ", sel) + " FROM (" + q + ") AS \"__s\"";
					ctes = "";
					break;
				}
			case ExecuteInsertSource es:
				{
					var saved = Outputs; Outputs = new List<Output>();
					List<Output> produced;
					try { ExecExecute(es.Execute, f, null); produced = Outputs; }
					finally { Outputs = saved; }
					foreach (var m in produced.OfType<MessageOutput>()) Outputs.Add(m);
					long total = 0;
					foreach (var rs in produced.OfType<ResultOutput>())
						foreach (var row in rs.Rows)
						{
							var ps = new List<object>();
							var vals = new List<string>();
							for (int i = 0; i < cols.Count; i++) { ps.Add(Values.ToStored(i < row.Length ? row[i] : null)); vals.Add(tr.Coerced(new TypedSql("@p" + i, rs.Columns[Math.Min(i, rs.Columns.Count - 1)].Type), cols[i].SqlType)); }
							vals.AddRange(extra.Select(x => x.sql));
							using var c = Command(head + "VALUES (" + string.Join(", ", vals) + ")", ps.Concat(tr.Params.Skip(ps.Count)).ToList());
							total += c.ExecuteNonQuery();
						}
					return total;
				}
			default: throw Translator.Unsupported(ins.InsertSource);
		}
		string returning = Returning(ins.OutputClause, def, tr, out var outCols);
		if (returning.Length > 0) { var rs = Read(ctes + sql + returning, tr.Params, outCols); Outputs.Add(Result(rs, outCols)); return rs.raw.Count; }
		if (ins.OutputIntoClause != null)
		{
			var oi = ins.OutputIntoClause;
			returning = Returning(new OutputClause { SelectColumns = { } }, def, tr, out _, oi.SelectColumns);
			var rs = Read(ctes + sql + returning, tr.Params, outCols = lastReturning);
			var (into, _) = Target(oi.IntoTable, f);
			var intoCols = oi.IntoTableColumns.Count > 0 ? oi.IntoTableColumns.Select(c => into.Column(c.MultiPartIdentifier.Identifiers.Last().Value)).ToList() : into.Columns.Where(c => !c.Identity).ToList();
			string intoInsert = $"INSERT INTO {Translator.Q(into.Name)} ({string.Join(", ", intoCols.Select(c => Translator.Q(c.Name)))}) VALUES ({string.Join(", ", intoCols.Select((c, i) => "@p" + i))})";
			foreach (var row in rs.raw)
			{
				using var intoCommand = Command(intoInsert, row.Select((v, i) => Values.Coerce(v, intoCols[i].SqlType, -1, rs.types[i])).ToList());
				intoCommand.ExecuteNonQuery();
			}
			return rs.raw.Count;
		}
		using var cmd = Command(ctes + sql, tr.Params);
		return cmd.ExecuteNonQuery();
	}

	List<ColInfo> lastReturning;

	string Returning(OutputClause oc, TableDef def, Translator tr, out List<ColInfo> cols, IList<SelectElement> elements = null)
	{
		cols = null;
		if (oc == null) return "";
		elements ??= oc.SelectColumns;
		var scope = new Scope(null);
		var src = tr.TableSource(def, "inserted");
		scope.Sources.Add(src);
		var d2 = tr.TableSource(def, "deleted"); scope.Sources.Add(d2);
		var parts = new List<string>(); cols = new List<ColInfo>();
		foreach (var el in elements)
		{
			// Only plain column references are accepted in OUTPUT. Their inserted or deleted
			// prefix is not looked at, so each yields the value RETURNING gives for the written
			// row. SQL Server also allows expressions and inserted.* in an OUTPUT list.
			if (el is SelectScalarExpression se && se.Expression is ColumnReferenceExpression cr)
			{
				string col = cr.MultiPartIdentifier.Identifiers.Last().Value;
				var cd = def.Column(col) ?? throw new SqlError(207, 16, $"Invalid column name '{col}'.");
				parts.Add(Translator.Q(cd.Name));
				cols.Add(new ColInfo { Name = se.ColumnName?.Value ?? cd.Name, SqlAlias = cd.Name, Type = cd.SqlType });
			}
			else throw Translator.Unsupported(el);
		}
		lastReturning = cols;
		return " RETURNING " + string.Join(", ", parts);
	}

	// ---------------- UPDATE / DELETE ----------------

	(TableDef def, string alias, string from, Scope scope) DmlTarget(TableReference target, FromClause from, Frame f, Translator tr)
	{
		var scope = new Scope(null);
		if (from == null)
		{
			var (def, alias) = Target(target, f);
			var src = tr.TableSource(def, alias); src.IsTarget = true;
			scope.Sources.Add(src);
			return (def, alias, null, scope);
		}
		string fromSql = tr.From(from, scope);
		string tname = target is NamedTableReference n ? Translator.BaseName(n.SchemaObject) : ((VariableTableReference)target).Variable.Name;
		var match = scope.Sources.FirstOrDefault(s => s.Alias.Equals(tname, StringComparison.OrdinalIgnoreCase) && s.Table != null)
			?? scope.Sources.FirstOrDefault(s => s.Table != null && s.Table.Name.Equals(FindTableNameFor(target, f), StringComparison.OrdinalIgnoreCase));
		if (match == null)
		{
			// the target is not in FROM: join it as a table of its own
			var (def, alias) = Target(target, f);
			var src = tr.TableSource(def, def.Name); src.IsTarget = true;
			scope.Sources.Add(src);
			return (def, def.Name, fromSql, scope);
		}
		return (match.Table, match.Alias, fromSql, scope);
	}

	string FindTableNameFor(TableReference t, Frame f) => t is VariableTableReference vt ? f.Lookup(vt.Variable.Name)?.TableName : FindTable(Translator.BaseName(((NamedTableReference)t).SchemaObject))?.Name;

	long Update(UpdateSpecification u, Frame f)
	{
		if (FmtOnly) return 0;
		var tr = new Translator(this, f);
		var (def, alias, from, scope) = DmlTarget(u.Target, u.FromClause, f, tr);
		var sets = new List<string>();
		var varSets = new List<(Variable v, string sql)>();
		foreach (var sc in u.SetClauses)
		{
			if (sc is not AssignmentSetClause a) throw Translator.Unsupported(sc);
			// An assignment to a variable in the SET list of an UPDATE is rejected here as
			// unsupported, while SQL Server allows SET @v = expression and SET @v = column =
			// expression.
			if (a.Column == null) throw Translator.Unsupported(a);
			string colName = a.Column.MultiPartIdentifier.Identifiers.Last().Value;
			var cd = def.Column(colName) ?? throw new SqlError(207, 16, $"Invalid column name '{colName}'.");
			if (cd.Identity) throw new SqlError(8102, 16, $"Cannot update identity column '{cd.Name}'.");
			string val;
			if (a.NewValue is DefaultLiteral) val = DefaultSql(cd, tr) ?? "NULL";
			else
			{
				var x = tr.Expr(a.NewValue, scope);
				if (a.AssignmentKind != AssignmentKind.Equals)
				{
					string cur = Translator.Q(alias) + "." + Translator.Q(cd.Name);
					string op = a.AssignmentKind switch { AssignmentKind.AddEquals => cd.SqlType.IsString ? "||" : "+", AssignmentKind.SubtractEquals => "-", AssignmentKind.MultiplyEquals => "*", AssignmentKind.DivideEquals => "/", _ => "%" };
					x = new TypedSql($"({cur} {op} {x.Sql})", cd.SqlType);
				}
				val = tr.Coerced(x, cd.SqlType);
			}
			sets.Add(Translator.Q(cd.Name) + " = " + val);
		}
		string where = u.WhereClause != null ? tr.Bool(u.WhereClause.SearchCondition, scope) : null;
		if (u.WhereClause?.Cursor != null) throw Translator.Unsupported(u.WhereClause);
		string sql;
		if (from == null)
			sql = $"UPDATE {Translator.Q(def.Name)} AS {Translator.Q(alias)} SET {string.Join(", ", sets)}" + (where != null ? " WHERE " + where : "");
		else
			sql = $"UPDATE {Translator.Q(def.Name)} AS \"__tgt\" SET {string.Join(", ", sets)} FROM {from} WHERE \"__tgt\".rowid = {Translator.Q(alias)}.rowid" + (where != null ? " AND " + where : "");
		// UPDATE TOP (n) is rejected here, whereas SQL Server accepts it and updates at most n
		// rows.
		if (u.TopRowFilter != null) throw Translator.Unsupported(u.TopRowFilter);
		return Fire(def, TriggerActionType.Update, () => { using var cmd = Command(sql, tr.Params); return cmd.ExecuteNonQuery(); }, f);
	}

	long Delete(DeleteSpecification d, Frame f)
	{
		if (FmtOnly) return 0;
		var tr = new Translator(this, f);
		var (def, alias, from, scope) = DmlTarget(d.Target, d.FromClause, f, tr);
		if (d.WhereClause?.Cursor != null) throw Translator.Unsupported(d.WhereClause);
		string where = d.WhereClause != null ? tr.Bool(d.WhereClause.SearchCondition, scope) : null;
		// The PERCENT form of TOP is not read. DELETE TOP (10) PERCENT therefore deletes at most
		// 10 rows here, while SQL Server deletes ten percent of the qualifying rows.
		string top = d.TopRowFilter != null ? " LIMIT " + tr.Expr(d.TopRowFilter.Expression, new Scope(null)).Sql : "";
		string sql;
		if (from == null && top == "")
			sql = $"DELETE FROM {Translator.Q(def.Name)} AS {Translator.Q(alias)}" + (where != null ? " WHERE " + where : "");
		else
			sql = $"DELETE FROM {Translator.Q(def.Name)} WHERE rowid IN (SELECT {Translator.Q(alias)}.rowid FROM {from ?? Translator.Q(def.Name) + " AS " + Translator.Q(alias)}" + (where != null ? " WHERE " + where : "") + top + ")";
		return Fire(def, TriggerActionType.Delete, () => { using var cmd = Command(sql, tr.Params); return cmd.ExecuteNonQuery(); }, f);
	}
}
