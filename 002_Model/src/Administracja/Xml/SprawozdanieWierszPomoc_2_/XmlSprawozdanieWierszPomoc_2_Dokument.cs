/*
 * Loads and saves report-row help XML as strings in memory, with no namespace declarations.
 */
using System.IO;
using System.Xml;
using Model.Common.Altova;

namespace Model.Administracja.Xml.SprawozdanieWierszPomoc_2_
{
	/// <summary>
	/// Dokument pomocy do wiersza sprawozdania, przechowywany jako tekst XML; elementy bez
	/// przestrzeni nazw.
	/// </summary>
	public class XmlSprawozdanieWierszPomoc_2_Dokument : Document
	{
		protected internal override void DeclareNamespaces(Node node)
		{
		}

		public XmlNode LoadFromString(string xml)
		{
			using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
				return Load(reader);
		}

		/// <summary>
		/// Saves the whole DOM document, not only the given node. The node only goes through
		/// DeclareNamespaces, which is empty here, and AdjustPrefix before the document is written
		/// as indented text.
		/// </summary>
		public string SaveToString(Node node)
		{
			DeclareNamespaces(node);
			node.AdjustPrefix();
			XmlWriterSettings ustawienia = new XmlWriterSettings();
			ustawienia.Indent = true;
			StringWriter tekst = new StringWriter();
			using (XmlWriter writer = XmlWriter.Create(tekst, ustawienia))
				GetDomDocument().Save(writer);
			return tekst.ToString();
		}
	}
}
