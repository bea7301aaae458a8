/*
 * Wraps a Dochody element whose repeated Pozycja children are exposed as Xmlt_Pozycja wrappers
 * over the same DOM nodes, so edits through a wrapper change the document.
 * Pozycja_StworzNowyObiekt only creates a detached element in the owning document, which joins the
 * tree once it is passed to Pozycja_Dodaj. AdjustPrefix visits every Pozycja and recurses into it.
 */
namespace Model.Uchwaly.Xml.DokumentPlanistyczny
{
	using System.Collections.Generic;
	using System.Xml;
	using Model.Common.Altova;

	using XmlException = Model.Common.Altova.XmlException;

	/// <summary>
	/// Pozycje dochodów.
	/// </summary>
	public class XmlDochody : Node
	{
		public XmlDochody(XmlDocument dokument) : base(dokument) { }
		public XmlDochody(XmlNode wezel) : base(wezel) { }
		public XmlDochody(Node wezel) : base(wezel) { }
		public XmlDochody(Document dokument, string namespaceURI, string prefix, string nazwa) : base(dokument, namespaceURI, prefix, nazwa) { }

		public override void AdjustPrefix()
		{
			for (XmlNode wezel = GetDomFirstChild(NodeType.Element, "", "Pozycja"); wezel != null; wezel = GetDomNextChild(NodeType.Element, "", "Pozycja", wezel))
			{
				InternalAdjustPrefix(wezel, true);
				new Xmlt_Pozycja(wezel).AdjustPrefix();
			}
		}

		// <Pozycja>
		public bool Pozycja_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Pozycja");
		}

		public Xmlt_Pozycja Pozycja_StworzNowyObiekt()
		{
			// The empty namespace matches the one every lookup in this class uses, so the element
			// is found once it is appended.
			return new Xmlt_Pozycja(domNode.OwnerDocument.CreateElement("Pozycja", ""));
		}

		public void Pozycja_Dodaj(Xmlt_Pozycja nowaWartosc)
		{
			AppendDomElement("", "Pozycja", nowaWartosc);
		}

		/// <summary>
		/// Kolejne elementy Pozycja czytane na bieżąco z dokumentu.
		/// </summary>
		public IEnumerable<Xmlt_Pozycja> Pozycja_Kolekcja
		{
			get
			{
				for (XmlNode wezel = GetDomFirstChild(NodeType.Element, "", "Pozycja"); wezel != null; wezel = GetDomNextChild(NodeType.Element, "", "Pozycja", wezel))
					yield return new Xmlt_Pozycja(wezel);
			}
		}
	}
}
