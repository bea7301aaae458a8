// Replaces NineRays.Reporting (9Rays SharpShooter Reports): the report document, its pages and named controls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace NineRays.Reporting.DOM
{
	public enum PageOrientation
	{
		Portrait,
		Landscape
	}

	public class ReportControl
	{
		public string Name { get; set; }
		public string Text { get; set; }
		public bool Visible { get; set; } = true;
	}

	public class TextBox : ReportControl
	{
	}

	public class Page
	{
		public string Name { get; set; }
		public PageOrientation Orientation { get; set; }
		public List<ReportControl> Controls { get; } = new List<ReportControl>();
	}

	/// <summary>
	/// A report template as stored (root element Document, Page elements with an Orientation, controls named by a
	/// Name attribute) and, once rendered, the report with its data tables.
	/// </summary>
	public class Document : IXmlSerializable
	{
		public string Name { get; set; }
		public string Title { get; set; }
		public List<Page> Pages { get; } = new List<Page>();

		/// <summary>The data of a rendered document, one table a data source table.</summary>
		internal List<DataTable> Tables { get; } = new List<DataTable>();

		public ReportControl ControlByName(string name)
		{
			return Pages.SelectMany(p => p.Controls).FirstOrDefault(c => c.Name == name);
		}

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
				foreach (XmlElement element in pageElement.SelectNodes(".//*[@Name]"))
				{
					ReportControl control = element.LocalName == "TextBox" ? new TextBox() : new ReportControl();
					control.Name = element.GetAttribute("Name");
					control.Text = element.GetAttribute("Text");
					page.Controls.Add(control);
				}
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
				foreach (var control in page.Controls)
				{
					writer.WriteStartElement(control is TextBox ? "TextBox" : "Control");
					writer.WriteAttributeString("Name", control.Name ?? "");
					writer.WriteAttributeString("Text", control.Text ?? "");
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
			}
		}
	}
}
