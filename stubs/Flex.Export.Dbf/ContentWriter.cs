// Replaces Flex.Export.Dbf's content writer: the field descriptors and the field text of dBASE III records.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using Flex.Export.Dbf.Interface;

namespace Flex.Export.Dbf.Interface
{
	/// <summary>
	/// Options of the field names written to the header; names are cut to 10 characters.
	/// </summary>
	public class NamingParameters
	{
	}
}

namespace Flex.Export.Dbf.Writers
{
	/// <summary>
	/// The columns of a record type (its properties that carry an ExportAs...Column attribute) and
	/// their text in a record: C left aligned and cut to width, N right aligned with its decimals
	/// (asterisks when it does not fit), D as yyyyMMdd; empty values are spaces.
	/// </summary>
	public class ContentWriter
	{
		private readonly List<KeyValuePair<PropertyInfo, ExportAsColumnAttribute>> _fields = new List<KeyValuePair<PropertyInfo, ExportAsColumnAttribute>>();

		public ContentWriter(Type recordType)
		{
			foreach (PropertyInfo property in recordType.GetProperties(BindingFlags.Instance | BindingFlags.Public))
			{
				ExportAsColumnAttribute column = (ExportAsColumnAttribute)Attribute.GetCustomAttribute(property, typeof(ExportAsColumnAttribute), true);
				if (column != null)
					_fields.Add(new KeyValuePair<PropertyInfo, ExportAsColumnAttribute>(property, column));
			}
		}

		public int FieldCount
		{
			get { return _fields.Count; }
		}

		public int FieldTotalLength
		{
			get
			{
				int total = 0;
				foreach (KeyValuePair<PropertyInfo, ExportAsColumnAttribute> field in _fields)
					total += field.Value.Length;
				return total;
			}
		}

		/// <summary>
		/// One 32-byte descriptor a field: name (11 bytes, zero padded), type, data address, width,
		/// decimals, 14 reserved bytes.
		/// </summary>
		public void WriteHeader(Stream toStream, int firstFieldOffset, NamingParameters naming)
		{
			BinaryWriter writer = new BinaryWriter(toStream);
			int offset = firstFieldOffset;
			foreach (KeyValuePair<PropertyInfo, ExportAsColumnAttribute> field in _fields)
			{
				ExportAsColumnAttribute column = field.Value;
				byte[] name = new byte[11];
				string columnName = column.ColumnName.Length > 10 ? column.ColumnName.Substring(0, 10) : column.ColumnName;
				Encoding.ASCII.GetBytes(columnName.ToUpperInvariant(), 0, columnName.Length, name, 0);
				writer.Write(name);
				writer.Write((byte)column.ColumnType);
				writer.Write(offset);
				writer.Write(column.Length);
				writer.Write(column.Decimals);
				writer.Write(new byte[14]);
				offset += column.Length;
			}
			writer.Flush();
		}

		/// <summary>
		/// The fields of one record (without the deletion mark).
		/// </summary>
		public void WriteValue(object record, TextWriter writer)
		{
			foreach (KeyValuePair<PropertyInfo, ExportAsColumnAttribute> field in _fields)
				writer.Write(FieldText(field.Key.GetValue(record, null), field.Value));
		}

		public static string FieldText(object value, ExportAsColumnAttribute column)
		{
			int length = column.Length;
			if (value == null || value == DBNull.Value)
				return new string(' ', length);
			string text;
			switch (column.ColumnType)
			{
				case 'N':
					text = Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToString("F" + column.Decimals, CultureInfo.InvariantCulture);
					return text.Length > length ? new string('*', length) : text.PadLeft(length);
				case 'D':
					DateTime date = Convert.ToDateTime(value, CultureInfo.InvariantCulture);
					return date == DateTime.MinValue ? new string(' ', length) : date.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
				default:
					text = Convert.ToString(value, CultureInfo.InvariantCulture);
					return text.Length > length ? text.Substring(0, length) : text.PadRight(length);
			}
		}
	}
}
