using System;
using System.Xml;

namespace Model.Common.Altova
{
	/// <summary>
	/// Dokument XML klas wygenerowanych ze schematu: wczytanie (zwraca element główny), zapis
	/// z deklaracjami przestrzeni nazw i dostęp do drzewa DOM, np. do walidacji schematem.
	/// </summary>
	public abstract class Document
	{
		private XmlDocument domDocument = new XmlDocument();

		public XmlDocument GetDomDocument()
		{
			return domDocument;
		}

		public XmlNode Load(string fileName)
		{
			domDocument = new XmlDocument();
			domDocument.Load(fileName);
			return domDocument.DocumentElement;
		}

		public XmlNode Load(XmlReader reader)
		{
			domDocument = new XmlDocument();
			domDocument.Load(reader);
			return domDocument.DocumentElement;
		}

		public void Save(string fileName, Node node)
		{
			DeclareNamespaces(node);
			node.AdjustPrefix();
			XmlWriterSettings ustawienia = new XmlWriterSettings();
			ustawienia.Indent = true;
			ustawienia.Encoding = new System.Text.UTF8Encoding(false);
			using (XmlWriter writer = XmlWriter.Create(fileName, ustawienia))
				domDocument.Save(writer);
		}

		internal XmlNode CreateRootElement(string namespaceURI, string prefix, string name)
		{
			domDocument = new XmlDocument();
			domDocument.AppendChild(domDocument.CreateXmlDeclaration("1.0", "UTF-8", null));
			XmlElement root = string.IsNullOrEmpty(prefix)
				? domDocument.CreateElement(name, namespaceURI ?? string.Empty)
				: domDocument.CreateElement(prefix, name, namespaceURI ?? string.Empty);
			return domDocument.AppendChild(root);
		}

		protected internal abstract void DeclareNamespaces(Node node);

		/// <summary>
		/// Deklaruje przestrzeń nazw na elemencie węzła; prefiks xml jest zawsze związany i nie
		/// potrzebuje deklaracji.
		/// </summary>
		protected void DeclareNamespace(Node node, string prefix, string URI)
		{
			XmlElement element = node.domNode as XmlElement;
			if (element == null || prefix == "xml")
				return;
			string atrybut = string.IsNullOrEmpty(prefix) ? "xmlns" : "xmlns:" + prefix;
			element.SetAttribute(atrybut, "http://www.w3.org/2000/xmlns/", URI);
		}
	}
}
