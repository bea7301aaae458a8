// Stand-in for SQL Server: writes TDS tokens and sends them in packets.
using System.Buffers.Binary;
using System.Net.Sockets;
using System.Text;
using SqlServerStandIn.Engine;

namespace SqlServerStandIn.Tds;

public sealed class TdsWriter
{
	/// <summary>
	/// Every character column and parameter is described with this one collation and encoded with
	/// the code page below, where SQL Server sends each column's own collation.
	/// </summary>
	public static readonly byte[] Collation = { 0x15, 0x04, 0xD0, 0x00, 0x00 }; // Polish_CI_AS
	public static readonly Encoding Ansi;
	static TdsWriter()
	{
		Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
		Ansi = Encoding.GetEncoding(1250);
	}

	readonly MemoryStream buf = new();
	readonly Stream stream;
	public int PacketSize = 4096;
	static readonly bool Trace = Environment.GetEnvironmentVariable("BESTIA_SQL_TRACE") == "1";

	public TdsWriter(Stream s) { stream = s; }

	public void Byte(byte b) => buf.WriteByte(b);
	public void Bytes(byte[] b) => buf.Write(b, 0, b.Length);
	public void UShort(int v) { Span<byte> s = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(s, (ushort)v); buf.Write(s); }
	public void Int(int v) { Span<byte> s = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(s, v); buf.Write(s); }
	public void UInt(uint v) { Span<byte> s = stackalloc byte[4]; BinaryPrimitives.WriteUInt32LittleEndian(s, v); buf.Write(s); }
	public void Long(long v) { Span<byte> s = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(s, v); buf.Write(s); }
	public void BVarChar(string s) { s ??= ""; if (s.Length > 255) s = s.Substring(0, 255); Byte((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
	public void USVarChar(string s) { s ??= ""; UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

	public void Send(byte type = 0x04)
	{
		var data = buf.ToArray(); buf.SetLength(0);
		if (Trace) Console.Error.WriteLine("TDS> " + Convert.ToHexString(data));
		int pos = 0; byte id = 1; int max = PacketSize - 8;
		var outb = new MemoryStream();
		do
		{
			int n = Math.Min(max, data.Length - pos);
			bool last = pos + n >= data.Length;
			var h = new byte[8];
			h[0] = type; h[1] = (byte)(last ? 1 : 0);
			BinaryPrimitives.WriteUInt16BigEndian(h.AsSpan(2), (ushort)(n + 8));
			// Header bytes 4 and 5, the SPID, stay zero, where SQL Server puts the session's id.
			h[6] = id++;
			outb.Write(h); outb.Write(data, pos, n);
			pos += n;
		} while (pos < data.Length);
		stream.Write(outb.GetBuffer(), 0, (int)outb.Length);
		stream.Flush();
	}

	// ---- tokens ----

	public void Token(byte token, Action body)
	{
		Byte(token);
		long lenPos = buf.Position; UShort(0);
		body();
		long end = buf.Position;
		buf.Position = lenPos; UShort((int)(end - lenPos - 2)); buf.Position = end;
	}

	public void EnvChange(byte type, string nv, string ov) => Token(0xE3, () => { Byte(type); BVarChar(nv); BVarChar(ov); });
	public void EnvChangeBin(byte type, byte[] nv, byte[] ov) => Token(0xE3, () =>
	{
		Byte(type); Byte((byte)(nv?.Length ?? 0)); if (nv != null) Bytes(nv); Byte((byte)(ov?.Length ?? 0)); if (ov != null) Bytes(ov);
	});

	public void Message(MessageOutput m) => Token(m.IsError ? (byte)0xAA : (byte)0xAB, () =>
	{
		// The server name is a fixed string here, not the instance's name as SQL Server sends it.
		Int(m.Number); Byte(m.State); Byte(m.Class); USVarChar(m.Text); BVarChar("BESTIA"); BVarChar(m.Proc); Int(m.Line);
	});

	public void LoginAck(string progName) => Token(0xAD, () =>
	{
		// The TDS version and program version are fixed bytes sent whatever the client offered at
		// login, while SQL Server answers with the version it agreed on.
		Byte(1); Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); BVarChar(progName); Bytes(new byte[] { 16, 0, 0x10, 0x00 });
	});

	public void Done(byte token, ushort status, ushort curcmd, long count)
	{
		Byte(token); UShort(status); UShort(curcmd); Long(count);
	}

	public void ReturnStatus(int v) { Byte(0x79); Int(v); }

	public void ColMetadata(List<ResultColumn> cols)
	{
		Byte(0x81); UShort(cols.Count);
		foreach (var c in cols)
		{
			UInt(0);
			int flags = (c.Nullable ? 1 : 0) | 0x0008 | (c.IsIdentity ? 0x10 : 0) | (c.IsKey ? 0 : 0) | (c.IsHidden ? 0x2000 : 0);
			if (c.IsKey) flags |= 0x4000;
			UShort(flags);
			if (!c.Nullable && FixedToken(c.Type) != 0) Byte(FixedToken(c.Type)); else TypeInfo(c.Type);
			if (IsLegacyLob(c.Type)) { Byte(1); USVarChar(c.BaseTable ?? "t"); }
			BVarChar(c.Name ?? "");
		}
	}

	// NOT NULL columns of fixed-size types go as the fixed TDS types, as SQL Server sends them
	static byte FixedToken(SqlType t) => t.Name switch
	{
		"tinyint" => 0x30, "smallint" => 0x34, "int" => 0x38, "bigint" => 0x7F, "bit" => 0x32, "float" => 0x3E, "real" => 0x3B,
		"money" => 0x3C, "smallmoney" => 0x7A, "datetime" => 0x3D, "smalldatetime" => 0x3A, _ => 0
	};

	void FixedValue(SqlType t, object v)
	{
		long mark = buf.Position;
		Value(t, v);
		long end = buf.Position;
		// drop the length byte that the nullable form writes first
		var b = buf.GetBuffer();
		Buffer.BlockCopy(b, (int)mark + 1, b, (int)mark, (int)(end - mark - 1));
		buf.SetLength(end - 1); buf.Position = end - 1;
	}

	static bool IsLegacyLob(SqlType t) => t.Name is "ntext" or "text" or "image";

	static int DecimalLen(byte p) => p <= 9 ? 5 : p <= 19 ? 9 : p <= 28 ? 13 : 17;

	public void TypeInfo(SqlType t)
	{
		switch (t.Name)
		{
			case "tinyint": Byte(0x26); Byte(1); break;
			case "smallint": Byte(0x26); Byte(2); break;
			case "int": Byte(0x26); Byte(4); break;
			case "bigint": Byte(0x26); Byte(8); break;
			case "bit": Byte(0x68); Byte(1); break;
			case "decimal": case "numeric": Byte(t.Name == "decimal" ? (byte)0x6A : (byte)0x6C); Byte((byte)DecimalLen(t.Precision)); Byte(t.Precision); Byte(t.Scale); break;
			case "money": Byte(0x6E); Byte(8); break;
			case "smallmoney": Byte(0x6E); Byte(4); break;
			case "float": Byte(0x6D); Byte(8); break;
			case "real": Byte(0x6D); Byte(4); break;
			case "smalldatetime": Byte(0x6F); Byte(4); break;
			case "date": Byte(0x28); break;
			// datetime2, datetimeoffset and time are described as an 8-byte datetime, so clients
			// get them at 1/300-second precision and with no offset, unlike SQL Server, which
			// sends each as its own type.
			case "datetime": case "datetime2": case "datetimeoffset": case "time": Byte(0x6F); Byte(8); break;
			case "uniqueidentifier": Byte(0x24); Byte(16); break;
			case "ntext": Byte(0x63); Int(0x7FFFFFFE); Bytes(Collation); break;
			case "text": Byte(0x23); Int(0x7FFFFFFF); Bytes(Collation); break;
			case "image": Byte(0x22); Int(0x7FFFFFFF); break;
			case "varchar": case "char":
				Byte(t.Name == "char" ? (byte)0xAF : (byte)0xA7); UShort(t.Length == -1 ? 0xFFFF : Math.Min(8000, Math.Max(1, t.Length))); Bytes(Collation); break;
			case "varbinary": case "binary": case "timestamp":
				Byte(t.Name == "binary" ? (byte)0xAD : (byte)0xA5); UShort(t.Length == -1 ? 0xFFFF : t.Name == "timestamp" ? 8 : Math.Min(8000, Math.Max(1, t.Length))); break;
			case "nchar": Byte(0xEF); UShort(Math.Min(8000, Math.Max(2, t.Length * 2))); Bytes(Collation); break;
			default: // nvarchar, xml, sysname, sql_variant ...
				// xml, sysname and sql_variant all go out as nvarchar(max) here; SQL Server sends
				// xml and sql_variant as their own types and sysname as nvarchar(128).
				Byte(0xE7); UShort(t.Length == -1 || t.Name != "nvarchar" ? 0xFFFF : Math.Min(8000, Math.Max(2, t.Length * 2))); Bytes(Collation); break;
		}
	}

	public void Row(List<ResultColumn> cols, object[] vals)
	{
		Byte(0xD1);
		for (int i = 0; i < cols.Count; i++)
			if (!cols[i].Nullable && FixedToken(cols[i].Type) != 0 && vals[i] != null) FixedValue(cols[i].Type, vals[i]);
			else Value(cols[i].Type, vals[i]);
	}

	public void ReturnValue(ReturnValueOutput r)
	{
		Byte(0xAC); UShort(r.Ordinal); BVarChar(r.Name); Byte(1); UInt(0); UShort(1);
		var t = IsLegacyLob(r.Type) ? (r.Type.Name == "image" ? SqlType.VarBinaryMax : r.Type.Name == "text" ? SqlType.VarCharMax : SqlType.NVarCharMax) : r.Type;
		TypeInfo(t);
		Value(t, r.Value);
	}

	public void Value(SqlType t, object v)
	{
		bool isNull = v == null || v is DBNull;
		switch (t.Name)
		{
			case "tinyint": case "smallint": case "int": case "bigint":
				{
					int len = t.Name switch { "tinyint" => 1, "smallint" => 2, "int" => 4, _ => 8 };
					if (isNull) { Byte(0); return; }
					long l = Convert.ToInt64(v);
					Byte((byte)len);
					if (len == 1) Byte((byte)l); else if (len == 2) UShort((ushort)(short)l); else if (len == 4) Int((int)l); else Long(l);
					return;
				}
			case "bit": if (isNull) Byte(0); else { Byte(1); Byte((bool)v ? (byte)1 : (byte)0); } return;
			case "decimal": case "numeric":
				{
					if (isNull) { Byte(0); return; }
					decimal m = Convert.ToDecimal(v);
					m = Math.Round(m, t.Scale, MidpointRounding.AwayFromZero);
					var bits = decimal.GetBits(m);
					int sc = (bits[3] >> 16) & 0xFF;
					var unscaled = new System.Numerics.BigInteger(new decimal(bits[0], bits[1], bits[2], false, 0));
					for (int i = sc; i < t.Scale; i++) unscaled *= 10;
					for (int i = sc; i > t.Scale; i--) unscaled /= 10;
					int len = DecimalLen(t.Precision);
					Byte((byte)len); Byte(m < 0 ? (byte)0 : (byte)1);
					var bytes = unscaled.ToByteArray();
					for (int i = 0; i < len - 1; i++) Byte(i < bytes.Length ? bytes[i] : (byte)0);
					return;
				}
			case "money": case "smallmoney":
				{
					if (isNull) { Byte(0); return; }
					long u = (long)Math.Round(Convert.ToDecimal(v) * 10000m);
					if (t.Name == "smallmoney") { Byte(4); Int((int)u); }
					else { Byte(8); Int((int)(u >> 32)); UInt((uint)(u & 0xFFFFFFFF)); }
					return;
				}
			case "float": if (isNull) Byte(0); else { Byte(8); Long(BitConverter.DoubleToInt64Bits(Convert.ToDouble(v))); } return;
			case "real": if (isNull) Byte(0); else { Byte(4); Int(BitConverter.SingleToInt32Bits(Convert.ToSingle(v))); } return;
			case "smalldatetime":
				{
					if (isNull) { Byte(0); return; }
					var d = (DateTime)v; var b = new DateTime(1900, 1, 1);
					Byte(4); UShort((ushort)(d.Date - b).TotalDays); UShort((ushort)d.TimeOfDay.TotalMinutes);
					return;
				}
			case "date":
				{
					if (isNull) { Byte(0); return; }
					int days = (int)(((DateTime)v).Date - DateTime.MinValue).TotalDays;
					Byte(3); Byte((byte)days); Byte((byte)(days >> 8)); Byte((byte)(days >> 16));
					return;
				}
			case "datetime": case "datetime2": case "datetimeoffset": case "time":
				{
					if (isNull) { Byte(0); return; }
					var d = (DateTime)v; var b = new DateTime(1900, 1, 1);
					int days = (int)Math.Floor((d.Date - b).TotalDays);
					uint ticks = (uint)Math.Round(d.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0));
					if (ticks >= 300u * 86400) { ticks = 0; days++; }
					Byte(8); Int(days); UInt(ticks);
					return;
				}
			case "uniqueidentifier": if (isNull) Byte(0); else { Byte(16); Bytes(((Guid)v).ToByteArray()); } return;
			case "ntext": case "text": case "image":
				{
					if (isNull) { Byte(0); return; }
					var data = t.Name == "image" ? (byte[])v : t.Name == "text" ? Ansi.GetBytes((string)v) : Encoding.Unicode.GetBytes((string)v);
					// The text pointer and timestamp are all zero bytes, where SQL Server sends
					// real ones.
					Byte(16); Bytes(new byte[16]); Bytes(new byte[8]); Int(data.Length); Bytes(data);
					return;
				}
			case "varchar": case "char": case "varbinary": case "binary": case "timestamp":
				{
					byte[] data = isNull ? null : t.IsBinary ? (byte[])v : Ansi.GetBytes((string)v);
					if (t.Length == -1) Plp(data); else ShortVar(data);
					return;
				}
			case "nchar":
				ShortVar(isNull ? null : Encoding.Unicode.GetBytes((string)v)); return;
			default:
				{
					byte[] data = isNull ? null : Encoding.Unicode.GetBytes(v as string ?? Values.ToText(v));
					if (t.Length == -1 || t.Name != "nvarchar") Plp(data); else ShortVar(data);
					return;
				}
		}
	}

	void ShortVar(byte[] data) { if (data == null) UShort(0xFFFF); else { UShort(data.Length); Bytes(data); } }
	void Plp(byte[] data)
	{
		if (data == null) { Long(-1); return; }
		Long(data.Length);
		int pos = 0;
		while (pos < data.Length) { int n = Math.Min(8000, data.Length - pos); Int(n); buf.Write(data, pos, n); pos += n; }
		Int(0);
	}
}
