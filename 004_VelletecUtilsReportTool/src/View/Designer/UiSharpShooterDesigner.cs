/*
 * Makes and checks templates for the SharpShooter engine read by XmlSerializationManager.
 * UpdateSave can also hand a template over in the Dokument2 engine's form, rebuilding its document
 * page by page.
 */
using System.Data;
using System.IO;
using System.Xml;

namespace Velletec.Utils.ReportTool.View.Designer
{
	/// <summary>
	/// Szablon dokumentu (NineRays SharpShooter).
	/// </summary>
	public class UiSharpShooterDesigner : UiTemplateDesigner
	{
		protected override string CreateTemplate(DataSet dataSource)
		{
			return "<Document Name=\"Raport\" Title=\"\">\r\n  <Page Name=\"Page1\" Orientation=\"Portrait\" />\r\n</Document>";
		}

		protected override void Check(byte[] template)
		{
			using (MemoryStream stream = new MemoryStream(template))
				new NineRays.Basics.Serialization.XmlSerializationManager().DeSerialize(stream);
		}

		/// <summary>
		/// The template; converted for the newer engine (Dokument2) when the report is converted.
		/// </summary>
		public byte[] UpdateSave(bool updateReport)
		{
			// Save checks the template first and throws ApplicationException when the template
			// cannot be read.
			byte[] template = Save();
			if (!updateReport)
				return template;
			NineRays.Reporting.DOM.Document old;
			using (MemoryStream stream = new MemoryStream(template))
				old = (NineRays.Reporting.DOM.Document)new NineRays.Basics.Serialization.XmlSerializationManager().DeSerialize(stream);
			// Only the name, the title and each page's name and orientation are carried over.
			PerpetuumSoft.Reporting.DOM.Document converted = new PerpetuumSoft.Reporting.DOM.Document();
			converted.Name = old.Name;
			converted.Title = old.Title;
			// Orientation passes by its integer value, so each old orientation becomes the new
			// value with the same number.
			foreach (NineRays.Reporting.DOM.Page page in old.Pages)
				converted.Pages.Add(new PerpetuumSoft.Reporting.DOM.Page { Name = page.Name, Orientation = (PerpetuumSoft.Reporting.DOM.PageOrientation)(int)page.Orientation });
			using (MemoryStream stream = new MemoryStream())
			{
				using (XmlWriter writer = XmlWriter.Create(stream))
				{
					// The converted document's XML is written inside a Document element.
					writer.WriteStartElement("Document");
					converted.WriteXml(writer);
					writer.WriteEndElement();
				}
				return stream.ToArray();
			}
		}
	}
}
