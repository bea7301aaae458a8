// Replaces PerpetuumSoft.Reporting (PerpetuumSoft SharpShooter Reports.WinForms): the report document and its pages.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace PerpetuumSoft.Reporting.DOM
{
	public enum PageOrientation
	{
		Portrait,
		Landscape
	}

	public class Page
	{
		public string Name { get; set; }
		public PageOrientation Orientation { get; set; }
	}

	/// <summary>
	/// A report template as stored (root element Document, Page elements with an Orientation) and, once rendered, the report with its data tables.
	/// </summary>
	public class Document : IXmlSerializable
	{
		public string Name { get; set; }
		public string Title { get; set; }
		public List<Page> Pages { get; } = new List<Page>();

		/// <summary>The data of a rendered document, one table a data source table.</summary>
		internal List<DataTable> Tables { get; } = new List<DataTable>();

		internal ReportStandIn.ReportContent Content
		{
			get
			{
				var content = new ReportStandIn.ReportContent { Title = Title ?? Name ?? "" };
				content.Landscape = Pages.Count > 0 && Pages[0].Orientation == PageOrientation.Landscape;
				content.Tables.AddRange(Tables);
				return content;
			}
		}

		internal Document Render(IEnumerable<DataTable> tables)
		{
			var result = new Document { Name = Name, Title = Title };
			result.Pages.AddRange(Pages);
			result.Tables.AddRange(tables);
			return result;
		}

		XmlSchema IXmlSerializable.GetSchema()
		{
			return null;
		}

		public void ReadXml(XmlReader reader)
		{
			var root = (XmlElement)new XmlDocument().ReadNode(reader);
			Name = root.GetAttribute("Name");
			Title = root.GetAttribute("Title");
			foreach (XmlElement pageElement in root.GetElementsByTagName("Page"))
			{
				var page = new Page { Name = pageElement.GetAttribute("Name") };
				PageOrientation orientation;
				if (Enum.TryParse(pageElement.GetAttribute("Orientation"), out orientation))
					page.Orientation = orientation;
				Pages.Add(page);
			}
		}

		public void WriteXml(XmlWriter writer)
		{
			writer.WriteAttributeString("Name", Name ?? "");
			writer.WriteAttributeString("Title", Title ?? "");
			foreach (var page in Pages)
			{
				writer.WriteStartElement("Page");
				writer.WriteAttributeString("Name", page.Name ?? "");
				writer.WriteAttributeString("Orientation", page.Orientation.ToString());
				writer.WriteEndElement();
			}
		}
	}
}
