/*
 * Wraps one XML element that describes a control rule and gives typed access to its thirteen kinds
 * of child element, all looked up in the empty namespace. Every accessor goes straight to the
 * underlying DOM through the base node's helpers, so nothing is cached and each call sees the
 * children as they are now. Values go into the document as the wrapper's ToString text. They come
 * out by building a wrapper type from the node text: identifier, name, algorithm, legal basis,
 * version, schema string or schema long. Each constructor links the nested collection objects back
 * to this instance. Their enumerators then walk the children by index and re-read the live count
 * at every step.
 */
namespace Model.Administracja.Xml.PaczkaRegulKontrolnych
{
	/// <summary>
	/// Each child kind has a region with the same shape. It holds static occurrence bounds, a count
	/// and an existence check, getters by index and by node, and a node-iteration pair. It also has
	/// remove, append, insert and replace methods, plus an enumerable collection over that kind.
	/// </summary>
	public class XmlRegulaKontrolna : Common.Altova.Node
	{
		/// <summary>
		/// One collection object per child kind, created with the instance. The collections hold no
		/// values of their own, only a back-reference set in UstawWlascicielaKolekcji, and they
		/// read children from the DOM on demand.
		/// </summary>
		private readonly IDCollection			_ID_Kolekcja =					new IDCollection();
		private readonly NazwaCollection		_Nazwa_Kolekcja =				new NazwaCollection();
		private readonly AlgorytmCollection		_Algorytm_Kolekcja =			new AlgorytmCollection();
		private readonly PodstawaPrawnaCollection		_PodstawaPrawna_Kolekcja =			new PodstawaPrawnaCollection();
		private readonly TypDokumentuIDCollection		_TypDokumentuID_Kolekcja =			new TypDokumentuIDCollection();
		private readonly StatusIDCollection		_StatusID_Kolekcja =			new StatusIDCollection();
		private readonly DataOdCollection		_DataOd_Kolekcja =				new DataOdCollection();
		private readonly DataDoCollection		_DataDo_Kolekcja =				new DataDoCollection();
		private readonly KategoriaIDCollection		_KategoriaID_Kolekcja =			new KategoriaIDCollection();
		private readonly AtrybutCollection		_Atrybut_Kolekcja =				new AtrybutCollection();
		private readonly AtrybutWykonujDlaTypowJednostekCollection		_AtrybutWykonujDlaTypowJednostek_Kolekcja =			new AtrybutWykonujDlaTypowJednostekCollection();
		private readonly WersjaCollection		_Wersja_Kolekcja =				new WersjaCollection();
		private readonly TypWynikuIDCollection		_TypWynikuID_Kolekcja =			new TypWynikuIDCollection();

		/// <summary>
		/// Each of the four constructors passes its argument to the matching base constructor and
		/// then binds the collections. Without that binding every collection's owner would stay
		/// null, and the first MoveNext on any of their enumerators would throw a
		/// NullReferenceException.
		/// </summary>
		public XmlRegulaKontrolna(System.Xml.XmlDocument dokument) : base(dokument)
		{
			UstawWlascicielaKolekcji();
		}
		/// <summary>
		/// Wraps an existing DOM node; the collections are bound the same way as in the other
		/// constructors.
		/// </summary>
		public XmlRegulaKontrolna(System.Xml.XmlNode wezel) : base(wezel)
		{
			UstawWlascicielaKolekcji();
		}
		/// <summary>
		/// Takes another wrapper node as its argument and binds this instance's own collections to
		/// itself, not to the argument.
		/// </summary>
		public XmlRegulaKontrolna(Common.Altova.Node wezel) : base(wezel)
		{
			UstawWlascicielaKolekcji();
		}
		/// <summary>
		/// Passes the document, namespace URI, prefix and element name through to the base
		/// constructor, then binds the collections.
		/// </summary>
		public XmlRegulaKontrolna(Common.Altova.Document dokument, string namespaceURI, string prefix, string nazwa) : base(dokument, namespaceURI, prefix, nazwa)
		{
			UstawWlascicielaKolekcji();
		}

		/// <summary>
		/// Delegates to HasAnyDomChild, so the answer covers any DOM child, not only the thirteen
		/// kinds handled here.
		/// </summary>
		public bool CzyPosiadaWezlyPodrzedne()
		{
			return HasAnyDomChild();
		}

		/// <summary>
		/// Visits every child element of each known kind in a fixed order, ID first and TypWynikuID
		/// last, and hands each one to InternalAdjustPrefix with true. Each loop starts from the
		/// first child of a name and asks for the next child of the same name until the helper
		/// returns null. A kind with no occurrences is therefore skipped without error, and a kind
		/// present more than once is visited for every occurrence.
		/// </summary>
		public override void AdjustPrefix()
		{
			for(var dziecko = GetDomFirstChild(NodeType.Element, "", "ID"); dziecko != null; dziecko = GetDomNextChild(NodeType.Element, "", "ID", dziecko))
				InternalAdjustPrefix(dziecko, true);
			for(var dziecko = GetDomFirstChild(NodeType.Element, "", "Nazwa"); dziecko != null; dziecko = GetDomNextChild(NodeType.Element, "", "Nazwa", dziecko))
				InternalAdjustPrefix(dziecko, true);
			for(var dziecko = GetDomFirstChild(NodeType.Element, "", "Algorytm"); dziecko != null; dziecko = GetDomNextChild(NodeType.Element, "", "Algorytm", dziecko))
				InternalAdjustPrefix(dziecko, true);
			for(var dziecko = GetDomFirstChild(NodeType.Element, "", "PodstawaPrawna"); dziecko != null; dziecko = GetDomNextChild(NodeType.Element, "", "PodstawaPrawna", dziecko))
				InternalAdjustPrefix(dziecko, true);
			for(var dziecko = GetDomFirstChild(NodeType.Element, "", "TypDokumentuID"); dziecko != null; dziecko = GetDomNextChild(NodeType.Element, "", "TypDokumentuID", dziecko))
				InternalAdjustPrefix(dziecko, true);
			for(var dziecko = GetDomFirstChild(NodeType.Element, "", "StatusID"); dziecko != null; dziecko = GetDomNextChild(NodeType.Element, "", "StatusID", dziecko))
				InternalAdjustPrefix(dziecko, true);
			for(var dziecko = GetDomFirstChild(NodeType.Element, "", "DataOd"); dziecko != null; dziecko = GetDomNextChild(NodeType.Element, "", "DataOd", dziecko))
				InternalAdjustPrefix(dziecko, true);
			for(var dziecko = GetDomFirstChild(NodeType.Element, "", "DataDo"); dziecko != null; dziecko = GetDomNextChild(NodeType.Element, "", "DataDo", dziecko))
				InternalAdjustPrefix(dziecko, true);
			for(var dziecko = GetDomFirstChild(NodeType.Element, "", "KategoriaID"); dziecko != null; dziecko = GetDomNextChild(NodeType.Element, "", "KategoriaID", dziecko))
				InternalAdjustPrefix(dziecko, true);
			for(var dziecko = GetDomFirstChild(NodeType.Element, "", "Atrybut"); dziecko != null; dziecko = GetDomNextChild(NodeType.Element, "", "Atrybut", dziecko))
				InternalAdjustPrefix(dziecko, true);
			for(var dziecko = GetDomFirstChild(NodeType.Element, "", "AtrybutWykonujDlaTypowJednostek"); dziecko != null; dziecko = GetDomNextChild(NodeType.Element, "", "AtrybutWykonujDlaTypowJednostek", dziecko))
				InternalAdjustPrefix(dziecko, true);
			// Wersja is optional, so this loop often runs zero times; the loop shape handles that
			// without a special case.
			for(var dziecko = GetDomFirstChild(NodeType.Element, "", "Wersja"); dziecko != null; dziecko = GetDomNextChild(NodeType.Element, "", "Wersja", dziecko))
				InternalAdjustPrefix(dziecko, true);
			for(var dziecko = GetDomFirstChild(NodeType.Element, "", "TypWynikuID"); dziecko != null; dziecko = GetDomNextChild(NodeType.Element, "", "TypWynikuID", dziecko))
				InternalAdjustPrefix(dziecko, true);
		}


		#region ID
		/// <summary>
		/// Occurrence bounds for ID: min 1 and max 1, given both as methods and as properties. The
		/// mutators below do not consult these values. For example, two ID_Dodaj calls leave
		/// ID_LiczbaWystapien at 2, and enumeration then yields both.
		/// </summary>
		public static int ID_PodajMinimalnaLiczbeWystapien() { return 1; }
		public static int ID_MinimalnaLiczbaWystapien { get { return 1; } }
		public static int ID_PodajMaksymalnaLiczbeWystapien() { return 1; }
		public static int ID_MaksymalnaLiczbaWystapien { get { return 1; } }

		/// <summary>
		/// Counts the ID children again on every call; the property below does the same. A loop
		/// that tests either one on each pass re-queries the DOM each time.
		/// </summary>
		public int ID_PodajLiczbeWystapien() { return DomChildCount(NodeType.Element, "", "ID"); }
		public int ID_LiczbaWystapien { get { return DomChildCount(NodeType.Element, "", "ID"); } }

		/// <summary>
		/// Existence test for ID. It is mainly useful for optional kinds, but here it also shows
		/// whether a required ID is actually present.
		/// </summary>
		public bool ID_CzyIstnieje() { return HasDomChild(NodeType.Element, "", "ID"); }
		/// <summary>
		/// Returns a new, unattached identifier to fill in and then pass to ID_Dodaj or ID_Wstaw;
		/// creating it does not touch the document.
		/// </summary>
		public XmlIdentyfikator ID_StworzNowyObiekt() { return new XmlIdentyfikator(); }

