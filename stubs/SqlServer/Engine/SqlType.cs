// Stand-in for SQL Server: the T-SQL data types of columns, variables and parameters.
using System.Globalization;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn.Engine;

public sealed class SqlType
{
	public readonly string Name;   // lower case T-SQL name
	public readonly int Length;    // chars (n/char types) or bytes; -1 = max
	public readonly byte Precision, Scale;

	public SqlType(string name, int length = 0, byte precision = 0, byte scale = 0)
	{
		Name = name.ToLowerInvariant(); Length = length; Precision = precision; Scale = scale;
		if (Name == "numeric" || Name == "decimal") { if (Precision == 0) Precision = 18; }
	}

	public static readonly SqlType Int = new("int"), BigInt = new("bigint"), SmallInt = new("smallint"), TinyInt = new("tinyint"),
		Bit = new("bit"), Float = new("float"), Real = new("real"), Money = new("money"), DateTime = new("datetime"), Date = new("date"),
		Guid = new("uniqueidentifier"), NVarCharMax = new("nvarchar", -1), VarCharMax = new("varchar", -1), VarBinaryMax = new("varbinary", -1),
		NText = new("ntext", -1), Text = new("text", -1), Image = new("image", -1), Decimal380 = new("numeric", 0, 38, 0),
		SysName = new("nvarchar", 128), NVarChar4000 = new("nvarchar", 4000);

	public bool IsString => Name is "nvarchar" or "varchar" or "nchar" or "char" or "ntext" or "text" or "xml" or "sysname";
	public bool IsUnicode => Name is "nvarchar" or "nchar" or "ntext" or "xml" or "sysname";
	public bool IsInteger => Name is "int" or "bigint" or "smallint" or "tinyint" or "bit";
	public bool IsExactNumeric => IsInteger || Name is "decimal" or "numeric" or "money" or "smallmoney";
	public bool IsNumeric => IsExactNumeric || Name is "float" or "real";
	public bool IsDate => Name is "datetime" or "smalldatetime" or "date" or "datetime2" or "datetimeoffset" or "time";
	public bool IsBinary => Name is "varbinary" or "binary" or "image" or "timestamp" or "rowversion";
	public bool IsMax => Length == -1 || Name is "ntext" or "text" or "image" or "xml";

	// Data type precedence (higher wins in an expression of two types).
	public int Precedence => Name switch
	{
		"datetimeoffset" => 30, "datetime2" => 29, "datetime" => 28, "smalldatetime" => 27, "date" => 26, "time" => 25,
		"float" => 24, "real" => 23, "decimal" or "numeric" => 22, "money" => 21, "smallmoney" => 20, "bigint" => 19, "int" => 18,
		"smallint" => 17, "tinyint" => 16, "bit" => 15, "ntext" => 14, "text" => 13, "image" => 12, "timestamp" => 11,
		"uniqueidentifier" => 10, "nvarchar" or "sysname" => 9, "nchar" => 8, "varchar" => 7, "char" => 6, "varbinary" => 5, "binary" => 4,
		_ => 0
	};

	public static SqlType Higher(SqlType a, SqlType b)
	{
		if (a == null) return b; if (b == null) return a;
		if (a.IsString && b.IsString)
		{
			bool uni = a.IsUnicode || b.IsUnicode;
			if (a.IsMax || b.IsMax) return uni ? NVarCharMax : VarCharMax;
			return new SqlType(uni ? "nvarchar" : "varchar", Math.Max(a.Length, b.Length));
		}
		if ((a.Name is "decimal" or "numeric") && (b.Name is "decimal" or "numeric"))
		{
			int s = Math.Max(a.Scale, b.Scale), ip = Math.Max(a.Precision - a.Scale, b.Precision - b.Scale);
			// Precision is capped at 38 with the scale kept, so (38,10) with (38,30) gives (38,30)
			// and room for only 8 integer digits; SQL Server instead lowers the scale to keep
			// integer digits.
			return new SqlType("numeric", 0, (byte)Math.Min(38, ip + s), (byte)s);
		}
		// Types the Precedence switch leaves out, among them xml and sql_variant, rank 0 here,
		// below binary, whereas SQL Server ranks both above datetimeoffset.
		return a.Precedence >= b.Precedence ? a : b;
	}

	/// <summary>Declared type as kept in SQLite (max written as -1, which SQLite's type grammar accepts).</summary>
	public string ToDeclared()
	{
		if (Name is "decimal" or "numeric") return $"{Name}({Precision},{Scale})";
		if (Name is "nvarchar" or "varchar" or "nchar" or "char" or "varbinary" or "binary") return $"{Name}({Length})";
		return Name;
	}

