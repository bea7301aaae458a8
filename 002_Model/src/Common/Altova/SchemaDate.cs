/*
 * Four read-only wrappers parse XML Schema date, dateTime, time and duration text with XmlConvert
 * after trimming, and write it back in fixed formats. Each constructor trims and parses without
 * checking, so null or malformed input throws.
 */
using System;
using System.Globalization;
using System.Xml;

namespace Model.Common.Altova
{
	/// <summary>
	/// Data xs:date (rrrr-mm-dd, także z częścią czasu albo strefą, które są pomijane).
	/// </summary>
	public class SchemaDate
	{
		private readonly DateTime myValue;

		public SchemaDate(string newValue)
		{
			// .Date drops any time of day, keeping only the calendar day.
			myValue = XmlConvert.ToDateTime(newValue.Trim(), XmlDateTimeSerializationMode.Unspecified).Date;
		}

		public DateTime Value
		{
			get { return myValue; }
		}

		public override string ToString()
		{
			return myValue.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
		}
	}

	public class SchemaDateTime
	{
		private readonly DateTime myValue;

		public SchemaDateTime(string newValue)
		{
			// RoundtripKind keeps a Z or an offset as the DateTime kind, so ToString writes the
			// same kind back.
			myValue = XmlConvert.ToDateTime(newValue.Trim(), XmlDateTimeSerializationMode.RoundtripKind);
		}

		public DateTime Value
		{
			get { return myValue; }
		}

		public override string ToString()
		{
			return XmlConvert.ToString(myValue, XmlDateTimeSerializationMode.RoundtripKind);
		}
	}

	public class SchemaTime
	{
		private readonly TimeSpan myValue;

		public SchemaTime(string newValue)
		{
			// The time is parsed by prefixing a fixed date to form dateTime text, and only
			// TimeOfDay is kept.
			myValue = XmlConvert.ToDateTime("0001-01-01T" + newValue.Trim(), XmlDateTimeSerializationMode.Unspecified).TimeOfDay;
		}

		public TimeSpan Value
		{
			get { return myValue; }
		}

		public override string ToString()
		{
			// The ticks become a DateTime on the first day, so HH:mm:ss formatting drops
			// fractional seconds.
			return new DateTime(myValue.Ticks).ToString("HH:mm:ss", CultureInfo.InvariantCulture);
		}
	}

	public class SchemaDuration
	{
		private readonly TimeSpan myValue;

		public SchemaDuration(string newValue)
		{
			myValue = XmlConvert.ToTimeSpan(newValue.Trim());
		}

		public TimeSpan Value
		{
			get { return myValue; }
		}

		public override string ToString()
		{
			return XmlConvert.ToString(myValue);
		}
	}
}
