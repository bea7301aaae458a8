// Stand-in for SQL Server: built-in and user-defined function calls in T-SQL expressions.
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn.Engine;

public sealed partial class Translator
{
	static readonly HashSet<string> DateParts = new(StringComparer.OrdinalIgnoreCase) {
		"year","yy","yyyy","quarter","qq","q","month","mm","m","dayofyear","dy","y","day","dd","d","week","wk","ww","weekday","dw","w",
		"hour","hh","minute","mi","n","second","ss","s","millisecond","ms","microsecond","mcs","nanosecond","ns","iso_week","isowk","isoww" };

	string DatePart(ScalarExpression e)
	{
		if (e is ColumnReferenceExpression cr && cr.MultiPartIdentifier?.Identifiers.Count == 1 && DateParts.Contains(cr.MultiPartIdentifier.Identifiers[0].Value))
			return Lit(cr.MultiPartIdentifier.Identifiers[0].Value.ToLowerInvariant());
		if (e is StringLiteral sl) return Lit(sl.Value.ToLowerInvariant());
		if (e is IdentifierLiteral il) return Lit(il.Value.ToLowerInvariant());
		throw Unsupported(e);
	}

	string ConstString(ScalarExpression e, string fn)
	{
		switch (e)
		{
			case StringLiteral sl: return sl.Value;
			case VariableReference vr: return Values.ToText(F.Lookup(vr.Name)?.Value);
			case NullLiteral: return null;
			// Only a string literal, a variable or NULL is accepted as the argument here; SQL
			// Server accepts any expression for these functions.
			default: throw new SqlError(40000, 16, $"This server supports only a constant argument of {fn}.");
		}
	}

