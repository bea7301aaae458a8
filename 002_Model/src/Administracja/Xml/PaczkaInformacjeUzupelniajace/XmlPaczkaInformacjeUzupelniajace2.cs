/*
 * Wraps the root element of a package: it reads a Wersja attribute and lists two kinds of child
 * element, JednostkaMacierzysta and Pozycja, each wrapped in its own class for further navigation.
 * Reading goes through _Podaj, the single-item shortcut or _Kolekcja. Building goes through
 * _StworzNowyObiekt, which makes an element in the same document, and _Dodaj, which hands it to
 * AppendDomElement. All names are matched with an empty namespace URI.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Model.Common.Altova;

namespace Model.Administracja.Xml.PaczkaInformacjeUzupelniajace
{
	/// <summary>
	/// Korzeń paczki informacji uzupełniających: wersja schematu, jednostka macierzysta i pozycje słownika.
	/// </summary>
	public class XmlPaczkaInformacjeUzupelniajace2 : Node
	{
		public XmlPaczkaInformacjeUzupelniajace2(XmlDocument dokument) : base(dokument) { }
		public XmlPaczkaInformacjeUzupelniajace2(XmlNode wezel) : base(wezel) { }
		public XmlPaczkaInformacjeUzupelniajace2(Node wezel) : base(wezel) { }
		public XmlPaczkaInformacjeUzupelniajace2(Document dokument, String namespaceURI, String prefix, String nazwa) : base(dokument, namespaceURI, prefix, nazwa) { }

		/// <summary>
		/// Wersja is looked up as an attribute, and XML allows one attribute of a given name per
		/// element, so this count is 0 or 1 and Wersja_Kolekcja yields at most one value.
		/// </summary>
		public int Wersja_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Attribute, "", "Wersja"); }
		}
		public bool Wersja_CzyIstnieje()
		{
			return HasDomChild(NodeType.Attribute, "", "Wersja");
		}
		public SchemaString Wersja_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Attribute, "", "Wersja", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new SchemaString(Node.GetDomNodeValue(wezel));
		}
		public void Wersja_Dodaj(SchemaString nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Attribute, "", "Wersja", nowaWartosc.ToString());
		}
		public SchemaString Wersja
		{
			get { return Wersja_Podaj(0); }
		}
		public IEnumerable<SchemaString> Wersja_Kolekcja
		{
			get
			{
				for (int i = 0; i < Wersja_LiczbaWystapien; i++)
					yield return Wersja_Podaj(i);
			}
		}

		public int JednostkaMacierzysta_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "JednostkaMacierzysta"); }
		}
		public bool JednostkaMacierzysta_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "JednostkaMacierzysta");
		}
		/// <summary>
		/// Returns a new XmlJednostkaMacierzysta built from the found node on each call, not a
		/// value read from its text.
		/// </summary>
		public XmlJednostkaMacierzysta JednostkaMacierzysta_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "JednostkaMacierzysta", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlJednostkaMacierzysta(wezel);
		}
		/// <summary>
		/// The element comes from the wrapped node's owner document with an empty namespace URI,
		/// and this call does not place it in the tree; JednostkaMacierzysta_Dodaj is what hands it
		/// on. If the wrapped node were itself an XmlDocument, OwnerDocument would be null and this
		/// would throw.
		/// </summary>
		public XmlJednostkaMacierzysta JednostkaMacierzysta_StworzNowyObiekt()
		{
			return new XmlJednostkaMacierzysta(domNode.OwnerDocument.CreateElement("JednostkaMacierzysta", ""));
		}
		/// <summary>
		/// Unlike the simple-value appenders, there is no IsNull check: the wrapper reaches
		/// AppendDomElement as given.
		/// </summary>
		public void JednostkaMacierzysta_Dodaj(XmlJednostkaMacierzysta nowaWartosc)
		{
			AppendDomElement("", "JednostkaMacierzysta", nowaWartosc);
		}
		public XmlJednostkaMacierzysta JednostkaMacierzysta
		{
			get { return JednostkaMacierzysta_Podaj(0); }
		}
		public IEnumerable<XmlJednostkaMacierzysta> JednostkaMacierzysta_Kolekcja
		{
			get
			{
				for (int i = 0; i < JednostkaMacierzysta_LiczbaWystapien; i++)
					yield return JednostkaMacierzysta_Podaj(i);
			}
		}

		public int Pozycja_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "Pozycja"); }
		}
		public bool Pozycja_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Pozycja");
		}
		public XmlPozycja Pozycja_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Pozycja", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlPozycja(wezel);
		}
		public XmlPozycja Pozycja_StworzNowyObiekt()
		{
			// Pozycja elements are made the same way as JednostkaMacierzysta ones: detached in the
			// owner document, then passed on through Pozycja_Dodaj.
			return new XmlPozycja(domNode.OwnerDocument.CreateElement("Pozycja", ""));
		}
		public void Pozycja_Dodaj(XmlPozycja nowaWartosc)
		{
			AppendDomElement("", "Pozycja", nowaWartosc);
		}
		public XmlPozycja Pozycja
		{
			get { return Pozycja_Podaj(0); }
		}
		public IEnumerable<XmlPozycja> Pozycja_Kolekcja
		{
			get
			{
				for (int i = 0; i < Pozycja_LiczbaWystapien; i++)
					yield return Pozycja_Podaj(i);
			}
		}
	}
}
