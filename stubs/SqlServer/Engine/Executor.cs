// Stand-in for SQL Server: runs T-SQL batches, procedures and RPC requests statement by statement.
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using SqlServerStandIn.Tds;

namespace SqlServerStandIn.Engine;

/// <summary>
/// Runs a T-SQL batch by parsing it, with parse trees cached per text, and walking its statements,
/// evaluating each expression or predicate as a SQLite SELECT and turning SQLite failures into SQL
/// Server error numbers. Messages, done counts and errors collect in Outputs, and Flow values carry
/// BREAK, CONTINUE and RETURN up through nested blocks.
/// </summary>
enum Flow { Normal, Break, Continue, Return }

public sealed partial class Session
{
	static readonly Regex BrowseRx = new(@"SET\s+NO_BROWSETABLE\s+(ON|OFF)\s*;?", RegexOptions.IgnoreCase);

	public List<Output> ExecuteBatch(string sql)
	{
		Outputs = new List<Output>();
		var frame = new Frame();
		try { RunText(sql, frame); }
		catch (SqlError e) { Error(e); }
		catch (Exception e) when (e is not IOException) { Error(Internal(e)); }
		return Outputs;
	}

	void RunText(string sql, Frame frame)
	{
		// SqlClient's KeyInfo wraps a command in SET NO_BROWSETABLE ON/OFF, which the parser doesn't know: it stands in as ARITHIGNORE
		sql = BrowseRx.Replace(sql, m => "SET ARITHIGNORE " + m.Groups[1].Value + ";");
		if (sql.Trim().Length == 0) return;
		var script = Parsed(sql);
		foreach (var b in script.Batches)
		{
			if (Run(b.Statements, frame) == Flow.Return) break;
		}
	}

	// the program sends the same commands again and again (sp_executesql, its declarations): each text is parsed once, its tree only read
	static readonly System.Collections.Concurrent.ConcurrentDictionary<string, TSqlScript> parsedTexts = new();

	static TSqlScript Parsed(string sql)
	{
		if (sql.Length > 20000) return Parse(sql);
		if (parsedTexts.TryGetValue(sql, out var script)) return script;
		if (parsedTexts.Count > 5000) parsedTexts.Clear();
		return parsedTexts[sql] = Parse(sql);
	}

	public static SqlError Internal(Exception e)
	{
		Console.Error.WriteLine("internal error: " + e);
		return new SqlError(50002, 16, "Stand-in SQL Server internal error: " + e.GetType().Name + ": " + e.Message) { BatchAbort = true };
	}

	public void Error(SqlError e)
	{
		LastError = e.Number;
		Outputs.Add(new MessageOutput { Number = e.Number, Class = e.Class, State = e.State, Text = e.Message, Proc = e.Procedure ?? "", Line = e.Line });
	}

	static bool StatementTerminating(SqlError e) => e.Number is 2627 or 2601 or 515 or 547 or 8152 or 245 or 8114 or 8115 or 8134 or 50000 && !e.BatchAbort;

	Flow Run(IList<TSqlStatement> list, Frame f)
	{
		foreach (var st in list)
		{
			if (Killed) throw new SqlError(596, 21, "Cannot continue the execution because the session is in the kill state.");
			Flow fl;
			try { fl = Exec(st, f); }
			catch (SqlError e) when (StatementTerminating(e) && !XactAbort && !inTry)
			{
				Error(e);
				continue;
			}
			catch (SqlError e) when (XactAbort && TranCount > 0 && !inTry)
			{
				var outs = new List<Output>();
				try { RollbackTransaction(outs); } catch { }
				Outputs.AddRange(outs);
				e.BatchAbort = true;
				throw;
			}
			if (fl != Flow.Normal) return fl;
		}
		return Flow.Normal;
	}

	bool inTry;

	Flow Exec(TSqlStatement st, Frame f)
	{
		IdentityGenerated = false;
		try
		{
			var fl = ExecInner(st, f);
			if (IdentityGenerated) f.ScopeIdentity = LastIdentity;
			if (st is not (PredicateSetStatement or DeclareVariableStatement)) LastError = 0;
			return fl;
		}
		catch (SqliteException e) { throw Map(e, st); }
	}

