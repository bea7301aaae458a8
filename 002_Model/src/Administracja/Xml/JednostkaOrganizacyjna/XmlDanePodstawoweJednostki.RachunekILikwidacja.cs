/*
 * Typed read and write access to a fixed set of child elements of one XML node, each value stored
 * as text in child elements of the DOM node held by the Altova.Node base. Every element name gets
 * the same set of members: static occurrence bounds, a live count and existence test, reads by
 * index, by node or of the first element, a node-by-node walk, and removal, appending, insertion
 * and replacement by index. All of them go straight to the DOM through inherited helpers, so the
 * document is the only shared state, and a change made through one accessor is seen at once by
 * every other. Values are wrapped in XmlIdentyfikator, SchemaString or SchemaBoolean on read and
 * turned back into text with ToString on write.
 */
using System;
using Altova = Model.Common.Altova;

namespace Model.Administracja.Xml.JednostkaOrganizacyjna
{
	public partial class XmlDanePodstawoweJednostki : Altova.Node
	{
		/// <summary>
		/// Only hands back the reference held in the backing field; nothing in this file assigns
		/// it.
		/// </summary>
		public TypOdbiorcyIDCollection TypOdbiorcyID_Kolekcja
		{
			get { return _TypOdbiorcyID_Kolekcja; }
		}
		
		/// <summary>
		/// Static bounds for JednostkaNadrzednaConstID are at least 0 and at most 1 occurrence.
		/// Each bound is given both as a method and as a property with the same constant. They are
		/// reported only, and no writer below checks them.
		/// </summary>
		public static int JednostkaNadrzednaConstID_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}
		
		public static int JednostkaNadrzednaConstID_MinimalnaLiczbaWystapien
		{
			get { return 0; }
		}
		
