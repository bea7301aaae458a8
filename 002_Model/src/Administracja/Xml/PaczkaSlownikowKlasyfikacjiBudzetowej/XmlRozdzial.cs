using System.Collections;
using System.Xml;
using Model.Common.Altova;
using XmlException = Model.Common.Altova.XmlException;


namespace Model.Administracja.Xml.PaczkaSlownikowKlasyfikacjiBudzetowej
{
    /// <summary>
    /// Typed wrapper over one chapter element. Every child is looked up by local name in the empty
    /// namespace, and nothing is cached: each count, read or enumeration step walks the live DOM
    /// again. Changes made through any other wrapper of the same node are therefore seen at once.
    /// </summary>
    public class XmlRozdzial : Model.Common.Altova.Node
	{
		/// <summary>
		/// Each collection is a thin enumerable view bound to this node, not a copy of the data.
		/// Enumerating it reads the DOM at that moment.
		/// </summary>
		private readonly IDCollection _ID_Kolekcja = new IDCollection();
		private readonly ConstIDCollection _ConstID_Kolekcja = new ConstIDCollection();
		private readonly SymbolCollection _Symbol_Kolekcja = new SymbolCollection();
		private readonly TekstCollection _Tekst_Kolekcja = new TekstCollection();
		private readonly UwagiCollection _Uwagi_Kolekcja = new UwagiCollection();
		private readonly WersjaCollection _Wersja_Kolekcja = new WersjaCollection();
		private readonly DataOdCollection _DataOd_Kolekcja = new DataOdCollection();
		private readonly DataDoCollection _DataDo_Kolekcja = new DataDoCollection();
		private readonly SymbolDzialuCollection _SymbolDzialu_Kolekcja = new SymbolDzialuCollection();
		private readonly RozporzadzenieIDCollection _RozporzadzenieID_Kolekcja = new RozporzadzenieIDCollection();
		private readonly AtrybutCollection _Atrybut_Kolekcja = new AtrybutCollection();
		private readonly AtrybutWystepujeWTypieJednostkiCollection _AtrybutWystepujeWTypieJednostki_Kolekcja = new AtrybutWystepujeWTypieJednostkiCollection();

		public XmlRozdzial(XmlDocument dokument) : base(dokument)
		{
			// The base constructor has to finish before the collections get their owner, so this
			// call stays last in every constructor. A new constructor that leaves it out gives
			// collections that cannot be enumerated.
			UstawWlascicielaKolekcji();
		}

		public XmlRozdzial(XmlNode wezel) : base(wezel)
		{
			// Same owner binding as the other constructors; the wrapped node comes from the base
			// class.
			UstawWlascicielaKolekcji();
		}

		public XmlRozdzial(Model.Common.Altova.Node wezel) : base(wezel)
		{
			// Same owner binding as the other constructors.
			UstawWlascicielaKolekcji();
		}

		public XmlRozdzial(Model.Common.Altova.Document dokument, string namespaceURI, string prefix, string nazwa) : base(dokument, namespaceURI, prefix, nazwa)
		{
			// Same owner binding; the element is created by the base class under the given
			// namespace, prefix and name.
			UstawWlascicielaKolekcji();
		}

		///<summary>
		///Metoda testujaca czy istnieje jakikolwiek wezel podrzedny
		///</summary>
		public bool CzyPosiadaWezlyPodrzedne()
		{
			// True if any child node exists, whatever its name or type, so it can be true even
			// when none of the twelve known elements is present.
			return HasAnyDomChild();
		}

		/// <summary>
		/// Walks every known child element kind in turn and lets the base class fix its prefix. A
		/// new child element added to the schema needs its own loop here, or its prefix is left as
		/// it was.
		/// </summary>
		public override void AdjustPrefix()
		{
			// The name is matched with an empty namespace URI, the same as in every accessor
			// below.
			for (XmlNode curNode = GetDomFirstChild(NodeType.Element, "", "ID"); curNode != null; curNode = GetDomNextChild(NodeType.Element, "", "ID", curNode))
			{
				InternalAdjustPrefix(curNode, true);
			}
			for (XmlNode curNode = GetDomFirstChild(NodeType.Element, "", "ConstID"); curNode != null; curNode = GetDomNextChild(NodeType.Element, "", "ConstID", curNode))
			{
				InternalAdjustPrefix(curNode, true);
			}
			for (XmlNode curNode = GetDomFirstChild(NodeType.Element, "", "Symbol"); curNode != null; curNode = GetDomNextChild(NodeType.Element, "", "Symbol", curNode))
			{
				InternalAdjustPrefix(curNode, true);
			}
			for (XmlNode curNode = GetDomFirstChild(NodeType.Element, "", "Tekst"); curNode != null; curNode = GetDomNextChild(NodeType.Element, "", "Tekst", curNode))
			{
				InternalAdjustPrefix(curNode, true);
			}
			for (XmlNode curNode = GetDomFirstChild(NodeType.Element, "", "Uwagi"); curNode != null; curNode = GetDomNextChild(NodeType.Element, "", "Uwagi", curNode))
			{
				InternalAdjustPrefix(curNode, true);
			}
			for (XmlNode curNode = GetDomFirstChild(NodeType.Element, "", "Wersja"); curNode != null; curNode = GetDomNextChild(NodeType.Element, "", "Wersja", curNode))
			{
				InternalAdjustPrefix(curNode, true);
			}
			for (XmlNode curNode = GetDomFirstChild(NodeType.Element, "", "DataOd"); curNode != null; curNode = GetDomNextChild(NodeType.Element, "", "DataOd", curNode))
			{
				InternalAdjustPrefix(curNode, true);
			}
			for (XmlNode curNode = GetDomFirstChild(NodeType.Element, "", "DataDo"); curNode != null; curNode = GetDomNextChild(NodeType.Element, "", "DataDo", curNode))
			{
				InternalAdjustPrefix(curNode, true);
			}
			for (XmlNode curNode = GetDomFirstChild(NodeType.Element, "", "SymbolDzialu"); curNode != null; curNode = GetDomNextChild(NodeType.Element, "", "SymbolDzialu", curNode))
			{
				InternalAdjustPrefix(curNode, true);
			}
			for (XmlNode curNode = GetDomFirstChild(NodeType.Element, "", "RozporzadzenieID"); curNode != null; curNode = GetDomNextChild(NodeType.Element, "", "RozporzadzenieID", curNode))
			{
				InternalAdjustPrefix(curNode, true);
			}
			for (XmlNode curNode = GetDomFirstChild(NodeType.Element, "", "Atrybut"); curNode != null; curNode = GetDomNextChild(NodeType.Element, "", "Atrybut", curNode))
			{
				InternalAdjustPrefix(curNode, true);
			}
			for (XmlNode curNode = GetDomFirstChild(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki"); curNode != null; curNode = GetDomNextChild(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki", curNode))
			{
				InternalAdjustPrefix(curNode, true);
			}
		}

		///<summary>
		///Metoda podajaca minimalna dozwolona liczbe wystapien dla elementu ID
		///</summary>
		public static int ID_PodajMinimalnaLiczbeWystapien()
		{
			// The limits below are fixed values describing the schema. Nothing in this class
			// checks them when adding, inserting or removing, so a caller can produce a document
			// outside them.
			return 1;
		}

		///<summary>
		///Wlasciwosc pozwalajaca ustalic minimalna dozwolona liczbe wystapien dla elementu ID
		///</summary>
		public static int ID_MinimalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		///<summary>
		///Metoda podajaca maksymalna dozwolona liczbe wystapien dla elementu ID
		///</summary>
		public static int ID_PodajMaksymalnaLiczbeWystapien()
		{
			// With minimum and maximum both 1, exactly one ID is expected. Dodaj still appends a
			// second one if it is called twice.
			return 1;
		}

		///<summary>
		///Wlasciwosc pozwalajaca ustalic maksymalna dozwolona liczbe wystapien dla elementu ID
		///</summary>
		public static int ID_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		///<summary>
		///Metoda podajaca liczbe elementow ID, np. w celu stworzenia kolekcji
		///</summary>
		public int ID_PodajLiczbeWystapien()
		{
			// Counted afresh on every call by walking the children. The enumerator calls this on
			// each step, so a loop over n items walks the child list about n times.
			return DomChildCount(NodeType.Element, "", "ID");
		}

