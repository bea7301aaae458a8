// Stand-in for SQL Server: the T-SQL built-in functions and the Polish_CI_AS comparison, registered in SQLite.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn.Engine;

public static class Functions
{
	static readonly CompareInfo Polish = CultureInfo.GetCultureInfo("pl-PL").CompareInfo;
	const CompareOptions CI = CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth;

	static object N(object v) => v is DBNull ? null : v;

	public static int Compare(string a, string b)
	{
		if (a.Length >= 36 && b.Length >= 36 && Values.LooksLikeGuid(a) && Values.LooksLikeGuid(b))
			return string.Compare(a.Trim('{', '}'), b.Trim('{', '}'), StringComparison.OrdinalIgnoreCase);
		if (Values.LooksLikeDate(a) && Values.LooksLikeDate(b) && Values.TryParseDate(a, out var da) && Values.TryParseDate(b, out var db))
			return da.CompareTo(db);
		return Polish.Compare(a.TrimEnd(' '), b.TrimEnd(' '), CI);
	}

	public static bool Equal(string a, string b) => Compare(a, b) == 0;

	public static void Register(SqliteConnection c, Session s)
	{
		c.CreateCollation("TSQL", (a, b) => Compare(a, b));
		c.CreateFunction("tsql_like", (object p, object v) => Like(N(p), N(v), null), true);
		c.CreateFunction("tsql_like", (object p, object v, object e) => Like(N(p), N(v), N(e) as string), true);
		c.CreateFunction("tsql_coerce", (string t, object v, long style, string from) => Values.Coerce(N(v), SqlType.Parse(t), (int)style, SqlType.Parse(from)), true);
		c.CreateFunction("tsql_coerce", (string t, object v, long style, string from, long tryIt) =>
		{
			try { return Values.Coerce(N(v), SqlType.Parse(t), (int)style, SqlType.Parse(from)); } catch (SqlError) { return null; } catch (FormatException) { return null; } catch (OverflowException) { return null; }
		}, true);
		// GETDATE, GETUTCDATE and RAND read the clock or the generator on every call here, so rows
		// of one query can get different values. SQL Server instead evaluates each of these once
		// per reference in a query.
		c.CreateFunction("tsql_getdate", () => Values.FormatDate(DateTime.Now), false);
		c.CreateFunction("tsql_getutcdate", () => Values.FormatDate(DateTime.UtcNow), false);
		c.CreateFunction("tsql_newid", () => Values.FormatGuid(Guid.NewGuid()), false);
		c.CreateFunction("tsql_rand", () => Random.Shared.NextDouble(), false);
		c.CreateFunction("tsql_dateadd", (string part, object n, object d) => N(n) == null || N(d) == null ? null : Values.FormatDate(DateAdd(part, Values.ToDouble(n), Values.ToDate(d))), true);
		c.CreateFunction("tsql_datediff", (string part, object a, object b) => N(a) == null || N(b) == null ? null : (object)DateDiff(part, Values.ToDate(a), Values.ToDate(b)), true);
		c.CreateFunction("tsql_datepart", (string part, object d, long first) => N(d) == null ? null : (object)DatePart(part, Values.ToDate(d), (int)first), true);
		c.CreateFunction("tsql_datename", (string part, object d) => N(d) == null ? null : DateName(part, Values.ToDate(d)), true);
		c.CreateFunction("tsql_eomonth", (object d) => { if (N(d) == null) return null; var x = Values.ToDate(d); return Values.FormatDate(new DateTime(x.Year, x.Month, DateTime.DaysInMonth(x.Year, x.Month))); }, true);
		c.CreateFunction("tsql_eomonth", (object d, long add) => { if (N(d) == null) return null; var x = Values.ToDate(d).AddMonths((int)add); return Values.FormatDate(new DateTime(x.Year, x.Month, DateTime.DaysInMonth(x.Year, x.Month))); }, true);
		c.CreateFunction("tsql_datefromparts", (long y, long m, long d) => Values.FormatDate(new DateTime((int)y, (int)m, (int)d)), true);
		c.CreateFunction("tsql_isdate", (object v) => N(v) is string sv && Values.TryParseDate(sv, out _) ? 1L : 0L, true);
		c.CreateFunction("tsql_isnumeric", (object v) => N(v) switch { long or double => 1L, string sv => double.TryParse(sv.Trim(), NumberStyles.Float | NumberStyles.AllowThousands | NumberStyles.AllowCurrencySymbol, Values.Inv, out _) ? 1L : 0L, _ => 0L }, true);
		c.CreateFunction("tsql_len", (object v) => N(v) == null ? null : (object)(long)Values.ToText(N(v)).TrimEnd(' ').Length, true);
		// Every number counts as 8 bytes in this stub, so DATALENGTH of an int value gives 8. SQL
		// Server gives the storage size of the value's type, which is 4 for int.
		c.CreateFunction("tsql_datalength", (object v, long uni) => N(v) switch { null => null, byte[] b => (object)(long)b.Length, string sv => (long)(uni == 1 ? sv.Length * 2 : sv.Length), long => 8L, double => 8L, _ => 8L }, true);
		c.CreateFunction("tsql_substring", (object v, object st, object len) =>
		{
			if (N(v) == null || N(st) == null || N(len) == null) return null;
			if (N(v) is byte[] bytes)
			{
				long bs = Values.ToLong(st), bl = Values.ToLong(len), be = bs + bl; bs = Math.Max(1, bs); be = Math.Min(bytes.Length + 1, be);
				return be <= bs ? Array.Empty<byte>() : (object)bytes.AsSpan((int)bs - 1, (int)(be - bs)).ToArray();
			}
			string sv = Values.ToText(N(v)); long s0 = Values.ToLong(st), l = Values.ToLong(len);
			if (l < 0) throw new SqlError(537, 16, "Invalid length parameter passed to the LEFT or SUBSTRING function.");
			long e = s0 + l; s0 = Math.Max(1, s0); e = Math.Min(sv.Length + 1, e);
			return e <= s0 ? "" : sv.Substring((int)s0 - 1, (int)(e - s0));
		}, true);
		c.CreateFunction("tsql_left", (object v, object n) => { if (N(v) == null || N(n) == null) return null; var sv = Values.ToText(N(v)); long k = Values.ToLong(n); if (k < 0) throw new SqlError(537, 16, "Invalid length parameter passed to the LEFT or SUBSTRING function."); return sv.Substring(0, (int)Math.Min(k, sv.Length)); }, true);
		c.CreateFunction("tsql_right", (object v, object n) => { if (N(v) == null || N(n) == null) return null; var sv = Values.ToText(N(v)); long k = Values.ToLong(n); if (k < 0) throw new SqlError(536, 16, "Invalid length parameter passed to the RIGHT function."); return sv.Substring(sv.Length - (int)Math.Min(k, sv.Length)); }, true);
		c.CreateFunction("tsql_charindex", (object f, object v) => CharIndex(N(f), N(v), 1), true);
		c.CreateFunction("tsql_charindex", (object f, object v, object st) => CharIndex(N(f), N(v), N(st) == null ? 1 : Values.ToLong(st)), true);
		c.CreateFunction("tsql_patindex", (object p, object v) =>
		{
			if (N(p) == null || N(v) == null) return null;
			string pat = (string)N(p), sv = Values.ToText(N(v));
			// The pattern is anchored only at its start, not at its end, and a pattern without a
			// leading % is tried at every position. So PATINDEX('abc', 'xabcd') gives 2 here,
			// while SQL Server matches the pattern against the whole string and gives 0.
			var re = new Regex("^" + LikeRegex(pat.StartsWith('%') ? pat.Substring(1) : pat, null).TrimStart('^'), RegexOptions.IgnoreCase | RegexOptions.Singleline);
			for (int i = 0; i < sv.Length || (i == 0 && sv.Length == 0); i++)
				if (re.IsMatch(sv.Substring(i))) return (object)(long)(i + 1);
			return 0L;
		}, true);
		c.CreateFunction("tsql_replace", (object v, object a, object b) =>
		{
			if (N(v) == null || N(a) == null || N(b) == null) return null;
			string sv = Values.ToText(N(v)), sa = Values.ToText(N(a));
			if (sa.Length == 0) return sv;
			return Regex.Replace(sv, Regex.Escape(sa), Values.ToText(N(b)).Replace("$", "$$"), RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
		}, true);
		c.CreateFunction("tsql_stuff", (object v, object st, object len, object rep) =>
		{
			if (N(v) == null || N(st) == null || N(len) == null) return null;
			string sv = Values.ToText(N(v)); long s0 = Values.ToLong(st), l = Values.ToLong(len);
			if (s0 < 1 || s0 > sv.Length || l < 0) return null;
			return sv.Substring(0, (int)s0 - 1) + (Values.ToText(N(rep)) ?? "") + sv.Substring((int)Math.Min(sv.Length, s0 - 1 + l));
		}, true);
		c.CreateFunction("tsql_upper", (object v) => N(v) == null ? null : Values.ToText(N(v)).ToUpperInvariant(), true);
		c.CreateFunction("tsql_lower", (object v) => N(v) == null ? null : Values.ToText(N(v)).ToLowerInvariant(), true);
		c.CreateFunction("tsql_reverse", (object v) => N(v) == null ? null : new string(Values.ToText(N(v)).Reverse().ToArray()), true);
		c.CreateFunction("tsql_replicate", (object v, object n) => N(v) == null || N(n) == null ? null : Values.ToLong(n) < 0 ? null : string.Concat(Enumerable.Repeat(Values.ToText(N(v)), (int)Values.ToLong(n))), true);
		// PadLeft leaves the number whole when it needs more characters than the length. SQL
		// Server's STR returns that many asterisks instead.
		c.CreateFunction("tsql_str", (object v) => N(v) == null ? null : Math.Round(Values.ToDouble(N(v))).ToString("0", Values.Inv).PadLeft(10), true);
		c.CreateFunction("tsql_str", (object v, long len) => N(v) == null ? null : Math.Round(Values.ToDouble(N(v))).ToString("0", Values.Inv).PadLeft((int)len), true);
		c.CreateFunction("tsql_str", (object v, long len, long dec) => N(v) == null ? null : Values.ToDouble(N(v)).ToString("F" + dec, Values.Inv).PadLeft((int)len), true);
		c.CreateFunction("tsql_concat_ws", (object[] a) => string.Join(Values.ToText(N(a[0])) ?? "", a.Skip(1).Where(x => N(x) != null).Select(x => Values.ToText(N(x)))), true);
		c.CreateFunction("tsql_round", (object v, object n) => Round(N(v), N(n), 0), true);
		c.CreateFunction("tsql_round", (object v, object n, object f) => Round(N(v), N(n), N(f) == null ? 0 : Values.ToLong(N(f))), true);
		c.CreateFunction("tsql_floor", (object v) => N(v) switch { null => null, long l => l, var x => (object)Math.Floor(Values.ToDouble(x)) }, true);
		c.CreateFunction("tsql_ceiling", (object v) => N(v) switch { null => null, long l => l, var x => (object)Math.Ceiling(Values.ToDouble(x)) }, true);
		c.CreateFunction("tsql_sign", (object v) => N(v) switch { null => null, long l => (long)Math.Sign(l), var x => (object)(double)Math.Sign(Values.ToDouble(x)) }, true);
		c.CreateFunction("tsql_power", (object v, object p) =>
		{
			if (N(v) == null || N(p) == null) return null;
			double r = Math.Pow(Values.ToDouble(N(v)), Values.ToDouble(N(p)));
			return N(v) is long ? (object)(long)r : r;
		}, true);
		c.CreateFunction("tsql_math", (string f, object v) =>
		{
			if (N(v) == null) return null;
			double d = Values.ToDouble(N(v));
			// A zero or negative argument gives NaN or infinity from Math here. SQL Server raises
			// an invalid floating point operation error for SQRT, LOG and LOG10 of such values.
			return (object)(f switch { "SQRT" => Math.Sqrt(d), "EXP" => Math.Exp(d), "LOG" => Math.Log(d), _ => Math.Log10(d) });
		}, true);
		c.CreateFunction("tsql_div", (object a, object b) =>
		{
			a = N(a); b = N(b);
			if (a == null || b == null) return null;
			if (a is string) a = Values.ToDouble(a); if (b is string) b = Values.ToDouble(b);
			if (b is long lb && lb == 0 || b is double db && db == 0) throw new SqlError(8134, 16, "Divide by zero error encountered.");
			if (a is long la && b is long lb2) return la / lb2;
			return (object)(Values.ToDouble(a) / Values.ToDouble(b));
		}, true);
		c.CreateFunction("tsql_add", (object a, object b) =>
		{
			a = N(a); b = N(b);
			if (a == null || b == null) return null;
			if (a is string sa && b is string sb) return sa + sb;
			if (a is long la && b is long lb) return la + lb;
			if (a is string && b is byte[] || a is byte[]) return Values.ToText(a) + Values.ToText(b);
			double r = Values.ToDouble(a) + Values.ToDouble(b);
			return (object)r;
		}, true);
		c.CreateFunction("tsql_xmlescape", (object v) => N(v) == null ? null : Values.ToText(N(v)).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\r", "&#x0D;"), true);
		c.CreateFunction("tsql_quotename", (object v) => N(v) == null ? null : "[" + Values.ToText(N(v)).Replace("]", "]]") + "]", true);
		c.CreateFunction("tsql_quotename", (object v, object q) => N(v) == null ? null : (Values.ToText(N(q)) == "'" ? "'" + Values.ToText(N(v)).Replace("'", "''") + "'" : "[" + Values.ToText(N(v)).Replace("]", "]]") + "]"), true);
		c.CreateFunction("tsql_format", (object v, object f) =>
		{
			if (N(v) == null || N(f) == null) return null;
			string fmt = Values.ToText(N(f));
			return N(v) switch { long l => l.ToString(fmt, Values.Inv), double d => d.ToString(fmt, Values.Inv), string sv when Values.LooksLikeDate(sv) => Values.ToDate(sv).ToString(fmt, Values.Inv), var x => Values.ToText(x) };
		}, true);
		// string.GetHashCode is randomized per process on .NET Core, so CHECKSUM values here
		// change from run to run and do not match SQL Server's CHECKSUM.
		c.CreateFunction("tsql_checksum", (object[] a) => (long)string.Join("|", a.Select(x => Values.ToText(N(x))?.ToUpperInvariant())).GetHashCode(), true);
		c.CreateFunction("tsql_object_name", (object id) => N(id) == null ? null : (Session.Current ?? s).ObjectName(Values.ToLong(N(id))), false);
		c.CreateFunction("tsql_objectproperty", (object id, object p) => N(id) == null || N(p) == null ? null : (Session.Current ?? s).ObjectProperty(Values.ToLong(N(id)), Values.ToText(N(p))), false);
		c.CreateFunction("tsql_nextid", (string table) => (Session.Current ?? s).NextIdentity(table), false);
		c.CreateFunction("tsql_udf", (object[] a) => (Session.Current ?? s).CallScalarFunction((string)a[0], a.Skip(1).Select(N).ToArray()), false);
	}

	static object CharIndex(object f, object v, long start)
	{
		if (f == null || v == null) return null;
		string sf = Values.ToText(f), sv = Values.ToText(v);
		if (start < 1) start = 1;
		if (start > sv.Length + 1) return 0L;
		if (sf.Length == 0) return 0L;
		int i = Polish.IndexOf(sv, sf, (int)start - 1, CI);
		return (long)(i + 1);
	}

	static object Round(object v, object n, long trunc)
	{
		if (v == null || n == null) return null;
		int digits = (int)Values.ToLong(n);
		if (v is long l)
		{
			if (digits >= 0) return l;
			long p = (long)Math.Pow(10, -digits);
			return trunc != 0 ? l / p * p : (long)Math.Round((decimal)l / p, MidpointRounding.AwayFromZero) * p;
		}
		decimal m = Values.ToDecimal(v);
		if (digits >= 0)
		{
			decimal r = trunc != 0 ? Math.Truncate(m * Pow10(digits)) / Pow10(digits) : Math.Round(m, Math.Min(digits, 28), MidpointRounding.AwayFromZero);
			return (double)r;
		}
		decimal pp = Pow10(-digits);
		return (double)((trunc != 0 ? Math.Truncate(m / pp) : Math.Round(m / pp, MidpointRounding.AwayFromZero)) * pp);
	}

	static decimal Pow10(int n) { decimal r = 1; for (int i = 0; i < n; i++) r *= 10; return r; }

	static readonly Dictionary<string, Regex> likeCache = new();

	static object Like(object p, object v, string esc)
	{
		if (p == null || v == null) return null;
		string pat = Values.ToText(p), sv = Values.ToText(v);
		Regex re;
		lock (likeCache)
		{
			string key = pat + "\0" + esc;
			if (!likeCache.TryGetValue(key, out re))
			{
				re = new Regex(LikeRegex(pat, esc) + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
				if (likeCache.Count > 5000) likeCache.Clear();
				likeCache[key] = re;
			}
		}
		return re.IsMatch(sv) || re.IsMatch(sv.TrimEnd(' ')) ? 1L : 0L;
	}

	static string LikeRegex(string pat, string esc)
	{
		var sb = new StringBuilder("^");
		for (int i = 0; i < pat.Length; i++)
		{
			char ch = pat[i];
			if (esc != null && esc.Length > 0 && ch == esc[0] && i + 1 < pat.Length) { sb.Append(Regex.Escape(pat[++i].ToString())); continue; }
			switch (ch)
			{
				case '%': sb.Append(".*"); break;
				case '_': sb.Append('.'); break;
				case '[':
					{
						int end = pat.IndexOf(']', i + 1);
						if (end < 0) { sb.Append("\\["); break; }
						string set = pat.Substring(i + 1, end - i - 1);
						bool neg = set.StartsWith('^');
						if (neg) set = set.Substring(1);
						sb.Append('[').Append(neg ? "^" : "").Append(set.Replace("\\", "\\\\").Replace("[", "\\[")).Append(']');
						i = end;
						break;
					}
				default: sb.Append(Regex.Escape(ch.ToString())); break;
			}
		}
		return sb.ToString();
	}

	static string Part(string p) => p switch
	{
		"yy" or "yyyy" => "year", "qq" or "q" => "quarter", "mm" or "m" => "month", "dy" or "y" => "dayofyear", "dd" or "d" => "day",
		"wk" or "ww" => "week", "dw" or "w" => "weekday", "hh" => "hour", "mi" or "n" => "minute", "ss" or "s" => "second", "ms" => "millisecond",
		"isowk" or "isoww" => "iso_week", _ => p
	};

	public static DateTime DateAdd(string part, double n, DateTime d)
	{
		int k = (int)Math.Truncate(n);
		return Part(part) switch
		{
			"year" => d.AddYears(k), "quarter" => d.AddMonths(3 * k), "month" => d.AddMonths(k),
			"day" or "dayofyear" or "weekday" => d.AddDays(k), "week" => d.AddDays(7 * k), "hour" => d.AddHours(k),
			"minute" => d.AddMinutes(k), "second" => d.AddSeconds(k), "millisecond" => d.AddMilliseconds(k),
			_ => throw new SqlError(155, 15, $"'{part}' is not a recognized dateadd option.")
		};
	}

	public static long DateDiff(string part, DateTime a, DateTime b)
	{
		switch (Part(part))
		{
			case "year": return b.Year - a.Year;
			case "quarter": return (b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3;
			case "month": return (b.Year - a.Year) * 12 + b.Month - a.Month;
			case "day": case "dayofyear": case "weekday": return (long)(b.Date - a.Date).TotalDays;
			case "week": return (long)Math.Floor((b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).TotalDays / 7);
			case "hour": return (Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour;
			case "minute": return (Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute;
			case "second": return (Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond;
			case "millisecond": return (Trunc(b, TimeSpan.TicksPerMillisecond) - Trunc(a, TimeSpan.TicksPerMillisecond)) / TimeSpan.TicksPerMillisecond;
			default: throw new SqlError(155, 15, $"'{part}' is not a recognized datediff option.");
		}
	}

	static long Trunc(DateTime d, long unit) => d.Ticks / unit * unit;

	public static long DatePart(string part, DateTime d, int dateFirst)
	{
		switch (Part(part))
		{
			case "year": return d.Year;
			case "quarter": return (d.Month - 1) / 3 + 1;
			case "month": return d.Month;
			case "dayofyear": return d.DayOfYear;
			case "day": return d.Day;
			// The week number always counts weeks from Sunday here and ignores dateFirst. SQL
			// Server's DATEPART(week) follows SET DATEFIRST.
			case "week": return (d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1;
			case "iso_week": return ISOWeek.GetWeekOfYear(d);
			case "weekday": return ((int)d.DayOfWeek - (dateFirst % 7) + 7) % 7 + 1;
			case "hour": return d.Hour;
			case "minute": return d.Minute;
			case "second": return d.Second;
			case "millisecond": return d.Millisecond;
			default: throw new SqlError(155, 15, $"'{part}' is not a recognized datepart option.");
		}
	}

	static string DateName(string part, DateTime d) => Part(part) switch
	{
		"month" => d.ToString("MMMM", Values.Inv), "weekday" => d.ToString("dddd", Values.Inv),
		_ => DatePart(part, d, 7).ToString(Values.Inv)
	};
}
