// Stand-in for SQL Server: translates T-SQL queries and expressions (ScriptDom AST) into SQLite SQL.
using System.Globalization;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn.Engine;

public sealed class ColInfo
{
	public string Name;        // name as the client sees it ("" for an unnamed expression)
	public string SqlAlias;    // name of the column in the SQLite text
	public SqlType Type;
	public bool Nullable = true, IsKey, Identity;
	public string BaseTable, BaseColumn;
	public ColInfo Clone() => (ColInfo)MemberwiseClone();
}

public sealed class Source
{
	public string Alias;         // how the query names it
	public TableDef Table;       // a base table, or null for a derived one
	public List<ColInfo> Cols = new();
	public bool IsTarget;
}

public sealed class Scope
{
	public Scope Parent;
	public List<Source> Sources = new();
	public Scope(Scope parent) { Parent = parent; }
}

public readonly record struct TypedSql(string Sql, SqlType Type);

public sealed partial class Translator
{
	readonly Session S;
	readonly Frame F;
	public readonly List<object> Params = new();
	readonly Dictionary<string, string> varParams = new(StringComparer.OrdinalIgnoreCase);
	readonly List<Dictionary<string, TypedSql>> subst = new();
	int aliasN;
	public readonly Dictionary<string, List<ColInfo>> Ctes = new(StringComparer.OrdinalIgnoreCase);

	public Translator(Session s, Frame f) { S = s; F = f; }

	public static string Q(string id) => "\"" + id.Replace("\"", "\"\"") + "\"";
	public static string Lit(string s) => s == null ? "NULL" : "'" + s.Replace("'", "''") + "'";

	public string Param(object storedValue)
	{
		Params.Add(storedValue);
		return "@p" + (Params.Count - 1);
	}

	public string NewAlias() => "__a" + (aliasN++);

	// ---------------- names ----------------

	public static string BaseName(SchemaObjectName n) => n.BaseIdentifier.Value;

	public static bool IsTempName(SchemaObjectName n) =>
		n.BaseIdentifier.Value.StartsWith('#') || string.Equals(n.DatabaseIdentifier?.Value, "tempdb", StringComparison.OrdinalIgnoreCase);

	// ---------------- queries ----------------

	public string Query(QueryExpression q, Scope outer, out List<ColInfo> cols, bool forceAliases = false)
	{
		switch (q)
		{
			case QuerySpecification qs: return Spec(qs, outer, out cols, forceAliases);
			case QueryParenthesisExpression p: return Query(p.QueryExpression, outer, out cols, forceAliases);
			case BinaryQueryExpression b:
				{
					string a = Branch(b.FirstQueryExpression, outer, out var c1, forceAliases);
					string c = Branch(b.SecondQueryExpression, outer, out var c2, false);
					string op = b.BinaryQueryExpressionType switch
					{
						BinaryQueryExpressionType.Union => b.All ? "UNION ALL" : "UNION",
						BinaryQueryExpressionType.Except => "EXCEPT",
						_ => "INTERSECT"
					};
					cols = c1;
					for (int i = 0; i < cols.Count && i < c2.Count; i++)
					{
						var t = SqlType.Higher(cols[i].Type, c2[i].Type);
						if (!ReferenceEquals(t, cols[i].Type)) { cols[i] = cols[i].Clone(); cols[i].Type = t; cols[i].BaseTable = null; }
					}
					var sb = new StringBuilder(a + " " + op + " " + c);
					if (b.OrderByClause != null) sb.Append(OrderBy(b.OrderByClause, null, cols));
					return sb.ToString();
				}
			default: throw Unsupported(q);
		}
	}

	string Branch(QueryExpression q, Scope outer, out List<ColInfo> cols, bool forceAliases)
	{
		string sql = Query(q, outer, out cols, forceAliases);
		var inner = q is QueryParenthesisExpression p ? p.QueryExpression : q;
		if (inner is QuerySpecification s && (s.OrderByClause != null || s.TopRowFilter != null) || inner is BinaryQueryExpression)
			return "SELECT * FROM (" + sql + ")";
		return sql;
	}

