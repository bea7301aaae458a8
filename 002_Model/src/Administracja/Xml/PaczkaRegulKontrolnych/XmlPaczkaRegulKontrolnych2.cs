/*
 * Wraps one DOM element and gives typed access to its optional Wersja attribute and its repeated
 * RegulaKontrolna child elements, both looked up by local name with an empty namespace. Nothing is
 * cached: every count, read, insert and removal goes straight to the underlying DOM through the
 * Node base helpers. Each constructor calls UstawWlascicielaKolekcji so the two nested collections
 * point back at this wrapper. Their enumerators then walk the children by index, asking the
 * wrapper for the count and the item at each step. The static minimum and maximum occurrence
 * values are only returned; none of the mutators consults them.
 */
using System;
using System.Collections;
using System.Xml;
using Model.Common.Altova;

namespace Model.Administracja.Xml.PaczkaRegulKontrolnych
{
	public class XmlPaczkaRegulKontrolnych2 : Node
	{
		/// <summary>
		/// Enumerable view over the Wersja attributes. It holds only a back-reference to the owner,
		/// set after construction, and creates a fresh enumerator for every foreach.
		/// </summary>
		public class WersjaCollection : IEnumerable
		{
		  private XmlPaczkaRegulKontrolnych2 _wlasciciel;
        	
		  public XmlPaczkaRegulKontrolnych2 Wlasciciel
		  {
			set { _wlasciciel = value; }
		  }

		  public WersjaEnumerator PodajEnumerator()
		  {
			return new WersjaEnumerator(_wlasciciel);
		  }
        	
		  public IEnumerator GetEnumerator()
		  {
			return this.PodajEnumerator();
		  }
		}

		/// <summary>
		/// Walks Wersja attributes by position, starting before the first (-1). MoveNext re-reads
		/// the live count at each step, so attributes added or removed mid-loop change where
		/// iteration stops.
		/// </summary>
		public class WersjaEnumerator : IEnumerator
		{
		  private int _indeks;
		  private readonly XmlPaczkaRegulKontrolnych2 _wlasciciel;

		  public WersjaEnumerator(XmlPaczkaRegulKontrolnych2 wlasciciel)
		  {
			_wlasciciel = wlasciciel;
			_indeks = -1;
		  }

		  public void Reset()
		  {
			_indeks = -1;
		  }

		  public bool MoveNext()
		  {
			_indeks++;
			return (_indeks < _wlasciciel.Wersja_LiczbaWystapien);
		  }
        	
		  /// <summary>
		  /// Builds a new SchemaString from the attribute at the current index on each access.
		  /// </summary>
		  public SchemaString Aktualny
		  {
			get
			{
			  return _wlasciciel.Wersja_Podaj(_indeks);
			}
		  }        	

		  public Object Current
		  {
			get
			{
			  return Aktualny;
			}
		  }

		}

		private readonly WersjaCollection _Wersja_Kolekcja = new WersjaCollection();

		/// <summary>
		/// Same pattern as WersjaCollection, for RegulaKontrolna child elements.
		/// </summary>
		public class RegulaKontrolnaCollection : IEnumerable
		{
		  private XmlPaczkaRegulKontrolnych2 _wlasciciel;
        	
		  public XmlPaczkaRegulKontrolnych2 Wlasciciel
		  {
			set { _wlasciciel = value; }
		  }

		  public RegulaKontrolnaEnumerator PodajEnumerator()
		  {
			return new RegulaKontrolnaEnumerator(_wlasciciel);
		  }
        	
		  public IEnumerator GetEnumerator()
		  {
			return this.PodajEnumerator();
		  }
		}

		/// <summary>
		/// Index-based enumerator over RegulaKontrolna elements. For example, with three children
		/// MoveNext returns true for indexes 0, 1 and 2 and false at 3.
		/// </summary>
		public class RegulaKontrolnaEnumerator : IEnumerator
		{
		  private int _indeks;
		  private readonly XmlPaczkaRegulKontrolnych2 _wlasciciel;

		  public RegulaKontrolnaEnumerator(XmlPaczkaRegulKontrolnych2 wlasciciel)
		  {
			_wlasciciel = wlasciciel;
			_indeks = -1;
		  }

		  public void Reset()
		  {
			_indeks = -1;
		  }

		  public bool MoveNext()
		  {
			_indeks++;
			return (_indeks < _wlasciciel.RegulaKontrolna_LiczbaWystapien);
		  }
        	
		  /// <summary>
		  /// Each access wraps the element at the current index in a new XmlRegulaKontrolna.
		  /// </summary>
		  public XmlRegulaKontrolna Aktualny
		  {
			get
			{
			  return _wlasciciel.RegulaKontrolna_Podaj(_indeks);
			}
		  }        	

		  public Object Current
		  {
			get
			{
			  return Aktualny;
			}
		  }

		}

