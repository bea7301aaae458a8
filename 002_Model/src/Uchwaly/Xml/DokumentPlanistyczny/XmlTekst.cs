/*
 * Wraps a Tekst element holding RTF child elements. RTF_Dodaj writes a new RTF element only for a
 * non-null value. The RTF getter returns the first one's text and throws
 * Model.Common.Altova.XmlException when there is none.
 */
namespace Model.Uchwaly.Xml.DokumentPlanistyczny
{
	using System.Xml;
	using Model.Common.Altova;

	using XmlException = Model.Common.Altova.XmlException;

	/// <summary>
	/// Tekst sformatowany (RTF) dokumentu.
	/// </summary>
	public class XmlTekst : Node
	{
		public XmlTekst(XmlDocument dokument) : base(dokument) { }
		public XmlTekst(XmlNode wezel) : base(wezel) { }
		public XmlTekst(Node wezel) : base(wezel) { }
		public XmlTekst(Document dokument, string namespaceURI, string prefix, string nazwa) : base(dokument, namespaceURI, prefix, nazwa) { }

		public override void AdjustPrefix()
		{
			for (XmlNode wezel = GetDomFirstChild(NodeType.Element, "", "RTF"); wezel != null; wezel = GetDomNextChild(NodeType.Element, "", "RTF", wezel))
				InternalAdjustPrefix(wezel, true);
		}

		// <RTF>
		public void RTF_Dodaj(SchemaString nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "RTF", nowaWartosc.ToString());
		}

		public SchemaString RTF
		{
			get
			{
				XmlNode wezel = GetDomChildAt(NodeType.Element, "", "RTF", 0);
				if (wezel == null)
					throw new XmlException("Out of range");
				// InnerText joins the text of all descendants, so any markup nested inside RTF is
				// dropped and only its characters come back.
				return new SchemaString(wezel.InnerText);
			}
		}
	}
}