	Flow ExecInner(TSqlStatement st, Frame f)
	{
		switch (st)
		{
			case SelectStatement s: ExecSelect(s, f); return Flow.Normal;
			case InsertStatement s: Done(Insert(s.InsertSpecification, f, s.WithCtesAndXmlNamespaces), 0xC3); return Flow.Normal;
			case UpdateStatement s: Done(Update(s.UpdateSpecification, f), 0xC5); return Flow.Normal;
			case DeleteStatement s: Done(Delete(s.DeleteSpecification, f), 0xC4); return Flow.Normal;
			case BeginEndBlockStatement b: return Run(b.StatementList.Statements, f);
			case IfStatement i:
				if (Predicate(i.Predicate, f)) return Exec(i.ThenStatement, f);
				return i.ElseStatement != null ? Exec(i.ElseStatement, f) : Flow.Normal;
			case WhileStatement w:
				{
					int guard = 0;
					while (Predicate(w.Predicate, f))
					{
						// SQL Server puts no cap on WHILE iterations, but this stub stops a loop
						// after ten million passes with error 40000.
						if (++guard > 10_000_000) throw new SqlError(40000, 16, "WHILE loop ran too long.");
						var fl = Exec(w.Statement, f);
						if (fl == Flow.Break) break;
						if (fl == Flow.Return) return fl;
					}
					return Flow.Normal;
				}
			case BreakStatement: return Flow.Break;
			case ContinueStatement: return Flow.Continue;
			case ReturnStatement r:
				if (r.Expression != null && f.FunctionReturns != null) f.FunctionResult = Values.Coerce(Eval(r.Expression, f, out var rt), f.FunctionReturns, -1, rt);
				else if (r.Expression != null) f.ReturnValue = (int)Values.ToLong(Eval(r.Expression, f, out _) ?? 0L);
				return Flow.Return;
			case TryCatchStatement tc:
				{
					bool saved = inTry; inTry = true;
					try { var fl = Run(tc.TryStatements.Statements, f); inTry = saved; return fl; }
					catch (SqlError e)
					{
						inTry = saved;
						var prev = f.CaughtError; f.CaughtError = e;
						try { return Run(tc.CatchStatements.Statements, f); } finally { f.CaughtError = prev; }
					}
				}
			case DeclareVariableStatement d:
				foreach (var el in d.Declarations)
				{
					if (el.DataType == null) throw Translator.Unsupported(el);
					var t = SqlType.From(el.DataType);
					f.Declare(el.VariableName.Value, new Variable { Type = t });
					var v = f.Lookup(el.VariableName.Value);
					if (el.Value != null) v.Value = Values.Coerce(Eval(el.Value, f, out var vt), t, -1, vt);
				}
				return Flow.Normal;
			case DeclareTableVariableStatement dt:
				{
					string name = dt.Body.VariableName.Value;
					string tname = "@" + name.TrimStart('@') + "_" + f.GetHashCode().ToString("x");
					CreateTable(tname, dt.Body.Definition, f, true);
					f.Declare(name, new Variable { TableName = tname });
					f.CreatedTemp.Add(tname);
					return Flow.Normal;
				}
			case SetVariableStatement sv:
				{
					var v = f.Lookup(sv.Variable.Name) ?? throw new SqlError(137, 15, $"Must declare the scalar variable \"{sv.Variable.Name}\".");
					if (sv.Expression == null) throw Translator.Unsupported(sv);
					var val = Eval(sv.Expression, f, out var vt);
					v.Value = Assign(v, val, vt, sv.AssignmentKind, f);
					return Flow.Normal;
				}
			case PrintStatement p:
				{
					var v = Eval(p.Expression, f, out var t);
					Outputs.Add(new MessageOutput { Number = 0, Class = 0, State = 1, Text = Values.ToText(Values.Coerce(v, SqlType.NVarCharMax, -1, t)) ?? "" });
					return Flow.Normal;
				}
			case RaiseErrorStatement re:
				{
					string msg = Values.ToText(Eval(re.FirstParameter, f, out _));
					var args = re.OptionalParameters.Select(a => Eval(a, f, out _)).ToList();
					msg = FormatMessage(msg, args);
					int sev = (int)Values.ToLong(Eval(re.SecondParameter, f, out _));
					int state = (int)Values.ToLong(Eval(re.ThirdParameter, f, out _));
					if (sev <= 10) { Outputs.Add(new MessageOutput { Number = 50000, Class = (byte)sev, State = (byte)state, Text = msg }); return Flow.Normal; }
					throw new SqlError(50000, (byte)sev, msg, (byte)state) { Procedure = f.ProcName };
				}
			case ThrowStatement th:
				{
					if (th.ErrorNumber == null) { if (f.CaughtError != null) throw f.CaughtError; throw new SqlError(10704, 16, "To rethrow an error, a THROW statement must be used inside a CATCH block."); }
					int num = (int)Values.ToLong(Eval(th.ErrorNumber, f, out _));
					string msg = Values.ToText(Eval(th.Message, f, out _));
					int state = (int)Values.ToLong(Eval(th.State, f, out _));
					throw new SqlError(num, 16, msg, (byte)state) { Procedure = f.ProcName, BatchAbort = true };
				}
			case ExecuteStatement ex: ExecExecute(ex.ExecuteSpecification, f, null); return Flow.Normal;
			case PredicateSetStatement ps:
				if (ps.Options.HasFlag(SetOptions.NoCount)) NoCount = ps.IsOn;
				if (ps.Options.HasFlag(SetOptions.FmtOnly)) FmtOnly = ps.IsOn;
				if (ps.Options.HasFlag(SetOptions.XactAbort)) XactAbort = ps.IsOn;
				// A genuine SET ARITHIGNORE also lands here and switches browse mode, whereas SQL
				// Server uses ARITHIGNORE only to control messages for overflow and divide-by-zero
				// errors.
				if (ps.Options.HasFlag(SetOptions.ArithIgnore)) BrowseMode = ps.IsOn;
				return Flow.Normal;
			case SetCommandStatement sc:
				foreach (var c in sc.Commands)
					if (c is GeneralSetCommand g && g.CommandType == GeneralSetCommandType.DateFirst) DateFirst = (int)Values.ToLong(Eval(g.Parameter, f, out _));
				return Flow.Normal;
			// SQL Server applies these SET options, such as IDENTITY_INSERT, ROWCOUNT and the
			// isolation level, but this stub accepts them and changes nothing.
			case SetIdentityInsertStatement or SetRowCountStatement or SetTransactionIsolationLevelStatement or SetTextSizeStatement or SetStatisticsStatement
				or SetOffsetsStatement or SetErrorLevelStatement or SetOnOffStatement:
				return Flow.Normal;
			case BeginTransactionStatement: BeginTransaction(Outputs); return Flow.Normal;
			case CommitTransactionStatement: CommitTransaction(Outputs, false); return Flow.Normal;
			case RollbackTransactionStatement rb: RollbackTransaction(Outputs, rb.Name?.Value); return Flow.Normal;
			case SaveTransactionStatement save: SaveTransaction(save.Name.Value); return Flow.Normal;
			case UseStatement u:
				{
					string before = Database;
					Open(u.DatabaseName.Value, false);
					Outputs.Add(new EnvChangeOutput { Type = 1, NewText = Database, OldText = before });
					Outputs.Add(new MessageOutput { Number = 5701, Class = 0, State = 1, Text = $"Changed database context to '{Database}'." });
					return Flow.Normal;
				}
			case BackupDatabaseStatement bd: BackupDatabase(bd, f); return Flow.Normal;
			case RestoreStatement rs: Restore(rs, f); return Flow.Normal;
			case CreateDatabaseStatement cd: Server.CreateDatabase(cd.DatabaseName.Value); return Flow.Normal;
			case DropDatabaseStatement dd:
				foreach (var n in dd.Databases)
				{
					if (dd.IsIfExists && Server.FindDatabase(n.Value) == null) continue;
					if (Database.Equals(n.Value, StringComparison.OrdinalIgnoreCase)) throw new SqlError(3702, 16, $"Cannot drop database \"{n.Value}\" because it is currently in use.");
					Server.DropDatabase(n.Value, this);
				}
				return Flow.Normal;
			// ALTER DATABASE here only checks that the database exists and applies none of its
			// options, unlike SQL Server.
			case AlterDatabaseStatement ad:
				if (Server.FindDatabase(ad.DatabaseName?.Value ?? Database) == null && ad.DatabaseName != null && !ad.UseCurrent)
					throw new SqlError(5011, 14, $"User does not have permission to alter database '{ad.DatabaseName.Value}', the database does not exist, or the database is not in a state that allows access checks.");
				return Flow.Normal;
			case TruncateTableStatement tt:
				{
					var def = FindTable(Translator.BaseName(tt.TableName)) ?? throw SqlError.InvalidObject(Translator.BaseName(tt.TableName));
					Raw("DELETE FROM " + Translator.Q(def.Name));
					InvalidateIdentity(def);
					if (def.Columns.Any(c => c.Identity)) { var dict = def.Temp ? tempIdentity : db.Identity; var col = def.Columns.First(c => c.Identity); lock (dict) dict[def.Name] = col.Seed - col.Increment; }
					return Flow.Normal;
				}
			case CreateTableStatement ct: CreateTable(ct, f); return Flow.Normal;
			case DropTableStatement dt: foreach (var o in dt.Objects) DropTable(o, dt.IsIfExists); return Flow.Normal;
			case AlterTableStatement at: AlterTable(at, f); return Flow.Normal;
			case CreateIndexStatement ci: CreateIndex(ci); return Flow.Normal;
			case DropIndexStatement di: DropIndex(di); return Flow.Normal;
			case ViewStatementBody v: DefineRoutine(st, v.SchemaObjectName, "V", st is AlterViewStatement, st is CreateOrAlterViewStatement); return Flow.Normal;
			case FunctionStatementBody fn:
				DefineRoutine(st, fn.Name, fn.ReturnType switch { SelectFunctionReturnType => "IF", ScalarFunctionReturnType => "FN", _ => "TF" }, st is AlterFunctionStatement, st is CreateOrAlterFunctionStatement);
				return Flow.Normal;
			case TriggerStatementBody tb: DefineTrigger(st, tb); return Flow.Normal;
			case ProcedureStatementBody p: DefineRoutine(st, p.ProcedureReference.Name, "P", st is AlterProcedureStatement, st is CreateOrAlterProcedureStatement); return Flow.Normal;
			case DropObjectsStatement dobj:
				foreach (var o in dobj.Objects) DropRoutine(o, dobj.IsIfExists, dobj);
				return Flow.Normal;
			// Schema, permission, login, user, statistics and maintenance statements succeed here
			// with no effect, whereas SQL Server creates or changes what they name.
			case CreateSchemaStatement or GrantStatement or DenyStatement or RevokeStatement or CreateUserStatement or CreateLoginStatement or AlterLoginStatement
				or CheckpointStatement or DbccStatement or WaitForStatement or AlterAuthorizationStatement or CreateRoleStatement or AlterRoleStatement
				or AddSignatureStatement or SetUserStatement or CreateStatisticsStatement or UpdateStatisticsStatement or AlterIndexStatement:
				return Flow.Normal;
			default: throw Translator.Unsupported(st);
		}
	}

