// Stand-in for SQL Server: EXEC, stored procedures, sp_executesql, RPC requests, functions and the system views.
using System.Text.RegularExpressions;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using SqlServerStandIn.Tds;

namespace SqlServerStandIn.Engine;

public sealed partial class Session
{
	// SET options changed inside a procedure or dynamic SQL go back when it ends, as in SQL Server
	(bool, bool, int) SaveOptions() => (NoCount, XactAbort, DateFirst);
	void RestoreOptions((bool noCount, bool xactAbort, int dateFirst) o) { NoCount = o.noCount; XactAbort = o.xactAbort; DateFirst = o.dateFirst; }

	sealed class Arg { public string Name; public object Value; public SqlType Type; public bool Output; public bool IsDefault; }

	readonly Dictionary<int, (string sql, string decl)> prepared = new();
	int nextHandle = 1;

	public List<Output> ExecuteRpc(string proc, List<RpcParam> ps)
	{
		Outputs = new List<Output>();
		string name = proc.Split('.').Last().Trim('[', ']');
		try
		{
			switch (name.ToLowerInvariant())
			{
				case "sp_executesql":
					{
						string sql = ps.Count > 0 ? Values.ToText(ps[0].Value) : "";
						string decl = ps.Count > 1 ? Values.ToText(ps[1].Value) : null;
						RunWithParams(sql, decl, ps, 2);
						break;
					}
				case "sp_prepexec":
				case "sp_prepare":
					{
						int h = nextHandle++;
						string decl = Values.ToText(ps[1].Value), sql = Values.ToText(ps[2].Value);
						prepared[h] = (sql, decl);
						Outputs.Add(new ReturnValueOutput { Ordinal = 0, Name = ps[0].Name, Type = SqlType.Int, Value = h });
						if (name.Equals("sp_prepexec", StringComparison.OrdinalIgnoreCase)) RunWithParams(sql, decl, ps, 3);
						break;
					}
				case "sp_execute":
					{
						int h = (int)Values.ToLong(ps[0].Value);
						if (!prepared.TryGetValue(h, out var p)) throw new SqlError(8179, 16, $"Could not find prepared statement with handle {h}.");
						RunWithParams(p.sql, p.decl, ps, 1);
						break;
					}
				case "sp_unprepare": prepared.Remove((int)Values.ToLong(ps[0].Value)); break;
				case "sp_reset_connection": Reset(false); break;
				default:
					{
						var args = ps.Select(p => new Arg { Name = string.IsNullOrEmpty(p.Name) ? null : p.Name, Value = Values.ToStored(p.Value), Type = p.Type, Output = p.IsOutput }).ToList();
						if (SystemProcedure(name, args, new Frame())) { Outputs.Add(new ReturnStatusOutput { Value = 0 }); break; }
						var r = FindRoutine(name);
						if (r == null || r.Kind != "P") throw new SqlError(2812, 16, $"Could not find stored procedure '{name}'.");
						var (status, outs) = CallProcedure(r, args, 0);
						Outputs.Add(new ReturnStatusOutput { Value = status });
						for (int i = 0; i < ps.Count; i++)
							if (ps[i].IsOutput && outs.TryGetValue(ps[i].Name ?? "", out var o))
								Outputs.Add(new ReturnValueOutput { Ordinal = (ushort)i, Name = ps[i].Name, Type = o.Type, Value = Values.ToClr(o.Value, o.Type) });
						break;
					}
			}
		}
		catch (SqlError e) { Error(e); }
		catch (Exception e) when (e is not IOException) { Error(Internal(e)); }
		return Outputs;
	}

