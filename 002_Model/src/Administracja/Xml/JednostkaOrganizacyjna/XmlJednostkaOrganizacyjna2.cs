/*
 * Wraps one XML node as a typed object with accessors for a Wersja attribute and four child
 * elements: JednostkaMacierzysta, WersjeJednostkiPodleglej, OdbiorcyJednostki and OkresyRachunku.
 * All of them are looked up by local name in the empty namespace. Every count, read and change
 * goes straight to the DOM through the base Node helpers, so this class keeps no copy of any
 * value. Each item also has a collection whose enumerator calls back into this wrapper by index,
 * which is why the constructors must first give the collections their owner. AdjustPrefix walks
 * the attribute and the child elements, and recurses into typed wrappers around them.
 */
namespace Model.Administracja.Xml.JednostkaOrganizacyjna 
{
public class XmlJednostkaOrganizacyjna2 : Model.Common.Altova.Node
{
  /// <summary>
  /// All four constructors pass their argument to the matching base Node constructor and then call
  /// UstawWlascicielaKolekcji. Without that call every collection would hold a null owner, and the
  /// first MoveNext on any enumerator would throw NullReferenceException.
  /// </summary>
  public XmlJednostkaOrganizacyjna2(System.Xml.XmlDocument dokument) : base(dokument)
  {
    UstawWlascicielaKolekcji();
  }
  
  public XmlJednostkaOrganizacyjna2(System.Xml.XmlNode wezel) : base(wezel)
  {
    UstawWlascicielaKolekcji();
  }
  
  public XmlJednostkaOrganizacyjna2(Model.Common.Altova.Node wezel) : base(wezel)
  {
    UstawWlascicielaKolekcji();
  }
  
  /// <summary>
  /// Takes a document, namespace URI, prefix and name and passes them to the four-argument base
  /// constructor; the collections are wired exactly as in the other constructors.
  /// </summary>
  public XmlJednostkaOrganizacyjna2(Model.Common.Altova.Document dokument, string namespaceURI, string prefix, string nazwa) : base(dokument, namespaceURI, prefix, nazwa)
  {
    UstawWlascicielaKolekcji();
  }
  
