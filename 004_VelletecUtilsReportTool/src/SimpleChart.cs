/*
 * Keeps a chart's settings as XML and turns them back into a chart object. ReadXml parses stored
 * text with XmlSerializer, WriteXml produces that text, and GetChart builds a chart control that
 * carries the title.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

namespace Velletec.Utils.ReportTool
{
	/// <summary>
	/// Szablon wykresu: zapisywany jako XML w prezentacji raportu, z którego powstaje kontrolka wykresu.
	/// </summary>
	[XmlRoot("chart")]
	public class SimpleChart
	{
		public SimpleChart()
		{
		}

		/// <summary>
		/// Only Title is copied from the parsed object into this instance.
		/// </summary>
		public SimpleChart(string xml)
		{
			Title = ReadXml(xml).Title;
		}

		[DisplayName("Tytuł")]
		[Category("Wykres")]
		[XmlAttribute]
		public string Title { get; set; }

		public dotnetCHARTING.WinForms.Chart GetChart()
		{
			dotnetCHARTING.WinForms.Chart chart = new dotnetCHARTING.WinForms.Chart();
			chart.Title = Title;
			return chart;
		}

		public static SimpleChart ReadXml(string xml)
		{
			// Null or empty text gives a default chart instead of a parse error.
			if (string.IsNullOrEmpty(xml))
				return new SimpleChart();
			using (StringReader reader = new StringReader(xml))
				return (SimpleChart)new XmlSerializer(typeof(SimpleChart)).Deserialize(reader);
		}

		public string WriteXml()
		{
			using (StringWriter writer = new StringWriter())
			{
				new XmlSerializer(typeof(SimpleChart)).Serialize(writer, this);
				return writer.ToString();
			}
		}
	}
}
