/*
 * Wraps the Zalaczniki element with three child kinds, Dochody, Wydatki and Tekst, each exposed
 * through an existence test, a factory for a detached element, an append and a getter for the
 * first occurrence. AdjustPrefix handles all Dochody, then all Wydatki, then all Tekst. Each
 * wrapper's own AdjustPrefix carries the work down to the Pozycja and RTF elements. Only these
 * three element names are looked up here.
 */
namespace Model.Uchwaly.Xml.DokumentPlanistyczny
{
	using System.Collections.Generic;
	using System.Xml;
	using Model.Common.Altova;

	using XmlException = Model.Common.Altova.XmlException;

	/// <summary>
	/// Załączniki dokumentu; elementy mają nazwy kodów załączników.
	/// </summary>
	public class XmlZalaczniki : Node
	{
		public XmlZalaczniki(XmlDocument dokument) : base(dokument) { }
		public XmlZalaczniki(XmlNode wezel) : base(wezel) { }
		public XmlZalaczniki(Node wezel) : base(wezel) { }
		public XmlZalaczniki(Document dokument, string namespaceURI, string prefix, string nazwa) : base(dokument, namespaceURI, prefix, nazwa) { }

		public override void AdjustPrefix()
		{
			// Each loop adjusts the child node itself before its wrapper handles the
			// grandchildren, so every level is done before the one below it.
			for (XmlNode wezel = GetDomFirstChild(NodeType.Element, "", "Dochody"); wezel != null; wezel = GetDomNextChild(NodeType.Element, "", "Dochody", wezel))
			{
				InternalAdjustPrefix(wezel, true);
				new XmlDochody(wezel).AdjustPrefix();
			}
			for (XmlNode wezel = GetDomFirstChild(NodeType.Element, "", "Wydatki"); wezel != null; wezel = GetDomNextChild(NodeType.Element, "", "Wydatki", wezel))
			{
				InternalAdjustPrefix(wezel, true);
				new XmlWydatki(wezel).AdjustPrefix();
			}
			for (XmlNode wezel = GetDomFirstChild(NodeType.Element, "", "Tekst"); wezel != null; wezel = GetDomNextChild(NodeType.Element, "", "Tekst", wezel))
			{
				InternalAdjustPrefix(wezel, true);
				new XmlTekst(wezel).AdjustPrefix();
			}
		}

		// <Dochody>
		public bool Dochody_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Dochody");
		}

		public XmlDochody Dochody_StworzNowyObiekt()
		{
			// The new element belongs to this document but has no parent yet; Dochody_Dodaj
			// attaches it, and Dochody_CzyIstnieje stays false until then.
			return new XmlDochody(domNode.OwnerDocument.CreateElement("Dochody", ""));
		}

		public void Dochody_Dodaj(XmlDochody nowaWartosc)
		{
			AppendDomElement("", "Dochody", nowaWartosc);
		}

		/// <summary>
		/// Pierwszy element Dochody; gdy go nie ma, XmlException "Out of range".
		/// </summary>
		public XmlDochody Dochody
		{
			get
			{
				XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Dochody", 0);
				// A missing Dochody raises Model.Common.Altova.XmlException, through the alias at
				// the top, rather than returning null; test with Dochody_CzyIstnieje first when
				// the part is optional.
				if (wezel == null)
					throw new XmlException("Out of range");
				return new XmlDochody(wezel);
			}
		}

		// <Wydatki>
		public bool Wydatki_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Wydatki");
		}

		public XmlWydatki Wydatki_StworzNowyObiekt()
		{
			return new XmlWydatki(domNode.OwnerDocument.CreateElement("Wydatki", ""));
		}

		public void Wydatki_Dodaj(XmlWydatki nowaWartosc)
		{
			AppendDomElement("", "Wydatki", nowaWartosc);
		}

		/// <summary>
		/// Pierwszy element Wydatki; gdy go nie ma, XmlException "Out of range".
		/// </summary>
		public XmlWydatki Wydatki
		{
			get
			{
				XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Wydatki", 0);
				if (wezel == null)
					throw new XmlException("Out of range");
				return new XmlWydatki(wezel);
			}
		}

		// <Tekst>
		public bool Tekst_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Tekst");
		}

		public XmlTekst Tekst_StworzNowyObiekt()
		{
			return new XmlTekst(domNode.OwnerDocument.CreateElement("Tekst", ""));
		}

		public void Tekst_Dodaj(XmlTekst nowaWartosc)
		{
			AppendDomElement("", "Tekst", nowaWartosc);
		}

		/// <summary>
		/// Pierwszy element Tekst; gdy go nie ma, XmlException "Out of range".
		/// </summary>
		public XmlTekst Tekst
		{
			get
			{
				// Same first-item rule as Dochody and Wydatki: when there are several Tekst
				// elements, only the first is returned.
				XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Tekst", 0);
				if (wezel == null)
					throw new XmlException("Out of range");
				return new XmlTekst(wezel);
			}
		}
	}
}
