/*
 * Wraps one XML element and gives typed read and write access to its eleven kinds of child
 * element. ID, ConstID and RozporzadzenieID are XmlIdentyfikator, Symbol is XmlSymbolDzialu and
 * Tekst is XmlTekst. Uwagi, DataOd and DataDo are SchemaString, Wersja is SchemaInt, and Atrybut
 * and AtrybutWystepujeWTypieJednostki are SchemaLong. Every accessor goes straight to the DOM
 * through inherited Node helpers, keyed by element name, so nothing is cached and each read builds
 * a new value object from node text. Each kind also has a collection and enumerator pair that
 * walks children by index through those same methods; the constructors link these collections back
 * to the wrapper.
 */
using System;
using System.Collections;
using Model.Common.Altova;

namespace Model.Administracja.Xml.PaczkaSlownikowKlasyfikacjiBudzetowej
{
  #region Klasy wêz³ów XML...
  /// <summary>
  /// The class keeps no element data of its own: its only state is the eleven collection fields,
  /// and every read and write goes through the inherited DOM helpers. Each kind's occurrence bounds
  /// are static constants. The add, insert and replace methods below never consult them, so keeping
  /// a document within those bounds is left to the caller.
  /// </summary>
  public class XmlDzia_ : Node
  {
    /// <summary>
    /// One collection per child kind, created along with the wrapper and never replaced, since the
    /// fields are readonly. Each starts with no owner until the constructor calls
    /// UstawWlascicielaKolekcji. An enumerator taken from a collection without an owner holds a
    /// null wrapper and throws NullReferenceException on its first MoveNext.
    /// </summary>
    private readonly IDCollection _ID_Kolekcja = new IDCollection() ;
    private readonly ConstIDCollection _ConstID_Kolekcja = new ConstIDCollection() ;
    private readonly SymbolCollection _Symbol_Kolekcja = new SymbolCollection() ;
    private readonly TekstCollection _Tekst_Kolekcja = new TekstCollection() ;
    private readonly UwagiCollection _Uwagi_Kolekcja = new UwagiCollection() ;
    private readonly WersjaCollection _Wersja_Kolekcja = new WersjaCollection() ;
    private readonly DataOdCollection _DataOd_Kolekcja = new DataOdCollection() ;
    private readonly DataDoCollection _DataDo_Kolekcja = new DataDoCollection() ;
    private readonly RozporzadzenieIDCollection _RozporzadzenieID_Kolekcja = new RozporzadzenieIDCollection() ;
    private readonly AtrybutCollection _Atrybut_Kolekcja = new AtrybutCollection() ;
    private readonly AtrybutWystepujeWTypieJednostkiCollection _AtrybutWystepujeWTypieJednostki_Kolekcja = new AtrybutWystepujeWTypieJednostkiCollection() ;

    #region Konstruktor...
    /// <summary>
    /// Wraps a whole document. Every constructor runs its base constructor and then links the
    /// collections. Any new overload must also call UstawWlascicielaKolekcji, or every _Kolekcja
    /// enumerator it hands out will have a null owner.
    /// </summary>
    public XmlDzia_(System.Xml.XmlDocument dokument) : base(dokument)
    { UstawWlascicielaKolekcji() ; }
    /// <summary>
    /// Wraps an existing DOM node and, like the other overloads, links the collections once the
    /// base has finished.
    /// </summary>
    public XmlDzia_(System.Xml.XmlNode wezel) : base(wezel)
    { UstawWlascicielaKolekcji() ; }
    /// <summary>
    /// Builds from another Node wrapper; the base constructor decides what the two share, and this
    /// overload only adds the owner linking.
    /// </summary>
    public XmlDzia_(Node wezel) : base(wezel)
    { UstawWlascicielaKolekcji() ; }
    /// <summary>
    /// Passes the document, namespace URI, prefix and element name to the base, which creates the
    /// element; the eleven collections are linked afterwards, as in the other overloads.
    /// </summary>
    public XmlDzia_(Document dokument, String namespaceURI, String prefix, String nazwa) : base(dokument, namespaceURI, prefix, nazwa)
    { UstawWlascicielaKolekcji() ; }
    #endregion

    #region Zwiniêcia elementów dokumentu schematu...
    /// <summary>
    /// Asks the base whether the element has any child at all. The call takes no element name, so
    /// unlike the _CzyIstnieje methods it is not limited to one of the eleven kinds.
    /// </summary>
    public bool CzyPosiadaWezlyPodrzedne()
    {
      return HasAnyDomChild() ;
    }
    #endregion

    // AdjustPrefix
    public override void AdjustPrefix()
    {
      // Visits the children kind by kind, in a fixed order: ID, ConstID, Symbol, Tekst, Uwagi,
      // Wersja, DataOd, DataDo, RozporzadzenieID, Atrybut, AtrybutWystepujeWTypieJednostki. Every
      // matching child is passed to InternalAdjustPrefix with true. Each loop gets its next node
      // from the one just handled, so a kind with no children is skipped as soon as
      // GetDomFirstChild returns null.
      for (System.Xml.XmlNode node = GetDomFirstChild(NodeType.Element, "", "ID"); node != null; node = GetDomNextChild(NodeType.Element, "", "ID", node))
      {
        InternalAdjustPrefix(node, true);
      }


      for (System.Xml.XmlNode node = GetDomFirstChild(NodeType.Element, "", "ConstID"); node != null; node = GetDomNextChild(NodeType.Element, "", "ConstID", node))
      {
        InternalAdjustPrefix(node, true);
      }


      for (System.Xml.XmlNode node = GetDomFirstChild(NodeType.Element, "", "Symbol"); node != null; node = GetDomNextChild(NodeType.Element, "", "Symbol", node))
      {
        InternalAdjustPrefix(node, true);
      }


      for (System.Xml.XmlNode node = GetDomFirstChild(NodeType.Element, "", "Tekst"); node != null; node = GetDomNextChild(NodeType.Element, "", "Tekst", node))
      {
        InternalAdjustPrefix(node, true);
      }


      for (System.Xml.XmlNode node = GetDomFirstChild(NodeType.Element, "", "Uwagi"); node != null; node = GetDomNextChild(NodeType.Element, "", "Uwagi", node))
      {
        InternalAdjustPrefix(node, true);
      }


      for (System.Xml.XmlNode node = GetDomFirstChild(NodeType.Element, "", "Wersja"); node != null; node = GetDomNextChild(NodeType.Element, "", "Wersja", node))
      {
        InternalAdjustPrefix(node, true);
      }


      for (System.Xml.XmlNode node = GetDomFirstChild(NodeType.Element, "", "DataOd"); node != null; node = GetDomNextChild(NodeType.Element, "", "DataOd", node))
      {
        InternalAdjustPrefix(node, true);
      }


      for (System.Xml.XmlNode node = GetDomFirstChild(NodeType.Element, "", "DataDo"); node != null; node = GetDomNextChild(NodeType.Element, "", "DataDo", node))
      {
        InternalAdjustPrefix(node, true);
      }


      for (System.Xml.XmlNode node = GetDomFirstChild(NodeType.Element, "", "RozporzadzenieID"); node != null; node = GetDomNextChild(NodeType.Element, "", "RozporzadzenieID", node))
      {
        InternalAdjustPrefix(node, true);
      }


      for (System.Xml.XmlNode node = GetDomFirstChild(NodeType.Element, "", "Atrybut"); node != null; node = GetDomNextChild(NodeType.Element, "", "Atrybut", node))
      {
        InternalAdjustPrefix(node, true);
      }


      // Every child kind needs its own loop here. A kind added to the class without a loop is left
      // out of this prefix pass, while the other ten are still visited.
      for (System.Xml.XmlNode node = GetDomFirstChild(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki"); node != null; node = GetDomNextChild(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki", node))
      {
        InternalAdjustPrefix(node, true);
      }


    }

    #region Metody dla wêz³a pochodz¹cego ze schematu XMLSchema...
    #region Metody dla elementu: ID (ElementXmlIdentyfikator)...
    /// <summary>
    /// Each bound is given twice, as a static method and as a static property, and both return the
    /// same constant, so a schema change must update the pair. For ID the minimum and maximum are
    /// both 1: exactly one ID child is expected, though nothing in this class enforces it.
    /// </summary>
    public static int ID_PodajMinimalnaLiczbeWystapien()
    {
      return 1 ;
    }

    public static int ID_MinimalnaLiczbaWystapien
    {
      get
      {
        return 1 ;
      }
    }

    /// <summary>
    /// The maximum is 1, yet ID_Dodaj and ID_Wstaw never compare against it, so a second ID element
    /// can still be written into the DOM.
    /// </summary>
    public static int ID_PodajMaksymalnaLiczbeWystapien()
    {
      return 1 ;
    }

    public static int ID_MaksymalnaLiczbaWystapien
    {
      get
      {
        return 1 ;
      }
    }


    /// <summary>
    /// Counts the ID children by asking the DOM on every call, so the result always reflects the
    /// current document. The method and the property below run the same query, and
    /// IDEnumerator.MoveNext uses the property to find where iteration ends.
    /// </summary>
    public int ID_PodajLiczbeWystapien()
    {
      return DomChildCount(NodeType.Element, "", "ID") ;
    }

