/*
 * Wraps one XML element and reads or appends five child elements: ConstID, Hash, Klucz, Nazwa and
 * Typ. Each child is matched by local name with an empty namespace URI. Every child gets the same
 * set of members: a count, an existence test, an indexed read that turns a missing node into an
 * exception, an append that drops null values, a shortcut for the first item and a lazy sequence
 * over all items. Typed values are built from each child's text through Node.GetDomNodeValue.
 * Appends write the value's ToString() back as text.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Model.Common.Altova;

namespace Model.Administracja.Xml.JednostkaOrganizacyjna
{
	/// <summary>
	/// Licencja jednostki macierzystej: identyfikator, skrót, klucz, nazwa i typ.
	/// </summary>
	public class XmlLicencja : Node
	{
		/// <summary>
		/// The constructors only forward to Node; pick one by what the caller holds: an
		/// XmlDocument, a raw XmlNode, another Node wrapper, or a Document with namespace URI,
		/// prefix and name.
		/// </summary>
		public XmlLicencja(XmlDocument dokument) : base(dokument) { }
		public XmlLicencja(XmlNode wezel) : base(wezel) { }
		public XmlLicencja(Node wezel) : base(wezel) { }
		public XmlLicencja(Document dokument, String namespaceURI, String prefix, String nazwa) : base(dokument, namespaceURI, prefix, nazwa) { }

		/// <summary>
		/// Calls DomChildCount on every read and this class stores nothing, so the number follows
		/// the DOM as it changes.
		/// </summary>
		public int ConstID_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "ConstID"); }
		}
		public bool ConstID_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "ConstID");
		}
		/// <summary>
		/// Indices are zero-based: with two ConstID children, 0 and 1 return values, and 2 finds no
		/// node and throws. The throw names Model.Common.Altova.XmlException in full because
		/// System.Xml, also imported, has its own XmlException.
		/// </summary>
		public XmlIdentyfikator ConstID_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "ConstID", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlIdentyfikator(Node.GetDomNodeValue(wezel));
		}
		/// <summary>
		/// A value whose IsNull() is true is skipped without error, so ConstID_LiczbaWystapien does
		/// not always grow after this call.
		/// </summary>
		public void ConstID_Dodaj(XmlIdentyfikator nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "ConstID", nowaWartosc.ToString());
		}
		/// <summary>
		/// Same as ConstID_Podaj(0): on an element without ConstID it throws rather than returning
		/// null, so call ConstID_CzyIstnieje first when the child may be absent.
		/// </summary>
		public XmlIdentyfikator ConstID
		{
			get { return ConstID_Podaj(0); }
		}
		/// <summary>
		/// Lazy: nothing is read until enumeration starts, and the count is re-read before each
		/// step. Three children give indices 0, 1 and 2, and the loop stops when i reaches 3.
		/// </summary>
		public IEnumerable<XmlIdentyfikator> ConstID_Kolekcja
		{
			get
			{
				for (int i = 0; i < ConstID_LiczbaWystapien; i++)
					yield return ConstID_Podaj(i);
			}
		}

		public int Hash_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "Hash"); }
		}
		public bool Hash_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Hash");
		}
		/// <summary>
		/// Hash and Klucz are both built as SchemaBase64Binary from the node text; any decoding is
		/// left to that type.
		/// </summary>
		public SchemaBase64Binary Hash_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Hash", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new SchemaBase64Binary(Node.GetDomNodeValue(wezel));
		}
		public void Hash_Dodaj(SchemaBase64Binary nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "Hash", nowaWartosc.ToString());
		}
		public SchemaBase64Binary Hash
		{
			get { return Hash_Podaj(0); }
		}
		public IEnumerable<SchemaBase64Binary> Hash_Kolekcja
		{
			get
			{
				for (int i = 0; i < Hash_LiczbaWystapien; i++)
					yield return Hash_Podaj(i);
			}
		}

		public int Klucz_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "Klucz"); }
		}
		public bool Klucz_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Klucz");
		}
		public SchemaBase64Binary Klucz_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Klucz", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new SchemaBase64Binary(Node.GetDomNodeValue(wezel));
		}
		public void Klucz_Dodaj(SchemaBase64Binary nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "Klucz", nowaWartosc.ToString());
		}
		public SchemaBase64Binary Klucz
		{
			get { return Klucz_Podaj(0); }
		}
		public IEnumerable<SchemaBase64Binary> Klucz_Kolekcja
		{
			get
			{
				for (int i = 0; i < Klucz_LiczbaWystapien; i++)
					yield return Klucz_Podaj(i);
			}
		}

		public int Nazwa_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "Nazwa"); }
		}
		public bool Nazwa_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Nazwa");
		}
		public SchemaString Nazwa_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Nazwa", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new SchemaString(Node.GetDomNodeValue(wezel));
		}
		public void Nazwa_Dodaj(SchemaString nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "Nazwa", nowaWartosc.ToString());
		}
		public SchemaString Nazwa
		{
			get { return Nazwa_Podaj(0); }
		}
		public IEnumerable<SchemaString> Nazwa_Kolekcja
		{
			get
			{
				for (int i = 0; i < Nazwa_LiczbaWystapien; i++)
					yield return Nazwa_Podaj(i);
			}
		}

		public int Typ_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "Typ"); }
		}
		public bool Typ_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Typ");
		}
		/// <summary>
		/// Typ text becomes a SchemaInt; how text that is not a number is treated is up to
		/// SchemaInt, not this method.
		/// </summary>
		public SchemaInt Typ_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Typ", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new SchemaInt(Node.GetDomNodeValue(wezel));
		}
		public void Typ_Dodaj(SchemaInt nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "Typ", nowaWartosc.ToString());
		}
		public SchemaInt Typ
		{
			get { return Typ_Podaj(0); }
		}
		public IEnumerable<SchemaInt> Typ_Kolekcja
		{
			get
			{
				for (int i = 0; i < Typ_LiczbaWystapien; i++)
					yield return Typ_Podaj(i);
			}
		}
	}
}
