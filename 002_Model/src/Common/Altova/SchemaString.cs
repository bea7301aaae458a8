/*
 * Holds element text with a null flag; a null input stores an empty string and sets the flag
 * instead of keeping null.
 */
using System;

namespace Model.Common.Altova
{
	/// <summary>
	/// Wartość tekstowa elementu; obiekt utworzony bez wartości jest pusty (IsNull) i nie jest
	/// zapisywany.
	/// </summary>
	public class SchemaString
	{
		public string myValue;
		protected bool isNull;

		public SchemaString()
		{
			myValue = string.Empty;
			isNull = true;
		}

		public SchemaString(string newValue)
		{
			myValue = newValue ?? string.Empty;
			isNull = newValue == null;
		}

		public SchemaString(SchemaString newValue)
		{
			myValue = newValue.myValue;
			isNull = newValue.isNull;
		}

		public string Value
		{
			get { return myValue; }
			set
			{
				// Assigning null empties the text and marks the value null; any other string, even
				// an empty one, clears the flag.
				myValue = value ?? string.Empty;
				isNull = value == null;
			}
		}

		public bool IsNull()
		{
			return isNull;
		}

		public SchemaDate DateValue()
		{
			// Parses the stored text as an xs:date; empty or malformed text throws.
			return new SchemaDate(myValue);
		}

		public override string ToString()
		{
			return myValue;
		}
	}
}
