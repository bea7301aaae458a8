/*
 * Wraps an int with a null flag; text is trimmed and parsed with XmlConvert, a null string gives
 * the null state, and ToString writes an empty string for that state.
 */
using System;
using System.Xml;

namespace Model.Common.Altova
{
	public class SchemaInt
	{
		private int myValue;
		private bool isNull;

		public SchemaInt()
		{
			isNull = true;
		}

		public SchemaInt(int newValue)
		{
			myValue = newValue;
		}

		public SchemaInt(string newValue)
		{
			isNull = newValue == null;
			// Non-numeric or out-of-range text throws from XmlConvert.ToInt32.
			if (!isNull)
				myValue = XmlConvert.ToInt32(newValue.Trim());
		}

		public int Value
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
