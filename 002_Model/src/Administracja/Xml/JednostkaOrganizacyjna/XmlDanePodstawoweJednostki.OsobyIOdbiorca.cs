/*
 * Gives typed read and write access to a fixed set of child elements of the XML node that
 * XmlDanePodstawoweJednostki wraps, with one group of members per element name, all built on DOM
 * helpers inherited from Node. Writes take a SchemaString, SchemaInt or XmlIdentyfikator, turn it
 * to text with ToString and store that text as a child element's content. Reads pull the text back
 * out and wrap it in a new value object. Elements are found either by position among same-named
 * siblings or by walking XmlNode references from a first-node call through repeated next-node
 * calls. The only state touched is the XML tree and the collection fields returned by the
 * _Kolekcja properties.
 */
namespace Model.Administracja.Xml.JednostkaOrganizacyjna {
    using System.Xml;
    using System.Xml.XPath;
    using System.Xml.Schema;
    using Model.Common.Altova;
    using XmlException = Model.Common.Altova.XmlException;
    
    public partial class XmlDanePodstawoweJednostki : Node {
    	/// <summary>
    	/// Starts a node walk over PrzewodniczacyRady children. Pass the returned node to
    	/// PrzewodniczacyRady_PodajKolejnyWezel to advance, and to
    	/// PrzewodniczacyRady_Podaj(XmlNode) to read it.
    	/// </summary>
    	public XmlNode PrzewodniczacyRady_PodajPierwszyWezel() { 
    		return GetDomFirstChild(NodeType.Element, "", "PrzewodniczacyRady");
    	}
    		
    	/// <summary>
    	/// Advances from wezel to the next PrzewodniczacyRady. wezel must come from this walk: the
    	/// call order is the first-node call, then next-node calls, each fed the previous result.
    	/// </summary>
    	public XmlNode PrzewodniczacyRady_PodajKolejnyWezel(XmlNode wezel) { 
    		return GetDomNextChild(NodeType.Element, "", "PrzewodniczacyRady", wezel);
    	}
    		
    	/// <summary>
    	/// Reads the node's InnerText rather than going through GetDomNodeValue as the index-based
    	/// getters do. A null node is rejected with XmlException "Out of range" before any access,
    	/// so a walk must test each node before reading it.
    	/// </summary>
    	public SchemaString PrzewodniczacyRady_Podaj(XmlNode wezel) {
    		if (wezel == null)
    			throw new XmlException("Out of range");
    		return new SchemaString(wezel.InnerText);
    	}
    
    	/// <summary>
    	/// Shorthand for the first PrzewodniczacyRady, reached through the index-taking overload at
    	/// position 0.
    	/// </summary>
    	public SchemaString PrzewodniczacyRady_Podaj() {
    		return PrzewodniczacyRady_Podaj(0);
    	}
    
    	/// <summary>
    	/// Property form of the parameterless getter. It returns a new SchemaString on each read
    	/// rather than a stored one.
    	/// </summary>
    	public SchemaString PrzewodniczacyRady { 
    		get { 
    		 	return PrzewodniczacyRady_Podaj(0);
    		}
    	}
    
    	/// <summary>
    	/// Removes by position. The element name passed with indeks is what ties that position to
    	/// PrzewodniczacyRady elements.
    	/// </summary>
    	public void PrzewodniczacyRady_Usun(int indeks) {
    		RemoveDomChildAt(NodeType.Element, "", "PrzewodniczacyRady", indeks);
    	}
    
    	/// <summary>
    	/// Removes position 0, the same entry that the parameterless getter and the property read.
    	/// </summary>
    	public void PrzewodniczacyRady_Usun() {
    		PrzewodniczacyRady_Usun(0);
    	}
    
    	/// <summary>
    	/// A value whose IsNull() is true is skipped without an exception, so the tree stays
    	/// unchanged. Otherwise its ToString text is appended as a new PrzewodniczacyRady element.
    	/// </summary>
    	public void PrzewodniczacyRady_Dodaj(SchemaString nowaWartosc) {
    		if (!nowaWartosc.IsNull())
    			AppendDomChild(NodeType.Element, "", "PrzewodniczacyRady", nowaWartosc.ToString());
    	}
    		
    	/// <summary>
    	/// Applies the same IsNull filter as PrzewodniczacyRady_Dodaj, so a null-state value
    	/// inserts nothing at indeks.
    	/// </summary>
    	public void PrzewodniczacyRady_Wstaw(SchemaString nowaWartosc, int indeks) {
    		if (!nowaWartosc.IsNull())
    			InsertDomChildAt(NodeType.Element, "", "PrzewodniczacyRady", indeks, nowaWartosc.ToString());
    	}
    
    	/// <summary>
    	/// Unlike Dodaj and Wstaw, this has no IsNull filter. Whatever nowaWartosc.ToString()
    	/// returns is written at indeks, whatever state the value is in.
    	/// </summary>
    	public void PrzewodniczacyRady_Zamien(SchemaString nowaWartosc, int indeks) {
    		ReplaceDomChildAt(NodeType.Element, "", "PrzewodniczacyRady", indeks, nowaWartosc.ToString());
    	}
    