		/// <summary>
		/// Read by index: the indeks-th child among the ID siblings only, because other kinds do
		/// not count toward the index. Its node value is wrapped as an identifier. Example: with
		/// children ID, Nazwa, ID in that order, index 1 selects the second ID, not Nazwa.
		/// </summary>
		public XmlIdentyfikator ID_Podaj(int indeks) { return new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "ID", indeks))); }
		/// <summary>
		/// Node-by-node iteration: start from ID_PodajPierwszyWezel, pass each result back into
		/// ID_PodajKolejnyWezel until it returns null, and convert each node with
		/// ID_Podaj(XmlNode). AdjustPrefix walks children the same way.
		/// </summary>
		public System.Xml.XmlNode ID_PodajPierwszyWezel() { return GetDomFirstChild(NodeType.Element, "", "ID"); }
		public System.Xml.XmlNode ID_PodajKolejnyWezel(System.Xml.XmlNode wezel) { return GetDomNextChild(NodeType.Element, "", "ID", wezel); }
		/// <summary>
		/// Read by node, for use with the iteration pair. A null node, which is what the iteration
		/// yields after the last ID, raises XmlException "Out of range" instead of producing an
		/// empty value. It reads InnerText, so text from nested descendants is joined together.
		/// </summary>
		public XmlIdentyfikator ID_Podaj(System.Xml.XmlNode wezel)
		{
			if(wezel == null)
				throw new Common.Altova.XmlException("Out of range");
			return new XmlIdentyfikator(wezel.InnerText);
		}
	
		/// <summary>
		/// Both shortcuts read index 0. Because ID has min and max of one, that is the only
		/// occurrence in an element that keeps the bounds.
		/// </summary>
		public XmlIdentyfikator ID_Podaj() { return ID_Podaj(0); }
		public XmlIdentyfikator ID { get { return ID_Podaj(0); } }

		/// <summary>
		/// Removes the indeks-th ID; later IDs shift down by one. To clear them all, remove index 0
		/// repeatedly or walk the indices from high to low. Walking upward skips every second one:
		/// after removing 0 from three IDs, the old index 1 is now 0.
		/// </summary>
		public void ID_Usun(int indeks) { RemoveDomChildAt(NodeType.Element, "", "ID", indeks); }
		public void ID_Usun() { ID_Usun(0); }

		/// <summary>
		/// Appends a new ID after any existing IDs, written as the value's ToString. A value whose
		/// IsNull is true is skipped: no element is added and no exception is raised, so a caller
		/// cannot tell from the call alone whether anything was written.
		/// </summary>
		public void ID_Dodaj(XmlIdentyfikator nowaWartosc) { if(!nowaWartosc.IsNull()) AppendDomChild(NodeType.Element, "", "ID", nowaWartosc.ToString()); }
		/// <summary>
		/// Inserts at position indeks among the ID siblings, with the same IsNull skip as ID_Dodaj.
		/// </summary>
		public void ID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks) { if(!nowaWartosc.IsNull()) InsertDomChildAt(NodeType.Element, "", "ID", indeks, nowaWartosc.ToString()); }
		/// <summary>
		/// Replaces the indeks-th ID with the value's ToString. Unlike Dodaj and Wstaw, it has no
		/// IsNull check, so the text is written whatever the value's null state.
		/// </summary>
		public void ID_Zamien(XmlIdentyfikator nowaWartosc, int indeks) { ReplaceDomChildAt(NodeType.Element, "", "ID", indeks, nowaWartosc.ToString()); }
		/// <summary>
		/// Returns the same bound collection object every time; each foreach over it gets its own
		/// enumerator and yields the IDs in document order.
		/// </summary>
		public IDCollection ID_Kolekcja { get { return _ID_Kolekcja; } }
		#endregion
		#region Nazwa
		/// <summary>
		/// Nazwa has the same bounds as ID: required and single.
		/// </summary>
		public static int Nazwa_PodajMinimalnaLiczbeWystapien() { return 1; }
		public static int Nazwa_MinimalnaLiczbaWystapien { get { return 1; } }
		public static int Nazwa_PodajMaksymalnaLiczbeWystapien() { return 1; }
		public static int Nazwa_MaksymalnaLiczbaWystapien { get { return 1; } }

		public int Nazwa_PodajLiczbeWystapien() { return DomChildCount(NodeType.Element, "", "Nazwa"); }
		public int Nazwa_LiczbaWystapien { get { return DomChildCount(NodeType.Element, "", "Nazwa"); } }

		public bool Nazwa_CzyIstnieje() { return HasDomChild(NodeType.Element, "", "Nazwa"); }
		public XmlNazwa Nazwa_StworzNowyObiekt() { return new XmlNazwa(); }

		/// <summary>
		/// Same index lookup as ID_Podaj(int), counting only Nazwa siblings, but the text is
		/// wrapped as XmlNazwa.
		/// </summary>
		public XmlNazwa Nazwa_Podaj(int indeks) { return new XmlNazwa(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Nazwa", indeks))); }
		public System.Xml.XmlNode Nazwa_PodajPierwszyWezel() { return GetDomFirstChild(NodeType.Element, "", "Nazwa"); }
		public System.Xml.XmlNode Nazwa_PodajKolejnyWezel(System.Xml.XmlNode wezel) { return GetDomNextChild(NodeType.Element, "", "Nazwa", wezel); }
		/// <summary>
		/// A null node throws "Out of range"; otherwise the InnerText becomes an XmlNazwa.
		/// </summary>
		public XmlNazwa Nazwa_Podaj(System.Xml.XmlNode wezel)
		{
			if(wezel == null)
				throw new Common.Altova.XmlException("Out of range");
			return new XmlNazwa(wezel.InnerText);
		}
	
		public XmlNazwa Nazwa_Podaj() { return Nazwa_Podaj(0); }
		/// <summary>
		/// Reads the first Nazwa each time it is accessed; two reads give two separate wrapper
		/// objects built from the current text.
		/// </summary>
		public XmlNazwa Nazwa { get { return Nazwa_Podaj(0); } }

		public void Nazwa_Usun(int indeks) { RemoveDomChildAt(NodeType.Element, "", "Nazwa", indeks); }
		public void Nazwa_Usun() { Nazwa_Usun(0); }

		/// <summary>
		/// Dodaj and Wstaw skip values whose IsNull is true, while Zamien below writes without that
		/// check.
		/// </summary>
		public void Nazwa_Dodaj(XmlNazwa nowaWartosc) { if(!nowaWartosc.IsNull()) AppendDomChild(NodeType.Element, "", "Nazwa", nowaWartosc.ToString()); }
		public void Nazwa_Wstaw(XmlNazwa nowaWartosc, int indeks) { if(!nowaWartosc.IsNull()) InsertDomChildAt(NodeType.Element, "", "Nazwa", indeks, nowaWartosc.ToString()); }
		public void Nazwa_Zamien(XmlNazwa nowaWartosc, int indeks) { ReplaceDomChildAt(NodeType.Element, "", "Nazwa", indeks, nowaWartosc.ToString()); }
		public NazwaCollection Nazwa_Kolekcja { get { return _Nazwa_Kolekcja; } }
		#endregion
		#region Algorytm
		/// <summary>
		/// Algorytm is required and single, like ID and Nazwa.
		/// </summary>
		public static int Algorytm_PodajMinimalnaLiczbeWystapien() { return 1; }
		public static int Algorytm_MinimalnaLiczbaWystapien { get { return 1; } }
		public static int Algorytm_PodajMaksymalnaLiczbeWystapien() { return 1; }
		public static int Algorytm_MaksymalnaLiczbaWystapien { get { return 1; } }

		public int Algorytm_PodajLiczbeWystapien() { return DomChildCount(NodeType.Element, "", "Algorytm"); }
		public int Algorytm_LiczbaWystapien { get { return DomChildCount(NodeType.Element, "", "Algorytm"); } }

		public bool Algorytm_CzyIstnieje() { return HasDomChild(NodeType.Element, "", "Algorytm"); }
		public XmlAlgorytm Algorytm_StworzNowyObiekt() { return new XmlAlgorytm(); }

		/// <summary>
		/// The indeks-th Algorytm child, counted among Algorytm siblings only, wrapped as
		/// XmlAlgorytm.
		/// </summary>
		public XmlAlgorytm Algorytm_Podaj(int indeks) { return new XmlAlgorytm(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Algorytm", indeks))); }
		public System.Xml.XmlNode Algorytm_PodajPierwszyWezel() { return GetDomFirstChild(NodeType.Element, "", "Algorytm"); }
		public System.Xml.XmlNode Algorytm_PodajKolejnyWezel(System.Xml.XmlNode wezel) { return GetDomNextChild(NodeType.Element, "", "Algorytm", wezel); }
		public XmlAlgorytm Algorytm_Podaj(System.Xml.XmlNode wezel)
		{
			if(wezel == null)
				throw new Common.Altova.XmlException("Out of range");
			return new XmlAlgorytm(wezel.InnerText);
		}
	
		public XmlAlgorytm Algorytm_Podaj() { return Algorytm_Podaj(0); }
		public XmlAlgorytm Algorytm { get { return Algorytm_Podaj(0); } }

		public void Algorytm_Usun(int indeks) { RemoveDomChildAt(NodeType.Element, "", "Algorytm", indeks); }
		public void Algorytm_Usun() { Algorytm_Usun(0); }

		/// <summary>
		/// New Algorytm children go after existing ones; use Algorytm_Wstaw with index 0 to place
		/// one first among the Algorytm siblings.
		/// </summary>
		public void Algorytm_Dodaj(XmlAlgorytm nowaWartosc) { if(!nowaWartosc.IsNull()) AppendDomChild(NodeType.Element, "", "Algorytm", nowaWartosc.ToString()); }
		public void Algorytm_Wstaw(XmlAlgorytm nowaWartosc, int indeks) { if(!nowaWartosc.IsNull()) InsertDomChildAt(NodeType.Element, "", "Algorytm", indeks, nowaWartosc.ToString()); }
		public void Algorytm_Zamien(XmlAlgorytm nowaWartosc, int indeks) { ReplaceDomChildAt(NodeType.Element, "", "Algorytm", indeks, nowaWartosc.ToString()); }
		public AlgorytmCollection Algorytm_Kolekcja { get { return _Algorytm_Kolekcja; } }
		#endregion
		#region PodstawaPrawna
		/// <summary>
		/// PodstawaPrawna is optional: min 0, max 1. An element without it still keeps its bounds,
		/// so call PodstawaPrawna_CzyIstnieje before reading PodstawaPrawna or
		/// PodstawaPrawna_Podaj(0).
		/// </summary>
		public static int PodstawaPrawna_PodajMinimalnaLiczbeWystapien() { return 0; }
		public static int PodstawaPrawna_MinimalnaLiczbaWystapien { get { return 0; } }
		public static int PodstawaPrawna_PodajMaksymalnaLiczbeWystapien() { return 1; }
		public static int PodstawaPrawna_MaksymalnaLiczbaWystapien { get { return 1; } }

		public int PodstawaPrawna_PodajLiczbeWystapien() { return DomChildCount(NodeType.Element, "", "PodstawaPrawna"); }
		public int PodstawaPrawna_LiczbaWystapien { get { return DomChildCount(NodeType.Element, "", "PodstawaPrawna"); } }

		/// <summary>
		/// For this optional kind, the existence check is the guard to use before any read by
		/// index.
		/// </summary>
		public bool PodstawaPrawna_CzyIstnieje() { return HasDomChild(NodeType.Element, "", "PodstawaPrawna"); }
		public XmlPodstawaPrawna PodstawaPrawna_StworzNowyObiekt() { return new XmlPodstawaPrawna(); }

		/// <summary>
		/// Wraps the indeks-th PodstawaPrawna child's value as XmlPodstawaPrawna; the index counts
		/// PodstawaPrawna siblings only.
		/// </summary>
		public XmlPodstawaPrawna PodstawaPrawna_Podaj(int indeks) { return new XmlPodstawaPrawna(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "PodstawaPrawna", indeks))); }
		public System.Xml.XmlNode PodstawaPrawna_PodajPierwszyWezel() { return GetDomFirstChild(NodeType.Element, "", "PodstawaPrawna"); }
		public System.Xml.XmlNode PodstawaPrawna_PodajKolejnyWezel(System.Xml.XmlNode wezel) { return GetDomNextChild(NodeType.Element, "", "PodstawaPrawna", wezel); }
		public XmlPodstawaPrawna PodstawaPrawna_Podaj(System.Xml.XmlNode wezel)
		{
			if(wezel == null)
				throw new Common.Altova.XmlException("Out of range");
			return new XmlPodstawaPrawna(wezel.InnerText);
		}
	
		public XmlPodstawaPrawna PodstawaPrawna_Podaj() { return PodstawaPrawna_Podaj(0); }
		/// <summary>
		/// Reads index 0; see the existence check above for the case where PodstawaPrawna is
		/// absent.
		/// </summary>
		public XmlPodstawaPrawna PodstawaPrawna { get { return PodstawaPrawna_Podaj(0); } }

		/// <summary>
		/// Removing the only PodstawaPrawna leaves the element still within its bounds, since the
		/// minimum is 0.
		/// </summary>
		public void PodstawaPrawna_Usun(int indeks) { RemoveDomChildAt(NodeType.Element, "", "PodstawaPrawna", indeks); }
		public void PodstawaPrawna_Usun() { PodstawaPrawna_Usun(0); }

		public void PodstawaPrawna_Dodaj(XmlPodstawaPrawna nowaWartosc) { if(!nowaWartosc.IsNull()) AppendDomChild(NodeType.Element, "", "PodstawaPrawna", nowaWartosc.ToString()); }
		public void PodstawaPrawna_Wstaw(XmlPodstawaPrawna nowaWartosc, int indeks) { if(!nowaWartosc.IsNull()) InsertDomChildAt(NodeType.Element, "", "PodstawaPrawna", indeks, nowaWartosc.ToString()); }
		public void PodstawaPrawna_Zamien(XmlPodstawaPrawna nowaWartosc, int indeks) { ReplaceDomChildAt(NodeType.Element, "", "PodstawaPrawna", indeks, nowaWartosc.ToString()); }
		public PodstawaPrawnaCollection PodstawaPrawna_Kolekcja { get { return _PodstawaPrawna_Kolekcja; } }
		#endregion
		#region TypDokumentuID
		/// <summary>
		/// TypDokumentuID is required and single. It shares XmlIdentyfikator with ID, StatusID,
		/// KategoriaID and TypWynikuID, so a value built by any of their StworzNowyObiekt methods
		/// fits any of their mutators.
		/// </summary>
		public static int TypDokumentuID_PodajMinimalnaLiczbeWystapien() { return 1; }
		public static int TypDokumentuID_MinimalnaLiczbaWystapien { get { return 1; } }
		public static int TypDokumentuID_PodajMaksymalnaLiczbeWystapien() { return 1; }
		public static int TypDokumentuID_MaksymalnaLiczbaWystapien { get { return 1; } }

		public int TypDokumentuID_PodajLiczbeWystapien() { return DomChildCount(NodeType.Element, "", "TypDokumentuID"); }
		public int TypDokumentuID_LiczbaWystapien { get { return DomChildCount(NodeType.Element, "", "TypDokumentuID"); } }

		public bool TypDokumentuID_CzyIstnieje() { return HasDomChild(NodeType.Element, "", "TypDokumentuID"); }
		public XmlIdentyfikator TypDokumentuID_StworzNowyObiekt() { return new XmlIdentyfikator(); }

		/// <summary>
		/// Looks up by index among TypDokumentuID siblings only, and returns the same identifier
		/// type as ID_Podaj.
		/// </summary>
		public XmlIdentyfikator TypDokumentuID_Podaj(int indeks) { return new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "TypDokumentuID", indeks))); }
		public System.Xml.XmlNode TypDokumentuID_PodajPierwszyWezel() { return GetDomFirstChild(NodeType.Element, "", "TypDokumentuID"); }
		public System.Xml.XmlNode TypDokumentuID_PodajKolejnyWezel(System.Xml.XmlNode wezel) { return GetDomNextChild(NodeType.Element, "", "TypDokumentuID", wezel); }
		public XmlIdentyfikator TypDokumentuID_Podaj(System.Xml.XmlNode wezel)
		{
			if(wezel == null)
				throw new Common.Altova.XmlException("Out of range");
			return new XmlIdentyfikator(wezel.InnerText);
		}
	
		public XmlIdentyfikator TypDokumentuID_Podaj() { return TypDokumentuID_Podaj(0); }
		/// <summary>
		/// Reads index 0 each time; the result is a fresh identifier from the current text, not a
		/// live view.
		/// </summary>
		public XmlIdentyfikator TypDokumentuID { get { return TypDokumentuID_Podaj(0); } }

		public void TypDokumentuID_Usun(int indeks) { RemoveDomChildAt(NodeType.Element, "", "TypDokumentuID", indeks); }
		public void TypDokumentuID_Usun() { TypDokumentuID_Usun(0); }

		/// <summary>
		/// Skips values whose IsNull is true; otherwise appends after any existing TypDokumentuID
		/// children.
		/// </summary>
		public void TypDokumentuID_Dodaj(XmlIdentyfikator nowaWartosc) { if(!nowaWartosc.IsNull()) AppendDomChild(NodeType.Element, "", "TypDokumentuID", nowaWartosc.ToString()); }
		public void TypDokumentuID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks) { if(!nowaWartosc.IsNull()) InsertDomChildAt(NodeType.Element, "", "TypDokumentuID", indeks, nowaWartosc.ToString()); }
		public void TypDokumentuID_Zamien(XmlIdentyfikator nowaWartosc, int indeks) { ReplaceDomChildAt(NodeType.Element, "", "TypDokumentuID", indeks, nowaWartosc.ToString()); }
		public TypDokumentuIDCollection TypDokumentuID_Kolekcja { get { return _TypDokumentuID_Kolekcja; } }
		#endregion
		#region StatusID
		/// <summary>
		/// StatusID is required and single, with the identifier type.
		/// </summary>
		public static int StatusID_PodajMinimalnaLiczbeWystapien() { return 1; }
		public static int StatusID_MinimalnaLiczbaWystapien { get { return 1; } }
		public static int StatusID_PodajMaksymalnaLiczbeWystapien() { return 1; }
		public static int StatusID_MaksymalnaLiczbaWystapien { get { return 1; } }

		public int StatusID_PodajLiczbeWystapien() { return DomChildCount(NodeType.Element, "", "StatusID"); }
		public int StatusID_LiczbaWystapien { get { return DomChildCount(NodeType.Element, "", "StatusID"); } }

		public bool StatusID_CzyIstnieje() { return HasDomChild(NodeType.Element, "", "StatusID"); }
		public XmlIdentyfikator StatusID_StworzNowyObiekt() { return new XmlIdentyfikator(); }

		/// <summary>
		/// The indeks-th StatusID child, counted among StatusID siblings only, wrapped as
		/// XmlIdentyfikator.
		/// </summary>
		public XmlIdentyfikator StatusID_Podaj(int indeks) { return new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "StatusID", indeks))); }
		public System.Xml.XmlNode StatusID_PodajPierwszyWezel() { return GetDomFirstChild(NodeType.Element, "", "StatusID"); }
		public System.Xml.XmlNode StatusID_PodajKolejnyWezel(System.Xml.XmlNode wezel) { return GetDomNextChild(NodeType.Element, "", "StatusID", wezel); }
		/// <summary>
		/// Throws "Out of range" on a null node, such as the value returned after the last StatusID
		/// during node iteration.
		/// </summary>
		public XmlIdentyfikator StatusID_Podaj(System.Xml.XmlNode wezel)
		{
			if(wezel == null)
				throw new Common.Altova.XmlException("Out of range");
			return new XmlIdentyfikator(wezel.InnerText);
		}
	
		public XmlIdentyfikator StatusID_Podaj() { return StatusID_Podaj(0); }
		public XmlIdentyfikator StatusID { get { return StatusID_Podaj(0); } }

		public void StatusID_Usun(int indeks) { RemoveDomChildAt(NodeType.Element, "", "StatusID", indeks); }
		public void StatusID_Usun() { StatusID_Usun(0); }

		/// <summary>
		/// Append is skipped for a value whose IsNull is true; insert at an index behaves the same
		/// way.
		/// </summary>
		public void StatusID_Dodaj(XmlIdentyfikator nowaWartosc) { if(!nowaWartosc.IsNull()) AppendDomChild(NodeType.Element, "", "StatusID", nowaWartosc.ToString()); }
		public void StatusID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks) { if(!nowaWartosc.IsNull()) InsertDomChildAt(NodeType.Element, "", "StatusID", indeks, nowaWartosc.ToString()); }
		/// <summary>
		/// Writes the value's ToString at indeks with no IsNull check.
		/// </summary>
		public void StatusID_Zamien(XmlIdentyfikator nowaWartosc, int indeks) { ReplaceDomChildAt(NodeType.Element, "", "StatusID", indeks, nowaWartosc.ToString()); }
		public StatusIDCollection StatusID_Kolekcja { get { return _StatusID_Kolekcja; } }
		#endregion
		#region DataOd
		/// <summary>
		/// DataOd is required and single. Its value is carried as a SchemaString, so no date
		/// parsing happens in this class: text goes in and comes out as it stands.
		/// </summary>
		public static int DataOd_PodajMinimalnaLiczbeWystapien() { return 1; }
		public static int DataOd_MinimalnaLiczbaWystapien { get { return 1; } }
		public static int DataOd_PodajMaksymalnaLiczbeWystapien() { return 1; }
		public static int DataOd_MaksymalnaLiczbaWystapien { get { return 1; } }

		public int DataOd_PodajLiczbeWystapien() { return DomChildCount(NodeType.Element, "", "DataOd"); }
		public int DataOd_LiczbaWystapien { get { return DomChildCount(NodeType.Element, "", "DataOd"); } }

		public bool DataOd_CzyIstnieje() { return HasDomChild(NodeType.Element, "", "DataOd"); }
		public Common.Altova.SchemaString DataOd_StworzNowyObiekt() { return new Common.Altova.SchemaString(); }

		/// <summary>
		/// Wraps the indeks-th DataOd child's node value as a SchemaString, counting only DataOd
		/// siblings.
		/// </summary>
		public Common.Altova.SchemaString DataOd_Podaj(int indeks) { return new Common.Altova.SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "DataOd", indeks))); }
		public System.Xml.XmlNode DataOd_PodajPierwszyWezel() { return GetDomFirstChild(NodeType.Element, "", "DataOd"); }
		public System.Xml.XmlNode DataOd_PodajKolejnyWezel(System.Xml.XmlNode wezel) { return GetDomNextChild(NodeType.Element, "", "DataOd", wezel); }
		/// <summary>
		/// Reads InnerText of the given node and throws "Out of range" on null.
		/// </summary>
		public Common.Altova.SchemaString DataOd_Podaj(System.Xml.XmlNode wezel)
		{
			if(wezel == null)
				throw new Common.Altova.XmlException("Out of range");
			return new Common.Altova.SchemaString(wezel.InnerText);
		}
	
		public Common.Altova.SchemaString DataOd_Podaj() { return DataOd_Podaj(0); }
		public Common.Altova.SchemaString DataOd { get { return DataOd_Podaj(0); } }

		public void DataOd_Usun(int indeks) { RemoveDomChildAt(NodeType.Element, "", "DataOd", indeks); }
		public void DataOd_Usun() { DataOd_Usun(0); }

		/// <summary>
		/// Writes the SchemaString's ToString text; a SchemaString whose IsNull is true is not
		/// appended.
		/// </summary>
		public void DataOd_Dodaj(Common.Altova.SchemaString nowaWartosc) { if(!nowaWartosc.IsNull()) AppendDomChild(NodeType.Element, "", "DataOd", nowaWartosc.ToString()); }
		public void DataOd_Wstaw(Common.Altova.SchemaString nowaWartosc, int indeks) { if(!nowaWartosc.IsNull()) InsertDomChildAt(NodeType.Element, "", "DataOd", indeks, nowaWartosc.ToString()); }
		public void DataOd_Zamien(Common.Altova.SchemaString nowaWartosc, int indeks) { ReplaceDomChildAt(NodeType.Element, "", "DataOd", indeks, nowaWartosc.ToString()); }
		public DataOdCollection DataOd_Kolekcja { get { return _DataOd_Kolekcja; } }
		#endregion
		#region DataDo
		/// <summary>
		/// DataDo is the optional counterpart of DataOd: min 0, max 1, also a SchemaString. Check
		/// DataDo_CzyIstnieje before reading the DataDo property.
		/// </summary>
		public static int DataDo_PodajMinimalnaLiczbeWystapien() { return 0; }
		public static int DataDo_MinimalnaLiczbaWystapien { get { return 0; } }
		public static int DataDo_PodajMaksymalnaLiczbeWystapien() { return 1; }
		public static int DataDo_MaksymalnaLiczbaWystapien { get { return 1; } }

		public int DataDo_PodajLiczbeWystapien() { return DomChildCount(NodeType.Element, "", "DataDo"); }
		public int DataDo_LiczbaWystapien { get { return DomChildCount(NodeType.Element, "", "DataDo"); } }

		public bool DataDo_CzyIstnieje() { return HasDomChild(NodeType.Element, "", "DataDo"); }
		public Common.Altova.SchemaString DataDo_StworzNowyObiekt() { return new Common.Altova.SchemaString(); }

		/// <summary>
		/// The indeks-th DataDo child, counted among DataDo siblings only, as a SchemaString.
		/// </summary>
		public Common.Altova.SchemaString DataDo_Podaj(int indeks) { return new Common.Altova.SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "DataDo", indeks))); }
		public System.Xml.XmlNode DataDo_PodajPierwszyWezel() { return GetDomFirstChild(NodeType.Element, "", "DataDo"); }
		public System.Xml.XmlNode DataDo_PodajKolejnyWezel(System.Xml.XmlNode wezel) { return GetDomNextChild(NodeType.Element, "", "DataDo", wezel); }
		public Common.Altova.SchemaString DataDo_Podaj(System.Xml.XmlNode wezel)
		{
			if(wezel == null)
				throw new Common.Altova.XmlException("Out of range");
			return new Common.Altova.SchemaString(wezel.InnerText);
		}
	
		public Common.Altova.SchemaString DataDo_Podaj() { return DataDo_Podaj(0); }
		/// <summary>
		/// Reads index 0; for this optional kind, guard it with DataDo_CzyIstnieje.
		/// </summary>
		public Common.Altova.SchemaString DataDo { get { return DataDo_Podaj(0); } }

		/// <summary>
		/// Removing the only DataDo keeps the element within its bounds, since the minimum is 0.
		/// </summary>
		public void DataDo_Usun(int indeks) { RemoveDomChildAt(NodeType.Element, "", "DataDo", indeks); }
		public void DataDo_Usun() { DataDo_Usun(0); }

		public void DataDo_Dodaj(Common.Altova.SchemaString nowaWartosc) { if(!nowaWartosc.IsNull()) AppendDomChild(NodeType.Element, "", "DataDo", nowaWartosc.ToString()); }
		public void DataDo_Wstaw(Common.Altova.SchemaString nowaWartosc, int indeks) { if(!nowaWartosc.IsNull()) InsertDomChildAt(NodeType.Element, "", "DataDo", indeks, nowaWartosc.ToString()); }
		public void DataDo_Zamien(Common.Altova.SchemaString nowaWartosc, int indeks) { ReplaceDomChildAt(NodeType.Element, "", "DataDo", indeks, nowaWartosc.ToString()); }
		public DataDoCollection DataDo_Kolekcja { get { return _DataDo_Kolekcja; } }
		#endregion
		#region KategoriaID
		/// <summary>
		/// KategoriaID is required and single, with the identifier type.
		/// </summary>
		public static int KategoriaID_PodajMinimalnaLiczbeWystapien() { return 1; }
		public static int KategoriaID_MinimalnaLiczbaWystapien { get { return 1; } }
		public static int KategoriaID_PodajMaksymalnaLiczbeWystapien() { return 1; }
		public static int KategoriaID_MaksymalnaLiczbaWystapien { get { return 1; } }

		public int KategoriaID_PodajLiczbeWystapien() { return DomChildCount(NodeType.Element, "", "KategoriaID"); }
		public int KategoriaID_LiczbaWystapien { get { return DomChildCount(NodeType.Element, "", "KategoriaID"); } }

		public bool KategoriaID_CzyIstnieje() { return HasDomChild(NodeType.Element, "", "KategoriaID"); }
		public XmlIdentyfikator KategoriaID_StworzNowyObiekt() { return new XmlIdentyfikator(); }

		/// <summary>
		/// Index lookup among KategoriaID siblings only, wrapped as XmlIdentyfikator.
		/// </summary>
		public XmlIdentyfikator KategoriaID_Podaj(int indeks) { return new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "KategoriaID", indeks))); }
		public System.Xml.XmlNode KategoriaID_PodajPierwszyWezel() { return GetDomFirstChild(NodeType.Element, "", "KategoriaID"); }
		public System.Xml.XmlNode KategoriaID_PodajKolejnyWezel(System.Xml.XmlNode wezel) { return GetDomNextChild(NodeType.Element, "", "KategoriaID", wezel); }
		public XmlIdentyfikator KategoriaID_Podaj(System.Xml.XmlNode wezel)
		{
			if(wezel == null)
				throw new Common.Altova.XmlException("Out of range");
			return new XmlIdentyfikator(wezel.InnerText);
		}
	
		public XmlIdentyfikator KategoriaID_Podaj() { return KategoriaID_Podaj(0); }
		public XmlIdentyfikator KategoriaID { get { return KategoriaID_Podaj(0); } }

		public void KategoriaID_Usun(int indeks) { RemoveDomChildAt(NodeType.Element, "", "KategoriaID", indeks); }
		public void KategoriaID_Usun() { KategoriaID_Usun(0); }

		/// <summary>
		/// Appends only when IsNull is false; the insert below applies the same rule.
		/// </summary>
		public void KategoriaID_Dodaj(XmlIdentyfikator nowaWartosc) { if(!nowaWartosc.IsNull()) AppendDomChild(NodeType.Element, "", "KategoriaID", nowaWartosc.ToString()); }
		public void KategoriaID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks) { if(!nowaWartosc.IsNull()) InsertDomChildAt(NodeType.Element, "", "KategoriaID", indeks, nowaWartosc.ToString()); }
		public void KategoriaID_Zamien(XmlIdentyfikator nowaWartosc, int indeks) { ReplaceDomChildAt(NodeType.Element, "", "KategoriaID", indeks, nowaWartosc.ToString()); }
		public KategoriaIDCollection KategoriaID_Kolekcja { get { return _KategoriaID_Kolekcja; } }
		#endregion
		#region Atrybut
		/// <summary>
		/// Atrybut is required and single, held as a SchemaLong. It is built from the node text on
		/// read and written back through ToString. How text that is not a valid long is handled
		/// depends on the SchemaLong constructor.
		/// </summary>
		public static int Atrybut_PodajMinimalnaLiczbeWystapien() { return 1; }
		public static int Atrybut_MinimalnaLiczbaWystapien { get { return 1; } }
		public static int Atrybut_PodajMaksymalnaLiczbeWystapien() { return 1; }
		public static int Atrybut_MaksymalnaLiczbaWystapien { get { return 1; } }

		public int Atrybut_PodajLiczbeWystapien() { return DomChildCount(NodeType.Element, "", "Atrybut"); }
		public int Atrybut_LiczbaWystapien { get { return DomChildCount(NodeType.Element, "", "Atrybut"); } }

		public bool Atrybut_CzyIstnieje() { return HasDomChild(NodeType.Element, "", "Atrybut"); }
		public Common.Altova.SchemaLong Atrybut_StworzNowyObiekt() { return new Common.Altova.SchemaLong(); }

		/// <summary>
		/// Converts the indeks-th Atrybut child's node value to SchemaLong on every call; nothing
		/// is cached between calls.
		/// </summary>
		public Common.Altova.SchemaLong Atrybut_Podaj(int indeks) { return new Common.Altova.SchemaLong(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Atrybut", indeks))); }
		public System.Xml.XmlNode Atrybut_PodajPierwszyWezel() { return GetDomFirstChild(NodeType.Element, "", "Atrybut"); }
		public System.Xml.XmlNode Atrybut_PodajKolejnyWezel(System.Xml.XmlNode wezel) { return GetDomNextChild(NodeType.Element, "", "Atrybut", wezel); }
		public Common.Altova.SchemaLong Atrybut_Podaj(System.Xml.XmlNode wezel)
		{
			if(wezel == null)
				throw new Common.Altova.XmlException("Out of range");
			// Same conversion for a node from the iteration pair; a null node throws "Out of
			// range" before any parsing.
			return new Common.Altova.SchemaLong(wezel.InnerText);
		}
	
		public Common.Altova.SchemaLong Atrybut_Podaj() { return Atrybut_Podaj(0); }
		public Common.Altova.SchemaLong Atrybut { get { return Atrybut_Podaj(0); } }

		public void Atrybut_Usun(int indeks) { RemoveDomChildAt(NodeType.Element, "", "Atrybut", indeks); }
		public void Atrybut_Usun() { Atrybut_Usun(0); }

		/// <summary>
		/// A SchemaLong whose IsNull is true is not appended; otherwise its ToString text becomes
		/// the new element's value.
		/// </summary>
		public void Atrybut_Dodaj(Common.Altova.SchemaLong nowaWartosc) { if(!nowaWartosc.IsNull()) AppendDomChild(NodeType.Element, "", "Atrybut", nowaWartosc.ToString()); }
		public void Atrybut_Wstaw(Common.Altova.SchemaLong nowaWartosc, int indeks) { if(!nowaWartosc.IsNull()) InsertDomChildAt(NodeType.Element, "", "Atrybut", indeks, nowaWartosc.ToString()); }
		public void Atrybut_Zamien(Common.Altova.SchemaLong nowaWartosc, int indeks) { ReplaceDomChildAt(NodeType.Element, "", "Atrybut", indeks, nowaWartosc.ToString()); }
		public AtrybutCollection Atrybut_Kolekcja { get { return _Atrybut_Kolekcja; } }
		#endregion
		#region AtrybutWykonujDlaTypowJednostek
		/// <summary>
		/// AtrybutWykonujDlaTypowJednostek is required and single, with the same SchemaLong
		/// handling as Atrybut.
		/// </summary>
		public static int AtrybutWykonujDlaTypowJednostek_PodajMinimalnaLiczbeWystapien() { return 1; }
		public static int AtrybutWykonujDlaTypowJednostek_MinimalnaLiczbaWystapien { get { return 1; } }
		public static int AtrybutWykonujDlaTypowJednostek_PodajMaksymalnaLiczbeWystapien() { return 1; }
		public static int AtrybutWykonujDlaTypowJednostek_MaksymalnaLiczbaWystapien { get { return 1; } }

		public int AtrybutWykonujDlaTypowJednostek_PodajLiczbeWystapien() { return DomChildCount(NodeType.Element, "", "AtrybutWykonujDlaTypowJednostek"); }
		public int AtrybutWykonujDlaTypowJednostek_LiczbaWystapien { get { return DomChildCount(NodeType.Element, "", "AtrybutWykonujDlaTypowJednostek"); } }

		public bool AtrybutWykonujDlaTypowJednostek_CzyIstnieje() { return HasDomChild(NodeType.Element, "", "AtrybutWykonujDlaTypowJednostek"); }
		public Common.Altova.SchemaLong AtrybutWykonujDlaTypowJednostek_StworzNowyObiekt() { return new Common.Altova.SchemaLong(); }

		/// <summary>
		/// The indeks-th child with this name, counted among its own siblings, converted to
		/// SchemaLong.
		/// </summary>
		public Common.Altova.SchemaLong AtrybutWykonujDlaTypowJednostek_Podaj(int indeks) { return new Common.Altova.SchemaLong(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "AtrybutWykonujDlaTypowJednostek", indeks))); }
		public System.Xml.XmlNode AtrybutWykonujDlaTypowJednostek_PodajPierwszyWezel() { return GetDomFirstChild(NodeType.Element, "", "AtrybutWykonujDlaTypowJednostek"); }
		public System.Xml.XmlNode AtrybutWykonujDlaTypowJednostek_PodajKolejnyWezel(System.Xml.XmlNode wezel) { return GetDomNextChild(NodeType.Element, "", "AtrybutWykonujDlaTypowJednostek", wezel); }
		public Common.Altova.SchemaLong AtrybutWykonujDlaTypowJednostek_Podaj(System.Xml.XmlNode wezel)
		{
			if(wezel == null)
				throw new Common.Altova.XmlException("Out of range");
			return new Common.Altova.SchemaLong(wezel.InnerText);
		}
	
		public Common.Altova.SchemaLong AtrybutWykonujDlaTypowJednostek_Podaj() { return AtrybutWykonujDlaTypowJednostek_Podaj(0); }
		/// <summary>
		/// Reads index 0 each time it is accessed, building a fresh SchemaLong from the current
		/// text.
		/// </summary>
		public Common.Altova.SchemaLong AtrybutWykonujDlaTypowJednostek { get { return AtrybutWykonujDlaTypowJednostek_Podaj(0); } }

		public void AtrybutWykonujDlaTypowJednostek_Usun(int indeks) { RemoveDomChildAt(NodeType.Element, "", "AtrybutWykonujDlaTypowJednostek", indeks); }
		public void AtrybutWykonujDlaTypowJednostek_Usun() { AtrybutWykonujDlaTypowJednostek_Usun(0); }

		public void AtrybutWykonujDlaTypowJednostek_Dodaj(Common.Altova.SchemaLong nowaWartosc) { if(!nowaWartosc.IsNull()) AppendDomChild(NodeType.Element, "", "AtrybutWykonujDlaTypowJednostek", nowaWartosc.ToString()); }
		public void AtrybutWykonujDlaTypowJednostek_Wstaw(Common.Altova.SchemaLong nowaWartosc, int indeks) { if(!nowaWartosc.IsNull()) InsertDomChildAt(NodeType.Element, "", "AtrybutWykonujDlaTypowJednostek", indeks, nowaWartosc.ToString()); }
		/// <summary>
		/// Replaces the text at indeks with the value's ToString, with no IsNull check.
		/// </summary>
		public void AtrybutWykonujDlaTypowJednostek_Zamien(Common.Altova.SchemaLong nowaWartosc, int indeks) { ReplaceDomChildAt(NodeType.Element, "", "AtrybutWykonujDlaTypowJednostek", indeks, nowaWartosc.ToString()); }
		public AtrybutWykonujDlaTypowJednostekCollection AtrybutWykonujDlaTypowJednostek_Kolekcja { get { return _AtrybutWykonujDlaTypowJednostek_Kolekcja; } }
		#endregion
		#region Wersja
		/// <summary>
		/// Wersja is optional: min 0, max 1. Call Wersja_CzyIstnieje before reading the Wersja
		/// property.
		/// </summary>
		public static int Wersja_PodajMinimalnaLiczbeWystapien() { return 0; }
		public static int Wersja_MinimalnaLiczbaWystapien { get { return 0; } }
		public static int Wersja_PodajMaksymalnaLiczbeWystapien() { return 1; }
		public static int Wersja_MaksymalnaLiczbaWystapien { get { return 1; } }

		public int Wersja_PodajLiczbeWystapien() { return DomChildCount(NodeType.Element, "", "Wersja"); }
		public int Wersja_LiczbaWystapien { get { return DomChildCount(NodeType.Element, "", "Wersja"); } }

		public bool Wersja_CzyIstnieje() { return HasDomChild(NodeType.Element, "", "Wersja"); }
		/// <summary>
		/// Returns an unattached XmlWersja; nothing is added to the document until Wersja_Dodaj or
		/// Wersja_Wstaw is called.
		/// </summary>
		public XmlWersja Wersja_StworzNowyObiekt() { return new XmlWersja(); }

		/// <summary>
		/// The indeks-th Wersja child, counted among Wersja siblings only, wrapped as XmlWersja.
		/// </summary>
		public XmlWersja Wersja_Podaj(int indeks) { return new XmlWersja(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Wersja", indeks))); }
		public System.Xml.XmlNode Wersja_PodajPierwszyWezel() { return GetDomFirstChild(NodeType.Element, "", "Wersja"); }
		public System.Xml.XmlNode Wersja_PodajKolejnyWezel(System.Xml.XmlNode wezel) { return GetDomNextChild(NodeType.Element, "", "Wersja", wezel); }
		public XmlWersja Wersja_Podaj(System.Xml.XmlNode wezel)
		{
			if(wezel == null)
				throw new Common.Altova.XmlException("Out of range");
			return new XmlWersja(wezel.InnerText);
		}
	
		public XmlWersja Wersja_Podaj() { return Wersja_Podaj(0); }
		public XmlWersja Wersja { get { return Wersja_Podaj(0); } }

		public void Wersja_Usun(int indeks) { RemoveDomChildAt(NodeType.Element, "", "Wersja", indeks); }
		public void Wersja_Usun() { Wersja_Usun(0); }

		/// <summary>
		/// Adds a Wersja only when IsNull is false, so passing an unset value leaves this optional
		/// child absent.
		/// </summary>
		public void Wersja_Dodaj(XmlWersja nowaWartosc) { if(!nowaWartosc.IsNull()) AppendDomChild(NodeType.Element, "", "Wersja", nowaWartosc.ToString()); }
		public void Wersja_Wstaw(XmlWersja nowaWartosc, int indeks) { if(!nowaWartosc.IsNull()) InsertDomChildAt(NodeType.Element, "", "Wersja", indeks, nowaWartosc.ToString()); }
		public void Wersja_Zamien(XmlWersja nowaWartosc, int indeks) { ReplaceDomChildAt(NodeType.Element, "", "Wersja", indeks, nowaWartosc.ToString()); }
		public WersjaCollection Wersja_Kolekcja { get { return _Wersja_Kolekcja; } }
		#endregion
		#region TypWynikuID
		/// <summary>
		/// TypWynikuID is required and single, the last of the five identifier-typed kinds.
		/// </summary>
		public static int TypWynikuID_PodajMinimalnaLiczbeWystapien() { return 1; }
		public static int TypWynikuID_MinimalnaLiczbaWystapien { get { return 1; } }
		public static int TypWynikuID_PodajMaksymalnaLiczbeWystapien() { return 1; }
		public static int TypWynikuID_MaksymalnaLiczbaWystapien { get { return 1; } }

		public int TypWynikuID_PodajLiczbeWystapien() { return DomChildCount(NodeType.Element, "", "TypWynikuID"); }
		public int TypWynikuID_LiczbaWystapien { get { return DomChildCount(NodeType.Element, "", "TypWynikuID"); } }

		public bool TypWynikuID_CzyIstnieje() { return HasDomChild(NodeType.Element, "", "TypWynikuID"); }
		public XmlIdentyfikator TypWynikuID_StworzNowyObiekt() { return new XmlIdentyfikator(); }

		/// <summary>
		/// Index lookup among TypWynikuID siblings only, wrapped as XmlIdentyfikator.
		/// </summary>
		public XmlIdentyfikator TypWynikuID_Podaj(int indeks) { return new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "TypWynikuID", indeks))); }
		public System.Xml.XmlNode TypWynikuID_PodajPierwszyWezel() { return GetDomFirstChild(NodeType.Element, "", "TypWynikuID"); }
		public System.Xml.XmlNode TypWynikuID_PodajKolejnyWezel(System.Xml.XmlNode wezel) { return GetDomNextChild(NodeType.Element, "", "TypWynikuID", wezel); }
		public XmlIdentyfikator TypWynikuID_Podaj(System.Xml.XmlNode wezel)
		{
			if(wezel == null)
				throw new Common.Altova.XmlException("Out of range");
			return new XmlIdentyfikator(wezel.InnerText);
		}
	
		public XmlIdentyfikator TypWynikuID_Podaj() { return TypWynikuID_Podaj(0); }
		public XmlIdentyfikator TypWynikuID { get { return TypWynikuID_Podaj(0); } }

		public void TypWynikuID_Usun(int indeks) { RemoveDomChildAt(NodeType.Element, "", "TypWynikuID", indeks); }
		public void TypWynikuID_Usun() { TypWynikuID_Usun(0); }

		/// <summary>
		/// Append and insert skip IsNull values; the replace below does not check.
		/// </summary>
		public void TypWynikuID_Dodaj(XmlIdentyfikator nowaWartosc) { if(!nowaWartosc.IsNull()) AppendDomChild(NodeType.Element, "", "TypWynikuID", nowaWartosc.ToString()); }
		public void TypWynikuID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks) { if(!nowaWartosc.IsNull()) InsertDomChildAt(NodeType.Element, "", "TypWynikuID", indeks, nowaWartosc.ToString()); }
		/// <summary>
		/// Writes the value's ToString over the indeks-th TypWynikuID.
		/// </summary>
		public void TypWynikuID_Zamien(XmlIdentyfikator nowaWartosc, int indeks) { ReplaceDomChildAt(NodeType.Element, "", "TypWynikuID", indeks, nowaWartosc.ToString()); }
		public TypWynikuIDCollection TypWynikuID_Kolekcja { get { return _TypWynikuID_Kolekcja; } }
		#endregion
		#region Kolekcje
		/// <summary>
		/// Points every one of the thirteen collections at this instance. Each collection's owner
		/// can only be set from outside, and this is the one place in the class that sets it; each
		/// constructor calls it.
		/// </summary>
		private void UstawWlascicielaKolekcji()
		{
			_ID_Kolekcja.Wlasciciel = this;
			_Nazwa_Kolekcja.Wlasciciel = this;
			_Algorytm_Kolekcja.Wlasciciel = this;
			_PodstawaPrawna_Kolekcja.Wlasciciel = this;
			_TypDokumentuID_Kolekcja.Wlasciciel = this;
			_StatusID_Kolekcja.Wlasciciel = this;
			_DataOd_Kolekcja.Wlasciciel = this;
			_DataDo_Kolekcja.Wlasciciel = this;
			_KategoriaID_Kolekcja.Wlasciciel = this;
			_Atrybut_Kolekcja.Wlasciciel = this;
			_AtrybutWykonujDlaTypowJednostek_Kolekcja.Wlasciciel = this;
			_Wersja_Kolekcja.Wlasciciel = this;
			_TypWynikuID_Kolekcja.Wlasciciel = this;
		}
		/// <summary>
		/// Implements only the non-generic IEnumerable, so a plain foreach yields object items. For
		/// typed XmlIdentyfikator values, use PodajEnumerator and read Aktualny.
		/// </summary>
		public class IDCollection : System.Collections.IEnumerable
		{
			/// <summary>
			/// Back-reference filled by UstawWlascicielaKolekcji; the property below has a setter
			/// only.
			/// </summary>
			private XmlRegulaKontrolna _wlasciciel;
			public XmlRegulaKontrolna	Wlasciciel	{set {_wlasciciel = value;}}

			/// <summary>
			/// Each call builds a new enumerator positioned before the first item, so nested or
			/// repeated loops do not share a position.
			/// </summary>
			public IDEnumerator PodajEnumerator() {return new IDEnumerator(_wlasciciel);}
			public System.Collections.IEnumerator GetEnumerator() {return PodajEnumerator();}
		}
		/// <summary>
		/// Index cursor over the owner's ID children. It holds no snapshot and reads through the
		/// owner on every step.
		/// </summary>
		public class IDEnumerator : System.Collections.IEnumerator
		{
			private int _indeks;
			private readonly XmlRegulaKontrolna	_wlasciciel;
			/// <summary>
			/// Starts at -1 so that the first MoveNext lands on index 0; Reset returns to the same
			/// point.
			/// </summary>
			public IDEnumerator(XmlRegulaKontrolna	wlasciciel) {_wlasciciel = wlasciciel; _indeks = -1;}
			public void			Reset()		{_indeks = -1;}
			/// <summary>
			/// Advances first, then compares with the live count. Example with two ID children: the
			/// calls give 0&lt;2 true, 1&lt;2 true, 2&lt;2 false. Because the count is re-read each
			/// time, removing an ID during the loop ends it sooner instead of running past the end.
			/// </summary>
			public bool			MoveNext()	{_indeks++; return _indeks < _wlasciciel.ID_LiczbaWystapien;}
			/// <summary>
			/// Reads by index on each access, building a new wrapper. Read it only after MoveNext
			/// has returned true, when the index is within 0 to count-1.
			/// </summary>
			public XmlIdentyfikator	Aktualny	{get {return _wlasciciel.ID_Podaj(_indeks);}}
			public object		Current		{get {return Aktualny;}}
		}
		/// <summary>
		/// Same shape as IDCollection, but over the Nazwa children.
		/// </summary>
		public class NazwaCollection : System.Collections.IEnumerable
		{
			private XmlRegulaKontrolna _wlasciciel;
			public XmlRegulaKontrolna	Wlasciciel	{set {_wlasciciel = value;}}

			public NazwaEnumerator PodajEnumerator() {return new NazwaEnumerator(_wlasciciel);}
			public System.Collections.IEnumerator GetEnumerator() {return PodajEnumerator();}
		}
		/// <summary>
		/// Cursor over the Nazwa children using the same index logic as IDEnumerator; Aktualny
		/// yields XmlNazwa.
		/// </summary>
		public class NazwaEnumerator : System.Collections.IEnumerator
		{
			private int _indeks;
			private readonly XmlRegulaKontrolna	_wlasciciel;
			public NazwaEnumerator(XmlRegulaKontrolna	wlasciciel) {_wlasciciel = wlasciciel; _indeks = -1;}
			public void			Reset()		{_indeks = -1;}
			/// <summary>
			/// Re-reads Nazwa_LiczbaWystapien on every step, so the loop follows any additions or
			/// removals made while it runs.
			/// </summary>
			public bool			MoveNext()	{_indeks++; return _indeks < _wlasciciel.Nazwa_LiczbaWystapien;}
			public XmlNazwa	Aktualny	{get {return _wlasciciel.Nazwa_Podaj(_indeks);}}
			public object		Current		{get {return Aktualny;}}
		}
		/// <summary>
		/// Collection over the Algorytm children, bound to the owner by UstawWlascicielaKolekcji.
		/// </summary>
		public class AlgorytmCollection : System.Collections.IEnumerable
		{
			private XmlRegulaKontrolna _wlasciciel;
			public XmlRegulaKontrolna	Wlasciciel	{set {_wlasciciel = value;}}

			public AlgorytmEnumerator PodajEnumerator() {return new AlgorytmEnumerator(_wlasciciel);}
			public System.Collections.IEnumerator GetEnumerator() {return PodajEnumerator();}
		}
		/// <summary>
		/// Starts at -1, moves forward one step per MoveNext, and yields XmlAlgorytm through
		/// Algorytm_Podaj(int).
		/// </summary>
		public class AlgorytmEnumerator : System.Collections.IEnumerator
		{
			private int _indeks;
			private readonly XmlRegulaKontrolna	_wlasciciel;
			public AlgorytmEnumerator(XmlRegulaKontrolna	wlasciciel) {_wlasciciel = wlasciciel; _indeks = -1;}
			public void			Reset()		{_indeks = -1;}
			public bool			MoveNext()	{_indeks++; return _indeks < _wlasciciel.Algorytm_LiczbaWystapien;}
			public XmlAlgorytm	Aktualny	{get {return _wlasciciel.Algorytm_Podaj(_indeks);}}
			public object		Current		{get {return Aktualny;}}
		}
		/// <summary>
		/// Collection over the optional PodstawaPrawna children; enumerating it when none exist
		/// ends at the first MoveNext.
		/// </summary>
		public class PodstawaPrawnaCollection : System.Collections.IEnumerable
		{
			private XmlRegulaKontrolna _wlasciciel;
			public XmlRegulaKontrolna	Wlasciciel	{set {_wlasciciel = value;}}

			public PodstawaPrawnaEnumerator PodajEnumerator() {return new PodstawaPrawnaEnumerator(_wlasciciel);}
			public System.Collections.IEnumerator GetEnumerator() {return PodajEnumerator();}
		}
		public class PodstawaPrawnaEnumerator : System.Collections.IEnumerator
		{
			private int _indeks;
			private readonly XmlRegulaKontrolna	_wlasciciel;
			public PodstawaPrawnaEnumerator(XmlRegulaKontrolna	wlasciciel) {_wlasciciel = wlasciciel; _indeks = -1;}
			public void			Reset()		{_indeks = -1;}
			/// <summary>
			/// With no PodstawaPrawna the first call compares 0&lt;0 and returns false, so Aktualny
			/// is never reached.
			/// </summary>
			public bool			MoveNext()	{_indeks++; return _indeks < _wlasciciel.PodstawaPrawna_LiczbaWystapien;}
			public XmlPodstawaPrawna	Aktualny	{get {return _wlasciciel.PodstawaPrawna_Podaj(_indeks);}}
			public object		Current		{get {return Aktualny;}}
		}
		/// <summary>
		/// Collection over the TypDokumentuID children; items are XmlIdentyfikator, as for ID.
		/// </summary>
		public class TypDokumentuIDCollection : System.Collections.IEnumerable
		{
			private XmlRegulaKontrolna _wlasciciel;
			public XmlRegulaKontrolna	Wlasciciel	{set {_wlasciciel = value;}}

			public TypDokumentuIDEnumerator PodajEnumerator() {return new TypDokumentuIDEnumerator(_wlasciciel);}
			public System.Collections.IEnumerator GetEnumerator() {return PodajEnumerator();}
		}
		public class TypDokumentuIDEnumerator : System.Collections.IEnumerator
		{
			private int _indeks;
			private readonly XmlRegulaKontrolna	_wlasciciel;
			public TypDokumentuIDEnumerator(XmlRegulaKontrolna	wlasciciel) {_wlasciciel = wlasciciel; _indeks = -1;}
			public void			Reset()		{_indeks = -1;}
			/// <summary>
			/// Compares the advanced index with the live TypDokumentuID count, the same way as
			/// IDEnumerator.MoveNext.
			/// </summary>
			public bool			MoveNext()	{_indeks++; return _indeks < _wlasciciel.TypDokumentuID_LiczbaWystapien;}
			public XmlIdentyfikator	Aktualny	{get {return _wlasciciel.TypDokumentuID_Podaj(_indeks);}}
			public object		Current		{get {return Aktualny;}}
		}
		/// <summary>
		/// Collection over the StatusID children, bound to the owner by UstawWlascicielaKolekcji.
		/// </summary>
		public class StatusIDCollection : System.Collections.IEnumerable
		{
			private XmlRegulaKontrolna _wlasciciel;
			public XmlRegulaKontrolna	Wlasciciel	{set {_wlasciciel = value;}}

			public StatusIDEnumerator PodajEnumerator() {return new StatusIDEnumerator(_wlasciciel);}
			public System.Collections.IEnumerator GetEnumerator() {return PodajEnumerator();}
		}
		public class StatusIDEnumerator : System.Collections.IEnumerator
		{
			private int _indeks;
			private readonly XmlRegulaKontrolna	_wlasciciel;
			public StatusIDEnumerator(XmlRegulaKontrolna	wlasciciel) {_wlasciciel = wlasciciel; _indeks = -1;}
			public void			Reset()		{_indeks = -1;}
			public bool			MoveNext()	{_indeks++; return _indeks < _wlasciciel.StatusID_LiczbaWystapien;}
			/// <summary>
			/// Builds a fresh identifier from the current StatusID text at _indeks on each access.
			/// </summary>
			public XmlIdentyfikator	Aktualny	{get {return _wlasciciel.StatusID_Podaj(_indeks);}}
			public object		Current		{get {return Aktualny;}}
		}
		/// <summary>
		/// Collection over the DataOd children; items are SchemaString.
		/// </summary>
		public class DataOdCollection : System.Collections.IEnumerable
		{
			private XmlRegulaKontrolna _wlasciciel;
			public XmlRegulaKontrolna	Wlasciciel	{set {_wlasciciel = value;}}

			public DataOdEnumerator PodajEnumerator() {return new DataOdEnumerator(_wlasciciel);}
			public System.Collections.IEnumerator GetEnumerator() {return PodajEnumerator();}
		}
		public class DataOdEnumerator : System.Collections.IEnumerator
		{
			private int _indeks;
			private readonly XmlRegulaKontrolna	_wlasciciel;
			public DataOdEnumerator(XmlRegulaKontrolna	wlasciciel) {_wlasciciel = wlasciciel; _indeks = -1;}
			public void			Reset()		{_indeks = -1;}
			/// <summary>
			/// Advances, then checks the index against the current DataOd count.
			/// </summary>
			public bool			MoveNext()	{_indeks++; return _indeks < _wlasciciel.DataOd_LiczbaWystapien;}
			public Common.Altova.SchemaString	Aktualny	{get {return _wlasciciel.DataOd_Podaj(_indeks);}}
			public object		Current		{get {return Aktualny;}}
		}
		/// <summary>
		/// Collection over the optional DataDo children; an element without DataDo yields nothing.
		/// </summary>
		public class DataDoCollection : System.Collections.IEnumerable
		{
			private XmlRegulaKontrolna _wlasciciel;
			public XmlRegulaKontrolna	Wlasciciel	{set {_wlasciciel = value;}}

			public DataDoEnumerator PodajEnumerator() {return new DataDoEnumerator(_wlasciciel);}
			public System.Collections.IEnumerator GetEnumerator() {return PodajEnumerator();}
		}
		public class DataDoEnumerator : System.Collections.IEnumerator
		{
			private int _indeks;
			private readonly XmlRegulaKontrolna	_wlasciciel;
			public DataDoEnumerator(XmlRegulaKontrolna	wlasciciel) {_wlasciciel = wlasciciel; _indeks = -1;}
			public void			Reset()		{_indeks = -1;}
			public bool			MoveNext()	{_indeks++; return _indeks < _wlasciciel.DataDo_LiczbaWystapien;}
			/// <summary>
			/// Returns a SchemaString read at _indeks; valid only after MoveNext has returned true.
			/// </summary>
			public Common.Altova.SchemaString	Aktualny	{get {return _wlasciciel.DataDo_Podaj(_indeks);}}
			public object		Current		{get {return Aktualny;}}
		}
		/// <summary>
		/// Collection over the KategoriaID children; items are XmlIdentyfikator.
		/// </summary>
		public class KategoriaIDCollection : System.Collections.IEnumerable
		{
			private XmlRegulaKontrolna _wlasciciel;
			public XmlRegulaKontrolna	Wlasciciel	{set {_wlasciciel = value;}}

			public KategoriaIDEnumerator PodajEnumerator() {return new KategoriaIDEnumerator(_wlasciciel);}
			public System.Collections.IEnumerator GetEnumerator() {return PodajEnumerator();}
		}
		public class KategoriaIDEnumerator : System.Collections.IEnumerator
		{
			private int _indeks;
			private readonly XmlRegulaKontrolna	_wlasciciel;
			public KategoriaIDEnumerator(XmlRegulaKontrolna	wlasciciel) {_wlasciciel = wlasciciel; _indeks = -1;}
			public void			Reset()		{_indeks = -1;}
			/// <summary>
			/// Same index-then-compare step as IDEnumerator, over the KategoriaID count.
			/// </summary>
			public bool			MoveNext()	{_indeks++; return _indeks < _wlasciciel.KategoriaID_LiczbaWystapien;}
			public XmlIdentyfikator	Aktualny	{get {return _wlasciciel.KategoriaID_Podaj(_indeks);}}
			public object		Current		{get {return Aktualny;}}
		}
		/// <summary>
		/// Collection over the Atrybut children; items are SchemaLong.
		/// </summary>
		public class AtrybutCollection : System.Collections.IEnumerable
		{
			private XmlRegulaKontrolna _wlasciciel;
			public XmlRegulaKontrolna	Wlasciciel	{set {_wlasciciel = value;}}

			public AtrybutEnumerator PodajEnumerator() {return new AtrybutEnumerator(_wlasciciel);}
			public System.Collections.IEnumerator GetEnumerator() {return PodajEnumerator();}
		}
		public class AtrybutEnumerator : System.Collections.IEnumerator
		{
			private int _indeks;
			private readonly XmlRegulaKontrolna	_wlasciciel;
			public AtrybutEnumerator(XmlRegulaKontrolna	wlasciciel) {_wlasciciel = wlasciciel; _indeks = -1;}
			public void			Reset()		{_indeks = -1;}
			public bool			MoveNext()	{_indeks++; return _indeks < _wlasciciel.Atrybut_LiczbaWystapien;}
			/// <summary>
			/// Converts the Atrybut text at _indeks to SchemaLong on each access, so reading
			/// Current twice converts twice.
			/// </summary>
			public Common.Altova.SchemaLong	Aktualny	{get {return _wlasciciel.Atrybut_Podaj(_indeks);}}
			public object		Current		{get {return Aktualny;}}
		}
		/// <summary>
		/// Collection over the AtrybutWykonujDlaTypowJednostek children; items are SchemaLong.
		/// </summary>
		public class AtrybutWykonujDlaTypowJednostekCollection : System.Collections.IEnumerable
		{
			private XmlRegulaKontrolna _wlasciciel;
			public XmlRegulaKontrolna	Wlasciciel	{set {_wlasciciel = value;}}

			public AtrybutWykonujDlaTypowJednostekEnumerator PodajEnumerator() {return new AtrybutWykonujDlaTypowJednostekEnumerator(_wlasciciel);}
			public System.Collections.IEnumerator GetEnumerator() {return PodajEnumerator();}
		}
		public class AtrybutWykonujDlaTypowJednostekEnumerator : System.Collections.IEnumerator
		{
			private int _indeks;
			private readonly XmlRegulaKontrolna	_wlasciciel;
			public AtrybutWykonujDlaTypowJednostekEnumerator(XmlRegulaKontrolna	wlasciciel) {_wlasciciel = wlasciciel; _indeks = -1;}
			public void			Reset()		{_indeks = -1;}
			/// <summary>
			/// Re-reads the live count of these children on every step.
			/// </summary>
			public bool			MoveNext()	{_indeks++; return _indeks < _wlasciciel.AtrybutWykonujDlaTypowJednostek_LiczbaWystapien;}
			public Common.Altova.SchemaLong	Aktualny	{get {return _wlasciciel.AtrybutWykonujDlaTypowJednostek_Podaj(_indeks);}}
			public object		Current		{get {return Aktualny;}}
		}
		/// <summary>
		/// Collection over the optional Wersja children.
		/// </summary>
		public class WersjaCollection : System.Collections.IEnumerable
		{
			private XmlRegulaKontrolna _wlasciciel;
			public XmlRegulaKontrolna	Wlasciciel	{set {_wlasciciel = value;}}

			public WersjaEnumerator PodajEnumerator() {return new WersjaEnumerator(_wlasciciel);}
			public System.Collections.IEnumerator GetEnumerator() {return PodajEnumerator();}
		}
		public class WersjaEnumerator : System.Collections.IEnumerator
		{
			private int _indeks;
			private readonly XmlRegulaKontrolna	_wlasciciel;
			public WersjaEnumerator(XmlRegulaKontrolna	wlasciciel) {_wlasciciel = wlasciciel; _indeks = -1;}
			public void			Reset()		{_indeks = -1;}
			/// <summary>
			/// With no Wersja the first call compares 0&lt;0 and ends the loop at once.
			/// </summary>
			public bool			MoveNext()	{_indeks++; return _indeks < _wlasciciel.Wersja_LiczbaWystapien;}
			public XmlWersja	Aktualny	{get {return _wlasciciel.Wersja_Podaj(_indeks);}}
			public object		Current		{get {return Aktualny;}}
		}
		/// <summary>
		/// Collection over the TypWynikuID children, the last of the thirteen; items are
		/// XmlIdentyfikator.
		/// </summary>
		public class TypWynikuIDCollection : System.Collections.IEnumerable
		{
			private XmlRegulaKontrolna _wlasciciel;
			public XmlRegulaKontrolna	Wlasciciel	{set {_wlasciciel = value;}}

			public TypWynikuIDEnumerator PodajEnumerator() {return new TypWynikuIDEnumerator(_wlasciciel);}
			public System.Collections.IEnumerator GetEnumerator() {return PodajEnumerator();}
		}
		public class TypWynikuIDEnumerator : System.Collections.IEnumerator
		{
			private int _indeks;
			private readonly XmlRegulaKontrolna	_wlasciciel;
			public TypWynikuIDEnumerator(XmlRegulaKontrolna	wlasciciel) {_wlasciciel = wlasciciel; _indeks = -1;}
			public void			Reset()		{_indeks = -1;}
			/// <summary>
			/// Advances, then compares with the live TypWynikuID count. Example with one child: the
			/// first call gives 0&lt;1 true and the second gives 1&lt;1 false.
			/// </summary>
			public bool			MoveNext()	{_indeks++; return _indeks < _wlasciciel.TypWynikuID_LiczbaWystapien;}
			/// <summary>
			/// Reads TypWynikuID at _indeks through the owner on each access; valid only while
			/// MoveNext keeps returning true.
			/// </summary>
			public XmlIdentyfikator	Aktualny	{get {return _wlasciciel.TypWynikuID_Podaj(_indeks);}}
			public object		Current		{get {return Aktualny;}}
		}
		#endregion
	}
}
