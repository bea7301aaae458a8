/*
 * Wraps one XML element and exposes eleven named child elements (Nazwa, Typ, Symbol, Regon, WK,
 * PK, GK, GT, PT, KodMSWiA and ID) as typed values. Values are read from and written to the
 * underlying DOM on every call, so the object caches none of them. Each child name gets the same
 * set of members: static occurrence limits, a live count and existence test, reads by index or by
 * node, first/next node walking, and remove, append, insert and replace by index. For every name,
 * a nested collection and enumerator pair lets callers loop over the occurrences by position. Each
 * constructor links all eleven collections back to the owning instance, and their enumerators
 * later ask that instance for counts and values.
 */
namespace Model.Uchwaly.Xml.DokumentPlanistyczny
{
	using System.Xml;


	/// <summary>
	/// All element lookup and editing goes through the DOM helpers inherited from the Node base
	/// (GetDomFirstChild, DomChildCount, AppendDomChild and the rest); this class only fixes which
	/// local name each member passes to them.
	/// </summary>
	public class Xmlt_Jednostka : Model.Common.Altova.Node {
	
		/// <summary>
		/// One collection object per child name, created with the instance and never replaced
		/// because the fields are readonly. They start without an owner; UstawWlascicielaKolekcji
		/// supplies it from every constructor.
		/// </summary>
		private readonly NazwaCollection _Nazwa_Kolekcja = new NazwaCollection();
		private readonly TypCollection _Typ_Kolekcja = new TypCollection();
		private readonly SymbolCollection _Symbol_Kolekcja = new SymbolCollection();
		private readonly RegonCollection _Regon_Kolekcja = new RegonCollection();
		private readonly WKCollection _WK_Kolekcja = new WKCollection();
		private readonly PKCollection _PK_Kolekcja = new PKCollection();
		private readonly GKCollection _GK_Kolekcja = new GKCollection();
		private readonly GTCollection _GT_Kolekcja = new GTCollection();
		private readonly PTCollection _PT_Kolekcja = new PTCollection();
		private readonly KodMSWiACollection _KodMSWiA_Kolekcja = new KodMSWiACollection();
		private readonly IDCollection _ID_Kolekcja = new IDCollection();
		
		/// <summary>
		/// Each of the four constructors hands its argument to the matching base constructor and
		/// then links the collections. C# runs field initializers before the base constructor, so
		/// the eleven collection objects already exist when UstawWlascicielaKolekcji runs.
		/// </summary>
		public Xmlt_Jednostka(System.Xml.XmlDocument dokument) : base(dokument) {
			UstawWlascicielaKolekcji();
		}
		
		public Xmlt_Jednostka(System.Xml.XmlNode wezel) : base(wezel) {
			UstawWlascicielaKolekcji();
		}
				
		public Xmlt_Jednostka(Model.Common.Altova.Node wezel) : base(wezel) {
			UstawWlascicielaKolekcji();
		}
		
		/// <summary>
		/// The document, namespace, prefix and element name are passed to the base constructor
		/// unchanged; only the collection linking happens here.
		/// </summary>
		public Xmlt_Jednostka(Model.Common.Altova.Document dokument, string namespaceURI, string prefix, string nazwa) : base(dokument, namespaceURI, prefix, nazwa) {
			UstawWlascicielaKolekcji();
		}
		
		/// <summary>
		/// A broader test than the per-name _CzyIstnieje methods: it asks HasAnyDomChild without
		/// naming an element, so it is not limited to the eleven names handled below.
		/// </summary>
		public bool CzyPosiadaWezlyPodrzedne()
		{
			return HasAnyDomChild();
		}
		