	TypedSql Function(FunctionCall fc, Scope scope)
	{
		string name = fc.FunctionName.Value.ToUpperInvariant();
		var ps = fc.Parameters;
		bool qualified = fc.CallTarget != null;
		TypedSql A(int i) => Expr(ps[i], scope);
		string Args(int from = 0) => string.Join(", ", ps.Skip(from).Select(p => Expr(p, scope).Sql));
		if (!qualified)
		{
			switch (name)
			{
				case "ISNULL": { var a = A(0); var b = A(1); return new TypedSql($"coalesce({a.Sql}, {b.Sql})", a.Type ?? b.Type); }
				case "COALESCE": { var xs = ps.Select(p => Expr(p, scope)).ToList(); SqlType t = null; foreach (var x in xs) t = SqlType.Higher(t, x.Type); return new TypedSql($"coalesce({string.Join(", ", xs.Select(x => x.Sql))})", t); }
				// SYSDATETIME is typed as datetime here, while in SQL Server it returns
				// datetime2(7).
				case "GETDATE": case "SYSDATETIME": case "CURRENT_TIMESTAMP": return new TypedSql("tsql_getdate()", SqlType.DateTime);
				case "GETUTCDATE": case "SYSUTCDATETIME": return new TypedSql("tsql_getutcdate()", SqlType.DateTime);
				case "NEWID": case "NEWSEQUENTIALID": return new TypedSql("tsql_newid()", SqlType.Guid);
				case "DATEADD": { var d = A(2); return new TypedSql($"tsql_dateadd({DatePart(ps[0])}, {A(1).Sql}, {d.Sql})", d.Type != null && d.Type.IsDate ? d.Type : SqlType.DateTime); }
				case "DATEDIFF": case "DATEDIFF_BIG": return new TypedSql($"tsql_datediff({DatePart(ps[0])}, {A(1).Sql}, {A(2).Sql})", name == "DATEDIFF" ? SqlType.Int : SqlType.BigInt);
				case "DATEPART": return new TypedSql($"tsql_datepart({DatePart(ps[0])}, {A(1).Sql}, {S.DateFirst})", SqlType.Int);
				case "DATENAME": return new TypedSql($"tsql_datename({DatePart(ps[0])}, {A(1).Sql})", SqlType.NVarChar4000);
				case "YEAR": case "MONTH": case "DAY": return new TypedSql($"tsql_datepart({Lit(name.ToLowerInvariant())}, {A(0).Sql}, 7)", SqlType.Int);
				case "EOMONTH": return new TypedSql($"tsql_eomonth({Args()})", SqlType.Date);
				case "DATEFROMPARTS": return new TypedSql($"tsql_datefromparts({Args()})", SqlType.Date);
				case "ISDATE": return new TypedSql($"tsql_isdate({A(0).Sql})", SqlType.Int);
				case "ISNUMERIC": return new TypedSql($"tsql_isnumeric({A(0).Sql})", SqlType.Int);
				case "LEN": return new TypedSql($"tsql_len({A(0).Sql})", SqlType.Int);
				case "DATALENGTH": { var a = A(0); return new TypedSql($"tsql_datalength({a.Sql}, {(a.Type != null && a.Type.IsUnicode ? 1 : 0)})", a.Type != null && a.Type.Length == -1 && a.Type.Name is "varchar" or "nvarchar" or "varbinary" ? SqlType.BigInt : SqlType.Int); }
				case "SUBSTRING": { var a = A(0); return new TypedSql($"tsql_substring({a.Sql}, {A(1).Sql}, {A(2).Sql})", StrType(a.Type)); }
				case "CHARINDEX": return new TypedSql($"tsql_charindex({Args()})", SqlType.Int);
				case "PATINDEX": return new TypedSql($"tsql_patindex({Args()})", SqlType.Int);
				case "REPLACE": { var a = A(0); return new TypedSql($"tsql_replace({a.Sql}, {A(1).Sql}, {A(2).Sql})", StrType(a.Type)); }
				case "STUFF": { var a = A(0); return new TypedSql($"tsql_stuff({Args()})", StrType(a.Type)); }
				case "LTRIM": { var a = A(0); return new TypedSql($"ltrim({a.Sql}, ' ')", StrType(a.Type)); }
				case "RTRIM": { var a = A(0); return new TypedSql($"rtrim({a.Sql}, ' ')", StrType(a.Type)); }
				case "TRIM": { var a = A(0); return new TypedSql($"trim({a.Sql}, ' ')", StrType(a.Type)); }
				case "UPPER": { var a = A(0); return new TypedSql($"tsql_upper({a.Sql})", StrType(a.Type)); }
				case "LOWER": { var a = A(0); return new TypedSql($"tsql_lower({a.Sql})", StrType(a.Type)); }
				case "REVERSE": { var a = A(0); return new TypedSql($"tsql_reverse({a.Sql})", StrType(a.Type)); }
				case "REPLICATE": { var a = A(0); return new TypedSql($"tsql_replicate({a.Sql}, {A(1).Sql})", StrType(a.Type)); }
				case "SPACE": return new TypedSql($"tsql_replicate(' ', {A(0).Sql})", SqlType.VarCharMax);
				case "CHAR": case "NCHAR": return new TypedSql($"char({A(0).Sql})", new SqlType(name == "CHAR" ? "char" : "nchar", 1));
				case "ASCII": case "UNICODE": return new TypedSql($"unicode({A(0).Sql})", SqlType.Int);
				case "STR": return new TypedSql($"tsql_str({Args()})", new SqlType("varchar", 10));
				case "CONCAT": return new TypedSql($"({string.Join(" || ", ps.Select(p => "coalesce(tsql_coerce('nvarchar(max)', " + Expr(p, scope).Sql + ", -1, " + Lit(Expr(p, scope).Type?.ToString()) + "), '')"))})", SqlType.NVarCharMax);
				case "CONCAT_WS": return new TypedSql($"tsql_concat_ws({Args()})", SqlType.NVarCharMax);
				case "ROUND": { var a = A(0); return new TypedSql($"tsql_round({Args()})", a.Type); }
				case "FLOOR": case "CEILING": { var a = A(0); return new TypedSql($"tsql_{name.ToLowerInvariant()}({a.Sql})", a.Type); }
				case "ABS": { var a = A(0); return new TypedSql($"abs({a.Sql})", a.Type); }
				case "SIGN": { var a = A(0); return new TypedSql($"tsql_sign({a.Sql})", a.Type); }
				case "POWER": { var a = A(0); return new TypedSql($"tsql_power({a.Sql}, {A(1).Sql})", a.Type); }
				case "SQRT": case "EXP": case "LOG": case "LOG10": return new TypedSql($"tsql_math({Lit(name)}, {A(0).Sql})", SqlType.Float);
				case "PI": return new TypedSql("3.14159265358979", SqlType.Float);
				case "RAND": return new TypedSql("tsql_rand()", SqlType.Float);
				case "NULLIF": { var a = A(0); var b = A(1); return new TypedSql($"(CASE WHEN {a.Sql} = {b.Sql} COLLATE TSQL THEN NULL ELSE {a.Sql} END)", a.Type); }
				// IIF is rejected here, while SQL Server evaluates it as a two-branch CASE.
				case "IIF": throw Unsupported(fc);
				case "CHOOSE": { var i = A(0); var xs = ps.Skip(1).Select(p => Expr(p, scope)).ToList(); return new TypedSql("(CASE " + i.Sql + string.Concat(xs.Select((x, k) => $" WHEN {k + 1} THEN {x.Sql}")) + " END)", xs[0].Type); }
				// The argument goes through ConstString, so a numeric database id such as
				// DB_NAME(5) is refused here; SQL Server's DB_NAME takes a database id.
				case "DB_NAME": return new TypedSql(Lit(ps.Count == 0 ? S.Database : S.DatabaseNameOf(ConstString(ps[0], name))), SqlType.SysName);
				case "DB_ID": return new TypedSql(S.DatabaseIdOf(ps.Count == 0 ? S.Database : ConstString(ps[0], name))?.ToString() ?? "NULL", SqlType.SmallInt);
				case "HOST_NAME": return new TypedSql(Lit(S.Host), SqlType.NVarChar4000);
				case "APP_NAME": return new TypedSql(Lit(S.App), SqlType.NVarChar4000);
				case "SUSER_SNAME": case "SUSER_NAME": case "ORIGINAL_LOGIN": return new TypedSql(Lit(S.Login), SqlType.SysName);
				// With no argument this always gives dbo, and only schema ids 1, 3 and 4 get a
				// name (any other id, such as 2 for guest, gives NULL); SQL Server gives the
				// caller's default schema and names every schema.
				case "SCHEMA_NAME": return new TypedSql(ps.Count == 0 ? Lit("dbo") : $"(CASE {A(0).Sql} WHEN 1 THEN 'dbo' WHEN 3 THEN 'INFORMATION_SCHEMA' WHEN 4 THEN 'sys' END)", SqlType.SysName);
				// USER_NAME always gives dbo and ignores any id argument; SQL Server names the
				// current user or the user with that id.
				case "USER_NAME": case "CURRENT_USER": return new TypedSql(Lit("dbo"), SqlType.SysName);
				// Any argument is ignored and the result is always 1; SQL Server looks up the
				// named user or login.
				case "USER_ID": case "SUSER_ID": return new TypedSql("1", SqlType.Int);
				// Always 1 here; SQL Server checks the actual group or role membership.
				case "IS_MEMBER": case "IS_SRVROLEMEMBER": return new TypedSql("1", SqlType.Int);
				// Typed as nvarchar(128) here; SQL Server's SERVERPROPERTY and DATABASEPROPERTYEX
				// return sql_variant.
				case "SERVERPROPERTY": return new TypedSql(Lit(Server.Property(ConstString(ps[0], name))), new SqlType("nvarchar", 128));
				// The database name in ps[0] is ignored here; SQL Server reads the property of
				// that database.
				case "DATABASEPROPERTYEX": return new TypedSql(Lit(Server.DatabaseProperty(ConstString(ps[1], name))), new SqlType("nvarchar", 128));
				case "OBJECT_ID":
					{
						var id = S.ObjectId(ConstString(ps[0], name), ps.Count > 1 ? ConstString(ps[1], name) : null);
						return new TypedSql(id?.ToString() ?? "NULL", SqlType.Int);
					}
 				case "OBJECTPROPERTY": case "OBJECTPROPERTYEX": return new TypedSql($"tsql_objectproperty({A(0).Sql}, {A(1).Sql})", SqlType.Int);
				case "OBJECT_NAME": return new TypedSql($"tsql_object_name({A(0).Sql})", SqlType.SysName);
				case "COL_LENGTH": { var l = S.ColLength(ConstString(ps[0], name), ConstString(ps[1], name)); return new TypedSql(l?.ToString() ?? "NULL", SqlType.SmallInt); }
				case "IDENT_CURRENT": { var v = S.IdentCurrent(ConstString(ps[0], name)); return new TypedSql(v?.ToString() ?? "NULL", SqlType.Decimal380); }
				case "SCOPE_IDENTITY": return new TypedSql(F.ScopeIdentity.HasValue ? F.ScopeIdentity.Value.ToString(Values.Inv) : "NULL", SqlType.Decimal380);
				case "@@IDENTITY": return Global("@@IDENTITY");
				case "ERROR_MESSAGE": return new TypedSql(Lit(F.CaughtError?.Message), SqlType.NVarChar4000);
				case "ERROR_NUMBER": return new TypedSql(F.CaughtError?.Number.ToString() ?? "NULL", SqlType.Int);
				case "ERROR_SEVERITY": return new TypedSql(F.CaughtError?.Class.ToString() ?? "NULL", SqlType.Int);
				case "ERROR_STATE": return new TypedSql(F.CaughtError?.State.ToString() ?? "NULL", SqlType.Int);
				case "ERROR_LINE": return new TypedSql(F.CaughtError != null ? "1" : "NULL", SqlType.Int);
				case "ERROR_PROCEDURE": return new TypedSql(Lit(F.CaughtError?.Procedure), SqlType.SysName);
				// Only 1 or 0 here; SQL Server also gives -1 when the transaction cannot be
				// committed.
				case "XACT_STATE": return new TypedSql(S.TranCount > 0 ? "1" : "0", SqlType.SmallInt);
				case "COUNT": case "COUNT_BIG":
					{
						var t = name == "COUNT" ? SqlType.Int : SqlType.BigInt;
						if (ps.Count == 1 && ps[0] is ColumnReferenceExpression cr && cr.ColumnType == ColumnType.Wildcard) return new TypedSql("count(*)", t);
						return new TypedSql($"count({(fc.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "")}{A(0).Sql})" + Over(fc, scope), t);
					}
				case "SUM": case "AVG": case "MIN": case "MAX":
					{
						var a = A(0);
						string dist = fc.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "";
						SqlType t = a.Type;
						if (name == "SUM" && t != null)
						{
							if (t.Name is "tinyint" or "smallint" or "bit") t = SqlType.Int;
							else if (t.Name is "decimal" or "numeric") t = new SqlType("numeric", 0, 38, t.Scale);
						}
						string sql = $"{name.ToLowerInvariant()}({dist}{a.Sql})";
						if (name == "AVG" && t != null && t.IsInteger) sql = $"CAST({sql} AS INTEGER)";
						if (name == "AVG" && t != null && (t.Name is "decimal" or "numeric")) t = new SqlType("numeric", 0, 38, (byte)Math.Max(6, (int)t.Scale));
						if (fc.OverClause != null) sql = $"{name.ToLowerInvariant()}({a.Sql})" + Over(fc, scope);
						return new TypedSql(sql, t);
					}
				case "STRING_AGG": return new TypedSql($"group_concat({A(0).Sql}, {A(1).Sql})", SqlType.NVarCharMax);
				case "ROW_NUMBER": case "RANK": case "DENSE_RANK": return new TypedSql(name.ToLowerInvariant() + "()" + Over(fc, scope), SqlType.BigInt);
				case "NTILE": return new TypedSql($"ntile({A(0).Sql})" + Over(fc, scope), SqlType.BigInt);
				case "LAG": case "LEAD": { var a = A(0); return new TypedSql($"{name.ToLowerInvariant()}({Args()})" + Over(fc, scope), a.Type); }
				case "FORMAT": return new TypedSql($"tsql_format({Args()})", SqlType.NVarCharMax);
				case "QUOTENAME": return new TypedSql($"tsql_quotename({Args()})", new SqlType("nvarchar", 258));
				case "CHECKSUM": case "BINARY_CHECKSUM": return new TypedSql($"tsql_checksum({Args()})", SqlType.Int);
				case "TEXTPTR": return new TypedSql(A(0).Sql, SqlType.VarBinaryMax);
			}
		}
		// user-defined scalar function
		var r = S.FindRoutine(fc.FunctionName.Value);
		if (r != null && r.Kind == "FN")
		{
			var fn = (FunctionStatementBody)S.ParseRoutine(r);
			var rt = SqlType.From(((ScalarFunctionReturnType)fn.ReturnType).DataType);
			var map = BindArgs(fn.Parameters, ps, scope, r.Name);
			var inline = InlineBody(fn);
			if (inline != null)
			{
				subst.Add(map);
				try { var x = Expr(inline, new Scope(null)); return new TypedSql(Coerced(x, rt), rt); }
				finally { subst.RemoveAt(subst.Count - 1); }
			}
			var args = fn.Parameters.Select(p => map[p.VariableName.Value].Sql);
			return new TypedSql($"tsql_udf({Lit(r.Name)}{string.Concat(args.Select(a => ", " + a))})", rt);
		}
		throw new SqlError(195, 15, qualified ? $"Cannot find either column \"{fc.CallTarget}\" or the user-defined function or aggregate \"{fc.FunctionName.Value}\", or the name is ambiguous."
			: $"'{fc.FunctionName.Value}' is not a recognized built-in function name.");
	}

	static ScalarExpression InlineBody(FunctionStatementBody fn)
	{
		var list = fn.StatementList?.Statements;
		if (list == null) return null;
		while (list.Count == 1 && list[0] is BeginEndBlockStatement be) list = be.StatementList.Statements;
		if (list.Count == 1 && list[0] is ReturnStatement rs && rs.Expression != null) return rs.Expression;
		return null;
	}

	string Over(FunctionCall fc, Scope scope)
	{
		var o = fc.OverClause;
		if (o == null) return "";
		var parts = new List<string>();
		if (o.Partitions.Count > 0) parts.Add("PARTITION BY " + string.Join(", ", o.Partitions.Select(p => Expr(p, scope).Sql)));
		if (o.OrderByClause != null)
			parts.Add("ORDER BY " + string.Join(", ", o.OrderByClause.OrderByElements.Select(e => Expr(e.Expression, scope).Sql + " COLLATE TSQL" + (e.SortOrder == SortOrder.Descending ? " DESC" : ""))));
		return " OVER (" + string.Join(" ", parts) + ")";
	}
}
