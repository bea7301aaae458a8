/*
 * Wraps one XML element and gives typed read and write access to thirteen named child elements.
 * Each child is reached through the inherited DOM helpers by passing the element node type, an
 * empty namespace string and the child's name. Every child name gets the same set of members:
 * fixed occurrence bounds, a live count and an existence test, reads by index or by node, append,
 * insert, replace and remove, and an enumerable collection. Reads wrap the element text in a value
 * object, and writes store the value's ToString as text. The DOM tree is the only state kept, and
 * each collection holds just a back-reference that every constructor sets.
 */
namespace Model.Administracja.Xml.PaczkaSlownikowKlasyfikacjiBudzetowej
{
    /// <summary>
    /// Child values are never cached in fields. Each count, read or write goes to the wrapped DOM
    /// node at the moment of the call, so results reflect the tree as it is then.
    /// </summary>
    public class XmlFinansowanieParagrafu : Common.Altova.Node
    {
        /// <summary>
        /// One collection per child name, created by its field initializer with no owner. It
        /// becomes usable only after UstawWlascicielaKolekcji assigns this instance, which each of
        /// the four constructors does in its body.
        /// </summary>
        private readonly IDCollection _ID_Kolekcja = new IDCollection();
        private readonly ConstIDCollection _ConstID_Kolekcja = new ConstIDCollection();
        private readonly SymbolCollection _Symbol_Kolekcja = new SymbolCollection();
        private readonly TekstCollection _Tekst_Kolekcja = new TekstCollection();
        /// <summary>
        /// Uwagi may legitimately be absent, so enumerating this collection can yield nothing on a
        /// valid element.
        /// </summary>
        private readonly UwagiCollection _Uwagi_Kolekcja = new UwagiCollection();
        private readonly WersjaCollection _Wersja_Kolekcja = new WersjaCollection();
        private readonly DataOdCollection _DataOd_Kolekcja = new DataOdCollection();
        /// <summary>
        /// DataDo also has a minimum of zero, so this collection can be empty on a valid element.
        /// </summary>
        private readonly DataDoCollection _DataDo_Kolekcja = new DataDoCollection();
        private readonly RozporzadzenieIDCollection _RozporzadzenieID_Kolekcja = new RozporzadzenieIDCollection();
        private readonly AtrybutCollection _Atrybut_Kolekcja = new AtrybutCollection();
        private readonly AtrybutWystepujeWTypieJednostkiCollection _AtrybutWystepujeWTypieJednostki_Kolekcja = new AtrybutWystepujeWTypieJednostkiCollection();
        private readonly TypIDCollection _TypID_Kolekcja = new TypIDCollection();
        private readonly WartoscBitowaCollection _WartoscBitowa_Kolekcja = new WartoscBitowaCollection();
        /// <summary>
        /// C# runs the field initializers above before the base constructor, so all thirteen
        /// collections already exist when the body calls UstawWlascicielaKolekcji. This overload
        /// hands an XmlDocument to the base Node.
        /// </summary>
        public XmlFinansowanieParagrafu(System.Xml.XmlDocument dokument) : base(dokument) { UstawWlascicielaKolekcji(); }
        /// <summary>
        /// Wraps an existing System.Xml node. The child accessors below then read and change that
        /// node's children directly.
        /// </summary>
        public XmlFinansowanieParagrafu(System.Xml.XmlNode wezel) : base(wezel) { UstawWlascicielaKolekcji(); }
        /// <summary>
        /// Builds from another Node wrapper, so an element obtained elsewhere can be read through
        /// this type's child accessors.
        /// </summary>
        public XmlFinansowanieParagrafu(Common.Altova.Node wezel) : base(wezel) { UstawWlascicielaKolekcji(); }
        /// <summary>
        /// Forwards the document with the namespace URI, prefix and name to the base constructor.
        /// Owner wiring follows exactly as in the other overloads.
        /// </summary>
        public XmlFinansowanieParagrafu(Common.Altova.Document dokument, string namespaceURI, string prefix, string nazwa) : base(dokument, namespaceURI, prefix, nazwa) { UstawWlascicielaKolekcji(); }
        /// <summary>
        /// HasAnyDomChild is called without the node-type and name filter that the per-name
        /// _CzyIstnieje tests pass.
        /// </summary>
        public bool CzyPosiadaWezlyPodrzedne()
        {   
            return HasAnyDomChild();
        }

        /// <summary>
        /// Passes every child of each of the thirteen names to InternalAdjustPrefix with true. A
        /// child name that has no loop here is never passed to InternalAdjustPrefix, so a new child
        /// name needs a loop of its own.
        /// </summary>
        public override void AdjustPrefix()
        {
            // Each loop starts at GetDomFirstChild, steps with GetDomNextChild from the node just
            // handled, and stops when null comes back. With two ID children it calls
            // InternalAdjustPrefix twice.
            for (System.Xml.XmlNode nDomNode = GetDomFirstChild(NodeType.Element, "", "ID"); nDomNode != null; nDomNode = GetDomNextChild(NodeType.Element, "", "ID", nDomNode)) InternalAdjustPrefix(nDomNode, true); 
            for (System.Xml.XmlNode nDomNode = GetDomFirstChild(NodeType.Element, "", "ConstID"); nDomNode != null; nDomNode = GetDomNextChild(NodeType.Element, "", "ConstID", nDomNode)) InternalAdjustPrefix(nDomNode, true); 
            for (System.Xml.XmlNode nDomNode = GetDomFirstChild(NodeType.Element, "", "Symbol"); nDomNode != null; nDomNode = GetDomNextChild(NodeType.Element, "", "Symbol", nDomNode)) InternalAdjustPrefix(nDomNode, true); 
            for (System.Xml.XmlNode nDomNode = GetDomFirstChild(NodeType.Element, "", "Tekst"); nDomNode != null; nDomNode = GetDomNextChild(NodeType.Element, "", "Tekst", nDomNode)) InternalAdjustPrefix(nDomNode, true); 
            for (System.Xml.XmlNode nDomNode = GetDomFirstChild(NodeType.Element, "", "Uwagi"); nDomNode != null; nDomNode = GetDomNextChild(NodeType.Element, "", "Uwagi", nDomNode)) InternalAdjustPrefix(nDomNode, true); 
            for (System.Xml.XmlNode nDomNode = GetDomFirstChild(NodeType.Element, "", "Wersja"); nDomNode != null; nDomNode = GetDomNextChild(NodeType.Element, "", "Wersja", nDomNode)) InternalAdjustPrefix(nDomNode, true); 
            for (System.Xml.XmlNode nDomNode = GetDomFirstChild(NodeType.Element, "", "DataOd"); nDomNode != null; nDomNode = GetDomNextChild(NodeType.Element, "", "DataOd", nDomNode)) InternalAdjustPrefix(nDomNode, true); 
            for (System.Xml.XmlNode nDomNode = GetDomFirstChild(NodeType.Element, "", "DataDo"); nDomNode != null; nDomNode = GetDomNextChild(NodeType.Element, "", "DataDo", nDomNode)) InternalAdjustPrefix(nDomNode, true); 
            // Only the name string differs between these loops. It must match the name used by
            // that child's accessors further down.
            for (System.Xml.XmlNode nDomNode = GetDomFirstChild(NodeType.Element, "", "RozporzadzenieID"); nDomNode != null; nDomNode = GetDomNextChild(NodeType.Element, "", "RozporzadzenieID", nDomNode)) InternalAdjustPrefix(nDomNode, true); 
            for (System.Xml.XmlNode nDomNode = GetDomFirstChild(NodeType.Element, "", "Atrybut"); nDomNode != null; nDomNode = GetDomNextChild(NodeType.Element, "", "Atrybut", nDomNode)) InternalAdjustPrefix(nDomNode, true); 
            for (System.Xml.XmlNode nDomNode = GetDomFirstChild(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki"); nDomNode != null; nDomNode = GetDomNextChild(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki", nDomNode)) InternalAdjustPrefix(nDomNode, true); 
            for (System.Xml.XmlNode nDomNode = GetDomFirstChild(NodeType.Element, "", "TypID"); nDomNode != null; nDomNode = GetDomNextChild(NodeType.Element, "", "TypID", nDomNode)) InternalAdjustPrefix(nDomNode, true); 
            for (System.Xml.XmlNode nDomNode = GetDomFirstChild(NodeType.Element, "", "WartoscBitowa"); nDomNode != null; nDomNode = GetDomNextChild(NodeType.Element, "", "WartoscBitowa", nDomNode)) InternalAdjustPrefix(nDomNode, true); 
        }

        /// <summary>
        /// ID must occur exactly once, with minimum and maximum both 1. These bounds are only
        /// reported: no add, insert, replace or remove method here consults them, so keeping a
        /// single ID is up to the caller.
        /// </summary>
        public static int ID_PodajMinimalnaLiczbeWystapien()
        {
            return 1;
        }

        /// <summary>
        /// Property form of the same minimum. It returns the same constant as the method above.
        /// </summary>
        public static int ID_MinimalnaLiczbaWystapien
        {
            get { return 1; }
        }

        public static int ID_PodajMaksymalnaLiczbeWystapien()
        {
            return 1;
        }

        public static int ID_MaksymalnaLiczbaWystapien
        {
            get { return 1; }
        }

        /// <summary>
        /// Counts ID children afresh on every call and stores nothing. On an element with one ID,
        /// calling ID_Dodaj and then this returns 2.
        /// </summary>
        public int ID_PodajLiczbeWystapien()
        {
            return DomChildCount(NodeType.Element, "", "ID");
        }

        public int ID_LiczbaWystapien
        {
            get { return DomChildCount(NodeType.Element, "", "ID"); }
        }

        /// <summary>
        /// Use this before ID or ID_Podaj() when the element may be incomplete, because those read
        /// index 0 without checking the count.
        /// </summary>
        public bool ID_CzyIstnieje()
        {   
            return HasDomChild(NodeType.Element, "", "ID");
        }
        
        /// <summary>
        /// Returns a default-constructed XmlIdentyfikator that is not yet in the document. Set its
        /// value, then store it with ID_Dodaj or ID_Wstaw.
        /// </summary>
        public XmlIdentyfikator ID_StworzNowyObiekt()
        {
            return new XmlIdentyfikator();
        }