	void RunWithParams(string sql, string decl, List<RpcParam> ps, int first)
	{
		// a NULL statement runs nothing
		if (sql == null) { Outputs.Add(new ReturnStatusOutput { Value = 0 }); return; }
		var frame = new Frame { Depth = 1 };
		var declared = new List<(string name, SqlType type)>();
		if (!string.IsNullOrWhiteSpace(decl))
		{
			var script = Parsed("DECLARE " + Regex.Replace(decl, @"\s+(OUTPUT|OUT)\b", "", RegexOptions.IgnoreCase));
			foreach (var d in ((DeclareVariableStatement)script.Batches[0].Statements[0]).Declarations)
				declared.Add((d.VariableName.Value, SqlType.From(d.DataType)));
		}
		for (int i = 0; i < declared.Count; i++)
		{
			var p = ps.Skip(first).FirstOrDefault(x => string.Equals(x.Name, declared[i].name, StringComparison.OrdinalIgnoreCase))
				?? (first + i < ps.Count && string.IsNullOrEmpty(ps[first + i].Name) ? ps[first + i] : null);
			if (p == null) throw new SqlError(8178, 16, $"The parameterized query '({decl})' expects the parameter '{declared[i].name}', which was not supplied.");
			frame.Declare(declared[i].name, new Variable { Type = declared[i].type, Value = Values.Coerce(Values.ToStored(p.Value), declared[i].type, -1, p.Type) });
		}
		var opts = SaveOptions();
		try { RunText(sql, frame); }
		finally { DropFrameTemp(frame); RestoreOptions(opts); }
		Outputs.Add(new ReturnStatusOutput { Value = 0 });
		for (int i = first; i < ps.Count; i++)
		{
			if (!ps[i].IsOutput) continue;
			var v = frame.Lookup(ps[i].Name);
			if (v != null) Outputs.Add(new ReturnValueOutput { Ordinal = (ushort)i, Name = ps[i].Name, Type = v.Type, Value = Values.ToClr(v.Value, v.Type) });
		}
	}

	void DropFrameTemp(Frame f)
	{
		foreach (var t in f.CreatedTemp)
			if (TempTables.TryGetValue(t, out var def)) { try { DropTableDef(def); } catch { } }
		f.CreatedTemp.Clear();
	}

	(int status, Dictionary<string, Variable> outs) CallProcedure(RoutineDef r, List<Arg> args, int depth)
	{
		if (depth >= 32) throw new SqlError(217, 16, "Maximum stored procedure, function, trigger, or view nesting level exceeded (limit 32).");
		var body = (ProcedureStatementBody)ParseRoutine(r);
		var pf = new Frame { Depth = depth + 1, InProc = true, ProcName = r.Name };
		var bound = new Dictionary<string, Arg>(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Count; i++)
		{
			var a = args[i];
			if (a.Name == null)
			{
				if (i >= body.Parameters.Count) throw new SqlError(8144, 16, $"Procedure or function {r.Name} has too many arguments specified.");
				bound[body.Parameters[i].VariableName.Value] = a;
			}
			else
			{
				if (!body.Parameters.Any(p => p.VariableName.Value.Equals(a.Name, StringComparison.OrdinalIgnoreCase)))
					throw new SqlError(8145, 16, $"{a.Name} is not a parameter for procedure {r.Name}.");
				bound[a.Name] = a;
			}
		}
		foreach (var p in body.Parameters)
		{
			var t = SqlType.From(p.DataType);
			object val;
			if (bound.TryGetValue(p.VariableName.Value, out var a) && !a.IsDefault) val = Values.Coerce(a.Value, t, -1, a.Type);
			else if (p.Value != null) val = Values.Coerce(Eval(p.Value, pf, out var dt), t, -1, dt);
			else throw new SqlError(201, 16, $"Procedure or function '{r.Name}' expects parameter '{p.VariableName.Value}', which was not supplied.");
			pf.Declare(p.VariableName.Value, new Variable { Type = t, Value = val });
		}
		var opts = SaveOptions();
		try
		{
			if (body.StatementList != null) Run(body.StatementList.Statements, pf);
		}
		catch (SqlError e) { if (string.IsNullOrEmpty(e.Procedure)) e.Procedure = r.Name; throw; }
		finally { DropFrameTemp(pf); RestoreOptions(opts); }
		var outs = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
		foreach (var p in body.Parameters)
			if (p.Modifier == ParameterModifier.Output) outs[p.VariableName.Value] = pf.Lookup(p.VariableName.Value);
		return (pf.ReturnValue, outs);
	}

