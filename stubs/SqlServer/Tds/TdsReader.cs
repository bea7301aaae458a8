// Stand-in for SQL Server: reads the values of a TDS request (RPC parameters).
using System.Buffers.Binary;
using System.Text;
using SqlServerStandIn.Engine;

namespace SqlServerStandIn.Tds;

public sealed class TdsReader
{
	readonly byte[] d; public int Pos;
	public TdsReader(byte[] data, int pos = 0) { d = data; Pos = pos; }
	public bool End => Pos >= d.Length;
	public byte Byte() => d[Pos++];
	public byte Peek() => d[Pos];
	public ushort UShort() { var v = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(Pos)); Pos += 2; return v; }
	public int Int() { var v = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(Pos)); Pos += 4; return v; }
	public uint UInt() { var v = BinaryPrimitives.ReadUInt32LittleEndian(d.AsSpan(Pos)); Pos += 4; return v; }
	public long Long() { var v = BinaryPrimitives.ReadInt64LittleEndian(d.AsSpan(Pos)); Pos += 8; return v; }
	public byte[] Bytes(int n) { var b = d.AsSpan(Pos, n).ToArray(); Pos += n; return b; }
	public string Unicode(int chars) { var s = Encoding.Unicode.GetString(d, Pos, chars * 2); Pos += chars * 2; return s; }
	public string BVarChar() => Unicode(Byte());
	public string USVarChar() => Unicode(UShort());

	public void SkipAllHeaders(out long txDescriptor)
	{
		txDescriptor = 0;
		int start = Pos, total = Int();
		while (Pos < start + total)
		{
			int hlen = Int(); int htype = UShort();
			// Only the transaction descriptor header is read; every other ALL_HEADERS entry, such
			// as a query notification request, is stepped over, where SQL Server would act on it.
			if (htype == 2) txDescriptor = BinaryPrimitives.ReadInt64LittleEndian(d.AsSpan(Pos));
			Pos += hlen - 6;
		}
		Pos = start + total;
	}

	/// <summary>Reads a TYPE_INFO and then the value that follows it.</summary>
	public (SqlType type, object value) TypedValue()
	{
		byte t = Byte();
		switch (t)
		{
			case 0x1F: return (SqlType.Int, null);
			case 0x30: return (SqlType.TinyInt, (long)Byte());
			case 0x34: return (SqlType.SmallInt, (long)(short)UShort());
			case 0x38: return (SqlType.Int, (long)Int());
			case 0x7F: return (SqlType.BigInt, Long());
			case 0x32: return (SqlType.Bit, Byte() != 0);
			case 0x3E: return (SqlType.Float, BitConverter.Int64BitsToDouble(Long()));
			case 0x3B: return (SqlType.Real, (double)BitConverter.Int32BitsToSingle(Int()));
			case 0x3D: return (SqlType.DateTime, DateTimeOf(8));
			case 0x3A: return (new SqlType("smalldatetime"), DateTimeOf(4));
			case 0x3C: return (SqlType.Money, MoneyOf(8));
			case 0x7A: return (new SqlType("smallmoney"), MoneyOf(4));
			case 0x26:
				{
					int max = Byte(); int len = Byte();
					var type = max switch { 1 => SqlType.TinyInt, 2 => SqlType.SmallInt, 8 => SqlType.BigInt, _ => SqlType.Int };
					if (len == 0) return (type, null);
					long v = len switch { 1 => Byte(), 2 => (short)UShort(), 4 => Int(), _ => Long() };
					return (type, v);
				}
			case 0x68: { Byte(); int len = Byte(); return (SqlType.Bit, len == 0 ? null : Byte() != 0); }
			case 0x6D:
				{
					int max = Byte(); int len = Byte();
					var type = max == 4 ? SqlType.Real : SqlType.Float;
					if (len == 0) return (type, null);
					return (type, len == 4 ? (double)BitConverter.Int32BitsToSingle(Int()) : BitConverter.Int64BitsToDouble(Long()));
				}
			case 0x6E:
				{
					int max = Byte(); int len = Byte();
					var type = max == 4 ? new SqlType("smallmoney") : SqlType.Money;
					return (type, len == 0 ? null : MoneyOf(len));
				}
			case 0x6F:
				{
					int max = Byte(); int len = Byte();
					var type = max == 4 ? new SqlType("smalldatetime") : SqlType.DateTime;
					return (type, len == 0 ? null : DateTimeOf(len));
				}
			case 0x24: { Byte(); int len = Byte(); return (SqlType.Guid, len == 0 ? null : new Guid(Bytes(16))); }
			case 0x6A: case 0x6C: case 0x37: case 0x3F:
				{
					Byte(); byte prec = Byte(), scale = Byte();
					var type = new SqlType(t == 0x6A || t == 0x37 ? "decimal" : "numeric", 0, prec, scale);
					int len = Byte();
					if (len == 0) return (type, null);
					bool pos = Byte() == 1;
					var mag = Bytes(len - 1);
					var bi = new System.Numerics.BigInteger(mag.Concat(new byte[] { 0 }).ToArray());
					decimal m = (decimal)bi;
					for (int i = 0; i < scale; i++) m /= 10m;
					return (type, pos ? m : -m);
				}
			case 0x28: { int len = Byte(); if (len == 0) return (SqlType.Date, null); var b = Bytes(3); return (SqlType.Date, DateTime.MinValue.AddDays(b[0] | b[1] << 8 | b[2] << 16)); }
			case 0x29: case 0x2A: case 0x2B:
				{
					int scale = Byte(); int len = Byte();
					var type = t == 0x29 ? new SqlType("time") : t == 0x2A ? new SqlType("datetime2") : new SqlType("datetimeoffset");
					if (len == 0) return (type, null);
					var b = Bytes(len);
					int tlen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
					long units = 0; for (int i = tlen - 1; i >= 0; i--) units = units << 8 | b[i];
					for (int i = scale; i < 7; i++) units *= 10;
					var time = new TimeSpan(units);
					if (t == 0x29) return (type, new DateTime(1900, 1, 1) + time);
					int days = b[tlen] | b[tlen + 1] << 8 | b[tlen + 2] << 16;
					var dt = DateTime.MinValue.AddDays(days) + time;
					// The stored time is UTC, and the offset is added into it, so the returned
					// DateTime holds local clock time and keeps no offset, unlike SQL Server,
					// which keeps datetimeoffset values with their offset.
					if (t == 0x2B) { short off = (short)(b[tlen + 3] | b[tlen + 4] << 8); dt = dt.AddMinutes(off); }
					return (type, dt);
				}
			case 0xA7: case 0xAF: case 0xE7: case 0xEF:
				{
					// The parameter's five collation bytes are skipped, and non-Unicode text is
					// always decoded with the writer's fixed code page, whereas SQL Server goes by
					// the collation sent.
					int max = UShort(); Bytes(5);
					bool uni = t == 0xE7 || t == 0xEF;
					string name = t switch { 0xA7 => "varchar", 0xAF => "char", 0xE7 => "nvarchar", _ => "nchar" };
					var type = new SqlType(name, max == 0xFFFF ? -1 : uni ? max / 2 : max);
					byte[] data = max == 0xFFFF ? Plp() : ShortVar();
					return (type, data == null ? null : uni ? Encoding.Unicode.GetString(data) : TdsWriter.Ansi.GetString(data));
				}
			case 0xA5: case 0xAD:
				{
					int max = UShort();
					var type = new SqlType(t == 0xA5 ? "varbinary" : "binary", max == 0xFFFF ? -1 : max);
					return (type, max == 0xFFFF ? Plp() : ShortVar());
				}
			case 0x23: case 0x63: case 0x22:
				{
					Int(); if (t != 0x22) Bytes(5);
					var type = t == 0x23 ? SqlType.Text : t == 0x63 ? SqlType.NText : SqlType.Image;
					int len = Int();
					if (len == -1) return (type, null);
					var data = Bytes(len);
					return (type, t == 0x22 ? data : t == 0x63 ? Encoding.Unicode.GetString(data) : TdsWriter.Ansi.GetString(data));
				}
			case 0xF1:
				{
					if (Byte() != 0) { BVarChar(); BVarChar(); USVarChar(); }
					var data = Plp();
					return (new SqlType("xml", -1), data == null ? null : Encoding.Unicode.GetString(data));
				}
			default:
				// Types not handled above, such as sql_variant or table-valued parameters, which
				// SQL Server accepts, end here as error 8009.
				throw new SqlError(8009, 16, $"The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Type 0x{t:X2} is not supported.");
		}
	}

	byte[] ShortVar() { int len = UShort(); return len == 0xFFFF ? null : Bytes(len); }

	byte[] Plp()
	{
		long total = Long();
		if (total == -1) return null;
		var ms = new MemoryStream();
		while (true) { int n = Int(); if (n == 0) break; ms.Write(d, Pos, n); Pos += n; }
		return ms.ToArray();
	}

	decimal MoneyOf(int len)
	{
		if (len == 4) return Int() / 10000m;
		long hi = Int(); uint lo = UInt();
		return ((hi << 32) | lo) / 10000m;
	}

	DateTime DateTimeOf(int len)
	{
		var b = new DateTime(1900, 1, 1);
		if (len == 4) { int days = UShort(); int mins = UShort(); return b.AddDays(days).AddMinutes(mins); }
		int dd = Int(); uint ticks = UInt();
		return b.AddDays(dd).AddTicks((long)Math.Round(ticks * (TimeSpan.TicksPerSecond / 300.0) / TimeSpan.TicksPerMillisecond) * TimeSpan.TicksPerMillisecond);
	}
}