    public int ID_LiczbaWystapien
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "ID") ;
      }
    }

    /// <summary>
    /// Gives the same answer as testing ID_LiczbaWystapien against zero, asked through a separate
    /// base helper that takes the element name.
    /// </summary>
    public bool ID_CzyIstnieje()
    {
      return HasDomChild(NodeType.Element, "", "ID") ;
    }

    /// <summary>
    /// Returns a new default XmlIdentyfikator without any DOM call. The object is not part of the
    /// document until it is passed to ID_Dodaj or ID_Wstaw.
    /// </summary>
    public XmlIdentyfikator ID_StworzNowyObiekt()
    {
      return new XmlIdentyfikator() ;
    }

    /// <summary>
    /// Reads by zero-based position. GetDomChildAt selects the ID child at indeks, GetDomNodeValue
    /// takes its text, and a new XmlIdentyfikator is built from that string. Valid indexes run from
    /// 0 to ID_LiczbaWystapien minus 1, the same range the enumerator steps through. The result
    /// holds only the copied text, so changing it leaves the DOM alone; use ID_Zamien to write a
    /// value back.
    /// </summary>
    public XmlIdentyfikator ID_Podaj(int indeks)
    {
      return new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "ID", indeks))) ;
    }

    /// <summary>
    /// With the next method this forms a walk over nodes instead of indexes. Start with
    /// ID_PodajPierwszyWezel, then pass each node back to ID_PodajKolejnyWezel until it returns
    /// null, as the loops in AdjustPrefix do.
    /// </summary>
    public System.Xml.XmlNode ID_PodajPierwszyWezel()
    {
      return GetDomFirstChild(NodeType.Element, "", "ID") ;
    }

    public System.Xml.XmlNode ID_PodajKolejnyWezel(System.Xml.XmlNode wezel)
    {
      return GetDomNextChild(NodeType.Element, "", "ID", wezel) ;
    }

    /// <summary>
    /// Reads a node that the first/next walk has already found, taking its InnerText directly
    /// instead of going through GetDomNodeValue. A null node, which the walk returns after the last
    /// child, raises XmlException with the message Out of range rather than a
    /// NullReferenceException.
    /// </summary>
    public XmlIdentyfikator ID_Podaj(System.Xml.XmlNode wezel)
    {
      if (wezel == null)
        throw new XmlException("Out of range") ;
      return new XmlIdentyfikator(wezel.InnerText) ;
    }

    /// <summary>
    /// Shorthand for the first ID child at index 0; the ID property below performs the same read.
    /// </summary>
    public XmlIdentyfikator ID_Podaj()
    {
      return ID_Podaj(0) ;
    }

    public XmlIdentyfikator ID
    {
      get
      {
        return ID_Podaj(0) ;
      }
    }

    /// <summary>
    /// Deletes the ID child at the same zero-based position that ID_Podaj(int) reads.
    /// </summary>
    public void ID_Usun(int indeks)
    {
      RemoveDomChildAt(NodeType.Element, "", "ID", indeks) ;
    }

    /// <summary>
    /// Removes the first ID child, index 0; the required single ID is removed in the same way,
    /// without a bounds check.
    /// </summary>
    public void ID_Usun()
    {
      ID_Usun(0) ;
    }

    /// <summary>
    /// Appends a new ID element holding nowaWartosc.ToString(), but only when IsNull reports false.
    /// A value that IsNull reports as null is skipped silently: no exception is thrown and no
    /// element is added. nowaWartosc itself must not be a null reference, because IsNull is called
    /// on it.
    /// </summary>
    public void ID_Dodaj(XmlIdentyfikator nowaWartosc)
    {
      if (! nowaWartosc.IsNull())
        AppendDomChild(NodeType.Element, "", "ID", nowaWartosc.ToString()) ;
    }

    /// <summary>
    /// Uses the same IsNull skip as ID_Dodaj, but places the new element at indeks among the ID
    /// children instead of at the end.
    /// </summary>
    public void ID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks)
    {
      if (! nowaWartosc.IsNull())
        InsertDomChildAt(NodeType.Element, "", "ID", indeks, nowaWartosc.ToString()) ;
    }

    /// <summary>
    /// Overwrites the ID child at indeks with nowaWartosc.ToString(). Unlike ID_Dodaj and ID_Wstaw
    /// there is no IsNull check here, so the value's text is written whatever it holds.
    /// </summary>
    public void ID_Zamien(XmlIdentyfikator nowaWartosc, int indeks)
    {
      ReplaceDomChildAt(NodeType.Element, "", "ID", indeks, nowaWartosc.ToString()) ;
    }

    /// <summary>
    /// Returns the readonly collection so it can be used in foreach. Each foreach receives a fresh
    /// IDEnumerator, so two loops over the same collection keep separate positions.
    /// </summary>
    public IDCollection ID_Kolekcja
    {
      get
      {
        return _ID_Kolekcja ;
      }
    }
    #endregion
    #region Metody dla elementu: ConstID (ElementXmlIdentyfikator)...
    /// <summary>
    /// ConstID works exactly like ID: bounds of 1 to 1 and XmlIdentyfikator values, with only the
    /// element name different.
    /// </summary>
    public static int ConstID_PodajMinimalnaLiczbeWystapien()
    {
      return 1 ;
    }

    public static int ConstID_MinimalnaLiczbaWystapien
    {
      get
      {
        return 1 ;
      }
    }

    public static int ConstID_PodajMaksymalnaLiczbeWystapien()
    {
      return 1 ;
    }

    public static int ConstID_MaksymalnaLiczbaWystapien
    {
      get
      {
        return 1 ;
      }
    }


    public int ConstID_PodajLiczbeWystapien()
    {
      return DomChildCount(NodeType.Element, "", "ConstID") ;
    }

    public int ConstID_LiczbaWystapien
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "ConstID") ;
      }
    }

    public bool ConstID_CzyIstnieje()
    {
      return HasDomChild(NodeType.Element, "", "ConstID") ;
    }

    public XmlIdentyfikator ConstID_StworzNowyObiekt()
    {
      return new XmlIdentyfikator() ;
    }

    /// <summary>
    /// Builds a new XmlIdentyfikator from the text of the ConstID child at indeks; valid indexes
    /// run from 0 to ConstID_LiczbaWystapien minus 1.
    /// </summary>
    public XmlIdentyfikator ConstID_Podaj(int indeks)
    {
      return new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "ConstID", indeks))) ;
    }

    public System.Xml.XmlNode ConstID_PodajPierwszyWezel()
    {
      return GetDomFirstChild(NodeType.Element, "", "ConstID") ;
    }

    public System.Xml.XmlNode ConstID_PodajKolejnyWezel(System.Xml.XmlNode wezel)
    {
      return GetDomNextChild(NodeType.Element, "", "ConstID", wezel) ;
    }

    /// <summary>
    /// A null node, such as the one the walk returns after the last ConstID child, raises
    /// XmlException instead of being read.
    /// </summary>
    public XmlIdentyfikator ConstID_Podaj(System.Xml.XmlNode wezel)
    {
      if (wezel == null)
        throw new XmlException("Out of range") ;
      return new XmlIdentyfikator(wezel.InnerText) ;
    }

    public XmlIdentyfikator ConstID_Podaj()
    {
      return ConstID_Podaj(0) ;
    }

    public XmlIdentyfikator ConstID
    {
      get
      {
        return ConstID_Podaj(0) ;
      }
    }

    public void ConstID_Usun(int indeks)
    {
      RemoveDomChildAt(NodeType.Element, "", "ConstID", indeks) ;
    }

    public void ConstID_Usun()
    {
      ConstID_Usun(0) ;
    }

    /// <summary>
    /// Skips values that IsNull reports as null, as in the ID section; ConstID_Zamien below has no
    /// such check.
    /// </summary>
    public void ConstID_Dodaj(XmlIdentyfikator nowaWartosc)
    {
      if (! nowaWartosc.IsNull())
        AppendDomChild(NodeType.Element, "", "ConstID", nowaWartosc.ToString()) ;
    }

    public void ConstID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks)
    {
      if (! nowaWartosc.IsNull())
        InsertDomChildAt(NodeType.Element, "", "ConstID", indeks, nowaWartosc.ToString()) ;
    }

    public void ConstID_Zamien(XmlIdentyfikator nowaWartosc, int indeks)
    {
      ReplaceDomChildAt(NodeType.Element, "", "ConstID", indeks, nowaWartosc.ToString()) ;
    }

    public ConstIDCollection ConstID_Kolekcja
    {
      get
      {
        return _ConstID_Kolekcja ;
      }
    }
    #endregion
    #region Metody dla elementu: Symbol (ElementXmlSymbolDzialu)...
    /// <summary>
    /// Symbol is required exactly once (1 to 1) and holds an XmlSymbolDzialu. It is stored as
    /// element text: written through the value's ToString and read back through the XmlSymbolDzialu
    /// string constructor.
    /// </summary>
    public static int Symbol_PodajMinimalnaLiczbeWystapien()
    {
      return 1 ;
    }

    public static int Symbol_MinimalnaLiczbaWystapien
    {
      get
      {
        return 1 ;
      }
    }

    public static int Symbol_PodajMaksymalnaLiczbeWystapien()
    {
      return 1 ;
    }

    public static int Symbol_MaksymalnaLiczbaWystapien
    {
      get
      {
        return 1 ;
      }
    }


    public int Symbol_PodajLiczbeWystapien()
    {
      return DomChildCount(NodeType.Element, "", "Symbol") ;
    }

    public int Symbol_LiczbaWystapien
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "Symbol") ;
      }
    }

    public bool Symbol_CzyIstnieje()
    {
      return HasDomChild(NodeType.Element, "", "Symbol") ;
    }

    public XmlSymbolDzialu Symbol_StworzNowyObiekt()
    {
      return new XmlSymbolDzialu() ;
    }

    /// <summary>
    /// Reads the Symbol child at indeks, zero-based, into a new XmlSymbolDzialu. Symbol and
    /// Symbol_Podaj() both ask for index 0.
    /// </summary>
    public XmlSymbolDzialu Symbol_Podaj(int indeks)
    {
      return new XmlSymbolDzialu(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Symbol", indeks))) ;
    }

    public System.Xml.XmlNode Symbol_PodajPierwszyWezel()
    {
      return GetDomFirstChild(NodeType.Element, "", "Symbol") ;
    }

    public System.Xml.XmlNode Symbol_PodajKolejnyWezel(System.Xml.XmlNode wezel)
    {
      return GetDomNextChild(NodeType.Element, "", "Symbol", wezel) ;
    }

    /// <summary>
    /// Throws XmlException for a null node and otherwise reads the node's InnerText.
    /// </summary>
    public XmlSymbolDzialu Symbol_Podaj(System.Xml.XmlNode wezel)
    {
      if (wezel == null)
        throw new XmlException("Out of range") ;
      return new XmlSymbolDzialu(wezel.InnerText) ;
    }

    public XmlSymbolDzialu Symbol_Podaj()
    {
      return Symbol_Podaj(0) ;
    }

    public XmlSymbolDzialu Symbol
    {
      get
      {
        return Symbol_Podaj(0) ;
      }
    }

    public void Symbol_Usun(int indeks)
    {
      RemoveDomChildAt(NodeType.Element, "", "Symbol", indeks) ;
    }

    public void Symbol_Usun()
    {
      Symbol_Usun(0) ;
    }

    /// <summary>
    /// Appends only when IsNull reports false, so an empty XmlSymbolDzialu from
    /// Symbol_StworzNowyObiekt leaves the DOM unchanged if IsNull treats it as null.
    /// </summary>
    public void Symbol_Dodaj(XmlSymbolDzialu nowaWartosc)
    {
      if (! nowaWartosc.IsNull())
        AppendDomChild(NodeType.Element, "", "Symbol", nowaWartosc.ToString()) ;
    }

    public void Symbol_Wstaw(XmlSymbolDzialu nowaWartosc, int indeks)
    {
      if (! nowaWartosc.IsNull())
        InsertDomChildAt(NodeType.Element, "", "Symbol", indeks, nowaWartosc.ToString()) ;
    }

    public void Symbol_Zamien(XmlSymbolDzialu nowaWartosc, int indeks)
    {
      ReplaceDomChildAt(NodeType.Element, "", "Symbol", indeks, nowaWartosc.ToString()) ;
    }

    public SymbolCollection Symbol_Kolekcja
    {
      get
      {
        return _Symbol_Kolekcja ;
      }
    }
    #endregion
    #region Metody dla elementu: Tekst (ElementXmlTekst)...
    /// <summary>
    /// Tekst is also bounded 1 to 1 and uses XmlTekst, built from the element text on read and
    /// written back through ToString.
    /// </summary>
    public static int Tekst_PodajMinimalnaLiczbeWystapien()
    {
      return 1 ;
    }

    public static int Tekst_MinimalnaLiczbaWystapien
    {
      get
      {
        return 1 ;
      }
    }

    public static int Tekst_PodajMaksymalnaLiczbeWystapien()
    {
      return 1 ;
    }

    public static int Tekst_MaksymalnaLiczbaWystapien
    {
      get
      {
        return 1 ;
      }
    }


    public int Tekst_PodajLiczbeWystapien()
    {
      return DomChildCount(NodeType.Element, "", "Tekst") ;
    }

    public int Tekst_LiczbaWystapien
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "Tekst") ;
      }
    }

    public bool Tekst_CzyIstnieje()
    {
      return HasDomChild(NodeType.Element, "", "Tekst") ;
    }

    public XmlTekst Tekst_StworzNowyObiekt()
    {
      return new XmlTekst() ;
    }

    /// <summary>
    /// Each call creates a separate XmlTekst from the child's current text, so two reads of the
    /// same index give two independent objects.
    /// </summary>
    public XmlTekst Tekst_Podaj(int indeks)
    {
      return new XmlTekst(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Tekst", indeks))) ;
    }

    public System.Xml.XmlNode Tekst_PodajPierwszyWezel()
    {
      return GetDomFirstChild(NodeType.Element, "", "Tekst") ;
    }

    public System.Xml.XmlNode Tekst_PodajKolejnyWezel(System.Xml.XmlNode wezel)
    {
      return GetDomNextChild(NodeType.Element, "", "Tekst", wezel) ;
    }

    /// <summary>
    /// Same null-node rule as the other kinds: a null wezel raises XmlException with the message
    /// Out of range.
    /// </summary>
    public XmlTekst Tekst_Podaj(System.Xml.XmlNode wezel)
    {
      if (wezel == null)
        throw new XmlException("Out of range") ;
      return new XmlTekst(wezel.InnerText) ;
    }

    public XmlTekst Tekst_Podaj()
    {
      return Tekst_Podaj(0) ;
    }

    public XmlTekst Tekst
    {
      get
      {
        return Tekst_Podaj(0) ;
      }
    }

    public void Tekst_Usun(int indeks)
    {
      RemoveDomChildAt(NodeType.Element, "", "Tekst", indeks) ;
    }

    public void Tekst_Usun()
    {
      Tekst_Usun(0) ;
    }

    public void Tekst_Dodaj(XmlTekst nowaWartosc)
    {
      if (! nowaWartosc.IsNull())
        AppendDomChild(NodeType.Element, "", "Tekst", nowaWartosc.ToString()) ;
    }

    public void Tekst_Wstaw(XmlTekst nowaWartosc, int indeks)
    {
      if (! nowaWartosc.IsNull())
        InsertDomChildAt(NodeType.Element, "", "Tekst", indeks, nowaWartosc.ToString()) ;
    }

    /// <summary>
    /// Replaces without an IsNull check, unlike Tekst_Dodaj and Tekst_Wstaw.
    /// </summary>
    public void Tekst_Zamien(XmlTekst nowaWartosc, int indeks)
    {
      ReplaceDomChildAt(NodeType.Element, "", "Tekst", indeks, nowaWartosc.ToString()) ;
    }

    public TekstCollection Tekst_Kolekcja
    {
      get
      {
        return _Tekst_Kolekcja ;
      }
    }
    #endregion
    #region Metody dla elementu: Uwagi (ElementXmlString100)...
    /// <summary>
    /// Uwagi is one of the two optional kinds here, with a minimum of 0 and a maximum of 1; DataDo
    /// is the other. Because it may be absent, check Uwagi_CzyIstnieje before reading the Uwagi
    /// property or Uwagi_Podaj(), both of which ask for index 0.
    /// </summary>
    public static int Uwagi_PodajMinimalnaLiczbeWystapien()
    {
      return 0 ;
    }

    public static int Uwagi_MinimalnaLiczbaWystapien
    {
      get
      {
        return 0 ;
      }
    }

    public static int Uwagi_PodajMaksymalnaLiczbeWystapien()
    {
      return 1 ;
    }

    public static int Uwagi_MaksymalnaLiczbaWystapien
    {
      get
      {
        return 1 ;
      }
    }


    public int Uwagi_PodajLiczbeWystapien()
    {
      return DomChildCount(NodeType.Element, "", "Uwagi") ;
    }

    public int Uwagi_LiczbaWystapien
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "Uwagi") ;
      }
    }

    /// <summary>
    /// Use this before reading Uwagi, since a document can validly lack the element.
    /// </summary>
    public bool Uwagi_CzyIstnieje()
    {
      return HasDomChild(NodeType.Element, "", "Uwagi") ;
    }

    public SchemaString Uwagi_StworzNowyObiekt()
    {
      return new SchemaString() ;
    }

    public SchemaString Uwagi_Podaj(int indeks)
    {
      return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Uwagi", indeks))) ;
    }

    public System.Xml.XmlNode Uwagi_PodajPierwszyWezel()
    {
      return GetDomFirstChild(NodeType.Element, "", "Uwagi") ;
    }

    public System.Xml.XmlNode Uwagi_PodajKolejnyWezel(System.Xml.XmlNode wezel)
    {
      return GetDomNextChild(NodeType.Element, "", "Uwagi", wezel) ;
    }

    /// <summary>
    /// Reads the node's InnerText into a new SchemaString; a null node raises XmlException.
    /// </summary>
    public SchemaString Uwagi_Podaj(System.Xml.XmlNode wezel)
    {
      if (wezel == null)
        throw new XmlException("Out of range") ;
      return new SchemaString(wezel.InnerText) ;
    }

    public SchemaString Uwagi_Podaj()
    {
      return Uwagi_Podaj(0) ;
    }

    public SchemaString Uwagi
    {
      get
      {
        return Uwagi_Podaj(0) ;
      }
    }

    public void Uwagi_Usun(int indeks)
    {
      RemoveDomChildAt(NodeType.Element, "", "Uwagi", indeks) ;
    }

    public void Uwagi_Usun()
    {
      Uwagi_Usun(0) ;
    }

    /// <summary>
    /// Appends only when IsNull reports false, so setting an absent Uwagi is done with Uwagi_Dodaj,
    /// and an existing one is changed with Uwagi_Zamien at index 0.
    /// </summary>
    public void Uwagi_Dodaj(SchemaString nowaWartosc)
    {
      if (! nowaWartosc.IsNull())
        AppendDomChild(NodeType.Element, "", "Uwagi", nowaWartosc.ToString()) ;
    }

    public void Uwagi_Wstaw(SchemaString nowaWartosc, int indeks)
    {
      if (! nowaWartosc.IsNull())
        InsertDomChildAt(NodeType.Element, "", "Uwagi", indeks, nowaWartosc.ToString()) ;
    }

    /// <summary>
    /// Replaces the Uwagi child at indeks without checking IsNull, so an existing element can be
    /// given the text of a value that reports null.
    /// </summary>
    public void Uwagi_Zamien(SchemaString nowaWartosc, int indeks)
    {
      ReplaceDomChildAt(NodeType.Element, "", "Uwagi", indeks, nowaWartosc.ToString()) ;
    }

    public UwagiCollection Uwagi_Kolekcja
    {
      get
      {
        return _Uwagi_Kolekcja ;
      }
    }
    #endregion
    #region Metody dla elementu: Wersja (ElementXmlInt)...
    /// <summary>
    /// Wersja is required exactly once and typed SchemaInt. Its text goes to the SchemaInt string
    /// constructor on read and comes from its ToString on write; this class does no conversion of
    /// its own.
    /// </summary>
    public static int Wersja_PodajMinimalnaLiczbeWystapien()
    {
      return 1 ;
    }

    public static int Wersja_MinimalnaLiczbaWystapien
    {
      get
      {
        return 1 ;
      }
    }

    public static int Wersja_PodajMaksymalnaLiczbeWystapien()
    {
      return 1 ;
    }

    public static int Wersja_MaksymalnaLiczbaWystapien
    {
      get
      {
        return 1 ;
      }
    }


    public int Wersja_PodajLiczbeWystapien()
    {
      return DomChildCount(NodeType.Element, "", "Wersja") ;
    }

    public int Wersja_LiczbaWystapien
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "Wersja") ;
      }
    }

    public bool Wersja_CzyIstnieje()
    {
      return HasDomChild(NodeType.Element, "", "Wersja") ;
    }

    public SchemaInt Wersja_StworzNowyObiekt()
    {
      return new SchemaInt() ;
    }

    /// <summary>
    /// Example: for a Wersja child whose text is 3, Wersja_Podaj(0) takes that text through
    /// GetDomNodeValue and passes the string 3 to new SchemaInt.
    /// </summary>
    public SchemaInt Wersja_Podaj(int indeks)
    {
      return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Wersja", indeks))) ;
    }

    public System.Xml.XmlNode Wersja_PodajPierwszyWezel()
    {
      return GetDomFirstChild(NodeType.Element, "", "Wersja") ;
    }

    public System.Xml.XmlNode Wersja_PodajKolejnyWezel(System.Xml.XmlNode wezel)
    {
      return GetDomNextChild(NodeType.Element, "", "Wersja", wezel) ;
    }

    public SchemaInt Wersja_Podaj(System.Xml.XmlNode wezel)
    {
      if (wezel == null)
        throw new XmlException("Out of range") ;
      return new SchemaInt(wezel.InnerText) ;
    }

    public SchemaInt Wersja_Podaj()
    {
      return Wersja_Podaj(0) ;
    }

    public SchemaInt Wersja
    {
      get
      {
        return Wersja_Podaj(0) ;
      }
    }

    public void Wersja_Usun(int indeks)
    {
      RemoveDomChildAt(NodeType.Element, "", "Wersja", indeks) ;
    }

    public void Wersja_Usun()
    {
      Wersja_Usun(0) ;
    }

    /// <summary>
    /// Appends only when IsNull reports false, using the text that SchemaInt.ToString gives for the
    /// value.
    /// </summary>
    public void Wersja_Dodaj(SchemaInt nowaWartosc)
    {
      if (! nowaWartosc.IsNull())
        AppendDomChild(NodeType.Element, "", "Wersja", nowaWartosc.ToString()) ;
    }

    public void Wersja_Wstaw(SchemaInt nowaWartosc, int indeks)
    {
      if (! nowaWartosc.IsNull())
        InsertDomChildAt(NodeType.Element, "", "Wersja", indeks, nowaWartosc.ToString()) ;
    }

    /// <summary>
    /// Writes nowaWartosc.ToString() over the Wersja child at indeks, with no IsNull check.
    /// </summary>
    public void Wersja_Zamien(SchemaInt nowaWartosc, int indeks)
    {
      ReplaceDomChildAt(NodeType.Element, "", "Wersja", indeks, nowaWartosc.ToString()) ;
    }

    public WersjaCollection Wersja_Kolekcja
    {
      get
      {
        return _Wersja_Kolekcja ;
      }
    }
    #endregion
    #region Metody dla elementu: DataOd (ElementDataSj)...
    /// <summary>
    /// DataOd is required exactly once. Although its region names a date element, values travel as
    /// SchemaString, so the text passes through unparsed and any date format is up to the caller.
    /// </summary>
    public static int DataOd_PodajMinimalnaLiczbeWystapien()
    {
      return 1 ;
    }

    public static int DataOd_MinimalnaLiczbaWystapien
    {
      get
      {
        return 1 ;
      }
    }

    public static int DataOd_PodajMaksymalnaLiczbeWystapien()
    {
      return 1 ;
    }

    public static int DataOd_MaksymalnaLiczbaWystapien
    {
      get
      {
        return 1 ;
      }
    }


    public int DataOd_PodajLiczbeWystapien()
    {
      return DomChildCount(NodeType.Element, "", "DataOd") ;
    }

    public int DataOd_LiczbaWystapien
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "DataOd") ;
      }
    }

    public bool DataOd_CzyIstnieje()
    {
      return HasDomChild(NodeType.Element, "", "DataOd") ;
    }

    public SchemaString DataOd_StworzNowyObiekt()
    {
      return new SchemaString() ;
    }

    /// <summary>
    /// Returns the DataOd text at indeks wrapped in a new SchemaString, exactly as stored in the
    /// DOM.
    /// </summary>
    public SchemaString DataOd_Podaj(int indeks)
    {
      return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "DataOd", indeks))) ;
    }

    public System.Xml.XmlNode DataOd_PodajPierwszyWezel()
    {
      return GetDomFirstChild(NodeType.Element, "", "DataOd") ;
    }

    public System.Xml.XmlNode DataOd_PodajKolejnyWezel(System.Xml.XmlNode wezel)
    {
      return GetDomNextChild(NodeType.Element, "", "DataOd", wezel) ;
    }

    public SchemaString DataOd_Podaj(System.Xml.XmlNode wezel)
    {
      if (wezel == null)
        throw new XmlException("Out of range") ;
      return new SchemaString(wezel.InnerText) ;
    }

    public SchemaString DataOd_Podaj()
    {
      return DataOd_Podaj(0) ;
    }

    public SchemaString DataOd
    {
      get
      {
        return DataOd_Podaj(0) ;
      }
    }

    public void DataOd_Usun(int indeks)
    {
      RemoveDomChildAt(NodeType.Element, "", "DataOd", indeks) ;
    }

    public void DataOd_Usun()
    {
      DataOd_Usun(0) ;
    }

    /// <summary>
    /// Appends the SchemaString text only when IsNull reports false; no date format is checked
    /// here.
    /// </summary>
    public void DataOd_Dodaj(SchemaString nowaWartosc)
    {
      if (! nowaWartosc.IsNull())
        AppendDomChild(NodeType.Element, "", "DataOd", nowaWartosc.ToString()) ;
    }

    public void DataOd_Wstaw(SchemaString nowaWartosc, int indeks)
    {
      if (! nowaWartosc.IsNull())
        InsertDomChildAt(NodeType.Element, "", "DataOd", indeks, nowaWartosc.ToString()) ;
    }

    /// <summary>
    /// Writes nowaWartosc.ToString() over the DataOd child at indeks, without an IsNull check.
    /// </summary>
    public void DataOd_Zamien(SchemaString nowaWartosc, int indeks)
    {
      ReplaceDomChildAt(NodeType.Element, "", "DataOd", indeks, nowaWartosc.ToString()) ;
    }

    public DataOdCollection DataOd_Kolekcja
    {
      get
      {
        return _DataOd_Kolekcja ;
      }
    }
    #endregion
    #region Metody dla elementu: DataDo (ElementDataSj)...
    /// <summary>
    /// DataDo is optional, with bounds of 0 to 1, and like DataOd it is carried as SchemaString
    /// text.
    /// </summary>
    public static int DataDo_PodajMinimalnaLiczbeWystapien()
    {
      return 0 ;
    }

    public static int DataDo_MinimalnaLiczbaWystapien
    {
      get
      {
        return 0 ;
      }
    }

    public static int DataDo_PodajMaksymalnaLiczbeWystapien()
    {
      return 1 ;
    }

    public static int DataDo_MaksymalnaLiczbaWystapien
    {
      get
      {
        return 1 ;
      }
    }


    public int DataDo_PodajLiczbeWystapien()
    {
      return DomChildCount(NodeType.Element, "", "DataDo") ;
    }

    public int DataDo_LiczbaWystapien
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "DataDo") ;
      }
    }

    /// <summary>
    /// Read DataDo or DataDo_Podaj() only after this returns true, because the element may
    /// legitimately be missing.
    /// </summary>
    public bool DataDo_CzyIstnieje()
    {
      return HasDomChild(NodeType.Element, "", "DataDo") ;
    }

    public SchemaString DataDo_StworzNowyObiekt()
    {
      return new SchemaString() ;
    }

    public SchemaString DataDo_Podaj(int indeks)
    {
      return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "DataDo", indeks))) ;
    }

    public System.Xml.XmlNode DataDo_PodajPierwszyWezel()
    {
      return GetDomFirstChild(NodeType.Element, "", "DataDo") ;
    }

    public System.Xml.XmlNode DataDo_PodajKolejnyWezel(System.Xml.XmlNode wezel)
    {
      return GetDomNextChild(NodeType.Element, "", "DataDo", wezel) ;
    }

    /// <summary>
    /// A null node raises XmlException; otherwise the node's InnerText becomes a new SchemaString.
    /// </summary>
    public SchemaString DataDo_Podaj(System.Xml.XmlNode wezel)
    {
      if (wezel == null)
        throw new XmlException("Out of range") ;
      return new SchemaString(wezel.InnerText) ;
    }

    public SchemaString DataDo_Podaj()
    {
      return DataDo_Podaj(0) ;
    }

    public SchemaString DataDo
    {
      get
      {
        return DataDo_Podaj(0) ;
      }
    }

    public void DataDo_Usun(int indeks)
    {
      RemoveDomChildAt(NodeType.Element, "", "DataDo", indeks) ;
    }

    public void DataDo_Usun()
    {
      DataDo_Usun(0) ;
    }

    public void DataDo_Dodaj(SchemaString nowaWartosc)
    {
      if (! nowaWartosc.IsNull())
        AppendDomChild(NodeType.Element, "", "DataDo", nowaWartosc.ToString()) ;
    }

    public void DataDo_Wstaw(SchemaString nowaWartosc, int indeks)
    {
      if (! nowaWartosc.IsNull())
        InsertDomChildAt(NodeType.Element, "", "DataDo", indeks, nowaWartosc.ToString()) ;
    }

    /// <summary>
    /// Replaces the DataDo text at indeks without the IsNull check that DataDo_Dodaj applies.
    /// </summary>
    public void DataDo_Zamien(SchemaString nowaWartosc, int indeks)
    {
      ReplaceDomChildAt(NodeType.Element, "", "DataDo", indeks, nowaWartosc.ToString()) ;
    }

    public DataDoCollection DataDo_Kolekcja
    {
      get
      {
        return _DataDo_Kolekcja ;
      }
    }
    #endregion
    #region Metody dla elementu: RozporzadzenieID (ElementXmlIdentyfikator)...
    /// <summary>
    /// RozporzadzenieID is required exactly once and holds an XmlIdentyfikator, like ID and
    /// ConstID; only the element name differs.
    /// </summary>
    public static int RozporzadzenieID_PodajMinimalnaLiczbeWystapien()
    {
      return 1 ;
    }

    public static int RozporzadzenieID_MinimalnaLiczbaWystapien
    {
      get
      {
        return 1 ;
      }
    }

    public static int RozporzadzenieID_PodajMaksymalnaLiczbeWystapien()
    {
      return 1 ;
    }

    public static int RozporzadzenieID_MaksymalnaLiczbaWystapien
    {
      get
      {
        return 1 ;
      }
    }


    public int RozporzadzenieID_PodajLiczbeWystapien()
    {
      return DomChildCount(NodeType.Element, "", "RozporzadzenieID") ;
    }

    public int RozporzadzenieID_LiczbaWystapien
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "RozporzadzenieID") ;
      }
    }

    public bool RozporzadzenieID_CzyIstnieje()
    {
      return HasDomChild(NodeType.Element, "", "RozporzadzenieID") ;
    }

    public XmlIdentyfikator RozporzadzenieID_StworzNowyObiekt()
    {
      return new XmlIdentyfikator() ;
    }

    /// <summary>
    /// Builds a new XmlIdentyfikator from the text of the RozporzadzenieID child at indeks,
    /// zero-based.
    /// </summary>
    public XmlIdentyfikator RozporzadzenieID_Podaj(int indeks)
    {
      return new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "RozporzadzenieID", indeks))) ;
    }

    public System.Xml.XmlNode RozporzadzenieID_PodajPierwszyWezel()
    {
      return GetDomFirstChild(NodeType.Element, "", "RozporzadzenieID") ;
    }

    public System.Xml.XmlNode RozporzadzenieID_PodajKolejnyWezel(System.Xml.XmlNode wezel)
    {
      return GetDomNextChild(NodeType.Element, "", "RozporzadzenieID", wezel) ;
    }

    /// <summary>
    /// Throws XmlException for a null node, which the walk returns after the last RozporzadzenieID
    /// child.
    /// </summary>
    public XmlIdentyfikator RozporzadzenieID_Podaj(System.Xml.XmlNode wezel)
    {
      if (wezel == null)
        throw new XmlException("Out of range") ;
      return new XmlIdentyfikator(wezel.InnerText) ;
    }

    public XmlIdentyfikator RozporzadzenieID_Podaj()
    {
      return RozporzadzenieID_Podaj(0) ;
    }

    public XmlIdentyfikator RozporzadzenieID
    {
      get
      {
        return RozporzadzenieID_Podaj(0) ;
      }
    }

    public void RozporzadzenieID_Usun(int indeks)
    {
      RemoveDomChildAt(NodeType.Element, "", "RozporzadzenieID", indeks) ;
    }

    public void RozporzadzenieID_Usun()
    {
      RozporzadzenieID_Usun(0) ;
    }

    public void RozporzadzenieID_Dodaj(XmlIdentyfikator nowaWartosc)
    {
      if (! nowaWartosc.IsNull())
        AppendDomChild(NodeType.Element, "", "RozporzadzenieID", nowaWartosc.ToString()) ;
    }

    public void RozporzadzenieID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks)
    {
      if (! nowaWartosc.IsNull())
        InsertDomChildAt(NodeType.Element, "", "RozporzadzenieID", indeks, nowaWartosc.ToString()) ;
    }

    /// <summary>
    /// Writes without an IsNull check, unlike RozporzadzenieID_Dodaj and RozporzadzenieID_Wstaw.
    /// </summary>
    public void RozporzadzenieID_Zamien(XmlIdentyfikator nowaWartosc, int indeks)
    {
      ReplaceDomChildAt(NodeType.Element, "", "RozporzadzenieID", indeks, nowaWartosc.ToString()) ;
    }

    public RozporzadzenieIDCollection RozporzadzenieID_Kolekcja
    {
      get
      {
        return _RozporzadzenieID_Kolekcja ;
      }
    }
    #endregion
    #region Metody dla elementu: Atrybut (ElementXmlKey)...
    /// <summary>
    /// Atrybut is required exactly once and read as SchemaLong, built from the element text.
    /// </summary>
    public static int Atrybut_PodajMinimalnaLiczbeWystapien()
    {
      return 1 ;
    }

    public static int Atrybut_MinimalnaLiczbaWystapien
    {
      get
      {
        return 1 ;
      }
    }

    public static int Atrybut_PodajMaksymalnaLiczbeWystapien()
    {
      return 1 ;
    }

    public static int Atrybut_MaksymalnaLiczbaWystapien
    {
      get
      {
        return 1 ;
      }
    }


    public int Atrybut_PodajLiczbeWystapien()
    {
      return DomChildCount(NodeType.Element, "", "Atrybut") ;
    }

    public int Atrybut_LiczbaWystapien
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "Atrybut") ;
      }
    }

    public bool Atrybut_CzyIstnieje()
    {
      return HasDomChild(NodeType.Element, "", "Atrybut") ;
    }

    public SchemaLong Atrybut_StworzNowyObiekt()
    {
      return new SchemaLong() ;
    }

    /// <summary>
    /// Example: for an Atrybut child with text 42, Atrybut_Podaj(0) passes the string 42 to new
    /// SchemaLong; the Atrybut property performs the same read at index 0.
    /// </summary>
    public SchemaLong Atrybut_Podaj(int indeks)
    {
      return new SchemaLong(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Atrybut", indeks))) ;
    }

    public System.Xml.XmlNode Atrybut_PodajPierwszyWezel()
    {
      return GetDomFirstChild(NodeType.Element, "", "Atrybut") ;
    }

    public System.Xml.XmlNode Atrybut_PodajKolejnyWezel(System.Xml.XmlNode wezel)
    {
      return GetDomNextChild(NodeType.Element, "", "Atrybut", wezel) ;
    }

    public SchemaLong Atrybut_Podaj(System.Xml.XmlNode wezel)
    {
      if (wezel == null)
        throw new XmlException("Out of range") ;
      return new SchemaLong(wezel.InnerText) ;
    }

    public SchemaLong Atrybut_Podaj()
    {
      return Atrybut_Podaj(0) ;
    }

    public SchemaLong Atrybut
    {
      get
      {
        return Atrybut_Podaj(0) ;
      }
    }

    public void Atrybut_Usun(int indeks)
    {
      RemoveDomChildAt(NodeType.Element, "", "Atrybut", indeks) ;
    }

    public void Atrybut_Usun()
    {
      Atrybut_Usun(0) ;
    }

    /// <summary>
    /// Appends only when IsNull reports false, with the text that SchemaLong.ToString gives.
    /// </summary>
    public void Atrybut_Dodaj(SchemaLong nowaWartosc)
    {
      if (! nowaWartosc.IsNull())
        AppendDomChild(NodeType.Element, "", "Atrybut", nowaWartosc.ToString()) ;
    }

    public void Atrybut_Wstaw(SchemaLong nowaWartosc, int indeks)
    {
      if (! nowaWartosc.IsNull())
        InsertDomChildAt(NodeType.Element, "", "Atrybut", indeks, nowaWartosc.ToString()) ;
    }

    /// <summary>
    /// Replaces the Atrybut text at indeks without checking IsNull.
    /// </summary>
    public void Atrybut_Zamien(SchemaLong nowaWartosc, int indeks)
    {
      ReplaceDomChildAt(NodeType.Element, "", "Atrybut", indeks, nowaWartosc.ToString()) ;
    }

    public AtrybutCollection Atrybut_Kolekcja
    {
      get
      {
        return _Atrybut_Kolekcja ;
      }
    }
    #endregion
    #region Metody dla elementu: AtrybutWystepujeWTypieJednostki (ElementXmlKey)...
    /// <summary>
    /// AtrybutWystepujeWTypieJednostki is required exactly once and, like Atrybut, is carried as
    /// SchemaLong text.
    /// </summary>
    public static int AtrybutWystepujeWTypieJednostki_PodajMinimalnaLiczbeWystapien()
    {
      return 1 ;
    }

    public static int AtrybutWystepujeWTypieJednostki_MinimalnaLiczbaWystapien
    {
      get
      {
        return 1 ;
      }
    }

    public static int AtrybutWystepujeWTypieJednostki_PodajMaksymalnaLiczbeWystapien()
    {
      return 1 ;
    }

    public static int AtrybutWystepujeWTypieJednostki_MaksymalnaLiczbaWystapien
    {
      get
      {
        return 1 ;
      }
    }


    public int AtrybutWystepujeWTypieJednostki_PodajLiczbeWystapien()
    {
      return DomChildCount(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki") ;
    }

    public int AtrybutWystepujeWTypieJednostki_LiczbaWystapien
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki") ;
      }
    }

    public bool AtrybutWystepujeWTypieJednostki_CzyIstnieje()
    {
      return HasDomChild(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki") ;
    }

    public SchemaLong AtrybutWystepujeWTypieJednostki_StworzNowyObiekt()
    {
      return new SchemaLong() ;
    }

    /// <summary>
    /// Reads the child at indeks into a new SchemaLong; valid indexes run from 0 to
    /// AtrybutWystepujeWTypieJednostki_LiczbaWystapien minus 1.
    /// </summary>
    public SchemaLong AtrybutWystepujeWTypieJednostki_Podaj(int indeks)
    {
      return new SchemaLong(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki", indeks))) ;
    }

    public System.Xml.XmlNode AtrybutWystepujeWTypieJednostki_PodajPierwszyWezel()
    {
      return GetDomFirstChild(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki") ;
    }

    public System.Xml.XmlNode AtrybutWystepujeWTypieJednostki_PodajKolejnyWezel(System.Xml.XmlNode wezel)
    {
      return GetDomNextChild(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki", wezel) ;
    }

    /// <summary>
    /// A null node raises XmlException with the message Out of range, as in every other section.
    /// </summary>
    public SchemaLong AtrybutWystepujeWTypieJednostki_Podaj(System.Xml.XmlNode wezel)
    {
      if (wezel == null)
        throw new XmlException("Out of range") ;
      return new SchemaLong(wezel.InnerText) ;
    }

    public SchemaLong AtrybutWystepujeWTypieJednostki_Podaj()
    {
      return AtrybutWystepujeWTypieJednostki_Podaj(0) ;
    }

    public SchemaLong AtrybutWystepujeWTypieJednostki
    {
      get
      {
        return AtrybutWystepujeWTypieJednostki_Podaj(0) ;
      }
    }

    public void AtrybutWystepujeWTypieJednostki_Usun(int indeks)
    {
      RemoveDomChildAt(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki", indeks) ;
    }

    public void AtrybutWystepujeWTypieJednostki_Usun()
    {
      AtrybutWystepujeWTypieJednostki_Usun(0) ;
    }

    /// <summary>
    /// Appends only when IsNull reports false; a value that reports null leaves the DOM unchanged
    /// without any signal.
    /// </summary>
    public void AtrybutWystepujeWTypieJednostki_Dodaj(SchemaLong nowaWartosc)
    {
      if (! nowaWartosc.IsNull())
        AppendDomChild(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki", nowaWartosc.ToString()) ;
    }

    public void AtrybutWystepujeWTypieJednostki_Wstaw(SchemaLong nowaWartosc, int indeks)
    {
      if (! nowaWartosc.IsNull())
        InsertDomChildAt(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki", indeks, nowaWartosc.ToString()) ;
    }

    public void AtrybutWystepujeWTypieJednostki_Zamien(SchemaLong nowaWartosc, int indeks)
    {
      ReplaceDomChildAt(NodeType.Element, "", "AtrybutWystepujeWTypieJednostki", indeks, nowaWartosc.ToString()) ;
    }

    public AtrybutWystepujeWTypieJednostkiCollection AtrybutWystepujeWTypieJednostki_Kolekcja
    {
      get
      {
        return _AtrybutWystepujeWTypieJednostki_Kolekcja ;
      }
    }
    #endregion
    #endregion

    /// <summary>
    /// Points each of the eleven collections at this wrapper, so their enumerators can query counts
    /// and values through it. Every constructor calls this last. The set-only Wlasciciel properties
    /// are the only way to give a collection its owner.
    /// </summary>
    private void UstawWlascicielaKolekcji()
    {
      _ID_Kolekcja.Wlasciciel = this ;
      _ConstID_Kolekcja.Wlasciciel = this ;
      _Symbol_Kolekcja.Wlasciciel = this ;
      _Tekst_Kolekcja.Wlasciciel = this ;
      _Uwagi_Kolekcja.Wlasciciel = this ;
      _Wersja_Kolekcja.Wlasciciel = this ;
      _DataOd_Kolekcja.Wlasciciel = this ;
      _DataDo_Kolekcja.Wlasciciel = this ;
      _RozporzadzenieID_Kolekcja.Wlasciciel = this ;
      _Atrybut_Kolekcja.Wlasciciel = this ;
      _AtrybutWystepujeWTypieJednostki_Kolekcja.Wlasciciel = this ;
    }

    #region Kolekcja IDCollection...
    /// <summary>
    /// Enumerable view over the ID children that holds no items itself; it stores only the owner
    /// and hands out a new enumerator on each request.
    /// </summary>
    public class IDCollection : IEnumerable
    {
      /// <summary>
      /// Assigned only through the Wlasciciel setter, because the property has no getter.
      /// </summary>
      private XmlDzia_ _wlasciciel ;

      public XmlDzia_ Wlasciciel
      {
        set
        {
          _wlasciciel = value ;
        }
      }

      /// <summary>
      /// Typed entry point, whose enumerator exposes Aktualny as XmlIdentyfikator. GetEnumerator
      /// returns the same kind of object as the untyped IEnumerator that foreach uses.
      /// </summary>
      public IDEnumerator PodajEnumerator()
      {
        return new IDEnumerator(_wlasciciel) ;
      }

      public System.Collections.IEnumerator GetEnumerator()
      {
        return PodajEnumerator() ;
      }
    }
    #endregion
    #region Enumerator elementu ID
    /// <summary>
    /// Index-based cursor over the owner's ID children. It keeps no snapshot: MoveNext counts the
    /// children again and Aktualny reads them again, so DOM edits made during a loop take effect at
    /// the next step.
    /// </summary>
    public class IDEnumerator : IEnumerator
    {
      private int _indeks ;
      private readonly XmlDzia_ _wlasciciel ;

      public IDEnumerator(XmlDzia_ wlasciciel)
      {
        _wlasciciel = wlasciciel ;
        // Starts before the first child, so the first MoveNext moves to index 0.
        _indeks = -1 ;
      }

      public void Reset()
      {
        // Moves back before the first child; the next MoveNext starts again at index 0 against the
        // current count.
        _indeks = -1 ;
      }


      /// <summary>
      /// Example with one ID child: the first call sets _indeks to 0, and 0 &lt; 1 gives true; the
      /// second sets it to 1, and 1 &lt; 1 gives false. With no ID child the first call already
      /// returns false, so foreach ends without reading anything.
      /// </summary>
      public bool MoveNext()
      {
        _indeks = _indeks + 1 ;
        return _indeks < _wlasciciel.ID_LiczbaWystapien ;
      }


      /// <summary>
      /// Builds a new XmlIdentyfikator from the child at the current index on every get. Read it
      /// only after MoveNext has returned true, when the index is within range.
      /// </summary>
      public XmlIdentyfikator Aktualny
      {
        get
        {
          return _wlasciciel.ID_Podaj(_indeks) ;
        }
      }
      
      /// <summary>
      /// The untyped Current that IEnumerator requires, returning the same object as Aktualny.
      /// </summary>
      public object Current
      {
        get
        {
          return Aktualny ;
        }
      }
    }
    #endregion

    #region Kolekcja ConstIDCollection...
    /// <summary>
    /// Enumerable over the ConstID children, built like IDCollection and given its owner by
    /// UstawWlascicielaKolekcji.
    /// </summary>
    public class ConstIDCollection : IEnumerable
    {
      private XmlDzia_ _wlasciciel ;

      public XmlDzia_ Wlasciciel
      {
        set
        {
          _wlasciciel = value ;
        }
      }

      public ConstIDEnumerator PodajEnumerator()
      {
        return new ConstIDEnumerator(_wlasciciel) ;
      }

      public System.Collections.IEnumerator GetEnumerator()
      {
        return PodajEnumerator() ;
      }
    }
    #endregion
    #region Enumerator elementu ConstID
    /// <summary>
    /// Cursor over the ConstID children that reads them again through the owner on every step.
    /// </summary>
    public class ConstIDEnumerator : IEnumerator
    {
      private int _indeks ;
      private readonly XmlDzia_ _wlasciciel ;

      public ConstIDEnumerator(XmlDzia_ wlasciciel)
      {
        _wlasciciel = wlasciciel ;
        _indeks = -1 ;
      }

      public void Reset()
      {
        _indeks = -1 ;
      }


      public bool MoveNext()
      {
        _indeks = _indeks + 1 ;
        // Compares with the live ConstID count, so a ConstID removed during the loop shortens the
        // iteration.
        return _indeks < _wlasciciel.ConstID_LiczbaWystapien ;
      }


      public XmlIdentyfikator Aktualny
      {
        get
        {
          return _wlasciciel.ConstID_Podaj(_indeks) ;
        }
      }
      
      public object Current
      {
        get
        {
          return Aktualny ;
        }
      }
    }
    #endregion

    #region Kolekcja SymbolCollection...
    /// <summary>
    /// Enumerable over the Symbol children; it keeps only the owner and creates a new
    /// SymbolEnumerator for each loop.
    /// </summary>
    public class SymbolCollection : IEnumerable
    {
      private XmlDzia_ _wlasciciel ;

      public XmlDzia_ Wlasciciel
      {
        set
        {
          _wlasciciel = value ;
        }
      }

      public SymbolEnumerator PodajEnumerator()
      {
        return new SymbolEnumerator(_wlasciciel) ;
      }

      public System.Collections.IEnumerator GetEnumerator()
      {
        return PodajEnumerator() ;
      }
    }
    #endregion
    #region Enumerator elementu Symbol
    /// <summary>
    /// Index cursor over the Symbol children, starting at -1 and using the owner's live count and
    /// reads.
    /// </summary>
    public class SymbolEnumerator : IEnumerator
    {
      private int _indeks ;
      private readonly XmlDzia_ _wlasciciel ;

      public SymbolEnumerator(XmlDzia_ wlasciciel)
      {
        _wlasciciel = wlasciciel ;
        _indeks = -1 ;
      }

      public void Reset()
      {
        _indeks = -1 ;
      }


      public bool MoveNext()
      {
        _indeks = _indeks + 1 ;
        // Returns false once _indeks reaches Symbol_LiczbaWystapien, for example at 1 when there
        // is one Symbol child.
        return _indeks < _wlasciciel.Symbol_LiczbaWystapien ;
      }


      public XmlSymbolDzialu Aktualny
      {
        get
        {
          return _wlasciciel.Symbol_Podaj(_indeks) ;
        }
      }
      
      public object Current
      {
        get
        {
          return Aktualny ;
        }
      }
    }
    #endregion

    #region Kolekcja TekstCollection...
    /// <summary>
    /// Enumerable over the Tekst children, with the same owner-only state as the other collections.
    /// </summary>
    public class TekstCollection : IEnumerable
    {
      private XmlDzia_ _wlasciciel ;

      public XmlDzia_ Wlasciciel
      {
        set
        {
          _wlasciciel = value ;
        }
      }

      public TekstEnumerator PodajEnumerator()
      {
        return new TekstEnumerator(_wlasciciel) ;
      }

      public System.Collections.IEnumerator GetEnumerator()
      {
        return PodajEnumerator() ;
      }
    }
    #endregion
    #region Enumerator elementu Tekst
    /// <summary>
    /// Cursor over the Tekst children; each Aktualny get builds a new XmlTekst from the DOM.
    /// </summary>
    public class TekstEnumerator : IEnumerator
    {
      private int _indeks ;
      private readonly XmlDzia_ _wlasciciel ;

      public TekstEnumerator(XmlDzia_ wlasciciel)
      {
        _wlasciciel = wlasciciel ;
        _indeks = -1 ;
      }

      public void Reset()
      {
        _indeks = -1 ;
      }


      public bool MoveNext()
      {
        _indeks = _indeks + 1 ;
        // Stops when the index reaches the live Tekst count.
        return _indeks < _wlasciciel.Tekst_LiczbaWystapien ;
      }


      public XmlTekst Aktualny
      {
        get
        {
          return _wlasciciel.Tekst_Podaj(_indeks) ;
        }
      }
      
      public object Current
      {
        get
        {
          return Aktualny ;
        }
      }
    }
    #endregion

    #region Kolekcja UwagiCollection...
    /// <summary>
    /// Enumerable over the optional Uwagi children; in a document without Uwagi its loops run zero
    /// times.
    /// </summary>
    public class UwagiCollection : IEnumerable
    {
      private XmlDzia_ _wlasciciel ;

      public XmlDzia_ Wlasciciel
      {
        set
        {
          _wlasciciel = value ;
        }
      }

      public UwagiEnumerator PodajEnumerator()
      {
        return new UwagiEnumerator(_wlasciciel) ;
      }

      public System.Collections.IEnumerator GetEnumerator()
      {
        return PodajEnumerator() ;
      }
    }
    #endregion
    #region Enumerator elementu Uwagi
    /// <summary>
    /// Cursor over the Uwagi children, using the same index scheme as the other enumerators.
    /// </summary>
    public class UwagiEnumerator : IEnumerator
    {
      private int _indeks ;
      private readonly XmlDzia_ _wlasciciel ;

      public UwagiEnumerator(XmlDzia_ wlasciciel)
      {
        _wlasciciel = wlasciciel ;
        _indeks = -1 ;
      }

      public void Reset()
      {
        _indeks = -1 ;
      }


      public bool MoveNext()
      {
        _indeks = _indeks + 1 ;
        // Example with no Uwagi child: the index goes from -1 to 0, 0 < 0 is false, and iteration
        // ends at once.
        return _indeks < _wlasciciel.Uwagi_LiczbaWystapien ;
      }


      public SchemaString Aktualny
      {
        get
        {
          return _wlasciciel.Uwagi_Podaj(_indeks) ;
        }
      }
      
      public object Current
      {
        get
        {
          return Aktualny ;
        }
      }
    }
    #endregion

    #region Kolekcja WersjaCollection...
    /// <summary>
    /// Enumerable over the Wersja children; each enumerator it returns is independent.
    /// </summary>
    public class WersjaCollection : IEnumerable
    {
      private XmlDzia_ _wlasciciel ;

      public XmlDzia_ Wlasciciel
      {
        set
        {
          _wlasciciel = value ;
        }
      }

      public WersjaEnumerator PodajEnumerator()
      {
        return new WersjaEnumerator(_wlasciciel) ;
      }

      public System.Collections.IEnumerator GetEnumerator()
      {
        return PodajEnumerator() ;
      }
    }
    #endregion
    #region Enumerator elementu Wersja
    /// <summary>
    /// Cursor over the Wersja children; each Aktualny get builds a new SchemaInt from the DOM.
    /// </summary>
    public class WersjaEnumerator : IEnumerator
    {
      private int _indeks ;
      private readonly XmlDzia_ _wlasciciel ;

      public WersjaEnumerator(XmlDzia_ wlasciciel)
      {
        _wlasciciel = wlasciciel ;
        _indeks = -1 ;
      }

      public void Reset()
      {
        _indeks = -1 ;
      }


      public bool MoveNext()
      {
        _indeks = _indeks + 1 ;
        // Compares with the live Wersja count on every call.
        return _indeks < _wlasciciel.Wersja_LiczbaWystapien ;
      }


      public SchemaInt Aktualny
      {
        get
        {
          return _wlasciciel.Wersja_Podaj(_indeks) ;
        }
      }
      
      public object Current
      {
        get
        {
          return Aktualny ;
        }
      }
    }
    #endregion

    #region Kolekcja DataOdCollection...
    /// <summary>
    /// Enumerable over the DataOd children, storing only the owner wrapper.
    /// </summary>
    public class DataOdCollection : IEnumerable
    {
      private XmlDzia_ _wlasciciel ;

      public XmlDzia_ Wlasciciel
      {
        set
        {
          _wlasciciel = value ;
        }
      }

      public DataOdEnumerator PodajEnumerator()
      {
        return new DataOdEnumerator(_wlasciciel) ;
      }

      public System.Collections.IEnumerator GetEnumerator()
      {
        return PodajEnumerator() ;
      }
    }
    #endregion
    #region Enumerator elementu DataOd
    /// <summary>
    /// Cursor over the DataOd children that reads SchemaString text through the owner.
    /// </summary>
    public class DataOdEnumerator : IEnumerator
    {
      private int _indeks ;
      private readonly XmlDzia_ _wlasciciel ;

      public DataOdEnumerator(XmlDzia_ wlasciciel)
      {
        _wlasciciel = wlasciciel ;
        _indeks = -1 ;
      }

      public void Reset()
      {
        _indeks = -1 ;
      }


      public bool MoveNext()
      {
        _indeks = _indeks + 1 ;
        // Ends when _indeks reaches the current DataOd count.
        return _indeks < _wlasciciel.DataOd_LiczbaWystapien ;
      }


      public SchemaString Aktualny
      {
        get
        {
          return _wlasciciel.DataOd_Podaj(_indeks) ;
        }
      }
      
      public object Current
      {
        get
        {
          return Aktualny ;
        }
      }
    }
    #endregion

    #region Kolekcja DataDoCollection...
    /// <summary>
    /// Enumerable over the optional DataDo children; its loops may run zero times.
    /// </summary>
    public class DataDoCollection : IEnumerable
    {
      private XmlDzia_ _wlasciciel ;

      public XmlDzia_ Wlasciciel
      {
        set
        {
          _wlasciciel = value ;
        }
      }

      public DataDoEnumerator PodajEnumerator()
      {
        return new DataDoEnumerator(_wlasciciel) ;
      }

      public System.Collections.IEnumerator GetEnumerator()
      {
        return PodajEnumerator() ;
      }
    }
    #endregion
    #region Enumerator elementu DataDo
    /// <summary>
    /// Cursor over the DataDo children, with the same index scheme.
    /// </summary>
    public class DataDoEnumerator : IEnumerator
    {
      private int _indeks ;
      private readonly XmlDzia_ _wlasciciel ;

      public DataDoEnumerator(XmlDzia_ wlasciciel)
      {
        _wlasciciel = wlasciciel ;
        _indeks = -1 ;
      }

      public void Reset()
      {
        _indeks = -1 ;
      }


      public bool MoveNext()
      {
        _indeks = _indeks + 1 ;
        // With no DataDo child this is false on the first call, because 0 < 0 fails.
        return _indeks < _wlasciciel.DataDo_LiczbaWystapien ;
      }


      public SchemaString Aktualny
      {
        get
        {
          return _wlasciciel.DataDo_Podaj(_indeks) ;
        }
      }
      
      public object Current
      {
        get
        {
          return Aktualny ;
        }
      }
    }
    #endregion

    #region Kolekcja RozporzadzenieIDCollection...
    /// <summary>
    /// Enumerable over the RozporzadzenieID children, holding only the owner.
    /// </summary>
    public class RozporzadzenieIDCollection : IEnumerable
    {
      private XmlDzia_ _wlasciciel ;

      public XmlDzia_ Wlasciciel
      {
        set
        {
          _wlasciciel = value ;
        }
      }

      public RozporzadzenieIDEnumerator PodajEnumerator()
      {
        return new RozporzadzenieIDEnumerator(_wlasciciel) ;
      }

      public System.Collections.IEnumerator GetEnumerator()
      {
        return PodajEnumerator() ;
      }
    }
    #endregion
    #region Enumerator elementu RozporzadzenieID
    /// <summary>
    /// Cursor over the RozporzadzenieID children; each Aktualny get builds a new XmlIdentyfikator.
    /// </summary>
    public class RozporzadzenieIDEnumerator : IEnumerator
    {
      private int _indeks ;
      private readonly XmlDzia_ _wlasciciel ;

      public RozporzadzenieIDEnumerator(XmlDzia_ wlasciciel)
      {
        _wlasciciel = wlasciciel ;
        _indeks = -1 ;
      }

      public void Reset()
      {
        _indeks = -1 ;
      }


      public bool MoveNext()
      {
        _indeks = _indeks + 1 ;
        // Compares with the live RozporzadzenieID count.
        return _indeks < _wlasciciel.RozporzadzenieID_LiczbaWystapien ;
      }


      public XmlIdentyfikator Aktualny
      {
        get
        {
          return _wlasciciel.RozporzadzenieID_Podaj(_indeks) ;
        }
      }
      
      public object Current
      {
        get
        {
          return Aktualny ;
        }
      }
    }
    #endregion

    #region Kolekcja AtrybutCollection...
    /// <summary>
    /// Enumerable over the Atrybut children; a new AtrybutEnumerator is created for each loop.
    /// </summary>
    public class AtrybutCollection : IEnumerable
    {
      private XmlDzia_ _wlasciciel ;

      public XmlDzia_ Wlasciciel
      {
        set
        {
          _wlasciciel = value ;
        }
      }

      public AtrybutEnumerator PodajEnumerator()
      {
        return new AtrybutEnumerator(_wlasciciel) ;
      }

      public System.Collections.IEnumerator GetEnumerator()
      {
        return PodajEnumerator() ;
      }
    }
    #endregion
    #region Enumerator elementu Atrybut
    /// <summary>
    /// Cursor over the Atrybut children that reads SchemaLong values through the owner.
    /// </summary>
    public class AtrybutEnumerator : IEnumerator
    {
      private int _indeks ;
      private readonly XmlDzia_ _wlasciciel ;

      public AtrybutEnumerator(XmlDzia_ wlasciciel)
      {
        _wlasciciel = wlasciciel ;
        _indeks = -1 ;
      }

      public void Reset()
      {
        _indeks = -1 ;
      }


      public bool MoveNext()
      {
        _indeks = _indeks + 1 ;
        // Example with two Atrybut children: calls give indexes 0 and 1, each returning true, and
        // the third call gives 2 < 2, which is false.
        return _indeks < _wlasciciel.Atrybut_LiczbaWystapien ;
      }


      public SchemaLong Aktualny
      {
        get
        {
          return _wlasciciel.Atrybut_Podaj(_indeks) ;
        }
      }
      
      public object Current
      {
        get
        {
          return Aktualny ;
        }
      }
    }
    #endregion

    #region Kolekcja AtrybutWystepujeWTypieJednostkiCollection...
    /// <summary>
    /// Enumerable over the AtrybutWystepujeWTypieJednostki children, with the same owner-only state
    /// as the others.
    /// </summary>
    public class AtrybutWystepujeWTypieJednostkiCollection : IEnumerable
    {
      private XmlDzia_ _wlasciciel ;

      public XmlDzia_ Wlasciciel
      {
        set
        {
          _wlasciciel = value ;
        }
      }

      public AtrybutWystepujeWTypieJednostkiEnumerator PodajEnumerator()
      {
        return new AtrybutWystepujeWTypieJednostkiEnumerator(_wlasciciel) ;
      }

      public System.Collections.IEnumerator GetEnumerator()
      {
        return PodajEnumerator() ;
      }
    }
    #endregion
    #region Enumerator elementu AtrybutWystepujeWTypieJednostki
    /// <summary>
    /// Cursor over the AtrybutWystepujeWTypieJednostki children, starting before the first child at
    /// -1.
    /// </summary>
    public class AtrybutWystepujeWTypieJednostkiEnumerator : IEnumerator
    {
      private int _indeks ;
      private readonly XmlDzia_ _wlasciciel ;

      public AtrybutWystepujeWTypieJednostkiEnumerator(XmlDzia_ wlasciciel)
      {
        _wlasciciel = wlasciciel ;
        _indeks = -1 ;
      }

      public void Reset()
      {
        _indeks = -1 ;
      }


      public bool MoveNext()
      {
        _indeks = _indeks + 1 ;
        // Checks against the live count, so the number of steps follows the DOM at the moment of
        // each call.
        return _indeks < _wlasciciel.AtrybutWystepujeWTypieJednostki_LiczbaWystapien ;
      }


      public SchemaLong Aktualny
      {
        get
        {
          // Builds a new SchemaLong from the child at the current index; read it only after
          // MoveNext has returned true.
          return _wlasciciel.AtrybutWystepujeWTypieJednostki_Podaj(_indeks) ;
        }
      }
      
      public object Current
      {
        get
        {
          return Aktualny ;
        }
      }
    }
    #endregion
  }
  #endregion
}
