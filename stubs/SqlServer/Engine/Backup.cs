// Stand-in for SQL Server: BACKUP DATABASE and RESTORE (DATABASE, HEADERONLY) with disk files; a backup file is a zip of backup sets, each a copy of the database file with its header.
using System.IO.Compression;
using System.Text.Json;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using SqlServerStandIn.Tds;

namespace SqlServerStandIn.Engine;

public sealed class BackupSet
{
	public string BackupName { get; set; }
	public string BackupDescription { get; set; }
	public short BackupType { get; set; }
	public short Position { get; set; }
	public string UserName { get; set; }
	public string ServerName { get; set; }
	public string DatabaseName { get; set; }
	public long BackupSize { get; set; }
	public DateTime BackupStartDate { get; set; }
	public DateTime BackupFinishDate { get; set; }
}

public sealed partial class Session
{
	string Name(IdentifierOrValueExpression e, Frame f) => e.Identifier != null ? e.Identifier.Value : Values.ToText(Eval(e.ValueExpression, f, out _));

	string Disk(IList<DeviceInfo> devices, Frame f)
	{
		var d = devices.FirstOrDefault(x => x.PhysicalDevice != null) ?? throw new SqlError(3201, 16, "Cannot open backup device. Only DISK devices are supported by this server.");
		return Values.ToText(Eval(d.PhysicalDevice, f, out _));
	}

	static List<BackupSet> Sets(ZipArchive zip) =>
		zip.Entries.Where(e => e.Name.EndsWith(".json")).Select(e => { using var s = e.Open(); return JsonSerializer.Deserialize<BackupSet>(s); }).OrderBy(b => b.Position).ToList();

	ZipArchive OpenMedia(string path, ZipArchiveMode mode)
	{
		try { return ZipFile.Open(path, mode); }
		catch (Exception e) when (e is IOException or InvalidDataException or UnauthorizedAccessException)
		{
			throw new SqlError(3201, 16, $"Cannot open backup device '{path}'. Operating system error: {e.Message}");
		}
	}

	void Stats(int? step, string done)
	{
		// All percent messages are added at once after the work is done, and the page counts
		// passed in are the SQLite file size divided by 8192. SQL Server instead sends progress
		// while it works and counts its own data pages.
		if (step is > 0)
			for (int p = step.Value; p <= 100; p += step.Value)
				Outputs.Add(new MessageOutput { Number = 3211, Class = 0, State = 1, Text = $"{p} percent processed." });
		Outputs.Add(new MessageOutput { Number = 3014, Class = 0, State = 1, Text = done });
	}