	static string FormatMessage(string msg, List<object> args)
	{
		if (msg == null) return "";
		int k = 0;
		// Flags, width and precision in a placeholder are matched but ignored, so %5d gives the
		// bare value, while SQL Server's RAISERROR pads it to five characters.
		return Regex.Replace(msg, @"%[-+ #0]*\d*(\.\d+)?[dsiuxXo]", m => k < args.Count ? Values.ToText(args[k++]) ?? "(null)" : m.Value);
	}

	object Assign(Variable v, object val, SqlType vt, AssignmentKind kind, Frame f)
	{
		if (kind != AssignmentKind.Equals)
		{
			object cur = v.Value;
			if (cur == null || val == null) return null;
			if (v.Type.IsString && kind == AssignmentKind.AddEquals) val = Values.ToText(cur) + Values.ToText(val);
			else
			{
				// Compound assignment is computed in double here and then coerced back, while SQL
				// Server computes it in the variable's own type, so large bigint or decimal values
				// can lose digits.
				double a = Values.ToDouble(cur), b = Values.ToDouble(val);
				double r = kind switch
				{
					AssignmentKind.AddEquals => a + b, AssignmentKind.SubtractEquals => a - b, AssignmentKind.MultiplyEquals => a * b,
					AssignmentKind.DivideEquals => v.Type.IsInteger ? Math.Truncate(a / b) : a / b, AssignmentKind.ModEquals => a % b,
					AssignmentKind.BitwiseAndEquals => (long)a & (long)b, AssignmentKind.BitwiseOrEquals => (long)a | (long)b, _ => (long)a ^ (long)b
				};
				val = r; vt = SqlType.Float;
			}
		}
		return Values.Coerce(val, v.Type, -1, vt);
	}