  /// <summary>
  /// Delegates to the base HasAnyDomChild, which takes no name, so the answer is not limited to the
  /// five items this class names.
  /// </summary>
  public bool CzyPosiadaWezlyPodrzedne()
  {
    return HasAnyDomChild();
  }
  /// <summary>
  /// Visits the Wersja attribute first and then each child element group in the order declared
  /// below. Attributes are passed false and elements true to InternalAdjustPrefix. Each element is
  /// then wrapped in its typed class so that its own AdjustPrefix handles the subtree beneath it.
  /// </summary>
  public override void AdjustPrefix()
  {
    {
      // Steps with GetDomNextChild from the current node until it returns null, so any number of
      // matching attributes is handled, including none.
      for (System.Xml.XmlNode vNode_Wersja = GetDomFirstChild(NodeType.Attribute, "", "Wersja");
        vNode_Wersja != null;	
        vNode_Wersja = GetDomNextChild(NodeType.Attribute, "", "Wersja", vNode_Wersja))
      {
        Model.Common.Altova.Node.InternalAdjustPrefix(vNode_Wersja, false);
      }
    }
    {
      for (System.Xml.XmlNode vNode_JednostkaMacierzysta = GetDomFirstChild(NodeType.Element, "", "JednostkaMacierzysta");
        vNode_JednostkaMacierzysta != null;	
        vNode_JednostkaMacierzysta = GetDomNextChild(NodeType.Element, "", "JednostkaMacierzysta", vNode_JednostkaMacierzysta))
      {
        Model.Common.Altova.Node.InternalAdjustPrefix(vNode_JednostkaMacierzysta, true);
        // Building a typed wrapper for each element is what makes the adjustment reach nested
        // levels; calling InternalAdjustPrefix alone would touch only this direct child.
        var vTypedObject = new XmlJednostkaMacierzysta(vNode_JednostkaMacierzysta);
        vTypedObject.AdjustPrefix();
      }
    }
    {
      for (System.Xml.XmlNode vNode_WersjeJednostkiPodleglej = GetDomFirstChild(NodeType.Element, "", "WersjeJednostkiPodleglej");
        vNode_WersjeJednostkiPodleglej != null;	
        vNode_WersjeJednostkiPodleglej = GetDomNextChild(NodeType.Element, "", "WersjeJednostkiPodleglej", vNode_WersjeJednostkiPodleglej))
      {
        Model.Common.Altova.Node.InternalAdjustPrefix(vNode_WersjeJednostkiPodleglej, true);
        var vTypedObject = new XmlWersjeJednostkiPodleglej(vNode_WersjeJednostkiPodleglej);
        vTypedObject.AdjustPrefix();
      }
    }
    {
      for (System.Xml.XmlNode vNode_OdbiorcyJednostki = GetDomFirstChild(NodeType.Element, "", "OdbiorcyJednostki");
        vNode_OdbiorcyJednostki != null;	
        vNode_OdbiorcyJednostki = GetDomNextChild(NodeType.Element, "", "OdbiorcyJednostki", vNode_OdbiorcyJednostki))
      {
        Model.Common.Altova.Node.InternalAdjustPrefix(vNode_OdbiorcyJednostki, true);
        var vTypedObject = new XmlOdbiorcyJednostki(vNode_OdbiorcyJednostki);
        vTypedObject.AdjustPrefix();
      }
    }
    {
      // OkresyRachunku may be absent, so this loop can run zero times.
      for (System.Xml.XmlNode vNode_OkresyRachunku = GetDomFirstChild(NodeType.Element, "", "OkresyRachunku");
        vNode_OkresyRachunku != null;	
        vNode_OkresyRachunku = GetDomNextChild(NodeType.Element, "", "OkresyRachunku", vNode_OkresyRachunku))
      {
        Model.Common.Altova.Node.InternalAdjustPrefix(vNode_OkresyRachunku, true);
        var vTypedObject = new XmlOkresyRachunku(vNode_OkresyRachunku);
        vTypedObject.AdjustPrefix();
      }
    }
  }
  /// <summary>
  /// Schema occurrence bounds for Wersja, exactly one. These static methods and their property
  /// twins return constants, and no member of this class reads them; they only report the bounds.
  /// </summary>
  public static int Wersja_PodajMinimalnaLiczbeWystapien()
  {
    return 1;
  }
  public static int Wersja_MinimalnaLiczbaWystapien
  {
    get
    {
	  return 1;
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
	  return 1;
    }
  }
  /// <summary>
  /// Counts the matching DOM attributes anew on each call. The property below returns the same
  /// number and is what the enumerator reads on every MoveNext.
  /// </summary>
  public int Wersja_PodajLiczbeWystapien()
  {
    return DomChildCount(NodeType.Attribute, "", "Wersja");
  }
  public int Wersja_LiczbaWystapien
  {
    get
    {
      return DomChildCount(NodeType.Attribute, "", "Wersja");
    }
  }
  /// <summary>
  /// Tests for presence without building a SchemaInt, unlike the index accessors.
  /// </summary>
  public bool Wersja_CzyIstnieje()
  {
    return HasDomChild(NodeType.Attribute, "", "Wersja");
  }
  /// <summary>
  /// Returns a fresh SchemaInt tied to no node. It becomes part of the document only when passed to
  /// Wersja_Dodaj, Wersja_Wstaw or Wersja_Zamien.
  /// </summary>
  public Model.Common.Altova.SchemaInt Wersja_StworzNowyObiekt()
  {
    return new Model.Common.Altova.SchemaInt();
  }
  /// <summary>
  /// Finds the Wersja attribute at position indeks and builds a SchemaInt from its text. The result
  /// is built from a string and holds no node, so changing it does not alter the attribute.
  /// </summary>
  public Model.Common.Altova.SchemaInt Wersja_Podaj(int indeks)
  {
    var vDomNode =
      GetDomChildAt(NodeType.Attribute, "", "Wersja", indeks);
    return new Model.Common.Altova.SchemaInt(GetDomNodeValue(vDomNode));
  }
  /// <summary>
  /// First/next pair for walking Wersja nodes without indices. Start with Wersja_PodajPierwszyWezel
  /// and pass each result back in until it returns null, as the loop in AdjustPrefix does.
  /// </summary>
  public System.Xml.XmlNode Wersja_PodajPierwszyWezel()
  {
    return GetDomFirstChild(NodeType.Attribute, "", "Wersja");
  }
  public System.Xml.XmlNode Wersja_PodajKolejnyWezel(System.Xml.XmlNode wezel)
  {
    return GetDomNextChild(NodeType.Attribute, "", "Wersja", wezel);
  }
  /// <summary>
  /// Reads wezel.Value directly, so the node should come from the first/next pair above. A null
  /// node, as returned after the last one, raises XmlException "Out of range".
  /// </summary>
  public Model.Common.Altova.SchemaInt Wersja_Podaj(System.Xml.XmlNode wezel)
  {
    if (wezel == null)
    {
      throw new Model.Common.Altova.XmlException("Out of range");
    }
    return new Model.Common.Altova.SchemaInt(wezel.Value);
  }
  /// <summary>
  /// Shortcut for index 0, the single occurrence the schema bounds allow.
  /// </summary>
  public Model.Common.Altova.SchemaInt Wersja_Podaj()
  {
    return Wersja_Podaj(0);
  }
  public Model.Common.Altova.SchemaInt Wersja
  {
    get
    {
      return Wersja_Podaj(0);
    }
  }
  /// <summary>
  /// The position counts only Wersja attributes; the overload without an index removes the first.
  /// </summary>
  public void Wersja_Usun(int indeks)
  {
    RemoveDomChildAt(NodeType.Attribute, "", "Wersja", indeks);
  }
  public void Wersja_Usun()
  {
    Wersja_Usun(0);
  }
  /// <summary>
  /// A SchemaInt whose IsNull() is true is skipped, so the DOM is left unchanged. Otherwise its
  /// ToString() text becomes the new attribute value.
  /// </summary>
  public void Wersja_Dodaj(Model.Common.Altova.SchemaInt nowaWartosc)
  {
    if (!nowaWartosc.IsNull())
    {
      AppendDomChild(NodeType.Attribute, "", "Wersja", nowaWartosc.ToString());
    }
  }
  /// <summary>
  /// Inserts at position indeks among the Wersja attributes, with the same IsNull skip as
  /// Wersja_Dodaj.
  /// </summary>
  public void Wersja_Wstaw(Model.Common.Altova.SchemaInt nowaWartosc, int indeks)
  {
    if (!nowaWartosc.IsNull())
    {
      InsertDomChildAt(NodeType.Attribute, "", "Wersja", indeks, nowaWartosc.ToString());
    }
  }
  public void Wersja_Zamien(Model.Common.Altova.SchemaInt nowaWartosc, int indeks)
  {
    ReplaceDomChildAt(NodeType.Attribute, "", "Wersja", indeks, nowaWartosc.ToString());
  }

