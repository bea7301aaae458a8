/*
 * Wraps one XML element of a budget-position type and gives typed access to twelve child elements,
 * each kept as a text element in the empty namespace and looked up by its local name. The reading
 * and writing accessors forward to DOM helpers inherited from the base Node class, so the XML tree
 * is the only state and this object caches no child values. A read builds a new value object from
 * a child's text. A write converts the value with ToString and then appends, inserts or replaces a
 * child element. Each constructor links twelve nested collection objects back to this instance, so
 * a foreach over any of them walks the matching children by index through the same accessors.
 */
using System;
using System.Collections;
using Model.Common.Altova;

namespace Model.Uchwaly.Xml.DokumentPlanistyczny
{
	/// <summary>
	/// Kompozytor do budowania wêz³ów XML o nazwie t_Pozycja w przestrzeni nazw http://crd.gov.pl/wzor/2022/05/24/11089/
	/// WSKAZÓWKA: Aby uzyskaæ informacje o tym typie, zobacz zawartoœæ elementu xsd:complexType o nazwie ?t_Pozycja?.
	/// </summary>
	public  class Xmlt_Pozycja : Model.Common.Altova.Node
	{
		/// <summary>
		/// Passes the document to the base constructor and then links the collections. The readonly
		/// collection fields are already created by their initializers before the base constructor
		/// runs, so their owners can be assigned here. If UstawWlascicielaKolekcji were skipped,
		/// every collection's owner would stay null and the first MoveNext of any enumeration would
		/// throw.
		/// </summary>
		public Xmlt_Pozycja (System.Xml.XmlDocument dokument) : base(dokument)
		{
			UstawWlascicielaKolekcji();
		}

		/// <summary>
		/// Wraps an existing DOM node, such as one reached while walking a parsed document. The
		/// collections are linked exactly as in the other overloads.
		/// </summary>
		public Xmlt_Pozycja (System.Xml.XmlNode wezel) : base(wezel)
		{
			UstawWlascicielaKolekcji();
		}

		/// <summary>
		/// Takes another Node wrapper and hands it to the base constructor. As in every overload,
		/// the collection owners are set only after the base part is built.
		/// </summary>
		public Xmlt_Pozycja (Model.Common.Altova.Node wezel) : base(wezel)
		{
			UstawWlascicielaKolekcji();
		}

		/// <summary>
		/// Creates the element from a document, namespace URI, prefix and name, all of which go to
		/// the base constructor. Only the child elements handled below live in the empty namespace.
		/// </summary>
		public Xmlt_Pozycja (Model.Common.Altova.Document dokument, String namespaceURI, String prefix, String nazwa) : base(dokument, namespaceURI, prefix, nazwa)
		{
			UstawWlascicielaKolekcji();
		}

		/// <summary>
		/// Unlike the per-child checks such as Dzial_CzyIstnieje, this test passes no name or node
		/// type to the base helper.
		/// </summary>
		public bool CzyPosiadaWezlyPodrzedne()
		{
			return HasAnyDomChild();
		}