	public override string ToString()
	{
		if (Name is "decimal" or "numeric") return $"{Name}({Precision},{Scale})";
		if (Name is "nvarchar" or "varchar" or "nchar" or "char" or "varbinary" or "binary") return Length == -1 ? $"{Name}(max)" : $"{Name}({Length})";
		return Name;
	}

	public static SqlType Parse(string declared)
	{
		if (string.IsNullOrWhiteSpace(declared)) return null;
		string s = declared.Trim().ToLowerInvariant();
		string name = s; var args = new List<int>();
		int p = s.IndexOf('(');
		if (p >= 0)
		{
			name = s.Substring(0, p).Trim();
			foreach (var a in s.Substring(p + 1).TrimEnd(')', ' ').Split(','))
				args.Add(a.Trim() == "max" ? -1 : int.Parse(a.Trim(), CultureInfo.InvariantCulture));
		}
		return Make(name, args);
	}

	public static SqlType Make(string name, List<int> args)
	{
		name = name.ToLowerInvariant();
		switch (name)
		{
			case "sysname": return SysName;
			case "decimal": case "numeric":
				return new SqlType(name, 0, (byte)(args.Count > 0 ? args[0] : 18), (byte)(args.Count > 1 ? args[1] : 0));
			case "nvarchar": case "varchar": case "nchar": case "char": case "varbinary": case "binary":
				return new SqlType(name, args.Count > 0 ? args[0] : (name is "varbinary" or "binary" ? 1 : 1));
			case "ntext": case "text": case "image": case "xml": return new SqlType(name, -1);
			case "rowversion": return new SqlType("timestamp");
			case "integer": return Int;
			case "double precision": return Float;
			case "float": return args.Count > 0 && args[0] <= 24 ? Real : Float;
			default: return new SqlType(name);
		}
	}

	public static SqlType From(DataTypeReference dt)
	{
		if (dt is SqlDataTypeReference s)
		{
			var args = s.Parameters.Select(l => l is MaxLiteral || l.Value.Equals("max", StringComparison.OrdinalIgnoreCase) ? -1 : int.Parse(l.Value, CultureInfo.InvariantCulture)).ToList();
			string name = s.SqlDataTypeOption switch
			{
				SqlDataTypeOption.NVarChar => "nvarchar", SqlDataTypeOption.VarChar => "varchar", SqlDataTypeOption.NChar => "nchar",
				SqlDataTypeOption.Char => "char", SqlDataTypeOption.VarBinary => "varbinary", SqlDataTypeOption.Binary => "binary",
				SqlDataTypeOption.UniqueIdentifier => "uniqueidentifier", SqlDataTypeOption.DateTime => "datetime",
				SqlDataTypeOption.SmallDateTime => "smalldatetime", SqlDataTypeOption.DateTime2 => "datetime2",
				SqlDataTypeOption.DateTimeOffset => "datetimeoffset", SqlDataTypeOption.Date => "date", SqlDataTypeOption.Time => "time",
				SqlDataTypeOption.Int => "int", SqlDataTypeOption.BigInt => "bigint", SqlDataTypeOption.SmallInt => "smallint",
				SqlDataTypeOption.TinyInt => "tinyint", SqlDataTypeOption.Bit => "bit", SqlDataTypeOption.Decimal => "decimal",
				SqlDataTypeOption.Numeric => "numeric", SqlDataTypeOption.Money => "money", SqlDataTypeOption.SmallMoney => "smallmoney",
				SqlDataTypeOption.Float => "float", SqlDataTypeOption.Real => "real", SqlDataTypeOption.NText => "ntext",
				SqlDataTypeOption.Text => "text", SqlDataTypeOption.Image => "image", SqlDataTypeOption.Timestamp => "timestamp",
				SqlDataTypeOption.Rowversion => "timestamp", SqlDataTypeOption.Sql_Variant => "sql_variant",
				_ => s.SqlDataTypeOption.ToString().ToLowerInvariant()
			};
			// A character or binary type written without a length always gets 1 here, as in a SQL
			// Server declaration; SQL Server gives 30 in CAST and CONVERT.
			if (args.Count == 0 && name is "nvarchar" or "varchar" or "nchar" or "char" or "varbinary" or "binary") args.Add(1);
			return Make(name, args);
		}
		if (dt is XmlDataTypeReference) return new SqlType("xml", -1);
		if (dt is UserDataTypeReference u)
		{
			var args = u.Parameters.Select(l => l is MaxLiteral ? -1 : int.Parse(l.Value, CultureInfo.InvariantCulture)).ToList();
			return Make(u.Name.BaseIdentifier.Value, args);
		}
		throw new SqlError(2715, 16, "Column, parameter, or variable: cannot find data type " + dt.GetType().Name + ".");
	}
}