        /// <summary>
        /// Takes the indeks-th ID child (zero-based), reads its value with GetDomNodeValue and
        /// builds a new XmlIdentyfikator from it, so each call yields a distinct object. To store a
        /// change, pass it to ID_Zamien with the same index.
        /// </summary>
        public XmlIdentyfikator ID_Podaj(int indeks)
        {
            return new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "ID", indeks)));
        }

        /// <summary>
        /// Together with ID_PodajKolejnyWezel this supports a node walk without indexing: for (n =
        /// ID_PodajPierwszyWezel(); n != null; n = ID_PodajKolejnyWezel(n)), the same shape as the
        /// loops in AdjustPrefix.
        /// </summary>
        public System.Xml.XmlNode ID_PodajPierwszyWezel()
        {
            return GetDomFirstChild(NodeType.Element, "", "ID");
        }

        /// <summary>
        /// Continues from wezel, which should be the ID node reached by the previous step. A null
        /// result ends the walk.
        /// </summary>
        public System.Xml.XmlNode ID_PodajKolejnyWezel(System.Xml.XmlNode wezel)
        {
            return GetDomNextChild(NodeType.Element, "", "ID", wezel);
        }

        /// <summary>
        /// The null check matches the end of a node walk: passing the null returned past the last
        /// ID throws XmlException with "Out of range". The value comes from InnerText, the joined
        /// text of the node and its descendants, rather than from GetDomNodeValue as in the index
        /// overload.
        /// </summary>
        public XmlIdentyfikator ID_Podaj(System.Xml.XmlNode wezel)
        {
            if (wezel == null)
                throw new Common.Altova.XmlException("Out of range");
            return new XmlIdentyfikator(wezel.InnerText);
        }

        /// <summary>
        /// Shorthand for index 0, the only position a single required ID can hold.
        /// </summary>
        public XmlIdentyfikator ID_Podaj()
        {
            return ID_Podaj(0);
        }

        /// <summary>
        /// Reads index 0 on every get and has no setter. To change the value, use ID_Zamien(value,
        /// 0).
        /// </summary>
        public XmlIdentyfikator ID
        {
            get { return ID_Podaj(0); }
        }
        
        /// <summary>
        /// Removes the indeks-th ID child, and later ID children shift down. With IDs at 0, 1 and
        /// 2, removing 0 turns the former 1 into 0.
        /// </summary>
        public void ID_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, "", "ID", indeks);
        }

        /// <summary>
        /// Removes only the first ID. With a minimum of 1, this leaves the element short of its
        /// required ID until one is added again.
        /// </summary>
        public void ID_Usun()
        {
            ID_Usun(0);
        }
        
        /// <summary>
        /// When IsNull reports true the call does nothing, so a default value never adds an
        /// element. A null reference throws NullReferenceException on the IsNull call. The stored
        /// text is nowaWartosc.ToString().
        /// </summary>
        public void ID_Dodaj(XmlIdentyfikator nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
                AppendDomChild(NodeType.Element, "", "ID", nowaWartosc.ToString());
        }

        /// <summary>
        /// Inserts at position indeks among the ID children, with the same IsNull skip as ID_Dodaj.
        /// For example, indeks 0 places the new value ahead of the existing first ID.
        /// </summary>
        public void ID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks)
        { 
            if (!nowaWartosc.IsNull())
                InsertDomChildAt(NodeType.Element, "", "ID", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// Writes nowaWartosc.ToString() as the text of the indeks-th ID. The element keeps its
        /// position instead of being removed and re-added.
        /// </summary>
        public void ID_Zamien(XmlIdentyfikator nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, "", "ID", indeks, nowaWartosc.ToString());
        }
        
        /// <summary>
        /// Returns the same collection instance on every call. Enumerating it walks the ID children
        /// by index through IDEnumerator.
        /// </summary>
        public IDCollection ID_Kolekcja { get { return _ID_Kolekcja; } }

        /// <summary>
        /// ConstID is also required exactly once, like ID, and uses the same value type
        /// XmlIdentyfikator.
        /// </summary>
        public static int ConstID_PodajMinimalnaLiczbeWystapien()
        {
            return 1;
        }

        public static int ConstID_MinimalnaLiczbaWystapien
        {
            get { return 1; }
        }

        public static int ConstID_PodajMaksymalnaLiczbeWystapien()
        {
            return 1;
        }

        public static int ConstID_MaksymalnaLiczbaWystapien
        {
            get { return 1; }
        }

        /// <summary>
        /// Live count of ConstID children. A result above ConstID_PodajMaksymalnaLiczbeWystapien
        /// means the document holds more ConstID children than the 1..1 bound allows, since nothing
        /// here stops extra appends.
        /// </summary>
        public int ConstID_PodajLiczbeWystapien()
        {
            return DomChildCount(NodeType.Element, "", "ConstID");
        }

        public int ConstID_LiczbaWystapien
        {
            get { return DomChildCount(NodeType.Element, "", "ConstID"); }
        }

        /// <summary>
        /// True once at least one ConstID child exists. Check it before reading ConstID on a partly
        /// built element.
        /// </summary>
        public bool ConstID_CzyIstnieje()
        {   
            return HasDomChild(NodeType.Element, "", "ConstID");
        }
        
        public XmlIdentyfikator ConstID_StworzNowyObiekt()
        {
            return new XmlIdentyfikator();
        }

        /// <summary>
        /// Index read for ConstID. The value type matches ID, so a value read here can be passed
        /// unchanged to ID_Zamien or RozporzadzenieID_Dodaj.
        /// </summary>
        public XmlIdentyfikator ConstID_Podaj(int indeks)
        {
            return new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "ConstID", indeks)));
        }

        public System.Xml.XmlNode ConstID_PodajPierwszyWezel()
        {
            return GetDomFirstChild(NodeType.Element, "", "ConstID");
        }

        public System.Xml.XmlNode ConstID_PodajKolejnyWezel(System.Xml.XmlNode wezel)
        {
            return GetDomNextChild(NodeType.Element, "", "ConstID", wezel);
        }

        /// <summary>
        /// Reads the InnerText of a node handed back by ConstID_PodajPierwszyWezel or
        /// ConstID_PodajKolejnyWezel. A null node throws "Out of range".
        /// </summary>
        public XmlIdentyfikator ConstID_Podaj(System.Xml.XmlNode wezel)
        {
            if (wezel == null)
                throw new Common.Altova.XmlException("Out of range");
            return new XmlIdentyfikator(wezel.InnerText);
        }

        public XmlIdentyfikator ConstID_Podaj()
        {
            return ConstID_Podaj(0);
        }

        /// <summary>
        /// Shortcut for index 0. On an element with no ConstID child, call ConstID_CzyIstnieje
        /// first.
        /// </summary>
        public XmlIdentyfikator ConstID
        {
            get { return ConstID_Podaj(0); }
        }
        
        /// <summary>
        /// Removal by position. Later ConstID children move down one index.
        /// </summary>
        public void ConstID_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, "", "ConstID", indeks);
        }

        public void ConstID_Usun()
        {
            ConstID_Usun(0);
        }
        
        /// <summary>
        /// Appends only values whose IsNull is false. No bound is checked, so calling this when a
        /// ConstID already exists raises ConstID_LiczbaWystapien to 2.
        /// </summary>
        public void ConstID_Dodaj(XmlIdentyfikator nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
                AppendDomChild(NodeType.Element, "", "ConstID", nowaWartosc.ToString());
        }

        public void ConstID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks)
        { 
            if (!nowaWartosc.IsNull())
                InsertDomChildAt(NodeType.Element, "", "ConstID", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// Replaces the text in place at indeks, leaving the number of ConstID children unchanged.
        /// </summary>
        public void ConstID_Zamien(XmlIdentyfikator nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, "", "ConstID", indeks, nowaWartosc.ToString());
        }
        
        /// <summary>
        /// Same instance on each call; its enumerator reads ConstID children through ConstID_Podaj.
        /// </summary>
        public ConstIDCollection ConstID_Kolekcja { get { return _ConstID_Kolekcja; } }

        /// <summary>
        /// Symbol is required exactly once and is read as XmlSymbolFinansowaniaParagrafu rather
        /// than as a schema string.
        /// </summary>
        public static int Symbol_PodajMinimalnaLiczbeWystapien()
        {
            return 1;
        }

        public static int Symbol_MinimalnaLiczbaWystapien
        {
            get { return 1; }
        }

        public static int Symbol_PodajMaksymalnaLiczbeWystapien()
        {
            return 1;
        }

        public static int Symbol_MaksymalnaLiczbaWystapien
        {
            get { return 1; }
        }

        /// <summary>
        /// Counts Symbol children on each call. The result is 0 before the first Symbol_Dodaj on a
        /// newly built element.
        /// </summary>
        public int Symbol_PodajLiczbeWystapien()
        {
            return DomChildCount(NodeType.Element, "", "Symbol");
        }

        public int Symbol_LiczbaWystapien
        {
            get { return DomChildCount(NodeType.Element, "", "Symbol"); }
        }

        public bool Symbol_CzyIstnieje()
        {   
            return HasDomChild(NodeType.Element, "", "Symbol");
        }
        
        /// <summary>
        /// New, unattached XmlSymbolFinansowaniaParagrafu for building a value before Symbol_Dodaj
        /// or Symbol_Wstaw.
        /// </summary>
        public XmlSymbolFinansowaniaParagrafu Symbol_StworzNowyObiekt()
        {
            return new XmlSymbolFinansowaniaParagrafu();
        }

        /// <summary>
        /// Builds an XmlSymbolFinansowaniaParagrafu from the indeks-th Symbol child's value. Any
        /// parsing or checking of the text happens in that type's string constructor, not here.
        /// </summary>
        public XmlSymbolFinansowaniaParagrafu Symbol_Podaj(int indeks)
        {
            return new XmlSymbolFinansowaniaParagrafu(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Symbol", indeks)));
        }

        public System.Xml.XmlNode Symbol_PodajPierwszyWezel()
        {
            return GetDomFirstChild(NodeType.Element, "", "Symbol");
        }

        public System.Xml.XmlNode Symbol_PodajKolejnyWezel(System.Xml.XmlNode wezel)
        {
            return GetDomNextChild(NodeType.Element, "", "Symbol", wezel);
        }

        /// <summary>
        /// Node overload used with the Symbol node walk. It reads InnerText and rejects null with
        /// "Out of range".
        /// </summary>
        public XmlSymbolFinansowaniaParagrafu Symbol_Podaj(System.Xml.XmlNode wezel)
        {
            if (wezel == null)
                throw new Common.Altova.XmlException("Out of range");
            return new XmlSymbolFinansowaniaParagrafu(wezel.InnerText);
        }

        public XmlSymbolFinansowaniaParagrafu Symbol_Podaj()
        {
            return Symbol_Podaj(0);
        }

        /// <summary>
        /// Always the first Symbol, re-read from the tree on every get.
        /// </summary>
        public XmlSymbolFinansowaniaParagrafu Symbol
        {
            get { return Symbol_Podaj(0); }
        }
        
        public void Symbol_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, "", "Symbol", indeks);
        }

        public void Symbol_Usun()
        {
            Symbol_Usun(0);
        }
        
        /// <summary>
        /// Stores the symbol's ToString as text. A value whose IsNull is true is dropped without
        /// error, so the caller gets no signal that nothing was added; compare
        /// Symbol_LiczbaWystapien before and after if that matters.
        /// </summary>
        public void Symbol_Dodaj(XmlSymbolFinansowaniaParagrafu nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
                AppendDomChild(NodeType.Element, "", "Symbol", nowaWartosc.ToString());
        }

        public void Symbol_Wstaw(XmlSymbolFinansowaniaParagrafu nowaWartosc, int indeks)
        { 
            if (!nowaWartosc.IsNull())
                InsertDomChildAt(NodeType.Element, "", "Symbol", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// Overwrites the indeks-th Symbol's text with the new value's ToString.
        /// </summary>
        public void Symbol_Zamien(XmlSymbolFinansowaniaParagrafu nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, "", "Symbol", indeks, nowaWartosc.ToString());
        }
        
        public SymbolCollection Symbol_Kolekcja { get { return _Symbol_Kolekcja; } }

        /// <summary>
        /// Tekst is required once (1..1) and is held as XmlTekst.
        /// </summary>
        public static int Tekst_PodajMinimalnaLiczbeWystapien()
        {
            return 1;
        }

        public static int Tekst_MinimalnaLiczbaWystapien
        {
            get { return 1; }
        }

        public static int Tekst_PodajMaksymalnaLiczbeWystapien()
        {
            return 1;
        }

        public static int Tekst_MaksymalnaLiczbaWystapien
        {
            get { return 1; }
        }

        /// <summary>
        /// Counts Tekst children at call time. Both this method and Tekst_LiczbaWystapien make the
        /// same DomChildCount call.
        /// </summary>
        public int Tekst_PodajLiczbeWystapien()
        {
            return DomChildCount(NodeType.Element, "", "Tekst");
        }

        public int Tekst_LiczbaWystapien
        {
            get { return DomChildCount(NodeType.Element, "", "Tekst"); }
        }

        public bool Tekst_CzyIstnieje()
        {   
            return HasDomChild(NodeType.Element, "", "Tekst");
        }
        
        public XmlTekst Tekst_StworzNowyObiekt()
        {
            return new XmlTekst();
        }

        /// <summary>
        /// Wraps the indeks-th Tekst child's value in a new XmlTekst. Changing that object does
        /// nothing to the document until it is written back with Tekst_Zamien.
        /// </summary>
        public XmlTekst Tekst_Podaj(int indeks)
        {
            return new XmlTekst(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Tekst", indeks)));
        }

        public System.Xml.XmlNode Tekst_PodajPierwszyWezel()
        {
            return GetDomFirstChild(NodeType.Element, "", "Tekst");
        }

        public System.Xml.XmlNode Tekst_PodajKolejnyWezel(System.Xml.XmlNode wezel)
        {
            return GetDomNextChild(NodeType.Element, "", "Tekst", wezel);
        }

        /// <summary>
        /// Takes the node's InnerText, which includes the text of any nested elements under the
        /// Tekst node, while the index overload goes through GetDomNodeValue instead.
        /// </summary>
        public XmlTekst Tekst_Podaj(System.Xml.XmlNode wezel)
        {
            if (wezel == null)
                throw new Common.Altova.XmlException("Out of range");
            return new XmlTekst(wezel.InnerText);
        }

        public XmlTekst Tekst_Podaj()
        {
            return Tekst_Podaj(0);
        }

        /// <summary>
        /// Property view of Tekst_Podaj(0), with no setter.
        /// </summary>
        public XmlTekst Tekst
        {
            get { return Tekst_Podaj(0); }
        }
        
        public void Tekst_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, "", "Tekst", indeks);
        }

        public void Tekst_Usun()
        {
            Tekst_Usun(0);
        }
        
        /// <summary>
        /// Appends the text's ToString when IsNull is false, and otherwise leaves the tree
        /// untouched.
        /// </summary>
        public void Tekst_Dodaj(XmlTekst nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
                AppendDomChild(NodeType.Element, "", "Tekst", nowaWartosc.ToString());
        }

        /// <summary>
        /// Inserts among the Tekst children at indeks. On an element with one Tekst, indeks 1 puts
        /// the new one after it and indeks 0 before it.
        /// </summary>
        public void Tekst_Wstaw(XmlTekst nowaWartosc, int indeks)
        { 
            if (!nowaWartosc.IsNull())
                InsertDomChildAt(NodeType.Element, "", "Tekst", indeks, nowaWartosc.ToString());
        }

        public void Tekst_Zamien(XmlTekst nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, "", "Tekst", indeks, nowaWartosc.ToString());
        }
        
        /// <summary>
        /// Enumerates Tekst children through TekstEnumerator, which yields XmlTekst values.
        /// </summary>
        public TekstCollection Tekst_Kolekcja { get { return _Tekst_Kolekcja; } }

        /// <summary>
        /// Uwagi is optional: minimum 0 and maximum 1, so an element without it is still within
        /// bounds.
        /// </summary>
        public static int Uwagi_PodajMinimalnaLiczbeWystapien()
        {
            return 0;
        }

        public static int Uwagi_MinimalnaLiczbaWystapien
        {
            get { return 0; }
        }

        public static int Uwagi_PodajMaksymalnaLiczbeWystapien()
        {
            return 1;
        }

        public static int Uwagi_MaksymalnaLiczbaWystapien
        {
            get { return 1; }
        }

        /// <summary>
        /// Returns 0 on an element without Uwagi. The enumerator then stops on its first MoveNext,
        /// since 0 &lt; 0 is false.
        /// </summary>
        public int Uwagi_PodajLiczbeWystapien()
        {
            return DomChildCount(NodeType.Element, "", "Uwagi");
        }

        public int Uwagi_LiczbaWystapien
        {
            get { return DomChildCount(NodeType.Element, "", "Uwagi"); }
        }

        /// <summary>
        /// The check to make before reading Uwagi or Uwagi_Podaj(), both of which read index 0
        /// whatever the count.
        /// </summary>
        public bool Uwagi_CzyIstnieje()
        {   
            return HasDomChild(NodeType.Element, "", "Uwagi");
        }
        
        /// <summary>
        /// Returns a default SchemaString for building a remark before Uwagi_Dodaj.
        /// </summary>
        public Common.Altova.SchemaString Uwagi_StworzNowyObiekt()
        {
            return new Common.Altova.SchemaString();
        }

        /// <summary>
        /// Reads the indeks-th Uwagi value into a new SchemaString. At most index 0 is expected,
        /// since the maximum is 1.
        /// </summary>
        public Common.Altova.SchemaString Uwagi_Podaj(int indeks)
        {
            return new Common.Altova.SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Uwagi", indeks)));
        }

        public System.Xml.XmlNode Uwagi_PodajPierwszyWezel()
        {
            return GetDomFirstChild(NodeType.Element, "", "Uwagi");
        }

        public System.Xml.XmlNode Uwagi_PodajKolejnyWezel(System.Xml.XmlNode wezel)
        {
            return GetDomNextChild(NodeType.Element, "", "Uwagi", wezel);
        }

        /// <summary>
        /// Node-based read of a Uwagi element via InnerText. Null throws "Out of range".
        /// </summary>
        public Common.Altova.SchemaString Uwagi_Podaj(System.Xml.XmlNode wezel)
        {
            if (wezel == null)
                throw new Common.Altova.XmlException("Out of range");
            return new Common.Altova.SchemaString(wezel.InnerText);
        }

        public Common.Altova.SchemaString Uwagi_Podaj()
        {
            return Uwagi_Podaj(0);
        }

        /// <summary>
        /// Reads index 0. Because Uwagi may be absent, guard the read with Uwagi_CzyIstnieje.
        /// </summary>
        public Common.Altova.SchemaString Uwagi
        {
            get { return Uwagi_Podaj(0); }
        }
        
        /// <summary>
        /// Removing the only Uwagi leaves the element within bounds, as the minimum is 0.
        /// </summary>
        public void Uwagi_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, "", "Uwagi", indeks);
        }

        public void Uwagi_Usun()
        {
            Uwagi_Usun(0);
        }
        
        /// <summary>
        /// A SchemaString whose IsNull is true is skipped, so an absent remark stays absent instead
        /// of becoming an Uwagi element.
        /// </summary>
        public void Uwagi_Dodaj(Common.Altova.SchemaString nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
                AppendDomChild(NodeType.Element, "", "Uwagi", nowaWartosc.ToString());
        }

        public void Uwagi_Wstaw(Common.Altova.SchemaString nowaWartosc, int indeks)
        { 
            if (!nowaWartosc.IsNull())
                InsertDomChildAt(NodeType.Element, "", "Uwagi", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// Replaces an existing Uwagi's text. indeks must point at a Uwagi child that is already
        /// there, since this does not append.
        /// </summary>
        public void Uwagi_Zamien(Common.Altova.SchemaString nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, "", "Uwagi", indeks, nowaWartosc.ToString());
        }
        
        /// <summary>
        /// Collection over the zero or one Uwagi children.
        /// </summary>
        public UwagiCollection Uwagi_Kolekcja { get { return _Uwagi_Kolekcja; } }

        /// <summary>
        /// Wersja is required once and is typed as SchemaInt.
        /// </summary>
        public static int Wersja_PodajMinimalnaLiczbeWystapien()
        {
            return 1;
        }

        public static int Wersja_MinimalnaLiczbaWystapien
        {
            get { return 1; }
        }

        public static int Wersja_PodajMaksymalnaLiczbeWystapien()
        {
            return 1;
        }

        public static int Wersja_MaksymalnaLiczbaWystapien
        {
            get { return 1; }
        }

        /// <summary>
        /// Live count of Wersja children. Normally 1 on a complete element.
        /// </summary>
        public int Wersja_PodajLiczbeWystapien()
        {
            return DomChildCount(NodeType.Element, "", "Wersja");
        }

        public int Wersja_LiczbaWystapien
        {
            get { return DomChildCount(NodeType.Element, "", "Wersja"); }
        }

        public bool Wersja_CzyIstnieje()
        {   
            return HasDomChild(NodeType.Element, "", "Wersja");
        }
        
        public Common.Altova.SchemaInt Wersja_StworzNowyObiekt()
        {
            return new Common.Altova.SchemaInt();
        }

        /// <summary>
        /// The element value goes straight into the SchemaInt string constructor, so text 7 becomes
        /// a SchemaInt built from "7". Conversion of non-numeric text is left to that constructor.
        /// </summary>
        public Common.Altova.SchemaInt Wersja_Podaj(int indeks)
        {
            return new Common.Altova.SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Wersja", indeks)));
        }

        public System.Xml.XmlNode Wersja_PodajPierwszyWezel()
        {
            return GetDomFirstChild(NodeType.Element, "", "Wersja");
        }

        public System.Xml.XmlNode Wersja_PodajKolejnyWezel(System.Xml.XmlNode wezel)
        {
            return GetDomNextChild(NodeType.Element, "", "Wersja", wezel);
        }

        /// <summary>
        /// Same conversion as the index overload, but fed from InnerText of a node found by the
        /// Wersja node walk.
        /// </summary>
        public Common.Altova.SchemaInt Wersja_Podaj(System.Xml.XmlNode wezel)
        {
            if (wezel == null)
                throw new Common.Altova.XmlException("Out of range");
            return new Common.Altova.SchemaInt(wezel.InnerText);
        }

        public Common.Altova.SchemaInt Wersja_Podaj()
        {
            return Wersja_Podaj(0);
        }

        /// <summary>
        /// First Wersja as SchemaInt, read afresh on each get.
        /// </summary>
        public Common.Altova.SchemaInt Wersja
        {
            get { return Wersja_Podaj(0); }
        }
        
        public void Wersja_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, "", "Wersja", indeks);
        }

        public void Wersja_Usun()
        {
            Wersja_Usun(0);
        }
        
        /// <summary>
        /// Stores the SchemaInt's ToString. Only values whose IsNull is false are appended.
        /// </summary>
        public void Wersja_Dodaj(Common.Altova.SchemaInt nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
                AppendDomChild(NodeType.Element, "", "Wersja", nowaWartosc.ToString());
        }

        public void Wersja_Wstaw(Common.Altova.SchemaInt nowaWartosc, int indeks)
        { 
            if (!nowaWartosc.IsNull())
                InsertDomChildAt(NodeType.Element, "", "Wersja", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// Writes the integer's ToString into the indeks-th Wersja in place.
        /// </summary>
        public void Wersja_Zamien(Common.Altova.SchemaInt nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, "", "Wersja", indeks, nowaWartosc.ToString());
        }
        
        /// <summary>
        /// Enumerator items are SchemaInt values boxed as object through Current, or typed through
        /// Aktualny.
        /// </summary>
        public WersjaCollection Wersja_Kolekcja { get { return _Wersja_Kolekcja; } }

        /// <summary>
        /// DataOd is required once. It is handled as SchemaString, so dates stay as text and are
        /// neither parsed nor checked here.
        /// </summary>
        public static int DataOd_PodajMinimalnaLiczbeWystapien()
        {
            return 1;
        }

        public static int DataOd_MinimalnaLiczbaWystapien
        {
            get { return 1; }
        }

        public static int DataOd_PodajMaksymalnaLiczbeWystapien()
        {
            return 1;
        }

        public static int DataOd_MaksymalnaLiczbaWystapien
        {
            get { return 1; }
        }

        /// <summary>
        /// Counts DataOd children at call time. Expected to be exactly 1.
        /// </summary>
        public int DataOd_PodajLiczbeWystapien()
        {
            return DomChildCount(NodeType.Element, "", "DataOd");
        }

        public int DataOd_LiczbaWystapien
        {
            get { return DomChildCount(NodeType.Element, "", "DataOd"); }
        }

        public bool DataOd_CzyIstnieje()
        {   
            return HasDomChild(NodeType.Element, "", "DataOd");
        }
        
        public Common.Altova.SchemaString DataOd_StworzNowyObiekt()
        {
            return new Common.Altova.SchemaString();
        }

        /// <summary>
        /// Returns the indeks-th DataOd as a new SchemaString holding its text unchanged.
        /// </summary>
        public Common.Altova.SchemaString DataOd_Podaj(int indeks)
        {
            return new Common.Altova.SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "DataOd", indeks)));
        }

        public System.Xml.XmlNode DataOd_PodajPierwszyWezel()
        {
            return GetDomFirstChild(NodeType.Element, "", "DataOd");
        }

        public System.Xml.XmlNode DataOd_PodajKolejnyWezel(System.Xml.XmlNode wezel)
        {
            return GetDomNextChild(NodeType.Element, "", "DataOd", wezel);
        }

        /// <summary>
        /// Node overload for DataOd. It uses InnerText and throws "Out of range" on null.
        /// </summary>
        public Common.Altova.SchemaString DataOd_Podaj(System.Xml.XmlNode wezel)
        {
            if (wezel == null)
                throw new Common.Altova.XmlException("Out of range");
            return new Common.Altova.SchemaString(wezel.InnerText);
        }

        public Common.Altova.SchemaString DataOd_Podaj()
        {
            return DataOd_Podaj(0);
        }

        /// <summary>
        /// First DataOd as text. Converting it to a date is left to the caller.
        /// </summary>
        public Common.Altova.SchemaString DataOd
        {
            get { return DataOd_Podaj(0); }
        }
        
        public void DataOd_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, "", "DataOd", indeks);
        }

        public void DataOd_Usun()
        {
            DataOd_Usun(0);
        }
        
        /// <summary>
        /// Appends the string's ToString without any date format check.
        /// </summary>
        public void DataOd_Dodaj(Common.Altova.SchemaString nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
                AppendDomChild(NodeType.Element, "", "DataOd", nowaWartosc.ToString());
        }

        public void DataOd_Wstaw(Common.Altova.SchemaString nowaWartosc, int indeks)
        { 
            if (!nowaWartosc.IsNull())
                InsertDomChildAt(NodeType.Element, "", "DataOd", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// Replaces the text of the indeks-th DataOd with the given string's ToString, again
        /// without date validation.
        /// </summary>
        public void DataOd_Zamien(Common.Altova.SchemaString nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, "", "DataOd", indeks, nowaWartosc.ToString());
        }
        
        public DataOdCollection DataOd_Kolekcja { get { return _DataOd_Kolekcja; } }

        /// <summary>
        /// DataDo is optional (0..1), unlike DataOd, which is required.
        /// </summary>
        public static int DataDo_PodajMinimalnaLiczbeWystapien()
        {
            return 0;
        }

        public static int DataDo_MinimalnaLiczbaWystapien
        {
            get { return 0; }
        }

        public static int DataDo_PodajMaksymalnaLiczbeWystapien()
        {
            return 1;
        }

        public static int DataDo_MaksymalnaLiczbaWystapien
        {
            get { return 1; }
        }

        /// <summary>
        /// Returns 0 or 1 on an element within bounds. After DataDo_Usun on a single DataDo it
        /// drops to 0.
        /// </summary>
        public int DataDo_PodajLiczbeWystapien()
        {
            return DomChildCount(NodeType.Element, "", "DataDo");
        }

        public int DataDo_LiczbaWystapien
        {
            get { return DomChildCount(NodeType.Element, "", "DataDo"); }
        }

        /// <summary>
        /// False on an element without DataDo. Read DataDo only after this returns true.
        /// </summary>
        public bool DataDo_CzyIstnieje()
        {   
            return HasDomChild(NodeType.Element, "", "DataDo");
        }
        
        public Common.Altova.SchemaString DataDo_StworzNowyObiekt()
        {
            return new Common.Altova.SchemaString();
        }

        /// <summary>
        /// Reads the indeks-th DataDo value as an unparsed SchemaString.
        /// </summary>
        public Common.Altova.SchemaString DataDo_Podaj(int indeks)
        {
            return new Common.Altova.SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "DataDo", indeks)));
        }

        public System.Xml.XmlNode DataDo_PodajPierwszyWezel()
        {
            return GetDomFirstChild(NodeType.Element, "", "DataDo");
        }

        public System.Xml.XmlNode DataDo_PodajKolejnyWezel(System.Xml.XmlNode wezel)
        {
            return GetDomNextChild(NodeType.Element, "", "DataDo", wezel);
        }

        /// <summary>
        /// Node-based DataDo read through InnerText. Null throws "Out of range".
        /// </summary>
        public Common.Altova.SchemaString DataDo_Podaj(System.Xml.XmlNode wezel)
        {
            if (wezel == null)
                throw new Common.Altova.XmlException("Out of range");
            return new Common.Altova.SchemaString(wezel.InnerText);
        }

        public Common.Altova.SchemaString DataDo_Podaj()
        {
            return DataDo_Podaj(0);
        }

        /// <summary>
        /// Index 0 of DataDo. Guard it with DataDo_CzyIstnieje, since the element may have none.
        /// </summary>
        public Common.Altova.SchemaString DataDo
        {
            get { return DataDo_Podaj(0); }
        }
        
        /// <summary>
        /// Removes the indeks-th DataDo. Removing the only one is still within the 0..1 bound.
        /// </summary>
        public void DataDo_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, "", "DataDo", indeks);
        }

        public void DataDo_Usun()
        {
            DataDo_Usun(0);
        }
        
        /// <summary>
        /// Adds DataDo only when IsNull is false, so an unset end value leaves the element without
        /// DataDo.
        /// </summary>
        public void DataDo_Dodaj(Common.Altova.SchemaString nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
                AppendDomChild(NodeType.Element, "", "DataDo", nowaWartosc.ToString());
        }

        public void DataDo_Wstaw(Common.Altova.SchemaString nowaWartosc, int indeks)
        { 
            if (!nowaWartosc.IsNull())
                InsertDomChildAt(NodeType.Element, "", "DataDo", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// In-place text replacement of an existing DataDo.
        /// </summary>
        public void DataDo_Zamien(Common.Altova.SchemaString nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, "", "DataDo", indeks, nowaWartosc.ToString());
        }
        
        /// <summary>
        /// Collection over the zero or one DataDo children.
        /// </summary>
        public DataDoCollection DataDo_Kolekcja { get { return _DataDo_Kolekcja; } }

        /// <summary>
        /// RozporzadzenieID is required once and stored as XmlIdentyfikator, the same type as ID,
        /// ConstID and TypID.
        /// </summary>
        public static int RozporzadzenieID_PodajMinimalnaLiczbeWystapien()
        {
            return 1;
        }

        public static int RozporzadzenieID_MinimalnaLiczbaWystapien
        {
            get { return 1; }
        }

        public static int RozporzadzenieID_PodajMaksymalnaLiczbeWystapien()
        {
            return 1;
        }

        public static int RozporzadzenieID_MaksymalnaLiczbaWystapien
        {
            get { return 1; }
        }

        /// <summary>
        /// Live count of RozporzadzenieID children, using the same name string as the AdjustPrefix
        /// loop.
        /// </summary>
        public int RozporzadzenieID_PodajLiczbeWystapien()
        {
            return DomChildCount(NodeType.Element, "", "RozporzadzenieID");
        }

        public int RozporzadzenieID_LiczbaWystapien
        {
            get { return DomChildCount(NodeType.Element, "", "RozporzadzenieID"); }
        }

        public bool RozporzadzenieID_CzyIstnieje()
        {   
            return HasDomChild(NodeType.Element, "", "RozporzadzenieID");
        }
        
        public XmlIdentyfikator RozporzadzenieID_StworzNowyObiekt()
        {
            return new XmlIdentyfikator();
        }

        /// <summary>
        /// Builds a new XmlIdentyfikator from the indeks-th RozporzadzenieID value.
        /// </summary>
        public XmlIdentyfikator RozporzadzenieID_Podaj(int indeks)
        {
            return new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "RozporzadzenieID", indeks)));
        }

        public System.Xml.XmlNode RozporzadzenieID_PodajPierwszyWezel()
        {
            return GetDomFirstChild(NodeType.Element, "", "RozporzadzenieID");
        }

        public System.Xml.XmlNode RozporzadzenieID_PodajKolejnyWezel(System.Xml.XmlNode wezel)
        {
            return GetDomNextChild(NodeType.Element, "", "RozporzadzenieID", wezel);
        }

        /// <summary>
        /// Node overload. It reads InnerText and throws "Out of range" when the walk has passed the
        /// last RozporzadzenieID.
        /// </summary>
        public XmlIdentyfikator RozporzadzenieID_Podaj(System.Xml.XmlNode wezel)
        {
            if (wezel == null)
                throw new Common.Altova.XmlException("Out of range");
            return new XmlIdentyfikator(wezel.InnerText);
        }

        public XmlIdentyfikator RozporzadzenieID_Podaj()
        {
            return RozporzadzenieID_Podaj(0);
        }

        /// <summary>
        /// First RozporzadzenieID, read on each get with no setter.
        /// </summary>
        public XmlIdentyfikator RozporzadzenieID
        {
            get { return RozporzadzenieID_Podaj(0); }
        }
        
        public void RozporzadzenieID_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, "", "RozporzadzenieID", indeks);
        }

        public void RozporzadzenieID_Usun()
        {
            RozporzadzenieID_Usun(0);
        }
        
        /// <summary>
        /// Appends a non-null identifier's ToString as a new RozporzadzenieID child.
        /// </summary>
        public void RozporzadzenieID_Dodaj(XmlIdentyfikator nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
                AppendDomChild(NodeType.Element, "", "RozporzadzenieID", nowaWartosc.ToString());
        }

        public void RozporzadzenieID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks)
        { 
            if (!nowaWartosc.IsNull())
                InsertDomChildAt(NodeType.Element, "", "RozporzadzenieID", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// Overwrites the indeks-th RozporzadzenieID with the identifier's ToString.
        /// </summary>
        public void RozporzadzenieID_Zamien(XmlIdentyfikator nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, "", "RozporzadzenieID", indeks, nowaWartosc.ToString());
        }
        
        public RozporzadzenieIDCollection RozporzadzenieID_Kolekcja { get { return _RozporzadzenieID_Kolekcja; } }

        /// <summary>
        /// Atrybut is required once and is typed as SchemaLong.
        /// </summary>
        public static int Atrybut_PodajMinimalnaLiczbeWystapien()
        {
            return 1;
        }

        public static int Atrybut_MinimalnaLiczbaWystapien
        {
            get { return 1; }
        }

        public static int Atrybut_PodajMaksymalnaLiczbeWystapien()
        {
            return 1;
        }

        public static int Atrybut_MaksymalnaLiczbaWystapien
        {
            get { return 1; }
        }

        /// <summary>
        /// Counts Atrybut children only, not AtrybutWystepujeWTypieJednostki children, because the
        /// full name string is compared.
        /// </summary>
        public int Atrybut_PodajLiczbeWystapien()
        {
            return DomChildCount(NodeType.Element, "", "Atrybut");
        }

        public int Atrybut_LiczbaWystapien
        {
            get { return DomChildCount(NodeType.Element, "", "Atrybut"); }
        }

        public bool Atrybut_CzyIstnieje()
        {   
            return HasDomChild(NodeType.Element, "", "Atrybut");
        }
        
        public Common.Altova.SchemaLong Atrybut_StworzNowyObiekt()
        {
            return new Common.Altova.SchemaLong();
        }

        /// <summary>
        /// Wraps the indeks-th Atrybut value in SchemaLong through its string constructor, so text
        /// 12 becomes SchemaLong("12").
        /// </summary>
        public Common.Altova.SchemaLong Atrybut_Podaj(int indeks)
        {
            return new Common.Altova.SchemaLong(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Atrybut", indeks)));
        }

        public System.Xml.XmlNode Atrybut_PodajPierwszyWezel()
        {
            return GetDomFirstChild(NodeType.Element, "", "Atrybut");
        }

        public System.Xml.XmlNode Atrybut_PodajKolejnyWezel(System.Xml.XmlNode wezel)
        {
            return GetDomNextChild(NodeType.Element, "", "Atrybut", wezel);
        }

        /// <summary>
        /// Node overload for Atrybut. It uses InnerText and rejects null with "Out of range".
        /// </summary>
        public Common.Altova.SchemaLong Atrybut_Podaj(System.Xml.XmlNode wezel)
        {
            if (wezel == null)
                throw new Common.Altova.XmlException("Out of range");
            return new Common.Altova.SchemaLong(wezel.InnerText);
        }

        public Common.Altova.SchemaLong Atrybut_Podaj()
        {
            return Atrybut_Podaj(0);
        }

        /// <summary>
        /// First Atrybut as SchemaLong, re-read from the tree on each get.
        /// </summary>
        public Common.Altova.SchemaLong Atrybut
        {
            get { return Atrybut_Podaj(0); }
        }
        
        public void Atrybut_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, "", "Atrybut", indeks);
        }

        public void Atrybut_Usun()
        {
            Atrybut_Usun(0);
        }
        
        /// <summary>
        /// Appends the long value's ToString when IsNull is false.
        /// </summary>
        public void Atrybut_Dodaj(Common.Altova.SchemaLong nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
                AppendDomChild(NodeType.Element, "", "Atrybut", nowaWartosc.ToString());
        }

        public void Atrybut_Wstaw(Common.Altova.SchemaLong nowaWartosc, int indeks)
        { 
            if (!nowaWartosc.IsNull())
                InsertDomChildAt(NodeType.Element, "", "Atrybut", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// Writes the long value's ToString into the indeks-th Atrybut in place.
        /// </summary>
        public void Atrybut_Zamien(Common.Altova.SchemaLong nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, "", "Atrybut", indeks, nowaWartosc.ToString());
        }
        
        public AtrybutCollection Atrybut_Kolekcja { get { return _Atrybut_Kolekcja; } }

        /// <summary>
        /// AtrybutWystepujeWTypieJednostki is required once and, like Atrybut, is read as
        /// SchemaLong.
        /// </summary>
        public static int AtrybutWystepujeWTypieJednostki_PodajMinimalnaLiczbeWystapien()
        {
            return 1;
        }

        public static int AtrybutWystepujeWTypieJednostki_MinimalnaLiczbaWystapien
        {
            get { return 1; }
        }

        public static int AtrybutWystepujeWTypieJednostki_PodajMaksymalnaLiczbeWystapien()
        {
            return 1;
        }

        public static int AtrybutWystepujeWTypieJednostki_MaksymalnaLiczbaWystapien
        {
            get { return 1; }
        }

        /// <summary>
        /// Counts only children whose name is the full AtrybutWystepujeWTypieJednostki string.
        /// </summary>
        public int AtrybutWystepujeWTypieJednostki_PodajLiczbeWystapien()
        {
            return DomChildCount(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki");
        }

        public int AtrybutWystepujeWTypieJednostki_LiczbaWystapien
        {
            get { return DomChildCount(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki"); }
        }

        public bool AtrybutWystepujeWTypieJednostki_CzyIstnieje()
        {   
            return HasDomChild(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki");
        }
        
        public Common.Altova.SchemaLong AtrybutWystepujeWTypieJednostki_StworzNowyObiekt()
        {
            return new Common.Altova.SchemaLong();
        }

        /// <summary>
        /// Builds a SchemaLong from the indeks-th AtrybutWystepujeWTypieJednostki value.
        /// </summary>
        public Common.Altova.SchemaLong AtrybutWystepujeWTypieJednostki_Podaj(int indeks)
        {
            return new Common.Altova.SchemaLong(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki", indeks)));
        }

        public System.Xml.XmlNode AtrybutWystepujeWTypieJednostki_PodajPierwszyWezel()
        {
            return GetDomFirstChild(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki");
        }

        public System.Xml.XmlNode AtrybutWystepujeWTypieJednostki_PodajKolejnyWezel(System.Xml.XmlNode wezel)
        {
            return GetDomNextChild(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki", wezel);
        }

        /// <summary>
        /// Node overload. It reads InnerText and throws "Out of range" on null.
        /// </summary>
        public Common.Altova.SchemaLong AtrybutWystepujeWTypieJednostki_Podaj(System.Xml.XmlNode wezel)
        {
            if (wezel == null)
                throw new Common.Altova.XmlException("Out of range");
            return new Common.Altova.SchemaLong(wezel.InnerText);
        }

        public Common.Altova.SchemaLong AtrybutWystepujeWTypieJednostki_Podaj()
        {
            return AtrybutWystepujeWTypieJednostki_Podaj(0);
        }

        /// <summary>
        /// Reads index 0 on each get.
        /// </summary>
        public Common.Altova.SchemaLong AtrybutWystepujeWTypieJednostki
        {
            get { return AtrybutWystepujeWTypieJednostki_Podaj(0); }
        }
        
        public void AtrybutWystepujeWTypieJednostki_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki", indeks);
        }

        public void AtrybutWystepujeWTypieJednostki_Usun()
        {
            AtrybutWystepujeWTypieJednostki_Usun(0);
        }
        
        /// <summary>
        /// Appends the value's ToString unless IsNull reports true.
        /// </summary>
        public void AtrybutWystepujeWTypieJednostki_Dodaj(Common.Altova.SchemaLong nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
                AppendDomChild(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki", nowaWartosc.ToString());
        }

        public void AtrybutWystepujeWTypieJednostki_Wstaw(Common.Altova.SchemaLong nowaWartosc, int indeks)
        { 
            if (!nowaWartosc.IsNull())
                InsertDomChildAt(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// Replaces the indeks-th value's text without changing the child count.
        /// </summary>
        public void AtrybutWystepujeWTypieJednostki_Zamien(Common.Altova.SchemaLong nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki", indeks, nowaWartosc.ToString());
        }
        
        public AtrybutWystepujeWTypieJednostkiCollection AtrybutWystepujeWTypieJednostki_Kolekcja { get { return _AtrybutWystepujeWTypieJednostki_Kolekcja; } }

        /// <summary>
        /// TypID is required once and is held as XmlIdentyfikator.
        /// </summary>
        public static int TypID_PodajMinimalnaLiczbeWystapien()
        {
            return 1;
        }

        public static int TypID_MinimalnaLiczbaWystapien
        {
            get { return 1; }
        }

        public static int TypID_PodajMaksymalnaLiczbeWystapien()
        {
            return 1;
        }

        public static int TypID_MaksymalnaLiczbaWystapien
        {
            get { return 1; }
        }

        /// <summary>
        /// Live count of TypID children. 0 means the required TypID has not been added yet.
        /// </summary>
        public int TypID_PodajLiczbeWystapien()
        {
            return DomChildCount(NodeType.Element, "", "TypID");
        }

        public int TypID_LiczbaWystapien
        {
            get { return DomChildCount(NodeType.Element, "", "TypID"); }
        }

        public bool TypID_CzyIstnieje()
        {   
            return HasDomChild(NodeType.Element, "", "TypID");
        }
        
        public XmlIdentyfikator TypID_StworzNowyObiekt()
        {
            return new XmlIdentyfikator();
        }

        /// <summary>
        /// Builds a fresh XmlIdentyfikator from the indeks-th TypID value on each call.
        /// </summary>
        public XmlIdentyfikator TypID_Podaj(int indeks)
        {
            return new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "TypID", indeks)));
        }

        public System.Xml.XmlNode TypID_PodajPierwszyWezel()
        {
            return GetDomFirstChild(NodeType.Element, "", "TypID");
        }

        public System.Xml.XmlNode TypID_PodajKolejnyWezel(System.Xml.XmlNode wezel)
        {
            return GetDomNextChild(NodeType.Element, "", "TypID", wezel);
        }

        /// <summary>
        /// Node overload for TypID. It uses InnerText, and null throws "Out of range".
        /// </summary>
        public XmlIdentyfikator TypID_Podaj(System.Xml.XmlNode wezel)
        {
            if (wezel == null)
                throw new Common.Altova.XmlException("Out of range");
            return new XmlIdentyfikator(wezel.InnerText);
        }

        public XmlIdentyfikator TypID_Podaj()
        {
            return TypID_Podaj(0);
        }

        /// <summary>
        /// First TypID, with no setter; write through TypID_Zamien(value, 0).
        /// </summary>
        public XmlIdentyfikator TypID
        {
            get { return TypID_Podaj(0); }
        }
        
        public void TypID_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, "", "TypID", indeks);
        }

        public void TypID_Usun()
        {
            TypID_Usun(0);
        }
        
        /// <summary>
        /// Appends the identifier's ToString when it is not null.
        /// </summary>
        public void TypID_Dodaj(XmlIdentyfikator nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
                AppendDomChild(NodeType.Element, "", "TypID", nowaWartosc.ToString());
        }

        public void TypID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks)
        { 
            if (!nowaWartosc.IsNull())
                InsertDomChildAt(NodeType.Element, "", "TypID", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// In-place replacement of the indeks-th TypID text.
        /// </summary>
        public void TypID_Zamien(XmlIdentyfikator nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, "", "TypID", indeks, nowaWartosc.ToString());
        }
        
        public TypIDCollection TypID_Kolekcja { get { return _TypID_Kolekcja; } }

        /// <summary>
        /// WartoscBitowa is required once and is typed as SchemaLong.
        /// </summary>
        public static int WartoscBitowa_PodajMinimalnaLiczbeWystapien()
        {
            return 1;
        }

        public static int WartoscBitowa_MinimalnaLiczbaWystapien
        {
            get { return 1; }
        }

        public static int WartoscBitowa_PodajMaksymalnaLiczbeWystapien()
        {
            return 1;
        }

        public static int WartoscBitowa_MaksymalnaLiczbaWystapien
        {
            get { return 1; }
        }

        /// <summary>
        /// Counts WartoscBitowa children at call time.
        /// </summary>
        public int WartoscBitowa_PodajLiczbeWystapien()
        {
            return DomChildCount(NodeType.Element, "", "WartoscBitowa");
        }

        public int WartoscBitowa_LiczbaWystapien
        {
            get { return DomChildCount(NodeType.Element, "", "WartoscBitowa"); }
        }

        public bool WartoscBitowa_CzyIstnieje()
        {   
            return HasDomChild(NodeType.Element, "", "WartoscBitowa");
        }
        
        public Common.Altova.SchemaLong WartoscBitowa_StworzNowyObiekt()
        {
            return new Common.Altova.SchemaLong();
        }

        /// <summary>
        /// Wraps the indeks-th WartoscBitowa value in a SchemaLong. The text is handed over as is
        /// and is not interpreted here.
        /// </summary>
        public Common.Altova.SchemaLong WartoscBitowa_Podaj(int indeks)
        {
            return new Common.Altova.SchemaLong(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "WartoscBitowa", indeks)));
        }

        public System.Xml.XmlNode WartoscBitowa_PodajPierwszyWezel()
        {
            return GetDomFirstChild(NodeType.Element, "", "WartoscBitowa");
        }

        public System.Xml.XmlNode WartoscBitowa_PodajKolejnyWezel(System.Xml.XmlNode wezel)
        {
            return GetDomNextChild(NodeType.Element, "", "WartoscBitowa", wezel);
        }

        /// <summary>
        /// Node overload. It reads InnerText and throws "Out of range" on null.
        /// </summary>
        public Common.Altova.SchemaLong WartoscBitowa_Podaj(System.Xml.XmlNode wezel)
        {
            if (wezel == null)
                throw new Common.Altova.XmlException("Out of range");
            return new Common.Altova.SchemaLong(wezel.InnerText);
        }

        public Common.Altova.SchemaLong WartoscBitowa_Podaj()
        {
            return WartoscBitowa_Podaj(0);
        }

        /// <summary>
        /// First WartoscBitowa as SchemaLong, re-read on each get.
        /// </summary>
        public Common.Altova.SchemaLong WartoscBitowa
        {
            get { return WartoscBitowa_Podaj(0); }
        }
        
        public void WartoscBitowa_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, "", "WartoscBitowa", indeks);
        }

        public void WartoscBitowa_Usun()
        {
            WartoscBitowa_Usun(0);
        }
        
        /// <summary>
        /// Appends the value's ToString when IsNull is false.
        /// </summary>
        public void WartoscBitowa_Dodaj(Common.Altova.SchemaLong nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
                AppendDomChild(NodeType.Element, "", "WartoscBitowa", nowaWartosc.ToString());
        }

        public void WartoscBitowa_Wstaw(Common.Altova.SchemaLong nowaWartosc, int indeks)
        { 
            if (!nowaWartosc.IsNull())
                InsertDomChildAt(NodeType.Element, "", "WartoscBitowa", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// Writes the value's ToString into the indeks-th WartoscBitowa.
        /// </summary>
        public void WartoscBitowa_Zamien(Common.Altova.SchemaLong nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, "", "WartoscBitowa", indeks, nowaWartosc.ToString());
        }
        
        /// <summary>
        /// Enumerates WartoscBitowa children through WartoscBitowaEnumerator.
        /// </summary>
        public WartoscBitowaCollection WartoscBitowa_Kolekcja { get { return _WartoscBitowa_Kolekcja; } }

        /// <summary>
        /// Gives each of the thirteen collections a back-reference to this instance. Without it,
        /// PodajEnumerator would pass a null owner to the enumerator, and MoveNext would throw
        /// NullReferenceException on first use.
        /// </summary>
        private void UstawWlascicielaKolekcji()
        {
            _ID_Kolekcja.Wlasciciel = this;
            _ConstID_Kolekcja.Wlasciciel = this;
            _Symbol_Kolekcja.Wlasciciel = this;
            _Tekst_Kolekcja.Wlasciciel = this;
            _Uwagi_Kolekcja.Wlasciciel = this;
            _Wersja_Kolekcja.Wlasciciel = this;
            _DataOd_Kolekcja.Wlasciciel = this;
            _DataDo_Kolekcja.Wlasciciel = this;
            _RozporzadzenieID_Kolekcja.Wlasciciel = this;
            _Atrybut_Kolekcja.Wlasciciel = this;
            _AtrybutWystepujeWTypieJednostki_Kolekcja.Wlasciciel = this;
            _TypID_Kolekcja.Wlasciciel = this;
            _WartoscBitowa_Kolekcja.Wlasciciel = this;
        }
        
        /// <summary>
        /// Thin non-generic enumerable over the ID children. It stores no items, only the owner
        /// whose DOM children it reads.
        /// </summary>
        public class IDCollection : System.Collections.IEnumerable
        {
            /// <summary>
            /// Stays null until the owner's constructor sets it through Wlasciciel.
            /// </summary>
            private XmlFinansowanieParagrafu _wlasciciel;
            /// <summary>
            /// Write-only owner link. Each enumerator copies the owner when it is created, so
            /// setting this again affects only enumerators made afterwards.
            /// </summary>
            public XmlFinansowanieParagrafu Wlasciciel { set { _wlasciciel = value; } }
            /// <summary>
            /// Typed entry point. Its Aktualny gives XmlIdentyfikator directly, without the cast
            /// that Current needs.
            /// </summary>
            public IDEnumerator PodajEnumerator() { return new IDEnumerator(_wlasciciel); }
            /// <summary>
            /// Lets foreach run over ID_Kolekcja. The loop variable gets object items, which a
            /// typed loop variable casts.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator() { return PodajEnumerator(); }
        }

        /// <summary>
        /// Index-based cursor over the owner's ID children. It reads the live count and value at
        /// each step instead of taking a snapshot.
        /// </summary>
        public class IDEnumerator : System.Collections.IEnumerator
        {
            /// <summary>
            /// -1 before the first MoveNext, then the zero-based position of the current ID.
            /// </summary>
            private int _indeks;
            private readonly XmlFinansowanieParagrafu _wlasciciel;
            /// <summary>
            /// Starts before the first item, as IEnumerator requires, so the first MoveNext lands
            /// on index 0.
            /// </summary>
            public IDEnumerator(XmlFinansowanieParagrafu wlasciciel) { _wlasciciel = wlasciciel; _indeks = -1; }
            /// <summary>
            /// Returns the cursor to before the first item. The next MoveNext starts again at index
            /// 0.
            /// </summary>
            public void Reset() { _indeks = -1; }
            /// <summary>
            /// Advances first, then compares with the live count. With one ID, the first call goes
            /// from -1 to 0 and returns true (0 &lt; 1), and the second goes to 1 and returns false
            /// (1 &lt; 1). Removing children during the walk shrinks the count mid-loop.
            /// </summary>
            public bool MoveNext() { _indeks++; return _indeks < _wlasciciel.ID_LiczbaWystapien; }
            /// <summary>
            /// Builds a new XmlIdentyfikator from the ID at the current index on every access. Two
            /// reads at the same step give distinct objects.
            /// </summary>
            public XmlIdentyfikator Aktualny { get { return _wlasciciel.ID_Podaj(_indeks); } }
            /// <summary>
            /// Non-generic IEnumerator view of Aktualny.
            /// </summary>
            public object Current { get { return Aktualny; } }
        }

        /// <summary>
        /// Enumerable over ConstID children, sharing the ID collection's design and value type.
        /// </summary>
        public class ConstIDCollection : System.Collections.IEnumerable
        {
            private XmlFinansowanieParagrafu _wlasciciel;
            public XmlFinansowanieParagrafu Wlasciciel { set { _wlasciciel = value; } }
            /// <summary>
            /// Returns a new ConstIDEnumerator for each call, so separate loops keep separate
            /// positions.
            /// </summary>
            public ConstIDEnumerator PodajEnumerator() { return new ConstIDEnumerator(_wlasciciel); }
            public System.Collections.IEnumerator GetEnumerator() { return PodajEnumerator(); }
        }

        /// <summary>
        /// Cursor over ConstID children. It re-reads the count on every MoveNext.
        /// </summary>
        public class ConstIDEnumerator : System.Collections.IEnumerator
        {
            private int _indeks;
            private readonly XmlFinansowanieParagrafu _wlasciciel;
            public ConstIDEnumerator(XmlFinansowanieParagrafu wlasciciel) { _wlasciciel = wlasciciel; _indeks = -1; }
            public void Reset() { _indeks = -1; }
            /// <summary>
            /// With two ConstID children, MoveNext returns true for indexes 0 and 1 and false when
            /// the index reaches 2.
            /// </summary>
            public bool MoveNext() { _indeks++; return _indeks < _wlasciciel.ConstID_LiczbaWystapien; }
            /// <summary>
            /// Reads the ConstID at the current index through ConstID_Podaj.
            /// </summary>
            public XmlIdentyfikator Aktualny { get { return _wlasciciel.ConstID_Podaj(_indeks); } }
            public object Current { get { return Aktualny; } }
        }

        /// <summary>
        /// Enumerable over Symbol children. The items are XmlSymbolFinansowaniaParagrafu.
        /// </summary>
        public class SymbolCollection : System.Collections.IEnumerable
        {
            private XmlFinansowanieParagrafu _wlasciciel;
            public XmlFinansowanieParagrafu Wlasciciel { set { _wlasciciel = value; } }
            public SymbolEnumerator PodajEnumerator() { return new SymbolEnumerator(_wlasciciel); }
            public System.Collections.IEnumerator GetEnumerator() { return PodajEnumerator(); }
        }

        /// <summary>
        /// Cursor over Symbol children, starting at -1.
        /// </summary>
        public class SymbolEnumerator : System.Collections.IEnumerator
        {
            private int _indeks;
            private readonly XmlFinansowanieParagrafu _wlasciciel;
            public SymbolEnumerator(XmlFinansowanieParagrafu wlasciciel) { _wlasciciel = wlasciciel; _indeks = -1; }
            public void Reset() { _indeks = -1; }
            /// <summary>
            /// Compares the advanced index with Symbol_LiczbaWystapien. On a new element with no
            /// Symbol, the first call already returns false.
            /// </summary>
            public bool MoveNext() { _indeks++; return _indeks < _wlasciciel.Symbol_LiczbaWystapien; }
            /// <summary>
            /// Builds a fresh symbol object from the current Symbol child.
            /// </summary>
            public XmlSymbolFinansowaniaParagrafu Aktualny { get { return _wlasciciel.Symbol_Podaj(_indeks); } }
            public object Current { get { return Aktualny; } }
        }

        /// <summary>
        /// Enumerable over Tekst children, yielding XmlTekst.
        /// </summary>
        public class TekstCollection : System.Collections.IEnumerable
        {
            private XmlFinansowanieParagrafu _wlasciciel;
            public XmlFinansowanieParagrafu Wlasciciel { set { _wlasciciel = value; } }
            public TekstEnumerator PodajEnumerator() { return new TekstEnumerator(_wlasciciel); }
            public System.Collections.IEnumerator GetEnumerator() { return PodajEnumerator(); }
        }

        /// <summary>
        /// Cursor over Tekst children.
        /// </summary>
        public class TekstEnumerator : System.Collections.IEnumerator
        {
            private int _indeks;
            private readonly XmlFinansowanieParagrafu _wlasciciel;
            public TekstEnumerator(XmlFinansowanieParagrafu wlasciciel) { _wlasciciel = wlasciciel; _indeks = -1; }
            public void Reset() { _indeks = -1; }
            /// <summary>
            /// Advances, then checks against the live Tekst count.
            /// </summary>
            public bool MoveNext() { _indeks++; return _indeks < _wlasciciel.Tekst_LiczbaWystapien; }
            /// <summary>
            /// Current Tekst value read through Tekst_Podaj.
            /// </summary>
            public XmlTekst Aktualny { get { return _wlasciciel.Tekst_Podaj(_indeks); } }
            public object Current { get { return Aktualny; } }
        }

        /// <summary>
        /// Enumerable over the optional Uwagi child. It yields zero or one item on an element
        /// within bounds.
        /// </summary>
        public class UwagiCollection : System.Collections.IEnumerable
        {
            private XmlFinansowanieParagrafu _wlasciciel;
            public XmlFinansowanieParagrafu Wlasciciel { set { _wlasciciel = value; } }
            public UwagiEnumerator PodajEnumerator() { return new UwagiEnumerator(_wlasciciel); }
            public System.Collections.IEnumerator GetEnumerator() { return PodajEnumerator(); }
        }

        /// <summary>
        /// Cursor over Uwagi children.
        /// </summary>
        public class UwagiEnumerator : System.Collections.IEnumerator
        {
            private int _indeks;
            private readonly XmlFinansowanieParagrafu _wlasciciel;
            public UwagiEnumerator(XmlFinansowanieParagrafu wlasciciel) { _wlasciciel = wlasciciel; _indeks = -1; }
            public void Reset() { _indeks = -1; }
            /// <summary>
            /// On an element without Uwagi, the first call moves to 0 and returns false, so a
            /// foreach body never runs.
            /// </summary>
            public bool MoveNext() { _indeks++; return _indeks < _wlasciciel.Uwagi_LiczbaWystapien; }
            /// <summary>
            /// Current Uwagi as SchemaString.
            /// </summary>
            public Common.Altova.SchemaString Aktualny { get { return _wlasciciel.Uwagi_Podaj(_indeks); } }
            public object Current { get { return Aktualny; } }
        }

        /// <summary>
        /// Enumerable over Wersja children, yielding SchemaInt values.
        /// </summary>
        public class WersjaCollection : System.Collections.IEnumerable
        {
            private XmlFinansowanieParagrafu _wlasciciel;
            public XmlFinansowanieParagrafu Wlasciciel { set { _wlasciciel = value; } }
            public WersjaEnumerator PodajEnumerator() { return new WersjaEnumerator(_wlasciciel); }
            public System.Collections.IEnumerator GetEnumerator() { return PodajEnumerator(); }
        }

        /// <summary>
        /// Cursor over Wersja children.
        /// </summary>
        public class WersjaEnumerator : System.Collections.IEnumerator
        {
            private int _indeks;
            private readonly XmlFinansowanieParagrafu _wlasciciel;
            public WersjaEnumerator(XmlFinansowanieParagrafu wlasciciel) { _wlasciciel = wlasciciel; _indeks = -1; }
            public void Reset() { _indeks = -1; }
            /// <summary>
            /// Advances, then checks against Wersja_LiczbaWystapien at that moment.
            /// </summary>
            public bool MoveNext() { _indeks++; return _indeks < _wlasciciel.Wersja_LiczbaWystapien; }
            /// <summary>
            /// Current Wersja parsed through the SchemaInt string constructor.
            /// </summary>
            public Common.Altova.SchemaInt Aktualny { get { return _wlasciciel.Wersja_Podaj(_indeks); } }
            public object Current { get { return Aktualny; } }
        }

        /// <summary>
        /// Enumerable over DataOd children, yielding unparsed SchemaString dates.
        /// </summary>
        public class DataOdCollection : System.Collections.IEnumerable
        {
            private XmlFinansowanieParagrafu _wlasciciel;
            public XmlFinansowanieParagrafu Wlasciciel { set { _wlasciciel = value; } }
            public DataOdEnumerator PodajEnumerator() { return new DataOdEnumerator(_wlasciciel); }
            public System.Collections.IEnumerator GetEnumerator() { return PodajEnumerator(); }
        }

        /// <summary>
        /// Cursor over DataOd children.
        /// </summary>
        public class DataOdEnumerator : System.Collections.IEnumerator
        {
            private int _indeks;
            private readonly XmlFinansowanieParagrafu _wlasciciel;
            public DataOdEnumerator(XmlFinansowanieParagrafu wlasciciel) { _wlasciciel = wlasciciel; _indeks = -1; }
            public void Reset() { _indeks = -1; }
            /// <summary>
            /// True while the advanced index is below the live DataOd count.
            /// </summary>
            public bool MoveNext() { _indeks++; return _indeks < _wlasciciel.DataOd_LiczbaWystapien; }
            public Common.Altova.SchemaString Aktualny { get { return _wlasciciel.DataOd_Podaj(_indeks); } }
            public object Current { get { return Aktualny; } }
        }

        /// <summary>
        /// Enumerable over the optional DataDo child.
        /// </summary>
        public class DataDoCollection : System.Collections.IEnumerable
        {
            private XmlFinansowanieParagrafu _wlasciciel;
            public XmlFinansowanieParagrafu Wlasciciel { set { _wlasciciel = value; } }
            public DataDoEnumerator PodajEnumerator() { return new DataDoEnumerator(_wlasciciel); }
            public System.Collections.IEnumerator GetEnumerator() { return PodajEnumerator(); }
        }

        /// <summary>
        /// Cursor over DataDo children.
        /// </summary>
        public class DataDoEnumerator : System.Collections.IEnumerator
        {
            private int _indeks;
            private readonly XmlFinansowanieParagrafu _wlasciciel;
            public DataDoEnumerator(XmlFinansowanieParagrafu wlasciciel) { _wlasciciel = wlasciciel; _indeks = -1; }
            public void Reset() { _indeks = -1; }
            /// <summary>
            /// With no DataDo present, returns false on the first call.
            /// </summary>
            public bool MoveNext() { _indeks++; return _indeks < _wlasciciel.DataDo_LiczbaWystapien; }
            public Common.Altova.SchemaString Aktualny { get { return _wlasciciel.DataDo_Podaj(_indeks); } }
            public object Current { get { return Aktualny; } }
        }

        /// <summary>
        /// Enumerable over RozporzadzenieID children, yielding XmlIdentyfikator.
        /// </summary>
        public class RozporzadzenieIDCollection : System.Collections.IEnumerable
        {
            private XmlFinansowanieParagrafu _wlasciciel;
            public XmlFinansowanieParagrafu Wlasciciel { set { _wlasciciel = value; } }
            public RozporzadzenieIDEnumerator PodajEnumerator() { return new RozporzadzenieIDEnumerator(_wlasciciel); }
            public System.Collections.IEnumerator GetEnumerator() { return PodajEnumerator(); }
        }

        /// <summary>
        /// Cursor over RozporzadzenieID children.
        /// </summary>
        public class RozporzadzenieIDEnumerator : System.Collections.IEnumerator
        {
            private int _indeks;
            private readonly XmlFinansowanieParagrafu _wlasciciel;
            public RozporzadzenieIDEnumerator(XmlFinansowanieParagrafu wlasciciel) { _wlasciciel = wlasciciel; _indeks = -1; }
            public void Reset() { _indeks = -1; }
            /// <summary>
            /// Advances, then compares with the live RozporzadzenieID count.
            /// </summary>
            public bool MoveNext() { _indeks++; return _indeks < _wlasciciel.RozporzadzenieID_LiczbaWystapien; }
            public XmlIdentyfikator Aktualny { get { return _wlasciciel.RozporzadzenieID_Podaj(_indeks); } }
            public object Current { get { return Aktualny; } }
        }

        /// <summary>
        /// Enumerable over Atrybut children, yielding SchemaLong.
        /// </summary>
        public class AtrybutCollection : System.Collections.IEnumerable
        {
            private XmlFinansowanieParagrafu _wlasciciel;
            public XmlFinansowanieParagrafu Wlasciciel { set { _wlasciciel = value; } }
            public AtrybutEnumerator PodajEnumerator() { return new AtrybutEnumerator(_wlasciciel); }
            public System.Collections.IEnumerator GetEnumerator() { return PodajEnumerator(); }
        }

        /// <summary>
        /// Cursor over Atrybut children.
        /// </summary>
        public class AtrybutEnumerator : System.Collections.IEnumerator
        {
            private int _indeks;
            private readonly XmlFinansowanieParagrafu _wlasciciel;
            public AtrybutEnumerator(XmlFinansowanieParagrafu wlasciciel) { _wlasciciel = wlasciciel; _indeks = -1; }
            public void Reset() { _indeks = -1; }
            /// <summary>
            /// Advances, then compares with the live Atrybut count.
            /// </summary>
            public bool MoveNext() { _indeks++; return _indeks < _wlasciciel.Atrybut_LiczbaWystapien; }
            public Common.Altova.SchemaLong Aktualny { get { return _wlasciciel.Atrybut_Podaj(_indeks); } }
            public object Current { get { return Aktualny; } }
        }

        /// <summary>
        /// Enumerable over AtrybutWystepujeWTypieJednostki children, yielding SchemaLong.
        /// </summary>
        public class AtrybutWystepujeWTypieJednostkiCollection : System.Collections.IEnumerable
        {
            private XmlFinansowanieParagrafu _wlasciciel;
            public XmlFinansowanieParagrafu Wlasciciel { set { _wlasciciel = value; } }
            public AtrybutWystepujeWTypieJednostkiEnumerator PodajEnumerator() { return new AtrybutWystepujeWTypieJednostkiEnumerator(_wlasciciel); }
            public System.Collections.IEnumerator GetEnumerator() { return PodajEnumerator(); }
        }

        /// <summary>
        /// Cursor over AtrybutWystepujeWTypieJednostki children.
        /// </summary>
        public class AtrybutWystepujeWTypieJednostkiEnumerator : System.Collections.IEnumerator
        {
            private int _indeks;
            private readonly XmlFinansowanieParagrafu _wlasciciel;
            public AtrybutWystepujeWTypieJednostkiEnumerator(XmlFinansowanieParagrafu wlasciciel) { _wlasciciel = wlasciciel; _indeks = -1; }
            public void Reset() { _indeks = -1; }
            /// <summary>
            /// Advances, then compares with the live count of that name.
            /// </summary>
            public bool MoveNext() { _indeks++; return _indeks < _wlasciciel.AtrybutWystepujeWTypieJednostki_LiczbaWystapien; }
            public Common.Altova.SchemaLong Aktualny { get { return _wlasciciel.AtrybutWystepujeWTypieJednostki_Podaj(_indeks); } }
            public object Current { get { return Aktualny; } }
        }

        /// <summary>
        /// Enumerable over TypID children, yielding XmlIdentyfikator.
        /// </summary>
        public class TypIDCollection : System.Collections.IEnumerable
        {
            private XmlFinansowanieParagrafu _wlasciciel;
            public XmlFinansowanieParagrafu Wlasciciel { set { _wlasciciel = value; } }
            public TypIDEnumerator PodajEnumerator() { return new TypIDEnumerator(_wlasciciel); }
            public System.Collections.IEnumerator GetEnumerator() { return PodajEnumerator(); }
        }

        /// <summary>
        /// Cursor over TypID children.
        /// </summary>
        public class TypIDEnumerator : System.Collections.IEnumerator
        {
            private int _indeks;
            private readonly XmlFinansowanieParagrafu _wlasciciel;
            public TypIDEnumerator(XmlFinansowanieParagrafu wlasciciel) { _wlasciciel = wlasciciel; _indeks = -1; }
            public void Reset() { _indeks = -1; }
            /// <summary>
            /// Advances, then compares with the live TypID count.
            /// </summary>
            public bool MoveNext() { _indeks++; return _indeks < _wlasciciel.TypID_LiczbaWystapien; }
            public XmlIdentyfikator Aktualny { get { return _wlasciciel.TypID_Podaj(_indeks); } }
            public object Current { get { return Aktualny; } }
        }

        /// <summary>
        /// Enumerable over WartoscBitowa children, yielding SchemaLong.
        /// </summary>
        public class WartoscBitowaCollection : System.Collections.IEnumerable
        {
            private XmlFinansowanieParagrafu _wlasciciel;
            public XmlFinansowanieParagrafu Wlasciciel { set { _wlasciciel = value; } }
            public WartoscBitowaEnumerator PodajEnumerator() { return new WartoscBitowaEnumerator(_wlasciciel); }
            public System.Collections.IEnumerator GetEnumerator() { return PodajEnumerator(); }
        }

        /// <summary>
        /// Cursor over WartoscBitowa children.
        /// </summary>
        public class WartoscBitowaEnumerator : System.Collections.IEnumerator
        {
            private int _indeks;
            private readonly XmlFinansowanieParagrafu _wlasciciel;
            public WartoscBitowaEnumerator(XmlFinansowanieParagrafu wlasciciel) { _wlasciciel = wlasciciel; _indeks = -1; }
            public void Reset() { _indeks = -1; }
            /// <summary>
            /// Advances, then compares with the live WartoscBitowa count. With one child, it is
            /// true once and then false.
            /// </summary>
            public bool MoveNext() { _indeks++; return _indeks < _wlasciciel.WartoscBitowa_LiczbaWystapien; }
            /// <summary>
            /// Reads the current WartoscBitowa through WartoscBitowa_Podaj, building a new
            /// SchemaLong on each access.
            /// </summary>
            public Common.Altova.SchemaLong Aktualny { get { return _wlasciciel.WartoscBitowa_Podaj(_indeks); } }
            public object Current { get { return Aktualny; } }
        }
    }
}
