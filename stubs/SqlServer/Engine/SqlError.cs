// Stand-in for SQL Server: an error sent to the client as a TDS ERROR token.
namespace SqlServerStandIn.Engine;

public sealed class SqlError : Exception
{
	public readonly int Number;
	public readonly byte Class, State;
	public string Procedure = "";
	public int Line = 1;
	public bool BatchAbort;

	public SqlError(int number, byte cls, string message, byte state = 1) : base(message)
	{
		Number = number; Class = cls; State = state;
		Last = this;
	}

	/// <summary>The error last raised on this thread: one thrown inside a SQLite function comes back as a SqliteException.</summary>
	[ThreadStatic] public static SqlError Last;

	public static SqlError InvalidObject(string name) => new(208, 16, $"Invalid object name '{name}'.");
	public static SqlError Syntax(string msg) => new(102, 15, msg);
}