		/// <summary>
		/// Visits the children in a fixed order: Dzial, Rozdzial, Grupa, Paragraf, P4, IDJednostki,
		/// SymbolJednostki, Rodzaj, NazwaZadania, SymbolZadania, CzescBudzetu and then Wartosc.
		/// Every matching element goes to InternalAdjustPrefix with true. Each loop steps from the
		/// current node with GetDomNextChild, so repeated elements of one name are all visited. A
		/// child kind that gets its own region must also get its own loop here.
		/// </summary>
		public override void AdjustPrefix()
		{
			// When no Dzial exists, GetDomFirstChild gives null straight away and the loop body
			// never runs.
			for (System.Xml.XmlNode i = GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "Dzial"); i != null; i = GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "Dzial", i))
			{
				InternalAdjustPrefix(i, true);
			}
			for (System.Xml.XmlNode i = GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "Rozdzial"); i != null; i = GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "Rozdzial", i))
			{
				InternalAdjustPrefix(i, true);
			}
			for (System.Xml.XmlNode i = GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "Grupa"); i != null; i = GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "Grupa", i))
			{
				InternalAdjustPrefix(i, true);
			}
			for (System.Xml.XmlNode i = GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "Paragraf"); i != null; i = GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "Paragraf", i))
			{
				InternalAdjustPrefix(i, true);
			}
			for (System.Xml.XmlNode i = GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "P4"); i != null; i = GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "P4", i))
			{
				InternalAdjustPrefix(i, true);
			}
			// The four children read as SchemaString, starting with IDJednostki, are walked the
			// same way as those with dedicated value types.
			for (System.Xml.XmlNode i = GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "IDJednostki"); i != null; i = GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "IDJednostki", i))
			{
				InternalAdjustPrefix(i, true);
			}
			for (System.Xml.XmlNode i = GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "SymbolJednostki"); i != null; i = GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "SymbolJednostki", i))
			{
				InternalAdjustPrefix(i, true);
			}
			for (System.Xml.XmlNode i = GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "Rodzaj"); i != null; i = GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "Rodzaj", i))
			{
				InternalAdjustPrefix(i, true);
			}
			for (System.Xml.XmlNode i = GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "NazwaZadania"); i != null; i = GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "NazwaZadania", i))
			{
				InternalAdjustPrefix(i, true);
			}
			for (System.Xml.XmlNode i = GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "SymbolZadania"); i != null; i = GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "SymbolZadania", i))
			{
				InternalAdjustPrefix(i, true);
			}
			for (System.Xml.XmlNode i = GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "CzescBudzetu"); i != null; i = GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "CzescBudzetu", i))
			{
				InternalAdjustPrefix(i, true);
			}
			// Wartosc is the one child whose minimum count is 1. Here it gets no special case, so
			// a missing Wartosc simply skips this loop without an error.
			for (System.Xml.XmlNode i = GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "Wartosc"); i != null; i = GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "Wartosc", i))
			{
				InternalAdjustPrefix(i, true);
			}
		}

		#region Dzial 
		/// <summary>
		/// Lower occurrence bound for Dzial. A value of 0 means the element may be absent. The
		/// method is static, so it can be read without an instance.
		/// </summary>
		public static int Dzial_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}

		/// <summary>
		/// Property form of the same limit. It calls the method, so the two can never disagree.
		/// </summary>
		public static int Dzial_MinimalnaLiczbaWystapien
		{
			get
			{
				return Dzial_PodajMinimalnaLiczbeWystapien(); ;
			}
		}

		/// <summary>
		/// Upper bound of 1. Dzial_Dodaj and Dzial_Wstaw do not read this value: calling
		/// Dzial_Dodaj when one Dzial already exists adds a second one, and Dzial_LiczbaWystapien
		/// then returns 2.
		/// </summary>
		public static int Dzial_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		public static int Dzial_MaksymalnaLiczbaWystapien
		{
			get
			{
				return Dzial_PodajMaksymalnaLiczbeWystapien(); ;
			}
		}

		/// <summary>
		/// Asks the DOM for the number of Dzial elements on every call, so the result reflects
		/// additions and removals at once. DzialEnumerator depends on this live value.
		/// </summary>
		public int Dzial_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "Dzial");
		}

		public int Dzial_LiczbaWystapien
		{
			get
			{
				return Dzial_PodajLiczbeWystapien();
			}
		}

		/// <summary>
		/// Tests for at least one Dzial child through HasDomChild, without going through the count.
		/// </summary>
		public bool Dzial_CzyIstnieje()
		{
			return HasDomChild(Node.NodeType.Element, "", "Dzial");
		}

		/// <summary>
		/// Returns a new, empty XmlDzial that is not attached to the tree. It reaches the XML only
		/// when it is passed to Dzial_Dodaj, Dzial_Wstaw or Dzial_Zamien.
		/// </summary>
		public XmlDzial Dzial_StworzNowyObiekt()
		{
			return new XmlDzial();
		}

		/// <summary>
		/// Locates the Dzial child at position indeks, where 0 is the first, as Dzial_Podaj()
		/// shows. Its node value becomes the string behind a new XmlDzial.
		/// </summary>
		public XmlDzial Dzial_Podaj(int indeks)
		{
			return new XmlDzial(GetDomNodeValue(GetDomChildAt(Node.NodeType.Element,"", "Dzial", indeks)));
		}

		/// <summary>
		/// Start of the node-based walk: take this node, then call Dzial_PodajKolejnyWezel with the
		/// previous node, and stop when null comes back.
		/// </summary>
		public System.Xml.XmlNode Dzial_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "Dzial");
		}

		/// <summary>
		/// Returns the Dzial sibling after wezel. After the last one the result is the null that
		/// ends the walk.
		/// </summary>
		public System.Xml.XmlNode Dzial_PodajKolejnyWezel(System.Xml.XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "Dzial", wezel);
		}

		/// <summary>
		/// A null node, for example the end marker of the first/next walk, raises XmlException with
		/// the text "Out of range" instead of being read, so loops must test for null first.
		/// InnerText joins all text found under the node.
		/// </summary>
		public XmlDzial Dzial_Podaj(System.Xml.XmlNode wezel)
		{
			if(wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlDzial(wezel.InnerText);
		}

		/// <summary>
		/// Shortcut for position 0. With an upper bound of 1, this is the only Dzial a
		/// schema-conforming element can hold.
		/// </summary>
		public XmlDzial Dzial_Podaj()
		{
			return Dzial_Podaj(0);
		}

		/// <summary>
		/// Property view of the first Dzial. It reads without any presence check, so callers test
		/// Dzial_CzyIstnieje first when the element may be absent.
		/// </summary>
		public XmlDzial Dzial
		{
			get
			{
				return Dzial_Podaj();
			}
		}

		/// <summary>
		/// Removes by position, and later Dzial children move down. Example: with three Dzial
		/// children, removing index 0 puts the former index 1 at index 0.
		/// </summary>
		public void Dzial_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "Dzial", indeks);
		}

		/// <summary>
		/// Removes the first Dzial. Under the 0..1 limit this clears the child completely.
		/// </summary>
		public void Dzial_Usun()
		{
			Dzial_Usun(0);
		}

		/// <summary>
		/// Appends a Dzial element holding nowaWartosc.ToString(). If IsNull() is true the call
		/// does nothing and gives the caller no signal.
		/// </summary>
		public void Dzial_Dodaj(XmlDzial nowaWartosc)
		{
			if(!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "Dzial", nowaWartosc.ToString());
		}

		/// <summary>
		/// Same as Dzial_Dodaj but at position indeks. A null value is skipped silently here as
		/// well.
		/// </summary>
		public void Dzial_Wstaw(XmlDzial nowaWartosc, int indeks)
		{
			if(!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "Dzial", indeks, nowaWartosc.ToString());
		}

		/// <summary>
		/// Has no IsNull test, unlike Dzial_Dodaj and Dzial_Wstaw. The value's ToString result is
		/// written whatever IsNull() would return.
		/// </summary>
		public void Dzial_Zamien(XmlDzial nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "Dzial", indeks, nowaWartosc.ToString());
		}
		/// <summary>
		/// Created with the object and owned by it for its whole life. Its back-reference is set by
		/// UstawWlascicielaKolekcji.
		/// </summary>
		readonly DzialCollection _Dzial_Kolekcja = new DzialCollection();

		/// <summary>
		/// The returned collection stores no items. Each foreach re-reads the Dzial children
		/// through this wrapper.
		/// </summary>
		public DzialCollection Dzial_Kolekcja
		{
			get
			{
				return _Dzial_Kolekcja;
			}
		}
		#endregion

		#region Rozdzial 
		/// <summary>
		/// Rozdzial follows the same 0..1 pattern. Reads produce XmlRozdzial objects built from the
		/// element text.
		/// </summary>
		public static int Rozdzial_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}

		public static int Rozdzial_MinimalnaLiczbaWystapien
		{
			get
			{
				return Rozdzial_PodajMinimalnaLiczbeWystapien(); ;
			}
		}

		public static int Rozdzial_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		public static int Rozdzial_MaksymalnaLiczbaWystapien
		{
			get
			{
				return Rozdzial_PodajMaksymalnaLiczbeWystapien(); ;
			}
		}

		/// <summary>
		/// A live count, as with Dzial. RozdzialEnumerator compares its index against this on each
		/// step.
		/// </summary>
		public int Rozdzial_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "Rozdzial");
		}

		public int Rozdzial_LiczbaWystapien
		{
			get
			{
				return Rozdzial_PodajLiczbeWystapien();
			}
		}

		public bool Rozdzial_CzyIstnieje()
		{
			return HasDomChild(Node.NodeType.Element, "", "Rozdzial");
		}

		public XmlRozdzial Rozdzial_StworzNowyObiekt()
		{
			return new XmlRozdzial();
		}

		public XmlRozdzial Rozdzial_Podaj(int indeks)
		{
			return new XmlRozdzial(GetDomNodeValue(GetDomChildAt(Node.NodeType.Element,"", "Rozdzial", indeks)));
		}

		/// <summary>
		/// Example: with one Rozdzial child, this returns that node, Rozdzial_PodajKolejnyWezel of
		/// that node returns null, and the walk yields one value.
		/// </summary>
		public System.Xml.XmlNode Rozdzial_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "Rozdzial");
		}

		public System.Xml.XmlNode Rozdzial_PodajKolejnyWezel(System.Xml.XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "Rozdzial", wezel);
		}

		/// <summary>
		/// Passing the null that ends the walk throws XmlException with "Out of range". Test for
		/// null before reading.
		/// </summary>
		public XmlRozdzial Rozdzial_Podaj(System.Xml.XmlNode wezel)
		{
			if(wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlRozdzial(wezel.InnerText);
		}

		public XmlRozdzial Rozdzial_Podaj()
		{
			return Rozdzial_Podaj(0);
		}

		public XmlRozdzial Rozdzial
		{
			get
			{
				return Rozdzial_Podaj();
			}
		}

		public void Rozdzial_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "Rozdzial", indeks);
		}

		public void Rozdzial_Usun()
		{
			Rozdzial_Usun(0);
		}

		/// <summary>
		/// A Rozdzial value whose IsNull() is true leaves the tree unchanged.
		/// </summary>
		public void Rozdzial_Dodaj(XmlRozdzial nowaWartosc)
		{
			if(!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "Rozdzial", nowaWartosc.ToString());
		}

		public void Rozdzial_Wstaw(XmlRozdzial nowaWartosc, int indeks)
		{
			if(!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "Rozdzial", indeks, nowaWartosc.ToString());
		}

		/// <summary>
		/// Writes at indeks without the IsNull guard used by adding and inserting.
		/// </summary>
		public void Rozdzial_Zamien(XmlRozdzial nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "Rozdzial", indeks, nowaWartosc.ToString());
		}
		/// <summary>
		/// Filled with its owner during construction, so enumeration can start straight away.
		/// </summary>
		readonly RozdzialCollection _Rozdzial_Kolekcja = new RozdzialCollection();

		public RozdzialCollection Rozdzial_Kolekcja
		{
			get
			{
				return _Rozdzial_Kolekcja;
			}
		}
		#endregion

		#region Grupa 
		/// <summary>
		/// The limits for Grupa are also 0 and 1. They are reported only and are not consulted when
		/// writing.
		/// </summary>
		public static int Grupa_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}

		public static int Grupa_MinimalnaLiczbaWystapien
		{
			get
			{
				return Grupa_PodajMinimalnaLiczbeWystapien(); ;
			}
		}

		public static int Grupa_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		public static int Grupa_MaksymalnaLiczbaWystapien
		{
			get
			{
				return Grupa_PodajMaksymalnaLiczbeWystapien(); ;
			}
		}

		public int Grupa_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "Grupa");
		}

		public int Grupa_LiczbaWystapien
		{
			get
			{
				return Grupa_PodajLiczbeWystapien();
			}
		}

		/// <summary>
		/// True as soon as one Grupa element exists. Reading Grupa is sensible only then.
		/// </summary>
		public bool Grupa_CzyIstnieje()
		{
			return HasDomChild(Node.NodeType.Element, "", "Grupa");
		}

		public XmlGrupa Grupa_StworzNowyObiekt()
		{
			return new XmlGrupa();
		}

		/// <summary>
		/// Looks up the child at indeks and builds an XmlGrupa from its node value. The Grupa
		/// property and GrupaEnumerator both read through this method.
		/// </summary>
		public XmlGrupa Grupa_Podaj(int indeks)
		{
			return new XmlGrupa(GetDomNodeValue(GetDomChildAt(Node.NodeType.Element,"", "Grupa", indeks)));
		}

		public System.Xml.XmlNode Grupa_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "Grupa");
		}

		public System.Xml.XmlNode Grupa_PodajKolejnyWezel(System.Xml.XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "Grupa", wezel);
		}

		public XmlGrupa Grupa_Podaj(System.Xml.XmlNode wezel)
		{
			if(wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlGrupa(wezel.InnerText);
		}

		public XmlGrupa Grupa_Podaj()
		{
			return Grupa_Podaj(0);
		}

		public XmlGrupa Grupa
		{
			get
			{
				return Grupa_Podaj();
			}
		}

		/// <summary>
		/// With two Grupa children, removing index 1 drops the second and keeps the first at index
		/// 0.
		/// </summary>
		public void Grupa_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "Grupa", indeks);
		}

		public void Grupa_Usun()
		{
			Grupa_Usun(0);
		}

		/// <summary>
		/// Appends after any Grupa already present, so the schema maximum of 1 is not checked here.
		/// </summary>
		public void Grupa_Dodaj(XmlGrupa nowaWartosc)
		{
			if(!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "Grupa", nowaWartosc.ToString());
		}

		public void Grupa_Wstaw(XmlGrupa nowaWartosc, int indeks)
		{
			if(!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "Grupa", indeks, nowaWartosc.ToString());
		}

		public void Grupa_Zamien(XmlGrupa nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "Grupa", indeks, nowaWartosc.ToString());
		}
		readonly GrupaCollection _Grupa_Kolekcja = new GrupaCollection();

		public GrupaCollection Grupa_Kolekcja
		{
			get
			{
				return _Grupa_Kolekcja;
			}
		}
		#endregion

		#region Paragraf 
		/// <summary>
		/// Paragraf also allows 0..1 occurrences.
		/// </summary>
		public static int Paragraf_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}

		public static int Paragraf_MinimalnaLiczbaWystapien
		{
			get
			{
				return Paragraf_PodajMinimalnaLiczbeWystapien(); ;
			}
		}

		public static int Paragraf_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		public static int Paragraf_MaksymalnaLiczbaWystapien
		{
			get
			{
				return Paragraf_PodajMaksymalnaLiczbeWystapien(); ;
			}
		}

		public int Paragraf_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "Paragraf");
		}

		public int Paragraf_LiczbaWystapien
		{
			get
			{
				return Paragraf_PodajLiczbeWystapien();
			}
		}

		public bool Paragraf_CzyIstnieje()
		{
			return HasDomChild(Node.NodeType.Element, "", "Paragraf");
		}

		public XmlParagraf Paragraf_StworzNowyObiekt()
		{
			return new XmlParagraf();
		}

		/// <summary>
		/// Index-based read used by ParagrafEnumerator. Position 0 is the first Paragraf child.
		/// </summary>
		public XmlParagraf Paragraf_Podaj(int indeks)
		{
			return new XmlParagraf(GetDomNodeValue(GetDomChildAt(Node.NodeType.Element,"", "Paragraf", indeks)));
		}

		public System.Xml.XmlNode Paragraf_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "Paragraf");
		}

		public System.Xml.XmlNode Paragraf_PodajKolejnyWezel(System.Xml.XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "Paragraf", wezel);
		}

		public XmlParagraf Paragraf_Podaj(System.Xml.XmlNode wezel)
		{
			if(wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlParagraf(wezel.InnerText);
		}

		public XmlParagraf Paragraf_Podaj()
		{
			return Paragraf_Podaj(0);
		}

		/// <summary>
		/// Same as Paragraf_Podaj(), which reads position 0.
		/// </summary>
		public XmlParagraf Paragraf
		{
			get
			{
				return Paragraf_Podaj();
			}
		}

		public void Paragraf_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "Paragraf", indeks);
		}

		public void Paragraf_Usun()
		{
			Paragraf_Usun(0);
		}

		/// <summary>
		/// Appends the ToString form unless IsNull() holds, in which case nothing is written.
		/// </summary>
		public void Paragraf_Dodaj(XmlParagraf nowaWartosc)
		{
			if(!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "Paragraf", nowaWartosc.ToString());
		}

		public void Paragraf_Wstaw(XmlParagraf nowaWartosc, int indeks)
		{
			if(!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "Paragraf", indeks, nowaWartosc.ToString());
		}

		/// <summary>
		/// The replacement text is written without checking IsNull().
		/// </summary>
		public void Paragraf_Zamien(XmlParagraf nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "Paragraf", indeks, nowaWartosc.ToString());
		}
		readonly ParagrafCollection _Paragraf_Kolekcja = new ParagrafCollection();

		public ParagrafCollection Paragraf_Kolekcja
		{
			get
			{
				return _Paragraf_Kolekcja;
			}
		}
		#endregion

		#region P4 
		/// <summary>
		/// Limits 0 and 1, reported the same way as for the other optional children.
		/// </summary>
		public static int P4_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}

		public static int P4_MinimalnaLiczbaWystapien
		{
			get
			{
				return P4_PodajMinimalnaLiczbeWystapien(); ;
			}
		}

		public static int P4_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		public static int P4_MaksymalnaLiczbaWystapien
		{
			get
			{
				return P4_PodajMaksymalnaLiczbeWystapien(); ;
			}
		}

		/// <summary>
		/// Live DOM count of P4 elements, read again on every call.
		/// </summary>
		public int P4_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "P4");
		}

		public int P4_LiczbaWystapien
		{
			get
			{
				return P4_PodajLiczbeWystapien();
			}
		}

		public bool P4_CzyIstnieje()
		{
			return HasDomChild(Node.NodeType.Element, "", "P4");
		}

		/// <summary>
		/// The new XmlP4 stays detached until one of the writing methods stores it.
		/// </summary>
		public XmlP4 P4_StworzNowyObiekt()
		{
			return new XmlP4();
		}

		public XmlP4 P4_Podaj(int indeks)
		{
			return new XmlP4(GetDomNodeValue(GetDomChildAt(Node.NodeType.Element,"", "P4", indeks)));
		}

		public System.Xml.XmlNode P4_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "P4");
		}

		public System.Xml.XmlNode P4_PodajKolejnyWezel(System.Xml.XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "P4", wezel);
		}

		/// <summary>
		/// Reads InnerText from a node obtained by the first/next walk. A null node throws
		/// XmlException.
		/// </summary>
		public XmlP4 P4_Podaj(System.Xml.XmlNode wezel)
		{
			if(wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlP4(wezel.InnerText);
		}

		public XmlP4 P4_Podaj()
		{
			return P4_Podaj(0);
		}

		public XmlP4 P4
		{
			get
			{
				return P4_Podaj();
			}
		}

		public void P4_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "P4", indeks);
		}

		public void P4_Usun()
		{
			P4_Usun(0);
		}

		public void P4_Dodaj(XmlP4 nowaWartosc)
		{
			if(!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "P4", nowaWartosc.ToString());
		}

		public void P4_Wstaw(XmlP4 nowaWartosc, int indeks)
		{
			if(!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "P4", indeks, nowaWartosc.ToString());
		}

		/// <summary>
		/// Writes at indeks whether or not the value reports IsNull().
		/// </summary>
		public void P4_Zamien(XmlP4 nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "P4", indeks, nowaWartosc.ToString());
		}
		readonly P4Collection _P4_Kolekcja = new P4Collection();

		public P4Collection P4_Kolekcja
		{
			get
			{
				return _P4_Kolekcja;
			}
		}
		#endregion

		#region IDJednostki 
		/// <summary>
		/// IDJednostki allows 0..1 occurrences. Its values use the shared SchemaString type rather
		/// than a dedicated class.
		/// </summary>
		public static int IDJednostki_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}

		public static int IDJednostki_MinimalnaLiczbaWystapien
		{
			get
			{
				return IDJednostki_PodajMinimalnaLiczbeWystapien(); ;
			}
		}

		public static int IDJednostki_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		public static int IDJednostki_MaksymalnaLiczbaWystapien
		{
			get
			{
				return IDJednostki_PodajMaksymalnaLiczbeWystapien(); ;
			}
		}

		public int IDJednostki_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "IDJednostki");
		}

		public int IDJednostki_LiczbaWystapien
		{
			get
			{
				return IDJednostki_PodajLiczbeWystapien();
			}
		}

		public bool IDJednostki_CzyIstnieje()
		{
			return HasDomChild(Node.NodeType.Element, "", "IDJednostki");
		}

		/// <summary>
		/// Returns an empty SchemaString that is not attached to the tree.
		/// </summary>
		public Model.Common.Altova.SchemaString IDJednostki_StworzNowyObiekt()
		{
			return new Model.Common.Altova.SchemaString();
		}

		/// <summary>
		/// Builds a SchemaString from the node value of the child at indeks.
		/// </summary>
		public Model.Common.Altova.SchemaString IDJednostki_Podaj(int indeks)
		{
			return new Model.Common.Altova.SchemaString(GetDomNodeValue(GetDomChildAt(Node.NodeType.Element,"", "IDJednostki", indeks)));
		}

		public System.Xml.XmlNode IDJednostki_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "IDJednostki");
		}

		public System.Xml.XmlNode IDJednostki_PodajKolejnyWezel(System.Xml.XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "IDJednostki", wezel);
		}

		/// <summary>
		/// A null node throws. Otherwise the whole InnerText becomes the SchemaString.
		/// </summary>
		public Model.Common.Altova.SchemaString IDJednostki_Podaj(System.Xml.XmlNode wezel)
		{
			if(wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new Model.Common.Altova.SchemaString(wezel.InnerText);
		}

		public Model.Common.Altova.SchemaString IDJednostki_Podaj()
		{
			return IDJednostki_Podaj(0);
		}

		public Model.Common.Altova.SchemaString IDJednostki
		{
			get
			{
				return IDJednostki_Podaj();
			}
		}

		public void IDJednostki_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "IDJednostki", indeks);
		}

		public void IDJednostki_Usun()
		{
			IDJednostki_Usun(0);
		}

		/// <summary>
		/// A SchemaString whose IsNull() is true is ignored, and no empty IDJednostki element is
		/// created.
		/// </summary>
		public void IDJednostki_Dodaj(Model.Common.Altova.SchemaString nowaWartosc)
		{
			if(!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "IDJednostki", nowaWartosc.ToString());
		}

		public void IDJednostki_Wstaw(Model.Common.Altova.SchemaString nowaWartosc, int indeks)
		{
			if(!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "IDJednostki", indeks, nowaWartosc.ToString());
		}

		public void IDJednostki_Zamien(Model.Common.Altova.SchemaString nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "IDJednostki", indeks, nowaWartosc.ToString());
		}
		readonly IDJednostkiCollection _IDJednostki_Kolekcja = new IDJednostkiCollection();

		public IDJednostkiCollection IDJednostki_Kolekcja
		{
			get
			{
				return _IDJednostki_Kolekcja;
			}
		}
		#endregion

		#region SymbolJednostki 
		/// <summary>
		/// SymbolJednostki also uses SchemaString values and the 0..1 limits.
		/// </summary>
		public static int SymbolJednostki_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}

		public static int SymbolJednostki_MinimalnaLiczbaWystapien
		{
			get
			{
				return SymbolJednostki_PodajMinimalnaLiczbeWystapien(); ;
			}
		}

		public static int SymbolJednostki_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		public static int SymbolJednostki_MaksymalnaLiczbaWystapien
		{
			get
			{
				return SymbolJednostki_PodajMaksymalnaLiczbeWystapien(); ;
			}
		}

		public int SymbolJednostki_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "SymbolJednostki");
		}

		public int SymbolJednostki_LiczbaWystapien
		{
			get
			{
				return SymbolJednostki_PodajLiczbeWystapien();
			}
		}

		public bool SymbolJednostki_CzyIstnieje()
		{
			return HasDomChild(Node.NodeType.Element, "", "SymbolJednostki");
		}

		/// <summary>
		/// Creates a detached, empty SchemaString for building a value before it is stored.
		/// </summary>
		public Model.Common.Altova.SchemaString SymbolJednostki_StworzNowyObiekt()
		{
			return new Model.Common.Altova.SchemaString();
		}

		public Model.Common.Altova.SchemaString SymbolJednostki_Podaj(int indeks)
		{
			return new Model.Common.Altova.SchemaString(GetDomNodeValue(GetDomChildAt(Node.NodeType.Element,"", "SymbolJednostki", indeks)));
		}

		public System.Xml.XmlNode SymbolJednostki_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "SymbolJednostki");
		}

		public System.Xml.XmlNode SymbolJednostki_PodajKolejnyWezel(System.Xml.XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "SymbolJednostki", wezel);
		}

		/// <summary>
		/// The null guard throws XmlException, so a walk that runs past the last node fails on the
		/// read rather than returning an empty value.
		/// </summary>
		public Model.Common.Altova.SchemaString SymbolJednostki_Podaj(System.Xml.XmlNode wezel)
		{
			if(wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new Model.Common.Altova.SchemaString(wezel.InnerText);
		}

		public Model.Common.Altova.SchemaString SymbolJednostki_Podaj()
		{
			return SymbolJednostki_Podaj(0);
		}

		public Model.Common.Altova.SchemaString SymbolJednostki
		{
			get
			{
				return SymbolJednostki_Podaj();
			}
		}

		public void SymbolJednostki_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "SymbolJednostki", indeks);
		}

		public void SymbolJednostki_Usun()
		{
			SymbolJednostki_Usun(0);
		}

		/// <summary>
		/// Appends only when the value is not null. Repeated calls stack further SymbolJednostki
		/// children.
		/// </summary>
		public void SymbolJednostki_Dodaj(Model.Common.Altova.SchemaString nowaWartosc)
		{
			if(!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "SymbolJednostki", nowaWartosc.ToString());
		}

		public void SymbolJednostki_Wstaw(Model.Common.Altova.SchemaString nowaWartosc, int indeks)
		{
			if(!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "SymbolJednostki", indeks, nowaWartosc.ToString());
		}

		/// <summary>
		/// Replacing skips the IsNull check that the add and insert paths make.
		/// </summary>
		public void SymbolJednostki_Zamien(Model.Common.Altova.SchemaString nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "SymbolJednostki", indeks, nowaWartosc.ToString());
		}
		readonly SymbolJednostkiCollection _SymbolJednostki_Kolekcja = new SymbolJednostkiCollection();

		public SymbolJednostkiCollection SymbolJednostki_Kolekcja
		{
			get
			{
				return _SymbolJednostki_Kolekcja;
			}
		}
		#endregion

		#region Rodzaj 
		/// <summary>
		/// Rodzaj allows 0..1 occurrences. Values are XmlRodzaj objects.
		/// </summary>
		public static int Rodzaj_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}

		public static int Rodzaj_MinimalnaLiczbaWystapien
		{
			get
			{
				return Rodzaj_PodajMinimalnaLiczbeWystapien(); ;
			}
		}

		public static int Rodzaj_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		public static int Rodzaj_MaksymalnaLiczbaWystapien
		{
			get
			{
				return Rodzaj_PodajMaksymalnaLiczbeWystapien(); ;
			}
		}

		public int Rodzaj_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "Rodzaj");
		}

		public int Rodzaj_LiczbaWystapien
		{
			get
			{
				return Rodzaj_PodajLiczbeWystapien();
			}
		}

		public bool Rodzaj_CzyIstnieje()
		{
			return HasDomChild(Node.NodeType.Element, "", "Rodzaj");
		}

		/// <summary>
		/// The new XmlRodzaj has no node behind it until it is added, inserted or used in a
		/// replacement.
		/// </summary>
		public XmlRodzaj Rodzaj_StworzNowyObiekt()
		{
			return new XmlRodzaj();
		}

		public XmlRodzaj Rodzaj_Podaj(int indeks)
		{
			return new XmlRodzaj(GetDomNodeValue(GetDomChildAt(Node.NodeType.Element,"", "Rodzaj", indeks)));
		}

		public System.Xml.XmlNode Rodzaj_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "Rodzaj");
		}

		public System.Xml.XmlNode Rodzaj_PodajKolejnyWezel(System.Xml.XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "Rodzaj", wezel);
		}

		public XmlRodzaj Rodzaj_Podaj(System.Xml.XmlNode wezel)
		{
			if(wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlRodzaj(wezel.InnerText);
		}

		/// <summary>
		/// Reads position 0. With no Rodzaj present, no presence check runs first.
		/// </summary>
		public XmlRodzaj Rodzaj_Podaj()
		{
			return Rodzaj_Podaj(0);
		}

		public XmlRodzaj Rodzaj
		{
			get
			{
				return Rodzaj_Podaj();
			}
		}

		public void Rodzaj_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "Rodzaj", indeks);
		}

		public void Rodzaj_Usun()
		{
			Rodzaj_Usun(0);
		}

		/// <summary>
		/// IsNull() values are dropped silently. Otherwise a new Rodzaj element is appended.
		/// </summary>
		public void Rodzaj_Dodaj(XmlRodzaj nowaWartosc)
		{
			if(!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "Rodzaj", nowaWartosc.ToString());
		}

		public void Rodzaj_Wstaw(XmlRodzaj nowaWartosc, int indeks)
		{
			if(!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "Rodzaj", indeks, nowaWartosc.ToString());
		}

		/// <summary>
		/// Overwrites the child at indeks with the value's ToString result.
		/// </summary>
		public void Rodzaj_Zamien(XmlRodzaj nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "Rodzaj", indeks, nowaWartosc.ToString());
		}
		readonly RodzajCollection _Rodzaj_Kolekcja = new RodzajCollection();

		public RodzajCollection Rodzaj_Kolekcja
		{
			get
			{
				return _Rodzaj_Kolekcja;
			}
		}
		#endregion

		#region NazwaZadania 
		/// <summary>
		/// NazwaZadania is a SchemaString child with limits 0 and 1.
		/// </summary>
		public static int NazwaZadania_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}

		public static int NazwaZadania_MinimalnaLiczbaWystapien
		{
			get
			{
				return NazwaZadania_PodajMinimalnaLiczbeWystapien(); ;
			}
		}

		public static int NazwaZadania_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		public static int NazwaZadania_MaksymalnaLiczbaWystapien
		{
			get
			{
				return NazwaZadania_PodajMaksymalnaLiczbeWystapien(); ;
			}
		}

		public int NazwaZadania_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "NazwaZadania");
		}

		public int NazwaZadania_LiczbaWystapien
		{
			get
			{
				return NazwaZadania_PodajLiczbeWystapien();
			}
		}

		public bool NazwaZadania_CzyIstnieje()
		{
			return HasDomChild(Node.NodeType.Element, "", "NazwaZadania");
		}

		/// <summary>
		/// Returns a detached SchemaString.
		/// </summary>
		public Model.Common.Altova.SchemaString NazwaZadania_StworzNowyObiekt()
		{
			return new Model.Common.Altova.SchemaString();
		}

		/// <summary>
		/// Reads the node value of the child at indeks into a new SchemaString.
		/// NazwaZadaniaEnumerator uses this for Aktualny.
		/// </summary>
		public Model.Common.Altova.SchemaString NazwaZadania_Podaj(int indeks)
		{
			return new Model.Common.Altova.SchemaString(GetDomNodeValue(GetDomChildAt(Node.NodeType.Element,"", "NazwaZadania", indeks)));
		}

		public System.Xml.XmlNode NazwaZadania_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "NazwaZadania");
		}

		public System.Xml.XmlNode NazwaZadania_PodajKolejnyWezel(System.Xml.XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "NazwaZadania", wezel);
		}

		public Model.Common.Altova.SchemaString NazwaZadania_Podaj(System.Xml.XmlNode wezel)
		{
			if(wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new Model.Common.Altova.SchemaString(wezel.InnerText);
		}

		public Model.Common.Altova.SchemaString NazwaZadania_Podaj()
		{
			return NazwaZadania_Podaj(0);
		}

		public Model.Common.Altova.SchemaString NazwaZadania
		{
			get
			{
				return NazwaZadania_Podaj();
			}
		}

		public void NazwaZadania_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "NazwaZadania", indeks);
		}

		public void NazwaZadania_Usun()
		{
			NazwaZadania_Usun(0);
		}

		/// <summary>
		/// The IsNull guard means an unset SchemaString never produces an empty NazwaZadania
		/// element.
		/// </summary>
		public void NazwaZadania_Dodaj(Model.Common.Altova.SchemaString nowaWartosc)
		{
			if(!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "NazwaZadania", nowaWartosc.ToString());
		}

		public void NazwaZadania_Wstaw(Model.Common.Altova.SchemaString nowaWartosc, int indeks)
		{
			if(!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "NazwaZadania", indeks, nowaWartosc.ToString());
		}

		/// <summary>
		/// Writes at indeks without the IsNull guard.
		/// </summary>
		public void NazwaZadania_Zamien(Model.Common.Altova.SchemaString nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "NazwaZadania", indeks, nowaWartosc.ToString());
		}
		readonly NazwaZadaniaCollection _NazwaZadania_Kolekcja = new NazwaZadaniaCollection();

		public NazwaZadaniaCollection NazwaZadania_Kolekcja
		{
			get
			{
				return _NazwaZadania_Kolekcja;
			}
		}
		#endregion

		#region SymbolZadania 
		/// <summary>
		/// SymbolZadania follows the same SchemaString 0..1 pattern.
		/// </summary>
		public static int SymbolZadania_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}

		public static int SymbolZadania_MinimalnaLiczbaWystapien
		{
			get
			{
				return SymbolZadania_PodajMinimalnaLiczbeWystapien(); ;
			}
		}

		public static int SymbolZadania_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		public static int SymbolZadania_MaksymalnaLiczbaWystapien
		{
			get
			{
				return SymbolZadania_PodajMaksymalnaLiczbeWystapien(); ;
			}
		}

		public int SymbolZadania_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "SymbolZadania");
		}

		public int SymbolZadania_LiczbaWystapien
		{
			get
			{
				return SymbolZadania_PodajLiczbeWystapien();
			}
		}

		public bool SymbolZadania_CzyIstnieje()
		{
			return HasDomChild(Node.NodeType.Element, "", "SymbolZadania");
		}

		/// <summary>
		/// Returns an empty, detached SchemaString.
		/// </summary>
		public Model.Common.Altova.SchemaString SymbolZadania_StworzNowyObiekt()
		{
			return new Model.Common.Altova.SchemaString();
		}

		public Model.Common.Altova.SchemaString SymbolZadania_Podaj(int indeks)
		{
			return new Model.Common.Altova.SchemaString(GetDomNodeValue(GetDomChildAt(Node.NodeType.Element,"", "SymbolZadania", indeks)));
		}

		public System.Xml.XmlNode SymbolZadania_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "SymbolZadania");
		}

		public System.Xml.XmlNode SymbolZadania_PodajKolejnyWezel(System.Xml.XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "SymbolZadania", wezel);
		}

		/// <summary>
		/// A null node throws XmlException with "Out of range". Otherwise InnerText becomes the
		/// value.
		/// </summary>
		public Model.Common.Altova.SchemaString SymbolZadania_Podaj(System.Xml.XmlNode wezel)
		{
			if(wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new Model.Common.Altova.SchemaString(wezel.InnerText);
		}

		public Model.Common.Altova.SchemaString SymbolZadania_Podaj()
		{
			return SymbolZadania_Podaj(0);
		}

		public Model.Common.Altova.SchemaString SymbolZadania
		{
			get
			{
				return SymbolZadania_Podaj();
			}
		}

		public void SymbolZadania_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "SymbolZadania", indeks);
		}

		public void SymbolZadania_Usun()
		{
			SymbolZadania_Usun(0);
		}

		/// <summary>
		/// Appends unless the value reports IsNull().
		/// </summary>
		public void SymbolZadania_Dodaj(Model.Common.Altova.SchemaString nowaWartosc)
		{
			if(!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "SymbolZadania", nowaWartosc.ToString());
		}

		public void SymbolZadania_Wstaw(Model.Common.Altova.SchemaString nowaWartosc, int indeks)
		{
			if(!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "SymbolZadania", indeks, nowaWartosc.ToString());
		}

		/// <summary>
		/// Writes the value's text at indeks with no IsNull check.
		/// </summary>
		public void SymbolZadania_Zamien(Model.Common.Altova.SchemaString nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "SymbolZadania", indeks, nowaWartosc.ToString());
		}
		readonly SymbolZadaniaCollection _SymbolZadania_Kolekcja = new SymbolZadaniaCollection();

		public SymbolZadaniaCollection SymbolZadania_Kolekcja
		{
			get
			{
				return _SymbolZadania_Kolekcja;
			}
		}
		#endregion

		#region CzescBudzetu 
		/// <summary>
		/// CzescBudzetu allows 0..1 occurrences. Values are XmlCzescBudzetu objects.
		/// </summary>
		public static int CzescBudzetu_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}

		public static int CzescBudzetu_MinimalnaLiczbaWystapien
		{
			get
			{
				return CzescBudzetu_PodajMinimalnaLiczbeWystapien(); ;
			}
		}

		public static int CzescBudzetu_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		public static int CzescBudzetu_MaksymalnaLiczbaWystapien
		{
			get
			{
				return CzescBudzetu_PodajMaksymalnaLiczbeWystapien(); ;
			}
		}

		public int CzescBudzetu_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "CzescBudzetu");
		}

		public int CzescBudzetu_LiczbaWystapien
		{
			get
			{
				return CzescBudzetu_PodajLiczbeWystapien();
			}
		}

		public bool CzescBudzetu_CzyIstnieje()
		{
			return HasDomChild(Node.NodeType.Element, "", "CzescBudzetu");
		}

		/// <summary>
		/// Produces a detached XmlCzescBudzetu.
		/// </summary>
		public XmlCzescBudzetu CzescBudzetu_StworzNowyObiekt()
		{
			return new XmlCzescBudzetu();
		}

		/// <summary>
		/// Index-based read through GetDomChildAt and GetDomNodeValue.
		/// </summary>
		public XmlCzescBudzetu CzescBudzetu_Podaj(int indeks)
		{
			return new XmlCzescBudzetu(GetDomNodeValue(GetDomChildAt(Node.NodeType.Element,"", "CzescBudzetu", indeks)));
		}

		public System.Xml.XmlNode CzescBudzetu_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "CzescBudzetu");
		}

		public System.Xml.XmlNode CzescBudzetu_PodajKolejnyWezel(System.Xml.XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "CzescBudzetu", wezel);
		}

		public XmlCzescBudzetu CzescBudzetu_Podaj(System.Xml.XmlNode wezel)
		{
			if(wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlCzescBudzetu(wezel.InnerText);
		}

		public XmlCzescBudzetu CzescBudzetu_Podaj()
		{
			return CzescBudzetu_Podaj(0);
		}

		public XmlCzescBudzetu CzescBudzetu
		{
			get
			{
				return CzescBudzetu_Podaj();
			}
		}

		public void CzescBudzetu_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "CzescBudzetu", indeks);
		}

		public void CzescBudzetu_Usun()
		{
			CzescBudzetu_Usun(0);
		}

		/// <summary>
		/// Appends the ToString form. A value whose IsNull() is true changes nothing.
		/// </summary>
		public void CzescBudzetu_Dodaj(XmlCzescBudzetu nowaWartosc)
		{
			if(!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "CzescBudzetu", nowaWartosc.ToString());
		}

		public void CzescBudzetu_Wstaw(XmlCzescBudzetu nowaWartosc, int indeks)
		{
			if(!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "CzescBudzetu", indeks, nowaWartosc.ToString());
		}

		/// <summary>
		/// Writes at indeks regardless of IsNull().
		/// </summary>
		public void CzescBudzetu_Zamien(XmlCzescBudzetu nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "CzescBudzetu", indeks, nowaWartosc.ToString());
		}
		readonly CzescBudzetuCollection _CzescBudzetu_Kolekcja = new CzescBudzetuCollection();

		public CzescBudzetuCollection CzescBudzetu_Kolekcja
		{
			get
			{
				return _CzescBudzetu_Kolekcja;
			}
		}
		#endregion

		#region Wartosc 
		/// <summary>
		/// Wartosc is the only child here with a minimum of 1, so a schema-conforming element holds
		/// exactly one Wartosc (min 1, max 1).
		/// </summary>
		public static int Wartosc_PodajMinimalnaLiczbeWystapien()
		{
			return 1;
		}

		/// <summary>
		/// Property form of the minimum. Like the other limits, it is reported only and not
		/// enforced by the writing methods.
		/// </summary>
		public static int Wartosc_MinimalnaLiczbaWystapien
		{
			get
			{
				return Wartosc_PodajMinimalnaLiczbeWystapien(); ;
			}
		}

		public static int Wartosc_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		public static int Wartosc_MaksymalnaLiczbaWystapien
		{
			get
			{
				return Wartosc_PodajMaksymalnaLiczbeWystapien(); ;
			}
		}

		public int Wartosc_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "Wartosc");
		}

		public int Wartosc_LiczbaWystapien
		{
			get
			{
				return Wartosc_PodajLiczbeWystapien();
			}
		}

		/// <summary>
		/// For an element that conforms to the 1..1 limits this is true. On a newly built element
		/// it stays false until Wartosc_Dodaj succeeds.
		/// </summary>
		public bool Wartosc_CzyIstnieje()
		{
			return HasDomChild(Node.NodeType.Element, "", "Wartosc");
		}

		public XmlWartosc Wartosc_StworzNowyObiekt()
		{
			return new XmlWartosc();
		}

		public XmlWartosc Wartosc_Podaj(int indeks)
		{
			return new XmlWartosc(GetDomNodeValue(GetDomChildAt(Node.NodeType.Element,"", "Wartosc", indeks)));
		}

		public System.Xml.XmlNode Wartosc_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "Wartosc");
		}

		public System.Xml.XmlNode Wartosc_PodajKolejnyWezel(System.Xml.XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "Wartosc", wezel);
		}

		public XmlWartosc Wartosc_Podaj(System.Xml.XmlNode wezel)
		{
			if(wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlWartosc(wezel.InnerText);
		}

		public XmlWartosc Wartosc_Podaj()
		{
			return Wartosc_Podaj(0);
		}

		/// <summary>
		/// Reads position 0 without checking presence first, so test Wartosc_CzyIstnieje when the
		/// element may still lack its required value.
		/// </summary>
		public XmlWartosc Wartosc
		{
			get
			{
				return Wartosc_Podaj();
			}
		}

		/// <summary>
		/// Removing the only Wartosc brings the count to 0, which is below the minimum of 1.
		/// Nothing here blocks that.
		/// </summary>
		public void Wartosc_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "Wartosc", indeks);
		}

		public void Wartosc_Usun()
		{
			Wartosc_Usun(0);
		}

		/// <summary>
		/// A value with IsNull() true is not written, so the required Wartosc can still be missing
		/// after this call.
		/// </summary>
		public void Wartosc_Dodaj(XmlWartosc nowaWartosc)
		{
			if(!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "Wartosc", nowaWartosc.ToString());
		}

		public void Wartosc_Wstaw(XmlWartosc nowaWartosc, int indeks)
		{
			if(!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "Wartosc", indeks, nowaWartosc.ToString());
		}

		public void Wartosc_Zamien(XmlWartosc nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "Wartosc", indeks, nowaWartosc.ToString());
		}
		readonly WartoscCollection _Wartosc_Kolekcja = new WartoscCollection();

		public WartoscCollection Wartosc_Kolekcja
		{
			get
			{
				return _Wartosc_Kolekcja;
			}
		}
		#endregion

		/// <summary>
		/// Points all twelve collections at this wrapper. Every constructor calls it, and each
		/// collection's only setter is Wlasciciel, so this is where the owner is assigned.
		/// </summary>
		void UstawWlascicielaKolekcji()
		{
			_Dzial_Kolekcja.Wlasciciel = this;
			_Rozdzial_Kolekcja.Wlasciciel = this;
			_Grupa_Kolekcja.Wlasciciel = this;
			_Paragraf_Kolekcja.Wlasciciel = this;
			_P4_Kolekcja.Wlasciciel = this;
			_IDJednostki_Kolekcja.Wlasciciel = this;
			_SymbolJednostki_Kolekcja.Wlasciciel = this;
			_Rodzaj_Kolekcja.Wlasciciel = this;
			_NazwaZadania_Kolekcja.Wlasciciel = this;
			_SymbolZadania_Kolekcja.Wlasciciel = this;
			_CzescBudzetu_Kolekcja.Wlasciciel = this;
			_Wartosc_Kolekcja.Wlasciciel = this;
		}

		/// <summary>
		/// Enumerable view over the Dzial children. It stores only the owner and produces a new
		/// DzialEnumerator for each pass.
		/// </summary>
		public class DzialCollection : System.Collections.IEnumerable
		{
			/// <summary>
			/// Back-reference set through Wlasciciel. It stays null if the owner is never assigned.
			/// </summary>
			Xmlt_Pozycja _wlasciciel;

			/// <summary>
			/// Write-only, so the owner can be set but not read back from the collection.
			/// </summary>
			public Xmlt_Pozycja Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			/// <summary>
			/// Typed entry point. A new enumerator starts at -1 each time, so parallel passes do
			/// not share position.
			/// </summary>
			public DzialEnumerator PodajEnumerator()
			{
				return new DzialEnumerator(_wlasciciel);
			}

			/// <summary>
			/// Satisfies IEnumerable, so foreach works on the collection. Items come out as object
			/// through Current.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		/// <summary>
		/// Walks Dzial children by position, not by holding DOM nodes, and reads each one through
		/// Dzial_Podaj with its index.
		/// </summary>
		public class DzialEnumerator : System.Collections.IEnumerator
		{
			/// <summary>
			/// Current position. -1 means before the first item.
			/// </summary>
			int _indeks;
			readonly Xmlt_Pozycja _wlasciciel;

			public DzialEnumerator(Xmlt_Pozycja wlasciciel)
			{
				_wlasciciel = wlasciciel;
				// -1 is required because MoveNext increments before comparing, so the first
				// successful step lands on index 0.
				_indeks = -1;
			}

			public void Reset()
			{
				// Returns to the state before the first item, so the next MoveNext again lands on
				// 0.
				_indeks = -1;
			}

			/// <summary>
			/// Example with one Dzial: -1 becomes 0, 0 &lt; 1 gives true and Aktualny reads
			/// Dzial_Podaj(0). The next call makes the index 1, and 1 &lt; 1 gives false. The count
			/// is read again on every call, so children added during the loop are also reached.
			/// </summary>
			public bool MoveNext()
			{
				_indeks++;
				return (_indeks < _wlasciciel.Dzial_LiczbaWystapien) ? true : false;
			}

			/// <summary>
			/// Typed current item. It reads the DOM again on every access instead of caching the
			/// value.
			/// </summary>
			public XmlDzial Aktualny
			{
				get
				{
					return _wlasciciel.Dzial_Podaj(_indeks);
				}
			}

			/// <summary>
			/// IEnumerator member. It returns the same value as Aktualny, typed as object.
			/// </summary>
			public Object Current
			{
				get
				{
					return Aktualny;
				}
			}
		}

		/// <summary>
		/// Same shape as DzialCollection, bound to the Rozdzial accessors of its owner.
		/// </summary>
		public class RozdzialCollection : System.Collections.IEnumerable
		{
			Xmlt_Pozycja _wlasciciel;

			public Xmlt_Pozycja Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public RozdzialEnumerator PodajEnumerator()
			{
				return new RozdzialEnumerator(_wlasciciel);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		/// <summary>
		/// Rozdzial enumerator. The position counts Rozdzial children only.
		/// </summary>
		public class RozdzialEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly Xmlt_Pozycja _wlasciciel;

			public RozdzialEnumerator(Xmlt_Pozycja wlasciciel)
			{
				_wlasciciel = wlasciciel;
				_indeks = -1;
			}

			public void Reset()
			{
				_indeks = -1;
			}

			/// <summary>
			/// Compares the incremented position with the live Rozdzial_LiczbaWystapien. With no
			/// Rozdzial children, the first call already returns false.
			/// </summary>
			public bool MoveNext()
			{
				_indeks++;
				return (_indeks < _wlasciciel.Rozdzial_LiczbaWystapien) ? true : false;
			}

			public XmlRozdzial Aktualny
			{
				get
				{
					return _wlasciciel.Rozdzial_Podaj(_indeks);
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

		/// <summary>
		/// Collection over Grupa children. It needs its owner set before use.
		/// </summary>
		public class GrupaCollection : System.Collections.IEnumerable
		{
			Xmlt_Pozycja _wlasciciel;

			public Xmlt_Pozycja Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public GrupaEnumerator PodajEnumerator()
			{
				return new GrupaEnumerator(_wlasciciel);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		public class GrupaEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly Xmlt_Pozycja _wlasciciel;

			public GrupaEnumerator(Xmlt_Pozycja wlasciciel)
			{
				_wlasciciel = wlasciciel;
				_indeks = -1;
			}

			public void Reset()
			{
				_indeks = -1;
			}

			/// <summary>
			/// Ends once the index reaches the current Grupa count.
			/// </summary>
			public bool MoveNext()
			{
				_indeks++;
				return (_indeks < _wlasciciel.Grupa_LiczbaWystapien) ? true : false;
			}

			public XmlGrupa Aktualny
			{
				get
				{
					return _wlasciciel.Grupa_Podaj(_indeks);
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

		/// <summary>
		/// Collection over Paragraf children, produced by PodajEnumerator or GetEnumerator.
		/// </summary>
		public class ParagrafCollection : System.Collections.IEnumerable
		{
			Xmlt_Pozycja _wlasciciel;

			public Xmlt_Pozycja Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public ParagrafEnumerator PodajEnumerator()
			{
				return new ParagrafEnumerator(_wlasciciel);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		public class ParagrafEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly Xmlt_Pozycja _wlasciciel;

			public ParagrafEnumerator(Xmlt_Pozycja wlasciciel)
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
				return (_indeks < _wlasciciel.Paragraf_LiczbaWystapien) ? true : false;
			}

			/// <summary>
			/// Reads Paragraf_Podaj at the current position. Calling it before a successful
			/// MoveNext asks for index -1.
			/// </summary>
			public XmlParagraf Aktualny
			{
				get
				{
					return _wlasciciel.Paragraf_Podaj(_indeks);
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

		/// <summary>
		/// Collection over P4 children, bound to its owner the same way.
		/// </summary>
		public class P4Collection : System.Collections.IEnumerable
		{
			Xmlt_Pozycja _wlasciciel;

			public Xmlt_Pozycja Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public P4Enumerator PodajEnumerator()
			{
				return new P4Enumerator(_wlasciciel);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		public class P4Enumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly Xmlt_Pozycja _wlasciciel;

			public P4Enumerator(Xmlt_Pozycja wlasciciel)
			{
				_wlasciciel = wlasciciel;
				_indeks = -1;
			}

			public void Reset()
			{
				_indeks = -1;
			}

			/// <summary>
			/// Steps through P4 positions up to the live count.
			/// </summary>
			public bool MoveNext()
			{
				_indeks++;
				return (_indeks < _wlasciciel.P4_LiczbaWystapien) ? true : false;
			}

			public XmlP4 Aktualny
			{
				get
				{
					return _wlasciciel.P4_Podaj(_indeks);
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

		/// <summary>
		/// Collection over IDJednostki children. Items are SchemaString values.
		/// </summary>
		public class IDJednostkiCollection : System.Collections.IEnumerable
		{
			Xmlt_Pozycja _wlasciciel;

			public Xmlt_Pozycja Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public IDJednostkiEnumerator PodajEnumerator()
			{
				return new IDJednostkiEnumerator(_wlasciciel);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		public class IDJednostkiEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly Xmlt_Pozycja _wlasciciel;

			public IDJednostkiEnumerator(Xmlt_Pozycja wlasciciel)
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
				return (_indeks < _wlasciciel.IDJednostki_LiczbaWystapien) ? true : false;
			}

			/// <summary>
			/// Returns a SchemaString read again from the DOM on each access.
			/// </summary>
			public Model.Common.Altova.SchemaString Aktualny
			{
				get
				{
					return _wlasciciel.IDJednostki_Podaj(_indeks);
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

		/// <summary>
		/// Collection over SymbolJednostki children, which also yields SchemaString values.
		/// </summary>
		public class SymbolJednostkiCollection : System.Collections.IEnumerable
		{
			Xmlt_Pozycja _wlasciciel;

			public Xmlt_Pozycja Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public SymbolJednostkiEnumerator PodajEnumerator()
			{
				return new SymbolJednostkiEnumerator(_wlasciciel);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		public class SymbolJednostkiEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly Xmlt_Pozycja _wlasciciel;

			public SymbolJednostkiEnumerator(Xmlt_Pozycja wlasciciel)
			{
				_wlasciciel = wlasciciel;
				_indeks = -1;
			}

			public void Reset()
			{
				_indeks = -1;
			}

			/// <summary>
			/// Stops when the position reaches the current SymbolJednostki count.
			/// </summary>
			public bool MoveNext()
			{
				_indeks++;
				return (_indeks < _wlasciciel.SymbolJednostki_LiczbaWystapien) ? true : false;
			}

			public Model.Common.Altova.SchemaString Aktualny
			{
				get
				{
					return _wlasciciel.SymbolJednostki_Podaj(_indeks);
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

		/// <summary>
		/// Collection over Rodzaj children.
		/// </summary>
		public class RodzajCollection : System.Collections.IEnumerable
		{
			Xmlt_Pozycja _wlasciciel;

			public Xmlt_Pozycja Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public RodzajEnumerator PodajEnumerator()
			{
				return new RodzajEnumerator(_wlasciciel);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		public class RodzajEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly Xmlt_Pozycja _wlasciciel;

			public RodzajEnumerator(Xmlt_Pozycja wlasciciel)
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
				return (_indeks < _wlasciciel.Rodzaj_LiczbaWystapien) ? true : false;
			}

			/// <summary>
			/// Reads Rodzaj_Podaj at the current position.
			/// </summary>
			public XmlRodzaj Aktualny
			{
				get
				{
					return _wlasciciel.Rodzaj_Podaj(_indeks);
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

		/// <summary>
		/// Collection over NazwaZadania children, yielding SchemaString values.
		/// </summary>
		public class NazwaZadaniaCollection : System.Collections.IEnumerable
		{
			Xmlt_Pozycja _wlasciciel;

			public Xmlt_Pozycja Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public NazwaZadaniaEnumerator PodajEnumerator()
			{
				return new NazwaZadaniaEnumerator(_wlasciciel);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		public class NazwaZadaniaEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly Xmlt_Pozycja _wlasciciel;

			public NazwaZadaniaEnumerator(Xmlt_Pozycja wlasciciel)
			{
				_wlasciciel = wlasciciel;
				_indeks = -1;
			}

			public void Reset()
			{
				_indeks = -1;
			}

			/// <summary>
			/// Each call re-reads NazwaZadania_LiczbaWystapien before deciding.
			/// </summary>
			public bool MoveNext()
			{
				_indeks++;
				return (_indeks < _wlasciciel.NazwaZadania_LiczbaWystapien) ? true : false;
			}

			public Model.Common.Altova.SchemaString Aktualny
			{
				get
				{
					return _wlasciciel.NazwaZadania_Podaj(_indeks);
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

		/// <summary>
		/// Collection over SymbolZadania children.
		/// </summary>
		public class SymbolZadaniaCollection : System.Collections.IEnumerable
		{
			Xmlt_Pozycja _wlasciciel;

			public Xmlt_Pozycja Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public SymbolZadaniaEnumerator PodajEnumerator()
			{
				return new SymbolZadaniaEnumerator(_wlasciciel);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		public class SymbolZadaniaEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly Xmlt_Pozycja _wlasciciel;

			public SymbolZadaniaEnumerator(Xmlt_Pozycja wlasciciel)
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
				return (_indeks < _wlasciciel.SymbolZadania_LiczbaWystapien) ? true : false;
			}

			/// <summary>
			/// Reads the SymbolZadania child at the current index as a SchemaString.
			/// </summary>
			public Model.Common.Altova.SchemaString Aktualny
			{
				get
				{
					return _wlasciciel.SymbolZadania_Podaj(_indeks);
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

		/// <summary>
		/// Collection over CzescBudzetu children.
		/// </summary>
		public class CzescBudzetuCollection : System.Collections.IEnumerable
		{
			Xmlt_Pozycja _wlasciciel;

			public Xmlt_Pozycja Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public CzescBudzetuEnumerator PodajEnumerator()
			{
				return new CzescBudzetuEnumerator(_wlasciciel);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		public class CzescBudzetuEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly Xmlt_Pozycja _wlasciciel;

			public CzescBudzetuEnumerator(Xmlt_Pozycja wlasciciel)
			{
				_wlasciciel = wlasciciel;
				_indeks = -1;
			}

			public void Reset()
			{
				_indeks = -1;
			}

			/// <summary>
			/// Advances through CzescBudzetu positions while they are below the current count.
			/// </summary>
			public bool MoveNext()
			{
				_indeks++;
				return (_indeks < _wlasciciel.CzescBudzetu_LiczbaWystapien) ? true : false;
			}

			public XmlCzescBudzetu Aktualny
			{
				get
				{
					return _wlasciciel.CzescBudzetu_Podaj(_indeks);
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

		/// <summary>
		/// Collection over Wartosc children. When the minimum and maximum of 1 are kept, it yields
		/// exactly one item.
		/// </summary>
		public class WartoscCollection : System.Collections.IEnumerable
		{
			Xmlt_Pozycja _wlasciciel;

			public Xmlt_Pozycja Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public WartoscEnumerator PodajEnumerator()
			{
				return new WartoscEnumerator(_wlasciciel);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		public class WartoscEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly Xmlt_Pozycja _wlasciciel;

			public WartoscEnumerator(Xmlt_Pozycja wlasciciel)
			{
				_wlasciciel = wlasciciel;
				_indeks = -1;
			}

			public void Reset()
			{
				_indeks = -1;
			}

			/// <summary>
			/// With the usual single Wartosc, this returns true once and then false. With none
			/// present, it returns false at once.
			/// </summary>
			public bool MoveNext()
			{
				_indeks++;
				return (_indeks < _wlasciciel.Wartosc_LiczbaWystapien) ? true : false;
			}

			public XmlWartosc Aktualny
			{
				get
				{
					return _wlasciciel.Wartosc_Podaj(_indeks);
				}
			}

			/// <summary>
			/// Same value as Aktualny, returned as object for non-generic enumeration.
			/// </summary>
			public Object Current
			{
				get
				{
					return Aktualny;
				}
			}
		}
	}
}