		private readonly RegulaKontrolnaCollection _RegulaKontrolna_Kolekcja = new RegulaKontrolnaCollection();

		public XmlPaczkaRegulKontrolnych2(XmlDocument dokument):base(dokument)
		{
			UstawWlascicielaKolekcji();
		}
		public XmlPaczkaRegulKontrolnych2(XmlNode wezel):base(wezel)
		{
			UstawWlascicielaKolekcji();
		}
		public XmlPaczkaRegulKontrolnych2(Node wezel):base(wezel)
		{
			UstawWlascicielaKolekcji();
		}
		public XmlPaczkaRegulKontrolnych2(Document dokument, String namespaceURI, String prefix, String nazwa):base(dokument, namespaceURI, prefix, nazwa)
		{
			UstawWlascicielaKolekcji();
		}
		//return true if this element has any child
		//element or attribute
		public bool CzyPosiadaWezlyPodrzedne()
		{
			return HasAnyDomChild();
		}
		/// <summary>
		/// Passes each Wersja attribute to InternalAdjustPrefix with false and each RegulaKontrolna
		/// element with true. It then recurses into every RegulaKontrolna through a temporary
		/// wrapper so its own descendants are handled too.
		/// </summary>
		public override void AdjustPrefix()
		{
			for (XmlNode curNode = GetDomFirstChild(NodeType.Attribute, "", "Wersja"); curNode != null; curNode = GetDomNextChild(NodeType.Attribute, "", "Wersja", curNode))
			{
				InternalAdjustPrefix(curNode, false);
			}
			for (XmlNode curNode = GetDomFirstChild(NodeType.Element, "", "RegulaKontrolna"); curNode != null; curNode = GetDomNextChild(NodeType.Element, "", "RegulaKontrolna", curNode))
			{
				InternalAdjustPrefix(curNode, true);
				XmlRegulaKontrolna curObj = new XmlRegulaKontrolna(curNode);
				curObj.AdjustPrefix();
			}
		}
		/// <summary>
		/// Occurrence bounds for Wersja: zero or one.
		/// </summary>
		public static int Wersja_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}
		public static int Wersja_MinimalnaLiczbaWystapien
		{
			get
			{
			  return Wersja_PodajMinimalnaLiczbeWystapien();
			}
		}
		public static int Wersja_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}
		public static int Wersja_MaksymalnaLiczbaWystapien
		{
			get
			{
			  return Wersja_PodajMaksymalnaLiczbeWystapien();
			}
		}
		public int Wersja_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Attribute, "", "Wersja");
		}
		public int Wersja_LiczbaWystapien
		{
			get
			{
			  return Wersja_PodajLiczbeWystapien();
			}
		}
		public bool Wersja_CzyIstnieje()
		{
			return HasDomChild(NodeType.Attribute, "", "Wersja");
		}
		public SchemaString Wersja_StworzNowyObiekt()
		{
			return new SchemaString();
		}
		/// <summary>
		/// Reads the attribute at indeks from the live DOM and wraps its text in a new
		/// SchemaString.
		/// </summary>
		public SchemaString Wersja_Podaj(int indeks)
		{
			return new SchemaString(Node.GetDomNodeValue(GetDomChildAt(NodeType.Attribute, "", "Wersja", indeks)));
		}
		public System.Xml.XmlNode Wersja_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Attribute, "", "Wersja");
		}
		public System.Xml.XmlNode Wersja_PodajKolejnyWezel(System.Xml.XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Attribute, "", "Wersja", wezel);
		}

		/// <summary>
		/// Companion to Wersja_PodajPierwszyWezel and Wersja_PodajKolejnyWezel. A loop over those
		/// ends on null, and passing that null here throws XmlException "Out of range".
		/// </summary>
		public SchemaString Wersja_Podaj(System.Xml.XmlNode wezel)
		{
			if (wezel == null)
			throw new Model.Common.Altova.XmlException("Out of range");
			return new SchemaString(wezel.Value);
		}
		/// <summary>
		/// Wersja_Podaj() and the Wersja property both read index 0.
		/// </summary>
		public SchemaString Wersja_Podaj()
		{
			return Wersja_Podaj(0);
		}
		public SchemaString Wersja
		{
			get
			{
			  return Wersja_Podaj(0);
			}
		}
		public void Wersja_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Attribute, "", "Wersja", indeks);
		}
		/// <summary>
		/// Removes only the first Wersja, unlike RegulaKontrolna_Usun(), which removes every
		/// matching element.
		/// </summary>
		public void Wersja_Usun()
		{
			Wersja_Usun(0);
		}
		/// <summary>
		/// A value whose IsNull() is true is skipped without any change, here and in Wersja_Wstaw.
		/// </summary>
		public void Wersja_Dodaj(SchemaString nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
			AppendDomChild(NodeType.Attribute, "", "Wersja", nowaWartosc.ToString());
		}
		public void Wersja_Wstaw(SchemaString nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
			InsertDomChildAt(NodeType.Attribute, "", "Wersja", indeks, nowaWartosc.ToString());
		}
		public void Wersja_Zamien(SchemaString nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Attribute, "", "Wersja", indeks, nowaWartosc.ToString());
		}
		public WersjaCollection Wersja_Kolekcja
		{
			get
			{
			  return _Wersja_Kolekcja;
			}
		}
		/// <summary>
		/// Occurrence bounds for RegulaKontrolna: at least one, with Int32.MaxValue as the maximum.
		/// </summary>
		public static int RegulaKontrolna_PodajMinimalnaLiczbeWystapien()
		{
			return 1;
		}
		public static int RegulaKontrolna_MinimalnaLiczbaWystapien
		{
			get
			{
			  return RegulaKontrolna_PodajMinimalnaLiczbeWystapien();
			}
		}
		public static int RegulaKontrolna_PodajMaksymalnaLiczbeWystapien()
		{
			return Int32.MaxValue;
		}
		public static int RegulaKontrolna_MaksymalnaLiczbaWystapien
		{
			get
			{
			  return RegulaKontrolna_PodajMaksymalnaLiczbeWystapien();
			}
		}
		/// <summary>
		/// Counts matching child elements each time it is called; the enumerator relies on this
		/// live count.
		/// </summary>
		public int RegulaKontrolna_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "RegulaKontrolna");
		}
		public int RegulaKontrolna_LiczbaWystapien
		{
			get
			{
			  return RegulaKontrolna_PodajLiczbeWystapien();
			}
		}
		public bool RegulaKontrolna_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "RegulaKontrolna");
		}
		/// <summary>
		/// Creates a RegulaKontrolna element with no namespace in the owner document but does not
		/// attach it. Pass the result to RegulaKontrolna_Dodaj or RegulaKontrolna_Wstaw to put it
		/// in the tree.
		/// </summary>
		public XmlRegulaKontrolna RegulaKontrolna_StworzNowyObiekt()
		{
			return new XmlRegulaKontrolna((XmlNode)(domNode.OwnerDocument as XmlDocument).CreateElement("RegulaKontrolna", ""));
		}
		/// <summary>
		/// Looks up the element by position and delegates wrapping to the XmlNode overload.
		/// </summary>
		public XmlRegulaKontrolna RegulaKontrolna_Podaj(int indeks)
		{
			XmlNode tmpNode = GetDomChildAt(NodeType.Element, "", "RegulaKontrolna", indeks);
			return RegulaKontrolna_Podaj(tmpNode);
		}
		public XmlNode RegulaKontrolna_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "RegulaKontrolna");
		}
		public XmlNode RegulaKontrolna_PodajKolejnyWezel(XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "RegulaKontrolna", wezel);
		}

		public XmlRegulaKontrolna RegulaKontrolna_Podaj(System.Xml.XmlNode wezel)
		{
			if (wezel == null)
			throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlRegulaKontrolna(wezel);
		}
		public XmlRegulaKontrolna RegulaKontrolna_Podaj()
		{
			return RegulaKontrolna_Podaj(0);
		}
		public XmlRegulaKontrolna RegulaKontrolna
		{
			get
			{
			  return RegulaKontrolna_Podaj(0);
			}
		}
		public void RegulaKontrolna_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "RegulaKontrolna", indeks);
		}
		/// <summary>
		/// Removes every RegulaKontrolna child by removing index 0 until none remain. With three
		/// children it calls RegulaKontrolna_Usun(0) three times.
		/// </summary>
		public void RegulaKontrolna_Usun()
		{
			while(RegulaKontrolna_CzyIstnieje())
				RegulaKontrolna_Usun(0);
		}
		public void RegulaKontrolna_Dodaj(XmlRegulaKontrolna nowaWartosc)
		{
			AppendDomElement("", "RegulaKontrolna", nowaWartosc);
		}
		public void RegulaKontrolna_Wstaw(XmlRegulaKontrolna nowaWartosc, int indeks)
		{
			InsertDomElementAt("", "RegulaKontrolna", indeks, nowaWartosc);
		}
		public void RegulaKontrolna_Zamien(XmlRegulaKontrolna nowaWartosc, int indeks)
		{
			ReplaceDomElementAt("", "RegulaKontrolna", indeks, nowaWartosc);
		}
		public RegulaKontrolnaCollection RegulaKontrolna_Kolekcja
		{
			get
			{
			  return _RegulaKontrolna_Kolekcja;
			}
		}
		/// <summary>
		/// Called by each of the four constructors. Without it the collections' owner stays null
		/// and their enumerators would fail on the first MoveNext.
		/// </summary>
		void UstawWlascicielaKolekcji()
		{
			_Wersja_Kolekcja.Wlasciciel = this;
			_RegulaKontrolna_Kolekcja.Wlasciciel = this;
		}

	}
}