	void ExecExecute(ExecuteSpecification spec, Frame f, object unused)
	{
		switch (spec.ExecutableEntity)
		{
			case ExecutableStringList sl:
				{
					string sql = string.Concat(sl.Strings.Select(s => Values.ToText(Eval(s, f, out _))));
					var df = new Frame { Depth = f.Depth + 1 };
					var opts = SaveOptions();
					try { RunText(sql, df); } finally { DropFrameTemp(df); RestoreOptions(opts); }
					return;
				}
			case ExecutableProcedureReference pr:
				{
					string name = pr.ProcedureReference.ProcedureReference?.Name is SchemaObjectName son ? Translator.BaseName(son)
						: Values.ToText(Eval(pr.ProcedureReference.ProcedureVariable, f, out _));
					var args = new List<Arg>();
					var targets = new List<(Arg arg, VariableReference v)>();
					foreach (var p in pr.Parameters)
					{
						var a = new Arg { Name = p.Variable?.Name, Output = p.IsOutput };
						if (p.ParameterValue is DefaultLiteral) a.IsDefault = true;
						else if (p.ParameterValue is ColumnReferenceExpression cr && cr.MultiPartIdentifier?.Identifiers.Count == 1)
						{ a.Value = cr.MultiPartIdentifier.Identifiers[0].Value; a.Type = SqlType.NVarChar4000; }
						else { a.Value = Eval(p.ParameterValue, f, out var t); a.Type = t; }
						args.Add(a);
						if (p.IsOutput && p.ParameterValue is VariableReference vr) targets.Add((a, vr));
					}
					if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
					{
						string sql = Values.ToText(args[0].Value);
						string decl = args.Count > 1 ? Values.ToText(args[1].Value) : null;
						var ps = args.Select(a => new RpcParam { Name = a.Name, Value = a.Value, Type = a.Type, IsOutput = a.Output }).ToList();
						var saved = Outputs.Count;
						RunWithParams(sql, decl, ps, 2);
						// return values of an RPC are not the caller's: take them back as variables
						var rvs = Outputs.Skip(saved).OfType<ReturnValueOutput>().ToList();
						Outputs.RemoveAll(o => o is ReturnValueOutput || o is ReturnStatusOutput);
						foreach (var (arg, v) in targets)
						{
							var rv = rvs.FirstOrDefault(x => string.Equals(x.Name, arg.Name, StringComparison.OrdinalIgnoreCase));
							var target = f.Lookup(v.Name);
							if (rv != null && target != null) target.Value = Values.Coerce(Values.ToStored(rv.Value), target.Type, -1, rv.Type);
						}
						return;
					}
					if (SystemProcedure(name, args, f)) return;
					var r = FindRoutine(name);
					if (r == null || r.Kind != "P") throw new SqlError(2812, 16, $"Could not find stored procedure '{name}'.");
					var (status, outs) = CallProcedure(r, args, f.Depth);
					var body = (ProcedureStatementBody)ParseRoutine(r);
					for (int i = 0; i < pr.Parameters.Count; i++)
					{
						var p = pr.Parameters[i];
						if (!p.IsOutput || p.ParameterValue is not VariableReference vr) continue;
						string pname = p.Variable?.Name ?? (i < body.Parameters.Count ? body.Parameters[i].VariableName.Value : null);
						var target = f.Lookup(vr.Name) ?? throw new SqlError(137, 15, $"Must declare the scalar variable \"{vr.Name}\".");
						if (pname != null && outs.TryGetValue(pname, out var ov) && ov != null) target.Value = Values.Coerce(ov.Value, target.Type, -1, ov.Type);
					}
					if (spec.Variable != null) { var rv = f.Lookup(spec.Variable.Name); if (rv != null) rv.Value = (long)status; }
					return;
				}
			default: throw Translator.Unsupported(spec);
		}
	}