  /// <summary>
  /// Returns the same collection instance every time. Enumerating it reads the owner's live count
  /// and items, so it shows DOM changes made between enumerations.
  /// </summary>
  public WersjaCollection Wersja_Kolekcja
  {
    get
    {
      return _Wersja_Kolekcja;
    }
  }
  /// <summary>
  /// Enumerable view over the owner's Wersja attributes. It holds only an owner reference, which
  /// UstawWlascicielaKolekcji sets through the write-only Wlasciciel property.
  /// </summary>
  public class WersjaCollection : System.Collections.IEnumerable
  {
    private XmlJednostkaOrganizacyjna2 _wlasciciel;
    public XmlJednostkaOrganizacyjna2 Wlasciciel
    {
      set
      {
        _wlasciciel = value;
      }
    }
    /// <summary>
    /// Each call returns a new enumerator, so nested or repeated foreach loops do not share a
    /// position.
    /// </summary>
    public WersjaEnumerator PodajEnumerator()
    {
      return new WersjaEnumerator(_wlasciciel);
    }
    public System.Collections.IEnumerator GetEnumerator()
    {
      return PodajEnumerator();
    }
  }
  /// <summary>
  /// Field initializers run before the base constructor, so this collection already exists when a
  /// constructor body calls UstawWlascicielaKolekcji.
  /// </summary>
  private readonly WersjaCollection _Wersja_Kolekcja = new WersjaCollection();
  /// <summary>
  /// Index-based cursor over Wersja that starts at -1 and moves forward one step at a time.
  /// </summary>
  public class WersjaEnumerator : System.Collections.IEnumerator
  {
    private int _indeks;
    private readonly XmlJednostkaOrganizacyjna2 _wlasciciel;
    public WersjaEnumerator(XmlJednostkaOrganizacyjna2 wlasciciel)
    {
      _wlasciciel = wlasciciel;
      _indeks = -1;
    }
    public void Reset()
    {
      _indeks = -1;
    }
    /// <summary>
    /// Increments first, then compares with the owner's current count. With one Wersja attribute,
    /// the first call moves to 0 and returns true (0 &lt; 1); the second moves to 1 and returns
    /// false. The count is read again on every step, so adding or removing attributes during
    /// enumeration changes how far it runs.
    /// </summary>
    public bool MoveNext()
    {
      _indeks++;
      return _indeks < _wlasciciel.Wersja_LiczbaWystapien;
    }
    /// <summary>
    /// Calls Wersja_Podaj on every access, so reading it twice parses the text twice and yields two
    /// separate objects.
    /// </summary>
    public Model.Common.Altova.SchemaInt Aktualny
    {
      get
      {
        return _wlasciciel.Wersja_Podaj(_indeks);
      }
    }
    /// <summary>
    /// Non-generic IEnumerator.Current returns the typed Aktualny value as object.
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
  /// JednostkaMacierzysta, like WersjeJednostkiPodleglej and OdbiorcyJednostki, has bounds of 1 to
  /// 1: exactly one child element.
  /// </summary>
  public static int JednostkaMacierzysta_PodajMinimalnaLiczbeWystapien()
  {
    return 1;
  }
  public static int JednostkaMacierzysta_MinimalnaLiczbaWystapien
  {
    get
    {
	  return 1;
    }
  }
  public static int JednostkaMacierzysta_PodajMaksymalnaLiczbeWystapien()
  {
    return 1;
  }
  public static int JednostkaMacierzysta_MaksymalnaLiczbaWystapien
  {
    get
    {
	  return 1;
    }
  }
  public int JednostkaMacierzysta_PodajLiczbeWystapien()
  {
    return DomChildCount(NodeType.Element, "", "JednostkaMacierzysta");
  }
  public int JednostkaMacierzysta_LiczbaWystapien
  {
    get
    {
      return DomChildCount(NodeType.Element, "", "JednostkaMacierzysta");
    }
  }
  public bool JednostkaMacierzysta_CzyIstnieje()
  {
    return HasDomChild(NodeType.Element, "", "JednostkaMacierzysta");
  }
  /// <summary>
  /// Creates a JednostkaMacierzysta element with the empty namespace in the owner document of this
  /// node, but does not insert it. It is attached only when passed to JednostkaMacierzysta_Dodaj,
  /// _Wstaw or _Zamien.
  /// </summary>
  public XmlJednostkaMacierzysta JednostkaMacierzysta_StworzNowyObiekt()
  {
    return new XmlJednostkaMacierzysta((System.Xml.XmlNode)domNode.OwnerDocument.CreateElement("JednostkaMacierzysta", ""));
  }
  /// <summary>
  /// The index lookup goes through the XmlNode overload, so when GetDomChildAt yields null for the
  /// index, the result is XmlException "Out of range".
  /// </summary>
  public XmlJednostkaMacierzysta JednostkaMacierzysta_Podaj(int indeks)
  {
    var vDomNode =
      GetDomChildAt(NodeType.Element, "", "JednostkaMacierzysta", indeks);
    return JednostkaMacierzysta_Podaj(vDomNode);
  }
  public System.Xml.XmlNode JednostkaMacierzysta_PodajPierwszyWezel()
  {
    return GetDomFirstChild(NodeType.Element, "", "JednostkaMacierzysta");
  }
  public System.Xml.XmlNode JednostkaMacierzysta_PodajKolejnyWezel(System.Xml.XmlNode wezel)
  {
    return GetDomNextChild(NodeType.Element, "", "JednostkaMacierzysta", wezel);
  }
  /// <summary>
  /// Wraps an existing node in a new XmlJednostkaMacierzysta. A null node, such as the one returned
  /// after the last node by JednostkaMacierzysta_PodajKolejnyWezel, raises XmlException.
  /// </summary>
  public XmlJednostkaMacierzysta JednostkaMacierzysta_Podaj(System.Xml.XmlNode wezel)
  {
    if (wezel == null)
    {
      throw new Model.Common.Altova.XmlException("Out of range");
    }
    return new XmlJednostkaMacierzysta(wezel);
  }
  public XmlJednostkaMacierzysta JednostkaMacierzysta_Podaj()
  {
    return JednostkaMacierzysta_Podaj(0);
  }
  /// <summary>
  /// Property form of index 0, the one occurrence the bounds require.
  /// </summary>
  public XmlJednostkaMacierzysta JednostkaMacierzysta
  {
    get
    {
      return JednostkaMacierzysta_Podaj(0);
    }
  }
  public void JednostkaMacierzysta_Usun(int indeks)
  {
    RemoveDomChildAt(NodeType.Element, "", "JednostkaMacierzysta", indeks);
  }
  public void JednostkaMacierzysta_Usun()
  {
    JednostkaMacierzysta_Usun(0);
  }
  /// <summary>
  /// Appends through AppendDomElement. Build nowaWartosc with JednostkaMacierzysta_StworzNowyObiekt
  /// so that its element comes from this node's owner document.
  /// </summary>
  public void JednostkaMacierzysta_Dodaj(XmlJednostkaMacierzysta nowaWartosc)
  {
    AppendDomElement("", "JednostkaMacierzysta", nowaWartosc);
  }
  /// <summary>
  /// indeks counts only JednostkaMacierzysta siblings, as in the other index members of this group.
  /// </summary>
  public void JednostkaMacierzysta_Wstaw(XmlJednostkaMacierzysta nowaWartosc, int indeks)
  {
    InsertDomElementAt("", "JednostkaMacierzysta", indeks, nowaWartosc);
  }
  public void JednostkaMacierzysta_Zamien(XmlJednostkaMacierzysta nowaWartosc, int indeks)
  {
    ReplaceDomElementAt("", "JednostkaMacierzysta", indeks, nowaWartosc);
  }