		public static int JednostkaNadrzednaConstID_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}
		
		public static int JednostkaNadrzednaConstID_MaksymalnaLiczbaWystapien
		{
			get { return 1; }
		}
		
		/// <summary>
		/// Counts matching children on every call rather than caching, so the result follows each
		/// Dodaj, Wstaw or Usun at once; the property below runs the same query.
		/// </summary>
		public int JednostkaNadrzednaConstID_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "JednostkaNadrzednaConstID");
		}
		
		public int JednostkaNadrzednaConstID_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "JednostkaNadrzednaConstID"); }
		}
		
		/// <summary>
		/// Because the minimum is 0 the element may be absent, so test this before reading through
		/// the index-0 shorthands.
		/// </summary>
		public Boolean JednostkaNadrzednaConstID_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "JednostkaNadrzednaConstID");
		}
		
		/// <summary>
		/// The new XmlIdentyfikator is not attached to the document; it reaches the XML only when
		/// passed to Dodaj, Wstaw or Zamien.
		/// </summary>
		public XmlIdentyfikator JednostkaNadrzednaConstID_StworzNowyObiekt()
		{
			return new XmlIdentyfikator();
		}
		
		/// <summary>
		/// Picks the child by indeks with GetDomChildAt, takes its node value and wraps it in a new
		/// XmlIdentyfikator. The parameterless overload and the property both pass 0.
		/// </summary>
		public XmlIdentyfikator JednostkaNadrzednaConstID_Podaj(int indeks)
		{
			return new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "JednostkaNadrzednaConstID", indeks)));
		}
		
		/// <summary>
		/// The first and next node methods give a walk over the matching children without indexes;
		/// each node they yield is read with the Podaj(node) overload.
		/// </summary>
		public System.Xml.XmlNode JednostkaNadrzednaConstID_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "JednostkaNadrzednaConstID");
		}
		
		public System.Xml.XmlNode JednostkaNadrzednaConstID_PodajKolejnyWezel(System.Xml.XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "JednostkaNadrzednaConstID", wezel);
		}
		
		/// <summary>
		/// A null node is rejected with XmlException before InnerText is read, so a walk must test
		/// what PodajKolejnyWezel returns before passing it here. InnerText joins the text of all
		/// descendants, not just the direct text child.
		/// </summary>
		public XmlIdentyfikator JednostkaNadrzednaConstID_Podaj(System.Xml.XmlNode wezel)
		{
			if (wezel == null)
			{
	            throw new Altova.XmlException("Out of range");
			}

			return new XmlIdentyfikator(wezel.InnerText);
		}
		
		public XmlIdentyfikator JednostkaNadrzednaConstID_Podaj()
		{
			return JednostkaNadrzednaConstID_Podaj(0);
		}
		
		/// <summary>
		/// Each get reads the DOM again through Podaj(0); nothing is stored in the object.
		/// </summary>
		public XmlIdentyfikator JednostkaNadrzednaConstID
		{
			get { return JednostkaNadrzednaConstID_Podaj(0); }
		}
		
		/// <summary>
		/// Each call removes one child, so clearing several occurrences takes one call per
		/// occurrence; the parameterless overload always targets index 0.
		/// </summary>
		public void JednostkaNadrzednaConstID_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "JednostkaNadrzednaConstID", indeks);
		}
		
		public void JednostkaNadrzednaConstID_Usun()
		{
			JednostkaNadrzednaConstID_Usun(0);
		}
		
		/// <summary>
		/// A value whose IsNull is true is skipped silently, leaving the count unchanged. Otherwise
		/// its ToString becomes the text of a new appended child. The count is not compared with
		/// the maximum of 1 first.
		/// </summary>
		public void JednostkaNadrzednaConstID_Dodaj(XmlIdentyfikator nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
			{
				AppendDomChild(NodeType.Element, "", "JednostkaNadrzednaConstID", nowaWartosc.ToString());
			}
		}
		
		/// <summary>
		/// Same IsNull skip as Dodaj, with indeks choosing the position passed to InsertDomChildAt.
		/// </summary>
		public void JednostkaNadrzednaConstID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "JednostkaNadrzednaConstID", indeks, nowaWartosc.ToString());
			}
		}
		
		/// <summary>
		/// Writes the value's ToString at indeks with no IsNull test, so every value passed here is
		/// written.
		/// </summary>
		public void JednostkaNadrzednaConstID_Zamien(XmlIdentyfikator nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "JednostkaNadrzednaConstID", indeks, nowaWartosc.ToString());
		}
		
		public JednostkaNadrzednaConstIDCollection JednostkaNadrzednaConstID_Kolekcja
		{
			get { return _JednostkaNadrzednaConstID_Kolekcja; }
		}
		
		/// <summary>
		/// NumerRachunku repeats the same pattern with bounds 0 to 1, but its values are held as
		/// SchemaString.
		/// </summary>
		public static int NumerRachunku_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}
		
		public static int NumerRachunku_MinimalnaLiczbaWystapien
		{
			get { return 0; }
		}
		
		public static int NumerRachunku_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}
		
		public static int NumerRachunku_MaksymalnaLiczbaWystapien
		{
			get { return 1; }
		}
		
		/// <summary>
		/// Method and property forms run the same DomChildCount query on every access.
		/// </summary>
		public int NumerRachunku_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "NumerRachunku");
		}
		
		public int NumerRachunku_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "NumerRachunku"); }
		}
		
		public Boolean NumerRachunku_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "NumerRachunku");
		}
		
		/// <summary>
		/// Gives a default SchemaString to fill before passing it to a writer; creating it alone
		/// does not change the document.
		/// </summary>
		public Altova.SchemaString NumerRachunku_StworzNowyObiekt()
		{
			return new Altova.SchemaString();
		}
		
		/// <summary>
		/// Wraps GetDomNodeValue of the indexed child; Podaj() and the NumerRachunku property reach
		/// here with indeks 0.
		/// </summary>
		public Altova.SchemaString NumerRachunku_Podaj(int indeks)
		{
			return new Altova.SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "NumerRachunku", indeks)));
		}
		
		public System.Xml.XmlNode NumerRachunku_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "NumerRachunku");
		}
		
		/// <summary>
		/// A typical walk sets n from NumerRachunku_PodajPierwszyWezel, then, while n is not null,
		/// reads NumerRachunku_Podaj(n) and sets n to NumerRachunku_PodajKolejnyWezel(n).
		/// </summary>
		public System.Xml.XmlNode NumerRachunku_PodajKolejnyWezel(System.Xml.XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "NumerRachunku", wezel);
		}
		
		/// <summary>
		/// Throws XmlException on a null node; otherwise builds the SchemaString from the node's
		/// InnerText.
		/// </summary>
		public Altova.SchemaString NumerRachunku_Podaj(System.Xml.XmlNode wezel)
		{
			if (wezel == null)
			{
	            throw new Altova.XmlException("Out of range");
			}

			return new Altova.SchemaString(wezel.InnerText);
		}
		
		public Altova.SchemaString NumerRachunku_Podaj()
		{
			return NumerRachunku_Podaj(0);
		}
		
		public Altova.SchemaString NumerRachunku
		{
			get { return NumerRachunku_Podaj(0); }
		}
		
		public void NumerRachunku_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "NumerRachunku", indeks);
		}
		
		public void NumerRachunku_Usun()
		{
			NumerRachunku_Usun(0);
		}
		
		/// <summary>
		/// Example: with no NumerRachunku children, Dodaj of a value-holding SchemaString raises
		/// the count from 0 to 1. Dodaj of one for which IsNull is true leaves the count at 0.
		/// </summary>
		public void NumerRachunku_Dodaj(Altova.SchemaString nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
			{
				AppendDomChild(NodeType.Element, "", "NumerRachunku", nowaWartosc.ToString());
			}
		}
		
		public void NumerRachunku_Wstaw(Altova.SchemaString nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "NumerRachunku", indeks, nowaWartosc.ToString());
			}
		}
		
		/// <summary>
		/// Unlike Dodaj and Wstaw, no IsNull test comes before ReplaceDomChildAt.
		/// </summary>
		public void NumerRachunku_Zamien(Altova.SchemaString nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "NumerRachunku", indeks, nowaWartosc.ToString());
		}
		
		public NumerRachunkuCollection NumerRachunku_Kolekcja
		{
			get { return _NumerRachunku_Kolekcja; }
		}
		
		/// <summary>
		/// Bank follows the same scheme: optional, at most one occurrence, text held as
		/// SchemaString.
		/// </summary>
		public static int Bank_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}
		
		public static int Bank_MinimalnaLiczbaWystapien
		{
			get { return 0; }
		}
		
		public static int Bank_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}
		
		public static int Bank_MaksymalnaLiczbaWystapien
		{
			get { return 1; }
		}
		
		/// <summary>
		/// Live count of Bank children, taken again on each call.
		/// </summary>
		public int Bank_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "Bank");
		}
		
		public int Bank_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "Bank"); }
		}
		
		public Boolean Bank_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Bank");
		}
		
		public Altova.SchemaString Bank_StworzNowyObiekt()
		{
			return new Altova.SchemaString();
		}
		
		/// <summary>
		/// Wraps the node value of the Bank child chosen by indeks.
		/// </summary>
		public Altova.SchemaString Bank_Podaj(int indeks)
		{
			return new Altova.SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Bank", indeks)));
		}
		
		public System.Xml.XmlNode Bank_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "Bank");
		}
		
		public System.Xml.XmlNode Bank_PodajKolejnyWezel(System.Xml.XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "Bank", wezel);
		}
		
		/// <summary>
		/// Null node gives XmlException; otherwise the SchemaString comes from InnerText.
		/// </summary>
		public Altova.SchemaString Bank_Podaj(System.Xml.XmlNode wezel)
		{
			if (wezel == null)
			{
	            throw new Altova.XmlException("Out of range");
			}

			return new Altova.SchemaString(wezel.InnerText);
		}
		
		public Altova.SchemaString Bank_Podaj()
		{
			return Bank_Podaj(0);
		}
		
		public Altova.SchemaString Bank
		{
			get { return Bank_Podaj(0); }
		}
		
		/// <summary>
		/// Removes one Bank child per call, choosing it by indeks.
		/// </summary>
		public void Bank_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "Bank", indeks);
		}
		
		public void Bank_Usun()
		{
			Bank_Usun(0);
		}
		
		/// <summary>
		/// Appends only when IsNull is false; the text written is the value's ToString.
		/// </summary>
		public void Bank_Dodaj(Altova.SchemaString nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
			{
				AppendDomChild(NodeType.Element, "", "Bank", nowaWartosc.ToString());
			}
		}
		
		public void Bank_Wstaw(Altova.SchemaString nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "Bank", indeks, nowaWartosc.ToString());
			}
		}
		
		/// <summary>
		/// Replacement by indeks writes ToString without testing IsNull first.
		/// </summary>
		public void Bank_Zamien(Altova.SchemaString nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "Bank", indeks, nowaWartosc.ToString());
		}
		
		public BankCollection Bank_Kolekcja
		{
			get { return _Bank_Kolekcja; }
		}
		
		/// <summary>
		/// NazwaRachunku bounds are 0 and 1, with values held as SchemaString.
		/// </summary>
		public static int NazwaRachunku_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}
		
		public static int NazwaRachunku_MinimalnaLiczbaWystapien
		{
			get { return 0; }
		}
		
		public static int NazwaRachunku_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}
		
		public static int NazwaRachunku_MaksymalnaLiczbaWystapien
		{
			get { return 1; }
		}
		
		/// <summary>
		/// Queries the DOM for the current number of NazwaRachunku children each time.
		/// </summary>
		public int NazwaRachunku_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "NazwaRachunku");
		}
		
		public int NazwaRachunku_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "NazwaRachunku"); }
		}
		
		public Boolean NazwaRachunku_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "NazwaRachunku");
		}
		
		public Altova.SchemaString NazwaRachunku_StworzNowyObiekt()
		{
			return new Altova.SchemaString();
		}
		
		/// <summary>
		/// Reads the indexed NazwaRachunku child's node value into a new SchemaString.
		/// </summary>
		public Altova.SchemaString NazwaRachunku_Podaj(int indeks)
		{
			return new Altova.SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "NazwaRachunku", indeks)));
		}
		
		public System.Xml.XmlNode NazwaRachunku_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "NazwaRachunku");
		}
		
		public System.Xml.XmlNode NazwaRachunku_PodajKolejnyWezel(System.Xml.XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "NazwaRachunku", wezel);
		}
		
		/// <summary>
		/// Guards against a null node with XmlException, then wraps its InnerText.
		/// </summary>
		public Altova.SchemaString NazwaRachunku_Podaj(System.Xml.XmlNode wezel)
		{
			if (wezel == null)
			{
	            throw new Altova.XmlException("Out of range");
			}

			return new Altova.SchemaString(wezel.InnerText);
		}
		
		public Altova.SchemaString NazwaRachunku_Podaj()
		{
			return NazwaRachunku_Podaj(0);
		}
		
		public Altova.SchemaString NazwaRachunku
		{
			get { return NazwaRachunku_Podaj(0); }
		}
		
		public void NazwaRachunku_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "NazwaRachunku", indeks);
		}
		
		public void NazwaRachunku_Usun()
		{
			NazwaRachunku_Usun(0);
		}
		
		/// <summary>
		/// Appending is skipped when the value reports IsNull, so the call can leave the document
		/// unchanged.
		/// </summary>
		public void NazwaRachunku_Dodaj(Altova.SchemaString nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
			{
				AppendDomChild(NodeType.Element, "", "NazwaRachunku", nowaWartosc.ToString());
			}
		}
		
		public void NazwaRachunku_Wstaw(Altova.SchemaString nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "NazwaRachunku", indeks, nowaWartosc.ToString());
			}
		}
		
		/// <summary>
		/// Writes the ToString of any value at indeks, with no IsNull test.
		/// </summary>
		public void NazwaRachunku_Zamien(Altova.SchemaString nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "NazwaRachunku", indeks, nowaWartosc.ToString());
		}
		
		public NazwaRachunkuCollection NazwaRachunku_Kolekcja
		{
			get { return _NazwaRachunku_Kolekcja; }
		}
		
		/// <summary>
		/// CzescBudzetowa is optional with at most one occurrence, and its values are SchemaString.
		/// </summary>
		public static int CzescBudzetowa_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}
		
		public static int CzescBudzetowa_MinimalnaLiczbaWystapien
		{
			get { return 0; }
		}
		
		public static int CzescBudzetowa_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}
		
		public static int CzescBudzetowa_MaksymalnaLiczbaWystapien
		{
			get { return 1; }
		}
		
		/// <summary>
		/// Counts CzescBudzetowa children live; the property beside it gives the same number.
		/// </summary>
		public int CzescBudzetowa_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "CzescBudzetowa");
		}
		
		public int CzescBudzetowa_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "CzescBudzetowa"); }
		}
		
		public Boolean CzescBudzetowa_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "CzescBudzetowa");
		}
		
		public Altova.SchemaString CzescBudzetowa_StworzNowyObiekt()
		{
			return new Altova.SchemaString();
		}
		
		/// <summary>
		/// Wraps the node value of the CzescBudzetowa child picked by indeks.
		/// </summary>
		public Altova.SchemaString CzescBudzetowa_Podaj(int indeks)
		{
			return new Altova.SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "CzescBudzetowa", indeks)));
		}
		
		public System.Xml.XmlNode CzescBudzetowa_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "CzescBudzetowa");
		}
		
		public System.Xml.XmlNode CzescBudzetowa_PodajKolejnyWezel(System.Xml.XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "CzescBudzetowa", wezel);
		}
		
		/// <summary>
		/// Rejects a null node before reading its InnerText.
		/// </summary>
		public Altova.SchemaString CzescBudzetowa_Podaj(System.Xml.XmlNode wezel)
		{
			if (wezel == null)
			{
	            throw new Altova.XmlException("Out of range");
			}

			return new Altova.SchemaString(wezel.InnerText);
		}
		
		public Altova.SchemaString CzescBudzetowa_Podaj()
		{
			return CzescBudzetowa_Podaj(0);
		}
		
		public Altova.SchemaString CzescBudzetowa
		{
			get { return CzescBudzetowa_Podaj(0); }
		}
		
		public void CzescBudzetowa_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "CzescBudzetowa", indeks);
		}
		
		public void CzescBudzetowa_Usun()
		{
			CzescBudzetowa_Usun(0);
		}
		
		/// <summary>
		/// Writes nothing for a value whose IsNull is true; otherwise appends its ToString as a new
		/// child.
		/// </summary>
		public void CzescBudzetowa_Dodaj(Altova.SchemaString nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
			{
				AppendDomChild(NodeType.Element, "", "CzescBudzetowa", nowaWartosc.ToString());
			}
		}
		
		public void CzescBudzetowa_Wstaw(Altova.SchemaString nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "CzescBudzetowa", indeks, nowaWartosc.ToString());
			}
		}
		
		/// <summary>
		/// ReplaceDomChildAt receives the ToString of the value whatever its IsNull state.
		/// </summary>
		public void CzescBudzetowa_Zamien(Altova.SchemaString nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "CzescBudzetowa", indeks, nowaWartosc.ToString());
		}
		
		public CzescBudzetowaCollection CzescBudzetowa_Kolekcja
		{
			get { return _CzescBudzetowa_Kolekcja; }
		}
		
		/// <summary>
		/// OrganWykonawczyID uses XmlIdentyfikator values, as JednostkaNadrzednaConstID does, with
		/// bounds 0 and 1.
		/// </summary>
		public static int OrganWykonawczyID_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}
		
		public static int OrganWykonawczyID_MinimalnaLiczbaWystapien
		{
			get { return 0; }
		}
		
		public static int OrganWykonawczyID_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}
		
		public static int OrganWykonawczyID_MaksymalnaLiczbaWystapien
		{
			get { return 1; }
		}
		
		/// <summary>
		/// Same live DomChildCount query as the property below.
		/// </summary>
		public int OrganWykonawczyID_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "OrganWykonawczyID");
		}
		
		public int OrganWykonawczyID_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "OrganWykonawczyID"); }
		}
		
		public Boolean OrganWykonawczyID_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "OrganWykonawczyID");
		}
		
		/// <summary>
		/// The new XmlIdentyfikator stays outside the document until handed to a writer.
		/// </summary>
		public XmlIdentyfikator OrganWykonawczyID_StworzNowyObiekt()
		{
			return new XmlIdentyfikator();
		}
		
		/// <summary>
		/// Wraps the node value of the indexed OrganWykonawczyID child in a new XmlIdentyfikator.
		/// </summary>
		public XmlIdentyfikator OrganWykonawczyID_Podaj(int indeks)
		{
			return new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "OrganWykonawczyID", indeks)));
		}
		
		public System.Xml.XmlNode OrganWykonawczyID_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "OrganWykonawczyID");
		}
		
		public System.Xml.XmlNode OrganWykonawczyID_PodajKolejnyWezel(System.Xml.XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "OrganWykonawczyID", wezel);
		}
		
		/// <summary>
		/// A null node throws XmlException; otherwise the value comes from InnerText.
		/// </summary>
		public XmlIdentyfikator OrganWykonawczyID_Podaj(System.Xml.XmlNode wezel)
		{
			if (wezel == null)
			{
	            throw new Altova.XmlException("Out of range");
			}

			return new XmlIdentyfikator(wezel.InnerText);
		}
		
		public XmlIdentyfikator OrganWykonawczyID_Podaj()
		{
			return OrganWykonawczyID_Podaj(0);
		}
		
		public XmlIdentyfikator OrganWykonawczyID
		{
			get { return OrganWykonawczyID_Podaj(0); }
		}
		
		public void OrganWykonawczyID_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "OrganWykonawczyID", indeks);
		}
		
		public void OrganWykonawczyID_Usun()
		{
			OrganWykonawczyID_Usun(0);
		}
		
		/// <summary>
		/// Skips values whose IsNull is true; other values are appended as their ToString.
		/// </summary>
		public void OrganWykonawczyID_Dodaj(XmlIdentyfikator nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
			{
				AppendDomChild(NodeType.Element, "", "OrganWykonawczyID", nowaWartosc.ToString());
			}
		}
		
		public void OrganWykonawczyID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "OrganWykonawczyID", indeks, nowaWartosc.ToString());
			}
		}
		
		/// <summary>
		/// Replaces at indeks with ToString, without testing IsNull first.
		/// </summary>
		public void OrganWykonawczyID_Zamien(XmlIdentyfikator nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "OrganWykonawczyID", indeks, nowaWartosc.ToString());
		}
		
		public OrganWykonawczyIDCollection OrganWykonawczyID_Kolekcja
		{
			get { return _OrganWykonawczyID_Kolekcja; }
		}
		
		/// <summary>
		/// Aktywna is the only element in this file whose minimum is 1, so its bounds say it occurs
		/// exactly once. The accessors still let Usun take the count below that and Dodaj take it
		/// above.
		/// </summary>
		public static int Aktywna_PodajMinimalnaLiczbeWystapien()
		{
			return 1;
		}
		
		public static int Aktywna_MinimalnaLiczbaWystapien
		{
			get { return 1; }
		}
		
		public static int Aktywna_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}
		
		public static int Aktywna_MaksymalnaLiczbaWystapien
		{
			get { return 1; }
		}
		
		/// <summary>
		/// Live count of Aktywna children; comparing it with the minimum and maximum of 1 shows
		/// whether exactly one is present.
		/// </summary>
		public int Aktywna_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "Aktywna");
		}
		
		public int Aktywna_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "Aktywna"); }
		}
		
		public Boolean Aktywna_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Aktywna");
		}
		
		/// <summary>
		/// Values here are SchemaBoolean; a new one is not attached to the document.
		/// </summary>
		public Altova.SchemaBoolean Aktywna_StworzNowyObiekt()
		{
			return new Altova.SchemaBoolean();
		}
		
		/// <summary>
		/// Wraps the indexed child's node value in a SchemaBoolean.
		/// </summary>
		public Altova.SchemaBoolean Aktywna_Podaj(int indeks)
		{
			return new Altova.SchemaBoolean(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Aktywna", indeks)));
		}
		
		public System.Xml.XmlNode Aktywna_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "Aktywna");
		}
		
		public System.Xml.XmlNode Aktywna_PodajKolejnyWezel(System.Xml.XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "Aktywna", wezel);
		}
		
		/// <summary>
		/// Null node gives XmlException; otherwise the SchemaBoolean is built from InnerText.
		/// </summary>
		public Altova.SchemaBoolean Aktywna_Podaj(System.Xml.XmlNode wezel)
		{
			if (wezel == null)
			{
	            throw new Altova.XmlException("Out of range");
			}

			return new Altova.SchemaBoolean(wezel.InnerText);
		}
		
		public Altova.SchemaBoolean Aktywna_Podaj()
		{
			return Aktywna_Podaj(0);
		}
		
		/// <summary>
		/// Each get reads index 0 again from the DOM.
		/// </summary>
		public Altova.SchemaBoolean Aktywna
		{
			get { return Aktywna_Podaj(0); }
		}
		
		public void Aktywna_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "Aktywna", indeks);
		}
		
		public void Aktywna_Usun()
		{
			Aktywna_Usun(0);
		}
		
		/// <summary>
		/// The text written is SchemaBoolean's ToString, and nothing is written when IsNull is
		/// true.
		/// </summary>
		public void Aktywna_Dodaj(Altova.SchemaBoolean nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
			{
				AppendDomChild(NodeType.Element, "", "Aktywna", nowaWartosc.ToString());
			}
		}
		
		public void Aktywna_Wstaw(Altova.SchemaBoolean nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "Aktywna", indeks, nowaWartosc.ToString());
			}
		}
		
		/// <summary>
		/// Writes ToString at indeks whatever the value's IsNull state.
		/// </summary>
		public void Aktywna_Zamien(Altova.SchemaBoolean nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "Aktywna", indeks, nowaWartosc.ToString());
		}
		
		public AktywnaCollection Aktywna_Kolekcja
		{
			get { return _Aktywna_Kolekcja; }
		}
		
		/// <summary>
		/// PodlegaLikwidacji also holds SchemaBoolean values, but with minimum 0, so it may be
		/// absent.
		/// </summary>
		public static int PodlegaLikwidacji_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}
		
		public static int PodlegaLikwidacji_MinimalnaLiczbaWystapien
		{
			get { return 0; }
		}
		
		public static int PodlegaLikwidacji_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}
		
		public static int PodlegaLikwidacji_MaksymalnaLiczbaWystapien
		{
			get { return 1; }
		}
		
		/// <summary>
		/// Counts PodlegaLikwidacji children on each call.
		/// </summary>
		public int PodlegaLikwidacji_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "PodlegaLikwidacji");
		}
		
		public int PodlegaLikwidacji_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "PodlegaLikwidacji"); }
		}
		
		public Boolean PodlegaLikwidacji_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "PodlegaLikwidacji");
		}
		
		public Altova.SchemaBoolean PodlegaLikwidacji_StworzNowyObiekt()
		{
			return new Altova.SchemaBoolean();
		}
		
		/// <summary>
		/// Wraps the node value of the indexed PodlegaLikwidacji child in a SchemaBoolean.
		/// </summary>
		public Altova.SchemaBoolean PodlegaLikwidacji_Podaj(int indeks)
		{
			return new Altova.SchemaBoolean(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "PodlegaLikwidacji", indeks)));
		}
		
		public System.Xml.XmlNode PodlegaLikwidacji_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "PodlegaLikwidacji");
		}
		
		public System.Xml.XmlNode PodlegaLikwidacji_PodajKolejnyWezel(System.Xml.XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "PodlegaLikwidacji", wezel);
		}
		
		/// <summary>
		/// Throws XmlException on a null node, then reads InnerText.
		/// </summary>
		public Altova.SchemaBoolean PodlegaLikwidacji_Podaj(System.Xml.XmlNode wezel)
		{
			if (wezel == null)
			{
	            throw new Altova.XmlException("Out of range");
			}

			return new Altova.SchemaBoolean(wezel.InnerText);
		}
		
		public Altova.SchemaBoolean PodlegaLikwidacji_Podaj()
		{
			return PodlegaLikwidacji_Podaj(0);
		}
		
		public Altova.SchemaBoolean PodlegaLikwidacji
		{
			get { return PodlegaLikwidacji_Podaj(0); }
		}
		
		public void PodlegaLikwidacji_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "PodlegaLikwidacji", indeks);
		}
		
		public void PodlegaLikwidacji_Usun()
		{
			PodlegaLikwidacji_Usun(0);
		}
		
		/// <summary>
		/// Appends only when IsNull is false.
		/// </summary>
		public void PodlegaLikwidacji_Dodaj(Altova.SchemaBoolean nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
			{
				AppendDomChild(NodeType.Element, "", "PodlegaLikwidacji", nowaWartosc.ToString());
			}
		}
		
		public void PodlegaLikwidacji_Wstaw(Altova.SchemaBoolean nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "PodlegaLikwidacji", indeks, nowaWartosc.ToString());
			}
		}
		
		/// <summary>
		/// Replaces with the value's ToString at indeks with no IsNull test.
		/// </summary>
		public void PodlegaLikwidacji_Zamien(Altova.SchemaBoolean nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "PodlegaLikwidacji", indeks, nowaWartosc.ToString());
		}
		
		public PodlegaLikwidacjiCollection PodlegaLikwidacji_Kolekcja
		{
			get { return _PodlegaLikwidacji_Kolekcja; }
		}
		
		/// <summary>
		/// DataLikwidacji bounds are 0 and 1, and its values are created as SchemaString rather
		/// than a date type.
		/// </summary>
		public static int DataLikwidacji_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}
		
		public static int DataLikwidacji_MinimalnaLiczbaWystapien
		{
			get { return 0; }
		}
		
		public static int DataLikwidacji_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}
		
		public static int DataLikwidacji_MaksymalnaLiczbaWystapien
		{
			get { return 1; }
		}
		
		/// <summary>
		/// Live count of DataLikwidacji children; the property below gives the same.
		/// </summary>
		public int DataLikwidacji_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "DataLikwidacji");
		}
		
		public int DataLikwidacji_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "DataLikwidacji"); }
		}
		
		/// <summary>
		/// Tests whether any DataLikwidacji child is present, which the minimum of 0 makes
		/// optional.
		/// </summary>
		public Boolean DataLikwidacji_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "DataLikwidacji");
		}
		
		/// <summary>
		/// Returns a default SchemaString that is not attached to the document.
		/// </summary>
		public Altova.SchemaString DataLikwidacji_StworzNowyObiekt()
		{
			return new Altova.SchemaString();
		}
	}
}