	string Spec(QuerySpecification q, Scope outer, out List<ColInfo> cols, bool forceAliases)
	{
		var scope = new Scope(outer);
		var sb = new StringBuilder("SELECT ");
		if (q.UniqueRowFilter == UniqueRowFilter.Distinct) sb.Append("DISTINCT ");
		string from = q.FromClause != null ? From(q.FromClause, scope) : null;
		cols = new List<ColInfo>();
		var parts = new List<string>();
		int i = 0;
		foreach (var el in q.SelectElements)
		{
			switch (el)
			{
				case SelectStarExpression star:
					{
						var srcs = scope.Sources.AsEnumerable();
						if (star.Qualifier != null)
						{
							string qn = star.Qualifier.Identifiers.Last().Value;
							srcs = srcs.Where(s => s.Alias.Equals(qn, StringComparison.OrdinalIgnoreCase));
							if (!srcs.Any()) throw new SqlError(4104, 16, $"The multi-part identifier \"{string.Join(".", star.Qualifier.Identifiers.Select(x => x.Value))}\" could not be bound.");
						}
						if (!scope.Sources.Any()) throw new SqlError(263, 16, "Must specify table to select from.");
						foreach (var s in srcs)
							foreach (var c in s.Cols)
							{
								var oc = c.Clone();
								string alias = forceAliases ? "__c" + i : c.Name;
								parts.Add(Q(s.Alias) + "." + Q(c.SqlAlias) + (alias != c.SqlAlias ? " AS " + Q(alias) : ""));
								oc.SqlAlias = alias; cols.Add(oc); i++;
							}
						break;
					}
				case SelectScalarExpression se:
					{
						var x = Expr(se.Expression, scope, out var origin);
						string name = se.ColumnName?.Value ?? (se.ColumnName?.ValueExpression is StringLiteral sl ? sl.Value : null);
						ColInfo oc = origin?.Clone() ?? new ColInfo();
						oc.Type = x.Type ?? oc.Type;
						if (name != null) { oc.Name = name; }
						else if (se.Expression is ColumnReferenceExpression cr && cr.MultiPartIdentifier != null) oc.Name = cr.MultiPartIdentifier.Identifiers.Last().Value;
						else { oc.Name = ""; }
						if (origin == null) oc.BaseTable = null;
						string alias = forceAliases || oc.Name == "" ? "__c" + i : oc.Name;
						oc.SqlAlias = alias;
						parts.Add(x.Sql + " AS " + Q(alias));
						cols.Add(oc); i++;
						break;
					}
				case SelectSetVariable sv:
					{
						var x = Expr(sv.Expression, scope, out _);
						string alias = "__c" + i;
						parts.Add(x.Sql + " AS " + Q(alias));
						cols.Add(new ColInfo { Name = sv.Variable.Name, SqlAlias = alias, Type = x.Type });
						i++;
						break;
					}
				default: throw Unsupported(el);
			}
		}
		sb.Append(string.Join(", ", parts));
		if (from != null) sb.Append(" FROM ").Append(from);
		if (q.WhereClause != null) sb.Append(" WHERE ").Append(Bool(q.WhereClause.SearchCondition, scope));
		if (q.GroupByClause != null)
		{
			var g = new List<string>();
			foreach (var gs in q.GroupByClause.GroupingSpecifications)
			{
				// Only plain expressions can be grouped; ROLLUP, CUBE and GROUPING SETS, which SQL
				// Server accepts, raise the unsupported error.
				if (gs is ExpressionGroupingSpecification eg) g.Add(Expr(eg.Expression, scope, out _).Sql);
				else throw Unsupported(gs);
			}
			sb.Append(" GROUP BY ").Append(string.Join(", ", g));
		}
		if (q.HavingClause != null) sb.Append(" HAVING ").Append(Bool(q.HavingClause.SearchCondition, scope));
		if (q.OrderByClause != null) sb.Append(OrderBy(q.OrderByClause, scope, cols));
		if (q.TopRowFilter != null)
		{
			if (q.TopRowFilter.Percent)
			{
				// Only TOP 100 PERCENT is accepted, and it then adds no limit; SQL Server accepts
				// any percentage and returns that share of the rows.
				if (!(q.TopRowFilter.Expression is IntegerLiteral il && il.Value == "100") && !(q.TopRowFilter.Expression is ParenthesisExpression pe && pe.Expression is IntegerLiteral il2 && il2.Value == "100"))
					throw new SqlError(40000, 16, "TOP PERCENT is not supported by this server.");
			}
			else sb.Append(" LIMIT ").Append(Expr(q.TopRowFilter.Expression, scope, out _).Sql);
		}
		if (q.OffsetClause != null)
		{
			if (q.TopRowFilter != null) throw new SqlError(10741, 15, "A TOP can not be used in the same query or sub-query as a OFFSET.");
			sb.Append(" LIMIT ").Append(q.OffsetClause.FetchExpression != null ? Expr(q.OffsetClause.FetchExpression, scope).Sql : "-1")
				.Append(" OFFSET ").Append(Expr(q.OffsetClause.OffsetExpression, scope).Sql);
		}
		// A FOR XML clause at this level is passed over, so the rows come back as an ordinary
		// result set, and any other FOR clause raises an error; SQL Server returns XML here and
		// also accepts FOR JSON.
		if (q.ForClause != null && q.ForClause is not XmlForClause) throw Unsupported(q.ForClause);
		return sb.ToString();
	}

	string OrderBy(OrderByClause ob, Scope scope, List<ColInfo> cols)
	{
		var parts = new List<string>();
		foreach (var e in ob.OrderByElements)
		{
			string sql;
			if (e.Expression is IntegerLiteral il) sql = il.Value;
			else if (scope == null || IsSelectAlias(e.Expression, cols, out _))
			{
				// ORDER BY of a UNION, or by a select-list alias
				if (e.Expression is ColumnReferenceExpression cr && IsSelectAlias(cr, cols, out var c)) sql = Q(c.SqlAlias);
				else if (scope == null) { int idx = FindCol(e.Expression, cols); sql = idx >= 0 ? (idx + 1).ToString() : Expr(e.Expression, new Scope(null), out _).Sql; }
				else sql = Expr(e.Expression, scope, out _).Sql;
			}
			else if (SelectColumn(e.Expression, cols) is int k && k >= 0) sql = (k + 1).ToString();
			else sql = Expr(e.Expression, scope, out _).Sql;
			parts.Add(sql + " COLLATE TSQL" + (e.SortOrder == SortOrder.Descending ? " DESC" : ""));
		}
		return " ORDER BY " + string.Join(", ", parts);
	}

	static bool IsSelectAlias(ScalarExpression e, List<ColInfo> cols, out ColInfo c)
	{
		c = null;
		if (e is ColumnReferenceExpression cr && cr.MultiPartIdentifier?.Identifiers.Count == 1)
		{
			string n = cr.MultiPartIdentifier.Identifiers[0].Value;
			c = cols.FirstOrDefault(x => string.Equals(x.Name, n, StringComparison.OrdinalIgnoreCase));
			return c != null && c.SqlAlias != null && c.Name != c.BaseColumn;
		}
		return false;
	}

