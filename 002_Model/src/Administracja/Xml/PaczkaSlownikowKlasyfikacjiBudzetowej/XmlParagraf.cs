/*
 * Gives typed read and write access to thirteen named child elements of the XML element wrapped by
 * the base Node. Every lookup passes an empty string as the namespace. For each name, the class
 * reports fixed minimum and maximum counts. It also counts and tests children in the live DOM,
 * wraps a child's text in a value object, and appends, inserts, replaces or removes children by
 * position, handing every DOM operation to base Node helpers. Each constructor points the nested
 * collection objects back at this instance, so foreach over a collection re-queries the owner's
 * count and values on every step instead of working from a snapshot. AdjustPrefix walks the same
 * names and passes every matching child to the base prefix routine.
 */
using System.Xml;
using Model.Common.Altova;
using XmlException = Model.Common.Altova.XmlException;
namespace Model.Administracja.Xml.PaczkaSlownikowKlasyfikacjiBudzetowej
{
    /// <summary>
    /// Each element name gets the same member set: static bounds, live count, existence test, reads
    /// by index or by node, first/next node walking, removal, append, insert, replace and an
    /// enumerable collection. A change to one name's set should be mirrored in AdjustPrefix, in
    /// UstawWlascicielaKolekcji and in that name's nested collection and enumerator types.
    /// </summary>
    public class XmlParagraf : Node
    {
        /// <summary>
        /// One collection object per element name. C# runs field initializers before any
        /// constructor body, so all thirteen exist by the time UstawWlascicielaKolekcji assigns
        /// their owner. Because the fields are readonly, a collection obtained from a _Kolekcja
        /// property stays the same object for the life of this wrapper.
        /// </summary>
        private readonly IDCollection _ID_Kolekcja = new IDCollection();
        private readonly ConstIDCollection _ConstID_Kolekcja = new ConstIDCollection();
        private readonly SymbolCollection _Symbol_Kolekcja = new SymbolCollection();
        private readonly TekstCollection _Tekst_Kolekcja = new TekstCollection();
        /// <summary>
        /// Uwagi is one of the two names with minimum 0. Its collection is created and owned like
        /// the others and yields nothing when no Uwagi child exists.
        /// </summary>
        private readonly UwagiCollection _Uwagi_Kolekcja = new UwagiCollection();
        private readonly WersjaCollection _Wersja_Kolekcja = new WersjaCollection();
        private readonly DataOdCollection _DataOd_Kolekcja = new DataOdCollection();
        /// <summary>
        /// DataDo is the other optional name. When no DataDo child is present, an enumerator over
        /// this collection stops at its first MoveNext, because 0 &lt; 0 is false.
        /// </summary>
        private readonly DataDoCollection _DataDo_Kolekcja = new DataDoCollection();
        private readonly RozporzadzenieIDCollection _RozporzadzenieID_Kolekcja = new RozporzadzenieIDCollection();
        private readonly AtrybutCollection _Atrybut_Kolekcja = new AtrybutCollection();
        private readonly AtrybutWystepujeWTypieJednostkiCollection _AtrybutWystepujeWTypieJednostki_Kolekcja = new AtrybutWystepujeWTypieJednostkiCollection();
        private readonly TypIDCollection _TypID_Kolekcja = new TypIDCollection();
        private readonly AtrybutKategoriaCollection _AtrybutKategoria_Kolekcja = new AtrybutKategoriaCollection();

        /// <summary>
        /// All four constructors differ only in what they pass to the base Node, and each ends by
        /// wiring the collections. Without that call every collection keeps a null owner, and the
        /// first MoveNext on any of them would throw NullReferenceException when it reads the
        /// owner's count.
        /// </summary>
        public XmlParagraf(XmlDocument dokument) : base(dokument)
        {
            UstawWlascicielaKolekcji();
        }
        /// <summary>
        /// Wraps an existing DOM node, so every count and read below works on that node's current
        /// children.
        /// </summary>
        public XmlParagraf(XmlNode wezel) : base(wezel)
        {
            UstawWlascicielaKolekcji();
        }
        /// <summary>
        /// Builds from another Node wrapper so it can be viewed through this class's typed members.
        /// The ownership wiring is repeated here because the field-initialized collections start
        /// with no owner in every construction path.
        /// </summary>
        public XmlParagraf(Node wezel) : base(wezel)
        {
            UstawWlascicielaKolekcji();
        }

        /// <summary>
        /// Passes an explicit namespace URI, prefix and element name to the base. The child lookups
        /// in this class still pass an empty string as the namespace argument, whatever
        /// namespaceURI is given here.
        /// </summary>
        public XmlParagraf(Document dokument, string namespaceURI, string prefix, string nazwa) : base(dokument, namespaceURI, prefix, nazwa)
        {
            UstawWlascicielaKolekcji();
        }

        /// <summary>
        /// Delegates to HasAnyDomChild without a name or node type. Unlike the per-name CzyIstnieje
        /// methods, its result is not limited to these thirteen element names.
        /// </summary>
        public bool CzyPosiadaWezlyPodrzedne()
        {
            return HasAnyDomChild();
        }

        /// <summary>
        /// Visits the names in the same order as the fields and hands every matching child element
        /// to the base InternalAdjustPrefix with true. A name added to this class needs its own
        /// loop here, or its children are never visited.
        /// </summary>
        public override void AdjustPrefix()
        {
    // Each loop starts at the first child element with the given name and asks for the next one
    // after the current node until null comes back. With two ID children A and B, the loop visits
    // A, then B, and the third lookup returns null and ends the loop.
    for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "ID"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "ID", DomChild))
      InternalAdjustPrefix(DomChild, true);
    for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "ConstID"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "ConstID", DomChild))
      InternalAdjustPrefix(DomChild, true);
    for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "Symbol"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "Symbol", DomChild))
      InternalAdjustPrefix(DomChild, true);
    for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "Tekst"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "Tekst", DomChild))
      InternalAdjustPrefix(DomChild, true);
    for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "Uwagi"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "Uwagi", DomChild))
      InternalAdjustPrefix(DomChild, true);
    for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "Wersja"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "Wersja", DomChild))
      InternalAdjustPrefix(DomChild, true);
    for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "DataOd"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "DataOd", DomChild))
      InternalAdjustPrefix(DomChild, true);
    for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "DataDo"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "DataDo", DomChild))
      InternalAdjustPrefix(DomChild, true);
    // The loops are independent, so all children of one name are handled before the next name
    // starts. The order of children of different names in the DOM does not affect which nodes are
    // visited.
    for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "RozporzadzenieID"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "RozporzadzenieID", DomChild))
      InternalAdjustPrefix(DomChild, true);
    for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "Atrybut"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "Atrybut", DomChild))
      InternalAdjustPrefix(DomChild, true);
    for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki", DomChild))
      InternalAdjustPrefix(DomChild, true);
    for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "TypID"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "TypID", DomChild))
      InternalAdjustPrefix(DomChild, true);
    // If the element has none of these children, every loop ends at once, because each first
    // lookup returns null.
    for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "AtrybutKategoria"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "AtrybutKategoria", DomChild))
      InternalAdjustPrefix(DomChild, true);
  }
