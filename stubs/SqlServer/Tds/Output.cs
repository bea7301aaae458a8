// Stand-in for SQL Server: what a request answers, before it is written as TDS tokens.
using SqlServerStandIn.Engine;

namespace SqlServerStandIn.Tds;

public sealed class ResultColumn
{
	public string Name;
	public SqlType Type;
	public bool Nullable = true, IsIdentity, IsKey, IsHidden;
	public string BaseTable, BaseColumn;
}

public abstract class Output { }
public sealed class ResultOutput : Output { public List<ResultColumn> Columns; public List<object[]> Rows; public bool MetadataOnly, Browse; }
public sealed class DoneOutput : Output { public long? Count; public ushort CurCmd; }
public sealed class MessageOutput : Output { public int Number; public byte Class, State; public string Text, Proc = ""; public int Line = 1; public bool IsError => Class > 10; }
public sealed class ReturnStatusOutput : Output { public int Value; }
public sealed class ReturnValueOutput : Output { public ushort Ordinal; public string Name; public SqlType Type; public object Value; }
public sealed class EnvChangeOutput : Output { public byte Type; public byte[] New, Old; public string NewText, OldText; }