	// ORDER BY name binds to the one select-list column of that name before the FROM tables (SELECT a.* FROM a JOIN b ORDER BY x)
	static int SelectColumn(ScalarExpression e, List<ColInfo> cols)
	{
		if (e is not ColumnReferenceExpression cr || cr.MultiPartIdentifier?.Identifiers.Count != 1) return -1;
		string n = cr.MultiPartIdentifier.Identifiers[0].Value;
		var found = cols.Select((c, i) => (c, i)).Where(x => string.Equals(x.c.Name, n, StringComparison.OrdinalIgnoreCase)).ToList();
		return found.Count == 1 ? found[0].i : -1;
	}

	static int FindCol(ScalarExpression e, List<ColInfo> cols)
	{
		if (e is ColumnReferenceExpression cr && cr.MultiPartIdentifier != null)
			return cols.FindIndex(x => string.Equals(x.Name, cr.MultiPartIdentifier.Identifiers.Last().Value, StringComparison.OrdinalIgnoreCase));
		return -1;
	}

	// ---------------- FROM ----------------

	public string From(FromClause f, Scope scope) => string.Join(", ", f.TableReferences.Select(t => TableRef(t, scope)));

	public string TableRef(TableReference t, Scope scope)
	{
		switch (t)
		{
			case NamedTableReference n:
				{
					string alias = n.Alias?.Value ?? BaseName(n.SchemaObject);
					var (sql, src) = NamedSource(n.SchemaObject, alias, scope);
					scope.Sources.Add(src);
					return sql;
				}
			case QualifiedJoin j:
				{
					string a = TableRef(j.FirstTableReference, scope);
					string b = TableRef(j.SecondTableReference, scope);
					// A INNER JOIN B INNER JOIN C ON .. ON ..: the nested join is the right operand
					if (j.SecondTableReference is JoinTableReference) b = "(" + b + ")";
					string kind = j.QualifiedJoinType switch
					{
						QualifiedJoinType.Inner => "JOIN", QualifiedJoinType.LeftOuter => "LEFT JOIN",
						QualifiedJoinType.RightOuter => "RIGHT JOIN", _ => "FULL JOIN"
					};
					return a + " " + kind + " " + b + " ON " + Bool(j.SearchCondition, scope);
				}
			case UnqualifiedJoin u:
				{
					// Only CROSS JOIN is translated; CROSS APPLY and OUTER APPLY, which SQL Server
					// runs, raise the unsupported error.
					if (u.UnqualifiedJoinType != UnqualifiedJoinType.CrossJoin) throw Unsupported(u);
					return TableRef(u.FirstTableReference, scope) + " CROSS JOIN " + TableRef(u.SecondTableReference, scope);
				}
			case JoinParenthesisTableReference jp: return "(" + TableRef(jp.Join, scope) + ")";
			case QueryDerivedTable d:
				{
					string sql = Query(d.QueryExpression, scope.Parent, out var cols);
					string alias = d.Alias?.Value ?? NewAlias();
					var src = new Source { Alias = alias };
					if (d.Columns.Count > 0)
					{
						var sel = new List<string>();
						for (int i = 0; i < cols.Count; i++)
						{
							var c = cols[i].Clone(); c.Name = i < d.Columns.Count ? d.Columns[i].Value : c.Name;
							sel.Add(Q(cols[i].SqlAlias) + " AS " + Q(c.Name)); c.SqlAlias = c.Name; src.Cols.Add(c);
						}
						sql = "SELECT " + string.Join(", ", sel) + " FROM (" + sql + ")";
					}
					else foreach (var c in cols) { var cc = c.Clone(); cc.Name = c.Name; src.Cols.Add(cc); }
					scope.Sources.Add(src);
					return "(" + sql + ") AS " + Q(alias);
				}
			case SchemaObjectFunctionTableReference fn:
				{
					string alias = fn.Alias?.Value ?? BaseName(fn.SchemaObject);
					var (sql, src) = FunctionSource(fn.SchemaObject, fn.Parameters, alias, scope);
					scope.Sources.Add(src);
					return sql;
				}
			case VariableTableReference vt:
				{
					var v = F.Lookup(vt.Variable.Name) ?? throw new SqlError(1087, 16, $"Must declare the table variable \"{vt.Variable.Name}\".");
					var def = S.FindTable(v.TableName) ?? throw new SqlError(1087, 16, $"Must declare the table variable \"{vt.Variable.Name}\".");
					string alias = vt.Alias?.Value ?? vt.Variable.Name;
					var src = TableSource(def, alias);
					scope.Sources.Add(src);
					return Q(def.Name) + " AS " + Q(alias);
				}
			default: throw Unsupported(t);
		}
	}

	public Source TableSource(TableDef def, string alias)
	{
		var src = new Source { Alias = alias, Table = def };
		foreach (var c in def.Columns)
			src.Cols.Add(new ColInfo
			{
				Name = c.Name, SqlAlias = c.Name, Type = c.SqlType, Nullable = c.Nullable, Identity = c.Identity, IsKey = def.IsKey(c.Name),
				BaseTable = def.Name, BaseColumn = c.Name
			});
		return src;
	}