  public JednostkaMacierzystaCollection JednostkaMacierzysta_Kolekcja
  {
    get
    {
      return _JednostkaMacierzysta_Kolekcja;
    }
  }
  /// <summary>
  /// Same pattern as WersjaCollection, but it yields XmlJednostkaMacierzysta wrappers.
  /// </summary>
  public class JednostkaMacierzystaCollection : System.Collections.IEnumerable
  {
    private XmlJednostkaOrganizacyjna2 _wlasciciel;
    public XmlJednostkaOrganizacyjna2 Wlasciciel
    {
      set
      {
        _wlasciciel = value;
      }
    }
    public JednostkaMacierzystaEnumerator PodajEnumerator()
    {
      return new JednostkaMacierzystaEnumerator(_wlasciciel);
    }
    public System.Collections.IEnumerator GetEnumerator()
    {
      return PodajEnumerator();
    }
  }
  private readonly JednostkaMacierzystaCollection _JednostkaMacierzysta_Kolekcja = new JednostkaMacierzystaCollection();
  public class JednostkaMacierzystaEnumerator : System.Collections.IEnumerator
  {
    private int _indeks;
    private readonly XmlJednostkaOrganizacyjna2 _wlasciciel;
    public JednostkaMacierzystaEnumerator(XmlJednostkaOrganizacyjna2 wlasciciel)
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
      // Stops once the index reaches the live element count; if none are present, the first
      // MoveNext returns false.
      return _indeks < _wlasciciel.JednostkaMacierzysta_LiczbaWystapien;
    }
    public XmlJednostkaMacierzysta Aktualny
    {
      get
      {
        // Each access builds a new XmlJednostkaMacierzysta wrapper for the node at the current
        // index.
        return _wlasciciel.JednostkaMacierzysta_Podaj(_indeks);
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
  public static int WersjeJednostkiPodleglej_PodajMinimalnaLiczbeWystapien()
  {
    return 1;
  }
  public static int WersjeJednostkiPodleglej_MinimalnaLiczbaWystapien
  {
    get
    {
	  return 1;
    }
  }
  public static int WersjeJednostkiPodleglej_PodajMaksymalnaLiczbeWystapien()
  {
    return 1;
  }
  public static int WersjeJednostkiPodleglej_MaksymalnaLiczbaWystapien
  {
    get
    {
	  return 1;
    }
  }
  public int WersjeJednostkiPodleglej_PodajLiczbeWystapien()
  {
    return DomChildCount(NodeType.Element, "", "WersjeJednostkiPodleglej");
  }
  public int WersjeJednostkiPodleglej_LiczbaWystapien
  {
    get
    {
      return DomChildCount(NodeType.Element, "", "WersjeJednostkiPodleglej");
    }
  }
  public bool WersjeJednostkiPodleglej_CzyIstnieje()
  {
    return HasDomChild(NodeType.Element, "", "WersjeJednostkiPodleglej");
  }
  /// <summary>
  /// Creates the element in the owner document but leaves it detached; attach it with
  /// WersjeJednostkiPodleglej_Dodaj, _Wstaw or _Zamien.
  /// </summary>
  public XmlWersjeJednostkiPodleglej WersjeJednostkiPodleglej_StworzNowyObiekt()
  {
    return new XmlWersjeJednostkiPodleglej((System.Xml.XmlNode)domNode.OwnerDocument.CreateElement("WersjeJednostkiPodleglej", ""));
  }
  public XmlWersjeJednostkiPodleglej WersjeJednostkiPodleglej_Podaj(int indeks)
  {
    var vDomNode =
      GetDomChildAt(NodeType.Element, "", "WersjeJednostkiPodleglej", indeks);
    return WersjeJednostkiPodleglej_Podaj(vDomNode);
  }
  public System.Xml.XmlNode WersjeJednostkiPodleglej_PodajPierwszyWezel()
  {
    return GetDomFirstChild(NodeType.Element, "", "WersjeJednostkiPodleglej");
  }
  public System.Xml.XmlNode WersjeJednostkiPodleglej_PodajKolejnyWezel(System.Xml.XmlNode wezel)
  {
    return GetDomNextChild(NodeType.Element, "", "WersjeJednostkiPodleglej", wezel);
  }
  public XmlWersjeJednostkiPodleglej WersjeJednostkiPodleglej_Podaj(System.Xml.XmlNode wezel)
  {
    if (wezel == null)
    {
      throw new Model.Common.Altova.XmlException("Out of range");
    }
    return new XmlWersjeJednostkiPodleglej(wezel);
  }
  public XmlWersjeJednostkiPodleglej WersjeJednostkiPodleglej_Podaj()
  {
    return WersjeJednostkiPodleglej_Podaj(0);
  }
  public XmlWersjeJednostkiPodleglej WersjeJednostkiPodleglej
  {
    get
    {
      return WersjeJednostkiPodleglej_Podaj(0);
    }
  }
  /// <summary>
  /// The index counts only WersjeJednostkiPodleglej children; the overload without an index removes
  /// the first.
  /// </summary>
  public void WersjeJednostkiPodleglej_Usun(int indeks)
  {
    RemoveDomChildAt(NodeType.Element, "", "WersjeJednostkiPodleglej", indeks);
  }
  public void WersjeJednostkiPodleglej_Usun()
  {
    WersjeJednostkiPodleglej_Usun(0);
  }
  public void WersjeJednostkiPodleglej_Dodaj(XmlWersjeJednostkiPodleglej nowaWartosc)
  {
    AppendDomElement("", "WersjeJednostkiPodleglej", nowaWartosc);
  }
  public void WersjeJednostkiPodleglej_Wstaw(XmlWersjeJednostkiPodleglej nowaWartosc, int indeks)
  {
    InsertDomElementAt("", "WersjeJednostkiPodleglej", indeks, nowaWartosc);
  }
  public void WersjeJednostkiPodleglej_Zamien(XmlWersjeJednostkiPodleglej nowaWartosc, int indeks)
  {
    ReplaceDomElementAt("", "WersjeJednostkiPodleglej", indeks, nowaWartosc);
  }

  public WersjeJednostkiPodleglejCollection WersjeJednostkiPodleglej_Kolekcja
  {
    get
    {
      return _WersjeJednostkiPodleglej_Kolekcja;
    }
  }
  public class WersjeJednostkiPodleglejCollection : System.Collections.IEnumerable
  {
    private XmlJednostkaOrganizacyjna2 _wlasciciel;
    public XmlJednostkaOrganizacyjna2 Wlasciciel
    {
      set
      {
        _wlasciciel = value;
      }
    }
    public WersjeJednostkiPodleglejEnumerator PodajEnumerator()
    {
      return new WersjeJednostkiPodleglejEnumerator(_wlasciciel);
    }
    public System.Collections.IEnumerator GetEnumerator()
    {
      return PodajEnumerator();
    }
  }
  private readonly WersjeJednostkiPodleglejCollection _WersjeJednostkiPodleglej_Kolekcja = new WersjeJednostkiPodleglejCollection();
  public class WersjeJednostkiPodleglejEnumerator : System.Collections.IEnumerator
  {
    private int _indeks;
    private readonly XmlJednostkaOrganizacyjna2 _wlasciciel;
    public WersjeJednostkiPodleglejEnumerator(XmlJednostkaOrganizacyjna2 wlasciciel)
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
      // Reads the live WersjeJednostkiPodleglej count on every step, so changes made during a
      // foreach change how many items it yields.
      return _indeks < _wlasciciel.WersjeJednostkiPodleglej_LiczbaWystapien;
    }
    public XmlWersjeJednostkiPodleglej Aktualny
    {
      get
      {
        return _wlasciciel.WersjeJednostkiPodleglej_Podaj(_indeks);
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
  public static int OdbiorcyJednostki_PodajMinimalnaLiczbeWystapien()
  {
    return 1;
  }
  public static int OdbiorcyJednostki_MinimalnaLiczbaWystapien
  {
    get
    {
	  return 1;
    }
  }
  public static int OdbiorcyJednostki_PodajMaksymalnaLiczbeWystapien()
  {
    return 1;
  }
  public static int OdbiorcyJednostki_MaksymalnaLiczbaWystapien
  {
    get
    {
	  return 1;
    }
  }
  public int OdbiorcyJednostki_PodajLiczbeWystapien()
  {
    return DomChildCount(NodeType.Element, "", "OdbiorcyJednostki");
  }
  public int OdbiorcyJednostki_LiczbaWystapien
  {
    get
    {
      return DomChildCount(NodeType.Element, "", "OdbiorcyJednostki");
    }
  }
  public bool OdbiorcyJednostki_CzyIstnieje()
  {
    return HasDomChild(NodeType.Element, "", "OdbiorcyJednostki");
  }
  /// <summary>
  /// Detached OdbiorcyJednostki element from the owner document; it is not part of the tree until
  /// passed to OdbiorcyJednostki_Dodaj, _Wstaw or _Zamien.
  /// </summary>
  public XmlOdbiorcyJednostki OdbiorcyJednostki_StworzNowyObiekt()
  {
    return new XmlOdbiorcyJednostki((System.Xml.XmlNode)domNode.OwnerDocument.CreateElement("OdbiorcyJednostki", ""));
  }
  public XmlOdbiorcyJednostki OdbiorcyJednostki_Podaj(int indeks)
  {
    var vDomNode =
      GetDomChildAt(NodeType.Element, "", "OdbiorcyJednostki", indeks);
    return OdbiorcyJednostki_Podaj(vDomNode);
  }
  public System.Xml.XmlNode OdbiorcyJednostki_PodajPierwszyWezel()
  {
    return GetDomFirstChild(NodeType.Element, "", "OdbiorcyJednostki");
  }
  public System.Xml.XmlNode OdbiorcyJednostki_PodajKolejnyWezel(System.Xml.XmlNode wezel)
  {
    return GetDomNextChild(NodeType.Element, "", "OdbiorcyJednostki", wezel);
  }
  public XmlOdbiorcyJednostki OdbiorcyJednostki_Podaj(System.Xml.XmlNode wezel)
  {
    if (wezel == null)
    {
      throw new Model.Common.Altova.XmlException("Out of range");
    }
    return new XmlOdbiorcyJednostki(wezel);
  }
  public XmlOdbiorcyJednostki OdbiorcyJednostki_Podaj()
  {
    return OdbiorcyJednostki_Podaj(0);
  }
  public XmlOdbiorcyJednostki OdbiorcyJednostki
  {
    get
    {
      return OdbiorcyJednostki_Podaj(0);
    }
  }
  public void OdbiorcyJednostki_Usun(int indeks)
  {
    RemoveDomChildAt(NodeType.Element, "", "OdbiorcyJednostki", indeks);
  }
  public void OdbiorcyJednostki_Usun()
  {
    OdbiorcyJednostki_Usun(0);
  }
  /// <summary>
  /// Appends the given wrapper's element at the end through AppendDomElement; it matches by name
  /// only against the empty namespace.
  /// </summary>
  public void OdbiorcyJednostki_Dodaj(XmlOdbiorcyJednostki nowaWartosc)
  {
    AppendDomElement("", "OdbiorcyJednostki", nowaWartosc);
  }
  public void OdbiorcyJednostki_Wstaw(XmlOdbiorcyJednostki nowaWartosc, int indeks)
  {
    InsertDomElementAt("", "OdbiorcyJednostki", indeks, nowaWartosc);
  }
  public void OdbiorcyJednostki_Zamien(XmlOdbiorcyJednostki nowaWartosc, int indeks)
  {
    ReplaceDomElementAt("", "OdbiorcyJednostki", indeks, nowaWartosc);
  }

  public OdbiorcyJednostkiCollection OdbiorcyJednostki_Kolekcja
  {
    get
    {
      return _OdbiorcyJednostki_Kolekcja;
    }
  }
  public class OdbiorcyJednostkiCollection : System.Collections.IEnumerable
  {
    private XmlJednostkaOrganizacyjna2 _wlasciciel;
    public XmlJednostkaOrganizacyjna2 Wlasciciel
    {
      set
      {
        _wlasciciel = value;
      }
    }
    public OdbiorcyJednostkiEnumerator PodajEnumerator()
    {
      return new OdbiorcyJednostkiEnumerator(_wlasciciel);
    }
    public System.Collections.IEnumerator GetEnumerator()
    {
      return PodajEnumerator();
    }
  }
  private readonly OdbiorcyJednostkiCollection _OdbiorcyJednostki_Kolekcja = new OdbiorcyJednostkiCollection();
  public class OdbiorcyJednostkiEnumerator : System.Collections.IEnumerator
  {
    private int _indeks;
    private readonly XmlJednostkaOrganizacyjna2 _wlasciciel;
    public OdbiorcyJednostkiEnumerator(XmlJednostkaOrganizacyjna2 wlasciciel)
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
      // Same live-count loop as the other enumerators: index 0 with one OdbiorcyJednostki gives
      // true, index 1 gives false.
      return _indeks < _wlasciciel.OdbiorcyJednostki_LiczbaWystapien;
    }
    public XmlOdbiorcyJednostki Aktualny
    {
      get
      {
        return _wlasciciel.OdbiorcyJednostki_Podaj(_indeks);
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
  /// OkresyRachunku is the only optional item here, with a minimum of 0 and a maximum of 1.
  /// </summary>
  public static int OkresyRachunku_PodajMinimalnaLiczbeWystapien()
  {
    return 0;
  }
  public static int OkresyRachunku_MinimalnaLiczbaWystapien
  {
    get
    {
	  return 0;
    }
  }
  public static int OkresyRachunku_PodajMaksymalnaLiczbeWystapien()
  {
    return 1;
  }
  public static int OkresyRachunku_MaksymalnaLiczbaWystapien
  {
    get
    {
	  return 1;
    }
  }
  public int OkresyRachunku_PodajLiczbeWystapien()
  {
    return DomChildCount(NodeType.Element, "", "OkresyRachunku");
  }
  public int OkresyRachunku_LiczbaWystapien
  {
    get
    {
      return DomChildCount(NodeType.Element, "", "OkresyRachunku");
    }
  }
  /// <summary>
  /// Check this before OkresyRachunku or OkresyRachunku_Podaj(), because the element may be absent
  /// and the index-0 lookup would then find no node.
  /// </summary>
  public bool OkresyRachunku_CzyIstnieje()
  {
    return HasDomChild(NodeType.Element, "", "OkresyRachunku");
  }
  public XmlOkresyRachunku OkresyRachunku_StworzNowyObiekt()
  {
    // Like the other StworzNowyObiekt members, it creates the element in the owner document
    // without attaching it.
    return new XmlOkresyRachunku((System.Xml.XmlNode)domNode.OwnerDocument.CreateElement("OkresyRachunku", ""));
  }
  public XmlOkresyRachunku OkresyRachunku_Podaj(int indeks)
  {
    var vDomNode =
      GetDomChildAt(NodeType.Element, "", "OkresyRachunku", indeks);
    return OkresyRachunku_Podaj(vDomNode);
  }
  public System.Xml.XmlNode OkresyRachunku_PodajPierwszyWezel()
  {
    return GetDomFirstChild(NodeType.Element, "", "OkresyRachunku");
  }
  public System.Xml.XmlNode OkresyRachunku_PodajKolejnyWezel(System.Xml.XmlNode wezel)
  {
    return GetDomNextChild(NodeType.Element, "", "OkresyRachunku", wezel);
  }
  public XmlOkresyRachunku OkresyRachunku_Podaj(System.Xml.XmlNode wezel)
  {
    if (wezel == null)
    {
      throw new Model.Common.Altova.XmlException("Out of range");
    }
    return new XmlOkresyRachunku(wezel);
  }
  public XmlOkresyRachunku OkresyRachunku_Podaj()
  {
    return OkresyRachunku_Podaj(0);
  }
  public XmlOkresyRachunku OkresyRachunku
  {
    get
    {
      return OkresyRachunku_Podaj(0);
    }
  }
  /// <summary>
  /// Removes by position among OkresyRachunku children only; the overload without an index removes
  /// the first.
  /// </summary>
  public void OkresyRachunku_Usun(int indeks)
  {
    RemoveDomChildAt(NodeType.Element, "", "OkresyRachunku", indeks);
  }
  public void OkresyRachunku_Usun()
  {
    OkresyRachunku_Usun(0);
  }
  public void OkresyRachunku_Dodaj(XmlOkresyRachunku nowaWartosc)
  {
    AppendDomElement("", "OkresyRachunku", nowaWartosc);
  }
  public void OkresyRachunku_Wstaw(XmlOkresyRachunku nowaWartosc, int indeks)
  {
    InsertDomElementAt("", "OkresyRachunku", indeks, nowaWartosc);
  }
  public void OkresyRachunku_Zamien(XmlOkresyRachunku nowaWartosc, int indeks)
  {
    ReplaceDomElementAt("", "OkresyRachunku", indeks, nowaWartosc);
  }

  public OkresyRachunkuCollection OkresyRachunku_Kolekcja
  {
    get
    {
      return _OkresyRachunku_Kolekcja;
    }
  }
  public class OkresyRachunkuCollection : System.Collections.IEnumerable
  {
    private XmlJednostkaOrganizacyjna2 _wlasciciel;
    public XmlJednostkaOrganizacyjna2 Wlasciciel
    {
      set
      {
        _wlasciciel = value;
      }
    }
    public OkresyRachunkuEnumerator PodajEnumerator()
    {
      return new OkresyRachunkuEnumerator(_wlasciciel);
    }
    public System.Collections.IEnumerator GetEnumerator()
    {
      return PodajEnumerator();
    }
  }
  private readonly OkresyRachunkuCollection _OkresyRachunku_Kolekcja = new OkresyRachunkuCollection();
  public class OkresyRachunkuEnumerator : System.Collections.IEnumerator
  {
    private int _indeks;
    private readonly XmlJednostkaOrganizacyjna2 _wlasciciel;
    public OkresyRachunkuEnumerator(XmlJednostkaOrganizacyjna2 wlasciciel)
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
      // Because OkresyRachunku may be absent, the count can be 0, and a foreach over
      // OkresyRachunku_Kolekcja then runs no iterations.
      return _indeks < _wlasciciel.OkresyRachunku_LiczbaWystapien;
    }
    public XmlOkresyRachunku Aktualny
    {
      get
      {
        return _wlasciciel.OkresyRachunku_Podaj(_indeks);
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
  /// Points all five collections at this instance. Every constructor calls it, and it is the only
  /// place in this class that sets Wlasciciel, which has no getter.
  /// </summary>
  private void UstawWlascicielaKolekcji()
  {
    _Wersja_Kolekcja.Wlasciciel = this;
    _JednostkaMacierzysta_Kolekcja.Wlasciciel = this;
    _WersjeJednostkiPodleglej_Kolekcja.Wlasciciel = this;
    _OdbiorcyJednostki_Kolekcja.Wlasciciel = this;
    _OkresyRachunku_Kolekcja.Wlasciciel = this;
  }
}
}
