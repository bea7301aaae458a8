/*
 * Wraps a boolean with a separate null flag, so an absent value stays distinct from false; parsing
 * and writing use XmlConvert, which writes lower-case true or false.
 */
using System;
using System.Xml;

namespace Model.Common.Altova
{
	/// <summary>
	/// Wartość xs:boolean: "true"/"false" albo "1"/"0".
	/// </summary>
	public class SchemaBoolean
	{
		private bool myValue;
		private bool isNull;

		public SchemaBoolean()
		{
			isNull = true;
		}

		public SchemaBoolean(bool newValue)
		{
			myValue = newValue;
		}

		public SchemaBoolean(string newValue)
		{
			// Only a null string gives the null state; any other text must parse, so an empty
			// string throws.
			isNull = newValue == null;
			if (!isNull)
				myValue = XmlConvert.ToBoolean(newValue.Trim());
		}

		public bool Value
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
