/*
 * Reads and builds a three-level help tree for a report row. The root holds Komorki elements, each
 * Komorki holds Komorka elements, and each Komorka holds Numer integers and Tresc strings. Each
 * level wraps a node and finds its children by local name in the empty namespace. The indexed
 * getters throw XmlException when no matching child exists at that index. The single-value
 * properties read index 0, so they throw the same way when the element is absent. Building a child
 * takes two steps: StworzNowyObiekt makes the element and Dodaj adds it.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Model.Common.Altova;

namespace Model.Administracja.Xml.SprawozdanieWierszPomoc_2_
{
	/// <summary>
	/// Pomoc do wiersza sprawozdania: treści pomocy dla komórek wiersza.
	/// </summary>
	public class XmlSprawozdanieWierszPomoc : Node
	{
		public XmlSprawozdanieWierszPomoc(XmlDocument dokument) : base(dokument) { }
		public XmlSprawozdanieWierszPomoc(XmlNode wezel) : base(wezel) { }
		public XmlSprawozdanieWierszPomoc(Node wezel) : base(wezel) { }
		public XmlSprawozdanieWierszPomoc(Document dokument, String namespaceURI, String prefix, String nazwa) : base(dokument, namespaceURI, prefix, nazwa) { }

		/// <summary>
		/// Counts only direct element children named Komorki in the empty namespace. The collection
		/// loop below reads this count again on every step.
		/// </summary>
		public int Komorki_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "Komorki"); }
		}
		public bool Komorki_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Komorki");
		}
		public XmlKomorki Komorki_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Komorki", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlKomorki(wezel);
		}
		/// <summary>
		/// The element is created in this node's owner document but is not yet part of the tree.
		/// Pass it to Komorki_Dodaj to put it under this node.
		/// </summary>
		public XmlKomorki Komorki_StworzNowyObiekt()
		{
			return new XmlKomorki(domNode.OwnerDocument.CreateElement("Komorki", ""));
		}
		public void Komorki_Dodaj(XmlKomorki nowaWartosc)
		{
			AppendDomElement("", "Komorki", nowaWartosc);
		}
		public XmlKomorki Komorki
		{
			get { return Komorki_Podaj(0); }
		}
		/// <summary>
		/// The collection is lazy. Each step reads the count again and fetches by index, so adding
		/// or removing Komorki during iteration changes which elements are returned.
		/// </summary>
		public IEnumerable<XmlKomorki> Komorki_Kolekcja
		{
			get
			{
				for (int i = 0; i < Komorki_LiczbaWystapien; i++)
					yield return Komorki_Podaj(i);
			}
		}
	}

	/// <summary>
	/// Komórki wiersza z pomocą.
	/// </summary>
	public class XmlKomorki : Node
	{
		public XmlKomorki(XmlDocument dokument) : base(dokument) { }
		public XmlKomorki(XmlNode wezel) : base(wezel) { }
		public XmlKomorki(Node wezel) : base(wezel) { }
		public XmlKomorki(Document dokument, String namespaceURI, String prefix, String nazwa) : base(dokument, namespaceURI, prefix, nazwa) { }

		public int Komorka_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "Komorka"); }
		}
		public bool Komorka_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Komorka");
		}
		public XmlKomorka Komorka_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Komorka", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlKomorka(wezel);
		}
		public XmlKomorka Komorka_StworzNowyObiekt()
		{
			return new XmlKomorka(domNode.OwnerDocument.CreateElement("Komorka", ""));
		}
		public void Komorka_Dodaj(XmlKomorka nowaWartosc)
		{
			AppendDomElement("", "Komorka", nowaWartosc);
		}
		public XmlKomorka Komorka
		{
			get { return Komorka_Podaj(0); }
		}
		public IEnumerable<XmlKomorka> Komorka_Kolekcja
		{
			get
			{
				// Same lazy, index-based walk as Komorki_Kolekcja. When the count is zero, nothing
				// is yielded.
				for (int i = 0; i < Komorka_LiczbaWystapien; i++)
					yield return Komorka_Podaj(i);
			}
		}
	}

	/// <summary>
	/// Numer komórki i treść jej pomocy.
	/// </summary>
	public class XmlKomorka : Node
	{
		public XmlKomorka(XmlDocument dokument) : base(dokument) { }
		public XmlKomorka(XmlNode wezel) : base(wezel) { }
		public XmlKomorka(Node wezel) : base(wezel) { }
		public XmlKomorka(Document dokument, String namespaceURI, String prefix, String nazwa) : base(dokument, namespaceURI, prefix, nazwa) { }

		public int Numer_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "Numer"); }
		}
		public bool Numer_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Numer");
		}
		public SchemaInt Numer_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Numer", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			// The node's text goes to SchemaInt as it stands. This getter does no numeric check of
			// its own.
			return new SchemaInt(Node.GetDomNodeValue(wezel));
		}
		public void Numer_Dodaj(SchemaInt nowaWartosc)
		{
			// A null SchemaInt is skipped without any error, so the Numer count stays the same
			// after the call.
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "Numer", nowaWartosc.ToString());
		}
		public SchemaInt Numer
		{
			get { return Numer_Podaj(0); }
		}
		public IEnumerable<SchemaInt> Numer_Kolekcja
		{
			get
			{
				for (int i = 0; i < Numer_LiczbaWystapien; i++)
					yield return Numer_Podaj(i);
			}
		}

		public int Tresc_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "Tresc"); }
		}
		public bool Tresc_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Tresc");
		}
		public SchemaString Tresc_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Tresc", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new SchemaString(Node.GetDomNodeValue(wezel));
		}
		public void Tresc_Dodaj(SchemaString nowaWartosc)
		{
			// As with Numer, a null value adds no Tresc element.
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "Tresc", nowaWartosc.ToString());
		}
		public SchemaString Tresc
		{
			get { return Tresc_Podaj(0); }
		}
		public IEnumerable<SchemaString> Tresc_Kolekcja
		{
			get
			{
				for (int i = 0; i < Tresc_LiczbaWystapien; i++)
					yield return Tresc_Podaj(i);
			}
		}
	}
}
