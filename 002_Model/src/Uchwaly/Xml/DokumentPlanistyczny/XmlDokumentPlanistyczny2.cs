/*
 * Wraps the root element, which has a Dokument child and a Wersja attribute held as SchemaString.
 * The Dokument child is reached through the usual exists, create, append and first-item members.
 * AdjustPrefix recurses only into Dokument children and leaves the Wersja attribute alone.
 */
namespace Model.Uchwaly.Xml.DokumentPlanistyczny
{
	using System.Collections.Generic;
	using System.Xml;
	using Model.Common.Altova;

	using XmlException = Model.Common.Altova.XmlException;

	/// <summary>
	/// Element główny DokumentPlanistyczny: wersja schematu (atrybut) i dokument.
	/// </summary>
	public class XmlDokumentPlanistyczny2 : Node
	{
		public XmlDokumentPlanistyczny2(XmlDocument dokument) : base(dokument) { }
		public XmlDokumentPlanistyczny2(XmlNode wezel) : base(wezel) { }
		public XmlDokumentPlanistyczny2(Node wezel) : base(wezel) { }
		public XmlDokumentPlanistyczny2(Document dokument, string namespaceURI, string prefix, string nazwa) : base(dokument, namespaceURI, prefix, nazwa) { }

		public override void AdjustPrefix()
		{
			for (XmlNode wezel = GetDomFirstChild(NodeType.Element, "", "Dokument"); wezel != null; wezel = GetDomNextChild(NodeType.Element, "", "Dokument", wezel))
			{
				InternalAdjustPrefix(wezel, true);
				new XmlDokument(wezel).AdjustPrefix();
			}
		}

		// <Dokument>
		public bool Dokument_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Dokument");
		}

		public XmlDokument Dokument_StworzNowyObiekt()
		{
			return new XmlDokument(domNode.OwnerDocument.CreateElement("Dokument", ""));
		}

		public void Dokument_Dodaj(XmlDokument nowaWartosc)
		{
			AppendDomElement("", "Dokument", nowaWartosc);
		}

		/// <summary>
		/// Pierwszy element Dokument; gdy go nie ma, XmlException "Out of range".
		/// </summary>
		public XmlDokument Dokument
		{
			get
			{
				XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Dokument", 0);
				if (wezel == null)
					throw new XmlException("Out of range");
				return new XmlDokument(wezel);
			}
		}

		// @Wersja
		public bool Wersja_CzyIstnieje()
		{
			// Attributes are looked up with the same HasDomChild helper as elements, and
			// NodeType.Attribute selects them.
			return HasDomChild(NodeType.Attribute, "", "Wersja");
		}

		public void Wersja_Dodaj(SchemaString nowaWartosc)
		{
			// A null value writes no attribute at all, so afterwards Wersja_CzyIstnieje stays
			// false and the Wersja getter throws.
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Attribute, "", "Wersja", nowaWartosc.ToString());
		}

		public SchemaString Wersja
		{
			get
			{
				XmlNode wezel = GetDomChildAt(NodeType.Attribute, "", "Wersja", 0);
				if (wezel == null)
					throw new XmlException("Out of range");
				// The attribute's text, read through GetDomNodeValue, is wrapped unchanged; any
				// check of its content is left to the caller.
				return new SchemaString(GetDomNodeValue(wezel));
			}
		}
	}
}
