/*
 * Holds raw bytes and converts them to and from base64 text; a null array is the empty state and
 * is written as an empty string.
 */
using System;

namespace Model.Common.Altova
{
	/// <summary>
	/// Dane binarne zapisane w XML jako base64.
	/// </summary>
	public class SchemaBase64Binary
	{
		private byte[] myValue;

		public SchemaBase64Binary(byte[] newValue)
		{
			myValue = newValue;
		}

		public SchemaBase64Binary(string newValue)
		{
			// Surrounding whitespace is trimmed before decoding; malformed text makes
			// Convert.FromBase64String throw FormatException.
			myValue = newValue == null ? null : Convert.FromBase64String(newValue.Trim());
		}

		public byte[] Value
		{
			get { return myValue; }
			set { myValue = value; }
		}

		public bool IsNull()
		{
			return myValue == null;
		}

		public override string ToString()
		{
			return myValue == null ? string.Empty : Convert.ToBase64String(myValue);
		}
	}
}
