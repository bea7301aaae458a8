// Stand-in for SQL Server: AFTER triggers on tables, with their inserted and deleted tables.
using Microsoft.SqlServer.TransactSql.ScriptDom;
using SqlServerStandIn.Tds;

namespace SqlServerStandIn.Engine;

public sealed partial class Session
{
	// tables whose rows this connection copies into its inserted/deleted tables, by the definition they were set up for
	readonly Dictionary<string, TableDef> captured = new(StringComparer.OrdinalIgnoreCase);
	readonly HashSet<string> firing = new(StringComparer.OrdinalIgnoreCase);

	void DefineTrigger(TSqlStatement st, TriggerStatementBody tb)
	{
		// INSTEAD OF triggers and triggers that are not on a table's DML actions are rejected
		// here; SQL Server supports both.
		if (tb.TriggerType == TriggerType.InsteadOf || tb.TriggerObject.TriggerScope != TriggerScope.Normal
			|| tb.TriggerActions.Any(a => a.TriggerActionType is not (TriggerActionType.Insert or TriggerActionType.Update or TriggerActionType.Delete)))
			throw Translator.Unsupported(st);
		string table = Translator.BaseName(tb.TriggerObject.Name);
		var def = FindTable(table);
		if (def == null || def.Temp) throw new SqlError(8197, 16, $"The object '{table}' does not exist or is invalid for this operation.");
		DefineRoutine(st, tb.Name, "TR", st is AlterTriggerStatement, st is CreateOrAlterTriggerStatement);
	}

	List<TriggerStatementBody> TriggersOf(string table, TriggerActionType? action) => Catalog.Routines.Values
		.Where(r => r.Kind == "TR").OrderBy(r => r.Created)
		.Select(r => (TriggerStatementBody)ParseRoutine(r))
		.Where(t => Translator.BaseName(t.TriggerObject.Name).Equals(table, StringComparison.OrdinalIgnoreCase)
			&& (action == null || t.TriggerActions.Any(a => a.TriggerActionType == action)))
		.ToList();

	void DropTriggersOf(TableDef def)
	{
		foreach (var r in Catalog.Routines.Values.Where(r => r.Kind == "TR").ToList())
			if (Translator.BaseName(((TriggerStatementBody)ParseRoutine(r)).TriggerObject.Name).Equals(def.Name, StringComparison.OrdinalIgnoreCase))
				Catalog.Remove(Conn, r.Name);
	}

	/// <summary>Runs a statement that changes the table, then the table's triggers for that action once (as SQL Server does, also for no rows).</summary>
	long Fire(TableDef def, TriggerActionType action, Func<long> run, Frame f)
	{
		if (def != null && !def.Temp) Join();
		if (def == null || def.Temp || firing.Contains(def.Name)) return run();
		var triggers = TriggersOf(def.Name, action);
		if (triggers.Count == 0) return run();
		string ins = "__trg_ins_" + def.Name, del = "__trg_del_" + def.Name;
		Capture(def, ins, del);
		Raw($"DELETE FROM {Q(ins)}; DELETE FROM {Q(del)}");
		long n = run();
		// The nesting check runs only after the statement has changed the table and filled the
		// inserted and deleted tables, so the change is already made when error 217 is thrown.
		if (f.Depth >= 32) throw new SqlError(217, 16, "Maximum stored procedure, function, trigger, or view nesting level exceeded (limit 32).");
		firing.Add(def.Name);
		try
		{
			foreach (var t in triggers)
			{
				var tf = new Frame { Depth = f.Depth + 1, InProc = true, ProcName = t.Name.BaseIdentifier.Value };
				tf.TriggerTables["inserted"] = ins;
				tf.TriggerTables["deleted"] = del;
				var options = SaveOptions();
				var saved = Outputs; Outputs = new List<Output>();
				try { Run(t.StatementList.Statements, tf); }
				finally
				{
					var inner = Outputs; Outputs = saved;
					Outputs.AddRange(inner.Where(o => o is not DoneOutput));
					RestoreOptions(options);
					DropFrameTemp(tf);
				}
			}
		}
		finally { firing.Remove(def.Name); }
		return n;
	}

	/// <summary>SQLite triggers of this connection that copy the rows a statement inserts, updates or deletes into the inserted and deleted tables.</summary>
	void Capture(TableDef def, string ins, string del)
	{
		if (captured.TryGetValue(def.Name, out var was) && was == def && TempTables.ContainsKey(ins) && TempTables.ContainsKey(del)) return;
		string t = def.Name;
		Raw($"DROP TRIGGER IF EXISTS temp.{Q("__trg_i_" + t)}; DROP TRIGGER IF EXISTS temp.{Q("__trg_u_" + t)}; DROP TRIGGER IF EXISTS temp.{Q("__trg_d_" + t)}");
		foreach (var n in new[] { ins, del }) if (TempTables.TryGetValue(n, out var old)) DropTableDef(old);
		var cols = def.Columns.Where(c => c.Computed == null).ToList();
		foreach (var n in new[] { ins, del })
			CreateTableDef(new TableDef { Name = n, Temp = true, ObjectId = Catalog.NewObjectId(n + Guid.NewGuid()), Columns = cols.Select(c => new ColumnDef { Name = c.Name, Type = c.Type }).ToList() }, null);
		string names = string.Join(", ", cols.Select(c => Q(c.Name)));
		string Copy(string into, string row) => $"INSERT INTO {Q(into)} ({names}) VALUES ({string.Join(", ", cols.Select(c => row + "." + Q(c.Name)))});";
		Raw($"CREATE TEMP TRIGGER {Q("__trg_i_" + t)} AFTER INSERT ON main.{Q(t)} BEGIN {Copy(ins, "NEW")} END");
		Raw($"CREATE TEMP TRIGGER {Q("__trg_u_" + t)} AFTER UPDATE ON main.{Q(t)} BEGIN {Copy(ins, "NEW")} {Copy(del, "OLD")} END");
		Raw($"CREATE TEMP TRIGGER {Q("__trg_d_" + t)} AFTER DELETE ON main.{Q(t)} BEGIN {Copy(del, "OLD")} END");
		captured[def.Name] = def;
	}
}