/// <summary>
/// Schema bounds for ID: minimum 1 and maximum 1, so exactly one ID is expected. The method and
/// property forms both return literals. Nothing in ID_Dodaj or ID_Wstaw checks them, so a caller
/// that must respect the bounds compares ID_LiczbaWystapien against them itself.
/// </summary>
public static int ID_PodajMinimalnaLiczbeWystapien()
    {
      return 1;
    }
    /// <summary>Zwraca minimum ilość wystąpień elementu ID.</summary>
    public static int ID_MinimalnaLiczbaWystapien
    {
      get
      {
        return 1;
      }
    }
    /// <summary>Zwraca maksimum ilość wystąpień elementu ID.</summary>
    public static int ID_PodajMaksymalnaLiczbeWystapien()
    {
      return 1;
    }
    /// <summary>Zwraca maksimum ilość wystąpień elementu ID.</summary>
    public static int ID_MaksymalnaLiczbaWystapien
    {
      get
      {
        return 1;
      }
    }
    /// <summary>Zwraca ilość wystąpień elementu ID.</summary>
    public int ID_PodajLiczbeWystapien()
    {
      // Counted from the DOM on every call with nothing cached. After one ID_Dodaj on an element
      // with one ID, the next call returns 2.
      return DomChildCount(NodeType.Element, "", "ID");
    }
    /// <summary>Zwraca ilość wystąpień elementu ID.</summary>
    public int ID_LiczbaWystapien
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "ID");
      }
    }
    /// <summary>Sprawdza czy element ID istnieje.</summary>
    public bool ID_CzyIstnieje()
    {
      // For ID, whose minimum is 1, false here means the element lacks its required ID child.
      return HasDomChild(NodeType.Element, "", "ID");
    }
    /// <summary>
    /// Returns a fresh value object that is not attached to the DOM. It reaches the document only
    /// when passed to ID_Dodaj, ID_Wstaw or ID_Zamien.
    /// </summary>
    public XmlIdentyfikator ID_StworzNowyObiekt()
    {
      return new XmlIdentyfikator();
    }
    /// <summary>
    /// Finds the indeks-th ID child through the base GetDomChildAt, counting only ID elements from
    /// 0. It then reads the child's value with GetDomNodeValue and wraps the text in a new
    /// XmlIdentyfikator. The index is passed on unchecked; range handling is left to the base
    /// helpers.
    /// </summary>
    public XmlIdentyfikator ID_Podaj(int indeks)
    {
      return new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "ID", indeks)));
    }
    /// <summary>
    /// Together with ID_PodajKolejnyWezel, this lets callers walk raw ID nodes in document order.
    /// Pass each node to ID_Podaj(XmlNode) to get its value; null marks the end.
    /// </summary>
    public XmlNode ID_PodajPierwszyWezel()
    {
      return GetDomFirstChild(NodeType.Element, "", "ID");
    }
    /// <summary>
    /// Returns the next ID sibling after wezel, or null past the last one. The same pattern drives
    /// the loops in AdjustPrefix.
    /// </summary>
    public XmlNode ID_PodajKolejnyWezel(XmlNode wezel)
    {
      return GetDomNextChild(NodeType.Element, "", "ID", wezel);
    }
    /// <summary>
    /// Reads from a node the caller already holds, using InnerText directly rather than
    /// GetDomNodeValue. It does not check that the node is an ID child of this element, so any
    /// node's text is accepted.
    /// </summary>
    public XmlIdentyfikator ID_Podaj(XmlNode wezel)
    {
      // A null node, such as the end marker from the first/next walk, becomes XmlException("Out of
      // range"). That name resolves to the alias for Model.Common.Altova.XmlException, because the
      // using alias takes precedence over the System.Xml type of the same name.
      if (wezel == null)
        throw new XmlException("Out of range");
      return new XmlIdentyfikator(wezel.InnerText);
    }
    /// <summary>
    /// Always index 0, which under the maximum of 1 is the only ID position. The parameterless
    /// overload and the ID property below give the same result.
    /// </summary>
    public XmlIdentyfikator ID_Podaj()
    {
      return ID_Podaj(0);
    }
    /// <summary>
    /// Each get builds a new XmlIdentyfikator from the current DOM text, so two reads return
    /// separate objects that reflect any change made in between.
    /// </summary>
    public XmlIdentyfikator ID
    {
      get
      {
        return ID_Podaj(0);
      }
    }
    /// <summary>
    /// Removes the indeks-th ID child; later ID children shift down one position. With IDs at 0 and
    /// 1, removing 0 makes the former 1 answer to index 0.
    /// </summary>
    public void ID_Usun(int indeks)
    {
      RemoveDomChildAt(NodeType.Element, "", "ID", indeks);
    }
    /// <summary>
    /// Removes the first ID. Since the minimum is 1, this leaves the element below its bound until
    /// a new ID is added.
    /// </summary>
    public void ID_Usun()
    {
      ID_Usun(0);
    }
    /// <summary>
    /// Appends an ID element through AppendDomChild, using the value's ToString text. A value whose
    /// IsNull() is true is skipped without error, so the count stays the same; check
    /// ID_LiczbaWystapien afterwards if the add must take effect.
    /// </summary>
    public void ID_Dodaj(XmlIdentyfikator nowaWartosc)
    {
      if (!nowaWartosc.IsNull())
        AppendDomChild(NodeType.Element, "", "ID", nowaWartosc.ToString());
    }
    /// <summary>
    /// Inserts at position indeks among ID children only, with the same IsNull guard as ID_Dodaj. A
    /// null value leaves the DOM unchanged.
    /// </summary>
    public void ID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks)
    {
      if (!nowaWartosc.IsNull())
        InsertDomChildAt(NodeType.Element, "", "ID", indeks, nowaWartosc.ToString());
    }
    /// <summary>
    /// Unlike ID_Dodaj and ID_Wstaw, there is no IsNull check here, so ToString of the given value
    /// is always written into the child at indeks.
    /// </summary>
    public void ID_Zamien(XmlIdentyfikator nowaWartosc, int indeks)
    {
      ReplaceDomChildAt(NodeType.Element, "", "ID", indeks, nowaWartosc.ToString());
    }
    /// <summary>Zwraca kolekcję elementów ID.</summary>
    public IDCollection ID_Kolekcja
    {
      get
      {
        // Returns the same collection each time. Its enumerator reads this element live, so a
        // foreach sees children added or removed before iteration starts.
        return _ID_Kolekcja;
      }
    }
    /// <summary>
    /// ConstID has the same bounds as ID, minimum 1 and maximum 1, and the same XmlIdentyfikator
    /// value type. Its members differ from ID's only in the element name passed to the base.
    /// </summary>
    public static int ConstID_PodajMinimalnaLiczbeWystapien()
    {
      return 1;
    }
    /// <summary>Zwraca minimum ilość wystąpień elementu ConstID.</summary>
    public static int ConstID_MinimalnaLiczbaWystapien
    {
      get
      {
        return 1;
      }
    }
    /// <summary>Zwraca maksimum ilość wystąpień elementu ConstID.</summary>
    public static int ConstID_PodajMaksymalnaLiczbeWystapien()
    {
      return 1;
    }
    /// <summary>Zwraca maksimum ilość wystąpień elementu ConstID.</summary>
    public static int ConstID_MaksymalnaLiczbaWystapien
    {
      get
      {
        return 1;
      }
    }
    /// <summary>Zwraca ilość wystąpień elementu ConstID.</summary>
    public int ConstID_PodajLiczbeWystapien()
    {
      return DomChildCount(NodeType.Element, "", "ConstID");
    }
    /// <summary>Zwraca ilość wystąpień elementu ConstID.</summary>
    public int ConstID_LiczbaWystapien
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "ConstID");
      }
    }
    /// <summary>Sprawdza czy element ConstID istnieje.</summary>
    public bool ConstID_CzyIstnieje()
    {
      // False means the required ConstID child is missing, since its minimum is 1.
      return HasDomChild(NodeType.Element, "", "ConstID");
    }
    public XmlIdentyfikator ConstID_StworzNowyObiekt()
    {
      return new XmlIdentyfikator();
    }
    /// <summary>
    /// Works the same way as ID_Podaj(int), but counts only ConstID children. An ID element next to
    /// it never shifts the indexes here.
    /// </summary>
    public XmlIdentyfikator ConstID_Podaj(int indeks)
    {
      return new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "ConstID", indeks)));
    }
    public XmlNode ConstID_PodajPierwszyWezel()
    {
      return GetDomFirstChild(NodeType.Element, "", "ConstID");
    }
    public XmlNode ConstID_PodajKolejnyWezel(XmlNode wezel)
    {
      return GetDomNextChild(NodeType.Element, "", "ConstID", wezel);
    }
    /// <summary>
    /// Reads InnerText of the given node, throwing the aliased XmlException for null. The node's
    /// name is not checked, so passing an ID node returns the ID text.
    /// </summary>
    public XmlIdentyfikator ConstID_Podaj(XmlNode wezel)
    {
      if (wezel == null)
        throw new XmlException("Out of range");
      return new XmlIdentyfikator(wezel.InnerText);
    }
    public XmlIdentyfikator ConstID_Podaj()
    {
      return ConstID_Podaj(0);
    }
    public XmlIdentyfikator ConstID
    {
      get
      {
        return ConstID_Podaj(0);
      }
    }
    public void ConstID_Usun(int indeks)
    {
      RemoveDomChildAt(NodeType.Element, "", "ConstID", indeks);
    }
    public void ConstID_Usun()
    {
      ConstID_Usun(0);
    }
    /// <summary>
    /// Appends only when IsNull() is false. Calling it on an element that already has a ConstID
    /// produces two, which exceeds the reported maximum of 1.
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
    /// Overwrites the text of the ConstID at indeks with ToString of the value, without the IsNull
    /// guard used when adding or inserting.
    /// </summary>
    public void ConstID_Zamien(XmlIdentyfikator nowaWartosc, int indeks)
    {
      ReplaceDomChildAt(NodeType.Element, "", "ConstID", indeks, nowaWartosc.ToString());
    }
    /// <summary>Zwraca kolekcję elementów ConstID.</summary>
    public ConstIDCollection ConstID_Kolekcja
    {
      get
      {
        // Backing field set once by the constructors; foreach over it yields XmlIdentyfikator
        // values read from ConstID children.
        return _ConstID_Kolekcja;
      }
    }
    /// <summary>
    /// Symbol is required and single: minimum 1, maximum 1. Its values use XmlSymbolParagrafu
    /// rather than the identifier type.
    /// </summary>
    public static int Symbol_PodajMinimalnaLiczbeWystapien()
    {
      return 1;
    }
    /// <summary>Zwraca minimum ilość wystąpień elementu Symbol.</summary>
    public static int Symbol_MinimalnaLiczbaWystapien
    {
      get
      {
        return 1;
      }
    }
    /// <summary>Zwraca maksimum ilość wystąpień elementu Symbol.</summary>
    public static int Symbol_PodajMaksymalnaLiczbeWystapien()
    {
      return 1;
    }
    /// <summary>Zwraca maksimum ilość wystąpień elementu Symbol.</summary>
    public static int Symbol_MaksymalnaLiczbaWystapien
    {
      get
      {
        return 1;
      }
    }
    /// <summary>Zwraca ilość wystąpień elementu Symbol.</summary>
    public int Symbol_PodajLiczbeWystapien()
    {
      return DomChildCount(NodeType.Element, "", "Symbol");
    }
    /// <summary>Zwraca ilość wystąpień elementu Symbol.</summary>
    public int Symbol_LiczbaWystapien
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "Symbol");
      }
    }
    /// <summary>Sprawdza czy element Symbol istnieje.</summary>
    public bool Symbol_CzyIstnieje()
    {
      return HasDomChild(NodeType.Element, "", "Symbol");
    }
    /// <summary>
    /// A detached XmlSymbolParagrafu, meant to be filled in and then passed to Symbol_Dodaj,
    /// Symbol_Wstaw or Symbol_Zamien.
    /// </summary>
    public XmlSymbolParagrafu Symbol_StworzNowyObiekt()
    {
      return new XmlSymbolParagrafu();
    }
    /// <summary>
    /// Position indeks counts Symbol children only. The text from GetDomNodeValue is handed to the
    /// XmlSymbolParagrafu constructor, and any format rule is that type's concern.
    /// </summary>
    public XmlSymbolParagrafu Symbol_Podaj(int indeks)
    {
      return new XmlSymbolParagrafu(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Symbol", indeks)));
    }
    public XmlNode Symbol_PodajPierwszyWezel()
    {
      return GetDomFirstChild(NodeType.Element, "", "Symbol");
    }
    public XmlNode Symbol_PodajKolejnyWezel(XmlNode wezel)
    {
      return GetDomNextChild(NodeType.Element, "", "Symbol", wezel);
    }
    /// <summary>
    /// Node-based read for callers using Symbol_PodajPierwszyWezel and Symbol_PodajKolejnyWezel. A
    /// null node throws instead of returning an empty symbol.
    /// </summary>
    public XmlSymbolParagrafu Symbol_Podaj(XmlNode wezel)
    {
      if (wezel == null)
        throw new XmlException("Out of range");
      return new XmlSymbolParagrafu(wezel.InnerText);
    }
    public XmlSymbolParagrafu Symbol_Podaj()
    {
      return Symbol_Podaj(0);
    }
    public XmlSymbolParagrafu Symbol
    {
      get
      {
        return Symbol_Podaj(0);
      }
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
    /// Writes the symbol's ToString form as element text, and only if IsNull() is false.
    /// </summary>
    public void Symbol_Dodaj(XmlSymbolParagrafu nowaWartosc)
    {
      if (!nowaWartosc.IsNull())
        AppendDomChild(NodeType.Element, "", "Symbol", nowaWartosc.ToString());
    }
    public void Symbol_Wstaw(XmlSymbolParagrafu nowaWartosc, int indeks)
    {
      if (!nowaWartosc.IsNull())
        InsertDomChildAt(NodeType.Element, "", "Symbol", indeks, nowaWartosc.ToString());
    }
    /// <summary>
    /// Replaces the Symbol child at indeks with the value's text, null check skipped.
    /// </summary>
    public void Symbol_Zamien(XmlSymbolParagrafu nowaWartosc, int indeks)
    {
      ReplaceDomChildAt(NodeType.Element, "", "Symbol", indeks, nowaWartosc.ToString());
    }
    /// <summary>Zwraca kolekcję elementów Symbol.</summary>
    public SymbolCollection Symbol_Kolekcja
    {
      get
      {
        // Owned collection over Symbol children, assigned in UstawWlascicielaKolekcji.
        return _Symbol_Kolekcja;
      }
    }
    /// <summary>
    /// Tekst bounds: minimum 1, maximum 1. Values are wrapped in XmlTekst.
    /// </summary>
    public static int Tekst_PodajMinimalnaLiczbeWystapien()
    {
      return 1;
    }
    /// <summary>Zwraca minimum ilość wystąpień elementu Tekst.</summary>
    public static int Tekst_MinimalnaLiczbaWystapien
    {
      get
      {
        return 1;
      }
    }
    /// <summary>Zwraca maksimum ilość wystąpień elementu Tekst.</summary>
    public static int Tekst_PodajMaksymalnaLiczbeWystapien()
    {
      return 1;
    }
    /// <summary>Zwraca maksimum ilość wystąpień elementu Tekst.</summary>
    public static int Tekst_MaksymalnaLiczbaWystapien
    {
      get
      {
        return 1;
      }
    }
    /// <summary>Zwraca ilość wystąpień elementu Tekst.</summary>
    public int Tekst_PodajLiczbeWystapien()
    {
      return DomChildCount(NodeType.Element, "", "Tekst");
    }
    /// <summary>Zwraca ilość wystąpień elementu Tekst.</summary>
    public int Tekst_LiczbaWystapien
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "Tekst");
      }
    }
    /// <summary>Sprawdza czy element Tekst istnieje.</summary>
    public bool Tekst_CzyIstnieje()
    {
      return HasDomChild(NodeType.Element, "", "Tekst");
    }
    /// <summary>
    /// A new XmlTekst that is not yet part of the DOM.
    /// </summary>
    public XmlTekst Tekst_StworzNowyObiekt()
    {
      return new XmlTekst();
    }
    public XmlTekst Tekst_Podaj(int indeks)
    {
      // Reads the indeks-th Tekst child's value via GetDomNodeValue into an XmlTekst. Index 0 is
      // the one the Tekst property uses.
      return new XmlTekst(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Tekst", indeks)));
    }
    public XmlNode Tekst_PodajPierwszyWezel()
    {
      return GetDomFirstChild(NodeType.Element, "", "Tekst");
    }
    public XmlNode Tekst_PodajKolejnyWezel(XmlNode wezel)
    {
      return GetDomNextChild(NodeType.Element, "", "Tekst", wezel);
    }
    public XmlTekst Tekst_Podaj(XmlNode wezel)
    {
      if (wezel == null)
        throw new XmlException("Out of range");
      // Uses InnerText, which for an element is the concatenated text of all its descendants.
      return new XmlTekst(wezel.InnerText);
    }
    public XmlTekst Tekst_Podaj()
    {
      return Tekst_Podaj(0);
    }
    public XmlTekst Tekst
    {
      get
      {
        return Tekst_Podaj(0);
      }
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
    /// Appends a Tekst child with the value's ToString text when IsNull() is false. Otherwise it
    /// does nothing.
    /// </summary>
    public void Tekst_Dodaj(XmlTekst nowaWartosc)
    {
      if (!nowaWartosc.IsNull())
        AppendDomChild(NodeType.Element, "", "Tekst", nowaWartosc.ToString());
    }
    public void Tekst_Wstaw(XmlTekst nowaWartosc, int indeks)
    {
      if (!nowaWartosc.IsNull())
        InsertDomChildAt(NodeType.Element, "", "Tekst", indeks, nowaWartosc.ToString());
    }
    /// <summary>
    /// Replaces without an IsNull check, so the value's ToString text is always written.
    /// </summary>
    public void Tekst_Zamien(XmlTekst nowaWartosc, int indeks)
    {
      ReplaceDomChildAt(NodeType.Element, "", "Tekst", indeks, nowaWartosc.ToString());
    }
    /// <summary>Zwraca kolekcję elementów Tekst.</summary>
    public TekstCollection Tekst_Kolekcja
    {
      get
      {
        return _Tekst_Kolekcja;
      }
    }
    /// <summary>
    /// Uwagi is optional: minimum 0, maximum 1. Values are plain SchemaString objects.
    /// </summary>
    public static int Uwagi_PodajMinimalnaLiczbeWystapien()
    {
      return 0;
    }
    /// <summary>Zwraca minimum ilość wystąpień elementu Uwagi.</summary>
    public static int Uwagi_MinimalnaLiczbaWystapien
    {
      get
      {
        return 0;
      }
    }
    /// <summary>Zwraca maksimum ilość wystąpień elementu Uwagi.</summary>
    public static int Uwagi_PodajMaksymalnaLiczbeWystapien()
    {
      return 1;
    }
    /// <summary>Zwraca maksimum ilość wystąpień elementu Uwagi.</summary>
    public static int Uwagi_MaksymalnaLiczbaWystapien
    {
      get
      {
        return 1;
      }
    }
    /// <summary>Zwraca ilość wystąpień elementu Uwagi.</summary>
    public int Uwagi_PodajLiczbeWystapien()
    {
      return DomChildCount(NodeType.Element, "", "Uwagi");
    }
    /// <summary>Zwraca ilość wystąpień elementu Uwagi.</summary>
    public int Uwagi_LiczbaWystapien
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "Uwagi");
      }
    }
    /// <summary>Sprawdza czy element Uwagi istnieje.</summary>
    public bool Uwagi_CzyIstnieje()
    {
      return HasDomChild(NodeType.Element, "", "Uwagi");
    }
    public SchemaString Uwagi_StworzNowyObiekt()
    {
      return new SchemaString();
    }
    /// <summary>
    /// The only index that fits the maximum is 0. Call Uwagi_CzyIstnieje first, since this method
    /// does no existence check of its own before calling the base.
    /// </summary>
    public SchemaString Uwagi_Podaj(int indeks)
    {
      return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Uwagi", indeks)));
    }
    public XmlNode Uwagi_PodajPierwszyWezel()
    {
      return GetDomFirstChild(NodeType.Element, "", "Uwagi");
    }
    public XmlNode Uwagi_PodajKolejnyWezel(XmlNode wezel)
    {
      return GetDomNextChild(NodeType.Element, "", "Uwagi", wezel);
    }
    public SchemaString Uwagi_Podaj(XmlNode wezel)
    {
      if (wezel == null)
        throw new XmlException("Out of range");
      return new SchemaString(wezel.InnerText);
    }
    public SchemaString Uwagi_Podaj()
    {
      return Uwagi_Podaj(0);
    }
    /// <summary>
    /// Forwards to index 0 without testing Uwagi_CzyIstnieje. For an element with no Uwagi, the
    /// result depends entirely on the base helpers.
    /// </summary>
    public SchemaString Uwagi
    {
      get
      {
        return Uwagi_Podaj(0);
      }
    }
    /// <summary>
    /// Removing the only Uwagi keeps the element within its bounds, because the minimum is 0.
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
    /// Skips values whose IsNull() is true, so an empty note can be passed in without creating an
    /// element.
    /// </summary>
    public void Uwagi_Dodaj(SchemaString nowaWartosc)
    {
      if (!nowaWartosc.IsNull())
        AppendDomChild(NodeType.Element, "", "Uwagi", nowaWartosc.ToString());
    }
    public void Uwagi_Wstaw(SchemaString nowaWartosc, int indeks)
    {
      if (!nowaWartosc.IsNull())
        InsertDomChildAt(NodeType.Element, "", "Uwagi", indeks, nowaWartosc.ToString());
    }
    /// <summary>
    /// Writes the value's ToString into the Uwagi at indeks, with no IsNull guard.
    /// </summary>
    public void Uwagi_Zamien(SchemaString nowaWartosc, int indeks)
    {
      ReplaceDomChildAt(NodeType.Element, "", "Uwagi", indeks, nowaWartosc.ToString());
    }
    /// <summary>Zwraca kolekcję elementów Uwagi.</summary>
    public UwagiCollection Uwagi_Kolekcja
    {
      get
      {
        return _Uwagi_Kolekcja;
      }
    }
    /// <summary>
    /// Wersja: minimum 1, maximum 1, wrapped as SchemaInt.
    /// </summary>
    public static int Wersja_PodajMinimalnaLiczbeWystapien()
    {
      return 1;
    }
    /// <summary>Zwraca minimum ilość wystąpień elementu Wersja.</summary>
    public static int Wersja_MinimalnaLiczbaWystapien
    {
      get
      {
        return 1;
      }
    }
    /// <summary>Zwraca maksimum ilość wystąpień elementu Wersja.</summary>
    public static int Wersja_PodajMaksymalnaLiczbeWystapien()
    {
      return 1;
    }
    /// <summary>Zwraca maksimum ilość wystąpień elementu Wersja.</summary>
    public static int Wersja_MaksymalnaLiczbaWystapien
    {
      get
      {
        return 1;
      }
    }
    /// <summary>Zwraca ilość wystąpień elementu Wersja.</summary>
    public int Wersja_PodajLiczbeWystapien()
    {
      return DomChildCount(NodeType.Element, "", "Wersja");
    }
    /// <summary>Zwraca ilość wystąpień elementu Wersja.</summary>
    public int Wersja_LiczbaWystapien
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "Wersja");
      }
    }
    /// <summary>Sprawdza czy element Wersja istnieje.</summary>
    public bool Wersja_CzyIstnieje()
    {
      return HasDomChild(NodeType.Element, "", "Wersja");
    }
    public SchemaInt Wersja_StworzNowyObiekt()
    {
      return new SchemaInt();
    }
    /// <summary>
    /// The element text from GetDomNodeValue is passed to the SchemaInt constructor. Parsing and
    /// any failure on non-numeric text belong to that type.
    /// </summary>
    public SchemaInt Wersja_Podaj(int indeks)
    {
      return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Wersja", indeks)));
    }
    public XmlNode Wersja_PodajPierwszyWezel()
    {
      return GetDomFirstChild(NodeType.Element, "", "Wersja");
    }
    public XmlNode Wersja_PodajKolejnyWezel(XmlNode wezel)
    {
      return GetDomNextChild(NodeType.Element, "", "Wersja", wezel);
    }
    /// <summary>
    /// Same InnerText path as the other node-based reads, but converted through SchemaInt.
    /// </summary>
    public SchemaInt Wersja_Podaj(XmlNode wezel)
    {
      if (wezel == null)
        throw new XmlException("Out of range");
      return new SchemaInt(wezel.InnerText);
    }
    public SchemaInt Wersja_Podaj()
    {
      return Wersja_Podaj(0);
    }
    public SchemaInt Wersja
    {
      get
      {
        return Wersja_Podaj(0);
      }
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
    /// Stores the number as the text given by SchemaInt.ToString, and only if IsNull() is false.
    /// </summary>
    public void Wersja_Dodaj(SchemaInt nowaWartosc)
    {
      if (!nowaWartosc.IsNull())
        AppendDomChild(NodeType.Element, "", "Wersja", nowaWartosc.ToString());
    }
    public void Wersja_Wstaw(SchemaInt nowaWartosc, int indeks)
    {
      if (!nowaWartosc.IsNull())
        InsertDomChildAt(NodeType.Element, "", "Wersja", indeks, nowaWartosc.ToString());
    }
    /// <summary>
    /// Replaces the Wersja text at indeks with ToString of the value; no IsNull test is made here.
    /// </summary>
    public void Wersja_Zamien(SchemaInt nowaWartosc, int indeks)
    {
      ReplaceDomChildAt(NodeType.Element, "", "Wersja", indeks, nowaWartosc.ToString());
    }
    /// <summary>Zwraca kolekcję elementów Wersja.</summary>
    public WersjaCollection Wersja_Kolekcja
    {
      get
      {
        return _Wersja_Kolekcja;
      }
    }
    /// <summary>
    /// DataOd is required and single (minimum 1, maximum 1). It is kept as SchemaString, so no date
    /// parsing happens in this class.
    /// </summary>
    public static int DataOd_PodajMinimalnaLiczbeWystapien()
    {
      return 1;
    }
    /// <summary>Zwraca minimum ilość wystąpień elementu DataOd.</summary>
    public static int DataOd_MinimalnaLiczbaWystapien
    {
      get
      {
        return 1;
      }
    }
    /// <summary>Zwraca maksimum ilość wystąpień elementu DataOd.</summary>
    public static int DataOd_PodajMaksymalnaLiczbeWystapien()
    {
      return 1;
    }
    /// <summary>Zwraca maksimum ilość wystąpień elementu DataOd.</summary>
    public static int DataOd_MaksymalnaLiczbaWystapien
    {
      get
      {
        return 1;
      }
    }
    /// <summary>Zwraca ilość wystąpień elementu DataOd.</summary>
    public int DataOd_PodajLiczbeWystapien()
    {
      return DomChildCount(NodeType.Element, "", "DataOd");
    }
    /// <summary>Zwraca ilość wystąpień elementu DataOd.</summary>
    public int DataOd_LiczbaWystapien
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "DataOd");
      }
    }
    /// <summary>Sprawdza czy element DataOd istnieje.</summary>
    public bool DataOd_CzyIstnieje()
    {
      return HasDomChild(NodeType.Element, "", "DataOd");
    }
    public SchemaString DataOd_StworzNowyObiekt()
    {
      return new SchemaString();
    }
    /// <summary>
    /// Returns the raw element text as a SchemaString. Any date interpretation is up to the caller.
    /// </summary>
    public SchemaString DataOd_Podaj(int indeks)
    {
      return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "DataOd", indeks)));
    }
    public XmlNode DataOd_PodajPierwszyWezel()
    {
      return GetDomFirstChild(NodeType.Element, "", "DataOd");
    }
    public XmlNode DataOd_PodajKolejnyWezel(XmlNode wezel)
    {
      return GetDomNextChild(NodeType.Element, "", "DataOd", wezel);
    }
    public SchemaString DataOd_Podaj(XmlNode wezel)
    {
      if (wezel == null)
        throw new XmlException("Out of range");
      return new SchemaString(wezel.InnerText);
    }
    public SchemaString DataOd_Podaj()
    {
      return DataOd_Podaj(0);
    }
    /// <summary>
    /// Property form of DataOd_Podaj(0), rebuilt from the DOM on each get.
    /// </summary>
    public SchemaString DataOd
    {
      get
      {
        return DataOd_Podaj(0);
      }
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
    /// Appends the string as given when IsNull() is false. The text is not validated as a date
    /// here.
    /// </summary>
    public void DataOd_Dodaj(SchemaString nowaWartosc)
    {
      if (!nowaWartosc.IsNull())
        AppendDomChild(NodeType.Element, "", "DataOd", nowaWartosc.ToString());
    }
    public void DataOd_Wstaw(SchemaString nowaWartosc, int indeks)
    {
      if (!nowaWartosc.IsNull())
        InsertDomChildAt(NodeType.Element, "", "DataOd", indeks, nowaWartosc.ToString());
    }
    /// <summary>
    /// Writes the string into the DataOd at indeks without the IsNull guard.
    /// </summary>
    public void DataOd_Zamien(SchemaString nowaWartosc, int indeks)
    {
      ReplaceDomChildAt(NodeType.Element, "", "DataOd", indeks, nowaWartosc.ToString());
    }
    /// <summary>Zwraca kolekcję elementów DataOd.</summary>
    public DataOdCollection DataOd_Kolekcja
    {
      get
      {
        return _DataOd_Kolekcja;
      }
    }
    /// <summary>
    /// DataDo is optional (minimum 0, maximum 1) and is also a SchemaString rather than a date
    /// type.
    /// </summary>
    public static int DataDo_PodajMinimalnaLiczbeWystapien()
    {
      return 0;
    }
    /// <summary>Zwraca minimum ilość wystąpień elementu DataDo.</summary>
    public static int DataDo_MinimalnaLiczbaWystapien
    {
      get
      {
        return 0;
      }
    }
    /// <summary>Zwraca maksimum ilość wystąpień elementu DataDo.</summary>
    public static int DataDo_PodajMaksymalnaLiczbeWystapien()
    {
      return 1;
    }
    /// <summary>Zwraca maksimum ilość wystąpień elementu DataDo.</summary>
    public static int DataDo_MaksymalnaLiczbaWystapien
    {
      get
      {
        return 1;
      }
    }
    /// <summary>Zwraca ilość wystąpień elementu DataDo.</summary>
    public int DataDo_PodajLiczbeWystapien()
    {
      return DomChildCount(NodeType.Element, "", "DataDo");
    }
    /// <summary>Zwraca ilość wystąpień elementu DataDo.</summary>
    public int DataDo_LiczbaWystapien
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "DataDo");
      }
    }
    /// <summary>Sprawdza czy element DataDo istnieje.</summary>
    public bool DataDo_CzyIstnieje()
    {
      // The check to make before reading DataDo, since absence is allowed by its minimum of 0.
      return HasDomChild(NodeType.Element, "", "DataDo");
    }
    public SchemaString DataDo_StworzNowyObiekt()
    {
      return new SchemaString();
    }
    public SchemaString DataDo_Podaj(int indeks)
    {
      return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "DataDo", indeks)));
    }
    public XmlNode DataDo_PodajPierwszyWezel()
    {
      return GetDomFirstChild(NodeType.Element, "", "DataDo");
    }
    public XmlNode DataDo_PodajKolejnyWezel(XmlNode wezel)
    {
      return GetDomNextChild(NodeType.Element, "", "DataDo", wezel);
    }
    public SchemaString DataDo_Podaj(XmlNode wezel)
    {
      if (wezel == null)
        throw new XmlException("Out of range");
      return new SchemaString(wezel.InnerText);
    }
    public SchemaString DataDo_Podaj()
    {
      return DataDo_Podaj(0);
    }
    /// <summary>
    /// Always asks for index 0 and does no existence check. Test DataDo_CzyIstnieje first when the
    /// end date may be absent.
    /// </summary>
    public SchemaString DataDo
    {
      get
      {
        return DataDo_Podaj(0);
      }
    }
    public void DataDo_Usun(int indeks)
    {
      RemoveDomChildAt(NodeType.Element, "", "DataDo", indeks);
    }
    public void DataDo_Usun()
    {
      DataDo_Usun(0);
    }
    /// <summary>
    /// A SchemaString whose IsNull() is true leaves the element without a DataDo, which its bounds
    /// allow.
    /// </summary>
    public void DataDo_Dodaj(SchemaString nowaWartosc)
    {
      if (!nowaWartosc.IsNull())
        AppendDomChild(NodeType.Element, "", "DataDo", nowaWartosc.ToString());
    }
    public void DataDo_Wstaw(SchemaString nowaWartosc, int indeks)
    {
      if (!nowaWartosc.IsNull())
        InsertDomChildAt(NodeType.Element, "", "DataDo", indeks, nowaWartosc.ToString());
    }
    public void DataDo_Zamien(SchemaString nowaWartosc, int indeks)
    {
      // Writes into an existing DataDo at indeks. To create one, use DataDo_Dodaj or DataDo_Wstaw.
      ReplaceDomChildAt(NodeType.Element, "", "DataDo", indeks, nowaWartosc.ToString());
    }
    /// <summary>Zwraca kolekcję elementów DataDo.</summary>
    public DataDoCollection DataDo_Kolekcja
    {
      get
      {
        return _DataDo_Kolekcja;
      }
    }
    /// <summary>
    /// RozporzadzenieID: minimum 1, maximum 1, using the same XmlIdentyfikator type as ID, ConstID
    /// and TypID.
    /// </summary>
    public static int RozporzadzenieID_PodajMinimalnaLiczbeWystapien()
    {
      return 1;
    }
    /// <summary>Zwraca minimum ilość wystąpień elementu RozporzadzenieID.</summary>
    public static int RozporzadzenieID_MinimalnaLiczbaWystapien
    {
      get
      {
        return 1;
      }
    }
    /// <summary>Zwraca maksimum ilość wystąpień elementu RozporzadzenieID.</summary>
    public static int RozporzadzenieID_PodajMaksymalnaLiczbeWystapien()
    {
      return 1;
    }
    /// <summary>Zwraca maksimum ilość wystąpień elementu RozporzadzenieID.</summary>
    public static int RozporzadzenieID_MaksymalnaLiczbaWystapien
    {
      get
      {
        return 1;
      }
    }
    /// <summary>Zwraca ilość wystąpień elementu RozporzadzenieID.</summary>
    public int RozporzadzenieID_PodajLiczbeWystapien()
    {
      return DomChildCount(NodeType.Element, "", "RozporzadzenieID");
    }
    /// <summary>Zwraca ilość wystąpień elementu RozporzadzenieID.</summary>
    public int RozporzadzenieID_LiczbaWystapien
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "RozporzadzenieID");
      }
    }
    /// <summary>Sprawdza czy element RozporzadzenieID istnieje.</summary>
    public bool RozporzadzenieID_CzyIstnieje()
    {
      return HasDomChild(NodeType.Element, "", "RozporzadzenieID");
    }
    public XmlIdentyfikator RozporzadzenieID_StworzNowyObiekt()
    {
      return new XmlIdentyfikator();
    }
    /// <summary>
    /// Only RozporzadzenieID elements count toward indeks, even though three other names share this
    /// value type.
    /// </summary>
    public XmlIdentyfikator RozporzadzenieID_Podaj(int indeks)
    {
      return new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "RozporzadzenieID", indeks)));
    }
    public XmlNode RozporzadzenieID_PodajPierwszyWezel()
    {
      return GetDomFirstChild(NodeType.Element, "", "RozporzadzenieID");
    }
    public XmlNode RozporzadzenieID_PodajKolejnyWezel(XmlNode wezel)
    {
      return GetDomNextChild(NodeType.Element, "", "RozporzadzenieID", wezel);
    }
    public XmlIdentyfikator RozporzadzenieID_Podaj(XmlNode wezel)
    {
      if (wezel == null)
        throw new XmlException("Out of range");
      return new XmlIdentyfikator(wezel.InnerText);
    }
    public XmlIdentyfikator RozporzadzenieID_Podaj()
    {
      return RozporzadzenieID_Podaj(0);
    }
    public XmlIdentyfikator RozporzadzenieID
    {
      get
      {
        return RozporzadzenieID_Podaj(0);
      }
    }
    /// <summary>
    /// Removes the RozporzadzenieID at indeks; later ones move down one position.
    /// </summary>
    public void RozporzadzenieID_Usun(int indeks)
    {
      RemoveDomChildAt(NodeType.Element, "", "RozporzadzenieID", indeks);
    }
    public void RozporzadzenieID_Usun()
    {
      RozporzadzenieID_Usun(0);
    }
    /// <summary>
    /// Adds a RozporzadzenieID element only for a value whose IsNull() is false.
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
    /// Replaces the text at indeks with ToString of the value; nothing here checks for a null
    /// value.
    /// </summary>
    public void RozporzadzenieID_Zamien(XmlIdentyfikator nowaWartosc, int indeks)
    {
      ReplaceDomChildAt(NodeType.Element, "", "RozporzadzenieID", indeks, nowaWartosc.ToString());
    }
    /// <summary>Zwraca kolekcję elementów RozporzadzenieID.</summary>
    public RozporzadzenieIDCollection RozporzadzenieID_Kolekcja
    {
      get
      {
        return _RozporzadzenieID_Kolekcja;
      }
    }
    /// <summary>
    /// Atrybut: minimum 1, maximum 1, read as SchemaLong, the same type used by
    /// AtrybutWystepujeWTypieJednostki and AtrybutKategoria.
    /// </summary>
    public static int Atrybut_PodajMinimalnaLiczbeWystapien()
    {
      return 1;
    }
    /// <summary>Zwraca minimum ilość wystąpień elementu Atrybut.</summary>
    public static int Atrybut_MinimalnaLiczbaWystapien
    {
      get
      {
        return 1;
      }
    }
    /// <summary>Zwraca maksimum ilość wystąpień elementu Atrybut.</summary>
    public static int Atrybut_PodajMaksymalnaLiczbeWystapien()
    {
      return 1;
    }
    /// <summary>Zwraca maksimum ilość wystąpień elementu Atrybut.</summary>
    public static int Atrybut_MaksymalnaLiczbaWystapien
    {
      get
      {
        return 1;
      }
    }
    /// <summary>Zwraca ilość wystąpień elementu Atrybut.</summary>
    public int Atrybut_PodajLiczbeWystapien()
    {
      return DomChildCount(NodeType.Element, "", "Atrybut");
    }
    /// <summary>Zwraca ilość wystąpień elementu Atrybut.</summary>
    public int Atrybut_LiczbaWystapien
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "Atrybut");
      }
    }
    /// <summary>Sprawdza czy element Atrybut istnieje.</summary>
    public bool Atrybut_CzyIstnieje()
    {
      return HasDomChild(NodeType.Element, "", "Atrybut");
    }
    public SchemaLong Atrybut_StworzNowyObiekt()
    {
      return new SchemaLong();
    }
    /// <summary>
    /// The text of the indeks-th Atrybut child goes to the SchemaLong constructor, which decides
    /// how non-numeric text is handled.
    /// </summary>
    public SchemaLong Atrybut_Podaj(int indeks)
    {
      return new SchemaLong(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Atrybut", indeks)));
    }
    public XmlNode Atrybut_PodajPierwszyWezel()
    {
      return GetDomFirstChild(NodeType.Element, "", "Atrybut");
    }
    public XmlNode Atrybut_PodajKolejnyWezel(XmlNode wezel)
    {
      return GetDomNextChild(NodeType.Element, "", "Atrybut", wezel);
    }
    /// <summary>
    /// Node-based read of an Atrybut value. The null check comes before InnerText is touched, so a
    /// null node throws the aliased XmlException rather than NullReferenceException.
    /// </summary>
    public SchemaLong Atrybut_Podaj(XmlNode wezel)
    {
      if (wezel == null)
        throw new XmlException("Out of range");
      return new SchemaLong(wezel.InnerText);
    }
    public SchemaLong Atrybut_Podaj()
    {
      return Atrybut_Podaj(0);
    }
    public SchemaLong Atrybut
    {
      get
      {
        return Atrybut_Podaj(0);
      }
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
    /// Appends the number's ToString text unless IsNull() is true.
    /// </summary>
    public void Atrybut_Dodaj(SchemaLong nowaWartosc)
    {
      if (!nowaWartosc.IsNull())
        AppendDomChild(NodeType.Element, "", "Atrybut", nowaWartosc.ToString());
    }
    public void Atrybut_Wstaw(SchemaLong nowaWartosc, int indeks)
    {
      if (!nowaWartosc.IsNull())
        InsertDomChildAt(NodeType.Element, "", "Atrybut", indeks, nowaWartosc.ToString());
    }
    /// <summary>
    /// Overwrites the Atrybut at indeks with ToString of the value, with no IsNull guard.
    /// </summary>
    public void Atrybut_Zamien(SchemaLong nowaWartosc, int indeks)
    {
      ReplaceDomChildAt(NodeType.Element, "", "Atrybut", indeks, nowaWartosc.ToString());
    }
    /// <summary>Zwraca kolekcję elementów Atrybut.</summary>
    public AtrybutCollection Atrybut_Kolekcja
    {
      get
      {
        return _Atrybut_Kolekcja;
      }
    }
    /// <summary>
    /// AtrybutWystepujeWTypieJednostki: minimum 1, maximum 1, SchemaLong values.
    /// </summary>
    public static int AtrybutWystepujeWTypieJednostki_PodajMinimalnaLiczbeWystapien()
    {
      return 1;
    }
    /// <summary>Zwraca minimum ilość wystąpień elementu AtrybutWystepujeWTypieJednostki.</summary>
    public static int AtrybutWystepujeWTypieJednostki_MinimalnaLiczbaWystapien
    {
      get
      {
        return 1;
      }
    }
    /// <summary>Zwraca maksimum ilość wystąpień elementu AtrybutWystepujeWTypieJednostki.</summary>
    public static int AtrybutWystepujeWTypieJednostki_PodajMaksymalnaLiczbeWystapien()
    {
      return 1;
    }
    /// <summary>Zwraca maksimum ilość wystąpień elementu AtrybutWystepujeWTypieJednostki.</summary>
    public static int AtrybutWystepujeWTypieJednostki_MaksymalnaLiczbaWystapien
    {
      get
      {
        return 1;
      }
    }
    /// <summary>Zwraca ilość wystąpień elementu AtrybutWystepujeWTypieJednostki.</summary>
    public int AtrybutWystepujeWTypieJednostki_PodajLiczbeWystapien()
    {
      return DomChildCount(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki");
    }
    /// <summary>Zwraca ilość wystąpień elementu AtrybutWystepujeWTypieJednostki.</summary>
    public int AtrybutWystepujeWTypieJednostki_LiczbaWystapien
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki");
      }
    }
    /// <summary>Sprawdza czy element AtrybutWystepujeWTypieJednostki istnieje.</summary>
    public bool AtrybutWystepujeWTypieJednostki_CzyIstnieje()
    {
      return HasDomChild(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki");
    }
    public SchemaLong AtrybutWystepujeWTypieJednostki_StworzNowyObiekt()
    {
      return new SchemaLong();
    }
    /// <summary>
    /// Looks up only children with this exact long name. A near match such as Atrybut is not
    /// counted toward indeks.
    /// </summary>
    public SchemaLong AtrybutWystepujeWTypieJednostki_Podaj(int indeks)
    {
      return new SchemaLong(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki", indeks)));
    }
    public XmlNode AtrybutWystepujeWTypieJednostki_PodajPierwszyWezel()
    {
      return GetDomFirstChild(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki");
    }
    public XmlNode AtrybutWystepujeWTypieJednostki_PodajKolejnyWezel(XmlNode wezel)
    {
      return GetDomNextChild(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki", wezel);
    }
    public SchemaLong AtrybutWystepujeWTypieJednostki_Podaj(XmlNode wezel)
    {
      if (wezel == null)
        throw new XmlException("Out of range");
      return new SchemaLong(wezel.InnerText);
    }
    public SchemaLong AtrybutWystepujeWTypieJednostki_Podaj()
    {
      return AtrybutWystepujeWTypieJednostki_Podaj(0);
    }
    /// <summary>
    /// Reads index 0 on each get, giving a new SchemaLong built from the current DOM text.
    /// </summary>
    public SchemaLong AtrybutWystepujeWTypieJednostki
    {
      get
      {
        return AtrybutWystepujeWTypieJednostki_Podaj(0);
      }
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
    /// Appends only non-null values, keeping the DOM free of empty AtrybutWystepujeWTypieJednostki
    /// elements.
    /// </summary>
    public void AtrybutWystepujeWTypieJednostki_Dodaj(SchemaLong nowaWartosc)
    {
      if (!nowaWartosc.IsNull())
        AppendDomChild(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki", nowaWartosc.ToString());
    }
    public void AtrybutWystepujeWTypieJednostki_Wstaw(SchemaLong nowaWartosc, int indeks)
    {
      if (!nowaWartosc.IsNull())
        InsertDomChildAt(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki", indeks, nowaWartosc.ToString());
    }
    /// <summary>
    /// Replaces the text at indeks; unlike adding, a null value is not filtered out.
    /// </summary>
    public void AtrybutWystepujeWTypieJednostki_Zamien(SchemaLong nowaWartosc, int indeks)
    {
      ReplaceDomChildAt(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki", indeks, nowaWartosc.ToString());
    }
    /// <summary>Zwraca kolekcję elementów AtrybutWystepujeWTypieJednostki.</summary>
    public AtrybutWystepujeWTypieJednostkiCollection AtrybutWystepujeWTypieJednostki_Kolekcja
    {
      get
      {
        return _AtrybutWystepujeWTypieJednostki_Kolekcja;
      }
    }
    /// <summary>
    /// TypID: minimum 1, maximum 1, XmlIdentyfikator values.
    /// </summary>
    public static int TypID_PodajMinimalnaLiczbeWystapien()
    {
      return 1;
    }
    /// <summary>Zwraca minimum ilość wystąpień elementu TypID.</summary>
    public static int TypID_MinimalnaLiczbaWystapien
    {
      get
      {
        return 1;
      }
    }
    /// <summary>Zwraca maksimum ilość wystąpień elementu TypID.</summary>
    public static int TypID_PodajMaksymalnaLiczbeWystapien()
    {
      return 1;
    }
    /// <summary>Zwraca maksimum ilość wystąpień elementu TypID.</summary>
    public static int TypID_MaksymalnaLiczbaWystapien
    {
      get
      {
        return 1;
      }
    }
    /// <summary>Zwraca ilość wystąpień elementu TypID.</summary>
    public int TypID_PodajLiczbeWystapien()
    {
      return DomChildCount(NodeType.Element, "", "TypID");
    }
    /// <summary>Zwraca ilość wystąpień elementu TypID.</summary>
    public int TypID_LiczbaWystapien
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "TypID");
      }
    }
    /// <summary>Sprawdza czy element TypID istnieje.</summary>
    public bool TypID_CzyIstnieje()
    {
      return HasDomChild(NodeType.Element, "", "TypID");
    }
    public XmlIdentyfikator TypID_StworzNowyObiekt()
    {
      return new XmlIdentyfikator();
    }
    /// <summary>
    /// Returns the indeks-th TypID's value, counting TypID children only.
    /// </summary>
    public XmlIdentyfikator TypID_Podaj(int indeks)
    {
      return new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "TypID", indeks)));
    }
    public XmlNode TypID_PodajPierwszyWezel()
    {
      return GetDomFirstChild(NodeType.Element, "", "TypID");
    }
    public XmlNode TypID_PodajKolejnyWezel(XmlNode wezel)
    {
      return GetDomNextChild(NodeType.Element, "", "TypID", wezel);
    }
    public XmlIdentyfikator TypID_Podaj(XmlNode wezel)
    {
      if (wezel == null)
        throw new XmlException("Out of range");
      return new XmlIdentyfikator(wezel.InnerText);
    }
    public XmlIdentyfikator TypID_Podaj()
    {
      return TypID_Podaj(0);
    }
    /// <summary>
    /// Equivalent to TypID_Podaj() and TypID_Podaj(0), read fresh from the DOM.
    /// </summary>
    public XmlIdentyfikator TypID
    {
      get
      {
        return TypID_Podaj(0);
      }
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
    /// No-op for a value whose IsNull() is true. Otherwise it appends a TypID with the value's
    /// text.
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
    /// Replaces the TypID at indeks with ToString of the value, without the null check done by
    /// TypID_Dodaj.
    /// </summary>
    public void TypID_Zamien(XmlIdentyfikator nowaWartosc, int indeks)
    {
      ReplaceDomChildAt(NodeType.Element, "", "TypID", indeks, nowaWartosc.ToString());
    }
    /// <summary>Zwraca kolekcję elementów TypID.</summary>
    public TypIDCollection TypID_Kolekcja
    {
      get
      {
        return _TypID_Kolekcja;
      }
    }
    /// <summary>
    /// AtrybutKategoria, the last name: minimum 1, maximum 1, SchemaLong values.
    /// </summary>
    public static int AtrybutKategoria_PodajMinimalnaLiczbeWystapien()
    {
      return 1;
    }
    /// <summary>Zwraca minimum ilość wystąpień elementu AtrybutKategoria.</summary>
    public static int AtrybutKategoria_MinimalnaLiczbaWystapien
    {
      get
      {
        return 1;
      }
    }
    /// <summary>Zwraca maksimum ilość wystąpień elementu AtrybutKategoria.</summary>
    public static int AtrybutKategoria_PodajMaksymalnaLiczbeWystapien()
    {
      return 1;
    }
    /// <summary>Zwraca maksimum ilość wystąpień elementu AtrybutKategoria.</summary>
    public static int AtrybutKategoria_MaksymalnaLiczbaWystapien
    {
      get
      {
        return 1;
      }
    }
    /// <summary>Zwraca ilość wystąpień elementu AtrybutKategoria.</summary>
    public int AtrybutKategoria_PodajLiczbeWystapien()
    {
      return DomChildCount(NodeType.Element, "", "AtrybutKategoria");
    }
    /// <summary>Zwraca ilość wystąpień elementu AtrybutKategoria.</summary>
    public int AtrybutKategoria_LiczbaWystapien
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "AtrybutKategoria");
      }
    }
    /// <summary>Sprawdza czy element AtrybutKategoria istnieje.</summary>
    public bool AtrybutKategoria_CzyIstnieje()
    {
      return HasDomChild(NodeType.Element, "", "AtrybutKategoria");
    }
    public SchemaLong AtrybutKategoria_StworzNowyObiekt()
    {
      return new SchemaLong();
    }
    /// <summary>
    /// Reads the indeks-th AtrybutKategoria child through GetDomNodeValue and wraps it in
    /// SchemaLong.
    /// </summary>
    public SchemaLong AtrybutKategoria_Podaj(int indeks)
    {
      return new SchemaLong(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "AtrybutKategoria", indeks)));
    }
    public XmlNode AtrybutKategoria_PodajPierwszyWezel()
    {
      return GetDomFirstChild(NodeType.Element, "", "AtrybutKategoria");
    }
    public XmlNode AtrybutKategoria_PodajKolejnyWezel(XmlNode wezel)
    {
      return GetDomNextChild(NodeType.Element, "", "AtrybutKategoria", wezel);
    }
    /// <summary>
    /// Throws the aliased XmlException for a null node, which is what
    /// AtrybutKategoria_PodajKolejnyWezel returns after the last child.
    /// </summary>
    public SchemaLong AtrybutKategoria_Podaj(XmlNode wezel)
    {
      if (wezel == null)
        throw new XmlException("Out of range");
      return new SchemaLong(wezel.InnerText);
    }
    public SchemaLong AtrybutKategoria_Podaj()
    {
      return AtrybutKategoria_Podaj(0);
    }
    public SchemaLong AtrybutKategoria
    {
      get
      {
        return AtrybutKategoria_Podaj(0);
      }
    }
    /// <summary>
    /// Removes by position among AtrybutKategoria children only.
    /// </summary>
    public void AtrybutKategoria_Usun(int indeks)
    {
      RemoveDomChildAt(NodeType.Element, "", "AtrybutKategoria", indeks);
    }
    public void AtrybutKategoria_Usun()
    {
      AtrybutKategoria_Usun(0);
    }
    /// <summary>
    /// Appends only when IsNull() is false, like every other Dodaj in this class.
    /// </summary>
    public void AtrybutKategoria_Dodaj(SchemaLong nowaWartosc)
    {
      if (!nowaWartosc.IsNull())
        AppendDomChild(NodeType.Element, "", "AtrybutKategoria", nowaWartosc.ToString());
    }
    public void AtrybutKategoria_Wstaw(SchemaLong nowaWartosc, int indeks)
    {
      if (!nowaWartosc.IsNull())
        InsertDomChildAt(NodeType.Element, "", "AtrybutKategoria", indeks, nowaWartosc.ToString());
    }
    /// <summary>
    /// Writes without an IsNull check, matching the other Zamien methods.
    /// </summary>
    public void AtrybutKategoria_Zamien(SchemaLong nowaWartosc, int indeks)
    {
      ReplaceDomChildAt(NodeType.Element, "", "AtrybutKategoria", indeks, nowaWartosc.ToString());
    }
    /// <summary>Zwraca kolekcję elementów AtrybutKategoria.</summary>
    public AtrybutKategoriaCollection AtrybutKategoria_Kolekcja
    {
      get
      {
        // Collection wired to this instance in UstawWlascicielaKolekcji and enumerated through
        // AtrybutKategoriaEnumerator.
        return _AtrybutKategoria_Kolekcja;
      }
    }

        /// <summary>
        /// Called at the end of every constructor to store this instance in each collection. Once
        /// set, a collection's enumerators always read from this wrapper. A new collection field
        /// must be added here too, or enumerating it throws NullReferenceException.
        /// </summary>
        private void UstawWlascicielaKolekcji()
        {
            // Assigning through the write-only Wlasciciel setter is the only way a collection
            // learns its owner. None of them can read the owner back out.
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
            _AtrybutKategoria_Kolekcja.Wlasciciel = this;
        }


        /// <summary>
        /// Lightweight view over the owner's ID children with no storage of its own. Each
        /// GetEnumerator call builds a new IDEnumerator over the owner, so two foreach loops over
        /// the same collection do not share a position.
        /// </summary>
        public class IDCollection : System.Collections.IEnumerable
        {
            /// <summary>
            /// Null until the owning XmlParagraf constructor assigns it. Every enumerator created
            /// before that would get a null owner.
            /// </summary>
            private XmlParagraf _wlasciciel;

            /// <summary>
            /// Write-only property, so outside code can reattach a collection to another
            /// XmlParagraf but cannot read which one it belongs to.
            /// </summary>
            public XmlParagraf Wlasciciel
            {
                set
                {
                    _wlasciciel = value;
                }
            }
            /// <summary>
            /// Typed entry point that returns the concrete enumerator, whose Aktualny gives an
            /// XmlIdentyfikator without a cast.
            /// </summary>
            public IDEnumerator PodajEnumerator()
            {
                return new IDEnumerator(_wlasciciel);
            }
            /// <summary>
            /// Satisfies IEnumerable so foreach works. Items then arrive as object through Current
            /// and must be cast to XmlIdentyfikator.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return PodajEnumerator();
            }
        }

        /// <summary>
        /// Index-based enumerator that keeps no list. It asks the owner for the ID count on each
        /// MoveNext and for the value when Current is read.
        /// </summary>
        public class IDEnumerator : System.Collections.IEnumerator
        {
            /// <summary>
            /// Position among ID children; -1 means before the first element.
            /// </summary>
            private int _indeks;
            private readonly XmlParagraf _wlasciciel;

            public IDEnumerator(XmlParagraf wlasciciel)
            {
                _wlasciciel = wlasciciel;
                // Starting at -1 means the first MoveNext moves to index 0, the convention
                // IEnumerator expects.
                _indeks = -1;
            }

            /// <summary>
            /// Rewinds to before the first element; the next MoveNext re-reads the owner's current
            /// count.
            /// </summary>
            public void Reset()
            {
                _indeks = -1;
            }

            /// <summary>
            /// Increments first, then compares with the live count. With one ID child: the first
            /// call gives 0 &lt; 1, true, and the second gives 1 &lt; 1, false. If an ID is removed
            /// mid-loop, the count drops at once; with two IDs, removing index 0 after the first
            /// step makes the next check 1 &lt; 1, so the other element is skipped.
            /// </summary>
            public bool MoveNext()
            {
                _indeks++;
                return _indeks < _wlasciciel.ID_LiczbaWystapien;
            }

            /// <summary>
            /// Builds a new value on every read via ID_Podaj(_indeks). Reading it twice gives two
            /// objects with the same text.
            /// </summary>
            public XmlIdentyfikator Aktualny
            {
                get
                {
                    return _wlasciciel.ID_Podaj(_indeks);
                }
            }

            /// <summary>
            /// Non-generic IEnumerator view of Aktualny, boxing nothing since XmlIdentyfikator is
            /// returned as an object reference.
            /// </summary>
            public object Current
            {
                get
                {
                    return Aktualny;
                }
            }
        }

        /// <summary>
        /// Same design as IDCollection but bound to ConstID children. It holds only the owner
        /// reference set by the constructors.
        /// </summary>
        public class ConstIDCollection : System.Collections.IEnumerable
        {
            private XmlParagraf _wlasciciel;

            public XmlParagraf Wlasciciel
            {
                set
                {
                    _wlasciciel = value;
                }
            }
            public ConstIDEnumerator PodajEnumerator()
            {
                return new ConstIDEnumerator(_wlasciciel);
            }
            public System.Collections.IEnumerator GetEnumerator()
            {
                return PodajEnumerator();
            }
        }

        /// <summary>
        /// Live index cursor over ConstID children, starting at -1.
        /// </summary>
        public class ConstIDEnumerator : System.Collections.IEnumerator
        {
            private int _indeks;
            private readonly XmlParagraf _wlasciciel;

            public ConstIDEnumerator(XmlParagraf wlasciciel)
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
                // Re-reads ConstID_LiczbaWystapien on each step, so removals during a loop shorten
                // the iteration.
                return _indeks < _wlasciciel.ConstID_LiczbaWystapien;
            }

            public XmlIdentyfikator Aktualny
            {
                get
                {
                    return _wlasciciel.ConstID_Podaj(_indeks);
                }
            }

            public object Current
            {
                get
                {
                    return Aktualny;
                }
            }
        }

        /// <summary>
        /// Enumerable view of Symbol children, wired to its owner in UstawWlascicielaKolekcji.
        /// </summary>
        public class SymbolCollection : System.Collections.IEnumerable
        {
            private XmlParagraf _wlasciciel;

            public XmlParagraf Wlasciciel
            {
                set
                {
                    _wlasciciel = value;
                }
            }
            public SymbolEnumerator PodajEnumerator()
            {
                return new SymbolEnumerator(_wlasciciel);
            }
            public System.Collections.IEnumerator GetEnumerator()
            {
                return PodajEnumerator();
            }
        }

        /// <summary>
        /// Cursor over Symbol children that yields XmlSymbolParagrafu through Aktualny.
        /// </summary>
        public class SymbolEnumerator : System.Collections.IEnumerator
        {
            private int _indeks;
            private readonly XmlParagraf _wlasciciel;

            public SymbolEnumerator(XmlParagraf wlasciciel)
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
                return _indeks < _wlasciciel.Symbol_LiczbaWystapien;
            }

            /// <summary>
            /// Each read calls Symbol_Podaj with the current index, so the value reflects the DOM
            /// at that moment.
            /// </summary>
            public XmlSymbolParagrafu Aktualny
            {
                get
                {
                    return _wlasciciel.Symbol_Podaj(_indeks);
                }
            }

            public object Current
            {
                get
                {
                    return Aktualny;
                }
            }
        }

        /// <summary>
        /// Enumerable view of Tekst children with no copy of their values.
        /// </summary>
        public class TekstCollection : System.Collections.IEnumerable
        {
            private XmlParagraf _wlasciciel;

            public XmlParagraf Wlasciciel
            {
                set
                {
                    _wlasciciel = value;
                }
            }
            public TekstEnumerator PodajEnumerator()
            {
                return new TekstEnumerator(_wlasciciel);
            }
            public System.Collections.IEnumerator GetEnumerator()
            {
                return PodajEnumerator();
            }
        }

        public class TekstEnumerator : System.Collections.IEnumerator
        {
            private int _indeks;
            private readonly XmlParagraf _wlasciciel;

            public TekstEnumerator(XmlParagraf wlasciciel)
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
                // With one Tekst present, the loop runs once: 0 < 1, then 1 < 1.
                return _indeks < _wlasciciel.Tekst_LiczbaWystapien;
            }

            public XmlTekst Aktualny
            {
                get
                {
                    return _wlasciciel.Tekst_Podaj(_indeks);
                }
            }

            public object Current
            {
                get
                {
                    return Aktualny;
                }
            }
        }

        /// <summary>
        /// View of the optional Uwagi children; enumerating it on an element without Uwagi yields
        /// nothing.
        /// </summary>
        public class UwagiCollection : System.Collections.IEnumerable
        {
            private XmlParagraf _wlasciciel;

            public XmlParagraf Wlasciciel
            {
                set
                {
                    _wlasciciel = value;
                }
            }
            public UwagiEnumerator PodajEnumerator()
            {
                return new UwagiEnumerator(_wlasciciel);
            }
            public System.Collections.IEnumerator GetEnumerator()
            {
                return PodajEnumerator();
            }
        }

        public class UwagiEnumerator : System.Collections.IEnumerator
        {
            private int _indeks;
            private readonly XmlParagraf _wlasciciel;

            public UwagiEnumerator(XmlParagraf wlasciciel)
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
                // Compares against Uwagi_LiczbaWystapien, which is 0 when no note exists, so the
                // loop body never runs.
                return _indeks < _wlasciciel.Uwagi_LiczbaWystapien;
            }

            public SchemaString Aktualny
            {
                get
                {
                    return _wlasciciel.Uwagi_Podaj(_indeks);
                }
            }

            public object Current
            {
                get
                {
                    return Aktualny;
                }
            }
        }

        /// <summary>
        /// Enumerable view of Wersja children that yields SchemaInt values.
        /// </summary>
        public class WersjaCollection : System.Collections.IEnumerable
        {
            private XmlParagraf _wlasciciel;

            public XmlParagraf Wlasciciel
            {
                set
                {
                    _wlasciciel = value;
                }
            }
            public WersjaEnumerator PodajEnumerator()
            {
                return new WersjaEnumerator(_wlasciciel);
            }
            public System.Collections.IEnumerator GetEnumerator()
            {
                return PodajEnumerator();
            }
        }

        public class WersjaEnumerator : System.Collections.IEnumerator
        {
            private int _indeks;
            private readonly XmlParagraf _wlasciciel;

            public WersjaEnumerator(XmlParagraf wlasciciel)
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
                return _indeks < _wlasciciel.Wersja_LiczbaWystapien;
            }

            /// <summary>
            /// Converts the current Wersja text through SchemaInt each time it is read.
            /// </summary>
            public SchemaInt Aktualny
            {
                get
                {
                    return _wlasciciel.Wersja_Podaj(_indeks);
                }
            }

            public object Current
            {
                get
                {
                    return Aktualny;
                }
            }
        }

        /// <summary>
        /// Enumerable view of DataOd children, returned as SchemaString.
        /// </summary>
        public class DataOdCollection : System.Collections.IEnumerable
        {
            private XmlParagraf _wlasciciel;

            public XmlParagraf Wlasciciel
            {
                set
                {
                    _wlasciciel = value;
                }
            }
            public DataOdEnumerator PodajEnumerator()
            {
                return new DataOdEnumerator(_wlasciciel);
            }
            public System.Collections.IEnumerator GetEnumerator()
            {
                return PodajEnumerator();
            }
        }

        public class DataOdEnumerator : System.Collections.IEnumerator
        {
            private int _indeks;
            private readonly XmlParagraf _wlasciciel;

            public DataOdEnumerator(XmlParagraf wlasciciel)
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
                // Stops once the index reaches the live DataOd count, normally after one item
                // given the maximum of 1.
                return _indeks < _wlasciciel.DataOd_LiczbaWystapien;
            }

            public SchemaString Aktualny
            {
                get
                {
                    return _wlasciciel.DataOd_Podaj(_indeks);
                }
            }

            public object Current
            {
                get
                {
                    return Aktualny;
                }
            }
        }

        /// <summary>
        /// Enumerable view of the optional DataDo children.
        /// </summary>
        public class DataDoCollection : System.Collections.IEnumerable
        {
            private XmlParagraf _wlasciciel;

            public XmlParagraf Wlasciciel
            {
                set
                {
                    _wlasciciel = value;
                }
            }
            public DataDoEnumerator PodajEnumerator()
            {
                return new DataDoEnumerator(_wlasciciel);
            }
            public System.Collections.IEnumerator GetEnumerator()
            {
                return PodajEnumerator();
            }
        }

        public class DataDoEnumerator : System.Collections.IEnumerator
        {
            private int _indeks;
            private readonly XmlParagraf _wlasciciel;

            public DataDoEnumerator(XmlParagraf wlasciciel)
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
                // With no DataDo present, the first call checks 0 < 0 and ends the enumeration
                // immediately.
                return _indeks < _wlasciciel.DataDo_LiczbaWystapien;
            }

            public SchemaString Aktualny
            {
                get
                {
                    return _wlasciciel.DataDo_Podaj(_indeks);
                }
            }

            public object Current
            {
                get
                {
                    return Aktualny;
                }
            }
        }

        /// <summary>
        /// Enumerable view of RozporzadzenieID children, yielding XmlIdentyfikator.
        /// </summary>
        public class RozporzadzenieIDCollection : System.Collections.IEnumerable
        {
            private XmlParagraf _wlasciciel;

            public XmlParagraf Wlasciciel
            {
                set
                {
                    _wlasciciel = value;
                }
            }
            public RozporzadzenieIDEnumerator PodajEnumerator()
            {
                return new RozporzadzenieIDEnumerator(_wlasciciel);
            }
            public System.Collections.IEnumerator GetEnumerator()
            {
                return PodajEnumerator();
            }
        }

        public class RozporzadzenieIDEnumerator : System.Collections.IEnumerator
        {
            private int _indeks;
            private readonly XmlParagraf _wlasciciel;

            public RozporzadzenieIDEnumerator(XmlParagraf wlasciciel)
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
                // The bound is RozporzadzenieID_LiczbaWystapien, not the count of any other
                // identifier element.
                return _indeks < _wlasciciel.RozporzadzenieID_LiczbaWystapien;
            }

            public XmlIdentyfikator Aktualny
            {
                get
                {
                    return _wlasciciel.RozporzadzenieID_Podaj(_indeks);
                }
            }

            public object Current
            {
                get
                {
                    return Aktualny;
                }
            }
        }

        /// <summary>
        /// Enumerable view of Atrybut children, yielding SchemaLong.
        /// </summary>
        public class AtrybutCollection : System.Collections.IEnumerable
        {
            private XmlParagraf _wlasciciel;

            public XmlParagraf Wlasciciel
            {
                set
                {
                    _wlasciciel = value;
                }
            }
            public AtrybutEnumerator PodajEnumerator()
            {
                return new AtrybutEnumerator(_wlasciciel);
            }
            public System.Collections.IEnumerator GetEnumerator()
            {
                return PodajEnumerator();
            }
        }

        public class AtrybutEnumerator : System.Collections.IEnumerator
        {
            private int _indeks;
            private readonly XmlParagraf _wlasciciel;

            public AtrybutEnumerator(XmlParagraf wlasciciel)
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
                return _indeks < _wlasciciel.Atrybut_LiczbaWystapien;
            }

            /// <summary>
            /// Each read converts the current Atrybut text through the SchemaLong constructor.
            /// </summary>
            public SchemaLong Aktualny
            {
                get
                {
                    return _wlasciciel.Atrybut_Podaj(_indeks);
                }
            }

            public object Current
            {
                get
                {
                    return Aktualny;
                }
            }
        }

        /// <summary>
        /// Enumerable view of AtrybutWystepujeWTypieJednostki children.
        /// </summary>
        public class AtrybutWystepujeWTypieJednostkiCollection : System.Collections.IEnumerable
        {
            private XmlParagraf _wlasciciel;

            public XmlParagraf Wlasciciel
            {
                set
                {
                    _wlasciciel = value;
                }
            }
            public AtrybutWystepujeWTypieJednostkiEnumerator PodajEnumerator()
            {
                return new AtrybutWystepujeWTypieJednostkiEnumerator(_wlasciciel);
            }
            public System.Collections.IEnumerator GetEnumerator()
            {
                return PodajEnumerator();
            }
        }

        /// <summary>
        /// Live cursor that counts only children with this exact element name.
        /// </summary>
        public class AtrybutWystepujeWTypieJednostkiEnumerator : System.Collections.IEnumerator
        {
            private int _indeks;
            private readonly XmlParagraf _wlasciciel;

            public AtrybutWystepujeWTypieJednostkiEnumerator(XmlParagraf wlasciciel)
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
                return _indeks < _wlasciciel.AtrybutWystepujeWTypieJednostki_LiczbaWystapien;
            }

            public SchemaLong Aktualny
            {
                get
                {
                    return _wlasciciel.AtrybutWystepujeWTypieJednostki_Podaj(_indeks);
                }
            }

            public object Current
            {
                get
                {
                    return Aktualny;
                }
            }
        }

        /// <summary>
        /// Enumerable view of TypID children, yielding XmlIdentyfikator.
        /// </summary>
        public class TypIDCollection : System.Collections.IEnumerable
        {
            private XmlParagraf _wlasciciel;

            public XmlParagraf Wlasciciel
            {
                set
                {
                    _wlasciciel = value;
                }
            }
            public TypIDEnumerator PodajEnumerator()
            {
                return new TypIDEnumerator(_wlasciciel);
            }
            public System.Collections.IEnumerator GetEnumerator()
            {
                return PodajEnumerator();
            }
        }

        public class TypIDEnumerator : System.Collections.IEnumerator
        {
            private int _indeks;
            private readonly XmlParagraf _wlasciciel;

            public TypIDEnumerator(XmlParagraf wlasciciel)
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
                return _indeks < _wlasciciel.TypID_LiczbaWystapien;
            }

            public XmlIdentyfikator Aktualny
            {
                get
                {
                    // Delegates to TypID_Podaj, so reading Current after MoveNext has returned
                    // false asks for an index equal to the count.
                    return _wlasciciel.TypID_Podaj(_indeks);
                }
            }

            public object Current
            {
                get
                {
                    return Aktualny;
                }
            }
        }

        /// <summary>
        /// Enumerable view of AtrybutKategoria children, the last of the thirteen collections.
        /// </summary>
        public class AtrybutKategoriaCollection : System.Collections.IEnumerable
        {
            private XmlParagraf _wlasciciel;

            public XmlParagraf Wlasciciel
            {
                set
                {
                    _wlasciciel = value;
                }
            }
            public AtrybutKategoriaEnumerator PodajEnumerator()
            {
                return new AtrybutKategoriaEnumerator(_wlasciciel);
            }
            public System.Collections.IEnumerator GetEnumerator()
            {
                return PodajEnumerator();
            }
        }

        /// <summary>
        /// Cursor over AtrybutKategoria children that starts before the first element.
        /// </summary>
        public class AtrybutKategoriaEnumerator : System.Collections.IEnumerator
        {
            private int _indeks;
            private readonly XmlParagraf _wlasciciel;

            public AtrybutKategoriaEnumerator(XmlParagraf wlasciciel)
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
                // Counts AtrybutKategoria children afresh on each step; it ends after one item
                // when the element holds the single child its maximum allows.
                return _indeks < _wlasciciel.AtrybutKategoria_LiczbaWystapien;
            }

            public SchemaLong Aktualny
            {
                get
                {
                    return _wlasciciel.AtrybutKategoria_Podaj(_indeks);
                }
            }

            /// <summary>
            /// Object-typed access required by IEnumerator; a foreach over the collection gets
            /// SchemaLong values through this property.
            /// </summary>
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
