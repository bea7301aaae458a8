// Stand-in for SQL Server: conversions between stored (SQLite) values and T-SQL typed values.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn.Engine;

public static class Values
{
	public static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
	public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

	public static string FormatDate(DateTime d) => d.ToString(DateFormat, Inv);
	public static string FormatGuid(Guid g) => g.ToString("D").ToUpperInvariant();

	static readonly string[] DateFormats = {
		"yyyy-MM-dd HH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss",
		"yyyy-MM-ddTHH:mm", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm:ss.fff", "yyyyMMdd HH:mm",
		"yyyy.MM.dd", "yyyy.MM.dd HH:mm:ss", "yyyy/MM/dd", "yyyy/MM/dd HH:mm:ss", "dd.MM.yyyy", "dd.MM.yyyy HH:mm:ss", "dd.MM.yyyy HH:mm",
		"MM/dd/yyyy", "MM/dd/yyyy HH:mm:ss", "M/d/yyyy", "M/d/yyyy H:mm:ss", "HH:mm:ss", "HH:mm:ss.fff", "HH:mm", "yyyy-MM-ddTHH:mm:ss.fffZ",
		"MMM d yyyy h:mmtt", "MMM dd yyyy hh:mmtt", "MMM d yyyy", "d MMM yyyy", "yyyy-M-d", "yyyy-M-d H:mm:ss" };