	public (string, Source) NamedSource(SchemaObjectName n, string alias, Scope scope)
	{
		// Tables and routines are looked up below by base name, with no schema part passed on,
		// while SQL Server tells apart objects of the same name in different schemas.
		string name = BaseName(n);
		if (n.SchemaIdentifier == null && Ctes.TryGetValue(name, out var cte))
		{
			var cs = new Source { Alias = alias };
			foreach (var c in cte) { var k = c.Clone(); k.SqlAlias = c.SqlAlias; cs.Cols.Add(k); }
			return (Q(name) + " AS " + Q(alias), cs);
		}
		if (n.SchemaIdentifier == null && F != null && F.TriggerTables.TryGetValue(name, out var staged))
			return (Q(staged) + " AS " + Q(alias), TableSource(S.FindTable(staged), alias));
		var sys = S.SystemTable(n);
		if (sys != null)
		{
			var src = TableSource(sys, alias);
			foreach (var c in src.Cols) { c.BaseTable = null; }
			src.Table = null;
			return (Q(sys.Name) + " AS " + Q(alias), src);
		}
		var def = S.FindTable(name, IsTempName(n));
		if (def != null) return (Q(def.Name) + " AS " + Q(alias), TableSource(def, alias));
		var r = S.FindRoutine(name);
		if (r != null && r.Kind == "V")
		{
			var view = (ViewStatementBody)S.ParseRoutine(r);
			string sql = Query(view.SelectStatement.QueryExpression, null, out var cols);
			var src = new Source { Alias = alias };
			if (view.Columns.Count > 0)
			{
				var sel = new List<string>();
				for (int i = 0; i < cols.Count && i < view.Columns.Count; i++)
				{
					var c = cols[i].Clone(); c.Name = c.SqlAlias = view.Columns[i].Value;
					sel.Add(Q(cols[i].SqlAlias) + " AS " + Q(c.Name)); src.Cols.Add(c);
				}
				sql = "SELECT " + string.Join(", ", sel) + " FROM (" + sql + ")";
			}
			else foreach (var c in cols) src.Cols.Add(c.Clone());
			return ("(" + sql + ") AS " + Q(alias), src);
		}
		if (r != null && (r.Kind == "IF" || r.Kind == "TF")) throw new SqlError(216, 16, $"Parameters were not supplied for the function '{name}'.");
		throw SqlError.InvalidObject(FullName(n));
	}

	static string FullName(SchemaObjectName n) => string.Join(".", n.Identifiers.Select(i => i.Value));

	(string, Source) FunctionSource(SchemaObjectName n, IList<ScalarExpression> args, string alias, Scope scope)
	{
		string name = BaseName(n);
		var r = S.FindRoutine(name);
		if (r == null || (r.Kind != "IF" && r.Kind != "TF")) throw SqlError.InvalidObject(FullName(n));
		var fn = (FunctionStatementBody)S.ParseRoutine(r);
		var map = BindArgs(fn.Parameters, args, scope, name);
		if (r.Kind == "TF")
		{
			var vals = map.ToDictionary(kv => kv.Key, kv => EvalConst(kv.Value));
			var def = S.RunTableFunction(fn, vals);
			var s = TableSource(def, alias);
			foreach (var c in s.Cols) c.BaseTable = null;
			s.Table = null;
			return (Q(def.Name) + " AS " + Q(alias), s);
		}
		var body = ((SelectFunctionReturnType)fn.ReturnType).SelectStatement.QueryExpression;
		subst.Add(map);
		try
		{
			string sql = Query(body, null, out var cols);
			var src = new Source { Alias = alias };
			foreach (var c in cols) src.Cols.Add(c.Clone());
			return ("(" + sql + ") AS " + Q(alias), src);
		}
		finally { subst.RemoveAt(subst.Count - 1); }
	}

	object EvalConst(TypedSql x)
	{
		// arguments of a multi-statement function: evaluated once, before the statement
		return S.EvalSql("SELECT " + x.Sql, Params);
	}

	Dictionary<string, TypedSql> BindArgs(IList<ProcedureParameter> ps, IList<ScalarExpression> args, Scope scope, string fname)
	{
		var map = new Dictionary<string, TypedSql>(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < ps.Count; i++)
		{
			var pt = SqlType.From(ps[i].DataType);
			TypedSql x;
			// An omitted trailing argument takes the parameter's default here; SQL Server requires
			// the DEFAULT keyword for each such argument of a function and otherwise raises error
			// 313.
			if (i < args.Count && args[i] is not DefaultLiteral) x = Expr(args[i], scope, out _);
			else if (ps[i].Value != null) x = Expr(ps[i].Value, scope, out _);
			else throw new SqlError(313, 16, $"An insufficient number of arguments were supplied for the procedure or function {fname}.");
			map[ps[i].VariableName.Value] = new TypedSql(Coerced(x, pt), pt);
		}
		if (args.Count > ps.Count) throw new SqlError(8144, 16, $"Procedure or function {fname} has too many arguments specified.");
		return map;
	}

	public string Coerced(TypedSql x, SqlType t)
	{
		if (x.Type != null && x.Type.ToString() == t.ToString()) return x.Sql;
		return $"tsql_coerce({Lit(t.ToString())}, {x.Sql}, -1, {Lit(x.Type?.ToString())})";
	}

	// ---------------- column resolution ----------------