	bool SystemProcedure(string name, List<Arg> args, Frame f)
	{
		switch (name.ToLowerInvariant())
		{
			case "sp_helpdb":
				{
					var cols = new List<ResultColumn> {
						new() { Name = "name", Type = SqlType.SysName }, new() { Name = "db_size", Type = new SqlType("nvarchar", 13) },
						new() { Name = "owner", Type = SqlType.SysName }, new() { Name = "dbid", Type = SqlType.SmallInt },
						new() { Name = "created", Type = new SqlType("nvarchar", 11) }, new() { Name = "status", Type = new SqlType("nvarchar", 600) },
						new() { Name = "compatibility_level", Type = SqlType.TinyInt } };
					var rows = new List<object[]>();
					string only = args.Count > 0 ? Values.ToText(args[0].Value) : null;
					var all = Server.Databases();
					if (only != null && !all.Contains(only, StringComparer.OrdinalIgnoreCase)) throw new SqlError(15010, 16, $"The database '{only}' does not exist. Supply a valid database name. To see available databases, use sys.databases.");
					foreach (var d in all)
					{
						if (only != null && !d.Equals(only, StringComparison.OrdinalIgnoreCase)) continue;
						var fi = new FileInfo(Path.Combine(Server.DataDir, d + ".db"));
						// Owner, status, version and compatibility level are fixed values, and the
						// size comes from the file length. For a named database, SQL Server's
						// sp_helpdb also returns a second result set describing its files, which
						// this stub does not produce.
						rows.Add(new object[] { d, $"{Math.Max(1, fi.Length / 1048576.0):0.00} MB", "sa", (short)Server.DatabaseId(d), fi.CreationTime.ToString("MMM dd yyyy", Values.Inv),
							"Status=ONLINE, Updateability=READ_WRITE, UserAccess=MULTI_USER, Recovery=SIMPLE, Version=957, Collation=Polish_CI_AS", (byte)160 });
					}
					Outputs.Add(new ResultOutput { Columns = cols, Rows = rows, MetadataOnly = FmtOnly });
					Done(rows.Count, 0xC1);
					return true;
				}
			case "sp_rename":
				{
					string from = Values.ToText(args[0].Value), to = Values.ToText(args[1].Value);
					string kind = args.Count > 2 ? Values.ToText(args[2].Value)?.ToUpperInvariant() : null;
					if (kind == "COLUMN")
					{
						var parts = from.Split('.');
						var def = FindTable(parts[^2].Trim('[', ']')) ?? throw SqlError.InvalidObject(parts[^2]);
						var nw = Copy(def);
						var col = nw.Column(parts[^1].Trim('[', ']')) ?? throw new SqlError(15248, 11, "Either the parameter @objname is ambiguous or the claimed @objtype (COLUMN) is wrong.");
						string old = col.Name; col.Name = to;
						foreach (var k in nw.Constraints) k.Columns = k.Columns.Select(c => c.Equals(old, StringComparison.OrdinalIgnoreCase) ? to : c).ToList();
						foreach (var ix in nw.Indexes) ix.Columns = ix.Columns.Select(c => c.Split(' ')[0].Equals(old, StringComparison.OrdinalIgnoreCase) ? to + c.Substring(c.Split(' ')[0].Length) : c).ToList();
						Raw($"ALTER TABLE {Q(def.Name)} RENAME COLUMN {Q(old)} TO {Q(to)}");
						SaveDef(nw);
						return true;
					}
					// Only column renames are carried out here. SQL Server's sp_rename also
					// renames tables, indexes and other objects.
					throw new SqlError(40000, 16, "sp_rename of objects is not supported by this server.");
				}
			case "xp_dirtree":
				{
					string dir = Values.ToText(args[0].Value);
					bool files = args.Count > 2 && Values.ToLong(args[2].Value) == 1;
					var cols = new List<ResultColumn> { new() { Name = "subdirectory", Type = new SqlType("nvarchar", 512) }, new() { Name = "depth", Type = SqlType.Int } };
					if (files) cols.Add(new() { Name = "file", Type = SqlType.Int });
					var rows = new List<object[]>();
					if (Directory.Exists(dir))
					{
						// The depth argument is ignored: only the first level is listed, each row
						// with depth 1. SQL Server's xp_dirtree descends to the given depth, and
						// to all levels for 0.
						foreach (var d in Directory.GetDirectories(dir)) rows.Add(files ? new object[] { Path.GetFileName(d), 1, 0 } : new object[] { Path.GetFileName(d), 1 });
						if (files) foreach (var fl in Directory.GetFiles(dir)) rows.Add(new object[] { Path.GetFileName(fl), 1, 1 });
					}
					Outputs.Add(new ResultOutput { Columns = cols, Rows = rows, MetadataOnly = FmtOnly });
					Done(rows.Count, 0xC1);
					return true;
				}
			case "xp_fileexist":
				{
					string path = Values.ToText(args[0].Value) ?? "";
					string parent = Path.GetDirectoryName(path);
					var cols = new List<ResultColumn> { new() { Name = "File Exists", Type = SqlType.Int }, new() { Name = "File is a Directory", Type = SqlType.Int }, new() { Name = "Parent Directory Exists", Type = SqlType.Int } };
					var rows = new List<object[]> { new object[] { File.Exists(path) ? 1 : 0, Directory.Exists(path) ? 1 : 0, parent != null && Directory.Exists(parent) ? 1 : 0 } };
					Outputs.Add(new ResultOutput { Columns = cols, Rows = rows, MetadataOnly = FmtOnly });
					Done(rows.Count, 0xC1);
					return true;
				}
			// These procedures are accepted and do nothing here. In SQL Server the extended
			// property procedures store, change or drop properties, sp_set_session_context sets a
			// session value, and sp_configure without arguments returns the list of options.
			case "sp_addextendedproperty": case "sp_updateextendedproperty": case "sp_dropextendedproperty": case "sp_set_session_context":
			case "sp_configure": case "sp_dboption": case "sp_updatestats":
				return true;
			default: return false;
		}
	}

