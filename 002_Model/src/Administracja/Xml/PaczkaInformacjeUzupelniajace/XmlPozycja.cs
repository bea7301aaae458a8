/*
 * Wraps one element and maps three text children, all matched with an empty namespace URI: ID as
 * XmlIdentyfikator, Symbol as XmlSymbol and Opis as XmlOpis. Reads build the value from the
 * child's text and throw XmlException "Out of range" when the index finds nothing. Appends write
 * the value's ToString() as a new child and skip values whose IsNull() is true.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Model.Common.Altova;

namespace Model.Administracja.Xml.PaczkaInformacjeUzupelniajace
{
	/// <summary>
	/// Pozycja słownika informacji uzupełniających.
	/// </summary>
	public class XmlPozycja : Node
	{
		public XmlPozycja(XmlDocument dokument) : base(dokument) { }
		public XmlPozycja(XmlNode wezel) : base(wezel) { }
		public XmlPozycja(Node wezel) : base(wezel) { }
		public XmlPozycja(Document dokument, String namespaceURI, String prefix, String nazwa) : base(dokument, namespaceURI, prefix, nazwa) { }

		public int ID_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "ID"); }
		}
		public bool ID_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "ID");
		}
		/// <summary>
		/// With one ID child, index 0 returns its text as XmlIdentyfikator and index 1 gets a null
		/// node and throws; the ID shortcut below is index 0.
		/// </summary>
		public XmlIdentyfikator ID_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "ID", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlIdentyfikator(Node.GetDomNodeValue(wezel));
		}
		public void ID_Dodaj(XmlIdentyfikator nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "ID", nowaWartosc.ToString());
		}
		public XmlIdentyfikator ID
		{
			get { return ID_Podaj(0); }
		}
		public IEnumerable<XmlIdentyfikator> ID_Kolekcja
		{
			get
			{
				for (int i = 0; i < ID_LiczbaWystapien; i++)
					yield return ID_Podaj(i);
			}
		}

		public int Symbol_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "Symbol"); }
		}
		public bool Symbol_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Symbol");
		}
		public XmlSymbol Symbol_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Symbol", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlSymbol(Node.GetDomNodeValue(wezel));
		}
		/// <summary>
		/// The text written is nowaWartosc.ToString(), so it is whatever string form XmlSymbol
		/// inherits from SchemaString.
		/// </summary>
		public void Symbol_Dodaj(XmlSymbol nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "Symbol", nowaWartosc.ToString());
		}
		public XmlSymbol Symbol
		{
			get { return Symbol_Podaj(0); }
		}
		public IEnumerable<XmlSymbol> Symbol_Kolekcja
		{
			get
			{
				for (int i = 0; i < Symbol_LiczbaWystapien; i++)
					yield return Symbol_Podaj(i);
			}
		}

		public int Opis_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "Opis"); }
		}
		public bool Opis_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Opis");
		}
		public XmlOpis Opis_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Opis", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlOpis(Node.GetDomNodeValue(wezel));
		}
		public void Opis_Dodaj(XmlOpis nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "Opis", nowaWartosc.ToString());
		}
		/// <summary>
		/// Throws on a Pozycja without Opis, since it reads index 0; use Opis_CzyIstnieje to test
		/// first.
		/// </summary>
		public XmlOpis Opis
		{
			get { return Opis_Podaj(0); }
		}
		/// <summary>
		/// Re-reads Opis_LiczbaWystapien on each pass and reads nothing until enumerated.
		/// </summary>
		public IEnumerable<XmlOpis> Opis_Kolekcja
		{
			get
			{
				for (int i = 0; i < Opis_LiczbaWystapien; i++)
					yield return Opis_Podaj(i);
			}
		}
	}
}
