/*
 * Wraps a long with a null flag; text is trimmed and parsed with XmlConvert, a null string gives
 * the null state, and ToString writes an empty string for that state.
 */
using System;
using System.Xml;

namespace Model.Common.Altova
{
	public class SchemaLong
	{
		private long myValue;
		private bool isNull;

		public SchemaLong()
		{
			isNull = true;
		}

		public SchemaLong(long newValue)
		{
			myValue = newValue;
		}

		public SchemaLong(string newValue)
		{
			isNull = newValue == null;
			if (!isNull)
				myValue = XmlConvert.ToInt64(newValue.Trim());
		}

		public long Value
		{
			get { return myValue; }
			set
			{
				myValue = value;
				isNull = false;
			}
		}

		public bool IsNull()
		{
			return isNull;
		}

		public override string ToString()
		{
			return isNull ? string.Empty : XmlConvert.ToString(myValue);
		}
	}
}