    	/// <summary>
    	/// Returns the _PrzewodniczacyRady_Kolekcja field as it stands. The getter builds nothing
    	/// and reads no XML.
    	/// </summary>
    	public PrzewodniczacyRadyCollection PrzewodniczacyRady_Kolekcja {
    		get {
    			return _PrzewodniczacyRady_Kolekcja; 
    		}
    	}
    
    	/// <summary>
    	/// The occurrence bounds are the constants 0 and 1 and never look at the document.
    	/// PrzewodniczacyZarzadu_Dodaj and PrzewodniczacyZarzadu_Wstaw do not consult them, so the
    	/// bounds describe the expected shape but do not enforce it.
    	/// </summary>
    	public static int PrzewodniczacyZarzadu_PodajMinimalnaLiczbeWystapien() {
    		return 0;
    	}
    	
    	/// <summary>
    	/// Property twin of the method above; both return 0.
    	/// </summary>
    	public static int PrzewodniczacyZarzadu_MinimalnaLiczbaWystapien {
    		get {
    			return 0;
    		}
    	}
    	
    	/// <summary>
    	/// The maximum of 1 is advisory here. If the limit matters, compare it with
    	/// PrzewodniczacyZarzadu_LiczbaWystapien before appending.
    	/// </summary>
    	public static int PrzewodniczacyZarzadu_PodajMaksymalnaLiczbeWystapien() {
    		return 1;
    	}
    	
    	public static int PrzewodniczacyZarzadu_MaksymalnaLiczbaWystapien {
    		get {
    			return 1;
    		}
    	}
    
    	/// <summary>
    	/// Counts the PrzewodniczacyZarzadu children in the tree on every call, so the result
    	/// follows any adds or removals made since the last call.
    	/// </summary>
    	public int PrzewodniczacyZarzadu_PodajLiczbeWystapien() {
    		return DomChildCount(NodeType.Element, "", "PrzewodniczacyZarzadu");
    	}
    
    	/// <summary>
    	/// Gives the same count as the method form. Each calls DomChildCount itself instead of one
    	/// delegating to the other, so a change to one must be mirrored in the other.
    	/// </summary>
    	public int PrzewodniczacyZarzadu_LiczbaWystapien {
    		get {
    			return DomChildCount(NodeType.Element, "", "PrzewodniczacyZarzadu");
    		}
    	}
    	/// <summary>
    	/// Tests for presence without reading any value. Use it before the position-0 getters when
    	/// the element may be absent.
    	/// </summary>
    	public bool PrzewodniczacyZarzadu_CzyIstnieje() {
    		return HasDomChild(NodeType.Element, "", "PrzewodniczacyZarzadu");
    	}
    
    	/// <summary>
    	/// Returns a new SchemaString that is not attached to the tree. It enters the document only
    	/// through Dodaj, Wstaw or Zamien, and Dodaj and Wstaw skip it if its IsNull() reports
    	/// true.
    	/// </summary>
    	public SchemaString PrzewodniczacyZarzadu_StworzNowyObiekt() {
    		return new SchemaString();
    	}
    