		///<summary>
		///Wlasciwosc podajaca liczbe elementow ID, np. w celu stworzenia kolekcji
		///</summary>
		public int ID_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "ID");
			}
		}

		///<summary>
		///Metoda pozwalajaca ustalic czy element ID istnieje
		///</summary>
		public bool ID_CzyIstnieje()
		{
			// Existence test by name only; it says nothing about whether the text inside is valid.
			return HasDomChild(NodeType.Element, "", "ID");
		}

		///<summary>
		///Metoda tworzaca na podstawie schematu niezainicjalizowany obiekt klasy definiujacej ten element
		///</summary>
		public XmlIdentyfikator ID_StworzNowyObiekt()
		{
			// The object carries no value yet. Passing it to Dodaj or Wstaw does nothing if it
			// still reports IsNull.
			return new XmlIdentyfikator();
		}

		///<summary>
		///Wlasciwosc dostepu do podelementu ID o ustalonym indeksie z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlIdentyfikator ID_Podaj(int indeks)
		{
			// Index 0 is the first ID child. Other child kinds are not counted, so index 1 means
			// the second ID even when other elements lie between them. What happens when the index
			// is past the last match is decided by GetDomChildAt in the base class.
			return (new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "ID", indeks))));
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia ID z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlNode ID_PodajPierwszyWezel()
		{
			// With ID_PodajKolejnyWezel this gives node-by-node walking without indices. The loop
			// ends when null comes back.
			return (GetDomFirstChild(NodeType.Element, "", "ID"));
		}

		///<summary>
		///Wlasciwosc dostepu do kolejnego wystapienia ID z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlNode ID_PodajKolejnyWezel(XmlNode wezel)
		{
			// The node passed in should be an ID child of this element, normally one returned by
			// the previous call.
			return (GetDomNextChild(NodeType.Element, "", "ID", wezel));
		}

		///<summary>
		///Metoda stworzenia obiektu na podstawie wezla XML - zalecana kiedy ID jest elementem o strukturze zlozonej
		///</summary>
		public XmlIdentyfikator ID_Podaj(XmlNode wezel)
		{
			// A null node, such as the end marker from ID_PodajKolejnyWezel, is rejected with this
			// exception instead of being read. Loops must test for null before calling.
			if (wezel == null)
				throw new XmlException("Out of range");
			// Reads InnerText, so the text of any nested markup is joined into the value. The
			// indexed overload reads through GetDomNodeValue instead.
			return (new XmlIdentyfikator(wezel.InnerText));
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia ID z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlIdentyfikator ID_Podaj()
		{
			// Shorthand for index 0; since at most one ID is expected, this is the usual way to
			// read it.
			return ID_Podaj(0);
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia ID z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlIdentyfikator ID
		{
			get
			{
				// Getter only. Changing the value goes through ID_Zamien or ID_Usun followed by
				// ID_Dodaj.
				return ID_Podaj(0);
			}
		}

		///<summary>
		///Metoda usuniecia podelementu ID o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void ID_Usun(int indeks)
		{
			// Positions are counted among ID children only. After removal, later IDs shift down by
			// one index.
			RemoveDomChildAt(NodeType.Element, "", "ID", indeks);
		}

		///<summary>
		///Metoda usuniecia pierwszego ID z poziomu elementu nadrzednego
		///</summary>
		public void ID_Usun()
		{
			// Removes the first ID. With the schema minimum of 1 this leaves the entry short of a
			// required element unless a new one is added.
			ID_Usun(0);
		}

		///<summary>
		///Metoda dodania podelementu ID z poziomu elementu nadrzednego
		///</summary>
		public void ID_Dodaj(XmlIdentyfikator nowaWartosc)
		{
			// A null value is skipped silently: no element is added and no error is raised. The
			// text stored is the value's ToString form.
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "ID", nowaWartosc.ToString());
		}

		///<summary>
		///Metoda wstawienia podelementu ID o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void ID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks)
		{
			// Same null rule as ID_Dodaj. The index counts ID children only.
			if (!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "ID", indeks, nowaWartosc.ToString());
		}

		///<summary>
		///Metoda zamiany podelementu ID o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void ID_Zamien(XmlIdentyfikator nowaWartosc, int indeks)
		{
			// Unlike Dodaj and Wstaw there is no IsNull test, so whatever ToString returns for the
			// value is written.
			ReplaceDomChildAt(NodeType.Element, "", "ID", indeks, nowaWartosc.ToString());
		}

		///<summary>
		///Finalna wlasciwosc reprezentujaca kolekcje o indeksowanym dostepie do elementow ID
		///</summary>
		public IDCollection ID_Kolekcja
		{
			get
			{
				// The same collection object is returned each time; each enumeration gets its own
				// enumerator.
				return _ID_Kolekcja;
			}
		}

		///<summary>
		///Metoda podajaca minimalna dozwolona liczbe wystapien dla elementu ConstID
		///</summary>
		public static int ConstID_PodajMinimalnaLiczbeWystapien()
		{
			// Exactly one ConstID is expected; the limit is not enforced by the add and remove
			// methods.
			return 1;
		}

		///<summary>
		///Wlasciwosc pozwalajaca ustalic minimalna dozwolona liczbe wystapien dla elementu ConstID
		///</summary>
		public static int ConstID_MinimalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		///<summary>
		///Metoda podajaca maksymalna dozwolona liczbe wystapien dla elementu ConstID
		///</summary>
		public static int ConstID_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		///<summary>
		///Wlasciwosc pozwalajaca ustalic maksymalna dozwolona liczbe wystapien dla elementu ConstID
		///</summary>
		public static int ConstID_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		///<summary>
		///Metoda podajaca liczbe elementow ConstID, np. w celu stworzenia kolekcji
		///</summary>
		public int ConstID_PodajLiczbeWystapien()
		{
			// Recounted from the DOM on each call, including each enumerator step.
			return DomChildCount(NodeType.Element, "", "ConstID");
		}

		///<summary>
		///Wlasciwosc podajaca liczbe elementow ConstID, np. w celu stworzenia kolekcji
		///</summary>
		public int ConstID_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "ConstID");
			}
		}

		///<summary>
		///Metoda pozwalajaca ustalic czy element ConstID istnieje
		///</summary>
		public bool ConstID_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "ConstID");
		}

		///<summary>
		///Metoda tworzaca na podstawie schematu niezainicjalizowany obiekt klasy definiujacej ten element
		///</summary>
		public XmlIdentyfikator ConstID_StworzNowyObiekt()
		{
			return new XmlIdentyfikator();
		}

		///<summary>
		///Wlasciwosc dostepu do podelementu ConstID o ustalonym indeksie z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlIdentyfikator ConstID_Podaj(int indeks)
		{
			// Index counts ConstID children only. ConstID and ID share the value type
			// XmlIdentyfikator but are separate elements with separate indices.
			return (new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "ConstID", indeks))));
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia ConstID z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlNode ConstID_PodajPierwszyWezel()
		{
			return (GetDomFirstChild(NodeType.Element, "", "ConstID"));
		}

		///<summary>
		///Wlasciwosc dostepu do kolejnego wystapienia ConstID z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlNode ConstID_PodajKolejnyWezel(XmlNode wezel)
		{
			return (GetDomNextChild(NodeType.Element, "", "ConstID", wezel));
		}

		///<summary>
		///Metoda stworzenia obiektu na podstawie wezla XML - zalecana kiedy ConstID jest elementem o strukturze zlozonej
		///</summary>
		public XmlIdentyfikator ConstID_Podaj(XmlNode wezel)
		{
			// A null node ends a node walk and is rejected here with an exception.
			if (wezel == null)
				throw new XmlException("Out of range");
			// Reads InnerText of the given node; the node is not checked to be a ConstID.
			return (new XmlIdentyfikator(wezel.InnerText));
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia ConstID z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlIdentyfikator ConstID_Podaj()
		{
			return ConstID_Podaj(0);
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia ConstID z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlIdentyfikator ConstID
		{
			get
			{
				return ConstID_Podaj(0);
			}
		}

		///<summary>
		///Metoda usuniecia podelementu ConstID o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void ConstID_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "ConstID", indeks);
		}

		///<summary>
		///Metoda usuniecia pierwszego ConstID z poziomu elementu nadrzednego
		///</summary>
		public void ConstID_Usun()
		{
			// Removes the first ConstID, which can leave the entry below its required minimum.
			ConstID_Usun(0);
		}

		///<summary>
		///Metoda dodania podelementu ConstID z poziomu elementu nadrzednego
		///</summary>
		public void ConstID_Dodaj(XmlIdentyfikator nowaWartosc)
		{
			// Null values are skipped without error.
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "ConstID", nowaWartosc.ToString());
		}

		///<summary>
		///Metoda wstawienia podelementu ConstID o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void ConstID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "ConstID", indeks, nowaWartosc.ToString());
		}

		///<summary>
		///Metoda zamiany podelementu ConstID o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void ConstID_Zamien(XmlIdentyfikator nowaWartosc, int indeks)
		{
			// No null test here, unlike Dodaj and Wstaw.
			ReplaceDomChildAt(NodeType.Element, "", "ConstID", indeks, nowaWartosc.ToString());
		}

		///<summary>
		///Finalna wlasciwosc reprezentujaca kolekcje o indeksowanym dostepie do elementow ConstID
		///</summary>
		public ConstIDCollection ConstID_Kolekcja
		{
			get
			{
				return _ConstID_Kolekcja;
			}
		}

		///<summary>
		///Metoda podajaca minimalna dozwolona liczbe wystapien dla elementu Symbol
		///</summary>
		public static int Symbol_PodajMinimalnaLiczbeWystapien()
		{
			// Exactly one Symbol is expected; nothing here enforces it.
			return 1;
		}

		///<summary>
		///Wlasciwosc pozwalajaca ustalic minimalna dozwolona liczbe wystapien dla elementu Symbol
		///</summary>
		public static int Symbol_MinimalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		///<summary>
		///Metoda podajaca maksymalna dozwolona liczbe wystapien dla elementu Symbol
		///</summary>
		public static int Symbol_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		///<summary>
		///Wlasciwosc pozwalajaca ustalic maksymalna dozwolona liczbe wystapien dla elementu Symbol
		///</summary>
		public static int Symbol_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		///<summary>
		///Metoda podajaca liczbe elementow Symbol, np. w celu stworzenia kolekcji
		///</summary>
		public int Symbol_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "Symbol");
		}

		///<summary>
		///Wlasciwosc podajaca liczbe elementow Symbol, np. w celu stworzenia kolekcji
		///</summary>
		public int Symbol_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "Symbol");
			}
		}

		///<summary>
		///Metoda pozwalajaca ustalic czy element Symbol istnieje
		///</summary>
		public bool Symbol_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Symbol");
		}

		///<summary>
		///Metoda tworzaca na podstawie schematu niezainicjalizowany obiekt klasy definiujacej ten element
		///</summary>
		public XmlSymbolRozdzialu Symbol_StworzNowyObiekt()
		{
			return new XmlSymbolRozdzialu();
		}

		///<summary>
		///Wlasciwosc dostepu do podelementu Symbol o ustalonym indeksie z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlSymbolRozdzialu Symbol_Podaj(int indeks)
		{
			// Each call builds a new XmlSymbolRozdzialu from the current text. Changing the
			// returned object does not write back to the DOM; use Symbol_Zamien for that.
			return (new XmlSymbolRozdzialu(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Symbol", indeks))));
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia Symbol z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlNode Symbol_PodajPierwszyWezel()
		{
			return (GetDomFirstChild(NodeType.Element, "", "Symbol"));
		}

		///<summary>
		///Wlasciwosc dostepu do kolejnego wystapienia Symbol z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlNode Symbol_PodajKolejnyWezel(XmlNode wezel)
		{
			return (GetDomNextChild(NodeType.Element, "", "Symbol", wezel));
		}

		///<summary>
		///Metoda stworzenia obiektu na podstawie wezla XML - zalecana kiedy Symbol jest elementem o strukturze zlozonej
		///</summary>
		public XmlSymbolRozdzialu Symbol_Podaj(XmlNode wezel)
		{
			// Null node means the end of a node walk; it is rejected with an exception.
			if (wezel == null)
				throw new XmlException("Out of range");
			return (new XmlSymbolRozdzialu(wezel.InnerText));
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia Symbol z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlSymbolRozdzialu Symbol_Podaj()
		{
			return Symbol_Podaj(0);
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia Symbol z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlSymbolRozdzialu Symbol
		{
			get
			{
				return Symbol_Podaj(0);
			}
		}

		///<summary>
		///Metoda usuniecia podelementu Symbol o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void Symbol_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "Symbol", indeks);
		}

		///<summary>
		///Metoda usuniecia pierwszego Symbol z poziomu elementu nadrzednego
		///</summary>
		public void Symbol_Usun()
		{
			Symbol_Usun(0);
		}

		///<summary>
		///Metoda dodania podelementu Symbol z poziomu elementu nadrzednego
		///</summary>
		public void Symbol_Dodaj(XmlSymbolRozdzialu nowaWartosc)
		{
			// Null values are skipped silently; a Symbol that must be present should be checked
			// with IsNull by the caller.
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "Symbol", nowaWartosc.ToString());
		}

		///<summary>
		///Metoda wstawienia podelementu Symbol o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void Symbol_Wstaw(XmlSymbolRozdzialu nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "Symbol", indeks, nowaWartosc.ToString());
		}

		///<summary>
		///Metoda zamiany podelementu Symbol o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void Symbol_Zamien(XmlSymbolRozdzialu nowaWartosc, int indeks)
		{
			// Writes ToString of the value without a null test.
			ReplaceDomChildAt(NodeType.Element, "", "Symbol", indeks, nowaWartosc.ToString());
		}

		///<summary>
		///Finalna wlasciwosc reprezentujaca kolekcje o indeksowanym dostepie do elementow Symbol
		///</summary>
		public SymbolCollection Symbol_Kolekcja
		{
			get
			{
				return _Symbol_Kolekcja;
			}
		}

		///<summary>
		///Metoda podajaca minimalna dozwolona liczbe wystapien dla elementu Tekst
		///</summary>
		public static int Tekst_PodajMinimalnaLiczbeWystapien()
		{
			// Exactly one Tekst is expected; nothing here enforces it.
			return 1;
		}

		///<summary>
		///Wlasciwosc pozwalajaca ustalic minimalna dozwolona liczbe wystapien dla elementu Tekst
		///</summary>
		public static int Tekst_MinimalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		///<summary>
		///Metoda podajaca maksymalna dozwolona liczbe wystapien dla elementu Tekst
		///</summary>
		public static int Tekst_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		///<summary>
		///Wlasciwosc pozwalajaca ustalic maksymalna dozwolona liczbe wystapien dla elementu Tekst
		///</summary>
		public static int Tekst_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		///<summary>
		///Metoda podajaca liczbe elementow Tekst, np. w celu stworzenia kolekcji
		///</summary>
		public int Tekst_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "Tekst");
		}

		///<summary>
		///Wlasciwosc podajaca liczbe elementow Tekst, np. w celu stworzenia kolekcji
		///</summary>
		public int Tekst_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "Tekst");
			}
		}

		///<summary>
		///Metoda pozwalajaca ustalic czy element Tekst istnieje
		///</summary>
		public bool Tekst_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Tekst");
		}

		///<summary>
		///Metoda tworzaca na podstawie schematu niezainicjalizowany obiekt klasy definiujacej ten element
		///</summary>
		public XmlTekst Tekst_StworzNowyObiekt()
		{
			return new XmlTekst();
		}

		///<summary>
		///Wlasciwosc dostepu do podelementu Tekst o ustalonym indeksie z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlTekst Tekst_Podaj(int indeks)
		{
			// Returns a new wrapper over the current text; changing it does not change the
			// document.
			return (new XmlTekst(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Tekst", indeks))));
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia Tekst z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlNode Tekst_PodajPierwszyWezel()
		{
			return (GetDomFirstChild(NodeType.Element, "", "Tekst"));
		}

		///<summary>
		///Wlasciwosc dostepu do kolejnego wystapienia Tekst z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlNode Tekst_PodajKolejnyWezel(XmlNode wezel)
		{
			return (GetDomNextChild(NodeType.Element, "", "Tekst", wezel));
		}

		///<summary>
		///Metoda stworzenia obiektu na podstawie wezla XML - zalecana kiedy Tekst jest elementem o strukturze zlozonej
		///</summary>
		public XmlTekst Tekst_Podaj(XmlNode wezel)
		{
			// Rejects the null end marker of a node walk.
			if (wezel == null)
				throw new XmlException("Out of range");
			return (new XmlTekst(wezel.InnerText));
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia Tekst z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlTekst Tekst_Podaj()
		{
			return Tekst_Podaj(0);
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia Tekst z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlTekst Tekst
		{
			get
			{
				return Tekst_Podaj(0);
			}
		}

		///<summary>
		///Metoda usuniecia podelementu Tekst o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void Tekst_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "Tekst", indeks);
		}

		///<summary>
		///Metoda usuniecia pierwszego Tekst z poziomu elementu nadrzednego
		///</summary>
		public void Tekst_Usun()
		{
			Tekst_Usun(0);
		}

		///<summary>
		///Metoda dodania podelementu Tekst z poziomu elementu nadrzednego
		///</summary>
		public void Tekst_Dodaj(XmlTekst nowaWartosc)
		{
			// A null text is not added, so an empty Tekst element cannot be created through this
			// method.
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "Tekst", nowaWartosc.ToString());
		}

		///<summary>
		///Metoda wstawienia podelementu Tekst o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void Tekst_Wstaw(XmlTekst nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "Tekst", indeks, nowaWartosc.ToString());
		}

		///<summary>
		///Metoda zamiany podelementu Tekst o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void Tekst_Zamien(XmlTekst nowaWartosc, int indeks)
		{
			// No null test before writing.
			ReplaceDomChildAt(NodeType.Element, "", "Tekst", indeks, nowaWartosc.ToString());
		}

		///<summary>
		///Finalna wlasciwosc reprezentujaca kolekcje o indeksowanym dostepie do elementow Tekst
		///</summary>
		public TekstCollection Tekst_Kolekcja
		{
			get
			{
				return _Tekst_Kolekcja;
			}
		}

		///<summary>
		///Metoda podajaca minimalna dozwolona liczbe wystapien dla elementu Uwagi
		///</summary>
		public static int Uwagi_PodajMinimalnaLiczbeWystapien()
		{
			// Uwagi is the only text child with minimum 0 besides DataDo, so callers must check
			// Uwagi_CzyIstnieje before reading it.
			return 0;
		}

		///<summary>
		///Wlasciwosc pozwalajaca ustalic minimalna dozwolona liczbe wystapien dla elementu Uwagi
		///</summary>
		public static int Uwagi_MinimalnaLiczbaWystapien
		{
			get
			{
				return 0;
			}
		}

		///<summary>
		///Metoda podajaca maksymalna dozwolona liczbe wystapien dla elementu Uwagi
		///</summary>
		public static int Uwagi_PodajMaksymalnaLiczbeWystapien()
		{
			// At most one Uwagi is expected; Dodaj does not stop a second.
			return 1;
		}

		///<summary>
		///Wlasciwosc pozwalajaca ustalic maksymalna dozwolona liczbe wystapien dla elementu Uwagi
		///</summary>
		public static int Uwagi_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		///<summary>
		///Metoda podajaca liczbe elementow Uwagi, np. w celu stworzenia kolekcji
		///</summary>
		public int Uwagi_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "Uwagi");
		}

		///<summary>
		///Wlasciwosc podajaca liczbe elementow Uwagi, np. w celu stworzenia kolekcji
		///</summary>
		public int Uwagi_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "Uwagi");
			}
		}

		///<summary>
		///Metoda pozwalajaca ustalic czy element Uwagi istnieje
		///</summary>
		public bool Uwagi_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Uwagi");
		}

		///<summary>
		///Metoda tworzaca na podstawie schematu niezainicjalizowany obiekt klasy definiujacej ten element
		///</summary>
		public SchemaString Uwagi_StworzNowyObiekt()
		{
			return new SchemaString();
		}

		///<summary>
		///Wlasciwosc dostepu do podelementu Uwagi o ustalonym indeksie z poziomu obiektu elementu nadrzednego
		///</summary>
		public SchemaString Uwagi_Podaj(int indeks)
		{
			// When no Uwagi exists, index 0 has no match, and the result depends on how the base
			// class handles that. Check Uwagi_CzyIstnieje first.
			return (new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Uwagi", indeks))));
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia Uwagi z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlNode Uwagi_PodajPierwszyWezel()
		{
			return (GetDomFirstChild(NodeType.Element, "", "Uwagi"));
		}

		///<summary>
		///Wlasciwosc dostepu do kolejnego wystapienia Uwagi z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlNode Uwagi_PodajKolejnyWezel(XmlNode wezel)
		{
			return (GetDomNextChild(NodeType.Element, "", "Uwagi", wezel));
		}

		///<summary>
		///Metoda stworzenia obiektu na podstawie wezla XML - zalecana kiedy Uwagi jest elementem o strukturze zlozonej
		///</summary>
		public SchemaString Uwagi_Podaj(XmlNode wezel)
		{
			// Rejects the null end marker of a node walk.
			if (wezel == null)
				throw new XmlException("Out of range");
			return (new SchemaString(wezel.InnerText));
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia Uwagi z poziomu obiektu elementu nadrzednego
		///</summary>
		public SchemaString Uwagi_Podaj()
		{
			return Uwagi_Podaj(0);
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia Uwagi z poziomu obiektu elementu nadrzednego
		///</summary>
		public SchemaString Uwagi
		{
			get
			{
				// Because Uwagi is optional, reading this property on an entry without remarks
				// hits the no-match case.
				return Uwagi_Podaj(0);
			}
		}

		///<summary>
		///Metoda usuniecia podelementu Uwagi o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void Uwagi_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "Uwagi", indeks);
		}

		///<summary>
		///Metoda usuniecia pierwszego Uwagi z poziomu elementu nadrzednego
		///</summary>
		public void Uwagi_Usun()
		{
			// Removing the only Uwagi is allowed by the schema, since its minimum is 0.
			Uwagi_Usun(0);
		}

		///<summary>
		///Metoda dodania podelementu Uwagi z poziomu elementu nadrzednego
		///</summary>
		public void Uwagi_Dodaj(SchemaString nowaWartosc)
		{
			// Null remarks are skipped, so clearing remarks means Uwagi_Usun, not adding a null
			// value.
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "Uwagi", nowaWartosc.ToString());
		}

		///<summary>
		///Metoda wstawienia podelementu Uwagi o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void Uwagi_Wstaw(SchemaString nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "Uwagi", indeks, nowaWartosc.ToString());
		}

		///<summary>
		///Metoda zamiany podelementu Uwagi o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void Uwagi_Zamien(SchemaString nowaWartosc, int indeks)
		{
			// No null test before writing.
			ReplaceDomChildAt(NodeType.Element, "", "Uwagi", indeks, nowaWartosc.ToString());
		}

		///<summary>
		///Finalna wlasciwosc reprezentujaca kolekcje o indeksowanym dostepie do elementow Uwagi
		///</summary>
		public UwagiCollection Uwagi_Kolekcja
		{
			get
			{
				return _Uwagi_Kolekcja;
			}
		}

		///<summary>
		///Metoda podajaca minimalna dozwolona liczbe wystapien dla elementu Wersja
		///</summary>
		public static int Wersja_PodajMinimalnaLiczbeWystapien()
		{
			// Exactly one Wersja is expected; nothing here enforces it.
			return 1;
		}

		///<summary>
		///Wlasciwosc pozwalajaca ustalic minimalna dozwolona liczbe wystapien dla elementu Wersja
		///</summary>
		public static int Wersja_MinimalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		///<summary>
		///Metoda podajaca maksymalna dozwolona liczbe wystapien dla elementu Wersja
		///</summary>
		public static int Wersja_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		///<summary>
		///Wlasciwosc pozwalajaca ustalic maksymalna dozwolona liczbe wystapien dla elementu Wersja
		///</summary>
		public static int Wersja_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		///<summary>
		///Metoda podajaca liczbe elementow Wersja, np. w celu stworzenia kolekcji
		///</summary>
		public int Wersja_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "Wersja");
		}

		///<summary>
		///Wlasciwosc podajaca liczbe elementow Wersja, np. w celu stworzenia kolekcji
		///</summary>
		public int Wersja_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "Wersja");
			}
		}

		///<summary>
		///Metoda pozwalajaca ustalic czy element Wersja istnieje
		///</summary>
		public bool Wersja_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Wersja");
		}

		///<summary>
		///Metoda tworzaca na podstawie schematu niezainicjalizowany obiekt klasy definiujacej ten element
		///</summary>
		public SchemaInt Wersja_StworzNowyObiekt()
		{
			return new SchemaInt();
		}

		///<summary>
		///Wlasciwosc dostepu do podelementu Wersja o ustalonym indeksie z poziomu obiektu elementu nadrzednego
		///</summary>
		public SchemaInt Wersja_Podaj(int indeks)
		{
			// The element text is parsed into SchemaInt. How text that is not a number is handled
			// depends on SchemaInt, not on this class.
			return (new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Wersja", indeks))));
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia Wersja z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlNode Wersja_PodajPierwszyWezel()
		{
			return (GetDomFirstChild(NodeType.Element, "", "Wersja"));
		}

		///<summary>
		///Wlasciwosc dostepu do kolejnego wystapienia Wersja z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlNode Wersja_PodajKolejnyWezel(XmlNode wezel)
		{
			return (GetDomNextChild(NodeType.Element, "", "Wersja", wezel));
		}

		///<summary>
		///Metoda stworzenia obiektu na podstawie wezla XML - zalecana kiedy Wersja jest elementem o strukturze zlozonej
		///</summary>
		public SchemaInt Wersja_Podaj(XmlNode wezel)
		{
			// Rejects the null end marker of a node walk.
			if (wezel == null)
				throw new XmlException("Out of range");
			// Parses InnerText of the node as SchemaInt.
			return (new SchemaInt(wezel.InnerText));
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia Wersja z poziomu obiektu elementu nadrzednego
		///</summary>
		public SchemaInt Wersja_Podaj()
		{
			return Wersja_Podaj(0);
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia Wersja z poziomu obiektu elementu nadrzednego
		///</summary>
		public SchemaInt Wersja
		{
			get
			{
				return Wersja_Podaj(0);
			}
		}

		///<summary>
		///Metoda usuniecia podelementu Wersja o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void Wersja_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "Wersja", indeks);
		}

		///<summary>
		///Metoda usuniecia pierwszego Wersja z poziomu elementu nadrzednego
		///</summary>
		public void Wersja_Usun()
		{
			Wersja_Usun(0);
		}

		///<summary>
		///Metoda dodania podelementu Wersja z poziomu elementu nadrzednego
		///</summary>
		public void Wersja_Dodaj(SchemaInt nowaWartosc)
		{
			// The number is stored through ToString, so its text form is decided by SchemaInt.
			// Null values are skipped.
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "Wersja", nowaWartosc.ToString());
		}

		///<summary>
		///Metoda wstawienia podelementu Wersja o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void Wersja_Wstaw(SchemaInt nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "Wersja", indeks, nowaWartosc.ToString());
		}

		///<summary>
		///Metoda zamiany podelementu Wersja o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void Wersja_Zamien(SchemaInt nowaWartosc, int indeks)
		{
			// No null test before writing.
			ReplaceDomChildAt(NodeType.Element, "", "Wersja", indeks, nowaWartosc.ToString());
		}

		///<summary>
		///Finalna wlasciwosc reprezentujaca kolekcje o indeksowanym dostepie do elementow Wersja
		///</summary>
		public WersjaCollection Wersja_Kolekcja
		{
			get
			{
				return _Wersja_Kolekcja;
			}
		}

		///<summary>
		///Metoda podajaca minimalna dozwolona liczbe wystapien dla elementu DataOd
		///</summary>
		public static int DataOd_PodajMinimalnaLiczbeWystapien()
		{
			// Exactly one DataOd is expected; nothing here enforces it.
			return 1;
		}

		///<summary>
		///Wlasciwosc pozwalajaca ustalic minimalna dozwolona liczbe wystapien dla elementu DataOd
		///</summary>
		public static int DataOd_MinimalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		///<summary>
		///Metoda podajaca maksymalna dozwolona liczbe wystapien dla elementu DataOd
		///</summary>
		public static int DataOd_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		///<summary>
		///Wlasciwosc pozwalajaca ustalic maksymalna dozwolona liczbe wystapien dla elementu DataOd
		///</summary>
		public static int DataOd_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		///<summary>
		///Metoda podajaca liczbe elementow DataOd, np. w celu stworzenia kolekcji
		///</summary>
		public int DataOd_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "DataOd");
		}

		///<summary>
		///Wlasciwosc podajaca liczbe elementow DataOd, np. w celu stworzenia kolekcji
		///</summary>
		public int DataOd_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "DataOd");
			}
		}

		///<summary>
		///Metoda pozwalajaca ustalic czy element DataOd istnieje
		///</summary>
		public bool DataOd_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "DataOd");
		}

		///<summary>
		///Metoda tworzaca na podstawie schematu niezainicjalizowany obiekt klasy definiujacej ten element
		///</summary>
		public SchemaString DataOd_StworzNowyObiekt()
		{
			return new SchemaString();
		}

		///<summary>
		///Wlasciwosc dostepu do podelementu DataOd o ustalonym indeksie z poziomu obiektu elementu nadrzednego
		///</summary>
		public SchemaString DataOd_Podaj(int indeks)
		{
			// DataOd is typed as plain SchemaString, so its text is returned as is and is never
			// checked or parsed as a date here.
			return (new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "DataOd", indeks))));
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia DataOd z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlNode DataOd_PodajPierwszyWezel()
		{
			return (GetDomFirstChild(NodeType.Element, "", "DataOd"));
		}

		///<summary>
		///Wlasciwosc dostepu do kolejnego wystapienia DataOd z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlNode DataOd_PodajKolejnyWezel(XmlNode wezel)
		{
			return (GetDomNextChild(NodeType.Element, "", "DataOd", wezel));
		}

		///<summary>
		///Metoda stworzenia obiektu na podstawie wezla XML - zalecana kiedy DataOd jest elementem o strukturze zlozonej
		///</summary>
		public SchemaString DataOd_Podaj(XmlNode wezel)
		{
			// Rejects the null end marker of a node walk.
			if (wezel == null)
				throw new XmlException("Out of range");
			return (new SchemaString(wezel.InnerText));
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia DataOd z poziomu obiektu elementu nadrzednego
		///</summary>
		public SchemaString DataOd_Podaj()
		{
			return DataOd_Podaj(0);
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia DataOd z poziomu obiektu elementu nadrzednego
		///</summary>
		public SchemaString DataOd
		{
			get
			{
				return DataOd_Podaj(0);
			}
		}

		///<summary>
		///Metoda usuniecia podelementu DataOd o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void DataOd_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "DataOd", indeks);
		}

		///<summary>
		///Metoda usuniecia pierwszego DataOd z poziomu elementu nadrzednego
		///</summary>
		public void DataOd_Usun()
		{
			DataOd_Usun(0);
		}

		///<summary>
		///Metoda dodania podelementu DataOd z poziomu elementu nadrzednego
		///</summary>
		public void DataOd_Dodaj(SchemaString nowaWartosc)
		{
			// Whatever text the value holds is stored; no date format is checked. Null values are
			// skipped.
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "DataOd", nowaWartosc.ToString());
		}

		///<summary>
		///Metoda wstawienia podelementu DataOd o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void DataOd_Wstaw(SchemaString nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "DataOd", indeks, nowaWartosc.ToString());
		}

		///<summary>
		///Metoda zamiany podelementu DataOd o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void DataOd_Zamien(SchemaString nowaWartosc, int indeks)
		{
			// No null test and no date format check before writing.
			ReplaceDomChildAt(NodeType.Element, "", "DataOd", indeks, nowaWartosc.ToString());
		}

		///<summary>
		///Finalna wlasciwosc reprezentujaca kolekcje o indeksowanym dostepie do elementow DataOd
		///</summary>
		public DataOdCollection DataOd_Kolekcja
		{
			get
			{
				return _DataOd_Kolekcja;
			}
		}

		///<summary>
		///Metoda podajaca minimalna dozwolona liczbe wystapien dla elementu DataDo
		///</summary>
		public static int DataDo_PodajMinimalnaLiczbeWystapien()
		{
			// DataDo is optional (minimum 0). An entry without it has no end date, so readers must
			// check DataDo_CzyIstnieje before reading.
			return 0;
		}

		///<summary>
		///Wlasciwosc pozwalajaca ustalic minimalna dozwolona liczbe wystapien dla elementu DataDo
		///</summary>
		public static int DataDo_MinimalnaLiczbaWystapien
		{
			get
			{
				return 0;
			}
		}

		///<summary>
		///Metoda podajaca maksymalna dozwolona liczbe wystapien dla elementu DataDo
		///</summary>
		public static int DataDo_PodajMaksymalnaLiczbeWystapien()
		{
			// At most one DataDo is expected; Dodaj does not stop a second.
			return 1;
		}

		///<summary>
		///Wlasciwosc pozwalajaca ustalic maksymalna dozwolona liczbe wystapien dla elementu DataDo
		///</summary>
		public static int DataDo_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		///<summary>
		///Metoda podajaca liczbe elementow DataDo, np. w celu stworzenia kolekcji
		///</summary>
		public int DataDo_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "DataDo");
		}

		///<summary>
		///Wlasciwosc podajaca liczbe elementow DataDo, np. w celu stworzenia kolekcji
		///</summary>
		public int DataDo_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "DataDo");
			}
		}

		///<summary>
		///Metoda pozwalajaca ustalic czy element DataDo istnieje
		///</summary>
		public bool DataDo_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "DataDo");
		}

		///<summary>
		///Metoda tworzaca na podstawie schematu niezainicjalizowany obiekt klasy definiujacej ten element
		///</summary>
		public SchemaString DataDo_StworzNowyObiekt()
		{
			return new SchemaString();
		}

		///<summary>
		///Wlasciwosc dostepu do podelementu DataDo o ustalonym indeksie z poziomu obiektu elementu nadrzednego
		///</summary>
		public SchemaString DataDo_Podaj(int indeks)
		{
			// Plain string, not parsed as a date. Reading index 0 on an entry without DataDo hits
			// the no-match case of the base class.
			return (new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "DataDo", indeks))));
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia DataDo z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlNode DataDo_PodajPierwszyWezel()
		{
			return (GetDomFirstChild(NodeType.Element, "", "DataDo"));
		}

		///<summary>
		///Wlasciwosc dostepu do kolejnego wystapienia DataDo z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlNode DataDo_PodajKolejnyWezel(XmlNode wezel)
		{
			return (GetDomNextChild(NodeType.Element, "", "DataDo", wezel));
		}

		///<summary>
		///Metoda stworzenia obiektu na podstawie wezla XML - zalecana kiedy DataDo jest elementem o strukturze zlozonej
		///</summary>
		public SchemaString DataDo_Podaj(XmlNode wezel)
		{
			// Rejects the null end marker of a node walk.
			if (wezel == null)
				throw new XmlException("Out of range");
			return (new SchemaString(wezel.InnerText));
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia DataDo z poziomu obiektu elementu nadrzednego
		///</summary>
		public SchemaString DataDo_Podaj()
		{
			return DataDo_Podaj(0);
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia DataDo z poziomu obiektu elementu nadrzednego
		///</summary>
		public SchemaString DataDo
		{
			get
			{
				// Optional element: check DataDo_CzyIstnieje before using this property.
				return DataDo_Podaj(0);
			}
		}

		///<summary>
		///Metoda usuniecia podelementu DataDo o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void DataDo_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "DataDo", indeks);
		}

		///<summary>
		///Metoda usuniecia pierwszego DataDo z poziomu elementu nadrzednego
		///</summary>
		public void DataDo_Usun()
		{
			// Removing the end date is allowed by the schema, since its minimum is 0.
			DataDo_Usun(0);
		}

		///<summary>
		///Metoda dodania podelementu DataDo z poziomu elementu nadrzednego
		///</summary>
		public void DataDo_Dodaj(SchemaString nowaWartosc)
		{
			// A null end date is skipped; an existing DataDo is removed only through DataDo_Usun.
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "DataDo", nowaWartosc.ToString());
		}

		///<summary>
		///Metoda wstawienia podelementu DataDo o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void DataDo_Wstaw(SchemaString nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "DataDo", indeks, nowaWartosc.ToString());
		}

		///<summary>
		///Metoda zamiany podelementu DataDo o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void DataDo_Zamien(SchemaString nowaWartosc, int indeks)
		{
			// No null test and no date format check before writing.
			ReplaceDomChildAt(NodeType.Element, "", "DataDo", indeks, nowaWartosc.ToString());
		}

		///<summary>
		///Finalna wlasciwosc reprezentujaca kolekcje o indeksowanym dostepie do elementow DataDo
		///</summary>
		public DataDoCollection DataDo_Kolekcja
		{
			get
			{
				return _DataDo_Kolekcja;
			}
		}

		///<summary>
		///Metoda podajaca minimalna dozwolona liczbe wystapien dla elementu SymbolDzialu
		///</summary>
		public static int SymbolDzialu_PodajMinimalnaLiczbeWystapien()
		{
			// Exactly one SymbolDzialu is expected; nothing here enforces it.
			return 1;
		}

		///<summary>
		///Wlasciwosc pozwalajaca ustalic minimalna dozwolona liczbe wystapien dla elementu SymbolDzialu
		///</summary>
		public static int SymbolDzialu_MinimalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		///<summary>
		///Metoda podajaca maksymalna dozwolona liczbe wystapien dla elementu SymbolDzialu
		///</summary>
		public static int SymbolDzialu_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		///<summary>
		///Wlasciwosc pozwalajaca ustalic maksymalna dozwolona liczbe wystapien dla elementu SymbolDzialu
		///</summary>
		public static int SymbolDzialu_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		///<summary>
		///Metoda podajaca liczbe elementow SymbolDzialu, np. w celu stworzenia kolekcji
		///</summary>
		public int SymbolDzialu_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "SymbolDzialu");
		}

		///<summary>
		///Wlasciwosc podajaca liczbe elementow SymbolDzialu, np. w celu stworzenia kolekcji
		///</summary>
		public int SymbolDzialu_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "SymbolDzialu");
			}
		}

		///<summary>
		///Metoda pozwalajaca ustalic czy element SymbolDzialu istnieje
		///</summary>
		public bool SymbolDzialu_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "SymbolDzialu");
		}

		///<summary>
		///Metoda tworzaca na podstawie schematu niezainicjalizowany obiekt klasy definiujacej ten element
		///</summary>
		public XmlSymbolDzialu SymbolDzialu_StworzNowyObiekt()
		{
			return new XmlSymbolDzialu();
		}

		///<summary>
		///Wlasciwosc dostepu do podelementu SymbolDzialu o ustalonym indeksie z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlSymbolDzialu SymbolDzialu_Podaj(int indeks)
		{
			// Builds a new XmlSymbolDzialu from the current text each call; changes to it stay
			// local.
			return (new XmlSymbolDzialu(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "SymbolDzialu", indeks))));
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia SymbolDzialu z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlNode SymbolDzialu_PodajPierwszyWezel()
		{
			return (GetDomFirstChild(NodeType.Element, "", "SymbolDzialu"));
		}

		///<summary>
		///Wlasciwosc dostepu do kolejnego wystapienia SymbolDzialu z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlNode SymbolDzialu_PodajKolejnyWezel(XmlNode wezel)
		{
			return (GetDomNextChild(NodeType.Element, "", "SymbolDzialu", wezel));
		}

		///<summary>
		///Metoda stworzenia obiektu na podstawie wezla XML - zalecana kiedy SymbolDzialu jest elementem o strukturze zlozonej
		///</summary>
		public XmlSymbolDzialu SymbolDzialu_Podaj(XmlNode wezel)
		{
			// Rejects the null end marker of a node walk.
			if (wezel == null)
				throw new XmlException("Out of range");
			return (new XmlSymbolDzialu(wezel.InnerText));
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia SymbolDzialu z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlSymbolDzialu SymbolDzialu_Podaj()
		{
			return SymbolDzialu_Podaj(0);
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia SymbolDzialu z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlSymbolDzialu SymbolDzialu
		{
			get
			{
				return SymbolDzialu_Podaj(0);
			}
		}

		///<summary>
		///Metoda usuniecia podelementu SymbolDzialu o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void SymbolDzialu_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "SymbolDzialu", indeks);
		}

		///<summary>
		///Metoda usuniecia pierwszego SymbolDzialu z poziomu elementu nadrzednego
		///</summary>
		public void SymbolDzialu_Usun()
		{
			SymbolDzialu_Usun(0);
		}

		///<summary>
		///Metoda dodania podelementu SymbolDzialu z poziomu elementu nadrzednego
		///</summary>
		public void SymbolDzialu_Dodaj(XmlSymbolDzialu nowaWartosc)
		{
			// Null values are skipped silently.
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "SymbolDzialu", nowaWartosc.ToString());
		}

		///<summary>
		///Metoda wstawienia podelementu SymbolDzialu o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void SymbolDzialu_Wstaw(XmlSymbolDzialu nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "SymbolDzialu", indeks, nowaWartosc.ToString());
		}

		///<summary>
		///Metoda zamiany podelementu SymbolDzialu o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void SymbolDzialu_Zamien(XmlSymbolDzialu nowaWartosc, int indeks)
		{
			// No null test before writing.
			ReplaceDomChildAt(NodeType.Element, "", "SymbolDzialu", indeks, nowaWartosc.ToString());
		}

		///<summary>
		///Finalna wlasciwosc reprezentujaca kolekcje o indeksowanym dostepie do elementow SymbolDzialu
		///</summary>
		public SymbolDzialuCollection SymbolDzialu_Kolekcja
		{
			get
			{
				return _SymbolDzialu_Kolekcja;
			}
		}

		///<summary>
		///Metoda podajaca minimalna dozwolona liczbe wystapien dla elementu RozporzadzenieID
		///</summary>
		public static int RozporzadzenieID_PodajMinimalnaLiczbeWystapien()
		{
			// Exactly one RozporzadzenieID is expected; nothing here enforces it.
			return 1;
		}

		///<summary>
		///Wlasciwosc pozwalajaca ustalic minimalna dozwolona liczbe wystapien dla elementu RozporzadzenieID
		///</summary>
		public static int RozporzadzenieID_MinimalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		///<summary>
		///Metoda podajaca maksymalna dozwolona liczbe wystapien dla elementu RozporzadzenieID
		///</summary>
		public static int RozporzadzenieID_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		///<summary>
		///Wlasciwosc pozwalajaca ustalic maksymalna dozwolona liczbe wystapien dla elementu RozporzadzenieID
		///</summary>
		public static int RozporzadzenieID_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		///<summary>
		///Metoda podajaca liczbe elementow RozporzadzenieID, np. w celu stworzenia kolekcji
		///</summary>
		public int RozporzadzenieID_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "RozporzadzenieID");
		}

		///<summary>
		///Wlasciwosc podajaca liczbe elementow RozporzadzenieID, np. w celu stworzenia kolekcji
		///</summary>
		public int RozporzadzenieID_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "RozporzadzenieID");
			}
		}

		///<summary>
		///Metoda pozwalajaca ustalic czy element RozporzadzenieID istnieje
		///</summary>
		public bool RozporzadzenieID_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "RozporzadzenieID");
		}

		///<summary>
		///Metoda tworzaca na podstawie schematu niezainicjalizowany obiekt klasy definiujacej ten element
		///</summary>
		public XmlIdentyfikator RozporzadzenieID_StworzNowyObiekt()
		{
			return new XmlIdentyfikator();
		}

		///<summary>
		///Wlasciwosc dostepu do podelementu RozporzadzenieID o ustalonym indeksie z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlIdentyfikator RozporzadzenieID_Podaj(int indeks)
		{
			// Uses the same XmlIdentyfikator type as ID and ConstID, but index and lookup are by
			// the RozporzadzenieID name only.
			return (new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "RozporzadzenieID", indeks))));
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia RozporzadzenieID z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlNode RozporzadzenieID_PodajPierwszyWezel()
		{
			return (GetDomFirstChild(NodeType.Element, "", "RozporzadzenieID"));
		}

		///<summary>
		///Wlasciwosc dostepu do kolejnego wystapienia RozporzadzenieID z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlNode RozporzadzenieID_PodajKolejnyWezel(XmlNode wezel)
		{
			return (GetDomNextChild(NodeType.Element, "", "RozporzadzenieID", wezel));
		}

		///<summary>
		///Metoda stworzenia obiektu na podstawie wezla XML - zalecana kiedy RozporzadzenieID jest elementem o strukturze zlozonej
		///</summary>
		public XmlIdentyfikator RozporzadzenieID_Podaj(XmlNode wezel)
		{
			// Rejects the null end marker of a node walk.
			if (wezel == null)
				throw new XmlException("Out of range");
			return (new XmlIdentyfikator(wezel.InnerText));
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia RozporzadzenieID z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlIdentyfikator RozporzadzenieID_Podaj()
		{
			return RozporzadzenieID_Podaj(0);
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia RozporzadzenieID z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlIdentyfikator RozporzadzenieID
		{
			get
			{
				return RozporzadzenieID_Podaj(0);
			}
		}

		///<summary>
		///Metoda usuniecia podelementu RozporzadzenieID o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void RozporzadzenieID_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "RozporzadzenieID", indeks);
		}

		///<summary>
		///Metoda usuniecia pierwszego RozporzadzenieID z poziomu elementu nadrzednego
		///</summary>
		public void RozporzadzenieID_Usun()
		{
			RozporzadzenieID_Usun(0);
		}

		///<summary>
		///Metoda dodania podelementu RozporzadzenieID z poziomu elementu nadrzednego
		///</summary>
		public void RozporzadzenieID_Dodaj(XmlIdentyfikator nowaWartosc)
		{
			// Null values are skipped silently.
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "RozporzadzenieID", nowaWartosc.ToString());
		}

		///<summary>
		///Metoda wstawienia podelementu RozporzadzenieID o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void RozporzadzenieID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "RozporzadzenieID", indeks, nowaWartosc.ToString());
		}

		///<summary>
		///Metoda zamiany podelementu RozporzadzenieID o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void RozporzadzenieID_Zamien(XmlIdentyfikator nowaWartosc, int indeks)
		{
			// No null test before writing.
			ReplaceDomChildAt(NodeType.Element, "", "RozporzadzenieID", indeks, nowaWartosc.ToString());
		}

		///<summary>
		///Finalna wlasciwosc reprezentujaca kolekcje o indeksowanym dostepie do elementow RozporzadzenieID
		///</summary>
		public RozporzadzenieIDCollection RozporzadzenieID_Kolekcja
		{
			get
			{
				return _RozporzadzenieID_Kolekcja;
			}
		}

		///<summary>
		///Metoda podajaca minimalna dozwolona liczbe wystapien dla elementu Atrybut
		///</summary>
		public static int Atrybut_PodajMinimalnaLiczbeWystapien()
		{
			// Exactly one Atrybut is expected; nothing here enforces it.
			return 1;
		}

		///<summary>
		///Wlasciwosc pozwalajaca ustalic minimalna dozwolona liczbe wystapien dla elementu Atrybut
		///</summary>
		public static int Atrybut_MinimalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		///<summary>
		///Metoda podajaca maksymalna dozwolona liczbe wystapien dla elementu Atrybut
		///</summary>
		public static int Atrybut_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		///<summary>
		///Wlasciwosc pozwalajaca ustalic maksymalna dozwolona liczbe wystapien dla elementu Atrybut
		///</summary>
		public static int Atrybut_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		///<summary>
		///Metoda podajaca liczbe elementow Atrybut, np. w celu stworzenia kolekcji
		///</summary>
		public int Atrybut_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "Atrybut");
		}

		///<summary>
		///Wlasciwosc podajaca liczbe elementow Atrybut, np. w celu stworzenia kolekcji
		///</summary>
		public int Atrybut_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "Atrybut");
			}
		}

		///<summary>
		///Metoda pozwalajaca ustalic czy element Atrybut istnieje
		///</summary>
		public bool Atrybut_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Atrybut");
		}

		///<summary>
		///Metoda tworzaca na podstawie schematu niezainicjalizowany obiekt klasy definiujacej ten element
		///</summary>
		public SchemaLong Atrybut_StworzNowyObiekt()
		{
			return new SchemaLong();
		}

		///<summary>
		///Wlasciwosc dostepu do podelementu Atrybut o ustalonym indeksie z poziomu obiektu elementu nadrzednego
		///</summary>
		public SchemaLong Atrybut_Podaj(int indeks)
		{
			// The text is parsed into SchemaLong; how text that is not a number is handled depends
			// on SchemaLong.
			return (new SchemaLong(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Atrybut", indeks))));
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia Atrybut z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlNode Atrybut_PodajPierwszyWezel()
		{
			return (GetDomFirstChild(NodeType.Element, "", "Atrybut"));
		}

		///<summary>
		///Wlasciwosc dostepu do kolejnego wystapienia Atrybut z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlNode Atrybut_PodajKolejnyWezel(XmlNode wezel)
		{
			return (GetDomNextChild(NodeType.Element, "", "Atrybut", wezel));
		}

		///<summary>
		///Metoda stworzenia obiektu na podstawie wezla XML - zalecana kiedy Atrybut jest elementem o strukturze zlozonej
		///</summary>
		public SchemaLong Atrybut_Podaj(XmlNode wezel)
		{
			// Rejects the null end marker of a node walk.
			if (wezel == null)
				throw new XmlException("Out of range");
			return (new SchemaLong(wezel.InnerText));
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia Atrybut z poziomu obiektu elementu nadrzednego
		///</summary>
		public SchemaLong Atrybut_Podaj()
		{
			return Atrybut_Podaj(0);
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia Atrybut z poziomu obiektu elementu nadrzednego
		///</summary>
		public SchemaLong Atrybut
		{
			get
			{
				return Atrybut_Podaj(0);
			}
		}

		///<summary>
		///Metoda usuniecia podelementu Atrybut o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void Atrybut_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "Atrybut", indeks);
		}

		///<summary>
		///Metoda usuniecia pierwszego Atrybut z poziomu elementu nadrzednego
		///</summary>
		public void Atrybut_Usun()
		{
			Atrybut_Usun(0);
		}

		///<summary>
		///Metoda dodania podelementu Atrybut z poziomu elementu nadrzednego
		///</summary>
		public void Atrybut_Dodaj(SchemaLong nowaWartosc)
		{
			// Stored through the ToString form of SchemaLong. Null values are skipped.
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "Atrybut", nowaWartosc.ToString());
		}

		///<summary>
		///Metoda wstawienia podelementu Atrybut o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void Atrybut_Wstaw(SchemaLong nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "Atrybut", indeks, nowaWartosc.ToString());
		}

		///<summary>
		///Metoda zamiany podelementu Atrybut o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void Atrybut_Zamien(SchemaLong nowaWartosc, int indeks)
		{
			// No null test before writing.
			ReplaceDomChildAt(NodeType.Element, "", "Atrybut", indeks, nowaWartosc.ToString());
		}

		///<summary>
		///Finalna wlasciwosc reprezentujaca kolekcje o indeksowanym dostepie do elementow Atrybut
		///</summary>
		public AtrybutCollection Atrybut_Kolekcja
		{
			get
			{
				return _Atrybut_Kolekcja;
			}
		}

		///<summary>
		///Metoda podajaca minimalna dozwolona liczbe wystapien dla elementu AtrybutWystepujeWTypieJednostki
		///</summary>
		public static int AtrybutWystepujeWTypieJednostki_PodajMinimalnaLiczbeWystapien()
		{
			// Exactly one AtrybutWystepujeWTypieJednostki is expected; nothing here enforces it.
			return 1;
		}

		///<summary>
		///Wlasciwosc pozwalajaca ustalic minimalna dozwolona liczbe wystapien dla elementu AtrybutWystepujeWTypieJednostki
		///</summary>
		public static int AtrybutWystepujeWTypieJednostki_MinimalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		///<summary>
		///Metoda podajaca maksymalna dozwolona liczbe wystapien dla elementu AtrybutWystepujeWTypieJednostki
		///</summary>
		public static int AtrybutWystepujeWTypieJednostki_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		///<summary>
		///Wlasciwosc pozwalajaca ustalic maksymalna dozwolona liczbe wystapien dla elementu AtrybutWystepujeWTypieJednostki
		///</summary>
		public static int AtrybutWystepujeWTypieJednostki_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		///<summary>
		///Metoda podajaca liczbe elementow AtrybutWystepujeWTypieJednostki, np. w celu stworzenia kolekcji
		///</summary>
		public int AtrybutWystepujeWTypieJednostki_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki");
		}

		///<summary>
		///Wlasciwosc podajaca liczbe elementow AtrybutWystepujeWTypieJednostki, np. w celu stworzenia kolekcji
		///</summary>
		public int AtrybutWystepujeWTypieJednostki_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki");
			}
		}

		///<summary>
		///Metoda pozwalajaca ustalic czy element AtrybutWystepujeWTypieJednostki istnieje
		///</summary>
		public bool AtrybutWystepujeWTypieJednostki_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki");
		}

		///<summary>
		///Metoda tworzaca na podstawie schematu niezainicjalizowany obiekt klasy definiujacej ten element
		///</summary>
		public SchemaLong AtrybutWystepujeWTypieJednostki_StworzNowyObiekt()
		{
			return new SchemaLong();
		}

		///<summary>
		///Wlasciwosc dostepu do podelementu AtrybutWystepujeWTypieJednostki o ustalonym indeksie z poziomu obiektu elementu nadrzednego
		///</summary>
		public SchemaLong AtrybutWystepujeWTypieJednostki_Podaj(int indeks)
		{
			// Parsed into SchemaLong like Atrybut, but looked up under its own element name, so
			// the two never share indices.
			return (new SchemaLong(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki", indeks))));
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia AtrybutWystepujeWTypieJednostki z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlNode AtrybutWystepujeWTypieJednostki_PodajPierwszyWezel()
		{
			return (GetDomFirstChild(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki"));
		}

		///<summary>
		///Wlasciwosc dostepu do kolejnego wystapienia AtrybutWystepujeWTypieJednostki z poziomu obiektu elementu nadrzednego
		///</summary>
		public XmlNode AtrybutWystepujeWTypieJednostki_PodajKolejnyWezel(XmlNode wezel)
		{
			return (GetDomNextChild(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki", wezel));
		}

		///<summary>
		///Metoda stworzenia obiektu na podstawie wezla XML - zalecana kiedy AtrybutWystepujeWTypieJednostki jest elementem o strukturze zlozonej
		///</summary>
		public SchemaLong AtrybutWystepujeWTypieJednostki_Podaj(XmlNode wezel)
		{
			// Rejects the null end marker of a node walk.
			if (wezel == null)
				throw new XmlException("Out of range");
			return (new SchemaLong(wezel.InnerText));
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia AtrybutWystepujeWTypieJednostki z poziomu obiektu elementu nadrzednego
		///</summary>
		public SchemaLong AtrybutWystepujeWTypieJednostki_Podaj()
		{
			return AtrybutWystepujeWTypieJednostki_Podaj(0);
		}

		///<summary>
		///Wlasciwosc dostepu do pierwszego wystapienia AtrybutWystepujeWTypieJednostki z poziomu obiektu elementu nadrzednego
		///</summary>
		public SchemaLong AtrybutWystepujeWTypieJednostki
		{
			get
			{
				return AtrybutWystepujeWTypieJednostki_Podaj(0);
			}
		}

		///<summary>
		///Metoda usuniecia podelementu AtrybutWystepujeWTypieJednostki o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void AtrybutWystepujeWTypieJednostki_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki", indeks);
		}

		///<summary>
		///Metoda usuniecia pierwszego AtrybutWystepujeWTypieJednostki z poziomu elementu nadrzednego
		///</summary>
		public void AtrybutWystepujeWTypieJednostki_Usun()
		{
			AtrybutWystepujeWTypieJednostki_Usun(0);
		}

		///<summary>
		///Metoda dodania podelementu AtrybutWystepujeWTypieJednostki z poziomu elementu nadrzednego
		///</summary>
		public void AtrybutWystepujeWTypieJednostki_Dodaj(SchemaLong nowaWartosc)
		{
			// Null values are skipped silently.
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki", nowaWartosc.ToString());
		}

		///<summary>
		///Metoda wstawienia podelementu AtrybutWystepujeWTypieJednostki o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void AtrybutWystepujeWTypieJednostki_Wstaw(SchemaLong nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki", indeks, nowaWartosc.ToString());
		}

		///<summary>
		///Metoda zamiany podelementu AtrybutWystepujeWTypieJednostki o ustalonym indeksie z poziomu elementu nadrzednego
		///</summary>
		public void AtrybutWystepujeWTypieJednostki_Zamien(SchemaLong nowaWartosc, int indeks)
		{
			// No null test before writing.
			ReplaceDomChildAt(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki", indeks, nowaWartosc.ToString());
		}

		///<summary>
		///Finalna wlasciwosc reprezentujaca kolekcje o indeksowanym dostepie do elementow AtrybutWystepujeWTypieJednostki
		///</summary>
		public AtrybutWystepujeWTypieJednostkiCollection AtrybutWystepujeWTypieJednostki_Kolekcja
		{
			get
			{
				return _AtrybutWystepujeWTypieJednostki_Kolekcja;
			}
		}

		///<summary>
		///Metoda ustawia wlascicielole dla poszczegolnych kolekcji, co umozliwia im skonstruowanie odpowiednio enumeratorow opartych o kolekcje indeksowane
		///</summary>
		private void UstawWlascicielaKolekcji()
		{
			// Every constructor calls this because each collection keeps only a back reference to
			// this node. Until it runs, a collection holds a null owner, and its enumerator would
			// throw NullReferenceException on the first MoveNext. The collection objects
			// themselves come from field initializers, so they exist before any constructor body
			// runs.
			_ID_Kolekcja.Wlasciciel = this;
			_ConstID_Kolekcja.Wlasciciel = this;
			_Symbol_Kolekcja.Wlasciciel = this;
			_Tekst_Kolekcja.Wlasciciel = this;
			_Uwagi_Kolekcja.Wlasciciel = this;
			_Wersja_Kolekcja.Wlasciciel = this;
			_DataOd_Kolekcja.Wlasciciel = this;
			_DataDo_Kolekcja.Wlasciciel = this;
			_SymbolDzialu_Kolekcja.Wlasciciel = this;
			_RozporzadzenieID_Kolekcja.Wlasciciel = this;
			_Atrybut_Kolekcja.Wlasciciel = this;
			_AtrybutWystepujeWTypieJednostki_Kolekcja.Wlasciciel = this;
		}

		///<summary>
		///Klasa reprezentujaca kolekcje ID, udostepnia ona metode zwracajaca enumerator do indeksowanego dostepu do wartosci elementow ID
		///</summary>
		public class IDCollection : IEnumerable
		{
			/// <summary>
			/// Set once by the owning XmlRozdzial right after construction. There is no getter, so
			/// the owner can only be reached through the enumerators.
			/// </summary>
			private XmlRozdzial _wlasciciel;

			///<summary>
			///Metoda do ustawiania wlasciciela kolekcji (element nadrzedny)
			///</summary>
			public XmlRozdzial Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			///<summary>
			///Metoda zwracajaca fortyczny typ enumeratora ID
			///</summary>
			public IDEnumerator PodajEnumerator()
			{
				// The owner is passed in as it is now; if it was never set, the enumerator
				// receives null.
				return new IDEnumerator(_wlasciciel);
			}

			///<summary>
			///Metoda zwracajaca enumerator do indeksowanego dostepu do wartosci elementow ID
			///</summary>
			public IEnumerator GetEnumerator()
			{
				// Non-generic enumerator, so foreach over this collection gives object items
				// unless the loop variable is typed as XmlIdentyfikator.
				return PodajEnumerator();
			}
		}

		///<summary>
		///Klasa enumeratora o silnym typowaniu ID, operujacego na kolekcjach standardu C#
		///</summary>
		public class IDEnumerator : IEnumerator
		{
			private int _indeks;
			private readonly XmlRozdzial _wlasciciel;

			///<summary>
			///Konstruktor od elementu nadrzednego
			///</summary>
			public IDEnumerator(XmlRozdzial wlasciciel)
			{
				_wlasciciel = wlasciciel;
				// Starts before the first item, as IEnumerator requires; reading Aktualny before
				// MoveNext asks for index -1.
				_indeks = -1;
			}

			///<summary>
			///Metoda resetujaca indeks kolekcji
			///</summary>
			public void Reset()
			{
				// Goes back to before the first item; the DOM is read again on the next pass, so
				// results may differ if it changed.
				_indeks = -1;
			}

			///<summary>
			///Metoda przestawiajaca indeks na nastepny
			///</summary>
			public bool MoveNext()
			{
				_indeks++;
				// The bound is recounted on every step. Removing an ID during the loop shortens it
				// and shifts later items, so one can be skipped; adding extends it.
				return _indeks < _wlasciciel.ID_LiczbaWystapien;
			}

			///<summary>
			///Metoda pobierajaca wartosc elementu o aktualnym indeksie, z silnym okresleniem typu
			///</summary>
			public XmlIdentyfikator Aktualny
			{
				get
				{
					// Reads the element at the current index on every access, so two reads of
					// Aktualny give two separate objects.
					return _wlasciciel.ID_Podaj(_indeks);
				}
			}

			///<summary>
			///Metoda pobierajaca wartosc elementu o aktualnym indeksie, z niejawnym okresleniem typu (z powodow operacyjnych)
			///</summary>
			public object Current
			{
				get
				{
					// Non-generic access for foreach; returns the same value as Aktualny.
					return Aktualny;
				}
			}
		}

		///<summary>
		///Klasa reprezentujaca kolekcje ConstID, udostepnia ona metode zwracajaca enumerator do indeksowanego dostepu do wartosci elementow ConstID
		///</summary>
		public class ConstIDCollection : IEnumerable
		{
			private XmlRozdzial _wlasciciel;

			///<summary>
			///Metoda do ustawiania wlasciciela kolekcji (element nadrzedny)
			///</summary>
			public XmlRozdzial Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			///<summary>
			///Metoda zwracajaca fortyczny typ enumeratora ConstID
			///</summary>
			public ConstIDEnumerator PodajEnumerator()
			{
				// The owner is passed in as it is now; null if it was never set.
				return new ConstIDEnumerator(_wlasciciel);
			}

			///<summary>
			///Metoda zwracajaca enumerator do indeksowanego dostepu do wartosci elementow ConstID
			///</summary>
			public IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		///<summary>
		///Klasa enumeratora o silnym typowaniu ConstID, operujacego na kolekcjach standardu C#
		///</summary>
		public class ConstIDEnumerator : IEnumerator
		{
			private int _indeks;
			private readonly XmlRozdzial _wlasciciel;

			///<summary>
			///Konstruktor od elementu nadrzednego
			///</summary>
			public ConstIDEnumerator(XmlRozdzial wlasciciel)
			{
				_wlasciciel = wlasciciel;
				// Starts before the first item, as IEnumerator requires.
				_indeks = -1;
			}

			///<summary>
			///Metoda resetujaca indeks kolekcji
			///</summary>
			public void Reset()
			{
				_indeks = -1;
			}

			///<summary>
			///Metoda przestawiajaca indeks na nastepny
			///</summary>
			public bool MoveNext()
			{
				_indeks++;
				// The bound is recounted each step; removing ConstID elements during the loop
				// shifts the remaining indices.
				return _indeks < _wlasciciel.ConstID_LiczbaWystapien;
			}

			///<summary>
			///Metoda pobierajaca wartosc elementu o aktualnym indeksie, z silnym okresleniem typu
			///</summary>
			public XmlIdentyfikator Aktualny
			{
				get
				{
					// Each access reads the DOM again and builds a new object.
					return _wlasciciel.ConstID_Podaj(_indeks);
				}
			}

			///<summary>
			///Metoda pobierajaca wartosc elementu o aktualnym indeksie, z niejawnym okresleniem typu (z powodow operacyjnych)
			///</summary>
			public object Current
			{
				get
				{
					return Aktualny;
				}
			}
		}

		///<summary>
		///Klasa reprezentujaca kolekcje Symbol, udostepnia ona metode zwracajaca enumerator do indeksowanego dostepu do wartosci elementow Symbol
		///</summary>
		public class SymbolCollection : IEnumerable
		{
			private XmlRozdzial _wlasciciel;

			///<summary>
			///Metoda do ustawiania wlasciciela kolekcji (element nadrzedny)
			///</summary>
			public XmlRozdzial Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			///<summary>
			///Metoda zwracajaca fortyczny typ enumeratora Symbol
			///</summary>
			public SymbolEnumerator PodajEnumerator()
			{
				// The owner is passed in as it is now; null if it was never set.
				return new SymbolEnumerator(_wlasciciel);
			}

			///<summary>
			///Metoda zwracajaca enumerator do indeksowanego dostepu do wartosci elementow Symbol
			///</summary>
			public IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		///<summary>
		///Klasa enumeratora o silnym typowaniu Symbol, operujacego na kolekcjach standardu C#
		///</summary>
		public class SymbolEnumerator : IEnumerator
		{
			private int _indeks;
			private readonly XmlRozdzial _wlasciciel;

			///<summary>
			///Konstruktor od elementu nadrzednego
			///</summary>
			public SymbolEnumerator(XmlRozdzial wlasciciel)
			{
				_wlasciciel = wlasciciel;
				// Starts before the first item.
				_indeks = -1;
			}

			///<summary>
			///Metoda resetujaca indeks kolekcji
			///</summary>
			public void Reset()
			{
				_indeks = -1;
			}

			///<summary>
			///Metoda przestawiajaca indeks na nastepny
			///</summary>
			public bool MoveNext()
			{
				_indeks++;
				// The bound is recounted each step, so changes to Symbol children during the loop
				// affect it.
				return _indeks < _wlasciciel.Symbol_LiczbaWystapien;
			}

			///<summary>
			///Metoda pobierajaca wartosc elementu o aktualnym indeksie, z silnym okresleniem typu
			///</summary>
			public XmlSymbolRozdzialu Aktualny
			{
				get
				{
					// Each access reads the DOM again.
					return _wlasciciel.Symbol_Podaj(_indeks);
				}
			}

			///<summary>
			///Metoda pobierajaca wartosc elementu o aktualnym indeksie, z niejawnym okresleniem typu (z powodow operacyjnych)
			///</summary>
			public object Current
			{
				get
				{
					return Aktualny;
				}
			}
		}

		///<summary>
		///Klasa reprezentujaca kolekcje Tekst, udostepnia ona metode zwracajaca enumerator do indeksowanego dostepu do wartosci elementow Tekst
		///</summary>
		public class TekstCollection : IEnumerable
		{
			private XmlRozdzial _wlasciciel;

			///<summary>
			///Metoda do ustawiania wlasciciela kolekcji (element nadrzedny)
			///</summary>
			public XmlRozdzial Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			///<summary>
			///Metoda zwracajaca fortyczny typ enumeratora Tekst
			///</summary>
			public TekstEnumerator PodajEnumerator()
			{
				// The owner is passed in as it is now; null if it was never set.
				return new TekstEnumerator(_wlasciciel);
			}

			///<summary>
			///Metoda zwracajaca enumerator do indeksowanego dostepu do wartosci elementow Tekst
			///</summary>
			public IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		///<summary>
		///Klasa enumeratora o silnym typowaniu Tekst, operujacego na kolekcjach standardu C#
		///</summary>
		public class TekstEnumerator : IEnumerator
		{
			private int _indeks;
			private readonly XmlRozdzial _wlasciciel;

			///<summary>
			///Konstruktor od elementu nadrzednego
			///</summary>
			public TekstEnumerator(XmlRozdzial wlasciciel)
			{
				_wlasciciel = wlasciciel;
				// Starts before the first item.
				_indeks = -1;
			}

			///<summary>
			///Metoda resetujaca indeks kolekcji
			///</summary>
			public void Reset()
			{
				_indeks = -1;
			}

			///<summary>
			///Metoda przestawiajaca indeks na nastepny
			///</summary>
			public bool MoveNext()
			{
				_indeks++;
				// The bound is recounted each step, so changes to Tekst children during the loop
				// affect it.
				return _indeks < _wlasciciel.Tekst_LiczbaWystapien;
			}

			///<summary>
			///Metoda pobierajaca wartosc elementu o aktualnym indeksie, z silnym okresleniem typu
			///</summary>
			public XmlTekst Aktualny
			{
				get
				{
					// Each access reads the DOM again.
					return _wlasciciel.Tekst_Podaj(_indeks);
				}
			}

			///<summary>
			///Metoda pobierajaca wartosc elementu o aktualnym indeksie, z niejawnym okresleniem typu (z powodow operacyjnych)
			///</summary>
			public object Current
			{
				get
				{
					return Aktualny;
				}
			}
		}

		///<summary>
		///Klasa reprezentujaca kolekcje Uwagi, udostepnia ona metode zwracajaca enumerator do indeksowanego dostepu do wartosci elementow Uwagi
		///</summary>
		public class UwagiCollection : IEnumerable
		{
			private XmlRozdzial _wlasciciel;

			///<summary>
			///Metoda do ustawiania wlasciciela kolekcji (element nadrzedny)
			///</summary>
			public XmlRozdzial Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			///<summary>
			///Metoda zwracajaca fortyczny typ enumeratora Uwagi
			///</summary>
			public UwagiEnumerator PodajEnumerator()
			{
				// The owner is passed in as it is now; null if it was never set.
				return new UwagiEnumerator(_wlasciciel);
			}

			///<summary>
			///Metoda zwracajaca enumerator do indeksowanego dostepu do wartosci elementow Uwagi
			///</summary>
			public IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		///<summary>
		///Klasa enumeratora o silnym typowaniu Uwagi, operujacego na kolekcjach standardu C#
		///</summary>
		public class UwagiEnumerator : IEnumerator
		{
			private int _indeks;
			private readonly XmlRozdzial _wlasciciel;

			///<summary>
			///Konstruktor od elementu nadrzednego
			///</summary>
			public UwagiEnumerator(XmlRozdzial wlasciciel)
			{
				_wlasciciel = wlasciciel;
				// Starts before the first item.
				_indeks = -1;
			}

			///<summary>
			///Metoda resetujaca indeks kolekcji
			///</summary>
			public void Reset()
			{
				_indeks = -1;
			}

			///<summary>
			///Metoda przestawiajaca indeks na nastepny
			///</summary>
			public bool MoveNext()
			{
				_indeks++;
				// Uwagi is optional, so on an entry without remarks the first MoveNext returns
				// false and the loop body never runs.
				return _indeks < _wlasciciel.Uwagi_LiczbaWystapien;
			}

			///<summary>
			///Metoda pobierajaca wartosc elementu o aktualnym indeksie, z silnym okresleniem typu
			///</summary>
			public SchemaString Aktualny
			{
				get
				{
					// Each access reads the DOM again.
					return _wlasciciel.Uwagi_Podaj(_indeks);
				}
			}

			///<summary>
			///Metoda pobierajaca wartosc elementu o aktualnym indeksie, z niejawnym okresleniem typu (z powodow operacyjnych)
			///</summary>
			public object Current
			{
				get
				{
					return Aktualny;
				}
			}
		}

		///<summary>
		///Klasa reprezentujaca kolekcje Wersja, udostepnia ona metode zwracajaca enumerator do indeksowanego dostepu do wartosci elementow Wersja
		///</summary>
		public class WersjaCollection : IEnumerable
		{
			private XmlRozdzial _wlasciciel;

			///<summary>
			///Metoda do ustawiania wlasciciela kolekcji (element nadrzedny)
			///</summary>
			public XmlRozdzial Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			///<summary>
			///Metoda zwracajaca fortyczny typ enumeratora Wersja
			///</summary>
			public WersjaEnumerator PodajEnumerator()
			{
				// The owner is passed in as it is now; null if it was never set.
				return new WersjaEnumerator(_wlasciciel);
			}

			///<summary>
			///Metoda zwracajaca enumerator do indeksowanego dostepu do wartosci elementow Wersja
			///</summary>
			public IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		///<summary>
		///Klasa enumeratora o silnym typowaniu Wersja, operujacego na kolekcjach standardu C#
		///</summary>
		public class WersjaEnumerator : IEnumerator
		{
			private int _indeks;
			private readonly XmlRozdzial _wlasciciel;

			///<summary>
			///Konstruktor od elementu nadrzednego
			///</summary>
			public WersjaEnumerator(XmlRozdzial wlasciciel)
			{
				_wlasciciel = wlasciciel;
				// Starts before the first item.
				_indeks = -1;
			}

			///<summary>
			///Metoda resetujaca indeks kolekcji
			///</summary>
			public void Reset()
			{
				_indeks = -1;
			}

			///<summary>
			///Metoda przestawiajaca indeks na nastepny
			///</summary>
			public bool MoveNext()
			{
				_indeks++;
				// The bound is recounted each step, so changes to Wersja children during the loop
				// affect it.
				return _indeks < _wlasciciel.Wersja_LiczbaWystapien;
			}

			///<summary>
			///Metoda pobierajaca wartosc elementu o aktualnym indeksie, z silnym okresleniem typu
			///</summary>
			public SchemaInt Aktualny
			{
				get
				{
					// Each access parses the current text into a new SchemaInt.
					return _wlasciciel.Wersja_Podaj(_indeks);
				}
			}

			///<summary>
			///Metoda pobierajaca wartosc elementu o aktualnym indeksie, z niejawnym okresleniem typu (z powodow operacyjnych)
			///</summary>
			public object Current
			{
				get
				{
					return Aktualny;
				}
			}
		}

		///<summary>
		///Klasa reprezentujaca kolekcje DataOd, udostepnia ona metode zwracajaca enumerator do indeksowanego dostepu do wartosci elementow DataOd
		///</summary>
		public class DataOdCollection : IEnumerable
		{
			private XmlRozdzial _wlasciciel;

			///<summary>
			///Metoda do ustawiania wlasciciela kolekcji (element nadrzedny)
			///</summary>
			public XmlRozdzial Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			///<summary>
			///Metoda zwracajaca fortyczny typ enumeratora DataOd
			///</summary>
			public DataOdEnumerator PodajEnumerator()
			{
				// The owner is passed in as it is now; null if it was never set.
				return new DataOdEnumerator(_wlasciciel);
			}

			///<summary>
			///Metoda zwracajaca enumerator do indeksowanego dostepu do wartosci elementow DataOd
			///</summary>
			public IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		///<summary>
		///Klasa enumeratora o silnym typowaniu DataOd, operujacego na kolekcjach standardu C#
		///</summary>
		public class DataOdEnumerator : IEnumerator
		{
			private int _indeks;
			private readonly XmlRozdzial _wlasciciel;

			///<summary>
			///Konstruktor od elementu nadrzednego
			///</summary>
			public DataOdEnumerator(XmlRozdzial wlasciciel)
			{
				_wlasciciel = wlasciciel;
				// Starts before the first item.
				_indeks = -1;
			}

			///<summary>
			///Metoda resetujaca indeks kolekcji
			///</summary>
			public void Reset()
			{
				_indeks = -1;
			}

			///<summary>
			///Metoda przestawiajaca indeks na nastepny
			///</summary>
			public bool MoveNext()
			{
				_indeks++;
				// The bound is recounted each step, so changes to DataOd children during the loop
				// affect it.
				return _indeks < _wlasciciel.DataOd_LiczbaWystapien;
			}

			///<summary>
			///Metoda pobierajaca wartosc elementu o aktualnym indeksie, z silnym okresleniem typu
			///</summary>
			public SchemaString Aktualny
			{
				get
				{
					// Each access reads the DOM again.
					return _wlasciciel.DataOd_Podaj(_indeks);
				}
			}

			///<summary>
			///Metoda pobierajaca wartosc elementu o aktualnym indeksie, z niejawnym okresleniem typu (z powodow operacyjnych)
			///</summary>
			public object Current
			{
				get
				{
					return Aktualny;
				}
			}
		}

		///<summary>
		///Klasa reprezentujaca kolekcje DataDo, udostepnia ona metode zwracajaca enumerator do indeksowanego dostepu do wartosci elementow DataDo
		///</summary>
		public class DataDoCollection : IEnumerable
		{
			private XmlRozdzial _wlasciciel;

			///<summary>
			///Metoda do ustawiania wlasciciela kolekcji (element nadrzedny)
			///</summary>
			public XmlRozdzial Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			///<summary>
			///Metoda zwracajaca fortyczny typ enumeratora DataDo
			///</summary>
			public DataDoEnumerator PodajEnumerator()
			{
				// The owner is passed in as it is now; null if it was never set.
				return new DataDoEnumerator(_wlasciciel);
			}

			///<summary>
			///Metoda zwracajaca enumerator do indeksowanego dostepu do wartosci elementow DataDo
			///</summary>
			public IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		///<summary>
		///Klasa enumeratora o silnym typowaniu DataDo, operujacego na kolekcjach standardu C#
		///</summary>
		public class DataDoEnumerator : IEnumerator
		{
			private int _indeks;
			private readonly XmlRozdzial _wlasciciel;

			///<summary>
			///Konstruktor od elementu nadrzednego
			///</summary>
			public DataDoEnumerator(XmlRozdzial wlasciciel)
			{
				_wlasciciel = wlasciciel;
				// Starts before the first item.
				_indeks = -1;
			}

			///<summary>
			///Metoda resetujaca indeks kolekcji
			///</summary>
			public void Reset()
			{
				_indeks = -1;
			}

			///<summary>
			///Metoda przestawiajaca indeks na nastepny
			///</summary>
			public bool MoveNext()
			{
				_indeks++;
				// DataDo is optional, so the loop may run zero times. With the usual single DataDo
				// it runs once: index 0 < 1 is true, then 1 < 1 is false.
				return _indeks < _wlasciciel.DataDo_LiczbaWystapien;
			}

			///<summary>
			///Metoda pobierajaca wartosc elementu o aktualnym indeksie, z silnym okresleniem typu
			///</summary>
			public SchemaString Aktualny
			{
				get
				{
					// Each access reads the DOM again.
					return _wlasciciel.DataDo_Podaj(_indeks);
				}
			}

			///<summary>
			///Metoda pobierajaca wartosc elementu o aktualnym indeksie, z niejawnym okresleniem typu (z powodow operacyjnych)
			///</summary>
			public object Current
			{
				get
				{
					return Aktualny;
				}
			}
		}

		///<summary>
		///Klasa reprezentujaca kolekcje SymbolDzialu, udostepnia ona metode zwracajaca enumerator do indeksowanego dostepu do wartosci elementow SymbolDzialu
		///</summary>
		public class SymbolDzialuCollection : IEnumerable
		{
			private XmlRozdzial _wlasciciel;

			///<summary>
			///Metoda do ustawiania wlasciciela kolekcji (element nadrzedny)
			///</summary>
			public XmlRozdzial Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			///<summary>
			///Metoda zwracajaca fortyczny typ enumeratora SymbolDzialu
			///</summary>
			public SymbolDzialuEnumerator PodajEnumerator()
			{
				// The owner is passed in as it is now; null if it was never set.
				return new SymbolDzialuEnumerator(_wlasciciel);
			}

			///<summary>
			///Metoda zwracajaca enumerator do indeksowanego dostepu do wartosci elementow SymbolDzialu
			///</summary>
			public IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		///<summary>
		///Klasa enumeratora o silnym typowaniu SymbolDzialu, operujacego na kolekcjach standardu C#
		///</summary>
		public class SymbolDzialuEnumerator : IEnumerator
		{
			private int _indeks;
			private readonly XmlRozdzial _wlasciciel;

			///<summary>
			///Konstruktor od elementu nadrzednego
			///</summary>
			public SymbolDzialuEnumerator(XmlRozdzial wlasciciel)
			{
				_wlasciciel = wlasciciel;
				// Starts before the first item.
				_indeks = -1;
			}

			///<summary>
			///Metoda resetujaca indeks kolekcji
			///</summary>
			public void Reset()
			{
				_indeks = -1;
			}

			///<summary>
			///Metoda przestawiajaca indeks na nastepny
			///</summary>
			public bool MoveNext()
			{
				_indeks++;
				// The bound is recounted each step, so changes to SymbolDzialu children during the
				// loop affect it.
				return _indeks < _wlasciciel.SymbolDzialu_LiczbaWystapien;
			}

			///<summary>
			///Metoda pobierajaca wartosc elementu o aktualnym indeksie, z silnym okresleniem typu
			///</summary>
			public XmlSymbolDzialu Aktualny
			{
				get
				{
					// Each access reads the DOM again.
					return _wlasciciel.SymbolDzialu_Podaj(_indeks);
				}
			}

			///<summary>
			///Metoda pobierajaca wartosc elementu o aktualnym indeksie, z niejawnym okresleniem typu (z powodow operacyjnych)
			///</summary>
			public object Current
			{
				get
				{
					return Aktualny;
				}
			}
		}

		///<summary>
		///Klasa reprezentujaca kolekcje RozporzadzenieID, udostepnia ona metode zwracajaca enumerator do indeksowanego dostepu do wartosci elementow RozporzadzenieID
		///</summary>
		public class RozporzadzenieIDCollection : IEnumerable
		{
			private XmlRozdzial _wlasciciel;

			///<summary>
			///Metoda do ustawiania wlasciciela kolekcji (element nadrzedny)
			///</summary>
			public XmlRozdzial Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			///<summary>
			///Metoda zwracajaca fortyczny typ enumeratora RozporzadzenieID
			///</summary>
			public RozporzadzenieIDEnumerator PodajEnumerator()
			{
				// The owner is passed in as it is now; null if it was never set.
				return new RozporzadzenieIDEnumerator(_wlasciciel);
			}

			///<summary>
			///Metoda zwracajaca enumerator do indeksowanego dostepu do wartosci elementow RozporzadzenieID
			///</summary>
			public IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		///<summary>
		///Klasa enumeratora o silnym typowaniu RozporzadzenieID, operujacego na kolekcjach standardu C#
		///</summary>
		public class RozporzadzenieIDEnumerator : IEnumerator
		{
			private int _indeks;
			private readonly XmlRozdzial _wlasciciel;

			///<summary>
			///Konstruktor od elementu nadrzednego
			///</summary>
			public RozporzadzenieIDEnumerator(XmlRozdzial wlasciciel)
			{
				_wlasciciel = wlasciciel;
				// Starts before the first item.
				_indeks = -1;
			}

			///<summary>
			///Metoda resetujaca indeks kolekcji
			///</summary>
			public void Reset()
			{
				_indeks = -1;
			}

			///<summary>
			///Metoda przestawiajaca indeks na nastepny
			///</summary>
			public bool MoveNext()
			{
				_indeks++;
				// The bound is recounted each step, so changes to RozporzadzenieID children during
				// the loop affect it.
				return _indeks < _wlasciciel.RozporzadzenieID_LiczbaWystapien;
			}

			///<summary>
			///Metoda pobierajaca wartosc elementu o aktualnym indeksie, z silnym okresleniem typu
			///</summary>
			public XmlIdentyfikator Aktualny
			{
				get
				{
					// Each access reads the DOM again.
					return _wlasciciel.RozporzadzenieID_Podaj(_indeks);
				}
			}

			///<summary>
			///Metoda pobierajaca wartosc elementu o aktualnym indeksie, z niejawnym okresleniem typu (z powodow operacyjnych)
			///</summary>
			public object Current
			{
				get
				{
					return Aktualny;
				}
			}
		}

		///<summary>
		///Klasa reprezentujaca kolekcje Atrybut, udostepnia ona metode zwracajaca enumerator do indeksowanego dostepu do wartosci elementow Atrybut
		///</summary>
		public class AtrybutCollection : IEnumerable
		{
			private XmlRozdzial _wlasciciel;

			///<summary>
			///Metoda do ustawiania wlasciciela kolekcji (element nadrzedny)
			///</summary>
			public XmlRozdzial Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			///<summary>
			///Metoda zwracajaca fortyczny typ enumeratora Atrybut
			///</summary>
			public AtrybutEnumerator PodajEnumerator()
			{
				// The owner is passed in as it is now; null if it was never set.
				return new AtrybutEnumerator(_wlasciciel);
			}

			///<summary>
			///Metoda zwracajaca enumerator do indeksowanego dostepu do wartosci elementow Atrybut
			///</summary>
			public IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		///<summary>
		///Klasa enumeratora o silnym typowaniu Atrybut, operujacego na kolekcjach standardu C#
		///</summary>
		public class AtrybutEnumerator : IEnumerator
		{
			private int _indeks;
			private readonly XmlRozdzial _wlasciciel;

			///<summary>
			///Konstruktor od elementu nadrzednego
			///</summary>
			public AtrybutEnumerator(XmlRozdzial wlasciciel)
			{
				_wlasciciel = wlasciciel;
				// Starts before the first item.
				_indeks = -1;
			}

			///<summary>
			///Metoda resetujaca indeks kolekcji
			///</summary>
			public void Reset()
			{
				_indeks = -1;
			}

			///<summary>
			///Metoda przestawiajaca indeks na nastepny
			///</summary>
			public bool MoveNext()
			{
				_indeks++;
				// The bound is recounted each step, so changes to Atrybut children during the loop
				// affect it.
				return _indeks < _wlasciciel.Atrybut_LiczbaWystapien;
			}

			///<summary>
			///Metoda pobierajaca wartosc elementu o aktualnym indeksie, z silnym okresleniem typu
			///</summary>
			public SchemaLong Aktualny
			{
				get
				{
					// Each access parses the current text into a new SchemaLong.
					return _wlasciciel.Atrybut_Podaj(_indeks);
				}
			}

			///<summary>
			///Metoda pobierajaca wartosc elementu o aktualnym indeksie, z niejawnym okresleniem typu (z powodow operacyjnych)
			///</summary>
			public object Current
			{
				get
				{
					return Aktualny;
				}
			}
		}

		///<summary>
		///Klasa reprezentujaca kolekcje AtrybutWystepujeWTypieJednostki, udostepnia ona metode zwracajaca enumerator do indeksowanego dostepu do wartosci elementow AtrybutWystepujeWTypieJednostki
		///</summary>
		public class AtrybutWystepujeWTypieJednostkiCollection : IEnumerable
		{
			private XmlRozdzial _wlasciciel;

			///<summary>
			///Metoda do ustawiania wlasciciela kolekcji (element nadrzedny)
			///</summary>
			public XmlRozdzial Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			///<summary>
			///Metoda zwracajaca fortyczny typ enumeratora AtrybutWystepujeWTypieJednostki
			///</summary>
			public AtrybutWystepujeWTypieJednostkiEnumerator PodajEnumerator()
			{
				// The owner is passed in as it is now; null if it was never set.
				return new AtrybutWystepujeWTypieJednostkiEnumerator(_wlasciciel);
			}

			///<summary>
			///Metoda zwracajaca enumerator do indeksowanego dostepu do wartosci elementow AtrybutWystepujeWTypieJednostki
			///</summary>
			public IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		///<summary>
		///Klasa enumeratora o silnym typowaniu AtrybutWystepujeWTypieJednostki, operujacego na kolekcjach standardu C#
		///</summary>
		public class AtrybutWystepujeWTypieJednostkiEnumerator : IEnumerator
		{
			private int _indeks;
			private readonly XmlRozdzial _wlasciciel;

			///<summary>
			///Konstruktor od elementu nadrzednego
			///</summary>
			public AtrybutWystepujeWTypieJednostkiEnumerator(XmlRozdzial wlasciciel)
			{
				_wlasciciel = wlasciciel;
				// Starts before the first item.
				_indeks = -1;
			}

			///<summary>
			///Metoda resetujaca indeks kolekcji
			///</summary>
			public void Reset()
			{
				_indeks = -1;
			}

			///<summary>
			///Metoda przestawiajaca indeks na nastepny
			///</summary>
			public bool MoveNext()
			{
				_indeks++;
				// The bound is recounted each step, so changes to these children during the loop
				// affect it.
				return _indeks < _wlasciciel.AtrybutWystepujeWTypieJednostki_LiczbaWystapien;
			}

			///<summary>
			///Metoda pobierajaca wartosc elementu o aktualnym indeksie, z silnym okresleniem typu
			///</summary>
			public SchemaLong Aktualny
			{
				get
				{
					// Each access parses the current text into a new SchemaLong.
					return _wlasciciel.AtrybutWystepujeWTypieJednostki_Podaj(_indeks);
				}
			}

			///<summary>
			///Metoda pobierajaca wartosc elementu o aktualnym indeksie, z niejawnym okresleniem typu (z powodow operacyjnych)
			///</summary>
			public object Current
			{
				get
				{
					return Aktualny;
				}
			}
		}
	}
}