	void Done(long count, ushort curcmd)
	{
		RowCount = count;
		Outputs.Add(new DoneOutput { Count = NoCount ? null : count, CurCmd = curcmd });
	}

	// ---------------- expressions evaluated by the interpreter ----------------

	public object Eval(ScalarExpression e, Frame f, out SqlType type)
	{
		var tr = new Translator(this, f);
		var x = tr.Expr(e, new Scope(null));
		type = x.Type;
		return EvalSql("SELECT " + x.Sql, tr.Params);
	}

	bool Predicate(BooleanExpression b, Frame f)
	{
		var tr = new Translator(this, f);
		string sql = tr.Bool(b, new Scope(null));
		var v = EvalSql($"SELECT CASE WHEN {sql} THEN 1 ELSE 0 END", tr.Params);
		return v is long l && l == 1;
	}

	// ---------------- SQLite errors as SQL Server errors ----------------

	SqlError Map(SqliteException e, TSqlStatement st)
	{
		var last = SqlError.Last;
		if (last != null && e.Message.Contains(last.Message)) { SqlError.Last = null; return last; }
		string m = e.Message;
		int i = m.IndexOf("TSQL547:", StringComparison.Ordinal);
		if (i >= 0) { string t = m.Substring(i + 8); int q = t.LastIndexOf("'."); if (q >= 0) t = t.Substring(0, q); return new SqlError(547, 16, t); }
		string verb = st is UpdateStatement ? "UPDATE" : st is DeleteStatement ? "DELETE" : "INSERT";
		var mm = Regex.Match(m, @"(UNIQUE|PRIMARY KEY) constraint failed: ([^']+)");
		if (mm.Success)
		{
			var cols = mm.Groups[2].Value.Split(',').Select(s => s.Trim()).ToList();
			string table = cols[0].Split('.')[0];
			var colNames = cols.Select(c => c.Substring(c.IndexOf('.') + 1)).ToList();
			var def = FindTable(table);
			var con = def?.Constraints.FirstOrDefault(c => (c.Kind == "PK" || c.Kind == "UQ") && c.Columns.Count == colNames.Count && c.Columns.All(x => colNames.Contains(x, StringComparer.OrdinalIgnoreCase)));
			if (con != null)
				return new SqlError(2627, 14, $"Violation of {(con.Kind == "PK" ? "PRIMARY KEY" : "UNIQUE KEY")} constraint '{con.Name}'. Cannot insert duplicate key in object 'dbo.{table}'.", 1);
			var ix = def?.Indexes.FirstOrDefault(x => x.Unique && x.Columns.Count == colNames.Count);
			return new SqlError(2601, 14, $"Cannot insert duplicate key row in object 'dbo.{table}' with unique index '{ix?.Name ?? "index"}'.", 1);
		}
		mm = Regex.Match(m, @"NOT NULL constraint failed: ([^.']+)\.([^']+)");
		if (mm.Success)
			return new SqlError(515, 16, $"Cannot insert the value NULL into column '{mm.Groups[2].Value}', table '{Database}.dbo.{mm.Groups[1].Value}'; column does not allow nulls. {verb} fails.", 2);
		mm = Regex.Match(m, @"CHECK constraint failed: ([^']+)");
		if (mm.Success)
			return new SqlError(547, 16, $"The {verb} statement conflicted with the CHECK constraint \"{mm.Groups[1].Value}\". The conflict occurred in database \"{Database}\".", 0);
		mm = Regex.Match(m, @"no such table: (?:main\.|temp\.)?([^']+)");
		if (mm.Success) return new SqlError(208, 16, $"Invalid object name '{mm.Groups[1].Value}'.");
		mm = Regex.Match(m, @"no such column: ([^']+)");
		if (mm.Success) return new SqlError(207, 16, $"Invalid column name '{mm.Groups[1].Value.Split('.').Last().Trim('"')}'.");
		if (e.SqliteErrorCode == 5 || e.SqliteErrorCode == 6) return new SqlError(1222, 16, "Lock request time out period exceeded.");
		return new SqlError(50001, 16, "Stand-in SQL engine error: " + m) { BatchAbort = true };
	}
}