	ColInfo ResolveColumn(ColumnReferenceExpression cr, Scope scope, out string sql)
	{
		var ids = cr.MultiPartIdentifier.Identifiers;
		string col = ids.Last().Value;
		string qual = ids.Count >= 2 ? ids[ids.Count - 2].Value : null;
		for (var s = scope; s != null; s = s.Parent)
		{
			if (qual != null)
			{
				var src = s.Sources.FirstOrDefault(x => x.Alias.Equals(qual, StringComparison.OrdinalIgnoreCase));
				if (src == null) continue;
				var c = src.Cols.FirstOrDefault(x => x.Name.Equals(col, StringComparison.OrdinalIgnoreCase));
				if (c == null) throw new SqlError(207, 16, $"Invalid column name '{col}'.");
				sql = src.Alias == "" ? Q(c.SqlAlias) : Q(src.Alias) + "." + Q(c.SqlAlias);
				return c;
			}
			ColInfo found = null; Source fs = null;
			foreach (var src in s.Sources)
			{
				var c = src.Cols.FirstOrDefault(x => x.Name.Equals(col, StringComparison.OrdinalIgnoreCase));
				if (c == null) continue;
				if (found != null && !src.IsTarget && !fs.IsTarget) throw new SqlError(209, 16, $"Ambiguous column name '{col}'.");
				if (found == null || fs.IsTarget) { found = c; fs = src; }
			}
			if (found != null) { sql = fs.Alias == "" ? Q(found.SqlAlias) : Q(fs.Alias) + "." + Q(found.SqlAlias); return found; }
		}
		if (qual != null)
			throw new SqlError(4104, 16, $"The multi-part identifier \"{string.Join(".", ids.Select(i => i.Value))}\" could not be bound.");
		throw new SqlError(207, 16, $"Invalid column name '{col}'.");
	}

	// ---------------- scalar expressions ----------------

	public TypedSql Expr(ScalarExpression e, Scope scope) => Expr(e, scope, out _);

	public TypedSql Expr(ScalarExpression e, Scope scope, out ColInfo origin)
	{
		origin = null;
		switch (e)
		{
			case ColumnReferenceExpression cr:
				{
					if (cr.ColumnType != ColumnType.Regular || cr.MultiPartIdentifier == null) throw Unsupported(cr);
					var c = ResolveColumn(cr, scope, out var sql);
					origin = c;
					return new TypedSql(sql, c.Type);
				}
			case IntegerLiteral il:
				{
					long v = long.Parse(il.Value, Values.Inv);
					return new TypedSql(il.Value, v > int.MaxValue ? SqlType.BigInt : SqlType.Int);
				}
			case NumericLiteral nl:
				{
					string v = nl.Value; int dot = v.IndexOf('.');
					int scale = dot < 0 ? 0 : v.Length - dot - 1;
					int prec = Math.Max(1, v.Replace(".", "").TrimStart('0').Length);
					return new TypedSql(v.StartsWith('.') ? "0" + v : v, new SqlType("numeric", 0, (byte)Math.Max(prec, scale), (byte)scale));
				}
			case RealLiteral rl: return new TypedSql(rl.Value, SqlType.Float);
			case MoneyLiteral ml: return new TypedSql(ml.Value.TrimStart('$'), SqlType.Money);
			case StringLiteral sl: return new TypedSql(Lit(sl.Value), new SqlType(sl.IsNational ? "nvarchar" : "varchar", Math.Max(1, sl.Value.Length)));
			case NullLiteral: return new TypedSql("NULL", null);
			case BinaryLiteral bl: return new TypedSql("X'" + bl.Value.Substring(2) + "'", new SqlType("varbinary", Math.Max(1, (bl.Value.Length - 2) / 2)));
			case DefaultLiteral: throw new SqlError(102, 15, "Incorrect syntax near the keyword 'DEFAULT'.");
			case VariableReference vr: return Variable(vr.Name);
			case GlobalVariableExpression gv: return Global(gv.Name);
			case ParenthesisExpression pe: { var x = Expr(pe.Expression, scope, out origin); return new TypedSql("(" + x.Sql + ")", x.Type); }
			case UnaryExpression ue:
				{
					var x = Expr(ue.Expression, scope);
					return ue.UnaryExpressionType switch
					{
						UnaryExpressionType.Negative => new TypedSql("(-" + x.Sql + ")", x.Type),
						UnaryExpressionType.Positive => x,
						_ => new TypedSql("(~" + x.Sql + ")", x.Type)
					};
				}
			case BinaryExpression be: return Binary(be, scope);
			case CastCall cc: return Convert(SqlType.From(cc.DataType), Expr(cc.Parameter, scope), null, false);
			case ConvertCall cv: return Convert(SqlType.From(cv.DataType), Expr(cv.Parameter, scope), cv.Style == null ? null : Expr(cv.Style, scope), false);
			case TryCastCall tc: return Convert(SqlType.From(tc.DataType), Expr(tc.Parameter, scope), null, true);
			case TryConvertCall tv: return Convert(SqlType.From(tv.DataType), Expr(tv.Parameter, scope), tv.Style == null ? null : Expr(tv.Style, scope), true);
			case CoalesceExpression co:
				{
					var xs = co.Expressions.Select(x => Expr(x, scope)).ToList();
					SqlType t = null; foreach (var x in xs) t = SqlType.Higher(t, x.Type);
					return new TypedSql("coalesce(" + string.Join(", ", xs.Select(x => x.Sql)) + ")", t);
				}
			case NullIfExpression ni:
				{
					var a = Expr(ni.FirstExpression, scope); var b = Expr(ni.SecondExpression, scope);
					return new TypedSql($"(CASE WHEN {a.Sql} = {b.Sql} COLLATE TSQL THEN NULL ELSE {a.Sql} END)", a.Type);
				}
			case IIfCall iif:
				{
					var a = Expr(iif.ThenExpression, scope); var b = Expr(iif.ElseExpression, scope);
					return new TypedSql($"(CASE WHEN {Bool(iif.Predicate, scope)} THEN {a.Sql} ELSE {b.Sql} END)", SqlType.Higher(a.Type, b.Type));
				}
			case SearchedCaseExpression sc:
				{
					var sb = new StringBuilder("(CASE"); SqlType t = null;
					foreach (var w in sc.WhenClauses)
					{
						var th = Expr(w.ThenExpression, scope); t = SqlType.Higher(t, th.Type);
						sb.Append(" WHEN ").Append(Bool(w.WhenExpression, scope)).Append(" THEN ").Append(th.Sql);
					}
					if (sc.ElseExpression != null) { var el = Expr(sc.ElseExpression, scope); t = SqlType.Higher(t, el.Type); sb.Append(" ELSE ").Append(el.Sql); }
					return new TypedSql(sb.Append(" END)").ToString(), t);
				}
			case SimpleCaseExpression sc:
				{
					var input = Expr(sc.InputExpression, scope);
					var sb = new StringBuilder("(CASE"); SqlType t = null;
					foreach (var w in sc.WhenClauses)
					{
						var th = Expr(w.ThenExpression, scope); t = SqlType.Higher(t, th.Type);
						sb.Append(" WHEN ").Append(input.Sql).Append(" = ").Append(Expr(w.WhenExpression, scope).Sql).Append(" COLLATE TSQL THEN ").Append(th.Sql);
					}
					if (sc.ElseExpression != null) { var el = Expr(sc.ElseExpression, scope); t = SqlType.Higher(t, el.Type); sb.Append(" ELSE ").Append(el.Sql); }
					return new TypedSql(sb.Append(" END)").ToString(), t);
				}
			case ScalarSubquery sq: return Subquery(sq.QueryExpression, scope);
			case LeftFunctionCall lf:
				return new TypedSql($"tsql_left({Expr(lf.Parameters[0], scope).Sql}, {Expr(lf.Parameters[1], scope).Sql})", StrType(Expr(lf.Parameters[0], scope).Type));
			case RightFunctionCall rf:
				return new TypedSql($"tsql_right({Expr(rf.Parameters[0], scope).Sql}, {Expr(rf.Parameters[1], scope).Sql})", StrType(Expr(rf.Parameters[0], scope).Type));
			case ParameterlessCall pc:
				// SESSION_USER gives the login name here, while SQL Server gives the user name in
				// the current database; CURRENT_USER and USER always give dbo.
				return pc.ParameterlessCallType switch
				{
					ParameterlessCallType.CurrentTimestamp => new TypedSql("tsql_getdate()", SqlType.DateTime),
					ParameterlessCallType.SystemUser or ParameterlessCallType.SessionUser => new TypedSql(Lit(S.Login), SqlType.SysName),
					_ => new TypedSql(Lit("dbo"), SqlType.SysName)
				};
			case FunctionCall fc: return Function(fc, scope);
			case ExtractFromExpression: throw Unsupported(e);
			default: throw Unsupported(e);
		}
	}