		/// <summary>
		/// Visits children name by name, not in document order: all Nazwa elements first, then all
		/// Typ, and so on through ID. Each loop starts at the first match and advances from the
		/// current node with GetDomNextChild until that returns null. A name with no occurrences
		/// therefore costs one lookup and no InternalAdjustPrefix call.
		/// </summary>
		public override void AdjustPrefix() {
			for (System.Xml.XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "Nazwa"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "Nazwa", DomChild)) {
				InternalAdjustPrefix(DomChild, true);
			}
			for (System.Xml.XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "Typ"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "Typ", DomChild)) {
				InternalAdjustPrefix(DomChild, true);
			}
			for (System.Xml.XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "Symbol"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "Symbol", DomChild)) {
				InternalAdjustPrefix(DomChild, true);
			}
			for (System.Xml.XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "Regon"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "Regon", DomChild)) {
				InternalAdjustPrefix(DomChild, true);
			}
			for (System.Xml.XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "WK"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "WK", DomChild)) {
				InternalAdjustPrefix(DomChild, true);
			}
			for (System.Xml.XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "PK"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "PK", DomChild)) {
				InternalAdjustPrefix(DomChild, true);
			}
			for (System.Xml.XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "GK"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "GK", DomChild)) {
				InternalAdjustPrefix(DomChild, true);
			}
			for (System.Xml.XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "GT"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "GT", DomChild)) {
				InternalAdjustPrefix(DomChild, true);
			}
			for (System.Xml.XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "PT"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "PT", DomChild)) {
				InternalAdjustPrefix(DomChild, true);
			}
			for (System.Xml.XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "KodMSWiA"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "KodMSWiA", DomChild)) {
				InternalAdjustPrefix(DomChild, true);
			}
			// ID is the last name visited. A child name added to this class needs its own loop in
			// this method, or its elements are left out of this pass.
			for (System.Xml.XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "ID"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "ID", DomChild)) {
				InternalAdjustPrefix(DomChild, true);
			}
		}
				
		/// <summary>
		/// Static schema limits for Nazwa: at least 0 and at most 1 occurrence, offered both as a
		/// method and as a property with the same value. Nothing in this class reads these limits.
		/// Nazwa_Dodaj appends even when a Nazwa is already present, so a caller keeping to the
		/// maximum compares Nazwa_LiczbaWystapien against it first.
		/// </summary>
		public static int Nazwa_PodajMinimalnaLiczbeWystapien() {
			return 0;
		}
		
		public static int Nazwa_MinimalnaLiczbaWystapien {
			get {
				return 0;
			}
		}
		
		public static int Nazwa_PodajMaksymalnaLiczbeWystapien() {
			return 1;
		}
		
		public static int Nazwa_MaksymalnaLiczbaWystapien {
			get {
				return 1;
			}
		}
		
		/// <summary>
		/// Counts Nazwa children in the DOM on every call, so the result reflects edits made since
		/// the last call; the property below runs the same query.
		/// </summary>
		public int Nazwa_PodajLiczbeWystapien() {
			return DomChildCount(NodeType.Element, "", "Nazwa");
		}
		
		public int Nazwa_LiczbaWystapien {
			get {
				return DomChildCount(NodeType.Element, "", "Nazwa");
			}
		}
		
		/// <summary>
		/// Presence test for the optional Nazwa. Use it before Nazwa_Podaj() or the Nazwa property,
		/// both of which read index 0 with no check of their own.
		/// </summary>
		public bool Nazwa_CzyIstnieje() {
			return HasDomChild(NodeType.Element, "", "Nazwa");
		}
		
		/// <summary>
		/// Returns a fresh value from the parameterless constructor. Nothing reaches the DOM until
		/// its text is passed to Nazwa_Dodaj, Nazwa_Wstaw or Nazwa_Zamien.
		/// </summary>
		public Model.Common.Altova.SchemaString Nazwa_StworzNowyObiekt() {
			return new Model.Common.Altova.SchemaString();
		}
		
		/// <summary>
		/// Reads by position: the indeks-th Nazwa child (0 is the first) is located and its value
		/// is taken through GetDomNodeValue. That value is wrapped in a new SchemaString on every
		/// call.
		/// </summary>
		public Model.Common.Altova.SchemaString Nazwa_Podaj(int indeks) {
			return new Model.Common.Altova.SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Nazwa", indeks)));
		}
		
		/// <summary>
		/// Node-based iteration pair: start with Nazwa_PodajPierwszyWezel, pass each node to
		/// Nazwa_PodajKolejnyWezel, and stop at null. AdjustPrefix uses the same pattern. Unlike
		/// the index-based enumerator, this walk does not recount the children at each step.
		/// </summary>
		public XmlNode Nazwa_PodajPierwszyWezel()
		{
		    return GetDomFirstChild(NodeType.Element, "", "Nazwa");
		}
		
		public XmlNode Nazwa_PodajKolejnyWezel(XmlNode wezel)
		{
		    return GetDomNextChild(NodeType.Element, "", "Nazwa", wezel);
		}
		
		/// <summary>
		/// Converts a node obtained from the iteration pair. A null node, which is what ends that
		/// iteration, raises XmlException("Out of range") rather than a NullReferenceException. The
		/// text comes from XmlNode.InnerText, the concatenated text of the node and all its
		/// descendants, whereas the index overload uses GetDomNodeValue.
		/// </summary>
		public Model.Common.Altova.SchemaString Nazwa_Podaj(XmlNode wezel)
		{
		    if (wezel == null)
		    {
		        throw new Model.Common.Altova.XmlException("Out of range");
		    }				
		    return new Model.Common.Altova.SchemaString(wezel.InnerText);
		}
		
		/// <summary>
		/// Shorthand for the first occurrence at index 0; the Nazwa property below performs the
		/// same read.
		/// </summary>
		public Model.Common.Altova.SchemaString Nazwa_Podaj() {
			return Nazwa_Podaj(0);
		}
		
		public Model.Common.Altova.SchemaString Nazwa {
			get {
				return Nazwa_Podaj(0);
			}
		}
		
		/// <summary>
		/// Removes the indeks-th Nazwa child, and later Nazwa siblings move down one position. With
		/// three Nazwa children, removing index 0 twice removes the first two. Removing 0 and then
		/// 1 removes the first and the original third.
		/// </summary>
		public void Nazwa_Usun(int indeks) {
			RemoveDomChildAt(NodeType.Element, "", "Nazwa", indeks);
		}
		
		
		public void Nazwa_Usun() {
			Nazwa_Usun(0);
		}
		
		/// <summary>
		/// Appends a new Nazwa element holding the value's ToString text. A value whose IsNull() is
		/// true is skipped silently: nothing is added and no error is raised.
		/// </summary>
		public void Nazwa_Dodaj(Model.Common.Altova.SchemaString nowaWartosc) {
			if (!nowaWartosc.IsNull()) {
				AppendDomChild(NodeType.Element, "", "Nazwa", nowaWartosc.ToString());
			}
		}
		
		/// <summary>
		/// Follows the same IsNull rule as Nazwa_Dodaj, but the new element is placed at position
		/// indeks among the Nazwa children instead of being appended.
		/// </summary>
		public void Nazwa_Wstaw(Model.Common.Altova.SchemaString nowaWartosc, int indeks) {
			if (!nowaWartosc.IsNull()) {
				InsertDomChildAt(NodeType.Element, "", "Nazwa", indeks, nowaWartosc.ToString());
			}
		}
		
		/// <summary>
		/// Overwrites the indeks-th Nazwa with the value's text. This method has no IsNull() test,
		/// unlike Nazwa_Dodaj and Nazwa_Wstaw, so the ToString result is passed on in every case.
		/// </summary>
		public void Nazwa_Zamien(Model.Common.Altova.SchemaString nowaWartosc, int indeks) {
			ReplaceDomChildAt(NodeType.Element, "", "Nazwa", indeks, nowaWartosc.ToString());
		}
		
		/// <summary>
		/// Returns the same per-instance collection on every call. Each foreach over it gets its
		/// own enumerator, so nested or repeated loops do not share a cursor.
		/// </summary>
		public NazwaCollection Nazwa_Kolekcja {
			get {
				return _Nazwa_Kolekcja;
			}
		}
		
		/// <summary>
		/// Typ follows the Nazwa pattern with 0 to 1 occurrences, but its values are XmlTyp objects
		/// built from the element's text rather than SchemaString.
		/// </summary>
		public static int Typ_PodajMinimalnaLiczbeWystapien() {
			return 0;
		}
		
		public static int Typ_MinimalnaLiczbaWystapien {
			get {
				return 0;
			}
		}
		
		public static int Typ_PodajMaksymalnaLiczbeWystapien() {
			return 1;
		}
		
		public static int Typ_MaksymalnaLiczbaWystapien {
			get {
				return 1;
			}
		}
		
		/// <summary>
		/// A live DOM count like Nazwa_PodajLiczbeWystapien; TypEnumerator relies on the property
		/// form to decide when to stop.
		/// </summary>
		public int Typ_PodajLiczbeWystapien() {
			return DomChildCount(NodeType.Element, "", "Typ");
		}
		
		public int Typ_LiczbaWystapien {
			get {
				return DomChildCount(NodeType.Element, "", "Typ");
			}
		}
		
		public bool Typ_CzyIstnieje() {
			return HasDomChild(NodeType.Element, "", "Typ");
		}
		
		/// <summary>
		/// XmlTyp is built here with no arguments and in Typ_Podaj from the node value. The write
		/// methods below use its ToString, and Dodaj and Wstaw also use its IsNull.
		/// </summary>
		public XmlTyp Typ_StworzNowyObiekt() {
			return new XmlTyp();
		}
		
		public XmlTyp Typ_Podaj(int indeks) {
			return new XmlTyp(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Typ", indeks)));
		}
		
		public XmlNode Typ_PodajPierwszyWezel()
		{
		    return GetDomFirstChild(NodeType.Element, "", "Typ");
		}
		
		public XmlNode Typ_PodajKolejnyWezel(XmlNode wezel)
		{
		    return GetDomNextChild(NodeType.Element, "", "Typ", wezel);
		}
		
		/// <summary>
		/// Applies the same null-node guard as Nazwa_Podaj(XmlNode) and hands the node's InnerText
		/// to the XmlTyp constructor.
		/// </summary>
		public XmlTyp Typ_Podaj(XmlNode wezel)
		{
		    if (wezel == null)
		    {
		        throw new Model.Common.Altova.XmlException("Out of range");
		    }				
		    return new XmlTyp(wezel.InnerText);
		}
		
		public XmlTyp Typ_Podaj() {
			return Typ_Podaj(0);
		}
		
		/// <summary>
		/// Reads index 0 without a presence check; test Typ_CzyIstnieje first, because Typ may be
		/// absent.
		/// </summary>
		public XmlTyp Typ {
			get {
				return Typ_Podaj(0);
			}
		}
		
		public void Typ_Usun(int indeks) {
			RemoveDomChildAt(NodeType.Element, "", "Typ", indeks);
		}
		
		
		public void Typ_Usun() {
			Typ_Usun(0);
		}
		
		/// <summary>
		/// An XmlTyp whose IsNull() is true adds nothing.
		/// </summary>
		public void Typ_Dodaj(XmlTyp nowaWartosc) {
			if (!nowaWartosc.IsNull()) {
				AppendDomChild(NodeType.Element, "", "Typ", nowaWartosc.ToString());
			}
		}
		
		public void Typ_Wstaw(XmlTyp nowaWartosc, int indeks) {
			if (!nowaWartosc.IsNull()) {
				InsertDomChildAt(NodeType.Element, "", "Typ", indeks, nowaWartosc.ToString());
			}
		}
		
		/// <summary>
		/// Replaces without an IsNull() test, like Nazwa_Zamien.
		/// </summary>
		public void Typ_Zamien(XmlTyp nowaWartosc, int indeks) {
			ReplaceDomChildAt(NodeType.Element, "", "Typ", indeks, nowaWartosc.ToString());
		}
		
		public TypCollection Typ_Kolekcja {
			get {
				return _Typ_Kolekcja;
			}
		}
		
		/// <summary>
		/// Symbol is another optional single element (0 to 1) held as SchemaString; its members
		/// mirror the Nazwa ones name for name.
		/// </summary>
		public static int Symbol_PodajMinimalnaLiczbeWystapien() {
			return 0;
		}
		
		public static int Symbol_MinimalnaLiczbaWystapien {
			get {
				return 0;
			}
		}
		
		public static int Symbol_PodajMaksymalnaLiczbeWystapien() {
			return 1;
		}
		
		public static int Symbol_MaksymalnaLiczbaWystapien {
			get {
				return 1;
			}
		}
		
		public int Symbol_PodajLiczbeWystapien() {
			return DomChildCount(NodeType.Element, "", "Symbol");
		}
		
		public int Symbol_LiczbaWystapien {
			get {
				return DomChildCount(NodeType.Element, "", "Symbol");
			}
		}
		
		/// <summary>
		/// Both Symbol_Podaj() and the Symbol property read index 0, so this is the guard to call
		/// before them.
		/// </summary>
		public bool Symbol_CzyIstnieje() {
			return HasDomChild(NodeType.Element, "", "Symbol");
		}
		
		public Model.Common.Altova.SchemaString Symbol_StworzNowyObiekt() {
			return new Model.Common.Altova.SchemaString();
		}
		
		public Model.Common.Altova.SchemaString Symbol_Podaj(int indeks) {
			return new Model.Common.Altova.SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Symbol", indeks)));
		}
		
		public XmlNode Symbol_PodajPierwszyWezel()
		{
		    return GetDomFirstChild(NodeType.Element, "", "Symbol");
		}
		
		public XmlNode Symbol_PodajKolejnyWezel(XmlNode wezel)
		{
		    return GetDomNextChild(NodeType.Element, "", "Symbol", wezel);
		}
		
		public Model.Common.Altova.SchemaString Symbol_Podaj(XmlNode wezel)
		{
		    if (wezel == null)
		    {
		        throw new Model.Common.Altova.XmlException("Out of range");
		    }				
		    return new Model.Common.Altova.SchemaString(wezel.InnerText);
		}
		
		public Model.Common.Altova.SchemaString Symbol_Podaj() {
			return Symbol_Podaj(0);
		}
		
		public Model.Common.Altova.SchemaString Symbol {
			get {
				return Symbol_Podaj(0);
			}
		}
		
		public void Symbol_Usun(int indeks) {
			RemoveDomChildAt(NodeType.Element, "", "Symbol", indeks);
		}
		
		
		/// <summary>
		/// Removes the first Symbol. Because at most one is expected, this normally clears the
		/// element entirely.
		/// </summary>
		public void Symbol_Usun() {
			Symbol_Usun(0);
		}
		
		public void Symbol_Dodaj(Model.Common.Altova.SchemaString nowaWartosc) {
			if (!nowaWartosc.IsNull()) {
				AppendDomChild(NodeType.Element, "", "Symbol", nowaWartosc.ToString());
			}
		}
		
		public void Symbol_Wstaw(Model.Common.Altova.SchemaString nowaWartosc, int indeks) {
			if (!nowaWartosc.IsNull()) {
				InsertDomChildAt(NodeType.Element, "", "Symbol", indeks, nowaWartosc.ToString());
			}
		}
		
		public void Symbol_Zamien(Model.Common.Altova.SchemaString nowaWartosc, int indeks) {
			ReplaceDomChildAt(NodeType.Element, "", "Symbol", indeks, nowaWartosc.ToString());
		}
		
		public SymbolCollection Symbol_Kolekcja {
			get {
				return _Symbol_Kolekcja;
			}
		}
		
		/// <summary>
		/// Regon is optional (0 to 1) and stored as SchemaString text. No format check happens in
		/// this class; Regon_Dodaj writes exactly what ToString returns.
		/// </summary>
		public static int Regon_PodajMinimalnaLiczbeWystapien() {
			return 0;
		}
		
		public static int Regon_MinimalnaLiczbaWystapien {
			get {
				return 0;
			}
		}
		
		public static int Regon_PodajMaksymalnaLiczbeWystapien() {
			return 1;
		}
		
		public static int Regon_MaksymalnaLiczbaWystapien {
			get {
				return 1;
			}
		}
		
		public int Regon_PodajLiczbeWystapien() {
			return DomChildCount(NodeType.Element, "", "Regon");
		}
		
		public int Regon_LiczbaWystapien {
			get {
				return DomChildCount(NodeType.Element, "", "Regon");
			}
		}
		
		public bool Regon_CzyIstnieje() {
			return HasDomChild(NodeType.Element, "", "Regon");
		}
		
		public Model.Common.Altova.SchemaString Regon_StworzNowyObiekt() {
			return new Model.Common.Altova.SchemaString();
		}
		
		/// <summary>
		/// Each call wraps the current DOM value afresh, so a read after Regon_Zamien returns the
		/// new text.
		/// </summary>
		public Model.Common.Altova.SchemaString Regon_Podaj(int indeks) {
			return new Model.Common.Altova.SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Regon", indeks)));
		}
		
		public XmlNode Regon_PodajPierwszyWezel()
		{
		    return GetDomFirstChild(NodeType.Element, "", "Regon");
		}
		
		public XmlNode Regon_PodajKolejnyWezel(XmlNode wezel)
		{
		    return GetDomNextChild(NodeType.Element, "", "Regon", wezel);
		}
		
		public Model.Common.Altova.SchemaString Regon_Podaj(XmlNode wezel)
		{
		    if (wezel == null)
		    {
		        throw new Model.Common.Altova.XmlException("Out of range");
		    }				
		    return new Model.Common.Altova.SchemaString(wezel.InnerText);
		}
		
		public Model.Common.Altova.SchemaString Regon_Podaj() {
			return Regon_Podaj(0);
		}
		
		public Model.Common.Altova.SchemaString Regon {
			get {
				return Regon_Podaj(0);
			}
		}
		
		public void Regon_Usun(int indeks) {
			RemoveDomChildAt(NodeType.Element, "", "Regon", indeks);
		}
		
		
		public void Regon_Usun() {
			Regon_Usun(0);
		}
		
		/// <summary>
		/// A Regon value whose IsNull() is true is ignored, so calling this with an empty value
		/// leaves the element without a Regon rather than adding one.
		/// </summary>
		public void Regon_Dodaj(Model.Common.Altova.SchemaString nowaWartosc) {
			if (!nowaWartosc.IsNull()) {
				AppendDomChild(NodeType.Element, "", "Regon", nowaWartosc.ToString());
			}
		}
		
		public void Regon_Wstaw(Model.Common.Altova.SchemaString nowaWartosc, int indeks) {
			if (!nowaWartosc.IsNull()) {
				InsertDomChildAt(NodeType.Element, "", "Regon", indeks, nowaWartosc.ToString());
			}
		}
		
		public void Regon_Zamien(Model.Common.Altova.SchemaString nowaWartosc, int indeks) {
			ReplaceDomChildAt(NodeType.Element, "", "Regon", indeks, nowaWartosc.ToString());
		}
		
		public RegonCollection Regon_Kolekcja {
			get {
				return _Regon_Kolekcja;
			}
		}
		/// <summary>
		/// From WK through PT the limits change: minimum and maximum are both 1, so exactly one
		/// occurrence is expected. Nothing in this class creates these children on its own. The
		/// caller adds each one with its _Dodaj method.
		/// </summary>
		public static int WK_PodajMinimalnaLiczbeWystapien() {
			return 1;
		}
		
		public static int WK_MinimalnaLiczbaWystapien {
			get {
				return 1;
			}
		}
		
		public static int WK_PodajMaksymalnaLiczbeWystapien() {
			return 1;
		}
		
		public static int WK_MaksymalnaLiczbaWystapien {
			get {
				return 1;
			}
		}
		
		/// <summary>
		/// Any result other than 1 means the element is outside the declared limits for WK. This
		/// class reports the count but neither corrects it nor raises an error.
		/// </summary>
		public int WK_PodajLiczbeWystapien() {
			return DomChildCount(NodeType.Element, "", "WK");
		}
		
		public int WK_LiczbaWystapien {
			get {
				return DomChildCount(NodeType.Element, "", "WK");
			}
		}
		
		public bool WK_CzyIstnieje() {
			return HasDomChild(NodeType.Element, "", "WK");
		}
		
		public XmlWK WK_StworzNowyObiekt() {
			return new XmlWK();
		}
		
		/// <summary>
		/// Builds an XmlWK from the value of the indeks-th WK element; because exactly one WK is
		/// expected, 0 is the index normally used.
		/// </summary>
		public XmlWK WK_Podaj(int indeks) {
			return new XmlWK(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "WK", indeks)));
		}
		
		public XmlNode WK_PodajPierwszyWezel()
		{
		    return GetDomFirstChild(NodeType.Element, "", "WK");
		}
		
		public XmlNode WK_PodajKolejnyWezel(XmlNode wezel)
		{
		    return GetDomNextChild(NodeType.Element, "", "WK", wezel);
		}
		
		public XmlWK WK_Podaj(XmlNode wezel)
		{
		    if (wezel == null)
		    {
		        throw new Model.Common.Altova.XmlException("Out of range");
		    }				
		    return new XmlWK(wezel.InnerText);
		}
		
		public XmlWK WK_Podaj() {
			return WK_Podaj(0);
		}
		
		/// <summary>
		/// Code reading a document already known to be complete can use this property directly,
		/// since WK is required. For any other document, check WK_CzyIstnieje first.
		/// </summary>
		public XmlWK WK {
			get {
				return WK_Podaj(0);
			}
		}
		
		public void WK_Usun(int indeks) {
			RemoveDomChildAt(NodeType.Element, "", "WK", indeks);
		}
		
		
		public void WK_Usun() {
			WK_Usun(0);
		}
		
		/// <summary>
		/// Appending while a WK already exists produces a second one, which exceeds the maximum of
		/// 1. To change the existing element, call WK_Zamien(value, 0) instead.
		/// </summary>
		public void WK_Dodaj(XmlWK nowaWartosc) {
			if (!nowaWartosc.IsNull()) {
				AppendDomChild(NodeType.Element, "", "WK", nowaWartosc.ToString());
			}
		}
		
		public void WK_Wstaw(XmlWK nowaWartosc, int indeks) {
			if (!nowaWartosc.IsNull()) {
				InsertDomChildAt(NodeType.Element, "", "WK", indeks, nowaWartosc.ToString());
			}
		}
		
		public void WK_Zamien(XmlWK nowaWartosc, int indeks) {
			ReplaceDomChildAt(NodeType.Element, "", "WK", indeks, nowaWartosc.ToString());
		}
		
		public WKCollection WK_Kolekcja {
			get {
				return _WK_Kolekcja;
			}
		}
		/// <summary>
		/// PK is also required exactly once and holds XmlPK values; the members repeat the WK set
		/// under the name PK.
		/// </summary>
		public static int PK_PodajMinimalnaLiczbeWystapien() {
			return 1;
		}
		
		public static int PK_MinimalnaLiczbaWystapien {
			get {
				return 1;
			}
		}
		
		public static int PK_PodajMaksymalnaLiczbeWystapien() {
			return 1;
		}
		
		public static int PK_MaksymalnaLiczbaWystapien {
			get {
				return 1;
			}
		}
		
		public int PK_PodajLiczbeWystapien() {
			return DomChildCount(NodeType.Element, "", "PK");
		}
		
		public int PK_LiczbaWystapien {
			get {
				return DomChildCount(NodeType.Element, "", "PK");
			}
		}
		
		public bool PK_CzyIstnieje() {
			return HasDomChild(NodeType.Element, "", "PK");
		}
		
		public XmlPK PK_StworzNowyObiekt() {
			return new XmlPK();
		}
		
		public XmlPK PK_Podaj(int indeks) {
			return new XmlPK(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "PK", indeks)));
		}
		
		public XmlNode PK_PodajPierwszyWezel()
		{
		    return GetDomFirstChild(NodeType.Element, "", "PK");
		}
		
		public XmlNode PK_PodajKolejnyWezel(XmlNode wezel)
		{
		    return GetDomNextChild(NodeType.Element, "", "PK", wezel);
		}
		
		/// <summary>
		/// XmlPK receives the node's InnerText, and a null node raises the same Out of range
		/// XmlException as the other node overloads.
		/// </summary>
		public XmlPK PK_Podaj(XmlNode wezel)
		{
		    if (wezel == null)
		    {
		        throw new Model.Common.Altova.XmlException("Out of range");
		    }				
		    return new XmlPK(wezel.InnerText);
		}
		
		public XmlPK PK_Podaj() {
			return PK_Podaj(0);
		}
		
		public XmlPK PK {
			get {
				return PK_Podaj(0);
			}
		}
		
		/// <summary>
		/// Removing the only PK leaves the element below its minimum of 1 until a PK is added
		/// again.
		/// </summary>
		public void PK_Usun(int indeks) {
			RemoveDomChildAt(NodeType.Element, "", "PK", indeks);
		}
		
		
		public void PK_Usun() {
			PK_Usun(0);
		}
		
		public void PK_Dodaj(XmlPK nowaWartosc) {
			if (!nowaWartosc.IsNull()) {
				AppendDomChild(NodeType.Element, "", "PK", nowaWartosc.ToString());
			}
		}
		
		public void PK_Wstaw(XmlPK nowaWartosc, int indeks) {
			if (!nowaWartosc.IsNull()) {
				InsertDomChildAt(NodeType.Element, "", "PK", indeks, nowaWartosc.ToString());
			}
		}
		
		public void PK_Zamien(XmlPK nowaWartosc, int indeks) {
			ReplaceDomChildAt(NodeType.Element, "", "PK", indeks, nowaWartosc.ToString());
		}
		
		public PKCollection PK_Kolekcja {
			get {
				return _PK_Kolekcja;
			}
		}
		/// <summary>
		/// GK is required exactly once and holds XmlGK values; everything else matches WK and PK.
		/// </summary>
		public static int GK_PodajMinimalnaLiczbeWystapien() {
			return 1;
		}
		
		public static int GK_MinimalnaLiczbaWystapien {
			get {
				return 1;
			}
		}
		
		public static int GK_PodajMaksymalnaLiczbeWystapien() {
			return 1;
		}
		
		public static int GK_MaksymalnaLiczbaWystapien {
			get {
				return 1;
			}
		}
		
		public int GK_PodajLiczbeWystapien() {
			return DomChildCount(NodeType.Element, "", "GK");
		}
		
		public int GK_LiczbaWystapien {
			get {
				return DomChildCount(NodeType.Element, "", "GK");
			}
		}
		
		public bool GK_CzyIstnieje() {
			return HasDomChild(NodeType.Element, "", "GK");
		}
		
		public XmlGK GK_StworzNowyObiekt() {
			return new XmlGK();
		}
		
		public XmlGK GK_Podaj(int indeks) {
			return new XmlGK(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "GK", indeks)));
		}
		
		public XmlNode GK_PodajPierwszyWezel()
		{
		    return GetDomFirstChild(NodeType.Element, "", "GK");
		}
		
		public XmlNode GK_PodajKolejnyWezel(XmlNode wezel)
		{
		    return GetDomNextChild(NodeType.Element, "", "GK", wezel);
		}
		
		public XmlGK GK_Podaj(XmlNode wezel)
		{
		    if (wezel == null)
		    {
		        throw new Model.Common.Altova.XmlException("Out of range");
		    }				
		    return new XmlGK(wezel.InnerText);
		}
		
		public XmlGK GK_Podaj() {
			return GK_Podaj(0);
		}
		
		public XmlGK GK {
			get {
				return GK_Podaj(0);
			}
		}
		
		public void GK_Usun(int indeks) {
			RemoveDomChildAt(NodeType.Element, "", "GK", indeks);
		}
		
		
		/// <summary>
		/// Identical to GK_Usun(0), which is the only valid position when GK is present once.
		/// </summary>
		public void GK_Usun() {
			GK_Usun(0);
		}
		
		public void GK_Dodaj(XmlGK nowaWartosc) {
			if (!nowaWartosc.IsNull()) {
				AppendDomChild(NodeType.Element, "", "GK", nowaWartosc.ToString());
			}
		}
		
		public void GK_Wstaw(XmlGK nowaWartosc, int indeks) {
			if (!nowaWartosc.IsNull()) {
				InsertDomChildAt(NodeType.Element, "", "GK", indeks, nowaWartosc.ToString());
			}
		}
		
		/// <summary>
		/// GK_Zamien rewrites an occurrence that already exists. To give GK to an element that has
		/// none, use GK_Dodaj.
		/// </summary>
		public void GK_Zamien(XmlGK nowaWartosc, int indeks) {
			ReplaceDomChildAt(NodeType.Element, "", "GK", indeks, nowaWartosc.ToString());
		}
		
		public GKCollection GK_Kolekcja {
			get {
				return _GK_Kolekcja;
			}
		}
		/// <summary>
		/// GT is required exactly once and holds XmlGT values.
		/// </summary>
		public static int GT_PodajMinimalnaLiczbeWystapien() {
			return 1;
		}
		
		public static int GT_MinimalnaLiczbaWystapien {
			get {
				return 1;
			}
		}
		
		public static int GT_PodajMaksymalnaLiczbeWystapien() {
			return 1;
		}
		
		public static int GT_MaksymalnaLiczbaWystapien {
			get {
				return 1;
			}
		}
		
		public int GT_PodajLiczbeWystapien() {
			return DomChildCount(NodeType.Element, "", "GT");
		}
		
		public int GT_LiczbaWystapien {
			get {
				return DomChildCount(NodeType.Element, "", "GT");
			}
		}
		
		public bool GT_CzyIstnieje() {
			return HasDomChild(NodeType.Element, "", "GT");
		}
		
		public XmlGT GT_StworzNowyObiekt() {
			return new XmlGT();
		}
		
		/// <summary>
		/// The result is a new XmlGT on each call, built from the current value of the indeks-th GT
		/// element.
		/// </summary>
		public XmlGT GT_Podaj(int indeks) {
			return new XmlGT(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "GT", indeks)));
		}
		
		public XmlNode GT_PodajPierwszyWezel()
		{
		    return GetDomFirstChild(NodeType.Element, "", "GT");
		}
		
		public XmlNode GT_PodajKolejnyWezel(XmlNode wezel)
		{
		    return GetDomNextChild(NodeType.Element, "", "GT", wezel);
		}
		
		public XmlGT GT_Podaj(XmlNode wezel)
		{
		    if (wezel == null)
		    {
		        throw new Model.Common.Altova.XmlException("Out of range");
		    }				
		    return new XmlGT(wezel.InnerText);
		}
		
		public XmlGT GT_Podaj() {
			return GT_Podaj(0);
		}
		
		public XmlGT GT {
			get {
				return GT_Podaj(0);
			}
		}
		
		public void GT_Usun(int indeks) {
			RemoveDomChildAt(NodeType.Element, "", "GT", indeks);
		}
		
		
		public void GT_Usun() {
			GT_Usun(0);
		}
		
		/// <summary>
		/// Skips an XmlGT whose IsNull() is true; otherwise the element is appended after any GT
		/// already present.
		/// </summary>
		public void GT_Dodaj(XmlGT nowaWartosc) {
			if (!nowaWartosc.IsNull()) {
				AppendDomChild(NodeType.Element, "", "GT", nowaWartosc.ToString());
			}
		}
		
		public void GT_Wstaw(XmlGT nowaWartosc, int indeks) {
			if (!nowaWartosc.IsNull()) {
				InsertDomChildAt(NodeType.Element, "", "GT", indeks, nowaWartosc.ToString());
			}
		}
		
		public void GT_Zamien(XmlGT nowaWartosc, int indeks) {
			ReplaceDomChildAt(NodeType.Element, "", "GT", indeks, nowaWartosc.ToString());
		}
		
		public GTCollection GT_Kolekcja {
			get {
				return _GT_Kolekcja;
			}
		}
		
		/// <summary>
		/// PT is the last of the five required children and holds XmlPT values; the optional
		/// KodMSWiA and ID follow it.
		/// </summary>
		public static int PT_PodajMinimalnaLiczbeWystapien() {
			return 1;
		}
		
		public static int PT_MinimalnaLiczbaWystapien {
			get {
				return 1;
			}
		}
		
		public static int PT_PodajMaksymalnaLiczbeWystapien() {
			return 1;
		}
		
		public static int PT_MaksymalnaLiczbaWystapien {
			get {
				return 1;
			}
		}
		
		public int PT_PodajLiczbeWystapien() {
			return DomChildCount(NodeType.Element, "", "PT");
		}
		
		public int PT_LiczbaWystapien {
			get {
				return DomChildCount(NodeType.Element, "", "PT");
			}
		}
		
		public bool PT_CzyIstnieje() {
			return HasDomChild(NodeType.Element, "", "PT");
		}
		
		public XmlPT PT_StworzNowyObiekt() {
			return new XmlPT();
		}
		
		public XmlPT PT_Podaj(int indeks) {
			return new XmlPT(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "PT", indeks)));
		}
		
		public XmlNode PT_PodajPierwszyWezel()
		{
		    return GetDomFirstChild(NodeType.Element, "", "PT");
		}
		
		public XmlNode PT_PodajKolejnyWezel(XmlNode wezel)
		{
		    return GetDomNextChild(NodeType.Element, "", "PT", wezel);
		}
		
		/// <summary>
		/// Used with PT_PodajPierwszyWezel and PT_PodajKolejnyWezel; the null that ends that walk
		/// must not be passed here, or XmlException is raised.
		/// </summary>
		public XmlPT PT_Podaj(XmlNode wezel)
		{
		    if (wezel == null)
		    {
		        throw new Model.Common.Altova.XmlException("Out of range");
		    }				
		    return new XmlPT(wezel.InnerText);
		}
		
		public XmlPT PT_Podaj() {
			return PT_Podaj(0);
		}
		
		public XmlPT PT {
			get {
				return PT_Podaj(0);
			}
		}
		
		/// <summary>
		/// With PT at its maximum of 1, index 0 is the only position that refers to an existing
		/// element.
		/// </summary>
		public void PT_Usun(int indeks) {
			RemoveDomChildAt(NodeType.Element, "", "PT", indeks);
		}
		
		
		public void PT_Usun() {
			PT_Usun(0);
		}
		
		public void PT_Dodaj(XmlPT nowaWartosc) {
			if (!nowaWartosc.IsNull()) {
				AppendDomChild(NodeType.Element, "", "PT", nowaWartosc.ToString());
			}
		}
		
		public void PT_Wstaw(XmlPT nowaWartosc, int indeks) {
			if (!nowaWartosc.IsNull()) {
				InsertDomChildAt(NodeType.Element, "", "PT", indeks, nowaWartosc.ToString());
			}
		}
		
		public void PT_Zamien(XmlPT nowaWartosc, int indeks) {
			ReplaceDomChildAt(NodeType.Element, "", "PT", indeks, nowaWartosc.ToString());
		}
		
		public PTCollection PT_Kolekcja {
			get {
				return _PT_Kolekcja;
			}
		}
		
		/// <summary>
		/// KodMSWiA returns to 0 to 1 occurrences and uses XmlKodMSWiA values, built from text in
		/// the same way as XmlWK and the others.
		/// </summary>
		public static int KodMSWiA_PodajMinimalnaLiczbeWystapien() {
			return 0;
		}
		
		public static int KodMSWiA_MinimalnaLiczbaWystapien {
			get {
				return 0;
			}
		}
		
		public static int KodMSWiA_PodajMaksymalnaLiczbeWystapien() {
			return 1;
		}
		
		public static int KodMSWiA_MaksymalnaLiczbaWystapien {
			get {
				return 1;
			}
		}
		
		public int KodMSWiA_PodajLiczbeWystapien() {
			return DomChildCount(NodeType.Element, "", "KodMSWiA");
		}
		
		public int KodMSWiA_LiczbaWystapien {
			get {
				return DomChildCount(NodeType.Element, "", "KodMSWiA");
			}
		}
		
		/// <summary>
		/// Check presence before calling KodMSWiA_Podaj() or reading the KodMSWiA property, because
		/// this element is optional.
		/// </summary>
		public bool KodMSWiA_CzyIstnieje() {
			return HasDomChild(NodeType.Element, "", "KodMSWiA");
		}
		
		public XmlKodMSWiA KodMSWiA_StworzNowyObiekt() {
			return new XmlKodMSWiA();
		}
		
		public XmlKodMSWiA KodMSWiA_Podaj(int indeks) {
			return new XmlKodMSWiA(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "KodMSWiA", indeks)));
		}
		
		public XmlNode KodMSWiA_PodajPierwszyWezel()
		{
		    return GetDomFirstChild(NodeType.Element, "", "KodMSWiA");
		}
		
		public XmlNode KodMSWiA_PodajKolejnyWezel(XmlNode wezel)
		{
		    return GetDomNextChild(NodeType.Element, "", "KodMSWiA", wezel);
		}
		
		public XmlKodMSWiA KodMSWiA_Podaj(XmlNode wezel)
		{
		    if (wezel == null)
		    {
		        throw new Model.Common.Altova.XmlException("Out of range");
		    }				
		    return new XmlKodMSWiA(wezel.InnerText);
		}
		
		public XmlKodMSWiA KodMSWiA_Podaj() {
			return KodMSWiA_Podaj(0);
		}
		
		public XmlKodMSWiA KodMSWiA {
			get {
				return KodMSWiA_Podaj(0);
			}
		}
		
		public void KodMSWiA_Usun(int indeks) {
			RemoveDomChildAt(NodeType.Element, "", "KodMSWiA", indeks);
		}
		
		
		public void KodMSWiA_Usun() {
			KodMSWiA_Usun(0);
		}
		
		/// <summary>
		/// An XmlKodMSWiA whose IsNull() is true is not written.
		/// </summary>
		public void KodMSWiA_Dodaj(XmlKodMSWiA nowaWartosc) {
			if (!nowaWartosc.IsNull()) {
				AppendDomChild(NodeType.Element, "", "KodMSWiA", nowaWartosc.ToString());
			}
		}
		
		public void KodMSWiA_Wstaw(XmlKodMSWiA nowaWartosc, int indeks) {
			if (!nowaWartosc.IsNull()) {
				InsertDomChildAt(NodeType.Element, "", "KodMSWiA", indeks, nowaWartosc.ToString());
			}
		}
		
		public void KodMSWiA_Zamien(XmlKodMSWiA nowaWartosc, int indeks) {
			ReplaceDomChildAt(NodeType.Element, "", "KodMSWiA", indeks, nowaWartosc.ToString());
		}
		
		public KodMSWiACollection KodMSWiA_Kolekcja {
			get {
				return _KodMSWiA_Kolekcja;
			}
		}
		
		/// <summary>
		/// ID is the last child name; it is optional (0 to 1) and holds plain SchemaString text
		/// like Nazwa.
		/// </summary>
		public static int ID_PodajMinimalnaLiczbeWystapien() {
			return 0;
		}
		
		public static int ID_MinimalnaLiczbaWystapien {
			get {
				return 0;
			}
		}
		
		public static int ID_PodajMaksymalnaLiczbeWystapien() {
			return 1;
		}
		
		public static int ID_MaksymalnaLiczbaWystapien {
			get {
				return 1;
			}
		}
		
		public int ID_PodajLiczbeWystapien() {
			return DomChildCount(NodeType.Element, "", "ID");
		}
		
		public int ID_LiczbaWystapien {
			get {
				return DomChildCount(NodeType.Element, "", "ID");
			}
		}
		
		public bool ID_CzyIstnieje() {
			return HasDomChild(NodeType.Element, "", "ID");
		}
		
		public Model.Common.Altova.SchemaString ID_StworzNowyObiekt() {
			return new Model.Common.Altova.SchemaString();
		}
		
		/// <summary>
		/// Reads the indeks-th ID through GetDomNodeValue; the node overload below uses InnerText
		/// instead.
		/// </summary>
		public Model.Common.Altova.SchemaString ID_Podaj(int indeks) {
			return new Model.Common.Altova.SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "ID", indeks)));
		}
		
		public XmlNode ID_PodajPierwszyWezel()
		{
		    return GetDomFirstChild(NodeType.Element, "", "ID");
		}
		
		public XmlNode ID_PodajKolejnyWezel(XmlNode wezel)
		{
		    return GetDomNextChild(NodeType.Element, "", "ID", wezel);
		}
		
		public Model.Common.Altova.SchemaString ID_Podaj(XmlNode wezel)
		{
		    if (wezel == null)
		    {
		        throw new Model.Common.Altova.XmlException("Out of range");
		    }				
		    return new Model.Common.Altova.SchemaString(wezel.InnerText);
		}
		
		public Model.Common.Altova.SchemaString ID_Podaj() {
			return ID_Podaj(0);
		}
		
		public Model.Common.Altova.SchemaString ID {
			get {
				return ID_Podaj(0);
			}
		}
		
		public void ID_Usun(int indeks) {
			RemoveDomChildAt(NodeType.Element, "", "ID", indeks);
		}
		
		
		public void ID_Usun() {
			ID_Usun(0);
		}
		
		public void ID_Dodaj(Model.Common.Altova.SchemaString nowaWartosc) {
			if (!nowaWartosc.IsNull()) {
				AppendDomChild(NodeType.Element, "", "ID", nowaWartosc.ToString());
			}
		}
		
		public void ID_Wstaw(Model.Common.Altova.SchemaString nowaWartosc, int indeks) {
			if (!nowaWartosc.IsNull()) {
				InsertDomChildAt(NodeType.Element, "", "ID", indeks, nowaWartosc.ToString());
			}
		}
		
		/// <summary>
		/// Writes the value's text at position indeks with no IsNull() test.
		/// </summary>
		public void ID_Zamien(Model.Common.Altova.SchemaString nowaWartosc, int indeks) {
			ReplaceDomChildAt(NodeType.Element, "", "ID", indeks, nowaWartosc.ToString());
		}
		
		public IDCollection ID_Kolekcja {
			get {
				return _ID_Kolekcja;
			}
		}
		/// <summary>
		/// Gives each of the eleven collections a reference back to this instance. Without it, a
		/// collection would hand its enumerator a null owner, and the enumerator's first MoveNext
		/// would throw a NullReferenceException. Every constructor calls this method for that
		/// reason.
		/// </summary>
		private void UstawWlascicielaKolekcji() {
			_Nazwa_Kolekcja.Wlasciciel = this;
			_Typ_Kolekcja.Wlasciciel = this;
			_Symbol_Kolekcja.Wlasciciel = this;
			_Regon_Kolekcja.Wlasciciel = this;
			_WK_Kolekcja.Wlasciciel = this;
			_PK_Kolekcja.Wlasciciel = this;
			_GK_Kolekcja.Wlasciciel = this;
			_GT_Kolekcja.Wlasciciel = this;
			_PT_Kolekcja.Wlasciciel = this;
			_KodMSWiA_Kolekcja.Wlasciciel = this;
			_ID_Kolekcja.Wlasciciel = this;
		}
		/// <summary>
		/// A thin enumerable view of the Nazwa children. It stores only the owner and builds a new
		/// NazwaEnumerator on each request, so two loops over it run independently.
		/// </summary>
		public class NazwaCollection : System.Collections.IEnumerable {
		
			private Xmlt_Jednostka _wlasciciel;
		
			/// <summary>
			/// Write-only; the owner sets it during construction. Assigning another instance makes
			/// later enumerators read that instance's Nazwa children instead.
			/// </summary>
			public Xmlt_Jednostka Wlasciciel{
				set {
					_wlasciciel = value;
				}
			}
		
			public NazwaEnumerator PodajEnumerator()
			{
			    return new NazwaEnumerator(_wlasciciel);
			}
		
			/// <summary>
			/// This is the non-generic IEnumerable method, so foreach yields object items that must
			/// be cast to SchemaString. PodajEnumerator gives typed access through Aktualny
			/// instead.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator() {
				return PodajEnumerator();
			}

		}
		
		/// <summary>
		/// A cursor over the Nazwa children by position. It reads through the owner on every step
		/// and never takes a snapshot.
		/// </summary>
		public class NazwaEnumerator : System.Collections.IEnumerator {
		
			private int _indeks;
			private readonly Xmlt_Jednostka _wlasciciel;
		
			public NazwaEnumerator(Xmlt_Jednostka wlasciciel)
			{
				_wlasciciel = wlasciciel;
				// -1 means the cursor is before the first element, so Current has meaning only
				// after MoveNext has returned true.
				_indeks = -1;
			}
		
			/// <summary>
			/// Rewinds the cursor to before the first element. This is the only way to reuse an
			/// enumerator once a loop has finished.
			/// </summary>
			public void Reset()
			{
				_indeks = -1;
			}
			
			/// <summary>
			/// Advances first, then compares with the live count. With two Nazwa children the
			/// checks are 0 &lt; 2 true, 1 &lt; 2 true, then 2 &lt; 2 false; with none, the first
			/// call returns false. Because the count is reread each time, children added or removed
			/// during a loop change how far it runs.
			/// </summary>
			public bool MoveNext()
			{
			    _indeks++;
			    return _indeks < _wlasciciel.Nazwa_LiczbaWystapien;
			}
		
			/// <summary>
			/// Fetches the value at the cursor through Nazwa_Podaj(int), so a new SchemaString is
			/// built each time this is read.
			/// </summary>
			public Model.Common.Altova.SchemaString Aktualny
			{ 
				get { return _wlasciciel.Nazwa_Podaj(_indeks);}
			}
		
			/// <summary>
			/// The untyped form of Aktualny that IEnumerator requires.
			/// </summary>
			public object Current 
			{ 
				get{return Aktualny;} 
			}
		}
		/// <summary>
		/// Same structure as NazwaCollection, for Typ; items come out as XmlTyp.
		/// </summary>
		public class TypCollection : System.Collections.IEnumerable {
		
			private Xmlt_Jednostka _wlasciciel;
		
			public Xmlt_Jednostka Wlasciciel{
				set {
					_wlasciciel = value;
				}
			}
		
			public TypEnumerator PodajEnumerator()
			{
			    return new TypEnumerator(_wlasciciel);
			}
		
			public System.Collections.IEnumerator GetEnumerator() {
				return PodajEnumerator();
			}

		}
		
		/// <summary>
		/// An index cursor over the Typ children, with the same -1 start and live count check as
		/// NazwaEnumerator.
		/// </summary>
		public class TypEnumerator : System.Collections.IEnumerator {
		
			private int _indeks;
			private readonly Xmlt_Jednostka _wlasciciel;
		
			public TypEnumerator(Xmlt_Jednostka wlasciciel)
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
			    return _indeks < _wlasciciel.Typ_LiczbaWystapien;
			}
		
			public XmlTyp Aktualny
			{ 
				get { return _wlasciciel.Typ_Podaj(_indeks);}
			}
		
			public object Current 
			{ 
				get{return Aktualny;} 
			}
		}
		/// <summary>
		/// Enumerable view of the Symbol children; each request gets a new SymbolEnumerator bound
		/// to the owner.
		/// </summary>
		public class SymbolCollection : System.Collections.IEnumerable {
		
			private Xmlt_Jednostka _wlasciciel;
		
			public Xmlt_Jednostka Wlasciciel{
				set {
					_wlasciciel = value;
				}
			}
		
			public SymbolEnumerator PodajEnumerator()
			{
			    return new SymbolEnumerator(_wlasciciel);
			}
		
			public System.Collections.IEnumerator GetEnumerator() {
				return PodajEnumerator();
			}

		}
		
		/// <summary>
		/// Walks Symbol by position through Symbol_LiczbaWystapien and Symbol_Podaj(int).
		/// </summary>
		public class SymbolEnumerator : System.Collections.IEnumerator {
		
			private int _indeks;
			private readonly Xmlt_Jednostka _wlasciciel;
		
			public SymbolEnumerator(Xmlt_Jednostka wlasciciel)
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
		
			public Model.Common.Altova.SchemaString Aktualny
			{ 
				get { return _wlasciciel.Symbol_Podaj(_indeks);}
			}
		
			public object Current 
			{ 
				get{return Aktualny;} 
			}
		}
		/// <summary>
		/// Enumerable view of the Regon children, yielding SchemaString values.
		/// </summary>
		public class RegonCollection : System.Collections.IEnumerable {
		
			private Xmlt_Jednostka _wlasciciel;
		
			public Xmlt_Jednostka Wlasciciel{
				set {
					_wlasciciel = value;
				}
			}
		
			public RegonEnumerator PodajEnumerator()
			{
			    return new RegonEnumerator(_wlasciciel);
			}
		
			public System.Collections.IEnumerator GetEnumerator() {
				return PodajEnumerator();
			}

		}
		
		/// <summary>
		/// Cursor over Regon; a document with no Regon ends on the first MoveNext.
		/// </summary>
		public class RegonEnumerator : System.Collections.IEnumerator {
		
			private int _indeks;
			private readonly Xmlt_Jednostka _wlasciciel;
		
			public RegonEnumerator(Xmlt_Jednostka wlasciciel)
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
			    return _indeks < _wlasciciel.Regon_LiczbaWystapien;
			}
		
			public Model.Common.Altova.SchemaString Aktualny
			{ 
				get { return _wlasciciel.Regon_Podaj(_indeks);}
			}
		
			public object Current 
			{ 
				get{return Aktualny;} 
			}
		}
		/// <summary>
		/// For WK, a complete element yields exactly one item: MoveNext returns true at index 0 and
		/// false at 1.
		/// </summary>
		public class WKCollection : System.Collections.IEnumerable {
		
			private Xmlt_Jednostka _wlasciciel;
		
			public Xmlt_Jednostka Wlasciciel{
				set {
					_wlasciciel = value;
				}
			}
		
			public WKEnumerator PodajEnumerator()
			{
			    return new WKEnumerator(_wlasciciel);
			}
		
			public System.Collections.IEnumerator GetEnumerator() {
				return PodajEnumerator();
			}

		}
		
		/// <summary>
		/// Reads the XmlWK at the cursor through WK_Podaj(int) each time Aktualny or Current is
		/// read.
		/// </summary>
		public class WKEnumerator : System.Collections.IEnumerator {
		
			private int _indeks;
			private readonly Xmlt_Jednostka _wlasciciel;
		
			public WKEnumerator(Xmlt_Jednostka wlasciciel)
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
			    return _indeks < _wlasciciel.WK_LiczbaWystapien;
			}
		
			public XmlWK Aktualny
			{ 
				get { return _wlasciciel.WK_Podaj(_indeks);}
			}
		
			public object Current 
			{ 
				get{return Aktualny;} 
			}
		}
		/// <summary>
		/// Enumerable view of PK; like WK, a complete element gives one pass through the loop.
		/// </summary>
		public class PKCollection : System.Collections.IEnumerable {
		
			private Xmlt_Jednostka _wlasciciel;
		
			public Xmlt_Jednostka Wlasciciel{
				set {
					_wlasciciel = value;
				}
			}
		
			public PKEnumerator PodajEnumerator()
			{
			    return new PKEnumerator(_wlasciciel);
			}
		
			public System.Collections.IEnumerator GetEnumerator() {
				return PodajEnumerator();
			}

		}
		
		/// <summary>
		/// Cursor over PK, bounded by the live PK_LiczbaWystapien.
		/// </summary>
		public class PKEnumerator : System.Collections.IEnumerator {
		
			private int _indeks;
			private readonly Xmlt_Jednostka _wlasciciel;
		
			public PKEnumerator(Xmlt_Jednostka wlasciciel)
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
			    return _indeks < _wlasciciel.PK_LiczbaWystapien;
			}
		
			public XmlPK Aktualny
			{ 
				get { return _wlasciciel.PK_Podaj(_indeks);}
			}
		
			public object Current 
			{ 
				get{return Aktualny;} 
			}
		}
		/// <summary>
		/// Enumerable view of GK, producing XmlGK items.
		/// </summary>
		public class GKCollection : System.Collections.IEnumerable {
		
			private Xmlt_Jednostka _wlasciciel;
		
			public Xmlt_Jednostka Wlasciciel{
				set {
					_wlasciciel = value;
				}
			}
		
			public GKEnumerator PodajEnumerator()
			{
			    return new GKEnumerator(_wlasciciel);
			}
		
			public System.Collections.IEnumerator GetEnumerator() {
				return PodajEnumerator();
			}

		}
		
		/// <summary>
		/// Cursor over GK; removing the GK inside a loop lowers the count, and the next MoveNext
		/// returns false.
		/// </summary>
		public class GKEnumerator : System.Collections.IEnumerator {
		
			private int _indeks;
			private readonly Xmlt_Jednostka _wlasciciel;
		
			public GKEnumerator(Xmlt_Jednostka wlasciciel)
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
			    return _indeks < _wlasciciel.GK_LiczbaWystapien;
			}
		
			public XmlGK Aktualny
			{ 
				get { return _wlasciciel.GK_Podaj(_indeks);}
			}
		
			public object Current 
			{ 
				get{return Aktualny;} 
			}
		}
		/// <summary>
		/// Enumerable view of GT, producing XmlGT items.
		/// </summary>
		public class GTCollection : System.Collections.IEnumerable {
		
			private Xmlt_Jednostka _wlasciciel;
		
			public Xmlt_Jednostka Wlasciciel{
				set {
					_wlasciciel = value;
				}
			}
		
			public GTEnumerator PodajEnumerator()
			{
			    return new GTEnumerator(_wlasciciel);
			}
		
			public System.Collections.IEnumerator GetEnumerator() {
				return PodajEnumerator();
			}

		}
		
		/// <summary>
		/// Cursor over GT with the same advance-then-compare step as the other enumerators.
		/// </summary>
		public class GTEnumerator : System.Collections.IEnumerator {
		
			private int _indeks;
			private readonly Xmlt_Jednostka _wlasciciel;
		
			public GTEnumerator(Xmlt_Jednostka wlasciciel)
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
			    return _indeks < _wlasciciel.GT_LiczbaWystapien;
			}
		
			public XmlGT Aktualny
			{ 
				get { return _wlasciciel.GT_Podaj(_indeks);}
			}
		
			public object Current 
			{ 
				get{return Aktualny;} 
			}
		}
		/// <summary>
		/// Enumerable view of PT, producing XmlPT items.
		/// </summary>
		public class PTCollection : System.Collections.IEnumerable {
		
			private Xmlt_Jednostka _wlasciciel;
		
			public Xmlt_Jednostka Wlasciciel{
				set {
					_wlasciciel = value;
				}
			}
		
			public PTEnumerator PodajEnumerator()
			{
			    return new PTEnumerator(_wlasciciel);
			}
		
			public System.Collections.IEnumerator GetEnumerator() {
				return PodajEnumerator();
			}

		}
		
		/// <summary>
		/// Cursor over PT, reading values through PT_Podaj(int).
		/// </summary>
		public class PTEnumerator : System.Collections.IEnumerator {
		
			private int _indeks;
			private readonly Xmlt_Jednostka _wlasciciel;
		
			public PTEnumerator(Xmlt_Jednostka wlasciciel)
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
			    return _indeks < _wlasciciel.PT_LiczbaWystapien;
			}
		
			public XmlPT Aktualny
			{ 
				get { return _wlasciciel.PT_Podaj(_indeks);}
			}
		
			public object Current 
			{ 
				get{return Aktualny;} 
			}
		}
		/// <summary>
		/// Enumerable view of the optional KodMSWiA, so a loop over it may run zero times.
		/// </summary>
		public class KodMSWiACollection : System.Collections.IEnumerable {
		
			private Xmlt_Jednostka _wlasciciel;
		
			public Xmlt_Jednostka Wlasciciel{
				set {
					_wlasciciel = value;
				}
			}
		
			public KodMSWiAEnumerator PodajEnumerator()
			{
			    return new KodMSWiAEnumerator(_wlasciciel);
			}
		
			public System.Collections.IEnumerator GetEnumerator() {
				return PodajEnumerator();
			}

		}
		
		/// <summary>
		/// Cursor over KodMSWiA, producing XmlKodMSWiA values.
		/// </summary>
		public class KodMSWiAEnumerator : System.Collections.IEnumerator {
		
			private int _indeks;
			private readonly Xmlt_Jednostka _wlasciciel;
		
			public KodMSWiAEnumerator(Xmlt_Jednostka wlasciciel)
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
			    return _indeks < _wlasciciel.KodMSWiA_LiczbaWystapien;
			}
		
			public XmlKodMSWiA Aktualny
			{ 
				get { return _wlasciciel.KodMSWiA_Podaj(_indeks);}
			}
		
			public object Current 
			{ 
				get{return Aktualny;} 
			}
		}
		/// <summary>
		/// Enumerable view of the optional ID children, producing SchemaString items.
		/// </summary>
		public class IDCollection : System.Collections.IEnumerable {
		
			private Xmlt_Jednostka _wlasciciel;
		
			public Xmlt_Jednostka Wlasciciel{
				set {
					_wlasciciel = value;
				}
			}
		
			public IDEnumerator PodajEnumerator()
			{
			    return new IDEnumerator(_wlasciciel);
			}
		
			public System.Collections.IEnumerator GetEnumerator() {
				return PodajEnumerator();
			}

		}
		
		/// <summary>
		/// Cursor over ID, the last of the eleven enumerators.
		/// </summary>
		public class IDEnumerator : System.Collections.IEnumerator {
		
			private int _indeks;
			private readonly Xmlt_Jednostka _wlasciciel;
		
			public IDEnumerator(Xmlt_Jednostka wlasciciel)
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
			    // The loop stops once the cursor reaches ID_LiczbaWystapien. Further MoveNext
			    // calls keep incrementing _indeks and keep returning false until Reset sets it
			    // back to -1.
			    return _indeks < _wlasciciel.ID_LiczbaWystapien;
			}
		
			public Model.Common.Altova.SchemaString Aktualny
			{ 
				get { return _wlasciciel.ID_Podaj(_indeks);}
			}
		
			public object Current 
			{ 
				get{return Aktualny;} 
			}
		}
	}
}