    	/// <summary>
    	/// Finds the child by position with GetDomChildAt, takes its text through GetDomNodeValue
    	/// and wraps it in a new SchemaString. The result is built from that text alone, so the XML
    	/// changes only through the write members.
    	/// </summary>
    	public SchemaString PrzewodniczacyZarzadu_Podaj(int indeks) { 
    		return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "PrzewodniczacyZarzadu", indeks)));
    	}
    		
    	/// <summary>
    	/// Starts a node walk over PrzewodniczacyZarzadu, with the same first-then-next order as
    	/// the PrzewodniczacyRady walk.
    	/// </summary>
    	public XmlNode PrzewodniczacyZarzadu_PodajPierwszyWezel() { 
    		return GetDomFirstChild(NodeType.Element, "", "PrzewodniczacyZarzadu");
    	}
    		
    	public XmlNode PrzewodniczacyZarzadu_PodajKolejnyWezel(XmlNode wezel) { 
    		return GetDomNextChild(NodeType.Element, "", "PrzewodniczacyZarzadu", wezel);
    	}
    		
    	/// <summary>
    	/// Uses the same null guard as the other node readers: a null node raises XmlException "Out
    	/// of range", and the text comes from InnerText.
    	/// </summary>
    	public SchemaString PrzewodniczacyZarzadu_Podaj(XmlNode wezel) {
    		if (wezel == null)
    			throw new XmlException("Out of range");
    		return new SchemaString(wezel.InnerText);
    	}
    
    	/// <summary>
    	/// Both this overload and the property below resolve to PrzewodniczacyZarzadu_Podaj(0).
    	/// </summary>
    	public SchemaString PrzewodniczacyZarzadu_Podaj() {
    		return PrzewodniczacyZarzadu_Podaj(0);
    	}
    
    	public SchemaString PrzewodniczacyZarzadu { 
    		get { 
    		 	return PrzewodniczacyZarzadu_Podaj(0);
    		}
    	}
    
    	/// <summary>
    	/// Given the static maximum of 1, indeks 0 is the usual argument. A larger indeks only
    	/// makes sense if extra elements were added despite that bound.
    	/// </summary>
    	public void PrzewodniczacyZarzadu_Usun(int indeks) {
    		RemoveDomChildAt(NodeType.Element, "", "PrzewodniczacyZarzadu", indeks);
    	}
    
    	public void PrzewodniczacyZarzadu_Usun() {
    		PrzewodniczacyZarzadu_Usun(0);
    	}
    
    	/// <summary>
    	/// Appends without checking the current count against the maximum of 1, and skips values
    	/// whose IsNull() is true.
    	/// </summary>
    	public void PrzewodniczacyZarzadu_Dodaj(SchemaString nowaWartosc) {
    		if (!nowaWartosc.IsNull())
    			AppendDomChild(NodeType.Element, "", "PrzewodniczacyZarzadu", nowaWartosc.ToString());
    	}
    		
    	public void PrzewodniczacyZarzadu_Wstaw(SchemaString nowaWartosc, int indeks) {
    		if (!nowaWartosc.IsNull())
    			InsertDomChildAt(NodeType.Element, "", "PrzewodniczacyZarzadu", indeks, nowaWartosc.ToString());
    	}
    
    	/// <summary>
    	/// Writes the ToString output at indeks with no IsNull check, unlike the two adding members
    	/// above.
    	/// </summary>
    	public void PrzewodniczacyZarzadu_Zamien(SchemaString nowaWartosc, int indeks) {
    		ReplaceDomChildAt(NodeType.Element, "", "PrzewodniczacyZarzadu", indeks, nowaWartosc.ToString());
    	}
    
    	/// <summary>
    	/// Returns the _PrzewodniczacyZarzadu_Kolekcja field unchanged; no XML is accessed.
    	/// </summary>
    	public PrzewodniczacyZarzaduCollection PrzewodniczacyZarzadu_Kolekcja {
    		get {
    			return _PrzewodniczacyZarzadu_Kolekcja; 
    		}
    	}
    
    	/// <summary>
    	/// Skarbnik repeats the PrzewodniczacyZarzadu pattern with a SchemaString value. The bounds
    	/// 0 and 1 are fixed, while the count and existence members read the current tree.
    	/// </summary>
    	public static int Skarbnik_PodajMinimalnaLiczbeWystapien() {
    		return 0;
    	}
    	
    	public static int Skarbnik_MinimalnaLiczbaWystapien {
    		get {
    			return 0;
    		}
    	}
    	
    	public static int Skarbnik_PodajMaksymalnaLiczbeWystapien() {
    		return 1;
    	}
    	
    	public static int Skarbnik_MaksymalnaLiczbaWystapien {
    		get {
    			return 1;
    		}
    	}
    
    	/// <summary>
    	/// This count and Skarbnik_CzyIstnieje both query the tree afresh; neither caches a result
    	/// between calls.
    	/// </summary>
    	public int Skarbnik_PodajLiczbeWystapien() {
    		return DomChildCount(NodeType.Element, "", "Skarbnik");
    	}
    
    	public int Skarbnik_LiczbaWystapien {
    		get {
    			return DomChildCount(NodeType.Element, "", "Skarbnik");
    		}
    	}
    	public bool Skarbnik_CzyIstnieje() {
    		return HasDomChild(NodeType.Element, "", "Skarbnik");
    	}
    
    	public SchemaString Skarbnik_StworzNowyObiekt() {
    		return new SchemaString();
    	}
    
    	/// <summary>
    	/// Index-based read: GetDomChildAt picks the Skarbnik at indeks, and GetDomNodeValue
    	/// supplies the text for the new SchemaString.
    	/// </summary>
    	public SchemaString Skarbnik_Podaj(int indeks) { 
    		return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Skarbnik", indeks)));
    	}
    		
    	public XmlNode Skarbnik_PodajPierwszyWezel() { 
    		return GetDomFirstChild(NodeType.Element, "", "Skarbnik");
    	}
    		
    	/// <summary>
    	/// Feed back the node returned by the previous walk call; a node from a different element
    	/// group does not belong to this walk.
    	/// </summary>
    	public XmlNode Skarbnik_PodajKolejnyWezel(XmlNode wezel) { 
    		return GetDomNextChild(NodeType.Element, "", "Skarbnik", wezel);
    	}
    		
    	/// <summary>
    	/// Rejects a null node with XmlException "Out of range"; otherwise it wraps the node's
    	/// InnerText.
    	/// </summary>
    	public SchemaString Skarbnik_Podaj(XmlNode wezel) {
    		if (wezel == null)
    			throw new XmlException("Out of range");
    		return new SchemaString(wezel.InnerText);
    	}
    
    	public SchemaString Skarbnik_Podaj() {
    		return Skarbnik_Podaj(0);
    	}
    
    	public SchemaString Skarbnik { 
    		get { 
    		 	return Skarbnik_Podaj(0);
    		}
    	}
    
    	/// <summary>
    	/// Deletes the Skarbnik at indeks; Skarbnik_Usun() forwards here with 0.
    	/// </summary>
    	public void Skarbnik_Usun(int indeks) {
    		RemoveDomChildAt(NodeType.Element, "", "Skarbnik", indeks);
    	}
    
    	public void Skarbnik_Usun() {
    		Skarbnik_Usun(0);
    	}
    
    	/// <summary>
    	/// Only a value whose IsNull() is false reaches AppendDomChild.
    	/// </summary>
    	public void Skarbnik_Dodaj(SchemaString nowaWartosc) {
    		if (!nowaWartosc.IsNull())
    			AppendDomChild(NodeType.Element, "", "Skarbnik", nowaWartosc.ToString());
    	}
    		
    	public void Skarbnik_Wstaw(SchemaString nowaWartosc, int indeks) {
    		if (!nowaWartosc.IsNull())
    			InsertDomChildAt(NodeType.Element, "", "Skarbnik", indeks, nowaWartosc.ToString());
    	}
    
    	/// <summary>
    	/// Replaces the text at indeks with no IsNull filter.
    	/// </summary>
    	public void Skarbnik_Zamien(SchemaString nowaWartosc, int indeks) {
    		ReplaceDomChildAt(NodeType.Element, "", "Skarbnik", indeks, nowaWartosc.ToString());
    	}
    
    	/// <summary>
    	/// Returns the _Skarbnik_Kolekcja field without touching the XML.
    	/// </summary>
    	public SkarbnikCollection Skarbnik_Kolekcja {
    		get {
    			return _Skarbnik_Kolekcja; 
    		}
    	}
    
    	/// <summary>
    	/// Kierownik follows the same SchemaString pattern, with a fixed minimum of 0 and maximum
    	/// of 1.
    	/// </summary>
    	public static int Kierownik_PodajMinimalnaLiczbeWystapien() {
    		return 0;
    	}
    	
    	public static int Kierownik_MinimalnaLiczbaWystapien {
    		get {
    			return 0;
    		}
    	}
    	
    	public static int Kierownik_PodajMaksymalnaLiczbeWystapien() {
    		return 1;
    	}
    	
    	public static int Kierownik_MaksymalnaLiczbaWystapien {
    		get {
    			return 1;
    		}
    	}
    
    	/// <summary>
    	/// Counts the Kierownik children in the tree on every call.
    	/// </summary>
    	public int Kierownik_PodajLiczbeWystapien() {
    		return DomChildCount(NodeType.Element, "", "Kierownik");
    	}
    
    	public int Kierownik_LiczbaWystapien {
    		get {
    			return DomChildCount(NodeType.Element, "", "Kierownik");
    		}
    	}
    	public bool Kierownik_CzyIstnieje() {
    		return HasDomChild(NodeType.Element, "", "Kierownik");
    	}
    
    	public SchemaString Kierownik_StworzNowyObiekt() {
    		return new SchemaString();
    	}
    
    	/// <summary>
    	/// Builds a new SchemaString from the text of the Kierownik at indeks; edits to the result
    	/// do not reach the document.
    	/// </summary>
    	public SchemaString Kierownik_Podaj(int indeks) { 
    		return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Kierownik", indeks)));
    	}
    		
    	public XmlNode Kierownik_PodajPierwszyWezel() { 
    		return GetDomFirstChild(NodeType.Element, "", "Kierownik");
    	}
    		
    	public XmlNode Kierownik_PodajKolejnyWezel(XmlNode wezel) { 
    		return GetDomNextChild(NodeType.Element, "", "Kierownik", wezel);
    	}
    		
    	/// <summary>
    	/// The null check runs before InnerText is read, so a finished walk cannot feed a null node
    	/// into this reader without an exception.
    	/// </summary>
    	public SchemaString Kierownik_Podaj(XmlNode wezel) {
    		if (wezel == null)
    			throw new XmlException("Out of range");
    		return new SchemaString(wezel.InnerText);
    	}
    
    	public SchemaString Kierownik_Podaj() {
    		return Kierownik_Podaj(0);
    	}
    
    	public SchemaString Kierownik { 
    		get { 
    		 	return Kierownik_Podaj(0);
    		}
    	}
    
    	/// <summary>
    	/// Positional removal. Kierownik_Usun() and the position-0 getters all refer to the same
    	/// first entry.
    	/// </summary>
    	public void Kierownik_Usun(int indeks) {
    		RemoveDomChildAt(NodeType.Element, "", "Kierownik", indeks);
    	}
    
    	public void Kierownik_Usun() {
    		Kierownik_Usun(0);
    	}
    
    	/// <summary>
    	/// Skipped when IsNull() is true; otherwise appended as a new Kierownik element.
    	/// </summary>
    	public void Kierownik_Dodaj(SchemaString nowaWartosc) {
    		if (!nowaWartosc.IsNull())
    			AppendDomChild(NodeType.Element, "", "Kierownik", nowaWartosc.ToString());
    	}
    		
    	public void Kierownik_Wstaw(SchemaString nowaWartosc, int indeks) {
    		if (!nowaWartosc.IsNull())
    			InsertDomChildAt(NodeType.Element, "", "Kierownik", indeks, nowaWartosc.ToString());
    	}
    
    	/// <summary>
    	/// Writes whatever ToString returns, without the IsNull filter used by Dodaj and Wstaw.
    	/// </summary>
    	public void Kierownik_Zamien(SchemaString nowaWartosc, int indeks) {
    		ReplaceDomChildAt(NodeType.Element, "", "Kierownik", indeks, nowaWartosc.ToString());
    	}
    
    	/// <summary>
    	/// Returns the _Kierownik_Kolekcja field as is.
    	/// </summary>
    	public KierownikCollection Kierownik_Kolekcja {
    		get {
    			return _Kierownik_Kolekcja; 
    		}
    	}
    
    	/// <summary>
    	/// StareID carries a SchemaInt rather than a string; its occurrence bounds are the same
    	/// fixed 0 and 1.
    	/// </summary>
    	public static int StareID_PodajMinimalnaLiczbeWystapien() {
    		return 0;
    	}
    	
    	public static int StareID_MinimalnaLiczbaWystapien {
    		get {
    			return 0;
    		}
    	}
    	
    	public static int StareID_PodajMaksymalnaLiczbeWystapien() {
    		return 1;
    	}
    	
    	public static int StareID_MaksymalnaLiczbaWystapien {
    		get {
    			return 1;
    		}
    	}
    
    	public int StareID_PodajLiczbeWystapien() {
    		return DomChildCount(NodeType.Element, "", "StareID");
    	}
    
    	public int StareID_LiczbaWystapien {
    		get {
    			return DomChildCount(NodeType.Element, "", "StareID");
    		}
    	}
    	public bool StareID_CzyIstnieje() {
    		return HasDomChild(NodeType.Element, "", "StareID");
    	}
    
    	/// <summary>
    	/// Returns a new SchemaInt that is not attached to the tree. It is stored only when passed
    	/// to a write member that accepts it.
    	/// </summary>
    	public SchemaInt StareID_StworzNowyObiekt() {
    		return new SchemaInt();
    	}
    
    	/// <summary>
    	/// The element text is handed to SchemaInt's string constructor, so how non-numeric text is
    	/// handled rests on that constructor, not on this method.
    	/// </summary>
    	public SchemaInt StareID_Podaj(int indeks) { 
    		return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "StareID", indeks)));
    	}
    		
    	public XmlNode StareID_PodajPierwszyWezel() { 
    		return GetDomFirstChild(NodeType.Element, "", "StareID");
    	}
    		
    	public XmlNode StareID_PodajKolejnyWezel(XmlNode wezel) { 
    		return GetDomNextChild(NodeType.Element, "", "StareID", wezel);
    	}
    		
    	/// <summary>
    	/// Parses InnerText into SchemaInt after the same null guard as the other node readers.
    	/// </summary>
    	public SchemaInt StareID_Podaj(XmlNode wezel) {
    		if (wezel == null)
    			throw new XmlException("Out of range");
    		return new SchemaInt(wezel.InnerText);
    	}
    
    	public SchemaInt StareID_Podaj() {
    		return StareID_Podaj(0);
    	}
    
    	/// <summary>
    	/// Like the other properties, this resolves to StareID_Podaj(0) on every access.
    	/// </summary>
    	public SchemaInt StareID { 
    		get { 
    		 	return StareID_Podaj(0);
    		}
    	}
    
    	public void StareID_Usun(int indeks) {
    		RemoveDomChildAt(NodeType.Element, "", "StareID", indeks);
    	}
    
    	public void StareID_Usun() {
    		StareID_Usun(0);
    	}
    
    	/// <summary>
    	/// The integer reaches the XML as its ToString text, and is skipped when IsNull() is true.
    	/// </summary>
    	public void StareID_Dodaj(SchemaInt nowaWartosc) {
    		if (!nowaWartosc.IsNull())
    			AppendDomChild(NodeType.Element, "", "StareID", nowaWartosc.ToString());
    	}
    		
    	public void StareID_Wstaw(SchemaInt nowaWartosc, int indeks) {
    		if (!nowaWartosc.IsNull())
    			InsertDomChildAt(NodeType.Element, "", "StareID", indeks, nowaWartosc.ToString());
    	}
    
    	/// <summary>
    	/// Stores nowaWartosc.ToString() at indeks with no IsNull filter.
    	/// </summary>
    	public void StareID_Zamien(SchemaInt nowaWartosc, int indeks) {
    		ReplaceDomChildAt(NodeType.Element, "", "StareID", indeks, nowaWartosc.ToString());
    	}
    
    	/// <summary>
    	/// Returns the _StareID_Kolekcja field unchanged.
    	/// </summary>
    	public StareIDCollection StareID_Kolekcja {
    		get {
    			return _StareID_Kolekcja; 
    		}
    	}
    
    	/// <summary>
    	/// PoprzedniaWersjaID holds an XmlIdentyfikator value, with the same fixed bounds of 0 and
    	/// 1.
    	/// </summary>
    	public static int PoprzedniaWersjaID_PodajMinimalnaLiczbeWystapien() {
    		return 0;
    	}
    	
    	public static int PoprzedniaWersjaID_MinimalnaLiczbaWystapien {
    		get {
    			return 0;
    		}
    	}
    	
    	public static int PoprzedniaWersjaID_PodajMaksymalnaLiczbeWystapien() {
    		return 1;
    	}
    	
    	public static int PoprzedniaWersjaID_MaksymalnaLiczbaWystapien {
    		get {
    			return 1;
    		}
    	}
    
    	public int PoprzedniaWersjaID_PodajLiczbeWystapien() {
    		return DomChildCount(NodeType.Element, "", "PoprzedniaWersjaID");
    	}
    
    	public int PoprzedniaWersjaID_LiczbaWystapien {
    		get {
    			return DomChildCount(NodeType.Element, "", "PoprzedniaWersjaID");
    		}
    	}
    	public bool PoprzedniaWersjaID_CzyIstnieje() {
    		return HasDomChild(NodeType.Element, "", "PoprzedniaWersjaID");
    	}
    
    	/// <summary>
    	/// Returns a new XmlIdentyfikator that is not attached to the tree.
    	/// </summary>
    	public XmlIdentyfikator PoprzedniaWersjaID_StworzNowyObiekt() {
    		return new XmlIdentyfikator();
    	}
    
    	/// <summary>
    	/// Wraps the text of the PoprzedniaWersjaID at indeks in a new XmlIdentyfikator built from
    	/// its string constructor.
    	/// </summary>
    	public XmlIdentyfikator PoprzedniaWersjaID_Podaj(int indeks) { 
    		return new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "PoprzedniaWersjaID", indeks)));
    	}
    		
    	public XmlNode PoprzedniaWersjaID_PodajPierwszyWezel() { 
    		return GetDomFirstChild(NodeType.Element, "", "PoprzedniaWersjaID");
    	}
    		
    	public XmlNode PoprzedniaWersjaID_PodajKolejnyWezel(XmlNode wezel) { 
    		return GetDomNextChild(NodeType.Element, "", "PoprzedniaWersjaID", wezel);
    	}
    		
    	/// <summary>
    	/// Raises XmlException "Out of range" for a null node; otherwise it builds the
    	/// XmlIdentyfikator from InnerText.
    	/// </summary>
    	public XmlIdentyfikator PoprzedniaWersjaID_Podaj(XmlNode wezel) {
    		if (wezel == null)
    			throw new XmlException("Out of range");
    		return new XmlIdentyfikator(wezel.InnerText);
    	}
    
    	public XmlIdentyfikator PoprzedniaWersjaID_Podaj() {
    		return PoprzedniaWersjaID_Podaj(0);
    	}
    
    	public XmlIdentyfikator PoprzedniaWersjaID { 
    		get { 
    		 	return PoprzedniaWersjaID_Podaj(0);
    		}
    	}
    
    	public void PoprzedniaWersjaID_Usun(int indeks) {
    		RemoveDomChildAt(NodeType.Element, "", "PoprzedniaWersjaID", indeks);
    	}
    
    	public void PoprzedniaWersjaID_Usun() {
    		PoprzedniaWersjaID_Usun(0);
    	}
    
    	/// <summary>
    	/// Identifiers whose IsNull() is true are not appended.
    	/// </summary>
    	public void PoprzedniaWersjaID_Dodaj(XmlIdentyfikator nowaWartosc) {
    		if (!nowaWartosc.IsNull())
    			AppendDomChild(NodeType.Element, "", "PoprzedniaWersjaID", nowaWartosc.ToString());
    	}
    		
    	public void PoprzedniaWersjaID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks) {
    		if (!nowaWartosc.IsNull())
    			InsertDomChildAt(NodeType.Element, "", "PoprzedniaWersjaID", indeks, nowaWartosc.ToString());
    	}
    
    	/// <summary>
    	/// Writes the identifier's ToString text at indeks with no IsNull filter.
    	/// </summary>
    	public void PoprzedniaWersjaID_Zamien(XmlIdentyfikator nowaWartosc, int indeks) {
    		ReplaceDomChildAt(NodeType.Element, "", "PoprzedniaWersjaID", indeks, nowaWartosc.ToString());
    	}
    
    	/// <summary>
    	/// Returns the _PoprzedniaWersjaID_Kolekcja field without any XML access.
    	/// </summary>
    	public PoprzedniaWersjaIDCollection PoprzedniaWersjaID_Kolekcja {
    		get {
    			return _PoprzedniaWersjaID_Kolekcja; 
    		}
    	}
    
    	/// <summary>
    	/// DzialID repeats the XmlIdentyfikator pattern of PoprzedniaWersjaID, with fixed bounds of
    	/// 0 and 1.
    	/// </summary>
    	public static int DzialID_PodajMinimalnaLiczbeWystapien() {
    		return 0;
    	}
    	
    	public static int DzialID_MinimalnaLiczbaWystapien {
    		get {
    			return 0;
    		}
    	}
    	
    	public static int DzialID_PodajMaksymalnaLiczbeWystapien() {
    		return 1;
    	}
    	
    	public static int DzialID_MaksymalnaLiczbaWystapien {
    		get {
    			return 1;
    		}
    	}
    
    	public int DzialID_PodajLiczbeWystapien() {
    		return DomChildCount(NodeType.Element, "", "DzialID");
    	}
    
    	public int DzialID_LiczbaWystapien {
    		get {
    			return DomChildCount(NodeType.Element, "", "DzialID");
    		}
    	}
    	public bool DzialID_CzyIstnieje() {
    		return HasDomChild(NodeType.Element, "", "DzialID");
    	}
    
    	public XmlIdentyfikator DzialID_StworzNowyObiekt() {
    		return new XmlIdentyfikator();
    	}
    
    	/// <summary>
    	/// Takes the text via GetDomNodeValue at the given position and wraps it in a new
    	/// XmlIdentyfikator.
    	/// </summary>
    	public XmlIdentyfikator DzialID_Podaj(int indeks) { 
    		return new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "DzialID", indeks)));
    	}
    		
    	public XmlNode DzialID_PodajPierwszyWezel() { 
    		return GetDomFirstChild(NodeType.Element, "", "DzialID");
    	}
    		
    	public XmlNode DzialID_PodajKolejnyWezel(XmlNode wezel) { 
    		return GetDomNextChild(NodeType.Element, "", "DzialID", wezel);
    	}
    		
    	/// <summary>
    	/// Uses the same null guard and InnerText read as the other node readers.
    	/// </summary>
    	public XmlIdentyfikator DzialID_Podaj(XmlNode wezel) {
    		if (wezel == null)
    			throw new XmlException("Out of range");
    		return new XmlIdentyfikator(wezel.InnerText);
    	}
    
    	public XmlIdentyfikator DzialID_Podaj() {
    		return DzialID_Podaj(0);
    	}
    
    	public XmlIdentyfikator DzialID { 
    		get { 
    		 	return DzialID_Podaj(0);
    		}
    	}
    
    	public void DzialID_Usun(int indeks) {
    		RemoveDomChildAt(NodeType.Element, "", "DzialID", indeks);
    	}
    
    	public void DzialID_Usun() {
    		DzialID_Usun(0);
    	}
    
    	/// <summary>
    	/// Appends only when IsNull() is false.
    	/// </summary>
    	public void DzialID_Dodaj(XmlIdentyfikator nowaWartosc) {
    		if (!nowaWartosc.IsNull())
    			AppendDomChild(NodeType.Element, "", "DzialID", nowaWartosc.ToString());
    	}
    		
    	public void DzialID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks) {
    		if (!nowaWartosc.IsNull())
    			InsertDomChildAt(NodeType.Element, "", "DzialID", indeks, nowaWartosc.ToString());
    	}
    
    	/// <summary>
    	/// Replaces at indeks without checking IsNull.
    	/// </summary>
    	public void DzialID_Zamien(XmlIdentyfikator nowaWartosc, int indeks) {
    		ReplaceDomChildAt(NodeType.Element, "", "DzialID", indeks, nowaWartosc.ToString());
    	}
    
    	/// <summary>
    	/// Returns the _DzialID_Kolekcja field as it stands.
    	/// </summary>
    	public DzialIDCollection DzialID_Kolekcja {
    		get {
    			return _DzialID_Kolekcja; 
    		}
    	}
    
    	/// <summary>
    	/// RozdzialID uses the same XmlIdentyfikator layout, with a minimum of 0 and a maximum of 1
    	/// that are never checked against the tree.
    	/// </summary>
    	public static int RozdzialID_PodajMinimalnaLiczbeWystapien() {
    		return 0;
    	}
    	
    	public static int RozdzialID_MinimalnaLiczbaWystapien {
    		get {
    			return 0;
    		}
    	}
    	
    	public static int RozdzialID_PodajMaksymalnaLiczbeWystapien() {
    		return 1;
    	}
    	
    	public static int RozdzialID_MaksymalnaLiczbaWystapien {
    		get {
    			return 1;
    		}
    	}
    
    	public int RozdzialID_PodajLiczbeWystapien() {
    		return DomChildCount(NodeType.Element, "", "RozdzialID");
    	}
    
    	public int RozdzialID_LiczbaWystapien {
    		get {
    			return DomChildCount(NodeType.Element, "", "RozdzialID");
    		}
    	}
    	public bool RozdzialID_CzyIstnieje() {
    		return HasDomChild(NodeType.Element, "", "RozdzialID");
    	}
    
    	public XmlIdentyfikator RozdzialID_StworzNowyObiekt() {
    		return new XmlIdentyfikator();
    	}
    
    	/// <summary>
    	/// Index-based read into a new XmlIdentyfikator.
    	/// </summary>
    	public XmlIdentyfikator RozdzialID_Podaj(int indeks) { 
    		return new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "RozdzialID", indeks)));
    	}
    		
    	public XmlNode RozdzialID_PodajPierwszyWezel() { 
    		return GetDomFirstChild(NodeType.Element, "", "RozdzialID");
    	}
    		
    	public XmlNode RozdzialID_PodajKolejnyWezel(XmlNode wezel) { 
    		return GetDomNextChild(NodeType.Element, "", "RozdzialID", wezel);
    	}
    		
    	/// <summary>
    	/// Throws XmlException "Out of range" on a null node before reading InnerText.
    	/// </summary>
    	public XmlIdentyfikator RozdzialID_Podaj(XmlNode wezel) {
    		if (wezel == null)
    			throw new XmlException("Out of range");
    		return new XmlIdentyfikator(wezel.InnerText);
    	}
    
    	public XmlIdentyfikator RozdzialID_Podaj() {
    		return RozdzialID_Podaj(0);
    	}
    
    	public XmlIdentyfikator RozdzialID { 
    		get { 
    		 	return RozdzialID_Podaj(0);
    		}
    	}
    
    	public void RozdzialID_Usun(int indeks) {
    		RemoveDomChildAt(NodeType.Element, "", "RozdzialID", indeks);
    	}
    
    	public void RozdzialID_Usun() {
    		RozdzialID_Usun(0);
    	}
    
    	/// <summary>
    	/// Skips values whose IsNull() is true.
    	/// </summary>
    	public void RozdzialID_Dodaj(XmlIdentyfikator nowaWartosc) {
    		if (!nowaWartosc.IsNull())
    			AppendDomChild(NodeType.Element, "", "RozdzialID", nowaWartosc.ToString());
    	}
    		
    	public void RozdzialID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks) {
    		if (!nowaWartosc.IsNull())
    			InsertDomChildAt(NodeType.Element, "", "RozdzialID", indeks, nowaWartosc.ToString());
    	}
    
    	/// <summary>
    	/// Has no IsNull filter, unlike the two adding members above.
    	/// </summary>
    	public void RozdzialID_Zamien(XmlIdentyfikator nowaWartosc, int indeks) {
    		ReplaceDomChildAt(NodeType.Element, "", "RozdzialID", indeks, nowaWartosc.ToString());
    	}
    
    	/// <summary>
    	/// Returns the _RozdzialID_Kolekcja field unchanged.
    	/// </summary>
    	public RozdzialIDCollection RozdzialID_Kolekcja {
    		get {
    			return _RozdzialID_Kolekcja; 
    		}
    	}
    
    	/// <summary>
    	/// TypOdbiorcyID is the last XmlIdentyfikator group, with fixed bounds of 0 and 1.
    	/// </summary>
    	public static int TypOdbiorcyID_PodajMinimalnaLiczbeWystapien() {
    		return 0;
    	}
    	
    	public static int TypOdbiorcyID_MinimalnaLiczbaWystapien {
    		get {
    			return 0;
    		}
    	}
    	
    	public static int TypOdbiorcyID_PodajMaksymalnaLiczbeWystapien() {
    		return 1;
    	}
    	
    	public static int TypOdbiorcyID_MaksymalnaLiczbaWystapien {
    		get {
    			return 1;
    		}
    	}
    
    	/// <summary>
    	/// Counts the TypOdbiorcyID children in the tree on every call.
    	/// </summary>
    	public int TypOdbiorcyID_PodajLiczbeWystapien() {
    		return DomChildCount(NodeType.Element, "", "TypOdbiorcyID");
    	}
    
    	public int TypOdbiorcyID_LiczbaWystapien {
    		get {
    			return DomChildCount(NodeType.Element, "", "TypOdbiorcyID");
    		}
    	}
    	public bool TypOdbiorcyID_CzyIstnieje() {
    		return HasDomChild(NodeType.Element, "", "TypOdbiorcyID");
    	}
    
    	public XmlIdentyfikator TypOdbiorcyID_StworzNowyObiekt() {
    		return new XmlIdentyfikator();
    	}
    
    	/// <summary>
    	/// Builds a new XmlIdentyfikator from the text of the TypOdbiorcyID at indeks.
    	/// </summary>
    	public XmlIdentyfikator TypOdbiorcyID_Podaj(int indeks) { 
    		return new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "TypOdbiorcyID", indeks)));
    	}
    		
    	public XmlNode TypOdbiorcyID_PodajPierwszyWezel() { 
    		return GetDomFirstChild(NodeType.Element, "", "TypOdbiorcyID");
    	}
    		
    	public XmlNode TypOdbiorcyID_PodajKolejnyWezel(XmlNode wezel) { 
    		return GetDomNextChild(NodeType.Element, "", "TypOdbiorcyID", wezel);
    	}
    		
    	/// <summary>
    	/// Rejects a null node with XmlException "Out of range"; otherwise it reads InnerText.
    	/// </summary>
    	public XmlIdentyfikator TypOdbiorcyID_Podaj(XmlNode wezel) {
    		if (wezel == null)
    			throw new XmlException("Out of range");
    		return new XmlIdentyfikator(wezel.InnerText);
    	}
    
    	public XmlIdentyfikator TypOdbiorcyID_Podaj() {
    		return TypOdbiorcyID_Podaj(0);
    	}
    
    	public XmlIdentyfikator TypOdbiorcyID { 
    		get { 
    		 	return TypOdbiorcyID_Podaj(0);
    		}
    	}
    
    	public void TypOdbiorcyID_Usun(int indeks) {
    		RemoveDomChildAt(NodeType.Element, "", "TypOdbiorcyID", indeks);
    	}
    
    	public void TypOdbiorcyID_Usun() {
    		TypOdbiorcyID_Usun(0);
    	}
    
    	/// <summary>
    	/// Appends only values whose IsNull() is false.
    	/// </summary>
    	public void TypOdbiorcyID_Dodaj(XmlIdentyfikator nowaWartosc) {
    		if (!nowaWartosc.IsNull())
    			AppendDomChild(NodeType.Element, "", "TypOdbiorcyID", nowaWartosc.ToString());
    	}
    		
    	/// <summary>
    	/// Inserts at indeks under the same IsNull filter as TypOdbiorcyID_Dodaj.
    	/// </summary>
    	public void TypOdbiorcyID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks) {
    		if (!nowaWartosc.IsNull())
    			InsertDomChildAt(NodeType.Element, "", "TypOdbiorcyID", indeks, nowaWartosc.ToString());
    	}
    
    	/// <summary>
    	/// Replaces at indeks using the identifier's ToString text, with no IsNull check.
    	/// </summary>
    	public void TypOdbiorcyID_Zamien(XmlIdentyfikator nowaWartosc, int indeks) {
    		ReplaceDomChildAt(NodeType.Element, "", "TypOdbiorcyID", indeks, nowaWartosc.ToString());
    	}
    
    }
}