	void BackupDatabase(BackupDatabaseStatement b, Frame f)
	{
		if (TranCount > 0) throw new SqlError(3021, 16, "Cannot perform a backup or restore operation within a transaction.");
		string real = Server.FindDatabase(Name(b.DatabaseName, f)) ?? throw new SqlError(911, 16, $"Database '{Name(b.DatabaseName, f)}' does not exist. Make sure that the name is entered correctly.");
		string path = Disk(b.Devices, f);
		var set = new BackupSet { BackupType = 1, UserName = Login, ServerName = Server.ServerName, DatabaseName = real, BackupStartDate = DateTime.Now };
		bool init = false; int? stats = null;
		foreach (var o in b.Options)
			switch (o.OptionKind)
			{
				case BackupOptionKind.Init: case BackupOptionKind.Format: init = true; break;
				// A differential set here still holds a full copy of the database file and only
				// its type is marked, whereas SQL Server stores just the changed extents.
				case BackupOptionKind.Differential: set.BackupType = 5; break;
				case BackupOptionKind.Name: set.BackupName = Values.ToText(Eval(o.Value, f, out _)); break;
				case BackupOptionKind.Description: set.BackupDescription = Values.ToText(Eval(o.Value, f, out _)); break;
				case BackupOptionKind.Stats: stats = o.Value == null ? 10 : (int)Values.ToLong(Eval(o.Value, f, out _)); break;
			}
		string copy = Path.GetTempFileName();
		try
		{
			using (var src = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = Server.State(real).Path, Pooling = false }.ToString()))
			using (var dst = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = copy, Pooling = false }.ToString()))
			{
				src.Open(); dst.Open();
				src.BackupDatabase(dst);
			}
			if (init && File.Exists(path)) File.Delete(path);
			using var zip = OpenMedia(path, ZipArchiveMode.Update);
			set.Position = (short)(zip.Entries.Count(e => e.Name.EndsWith(".json")) + 1);
			// Each set is a pair of zip entries, position.db and position.json, not SQL Server's
			// backup media format, so neither can read the other's backup files.
			zip.CreateEntryFromFile(copy, set.Position + ".db");
			set.BackupSize = new FileInfo(copy).Length;
			set.BackupFinishDate = DateTime.Now;
			using (var s = zip.CreateEntry(set.Position + ".json").Open())
				JsonSerializer.Serialize(s, set);
		}
		finally { File.Delete(copy); }
		Stats(stats, $"BACKUP DATABASE successfully processed {set.BackupSize / 8192} pages.");
	}

	void Restore(RestoreStatement r, Frame f)
	{
		if (TranCount > 0) throw new SqlError(3021, 16, "Cannot perform a backup or restore operation within a transaction.");
		string path = Disk(r.Devices, f);
		if (!File.Exists(path)) throw new SqlError(3201, 16, $"Cannot open backup device '{path}'. Operating system error 2(The system cannot find the file specified.).");
		int file = 1; int? stats = null; bool replace = false;
		// Only FILE, STATS and REPLACE are read; others such as MOVE or NORECOVERY are ignored,
		// whereas SQL Server acts on them.
		foreach (var o in r.Options)
			switch (o.OptionKind)
			{
				case RestoreOptionKind.File: file = (int)Values.ToLong(Eval(((ScalarExpressionRestoreOption)o).Value, f, out _)); break;
				case RestoreOptionKind.Stats: stats = o is ScalarExpressionRestoreOption s ? (int)Values.ToLong(Eval(s.Value, f, out _)) : 10; break;
				case RestoreOptionKind.Replace: replace = true; break;
			}
		using var zip = OpenMedia(path, ZipArchiveMode.Read);
		var sets = Sets(zip);
		if (r.Kind == RestoreStatementKind.HeaderOnly)
		{
			// HEADERONLY gives only these ten columns, far fewer than SQL Server returns.
			var cols = new List<ResultColumn> {
				new() { Name = "BackupName", Type = SqlType.SysName }, new() { Name = "BackupDescription", Type = new SqlType("nvarchar", 255) },
				new() { Name = "BackupType", Type = SqlType.SmallInt }, new() { Name = "Position", Type = SqlType.SmallInt },
				new() { Name = "UserName", Type = SqlType.SysName }, new() { Name = "ServerName", Type = SqlType.SysName },
				new() { Name = "DatabaseName", Type = SqlType.SysName }, new() { Name = "BackupSize", Type = new SqlType("numeric", 0, 20, 0) },
				new() { Name = "BackupStartDate", Type = SqlType.DateTime }, new() { Name = "BackupFinishDate", Type = SqlType.DateTime } };
			var rows = sets.Select(s => new object[] { s.BackupName, s.BackupDescription, s.BackupType, s.Position, s.UserName, s.ServerName,
				s.DatabaseName, (decimal)s.BackupSize, s.BackupStartDate, s.BackupFinishDate }).ToList();
			Outputs.Add(new ResultOutput { Columns = cols, Rows = rows, MetadataOnly = FmtOnly });
			Done(rows.Count, 0xC1);
			return;
		}
		if (r.Kind != RestoreStatementKind.Database) throw Translator.Unsupported(r);
		var set = sets.FirstOrDefault(s => s.Position == file) ?? throw new SqlError(3135, 16, $"The backup set in file '{path}' was not found at position {file}.");
		// A differential set needs its full backup restored WITH NORECOVERY first, which this server does not do.
		if (set.BackupType == 5) throw new SqlError(3117, 16, "The log or differential backup cannot be restored because no files are ready to rollforward.");
		string name = r.DatabaseName != null ? Name(r.DatabaseName, f) : set.DatabaseName;
		string real = Server.FindDatabase(name);
		if (real == null) { Server.CreateDatabase(name); real = name; }
		else if (!replace && !real.Equals(set.DatabaseName, StringComparison.OrdinalIgnoreCase))
			throw new SqlError(3154, 16, "The backup set holds a backup of a database other than the existing '" + real + "' database.");
		string copy = Path.GetTempFileName();
		try
		{
			zip.GetEntry(set.Position + ".db").ExtractToFile(copy, true);
			var st = Server.State(real);
			using (var src = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = copy, Pooling = false }.ToString()))
			using (var dst = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = st.Path, Pooling = false, DefaultTimeout = 60 }.ToString()))
			{
				src.Open(); dst.Open();
				src.BackupDatabase(dst);
				lock (st) { st.Catalog.Load(dst); st.Loaded = true; }
				lock (st.Identity) st.Identity.Clear();
			}
		}
		finally { File.Delete(copy); }
		Stats(stats, $"RESTORE DATABASE successfully processed {set.BackupSize / 8192} pages.");
	}
}