	static SqlType StrType(SqlType t) => t != null && t.IsString ? (t.IsMax ? (t.IsUnicode ? SqlType.NVarCharMax : SqlType.VarCharMax) : t) : SqlType.NVarChar4000;

	TypedSql Subquery(QueryExpression q, Scope scope)
	{
		var spec = q as QuerySpecification ?? (q as QueryParenthesisExpression)?.QueryExpression as QuerySpecification;
		if (spec?.ForClause is XmlForClause xml) return ForXmlPath(spec, xml, scope);
		string sql = Query(q, scope, out var cols);
		if (cols.Count != 1) throw new SqlError(116, 16, "Only one expression can be specified in the select list when the subquery is not introduced with EXISTS.");
		return new TypedSql("(" + sql + ")", cols[0].Type);
	}

	TypedSql ForXmlPath(QuerySpecification spec, XmlForClause xml, Scope scope)
	{
		// FOR XML PATH('') over one unnamed column: the values concatenated, XML-escaped
		var opt = xml.Options.FirstOrDefault(o => o.OptionKind == XmlForClauseOptions.Path);
		// Only FOR XML PATH('') over a single column is translated, giving the escaped values
		// joined into nvarchar(max); SQL Server also accepts a named PATH row and the RAW, AUTO
		// and EXPLICIT modes.
		if (opt == null || (opt.Value != null && opt.Value.Value != "") || spec.SelectElements.Count != 1) throw Unsupported(xml);
		var saved = spec.ForClause; spec.ForClause = null;
		try
		{
			string sql = Query(spec, scope, out var cols);
			return new TypedSql($"(SELECT group_concat(tsql_xmlescape(\"{cols[0].SqlAlias.Replace("\"", "\"\"")}\"), '') FROM ({sql}))", SqlType.NVarCharMax);
		}
		finally { spec.ForClause = saved; }
	}

	TypedSql Variable(string name)
	{
		foreach (var m in Enumerable.Reverse(subst))
			if (m.TryGetValue(name, out var x)) return new TypedSql("(" + x.Sql + ")", x.Type);
		var v = F.Lookup(name) ?? throw new SqlError(137, 15, $"Must declare the scalar variable \"{name}\".");
		if (!varParams.TryGetValue(name, out var p)) { p = Param(v.Value); varParams[name] = p; }
		return new TypedSql(p, v.Type);
	}

	TypedSql Global(string name)
	{
		switch (name.ToUpperInvariant())
		{
			case "@@IDENTITY": return new TypedSql(S.LastIdentity.HasValue ? S.LastIdentity.Value.ToString(Values.Inv) : "NULL", SqlType.Decimal380);
			case "@@ROWCOUNT": return new TypedSql(S.RowCount.ToString(Values.Inv), SqlType.Int);
			case "@@ERROR": return new TypedSql(S.LastError.ToString(Values.Inv), SqlType.Int);
			case "@@TRANCOUNT": return new TypedSql(S.TranCount.ToString(Values.Inv), SqlType.Int);
			case "@@SPID": return new TypedSql(S.Spid.ToString(Values.Inv), SqlType.SmallInt);
			case "@@VERSION": return new TypedSql(Lit(Server.VersionText), SqlType.NVarChar4000);
			case "@@SERVERNAME": return new TypedSql(Lit(Server.ServerName), SqlType.SysName);
			// @@SERVICENAME and @@LANGUAGE are fixed here and don't follow the instance or SET
			// LANGUAGE as they do in SQL Server.
			case "@@SERVICENAME": return new TypedSql(Lit("MSSQLSERVER"), SqlType.SysName);
			case "@@LANGUAGE": return new TypedSql(Lit("us_english"), SqlType.SysName);
			case "@@DATEFIRST": return new TypedSql(S.DateFirst.ToString(Values.Inv), SqlType.TinyInt);
			// @@FETCH_STATUS is always -1 here, so no cursor fetch is ever reported as successful,
			// unlike SQL Server, where it reflects the last fetch.
			case "@@FETCH_STATUS": return new TypedSql("-1", SqlType.Int);
			case "@@MAX_PRECISION": return new TypedSql("38", SqlType.TinyInt);
			case "@@NESTLEVEL": return new TypedSql(F.Depth.ToString(Values.Inv), SqlType.Int);
			// @@OPTIONS and @@PROCID are fixed values here, not the session's SET options and the
			// running module's id as in SQL Server.
			case "@@OPTIONS": return new TypedSql("5496", SqlType.Int);
			case "@@PROCID": return new TypedSql("0", SqlType.Int);
			default: throw new SqlError(137, 15, $"Must declare the scalar variable \"{name}\".");
		}
	}

	TypedSql Convert(SqlType t, TypedSql v, TypedSql? style, bool tryConv)
	{
		string st = style?.Sql ?? "-1";
		return new TypedSql($"tsql_coerce({Lit(t.ToString())}, {v.Sql}, {st}, {Lit(v.Type?.ToString())}{(tryConv ? ", 1" : "")})", t);
	}

	TypedSql Binary(BinaryExpression be, Scope scope)
	{
		var a = Expr(be.FirstExpression, scope); var b = Expr(be.SecondExpression, scope);
		switch (be.BinaryExpressionType)
		{
			case BinaryExpressionType.Add:
				{
					bool aStr = a.Type?.IsString == true, bStr = b.Type?.IsString == true;
					if ((aStr && (bStr || b.Type == null)) || (bStr && a.Type == null))
					{
						var t = SqlType.Higher(a.Type, b.Type);
						return new TypedSql($"({a.Sql} || {b.Sql})", t);
					}
					if (a.Type?.IsDate == true && b.Type != null && !b.Type.IsDate)
						return new TypedSql($"tsql_dateadd('day', {b.Sql}, {a.Sql})", a.Type);
					if (b.Type?.IsDate == true && a.Type != null && !a.Type.IsDate)
						return new TypedSql($"tsql_dateadd('day', {a.Sql}, {b.Sql})", b.Type);
					if (a.Type != null && b.Type != null && !aStr && !bStr) return new TypedSql($"({a.Sql} + {b.Sql})", ArithType(a.Type, b.Type));
					return new TypedSql($"tsql_add({a.Sql}, {b.Sql})", aStr || bStr ? (aStr && bStr ? SqlType.Higher(a.Type, b.Type) : aStr ? b.Type : a.Type) : SqlType.Higher(a.Type, b.Type));
				}
			case BinaryExpressionType.Subtract:
				if (a.Type?.IsDate == true && b.Type != null && !b.Type.IsDate) return new TypedSql($"tsql_dateadd('day', -({b.Sql}), {a.Sql})", a.Type);
				return new TypedSql($"({a.Sql} - {b.Sql})", ArithType(a.Type, b.Type));
			case BinaryExpressionType.Multiply: return new TypedSql($"({a.Sql} * {b.Sql})", ArithType(a.Type, b.Type));
			case BinaryExpressionType.Divide:
				{
					var t = ArithType(a.Type, b.Type);
					// A quotient of decimal, numeric or money operands is always typed numeric(38,
					// s), with s the larger of 6 and the higher operand type's scale; SQL Server
					// derives precision and scale from the precision and scale of both operands.
					if (t != null && (t.Name is "decimal" or "numeric" or "money"))
						return new TypedSql($"tsql_div({a.Sql}, {b.Sql})", new SqlType("numeric", 0, 38, (byte)Math.Max(6, (int)t.Scale)));
					return new TypedSql($"tsql_div({a.Sql}, {b.Sql})", t);
				}
			case BinaryExpressionType.Modulo: return new TypedSql($"({a.Sql} % {b.Sql})", ArithType(a.Type, b.Type));
			case BinaryExpressionType.BitwiseAnd: return new TypedSql($"({a.Sql} & {b.Sql})", SqlType.Higher(a.Type, b.Type));
			case BinaryExpressionType.BitwiseOr: return new TypedSql($"({a.Sql} | {b.Sql})", SqlType.Higher(a.Type, b.Type));
			case BinaryExpressionType.BitwiseXor: return new TypedSql($"(({a.Sql} | {b.Sql}) - ({a.Sql} & {b.Sql}))", SqlType.Higher(a.Type, b.Type));
			default: throw Unsupported(be);
		}
	}

	static SqlType ArithType(SqlType a, SqlType b)
	{
		var t = SqlType.Higher(a, b);
		if (t == null) return null;
		if (t.IsString) return (a != null && !a.IsString) ? a : (b != null && !b.IsString) ? b : SqlType.Int;
		if (t.Name == "bit" || t.Name == "tinyint" || t.Name == "smallint") return SqlType.Int;
		return t;
	}

	// ---------------- boolean expressions ----------------

	public string Bool(BooleanExpression b, Scope scope)
	{
		switch (b)
		{
			case BooleanBinaryExpression bb:
				return "(" + Bool(bb.FirstExpression, scope) + (bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? " AND " : " OR ") + Bool(bb.SecondExpression, scope) + ")";
			case BooleanNotExpression bn: return "(NOT " + Bool(bn.Expression, scope) + ")";
			case BooleanParenthesisExpression bp: return "(" + Bool(bp.Expression, scope) + ")";
			case BooleanComparisonExpression bc:
				{
					var a = Expr(bc.FirstExpression, scope); var c = Expr(bc.SecondExpression, scope);
					string op = bc.ComparisonType switch
					{
						BooleanComparisonType.Equals => "=", BooleanComparisonType.GreaterThan => ">", BooleanComparisonType.LessThan => "<",
						BooleanComparisonType.GreaterThanOrEqualTo => ">=", BooleanComparisonType.LessThanOrEqualTo => "<=",
						BooleanComparisonType.NotEqualToBrackets or BooleanComparisonType.NotEqualToExclamation => "<>",
						BooleanComparisonType.NotLessThan => ">=", BooleanComparisonType.NotGreaterThan => "<=",
						_ => throw Unsupported(bc)
					};
					return $"({a.Sql} {op} {CompareOperand(a, c)})";
				}
			case BooleanIsNullExpression isn: return "(" + Expr(isn.Expression, scope).Sql + (isn.IsNot ? " IS NOT NULL)" : " IS NULL)");
			case BooleanTernaryExpression bt:
				{
					var a = Expr(bt.FirstExpression, scope); var lo = Expr(bt.SecondExpression, scope); var hi = Expr(bt.ThirdExpression, scope);
					string s = $"({a.Sql} >= {CompareOperand(a, lo)} AND {a.Sql} <= {CompareOperand(a, hi)})";
					return bt.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? "(NOT " + s + ")" : s;
				}
			case LikePredicate lp:
				{
					var a = Expr(lp.FirstExpression, scope); var p = Expr(lp.SecondExpression, scope);
					string esc = lp.EscapeExpression != null ? ", " + Expr(lp.EscapeExpression, scope).Sql : "";
					string s = $"tsql_like({p.Sql}, {a.Sql}{esc})";
					return lp.NotDefined ? $"(NOT {s})" : $"({s} = 1)";
				}
			case InPredicate ip:
				{
					var a = Expr(ip.Expression, scope);
					string left = NeedsCollation(a.Type) ? a.Sql + " COLLATE TSQL" : a.Sql;
					string list;
					if (ip.Subquery != null) list = Query(ip.Subquery.QueryExpression, scope, out _);
					else list = string.Join(", ", ip.Values.Select(v => Expr(v, scope).Sql));
					return $"({left}{(ip.NotDefined ? " NOT" : "")} IN ({list}))";
				}
			case ExistsPredicate ep: return "(EXISTS (" + Query(ep.Subquery.QueryExpression, scope, out _) + "))";
			case SubqueryComparisonPredicate scp:
				{
					var a = Expr(scp.Expression, scope);
					string sub = Query(scp.Subquery.QueryExpression, scope, out _);
					string op = scp.ComparisonType switch
					{
						BooleanComparisonType.Equals => "=", BooleanComparisonType.GreaterThan => ">", BooleanComparisonType.LessThan => "<",
						BooleanComparisonType.GreaterThanOrEqualTo => ">=", BooleanComparisonType.LessThanOrEqualTo => "<=", _ => "<>"
					};
					if (scp.SubqueryComparisonPredicateType == SubqueryComparisonPredicateType.Any)
						return op == "=" ? $"({a.Sql} COLLATE TSQL IN ({sub}))" : $"(EXISTS (SELECT 1 FROM ({sub}) AS __s(v) WHERE {a.Sql} {op} __s.v))";
					return $"(NOT EXISTS (SELECT 1 FROM ({sub}) AS __s WHERE NOT ({a.Sql} {op} __s.\"__c0\")))";
				}
			case BooleanExpressionSnippet: throw Unsupported(b);
			default: throw Unsupported(b);
		}
	}

	static bool NeedsCollation(SqlType t) => t == null || t.IsString || t.IsDate || t.Name == "uniqueidentifier";

	static string CompareOperand(TypedSql a, TypedSql c) => NeedsCollation(a.Type) || NeedsCollation(c.Type) ? c.Sql + " COLLATE TSQL" : c.Sql;

	public static SqlError Unsupported(TSqlFragment f)
	{
		string text = f == null ? "" : string.Concat(Enumerable.Range(f.FirstTokenIndex, Math.Max(0, f.LastTokenIndex - f.FirstTokenIndex + 1)).Select(i => f.ScriptTokenStream?[i].Text));
		if (text.Length > 200) text = text.Substring(0, 200);
		Console.Error.WriteLine($"unsupported: {f?.GetType().Name}: {text}");
		// Constructs that aren't translated are written to standard error and end in error 40000,
		// naming the parse node type and up to 200 characters of its text; SQL Server would run
		// them.
		return new SqlError(40000, 16, $"This server does not support {f?.GetType().Name}: {text}");
	}
}