	int tvfN;

	public TableDef RunTableFunction(FunctionStatementBody fn, Dictionary<string, object> args)
	{
		var ret = (TableValuedFunctionReturnType)fn.ReturnType;
		var pf = new Frame { Depth = 1, InProc = true, ProcName = fn.Name.BaseIdentifier.Value };
		foreach (var p in fn.Parameters)
		{
			var t = SqlType.From(p.DataType);
			pf.Declare(p.VariableName.Value, new Variable { Type = t, Value = Values.Coerce(args[p.VariableName.Value], t) });
		}
		string tname = "__tvf_" + (++tvfN);
		CreateTable(tname, ret.DeclareTableVariableBody.Definition, null, true);
		pf.Declare(ret.DeclareTableVariableBody.VariableName.Value, new Variable { TableName = tname });
		var saved = Outputs; Outputs = new List<Output>();
		try { Run(fn.StatementList.Statements, pf); }
		finally { Outputs = saved; }
		return FindTable(tname);
	}

	public object CallScalarFunction(string name, object[] args)
	{
		var r = FindRoutine(name) ?? throw new SqlError(4121, 16, $"Cannot find either column \"dbo\" or the user-defined function or aggregate \"dbo.{name}\", or the name is ambiguous.");
		var fn = (FunctionStatementBody)ParseRoutine(r);
		var rt = SqlType.From(((ScalarFunctionReturnType)fn.ReturnType).DataType);
		var pf = new Frame { Depth = 1, InProc = true, ProcName = r.Name, FunctionReturns = rt };
		for (int i = 0; i < fn.Parameters.Count; i++)
		{
			var t = SqlType.From(fn.Parameters[i].DataType);
			// Missing arguments become NULL and extra ones are ignored. SQL Server raises an error
			// when a scalar function gets too few or too many arguments.
			pf.Declare(fn.Parameters[i].VariableName.Value, new Variable { Type = t, Value = i < args.Length ? Values.Coerce(args[i], t) : null });
		}
		var saved = Outputs; Outputs = new List<Output>();
		try { Run(fn.StatementList.Statements, pf); }
		finally { Outputs = saved; }
		return pf.FunctionResult;
	}
}
