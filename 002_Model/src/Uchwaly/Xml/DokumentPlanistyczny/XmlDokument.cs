/*
 * Wraps the Dokument element with two child kinds, Naglowek and Zalaczniki. Each kind has the same
 * four members: an existence test, a factory for a detached element, an append, and a getter for
 * the first occurrence. AdjustPrefix runs over all Naglowek children first and then all
 * Zalaczniki, handing each node to its own wrapper so the adjustment reaches the whole subtree.
 */
namespace Model.Uchwaly.Xml.DokumentPlanistyczny
{
	using System.Collections.Generic;
	using System.Xml;
	using Model.Common.Altova;

	using XmlException = Model.Common.Altova.XmlException;

	/// <summary>
	/// Dokument planistyczny pliku: nagłówek i załączniki.
	/// </summary>
	public class XmlDokument : Node
	{
		public XmlDokument(XmlDocument dokument) : base(dokument) { }
		public XmlDokument(XmlNode wezel) : base(wezel) { }
		public XmlDokument(Node wezel) : base(wezel) { }
		public XmlDokument(Document dokument, string namespaceURI, string prefix, string nazwa) : base(dokument, namespaceURI, prefix, nazwa) { }

		public override void AdjustPrefix()
		{
			for (XmlNode wezel = GetDomFirstChild(NodeType.Element, "", "Naglowek"); wezel != null; wezel = GetDomNextChild(NodeType.Element, "", "Naglowek", wezel))
			{
				InternalAdjustPrefix(wezel, true);
				new XmlNaglowek(wezel).AdjustPrefix();
			}
			for (XmlNode wezel = GetDomFirstChild(NodeType.Element, "", "Zalaczniki"); wezel != null; wezel = GetDomNextChild(NodeType.Element, "", "Zalaczniki", wezel))
			{
				InternalAdjustPrefix(wezel, true);
				new XmlZalaczniki(wezel).AdjustPrefix();
			}
		}

		// <Naglowek>
		public bool Naglowek_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Naglowek");
		}

		public XmlNaglowek Naglowek_StworzNowyObiekt()
		{
			return new XmlNaglowek(domNode.OwnerDocument.CreateElement("Naglowek", ""));
		}

		public void Naglowek_Dodaj(XmlNaglowek nowaWartosc)
		{
			AppendDomElement("", "Naglowek", nowaWartosc);
		}

		/// <summary>
		/// Pierwszy element Naglowek; gdy go nie ma, XmlException "Out of range".
		/// </summary>
		public XmlNaglowek Naglowek
		{
			get
			{
				XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Naglowek", 0);
				// XmlException here is Model.Common.Altova.XmlException through the alias at the
				// top, not System.Xml.XmlException, so callers must catch that type; testing
				// Naglowek_CzyIstnieje first avoids the throw.
				if (wezel == null)
					throw new XmlException("Out of range");
				return new XmlNaglowek(wezel);
			}
		}

		// <Zalaczniki>
		public bool Zalaczniki_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Zalaczniki");
		}

		public XmlZalaczniki Zalaczniki_StworzNowyObiekt()
		{
			return new XmlZalaczniki(domNode.OwnerDocument.CreateElement("Zalaczniki", ""));
		}

		public void Zalaczniki_Dodaj(XmlZalaczniki nowaWartosc)
		{
			AppendDomElement("", "Zalaczniki", nowaWartosc);
		}

		/// <summary>
		/// Pierwszy element Zalaczniki; gdy go nie ma, XmlException "Out of range".
		/// </summary>
		public XmlZalaczniki Zalaczniki
		{
			get
			{
				// Only the first Zalaczniki is returned; any further ones are still visited by
				// AdjustPrefix but cannot be reached through this getter.
				XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Zalaczniki", 0);
				if (wezel == null)
					throw new XmlException("Out of range");
				return new XmlZalaczniki(wezel);
			}
		}
	}
}