	public static bool TryParseDate(string s, out DateTime d)
	{
		s = s.Trim();
		if (DateTime.TryParseExact(s, DateFormats, Inv, DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.NoCurrentDateDefault, out d))
		{
			if (d.Year == 1 && d.Month == 1 && d.Day == 1 && s.Contains(':') && !s.Contains('-')) d = new DateTime(1900, 1, 1) + d.TimeOfDay;
			return true;
		}
		return DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out d);
	}

	public static DateTime ToDate(object v)
	{
		switch (v)
		{
			case null: throw new InvalidCastException();
			case DateTime d: return d;
			case string s:
				if (TryParseDate(s, out var r)) return r;
				throw new SqlError(241, 16, "Conversion failed when converting date and/or time from character string.");
			case long l: return new DateTime(1900, 1, 1).AddDays(l);
			case double f: return new DateTime(1900, 1, 1).AddDays(f);
			default: return ToDate(Convert.ToString(v, Inv));
		}
	}

	public static Guid ToGuid(object v)
	{
		switch (v)
		{
			case Guid g: return g;
			case byte[] b when b.Length == 16: return new Guid(b);
			case string s when Guid.TryParse(s.Trim(), out var g): return g;
			default: throw new SqlError(8169, 16, "Conversion failed when converting from a character string to uniqueidentifier.");
		}
	}

	public static bool LooksLikeGuid(string s)
	{
		int n = s.Length;
		if (n == 38) { if (s[0] != '{' || s[37] != '}') return false; s = s.Substring(1, 36); n = 36; }
		if (n != 36 || s[8] != '-' || s[13] != '-' || s[18] != '-' || s[23] != '-') return false;
		foreach (char c in s) if (c != '-' && !Uri.IsHexDigit(c)) return false;
		return true;
	}

	public static bool LooksLikeDate(string s) =>
		s.Length >= 10 && char.IsAsciiDigit(s[0]) && char.IsAsciiDigit(s[1]) && char.IsAsciiDigit(s[2]) && char.IsAsciiDigit(s[3]) && s[4] == '-'
		&& char.IsAsciiDigit(s[5]) && s[7] == '-';

	public static decimal ToDecimal(object v) => v switch
	{
		long l => l, double d => (decimal)d, decimal m => m, bool b => b ? 1 : 0,
		string s => decimal.TryParse(s.Trim(), NumberStyles.Float, Inv, out var r) ? r
			: throw new SqlError(8114, 16, "Error converting data type varchar to numeric."),
		_ => Convert.ToDecimal(v, Inv)
	};

	public static double ToDouble(object v) => v switch
	{
		long l => l, double d => d, decimal m => (double)m, bool b => b ? 1 : 0,
		string s => double.TryParse(s.Trim(), NumberStyles.Float, Inv, out var r) ? r
			: throw new SqlError(8114, 16, "Error converting data type varchar to float."),
		_ => Convert.ToDouble(v, Inv)
	};

	public static long ToLong(object v, string typeName = "int")
	{
		switch (v)
		{
			case long l: return l;
			case double d: return (long)Math.Truncate(d);
			case decimal m: return (long)Math.Truncate(m);
			case bool b: return b ? 1 : 0;
			case string s:
				s = s.Trim();
				if (long.TryParse(s, NumberStyles.AllowLeadingSign, Inv, out var r)) return r;
				if (s.Length == 0) return 0;
				throw new SqlError(245, 16, $"Conversion failed when converting the varchar value '{s}' to data type {typeName}.");
			default: return Convert.ToInt64(v, Inv);
		}
	}

	/// <summary>Converts a stored value to the .NET value that goes over TDS for a column of type t.</summary>
	public static object ToClr(object v, SqlType t)
	{
		if (v == null || v is DBNull) return null;
		switch (t.Name)
		{
			case "int": return checked((int)ToLong(v));
			case "bigint": return ToLong(v, "bigint");
			case "smallint": return checked((short)ToLong(v, "smallint"));
			case "tinyint": return checked((byte)ToLong(v, "tinyint"));
			case "bit":
				if (v is string bs) { if (bs.Equals("true", StringComparison.OrdinalIgnoreCase)) return true; if (bs.Equals("false", StringComparison.OrdinalIgnoreCase)) return false; }
				return ToLong(v, "bit") != 0;
			case "decimal": case "numeric": return Math.Round(ToDecimal(v), t.Scale, MidpointRounding.AwayFromZero);
			case "money": case "smallmoney": return Math.Round(ToDecimal(v), 4, MidpointRounding.AwayFromZero);
			case "float": return ToDouble(v);
			case "real": return (float)ToDouble(v);
			case "datetime": case "smalldatetime": case "datetime2": case "date": case "time": case "datetimeoffset":
				var d = ToDate(v);
				return t.Name == "date" ? d.Date : d;
			case "uniqueidentifier": return ToGuid(v);
			case "varbinary": case "binary": case "image": case "timestamp":
				return v is byte[] b ? b : v is string s ? Encoding.UTF8.GetBytes(s) : BitConverter.GetBytes(ToLong(v));
			default:
				return ToText(v);
		}
	}

	public static string ToText(object v) => v switch
	{
		null => null,
		string s => s,
		long l => l.ToString(Inv),
		double d => FormatFloat(d),
		decimal m => m.ToString(Inv),
		byte[] b => "0x" + Convert.ToHexString(b),
		bool b => b ? "1" : "0",
		DateTime dt => FormatDate(dt),
		Guid g => FormatGuid(g),
		_ => Convert.ToString(v, Inv)
	};

	public static string FormatFloat(double d)
	{
		if (d == Math.Floor(d) && Math.Abs(d) < 1e15) return d.ToString("0", Inv);
		return d.ToString("R", Inv);
	}

	/// <summary>Converts a .NET value (from a parameter or a literal) to the value SQLite stores.</summary>
	public static object ToStored(object v) => v switch
	{
		null or DBNull => null,
		Guid g => FormatGuid(g),
		DateTime d => FormatDate(d),
		DateTimeOffset o => FormatDate(o.DateTime),
		TimeSpan ts => FormatDate(new DateTime(1900, 1, 1) + ts),
		bool b => b ? 1L : 0L,
		byte or sbyte or short or ushort or int or uint or long => Convert.ToInt64(v, Inv),
		ulong u => (long)u,
		float f => (double)f,
		double d => d,
		decimal m => m == Math.Truncate(m) && Math.Abs(m) < 1e15m ? (object)(long)m : (double)m,
		string s => s,
		byte[] b => b,
		char c => c.ToString(),
		_ => Convert.ToString(v, Inv)
	};

	/// <summary>Converts a stored value to the stored form for type t (as CAST/CONVERT and assignment do).</summary>
	public static object Coerce(object v, SqlType t, int style = -1, SqlType from = null)
	{
		if (v == null || v is DBNull) return null;
		switch (t.Name)
		{
			case "int": case "bigint": case "smallint": case "tinyint":
				if (v is string s0 && s0.Trim().Contains('.') && from != null && !from.IsString) return (long)Math.Truncate(ToDouble(v));
				long l = ToLong(v, t.Name);
				if (t.Name == "int" && (l > int.MaxValue || l < int.MinValue)) throw new SqlError(8115, 16, "Arithmetic overflow error converting expression to data type int.");
				return l;
			case "bit":
				if (v is string bs) { if (bs.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1L; if (bs.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0L; }
				return ToDouble(v) != 0 ? 1L : 0L;
			case "decimal": case "numeric":
				{
					var m = Math.Round(ToDecimal(v), t.Scale, MidpointRounding.AwayFromZero);
					return t.Scale == 0 && Math.Abs(m) < 1e15m ? (object)(long)m : (double)m;
				}
			case "money": case "smallmoney": return (double)Math.Round(ToDecimal(v), 4, MidpointRounding.AwayFromZero);
			case "float": case "real": return ToDouble(v);
			case "datetime": case "smalldatetime": case "datetime2": case "datetimeoffset":
				if (v is string ds && from != null && from.IsDate) return ds;
				return FormatDate(ToDate(v));
			case "date": return FormatDate(ToDate(v).Date);
			case "time": return FormatDate(new DateTime(1900, 1, 1) + ToDate(v).TimeOfDay);
			case "uniqueidentifier": return FormatGuid(ToGuid(v));
			case "varbinary": case "binary": case "image":
				return v is byte[] ? v : v is string s2 ? Encoding.Unicode.GetBytes(s2) : BitConverter.GetBytes(ToLong(v));
			default:
				string text;
				if (from != null && from.IsDate && v is string dv) text = FormatDateStyle(ToDate(dv), style < 0 ? 0 : style);
				else if (from != null && from.IsDate && v is not string) text = FormatDateStyle(ToDate(v), style < 0 ? 0 : style);
				else if (from != null && from.Name == "uniqueidentifier" && v is string gv && Guid.TryParse(gv, out var gg)) text = FormatGuid(gg);
				else if (from != null && (from.Name is "float" or "real") && v is double fd) text = FormatFloatStyle(fd, style);
				else if (from != null && (from.Name is "money" or "smallmoney")) text = ToDecimal(v).ToString(style == 1 ? "#,0.00" : "0.00", Inv);
				else if (from != null && (from.Name is "decimal" or "numeric")) text = ToDecimal(v).ToString("F" + from.Scale, Inv);
				else text = ToText(v);
				if (t.Length > 0 && text.Length > t.Length)
				{
					if (from != null && from.IsNumeric) return "*";
					text = text.Substring(0, t.Length);
				}
				return text;
		}
	}

	static string FormatFloatStyle(double d, int style)
	{
		if (style == 1) return d.ToString("0.0000000E+0", Inv);
		if (style == 2) return d.ToString("0.000000000000000E+0", Inv);
		if (Math.Abs(d) >= 1e6 || (d != 0 && Math.Abs(d) < 1e-4)) return d.ToString("0.#####e+0", Inv);
		return d.ToString("0.######", Inv) is var s && s.Length > 0 ? s : "0";
	}

	public static string FormatDateStyle(DateTime d, int style)
	{
		string F(string f) => d.ToString(f, Inv);
		switch (style)
		{
			case 0: case 100: return F("MMM ") + d.Day.ToString(Inv).PadLeft(2) + F(" yyyy ") + d.ToString("h:mmtt", Inv).PadLeft(7);
			case 1: return F("MM/dd/yy"); case 101: return F("MM/dd/yyyy");
			case 2: return F("yy.MM.dd"); case 102: return F("yyyy.MM.dd");
			case 3: return F("dd/MM/yy"); case 103: return F("dd/MM/yyyy");
			case 4: return F("dd.MM.yy"); case 104: return F("dd.MM.yyyy");
			case 5: return F("dd-MM-yy"); case 105: return F("dd-MM-yyyy");
			case 6: return F("dd MMM yy"); case 106: return F("dd MMM yyyy");
			case 7: return F("MMM dd, yy"); case 107: return F("MMM dd, yyyy");
			case 8: case 108: case 24: return F("HH:mm:ss");
			case 10: return F("MM-dd-yy"); case 110: return F("MM-dd-yyyy");
			case 11: return F("yy/MM/dd"); case 111: return F("yyyy/MM/dd");
			case 12: return F("yyMMdd"); case 112: return F("yyyyMMdd");
			case 13: case 113: return F("dd MMM yyyy HH:mm:ss:fff");
			case 14: case 114: return F("HH:mm:ss:fff");
			case 20: case 120: return F("yyyy-MM-dd HH:mm:ss");
			case 21: case 121: case 25: return F("yyyy-MM-dd HH:mm:ss.fff");
			case 23: return F("yyyy-MM-dd");
			case 126: return d.Millisecond == 0 ? F("yyyy-MM-ddTHH:mm:ss") : F("yyyy-MM-ddTHH:mm:ss.fff");
			case 127: return F("yyyy-MM-ddTHH:mm:ss.fff") + "Z";
			default: return F("yyyy-MM-dd HH:mm:ss.fff");
		}
	}

	public static SqlType TypeOfValue(object v) => v switch
	{
		null => SqlType.Int,
		long l => l > int.MaxValue || l < int.MinValue ? SqlType.BigInt : SqlType.Int,
		double => SqlType.Float,
		string s => s.Length > 4000 ? SqlType.NVarCharMax : new SqlType("nvarchar", Math.Max(1, s.Length)),
		byte[] b => b.Length > 8000 ? SqlType.VarBinaryMax : new SqlType("varbinary", Math.Max(1, b.Length)),
		_ => SqlType.NVarChar4000
	};
}
