/*
 * Maps an XML package onto typed wrappers. The root reads a Wersja attribute and seven container
 * elements; each container holds a list of one item element, and XmlRozporzadzenie and
 * XmlParagrafWGrupie expose item fields as typed text values. A caller either loads the package
 * from a MemoryStream through the stream constructor or wraps an existing node, then walks root,
 * container and item with the _Podaj, shortcut or _Kolekcja members. Building goes the other way:
 * _StworzNowyObiekt makes an element in the same document and _Dodaj hands it to AppendDomElement.
 * All names are matched with an empty namespace URI.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Model.Common.Altova;

namespace Model.Administracja.Xml.PaczkaSlownikowKlasyfikacjiBudzetowej
{
	/// <summary>
	/// Korzeń paczki słowników klasyfikacji budżetowej: wersja schematu i grupy słowników.
	/// </summary>
	public class XmlPaczkaSlownikowKlasyfikacjiBudzetowej2 : Node
	{
		/// <summary>
		/// These four constructors forward to Node unchanged; only the stream constructor below
		/// parses XML itself.
		/// </summary>
		public XmlPaczkaSlownikowKlasyfikacjiBudzetowej2(XmlDocument dokument) : base(dokument) { }
		public XmlPaczkaSlownikowKlasyfikacjiBudzetowej2(XmlNode wezel) : base(wezel) { }
		public XmlPaczkaSlownikowKlasyfikacjiBudzetowej2(Node wezel) : base(wezel) { }
		public XmlPaczkaSlownikowKlasyfikacjiBudzetowej2(Document dokument, String namespaceURI, String prefix, String nazwa) : base(dokument, namespaceURI, prefix, nazwa) { }
		/// <summary>
		/// Wczytaj runs before Node's constructor and its result becomes the base argument. It has
		/// to be static because a constructor initializer cannot use instance members.
		/// </summary>
		public XmlPaczkaSlownikowKlasyfikacjiBudzetowej2(System.IO.MemoryStream strumien) : base(Wczytaj(strumien)) { }

		/// <summary>
		/// Parses the whole stream into a new XmlDocument on each call. Nothing is cached, and the
		/// stream is neither closed nor disposed, so the caller keeps owning it.
		/// </summary>
		private static XmlDocument Wczytaj(System.IO.MemoryStream strumien)
		{
			XmlDocument dokument = new XmlDocument();
			// XmlDocument.Load reads from the current position. A MemoryStream that was just
			// written to sits at its end, so loading it without this rewind would find no root
			// element and throw.
			strumien.Position = 0;
			// Malformed XML surfaces here as System.Xml.XmlException and propagates out of the
			// constructor; it is not the Model.Common.Altova.XmlException thrown by the _Podaj
			// methods.
			dokument.Load(strumien);
			return dokument;
		}

		/// <summary>
		/// Counts the root's Wersja attribute, which XML allows at most once per element, so the
		/// result is 0 or 1.
		/// </summary>
		public int Wersja_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Attribute, "", "Wersja"); }
		}
		public bool Wersja_CzyIstnieje()
		{
			return HasDomChild(NodeType.Attribute, "", "Wersja");
		}
		/// <summary>
		/// Any index above 0 finds no attribute and throws. The version is kept as raw text, with
		/// no check against an expected value.
		/// </summary>
		public SchemaString Wersja_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Attribute, "", "Wersja", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new SchemaString(Node.GetDomNodeValue(wezel));
		}
		/// <summary>
		/// Adds through AppendDomChild with NodeType.Attribute, so the value goes onto the root's
		/// attributes; a SchemaString whose IsNull() is true is skipped.
		/// </summary>
		public void Wersja_Dodaj(SchemaString nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Attribute, "", "Wersja", nowaWartosc.ToString());
		}
		public SchemaString Wersja
		{
			// Throws "Out of range" on a root without the attribute; Wersja_CzyIstnieje tells the
			// two cases apart.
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

		/// <summary>
		/// Counts Rozporzadzenia containers, not the items in them: one container holding five
		/// Rozporzadzenie gives 1 here and 5 from
		/// Rozporzadzenia_Podaj(0).Rozporzadzenie_LiczbaWystapien.
		/// </summary>
		public int Rozporzadzenia_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "Rozporzadzenia"); }
		}
		public bool Rozporzadzenia_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Rozporzadzenia");
		}
		/// <summary>
		/// Wraps the found element in XmlRozporzadzenia for the next level down instead of reading
		/// its text; with one container, index 1 already throws.
		/// </summary>
		public XmlRozporzadzenia Rozporzadzenia_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Rozporzadzenia", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlRozporzadzenia(wezel);
		}
		/// <summary>
		/// Makes a Rozporzadzenia element through the wrapped node's owner document. CreateElement
		/// does not insert it, so creating it alone leaves Rozporzadzenia_LiczbaWystapien
		/// unchanged. A wrapped XmlDocument has a null OwnerDocument and would make this throw.
		/// </summary>
		public XmlRozporzadzenia Rozporzadzenia_StworzNowyObiekt()
		{
			return new XmlRozporzadzenia(domNode.OwnerDocument.CreateElement("Rozporzadzenia", ""));
		}
		/// <summary>
		/// Has no IsNull filter, unlike the text-value appenders: whatever wrapper is passed goes
		/// to AppendDomElement under the name Rozporzadzenia.
		/// </summary>
		public void Rozporzadzenia_Dodaj(XmlRozporzadzenia nowaWartosc)
		{
			AppendDomElement("", "Rozporzadzenia", nowaWartosc);
		}
		/// <summary>
		/// Shortcut for index 0; it throws on a package without Rozporzadzenia, so check
		/// Rozporzadzenia_CzyIstnieje first when the container may be missing.
		/// </summary>
		public XmlRozporzadzenia Rozporzadzenia
		{
			get { return Rozporzadzenia_Podaj(0); }
		}
		/// <summary>
		/// Lazy and re-counting: no DOM access happens before enumeration, and the bound is read
		/// again on every pass.
		/// </summary>
		public IEnumerable<XmlRozporzadzenia> Rozporzadzenia_Kolekcja
		{
			get
			{
				for (int i = 0; i < Rozporzadzenia_LiczbaWystapien; i++)
					yield return Rozporzadzenia_Podaj(i);
			}
		}

		public int Dzialy_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "Dzialy"); }
		}
		public bool Dzialy_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Dzialy");
		}
		/// <summary>
		/// Navigation example: Dzialy_Podaj(0).Dzia__Podaj(2) reaches the third Dział of the first
		/// Dzialy. Each step throws "Out of range" on its own if its element is missing.
		/// </summary>
		public XmlDzialy Dzialy_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Dzialy", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlDzialy(wezel);
		}
		/// <summary>
		/// Uses the same "Dzialy" string as the count and lookup members; if the strings ever
		/// differed, elements made here would not be found by them.
		/// </summary>
		public XmlDzialy Dzialy_StworzNowyObiekt()
		{
			return new XmlDzialy(domNode.OwnerDocument.CreateElement("Dzialy", ""));
		}
		public void Dzialy_Dodaj(XmlDzialy nowaWartosc)
		{
			AppendDomElement("", "Dzialy", nowaWartosc);
		}
		public XmlDzialy Dzialy
		{
			get { return Dzialy_Podaj(0); }
		}
		/// <summary>
		/// Each yielded XmlDzialy is a fresh wrapper from Dzialy_Podaj, so iterating twice builds
		/// new objects each time.
		/// </summary>
		public IEnumerable<XmlDzialy> Dzialy_Kolekcja
		{
			get
			{
				for (int i = 0; i < Dzialy_LiczbaWystapien; i++)
					yield return Dzialy_Podaj(i);
			}
		}

		public int Rozdzialy_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "Rozdzialy"); }
		}
		public bool Rozdzialy_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Rozdzialy");
		}
		/// <summary>
		/// Returns XmlRozdzialy, whose Rozdzial items sit one more level down; no Rozdzial is read
		/// here.
		/// </summary>
		public XmlRozdzialy Rozdzialy_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Rozdzialy", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlRozdzialy(wezel);
		}
		/// <summary>
		/// Created detached in the same document, like the other _StworzNowyObiekt members;
		/// Rozdzialy_Dodaj is the step that passes it on to AppendDomElement.
		/// </summary>
		public XmlRozdzialy Rozdzialy_StworzNowyObiekt()
		{
			return new XmlRozdzialy(domNode.OwnerDocument.CreateElement("Rozdzialy", ""));
		}
		public void Rozdzialy_Dodaj(XmlRozdzialy nowaWartosc)
		{
			AppendDomElement("", "Rozdzialy", nowaWartosc);
		}
		public XmlRozdzialy Rozdzialy
		{
			get { return Rozdzialy_Podaj(0); }
		}
		public IEnumerable<XmlRozdzialy> Rozdzialy_Kolekcja
		{
			get
			{
				for (int i = 0; i < Rozdzialy_LiczbaWystapien; i++)
					yield return Rozdzialy_Podaj(i);
			}
		}

		public int Paragrafy_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "Paragrafy"); }
		}
		public bool Paragrafy_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Paragrafy");
		}
		/// <summary>
		/// The index runs over Paragrafy containers only; individual Paragraf elements are reached
		/// through Paragraf_Podaj on the returned XmlParagrafy.
		/// </summary>
		public XmlParagrafy Paragrafy_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Paragrafy", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlParagrafy(wezel);
		}
		public XmlParagrafy Paragrafy_StworzNowyObiekt()
		{
			return new XmlParagrafy(domNode.OwnerDocument.CreateElement("Paragrafy", ""));
		}
		public void Paragrafy_Dodaj(XmlParagrafy nowaWartosc)
		{
			AppendDomElement("", "Paragrafy", nowaWartosc);
		}
		public XmlParagrafy Paragrafy
		{
			get { return Paragrafy_Podaj(0); }
		}
		/// <summary>
		/// With no Paragrafy element, the loop body never runs and the sequence is empty, unlike
		/// the Paragrafy shortcut, which throws.
		/// </summary>
		public IEnumerable<XmlParagrafy> Paragrafy_Kolekcja
		{
			get
			{
				for (int i = 0; i < Paragrafy_LiczbaWystapien; i++)
					yield return Paragrafy_Podaj(i);
			}
		}

		public int FinansowaniaParagrafow_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "FinansowaniaParagrafow"); }
		}
		public bool FinansowaniaParagrafow_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "FinansowaniaParagrafow");
		}
		/// <summary>
		/// Returns the container wrapper; its FinansowanieParagrafu items come from
		/// XmlFinansowaniaParagrafow, not from this class.
		/// </summary>
		public XmlFinansowaniaParagrafow FinansowaniaParagrafow_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "FinansowaniaParagrafow", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlFinansowaniaParagrafow(wezel);
		}
		public XmlFinansowaniaParagrafow FinansowaniaParagrafow_StworzNowyObiekt()
		{
			return new XmlFinansowaniaParagrafow(domNode.OwnerDocument.CreateElement("FinansowaniaParagrafow", ""));
		}
		public void FinansowaniaParagrafow_Dodaj(XmlFinansowaniaParagrafow nowaWartosc)
		{
			AppendDomElement("", "FinansowaniaParagrafow", nowaWartosc);
		}
		public XmlFinansowaniaParagrafow FinansowaniaParagrafow
		{
			get { return FinansowaniaParagrafow_Podaj(0); }
		}
		public IEnumerable<XmlFinansowaniaParagrafow> FinansowaniaParagrafow_Kolekcja
		{
			get
			{
				for (int i = 0; i < FinansowaniaParagrafow_LiczbaWystapien; i++)
					yield return FinansowaniaParagrafow_Podaj(i);
			}
		}

		public int GrupyParagrafow_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "GrupyParagrafow"); }
		}
		public bool GrupyParagrafow_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "GrupyParagrafow");
		}
		/// <summary>
		/// Same pattern for GrupyParagrafow: an index equal to GrupyParagrafow_LiczbaWystapien
		/// finds no node and throws.
		/// </summary>
		public XmlGrupyParagrafow GrupyParagrafow_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "GrupyParagrafow", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlGrupyParagrafow(wezel);
		}
		public XmlGrupyParagrafow GrupyParagrafow_StworzNowyObiekt()
		{
			return new XmlGrupyParagrafow(domNode.OwnerDocument.CreateElement("GrupyParagrafow", ""));
		}
		public void GrupyParagrafow_Dodaj(XmlGrupyParagrafow nowaWartosc)
		{
			AppendDomElement("", "GrupyParagrafow", nowaWartosc);
		}
		public XmlGrupyParagrafow GrupyParagrafow
		{
			get { return GrupyParagrafow_Podaj(0); }
		}
		public IEnumerable<XmlGrupyParagrafow> GrupyParagrafow_Kolekcja
		{
			get
			{
				for (int i = 0; i < GrupyParagrafow_LiczbaWystapien; i++)
					yield return GrupyParagrafow_Podaj(i);
			}
		}

		public int ParagrafyWGrupach_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "ParagrafyWGrupach"); }
		}
		public bool ParagrafyWGrupach_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "ParagrafyWGrupach");
		}
		/// <summary>
		/// ParagrafyWGrupach is its own container beside Paragrafy and GrupyParagrafow. Its
		/// ParagrafWGrupie items carry ParagrafID and GrupaID values instead of nested Paragraf or
		/// GrupaParagrafu elements.
		/// </summary>
		public XmlParagrafyWGrupach ParagrafyWGrupach_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "ParagrafyWGrupach", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlParagrafyWGrupach(wezel);
		}
		public XmlParagrafyWGrupach ParagrafyWGrupach_StworzNowyObiekt()
		{
			return new XmlParagrafyWGrupach(domNode.OwnerDocument.CreateElement("ParagrafyWGrupach", ""));
		}
		public void ParagrafyWGrupach_Dodaj(XmlParagrafyWGrupach nowaWartosc)
		{
			AppendDomElement("", "ParagrafyWGrupach", nowaWartosc);
		}
		public XmlParagrafyWGrupach ParagrafyWGrupach
		{
			get { return ParagrafyWGrupach_Podaj(0); }
		}
		public IEnumerable<XmlParagrafyWGrupach> ParagrafyWGrupach_Kolekcja
		{
			get
			{
				for (int i = 0; i < ParagrafyWGrupach_LiczbaWystapien; i++)
					yield return ParagrafyWGrupach_Podaj(i);
			}
		}
	}

	/// <summary>
	/// Działy klasyfikacji.
	/// </summary>
	public class XmlDzialy : Node
	{
		/// <summary>
		/// Dzialy_Podaj on the root uses the XmlNode constructor, and Dzialy_StworzNowyObiekt
		/// passes it a freshly created XmlElement.
		/// </summary>
		public XmlDzialy(XmlDocument dokument) : base(dokument) { }
		public XmlDzialy(XmlNode wezel) : base(wezel) { }
		public XmlDzialy(Node wezel) : base(wezel) { }
		public XmlDzialy(Document dokument, String namespaceURI, String prefix, String nazwa) : base(dokument, namespaceURI, prefix, nazwa) { }

		/// <summary>
		/// Matches elements named "Dział", including its non-ASCII letter; XML names must match
		/// exactly, so a spelling without that letter is not counted.
		/// </summary>
		public int Dzia__LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "Dział"); }
		}
		public bool Dzia__CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Dział");
		}
		/// <summary>
		/// Only the string "Dział" decides which elements are matched; the member names play no
		/// part in the lookup.
		/// </summary>
		public XmlDzia_ Dzia__Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Dział", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlDzia_(wezel);
		}
		/// <summary>
		/// Creates the element under the same "Dział" spelling that the lookups use; it stays
		/// detached until Dzia__Dodaj passes it on.
		/// </summary>
		public XmlDzia_ Dzia__StworzNowyObiekt()
		{
			return new XmlDzia_(domNode.OwnerDocument.CreateElement("Dział", ""));
		}
		public void Dzia__Dodaj(XmlDzia_ nowaWartosc)
		{
			AppendDomElement("", "Dział", nowaWartosc);
		}
		public XmlDzia_ Dzia_
		{
			get { return Dzia__Podaj(0); }
		}
		public IEnumerable<XmlDzia_> Dzia__Kolekcja
		{
			get
			{
				for (int i = 0; i < Dzia__LiczbaWystapien; i++)
					yield return Dzia__Podaj(i);
			}
		}
	}

	/// <summary>
	/// Rozdziały klasyfikacji.
	/// </summary>
	public class XmlRozdzialy : Node
	{
		public XmlRozdzialy(XmlDocument dokument) : base(dokument) { }
		public XmlRozdzialy(XmlNode wezel) : base(wezel) { }
		public XmlRozdzialy(Node wezel) : base(wezel) { }
		public XmlRozdzialy(Document dokument, String namespaceURI, String prefix, String nazwa) : base(dokument, namespaceURI, prefix, nazwa) { }

		/// <summary>
		/// Counts the Rozdzial children of this one container; Rozdzial elements in another
		/// Rozdzialy container are not included.
		/// </summary>
		public int Rozdzial_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "Rozdzial"); }
		}
		public bool Rozdzial_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Rozdzial");
		}
		/// <summary>
		/// Index 0 is the first Rozdzial in this container; the Rozdzial shortcut below returns
		/// exactly that and throws when there is none.
		/// </summary>
		public XmlRozdzial Rozdzial_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Rozdzial", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlRozdzial(wezel);
		}
		public XmlRozdzial Rozdzial_StworzNowyObiekt()
		{
			return new XmlRozdzial(domNode.OwnerDocument.CreateElement("Rozdzial", ""));
		}
		public void Rozdzial_Dodaj(XmlRozdzial nowaWartosc)
		{
			AppendDomElement("", "Rozdzial", nowaWartosc);
		}
		public XmlRozdzial Rozdzial
		{
			get { return Rozdzial_Podaj(0); }
		}
		public IEnumerable<XmlRozdzial> Rozdzial_Kolekcja
		{
			get
			{
				for (int i = 0; i < Rozdzial_LiczbaWystapien; i++)
					yield return Rozdzial_Podaj(i);
			}
		}
	}

	/// <summary>
	/// Rozporządzenia, na podstawie których obowiązują pozycje.
	/// </summary>
	public class XmlRozporzadzenia : Node
	{
		public XmlRozporzadzenia(XmlDocument dokument) : base(dokument) { }
		public XmlRozporzadzenia(XmlNode wezel) : base(wezel) { }
		public XmlRozporzadzenia(Node wezel) : base(wezel) { }
		public XmlRozporzadzenia(Document dokument, String namespaceURI, String prefix, String nazwa) : base(dokument, namespaceURI, prefix, nazwa) { }

		/// <summary>
		/// Second level below the root: Rozporzadzenia_Podaj(0).Rozporzadzenie_Kolekcja lists the
		/// items of the first container only, and other containers need their own index.
		/// </summary>
		public int Rozporzadzenie_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "Rozporzadzenie"); }
		}
		public bool Rozporzadzenie_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Rozporzadzenie");
		}
		/// <summary>
		/// Returns XmlRozporzadzenie, whose ID, date and text children are read through its own
		/// members.
		/// </summary>
		public XmlRozporzadzenie Rozporzadzenie_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Rozporzadzenie", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlRozporzadzenie(wezel);
		}
		public XmlRozporzadzenie Rozporzadzenie_StworzNowyObiekt()
		{
			return new XmlRozporzadzenie(domNode.OwnerDocument.CreateElement("Rozporzadzenie", ""));
		}
		public void Rozporzadzenie_Dodaj(XmlRozporzadzenie nowaWartosc)
		{
			AppendDomElement("", "Rozporzadzenie", nowaWartosc);
		}
		public XmlRozporzadzenie Rozporzadzenie
		{
			get { return Rozporzadzenie_Podaj(0); }
		}
		public IEnumerable<XmlRozporzadzenie> Rozporzadzenie_Kolekcja
		{
			get
			{
				for (int i = 0; i < Rozporzadzenie_LiczbaWystapien; i++)
					yield return Rozporzadzenie_Podaj(i);
			}
		}
	}

	/// <summary>
	/// Paragrafy klasyfikacji.
	/// </summary>
	public class XmlParagrafy : Node
	{
		public XmlParagrafy(XmlDocument dokument) : base(dokument) { }
		public XmlParagrafy(XmlNode wezel) : base(wezel) { }
		public XmlParagrafy(Node wezel) : base(wezel) { }
		public XmlParagrafy(Document dokument, String namespaceURI, String prefix, String nazwa) : base(dokument, namespaceURI, prefix, nazwa) { }

		public int Paragraf_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "Paragraf"); }
		}
		public bool Paragraf_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Paragraf");
		}
		/// <summary>
		/// Wraps the element as XmlParagraf; its content is not read here.
		/// </summary>
		public XmlParagraf Paragraf_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Paragraf", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlParagraf(wezel);
		}
		public XmlParagraf Paragraf_StworzNowyObiekt()
		{
			return new XmlParagraf(domNode.OwnerDocument.CreateElement("Paragraf", ""));
		}
		public void Paragraf_Dodaj(XmlParagraf nowaWartosc)
		{
			AppendDomElement("", "Paragraf", nowaWartosc);
		}
		public XmlParagraf Paragraf
		{
			get { return Paragraf_Podaj(0); }
		}
		/// <summary>
		/// Enumeration stops at the count read on each pass; an empty Paragrafy container gives an
		/// empty sequence.
		/// </summary>
		public IEnumerable<XmlParagraf> Paragraf_Kolekcja
		{
			get
			{
				for (int i = 0; i < Paragraf_LiczbaWystapien; i++)
					yield return Paragraf_Podaj(i);
			}
		}
	}

	/// <summary>
	/// Finansowania paragrafów (czwarta cyfra).
	/// </summary>
	public class XmlFinansowaniaParagrafow : Node
	{
		public XmlFinansowaniaParagrafow(XmlDocument dokument) : base(dokument) { }
		public XmlFinansowaniaParagrafow(XmlNode wezel) : base(wezel) { }
		public XmlFinansowaniaParagrafow(Node wezel) : base(wezel) { }
		public XmlFinansowaniaParagrafow(Document dokument, String namespaceURI, String prefix, String nazwa) : base(dokument, namespaceURI, prefix, nazwa) { }

		public int FinansowanieParagrafu_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "FinansowanieParagrafu"); }
		}
		public bool FinansowanieParagrafu_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "FinansowanieParagrafu");
		}
		/// <summary>
		/// An index equal to FinansowanieParagrafu_LiczbaWystapien gets a null node and throws;
		/// with four items, the valid range is 0 to 3.
		/// </summary>
		public XmlFinansowanieParagrafu FinansowanieParagrafu_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "FinansowanieParagrafu", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlFinansowanieParagrafu(wezel);
		}
		public XmlFinansowanieParagrafu FinansowanieParagrafu_StworzNowyObiekt()
		{
			return new XmlFinansowanieParagrafu(domNode.OwnerDocument.CreateElement("FinansowanieParagrafu", ""));
		}
		public void FinansowanieParagrafu_Dodaj(XmlFinansowanieParagrafu nowaWartosc)
		{
			AppendDomElement("", "FinansowanieParagrafu", nowaWartosc);
		}
		public XmlFinansowanieParagrafu FinansowanieParagrafu
		{
			get { return FinansowanieParagrafu_Podaj(0); }
		}
		public IEnumerable<XmlFinansowanieParagrafu> FinansowanieParagrafu_Kolekcja
		{
			get
			{
				for (int i = 0; i < FinansowanieParagrafu_LiczbaWystapien; i++)
					yield return FinansowanieParagrafu_Podaj(i);
			}
		}
	}

	/// <summary>
	/// Grupy paragrafów.
	/// </summary>
	public class XmlGrupyParagrafow : Node
	{
		public XmlGrupyParagrafow(XmlDocument dokument) : base(dokument) { }
		public XmlGrupyParagrafow(XmlNode wezel) : base(wezel) { }
		public XmlGrupyParagrafow(Node wezel) : base(wezel) { }
		public XmlGrupyParagrafow(Document dokument, String namespaceURI, String prefix, String nazwa) : base(dokument, namespaceURI, prefix, nazwa) { }

		public int GrupaParagrafu_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "GrupaParagrafu"); }
		}
		public bool GrupaParagrafu_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "GrupaParagrafu");
		}
		/// <summary>
		/// Returns XmlGrupaParagrafu wrapping the found element. This container holds only
		/// GrupaParagrafu elements; GrupaID values appear in ParagrafWGrupie under
		/// ParagrafyWGrupach.
		/// </summary>
		public XmlGrupaParagrafu GrupaParagrafu_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "GrupaParagrafu", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlGrupaParagrafu(wezel);
		}
		public XmlGrupaParagrafu GrupaParagrafu_StworzNowyObiekt()
		{
			return new XmlGrupaParagrafu(domNode.OwnerDocument.CreateElement("GrupaParagrafu", ""));
		}
		public void GrupaParagrafu_Dodaj(XmlGrupaParagrafu nowaWartosc)
		{
			AppendDomElement("", "GrupaParagrafu", nowaWartosc);
		}
		public XmlGrupaParagrafu GrupaParagrafu
		{
			get { return GrupaParagrafu_Podaj(0); }
		}
		public IEnumerable<XmlGrupaParagrafu> GrupaParagrafu_Kolekcja
		{
			get
			{
				for (int i = 0; i < GrupaParagrafu_LiczbaWystapien; i++)
					yield return GrupaParagrafu_Podaj(i);
			}
		}
	}

	/// <summary>
	/// Przypisania paragrafów do grup.
	/// </summary>
	public class XmlParagrafyWGrupach : Node
	{
		public XmlParagrafyWGrupach(XmlDocument dokument) : base(dokument) { }
		public XmlParagrafyWGrupach(XmlNode wezel) : base(wezel) { }
		public XmlParagrafyWGrupach(Node wezel) : base(wezel) { }
		public XmlParagrafyWGrupach(Document dokument, String namespaceURI, String prefix, String nazwa) : base(dokument, namespaceURI, prefix, nazwa) { }

		public int ParagrafWGrupie_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "ParagrafWGrupie"); }
		}
		public bool ParagrafWGrupie_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "ParagrafWGrupie");
		}
		/// <summary>
		/// Wraps the element as XmlParagrafWGrupie, whose ID, ParagrafID, GrupaID and Atrybut4P
		/// children are read as typed values.
		/// </summary>
		public XmlParagrafWGrupie ParagrafWGrupie_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "ParagrafWGrupie", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlParagrafWGrupie(wezel);
		}
		public XmlParagrafWGrupie ParagrafWGrupie_StworzNowyObiekt()
		{
			return new XmlParagrafWGrupie(domNode.OwnerDocument.CreateElement("ParagrafWGrupie", ""));
		}
		public void ParagrafWGrupie_Dodaj(XmlParagrafWGrupie nowaWartosc)
		{
			AppendDomElement("", "ParagrafWGrupie", nowaWartosc);
		}
		public XmlParagrafWGrupie ParagrafWGrupie
		{
			get { return ParagrafWGrupie_Podaj(0); }
		}
		public IEnumerable<XmlParagrafWGrupie> ParagrafWGrupie_Kolekcja
		{
			get
			{
				for (int i = 0; i < ParagrafWGrupie_LiczbaWystapien; i++)
					yield return ParagrafWGrupie_Podaj(i);
			}
		}
	}

	/// <summary>
	/// Rozporządzenie: dziennik ustaw, daty podjęcia i wejścia w życie, status, przedmiot i organ.
	/// </summary>
	public class XmlRozporzadzenie : Node
	{
		public XmlRozporzadzenie(XmlDocument dokument) : base(dokument) { }
		public XmlRozporzadzenie(XmlNode wezel) : base(wezel) { }
		public XmlRozporzadzenie(Node wezel) : base(wezel) { }
		public XmlRozporzadzenie(Document dokument, String namespaceURI, String prefix, String nazwa) : base(dokument, namespaceURI, prefix, nazwa) { }

		/// <summary>
		/// Counts ID child elements; if several exist, the ID shortcut returns only the first.
		/// </summary>
		public int ID_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "ID"); }
		}
		public bool ID_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "ID");
		}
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

		public int DziennikUstaw_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "DziennikUstaw"); }
		}
		public bool DziennikUstaw_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "DziennikUstaw");
		}
		/// <summary>
		/// The DziennikUstaw text is passed on as SchemaString without splitting or validation.
		/// </summary>
		public SchemaString DziennikUstaw_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "DziennikUstaw", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new SchemaString(Node.GetDomNodeValue(wezel));
		}
		public void DziennikUstaw_Dodaj(SchemaString nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "DziennikUstaw", nowaWartosc.ToString());
		}
		public SchemaString DziennikUstaw
		{
			get { return DziennikUstaw_Podaj(0); }
		}
		public IEnumerable<SchemaString> DziennikUstaw_Kolekcja
		{
			get
			{
				for (int i = 0; i < DziennikUstaw_LiczbaWystapien; i++)
					yield return DziennikUstaw_Podaj(i);
			}
		}

		public int DataPodjecia_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "DataPodjecia"); }
		}
		public bool DataPodjecia_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "DataPodjecia");
		}
		/// <summary>
		/// Dates stay text: the node value goes into SchemaString unparsed. Whatever date format
		/// the file holds reaches callers unchanged, and nothing here rejects an invalid date.
		/// </summary>
		public SchemaString DataPodjecia_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "DataPodjecia", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new SchemaString(Node.GetDomNodeValue(wezel));
		}
		public void DataPodjecia_Dodaj(SchemaString nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "DataPodjecia", nowaWartosc.ToString());
		}
		public SchemaString DataPodjecia
		{
			get { return DataPodjecia_Podaj(0); }
		}
		public IEnumerable<SchemaString> DataPodjecia_Kolekcja
		{
			get
			{
				for (int i = 0; i < DataPodjecia_LiczbaWystapien; i++)
					yield return DataPodjecia_Podaj(i);
			}
		}

		public int DataWejscia_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "DataWejscia"); }
		}
		public bool DataWejscia_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "DataWejscia");
		}
		/// <summary>
		/// DataWejscia follows the same text-only rule as DataPodjecia; nothing in this class
		/// compares the two dates.
		/// </summary>
		public SchemaString DataWejscia_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "DataWejscia", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new SchemaString(Node.GetDomNodeValue(wezel));
		}
		public void DataWejscia_Dodaj(SchemaString nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "DataWejscia", nowaWartosc.ToString());
		}
		public SchemaString DataWejscia
		{
			get { return DataWejscia_Podaj(0); }
		}
		public IEnumerable<SchemaString> DataWejscia_Kolekcja
		{
			get
			{
				for (int i = 0; i < DataWejscia_LiczbaWystapien; i++)
					yield return DataWejscia_Podaj(i);
			}
		}

		public int StatusID_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "StatusID"); }
		}
		public bool StatusID_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "StatusID");
		}
		/// <summary>
		/// StatusID is read as XmlIdentyfikator from the element's text, the same way as ID.
		/// </summary>
		public XmlIdentyfikator StatusID_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "StatusID", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlIdentyfikator(Node.GetDomNodeValue(wezel));
		}
		public void StatusID_Dodaj(XmlIdentyfikator nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "StatusID", nowaWartosc.ToString());
		}
		public XmlIdentyfikator StatusID
		{
			get { return StatusID_Podaj(0); }
		}
		public IEnumerable<XmlIdentyfikator> StatusID_Kolekcja
		{
			get
			{
				for (int i = 0; i < StatusID_LiczbaWystapien; i++)
					yield return StatusID_Podaj(i);
			}
		}

		public int WSprawie_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "WSprawie"); }
		}
		public bool WSprawie_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "WSprawie");
		}
		/// <summary>
		/// WSprawie becomes XmlTekst rather than SchemaString; the text from Node.GetDomNodeValue
		/// is handed over unchanged.
		/// </summary>
		public XmlTekst WSprawie_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "WSprawie", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlTekst(Node.GetDomNodeValue(wezel));
		}
		/// <summary>
		/// Skips a value whose IsNull() is true, so an absent WSprawie stays absent instead of
		/// producing an element.
		/// </summary>
		public void WSprawie_Dodaj(XmlTekst nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "WSprawie", nowaWartosc.ToString());
		}
		public XmlTekst WSprawie
		{
			get { return WSprawie_Podaj(0); }
		}
		public IEnumerable<XmlTekst> WSprawie_Kolekcja
		{
			get
			{
				for (int i = 0; i < WSprawie_LiczbaWystapien; i++)
					yield return WSprawie_Podaj(i);
			}
		}

		public int OrganPodejmujacy_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "OrganPodejmujacy"); }
		}
		public bool OrganPodejmujacy_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "OrganPodejmujacy");
		}
		/// <summary>
		/// OrganPodejmujacy is plain SchemaString text; index 0 is the first occurrence, and any
		/// index at or past the count throws.
		/// </summary>
		public SchemaString OrganPodejmujacy_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "OrganPodejmujacy", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new SchemaString(Node.GetDomNodeValue(wezel));
		}
		public void OrganPodejmujacy_Dodaj(SchemaString nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "OrganPodejmujacy", nowaWartosc.ToString());
		}
		public SchemaString OrganPodejmujacy
		{
			get { return OrganPodejmujacy_Podaj(0); }
		}
		public IEnumerable<SchemaString> OrganPodejmujacy_Kolekcja
		{
			get
			{
				for (int i = 0; i < OrganPodejmujacy_LiczbaWystapien; i++)
					yield return OrganPodejmujacy_Podaj(i);
			}
		}
	}

	/// <summary>
	/// Przypisanie paragrafu do grupy paragrafów z atrybutem czwartej cyfry.
	/// </summary>
	public class XmlParagrafWGrupie : Node
	{
		public XmlParagrafWGrupie(XmlDocument dokument) : base(dokument) { }
		public XmlParagrafWGrupie(XmlNode wezel) : base(wezel) { }
		public XmlParagrafWGrupie(Node wezel) : base(wezel) { }
		public XmlParagrafWGrupie(Document dokument, String namespaceURI, String prefix, String nazwa) : base(dokument, namespaceURI, prefix, nazwa) { }

		/// <summary>
		/// Counts ID children; ID, ParagrafID and GrupaID are separate elements, each with its own
		/// count.
		/// </summary>
		public int ID_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "ID"); }
		}
		public bool ID_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "ID");
		}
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

		public int ParagrafID_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "ParagrafID"); }
		}
		public bool ParagrafID_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "ParagrafID");
		}
		/// <summary>
		/// ParagrafID is read from its own element text as XmlIdentyfikator; nothing here checks
		/// that a Paragraf with that value exists.
		/// </summary>
		public XmlIdentyfikator ParagrafID_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "ParagrafID", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlIdentyfikator(Node.GetDomNodeValue(wezel));
		}
		public void ParagrafID_Dodaj(XmlIdentyfikator nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "ParagrafID", nowaWartosc.ToString());
		}
		public XmlIdentyfikator ParagrafID
		{
			get { return ParagrafID_Podaj(0); }
		}
		public IEnumerable<XmlIdentyfikator> ParagrafID_Kolekcja
		{
			get
			{
				for (int i = 0; i < ParagrafID_LiczbaWystapien; i++)
					yield return ParagrafID_Podaj(i);
			}
		}

		public int GrupaID_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "GrupaID"); }
		}
		public bool GrupaID_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "GrupaID");
		}
		/// <summary>
		/// GrupaID works the same way: with no GrupaID child, GrupaID_Podaj(0) throws "Out of
		/// range".
		/// </summary>
		public XmlIdentyfikator GrupaID_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "GrupaID", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlIdentyfikator(Node.GetDomNodeValue(wezel));
		}
		public void GrupaID_Dodaj(XmlIdentyfikator nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "GrupaID", nowaWartosc.ToString());
		}
		public XmlIdentyfikator GrupaID
		{
			get { return GrupaID_Podaj(0); }
		}
		public IEnumerable<XmlIdentyfikator> GrupaID_Kolekcja
		{
			get
			{
				for (int i = 0; i < GrupaID_LiczbaWystapien; i++)
					yield return GrupaID_Podaj(i);
			}
		}

		/// <summary>
		/// Atrybut4P is looked up with NodeType.Element, so it must be a child element; an XML
		/// attribute of that name is not counted.
		/// </summary>
		public int Atrybut4P_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "Atrybut4P"); }
		}
		public bool Atrybut4P_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Atrybut4P");
		}
		/// <summary>
		/// The text becomes SchemaLong; how empty or non-numeric text is handled is up to
		/// SchemaLong.
		/// </summary>
		public SchemaLong Atrybut4P_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Atrybut4P", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new SchemaLong(Node.GetDomNodeValue(wezel));
		}
		/// <summary>
		/// Writes the SchemaLong's ToString() as the new element's text and skips values whose
		/// IsNull() is true.
		/// </summary>
		public void Atrybut4P_Dodaj(SchemaLong nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "Atrybut4P", nowaWartosc.ToString());
		}
		public SchemaLong Atrybut4P
		{
			get { return Atrybut4P_Podaj(0); }
		}
		/// <summary>
		/// Lazy like the other sequences: with two Atrybut4P children it yields Atrybut4P_Podaj(0)
		/// and Atrybut4P_Podaj(1), then stops.
		/// </summary>
		public IEnumerable<SchemaLong> Atrybut4P_Kolekcja
		{
			get
			{
				for (int i = 0; i < Atrybut4P_LiczbaWystapien; i++)
					yield return Atrybut4P_Podaj(i);
			}
		}
	}
}
