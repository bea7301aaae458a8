// Replaces the Flex.Export.Dbf column attributes: a record property's DBF column name, type, width and decimals.
using System;

namespace Flex.Export.Dbf
{
	/// <summary>
	/// A DBF column of a record property: name (at most 10 characters), type letter, width, decimals.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
	public abstract class ExportAsColumnAttribute : Attribute
	{
		protected ExportAsColumnAttribute(string columnName, char columnType, byte length, byte decimals)
		{
			ColumnName = columnName;
			ColumnType = columnType;
			Length = length;
			Decimals = decimals;
		}

		public string ColumnName { get; private set; }

		public char ColumnType { get; private set; }

		public byte Length { get; private set; }

		public byte Decimals { get; private set; }
	}

	public class ExportAsCharacterColumnAttribute : ExportAsColumnAttribute
	{
		public ExportAsCharacterColumnAttribute(string columnName, byte length)
			: base(columnName, 'C', length, 0)
		{
		}
	}

	public class ExportAsNumericColumnAttribute : ExportAsColumnAttribute
	{
		public ExportAsNumericColumnAttribute(string columnName, byte length, byte decimals)
			: base(columnName, 'N', length, decimals)
		{
		}
	}

	public class ExportAsDateColumnAttribute : ExportAsColumnAttribute
	{
		public ExportAsDateColumnAttribute(string columnName)
			: base(columnName, 'D', 8, 0)
		{
		}
	}
}

namespace Flex.Summarizers.Databases
{
	internal static class NamespaceMarker { }
}

namespace Flex.Summarizers.Databases.SegmentWorkers
{
	internal static class NamespaceMarker { }
}
