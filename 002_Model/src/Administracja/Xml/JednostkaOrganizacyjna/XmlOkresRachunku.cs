namespace Model.Administracja.Xml.JednostkaOrganizacyjna
{
    using System.Collections;
    using System.Xml;
    using Model.Common.Altova;

    /// <summary>
    /// Klasa reprezentująca element XML okresu rachunku.
    /// </summary>
    public class XmlOkresRachunku : Node
    {
        /// <summary>
        /// Rozpoczyna obsługę obiektu reprezentującego dokument XML.
        /// </summary>
        /// <param name="dokument">Dokument XML - obiekt typu <code>XmlDocument</code>.</param>
        public XmlOkresRachunku(XmlDocument dokument) : base(dokument) {
            // Each constructor must set the collection owners before the object is used. A new
            // constructor needs this same call, or the collections it exposes have no element
            // behind them.
            UstawWlascicielaKolekcji();
        }
        
        /// <summary>
        /// Rozpoczyna obs³ugê obiektu reprezentuj¹cego wêze³ XML.
        /// </summary>
        /// <param name="wezel">Wêze³ XML - obiekt typu <code>XmlNode</code>.</param>
        public XmlOkresRachunku(XmlNode wezel) : base(wezel) {
            // See the first constructor: the collection owners are set the same way for every way
            // of building this object.
            UstawWlascicielaKolekcji();
        }
        
        /// <summary>
        /// Rozpoczyna obs³ugê obiektu reprezentuj¹cego obiekt klasy <see cref="Node"/>.
        /// </summary>
        /// <param name="wezel">Wêze³ XML - obiekt typu <see cref="Node"/>.</param>
        public XmlOkresRachunku(Node wezel) : base(wezel) {
            // The collection owners are set here as in the other constructors.
            UstawWlascicielaKolekcji();
        }

        /// <summary>
        /// Rozpoczyna tworzenie dokumentu XML (w wêŸle <code>Okres</code>).
        /// </summary>
        /// <param name="dokument">Obiekt dokumentu - typu <see cref="Document"/>.</param>
        /// <param name="namespaceURI">URI przestrzeni nazw elementu (<code>Okres</code>).</param>
        /// <param name="prefix">Prefiks przestrzeni nazw elementu (<code>Okres</code>).</param>
        /// <param name="nazwa">Nazwa (lokalna) elementu (<code>Okres</code>).</param>
        public XmlOkresRachunku(Document dokument, string namespaceURI, string prefix, string nazwa) : base(dokument, namespaceURI, prefix, nazwa) {
            // The collection owners are also set when a new element is created in the document.
            UstawWlascicielaKolekcji();
        }
        
        /// <summary>
        /// <c>CzyPosiadaWezlyPodrzedne</c> sprawdza, czy element posiada elementy podrzêdne (dzieci).
        /// </summary>
        /// <returns>Wartoœæ true, jeœli element posiada elementy podrzêdne</returns>
        public bool CzyPosiadaWezlyPodrzedne()
        {
            // This counts any DOM child, not only the five named elements, so it can return true
            // for an element with none of ID, RokOd, OkresOdID, RokDo or OkresDoID.
            return (HasAnyDomChild());
        }

        /// <summary>
        /// Dodaje prefiksy przestrzeni nazw do wêz³ów XML.
        /// </summary>
        public override void AdjustPrefix() {
            // The five names are handled in the fixed order ID, RokOd, OkresOdID, RokDo,
            // OkresDoID. Each pass walks every child with that name, so repeated children are also
            // adjusted. A new child element name needs its own loop here, or it is left out of
            // this step.
            for (XmlNode wezel_o_ID = GetDomFirstChild(NodeType.Element, "", "ID"); wezel_o_ID != null; wezel_o_ID = GetDomNextChild(NodeType.Element, "", "ID", wezel_o_ID)) 
                InternalAdjustPrefix(wezel_o_ID, true);
            for (XmlNode wezel_o_RokOd = GetDomFirstChild(NodeType.Element, "", "RokOd"); wezel_o_RokOd != null; wezel_o_RokOd = GetDomNextChild(NodeType.Element, "", "RokOd", wezel_o_RokOd)) 
                InternalAdjustPrefix(wezel_o_RokOd, true);
            for (XmlNode wezel_o_OkresOdID = GetDomFirstChild(NodeType.Element, "", "OkresOdID"); wezel_o_OkresOdID != null; wezel_o_OkresOdID = GetDomNextChild(NodeType.Element, "", "OkresOdID", wezel_o_OkresOdID)) 
                InternalAdjustPrefix(wezel_o_OkresOdID, true);
            for (XmlNode wezel_o_RokDo = GetDomFirstChild(NodeType.Element, "", "RokDo"); wezel_o_RokDo != null; wezel_o_RokDo = GetDomNextChild(NodeType.Element, "", "RokDo", wezel_o_RokDo)) 
                InternalAdjustPrefix(wezel_o_RokDo, true);
            for (XmlNode wezel_o_OkresDoID = GetDomFirstChild(NodeType.Element, "", "OkresDoID"); wezel_o_OkresDoID != null; wezel_o_OkresDoID = GetDomNextChild(NodeType.Element, "", "OkresDoID", wezel_o_OkresDoID)) 
                InternalAdjustPrefix(wezel_o_OkresDoID, true);
        }

        /// <summary>
        /// Zwraca minimalny wymagany liczbê wyst¹pieñ wêz³a <c>ID</c>.
        /// </summary>
        /// <returns>Minimalna liczba wyst¹pieñ wêz³a (wartoœæ sta³a wynosz¹ca 1).</returns>
        public static int ID_PodajMinimalnaLiczbeWystapien() { return 1; }
        
        /// <summary>
        /// Minimalna liczba wyst¹pieñ wêz³a <c>ID</c>.
        /// </summary>
        public static int ID_MinimalnaLiczbaWystapien { get { return 1; } }

        /// <summary>
        /// Zwraca maksymalny wymagany liczbê wyst¹pieñ wêz³a <c>ID</c>.
        /// </summary>
        /// <returns>Maksymalna liczba wyst¹pieñ wêz³a (wartoœæ sta³a wynosz¹ca 1).</returns>
        public static int ID_PodajMaksymalnaLiczbeWystapien() { return 1; }
        
        /// <summary>
        /// Maksymalna liczba wyst¹pieñ wêz³a <c>ID</c>.
        /// </summary>
        public static int ID_MaksymalnaLiczbaWystapien { get { return 1; } }

        /// <summary>
        /// Zwraca liczbê wyst¹pieñ wêz³a <c>ID</c>.
        /// </summary>
        /// <returns>Liczba wyst¹pieñ wêz³a</returns>
        public int ID_PodajLiczbeWystapien() { 
            // The value is counted live from the DOM, so it reflects every add, insert and remove
            // made before the call. It may be above the maximum of 1, because adding and inserting
            // do not check that limit.
            return DomChildCount(NodeType.Element, "", "ID"); 
        }
        
        /// <summary>
        /// Liczba wyst¹pieñ wêz³a <c>ID</c>.
        /// </summary>
        public int ID_LiczbaWystapien { 
            // This property gives the same value as ID_PodajLiczbeWystapien. The enumerator uses
            // it to decide when to stop. The count comes from the DOM each time it is read and is
            // not cached.
            get { return DomChildCount(NodeType.Element, "", "ID"); } 
        }

        /// <summary>
        /// Sprawdza czy jest dostêpny wêz³ <c>ID</c>.
        /// </summary>
        /// <returns>Wartoœæ true, jeœli jest wêze³</returns>
        public bool ID_CzyIstnieje() { return HasDomChild(NodeType.Element, "", "ID"); }

        /// <summary>
        /// Tworzy nowy obiekt typu służącego do przechowania elementu XML <code>ID</code>.
        /// </summary>
        /// <returns>Nowy obiekt</returns>
        public Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator ID_StworzNowyObiekt() { return new Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator(); }
        
        /// <summary>
        /// Podaje wybrane wystąpienie węzła <code>ID</code>.
        /// </summary>
        /// <param name="indeks">Indeks w tablicy wystąpień.</param>
        /// <returns>Poszukiwany węzeł</returns>
        public Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator ID_Podaj(int indeks) {
            // The index counts only ID element children, not all children. For example, index 0 is
            // the first ID child even when other elements come before it.
            return new Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "ID", indeks)));
        }
        
        /// <summary>
        /// Podaje węzeł reprezentujący pierwsze wystąpienie węzła <code>ID</code>.
        /// </summary>
        /// <returns>Poszukiwany węzeł</returns>
        public XmlNode ID_PodajPierwszyWezel() {
            // Together with ID_PodajKolejnyWezel this walks the ID children without indexes, in
            // the same way AdjustPrefix does. A null result means there are no more ID children.
            return GetDomFirstChild(NodeType.Element, "", "ID");
        }

        /// <summary>
        /// Podaje kolejne wystąpienie <code>ID</code> (kolejny w stosunku do podanego parametrem).
        /// </summary>
        /// <param name="wezel">Istniejące wystąpienie w kolejnym podanym parametrem jest pobranie kolejnego</param>
        /// <returns>Poszukiwany węzeł</returns>
        public XmlNode ID_PodajKolejnyWezel(XmlNode wezel) {
            // The node passed in is the place to continue from. A null result means there is no
            // later ID child.
            return GetDomNextChild(NodeType.Element, "", "ID", wezel);
        }

        /// <summary>
        /// Podaje wybrane wystąpienie węzła <code>ID</code>.
        /// </summary>
        /// <param name="wezel">Węzeł reprezentujący poszukiwane wystąpienie</param>
        /// <returns>Poszukiwany węzeł</returns>
        public Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator ID_Podaj(XmlNode wezel) {
            // Only null is rejected here. Any other node is read through its InnerText, whatever
            // its name or parent, so the caller must pass a node that is an ID child of this
            // element.
            if (wezel == null)
                throw new Model.Common.Altova.XmlException("Out of range");
            // InnerText joins the text of all descendants, so the identifier is built from the
            // whole text content of the node.
            return new Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator(wezel.InnerText);
        }

        /// <summary>
        /// Podaje pierwsze wystąpienie <code>ID</code>.
        /// </summary>
        /// <returns>Poszukiwany węzeł</returns>
        public Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator ID_Podaj() { return ID_Podaj(0); }
        
        /// <summary>
        /// Pierwsze wystąpienie węzła <code>ID</code>.
        /// </summary>
        public Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator ID { get { return ID_Podaj(0); } } 

        /// <summary>
        /// Usuwa fizycznie wybrane wystąpienie <code>ID</code>.
        /// </summary>
        /// <param name="indeks">Indeks usuniętego elementu.</param>
        public void ID_Usun(int indeks) {
            // The index counts ID children only. Index 0 removes the first ID element, even if
            // other elements come before it.
            RemoveDomChildAt(NodeType.Element, "", "ID", indeks);
        }

        /// <summary>
        /// Usuwa fizycznie pierwsze wystąpienie <code>ID</code>.
        /// </summary>
        public void ID_Usun() { ID_Usun(0); }

        /// <summary>
        /// Dodaje nowe wystąpienie <code>ID</code> do kolekcji elementów podrzędnych.
        /// </summary>
        /// <param name="nowaWartosc">Nowe wystąpienie</param>
        /// <seealso cref="ID_StworzNowyObiekt"/>
        public void ID_Dodaj(Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator nowaWartosc) {
            // A value for which IsNull() is true is dropped without an error, and no element is
            // added. A caller that needs to know whether anything was written can compare
            // ID_LiczbaWystapien before and after the call.
            if (!nowaWartosc.IsNull())
                AppendDomChild(NodeType.Element, "", "ID", nowaWartosc.ToString());
        }

        /// <summary>
        /// Wstawia nowe wystąpienie wybranego węzła <code>ID</code>.
        /// </summary>
        /// <param name="nowaWartosc">Nowe wystąpienie</param>
        /// <param name="indeks">Indeks miejsca, gdzie wstawiany jest element</param>
        /// <seealso cref="ID_StworzNowyObiekt"/>
        public void ID_Wstaw(Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator nowaWartosc, int indeks) {
            // As in ID_Dodaj, a value for which IsNull() is true inserts nothing and the call
            // returns quietly, so the count of ID children stays the same.
            if (!nowaWartosc.IsNull())
                InsertDomChildAt(NodeType.Element, "", "ID", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// Zastępuje istniejące wystąpienie węzła <code>ID</code>.
        /// </summary>
        /// <param name="nowaWartosc">Nowe wystąpienie</param>
        /// <param name="indeks">Indeks miejsca, gdzie wstawiany jest element.</param>
        /// <seealso cref="ID_StworzNowyObiekt"/>
        public void ID_Zamien(Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator nowaWartosc, int indeks) {
            // Unlike adding and inserting, replacing has no IsNull() check here. The value's
            // ToString() result is written as given.
            ReplaceDomChildAt(NodeType.Element, "", "ID", indeks, nowaWartosc.ToString());
        }
        
        /// <summary>
        /// Zwraca kolekcję elementów <c>ID</c>.
        /// </summary>
        public IDCollection ID_Kolekcja {
            // The collection object is made once per instance and never replaced. Its contents are
            // always read live from this element's children.
            get { return _ID_Kolekcja; }
        } private readonly IDCollection _ID_Kolekcja = new IDCollection();

        /// <summary>
        /// Podaje minimalną liczbę wystąpień elementu <code>RokOd</code>.
        /// </summary>
        /// <returns>Stała wartość wynosząca 1.</returns>
        public static int RokOd_PodajMinimalnaLiczbeWystapien() {	
	        return 1;
        }

        /// <summary>
        /// Minimalna liczba wystąpień elementu <code>RokOd</code>.
        /// </summary>
        public static int RokOd_MinimalnaLiczbaWystapien { 
            get { return 1; }
        }

        /// <summary>
        /// Podaje maksymalną liczbę wystąpień elementu <code>RokOd</code>.
        /// </summary>
        /// <returns>Stała wartość wynosząca 1.</returns>
        public static int RokOd_PodajMaksymalnaLiczbeWystapien() {	
	        return 1;
        }

        /// <summary>
        /// Maksymalna liczba wystąpień elementu <code>RokOd</code>.
        /// </summary>
        public static int RokOd_MaksymalnaLiczbaWystapien { 
            get { return 1; }
        }

        /// <summary>
        /// Podaje liczbę wystąpień elementu <code>RokOd</code>.
        /// </summary>
        /// <returns>Liczbę wystąpień</returns>
        public int RokOd_PodajLiczbeWystapien() { 
            return DomChildCount(NodeType.Element, "", "RokOd"); 
        }

        /// <summary>
        /// Liczba wystąpień elementu <code>RokOd</code>.
        /// </summary>
        public int RokOd_LiczbaWystapien { 
            get { return DomChildCount(NodeType.Element, "", "RokOd"); } 
        }

        /// <summary>
        /// Sprawdza czy jest dostępny element <code>RokOd</code>.
        /// </summary>
        /// <returns>Wartoœæ true, jeœli jest element</returns>
        public bool RokOd_CzyIstnieje() { 
            return HasDomChild(NodeType.Element, "", "RokOd"); 
        }

        /// <summary>
        /// <para>Tworzy nowy obiekt typu służącego do przechowania elementu XML <code>RokOd</code>.</para>
        /// </summary>
        /// <returns>Nowy obiekt</returns>
        public Model.Common.Altova.SchemaInt RokOd_StworzNowyObiekt() { 
            return new Model.Common.Altova.SchemaInt(); 
        }

        /// <summary>
        /// Podaje wybrane wystąpienie elementu <code>RokOd</code>.
        /// </summary>
        /// <param name="indeks">Indeks w tablicy wystąpień.</param>
        /// <returns>Poszukiwany element</returns>
        public Model.Common.Altova.SchemaInt RokOd_Podaj(int indeks) {
            // Reads the RokOd child at the given index, counting only RokOd children, and turns
            // its value into a SchemaInt.
            return new Model.Common.Altova.SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "RokOd", indeks)));
        }

        /// <summary>
        /// Podaje element reprezentujący pierwsze wystąpienie elementu <code>RokOd</code>.
        /// </summary>
        /// <returns>Poszukiwany element</returns>
        public XmlNode RokOd_PodajPierwszyWezel() {
            return GetDomFirstChild(NodeType.Element, "", "RokOd");
        }

        /// <summary>
        /// Podaje kolejne wystąpienie elementu <code>RokOd</code> (kolejny w stosunku do podanego parametrem).
        /// </summary>
        /// <param name="wezel">Istniejące wystąpienie w kolejnym podanym parametrem jest pobranie kolejnego</param>
        /// <returns>Poszukiwany element</returns>
        public XmlNode RokOd_PodajKolejnyWezel(XmlNode wezel) {
            return GetDomNextChild(NodeType.Element, "", "RokOd", wezel);
        }

        /// <summary>
        /// Podaje wybrane wystąpienie elementu <code>RokOd</code>.
        /// </summary>
        /// <param name="wezel">Węzeł reprezentujący poszukiwane wystąpienie</param>
        /// <returns>Poszukiwany element</returns>
        public Model.Common.Altova.SchemaInt RokOd_Podaj(XmlNode wezel) {
            if (wezel == null)
                throw new Model.Common.Altova.XmlException("Out of range");
            // Only null is rejected. The number is built from the node's whole InnerText, so the
            // caller must pass a RokOd child of this element.
            return new Model.Common.Altova.SchemaInt(wezel.InnerText);
        }

        /// <summary>
        /// Podaje pierwsze wystąpienie elementu <code>RokOd</code>.
        /// </summary>
        /// <returns>Poszukiwany element</returns>
        public Model.Common.Altova.SchemaInt RokOd_Podaj() { return RokOd_Podaj(0); }
        
        /// <summary>
        /// Pierwsze wystąpienie elementu <code>RokOd</code>.
        /// </summary>
        public Model.Common.Altova.SchemaInt RokOd { get { return RokOd_Podaj(0); } } 

        /// <summary>
        /// Usuwa fizycznie wybrane wystąpienie elementu <code>RokOd</code>.
        /// </summary>
        /// <param name="indeks">Indeks usuniętego elementu.</param>
        public void RokOd_Usun(int indeks) {
            RemoveDomChildAt(NodeType.Element, "", "RokOd", indeks);
        }

        /// <summary>
        /// Usuwa fizycznie pierwsze wystąpienie elementu <code>RokOd</code>.
        /// </summary>
        public void RokOd_Usun() { RokOd_Usun(0); }

        /// <summary>
        /// Dodaje nowe wystąpienie elementu <code>RokOd</code> do kolekcji elementów podrzędnych.
        /// </summary>
        /// <param name="nowaWartosc">Nowe wystąpienie</param>
        /// <seealso cref="RokOd_StworzNowyObiekt"/>
        public void RokOd_Dodaj(Model.Common.Altova.SchemaInt nowaWartosc) {
            // A value for which IsNull() is true adds nothing and the call returns quietly. The
            // count of RokOd children may go above the maximum of 1, because no limit is checked
            // here.
            if (!nowaWartosc.IsNull())
                AppendDomChild(NodeType.Element, "", "RokOd", nowaWartosc.ToString());
        }

        /// <summary>
        /// Wstawia nowe wystąpienie wybranego elementu <code>RokOd</code>.
        /// </summary>
        /// <param name="nowaWartosc">Nowe wystąpienie</param>
        /// <param name="indeks">Indeks miejsca, gdzie wstawiany jest element</param>
        /// <seealso cref="RokOd_StworzNowyObiekt"/>
        public void RokOd_Wstaw(Model.Common.Altova.SchemaInt nowaWartosc, int indeks) {
            // A value for which IsNull() is true inserts nothing, and the number of RokOd children
            // stays the same.
            if (!nowaWartosc.IsNull())
                InsertDomChildAt(NodeType.Element, "", "RokOd", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// Zastępuje istniejące wystąpienie elementu <code>RokOd</code>.
        /// </summary>
        /// <param name="nowaWartosc">Nowe wystąpienie</param>
        /// <param name="indeks">Indeks miejsca, gdzie wstawiany jest element.</param>
        /// <seealso cref="RokOd_StworzNowyObiekt"/>
        public void RokOd_Zamien(Model.Common.Altova.SchemaInt nowaWartosc, int indeks) {
            // The value's ToString() result is written as given. This method has no IsNull()
            // check, unlike adding and inserting.
            ReplaceDomChildAt(NodeType.Element, "", "RokOd", indeks, nowaWartosc.ToString());
        }
        
        /// <summary>
        /// Zwraca kolekcję elementów <c>RokOd</c>.
        /// </summary>
        public RokOdCollection RokOd_Kolekcja {
            get { return _RokOd_Kolekcja; }
        } private readonly RokOdCollection _RokOd_Kolekcja = new RokOdCollection();

        /// <summary>
        /// Podaje minimalną liczbę wystąpień węzła <code>OkresOdID</code>.
        /// </summary>
        /// <returns>Stała wartość wynosząca 1.</returns>
        public static int OkresOdID_PodajMinimalnaLiczbeWystapien() {	
	        return 1;
        }

        /// <summary>
        /// Minimalna liczba wystąpień węzła <code>OkresOdID</code>.
        /// </summary>
        public static int OkresOdID_MinimalnaLiczbaWystapien { 
            get { return 1; }
        }

        /// <summary>
        /// Podaje maksymalną liczbę wystąpień węzła <code>OkresOdID</code>.
        /// </summary>
        /// <returns>Stała wartość wynosząca 1.</returns>
        public static int OkresOdID_PodajMaksymalnaLiczbeWystapien() {	
	        return 1;
        }

        /// <summary>
        /// Maksymalna liczba wystąpień węzła <code>OkresOdID</code>.
        /// </summary>
        public static int OkresOdID_MaksymalnaLiczbaWystapien { 
            get { return 1; }
        }

        /// <summary>
        /// Podaje liczbę wystąpień węzła <code>OkresOdID</code>.
        /// </summary>
        /// <returns>Liczba wystąpień węzła</returns>
        public int OkresOdID_PodajLiczbeWystapien() { 
            return DomChildCount(NodeType.Element, "", "OkresOdID"); 
        }
        
        /// <summary>
        /// Liczba wystąpień węzła <code>OkresOdID</code>.
        /// </summary>
        public int OkresOdID_LiczbaWystapien { 
            get { return DomChildCount(NodeType.Element, "", "OkresOdID"); } 
        }

        /// <summary>
        /// Sprawdza czy jest dostępny węzeł <code>OkresOdID</code>.
        /// </summary>
        /// <returns>Wartoœæ true, jeœli jest węzeł</returns>
        public bool OkresOdID_CzyIstnieje() { return HasDomChild(NodeType.Element, "", "OkresOdID"); }

        /// <summary>
        /// Tworzy nowy obiekt typu służącego do przechowania elementu XML <code>OkresOdID</code>.
        /// </summary>
        /// <returns>Nowy obiekt</returns>
        public Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator OkresOdID_StworzNowyObiekt() { return new Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator(); }
        
        /// <summary>
        /// Podaje wybrane wystąpienie węzła <code>OkresOdID</code>.
        /// </summary>
        /// <param name="indeks">Indeks w tablicy wystąpień.</param>
        /// <returns>Poszukiwany węzeł</returns>
        public Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator OkresOdID_Podaj(int indeks) {
            // The index counts OkresOdID children only. Index 0 is the first OkresOdID child, even
            // if other elements come before it.
            return new Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "OkresOdID", indeks)));
        }
        
        /// <summary>
        /// Podaje węzeł reprezentujący pierwsze wystąpienie węzła <code>OkresOdID</code>.
        /// </summary>
        /// <returns>Poszukiwany węzeł</returns>
        public XmlNode OkresOdID_PodajPierwszyWezel() {
            return GetDomFirstChild(NodeType.Element, "", "OkresOdID");
        }

        /// <summary>
        /// Podaje kolejne wystąpienie <code>OkresOdID</code> (kolejny w stosunku do podanego parametrem).
        /// </summary>
        /// <param name="wezel">Istniejące wystąpienie w kolejnym podanym parametrem jest pobranie kolejnego</param>
        /// <returns>Poszukiwany węzeł</returns>
        public XmlNode OkresOdID_PodajKolejnyWezel(XmlNode wezel) {
            return GetDomNextChild(NodeType.Element, "", "OkresOdID", wezel);
        }

        /// <summary>
        /// Podaje wybrane wystąpienie węzła <code>OkresOdID</code>.
        /// </summary>
        /// <param name="wezel">Węzeł reprezentujący poszukiwane wystąpienie</param>
        /// <returns>Poszukiwany węzeł</returns>
        public Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator OkresOdID_Podaj(XmlNode wezel) {
            if (wezel == null)
                throw new Model.Common.Altova.XmlException("Out of range");
            // Only null is rejected. The identifier is taken from the node's whole InnerText, so
            // the caller must pass an OkresOdID child of this element.
            return new Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator(wezel.InnerText);
        }

        /// <summary>
        /// Podaje pierwsze wystąpienie <code>OkresOdID</code>.
        /// </summary>
        /// <returns>Poszukiwany węzeł</returns>
        public Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator OkresOdID_Podaj() { return OkresOdID_Podaj(0); }
        
        /// <summary>
        /// Pierwsze wystąpienie węzła <code>OkresOdID</code>.
        /// </summary>
        public Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator OkresOdID { get { return OkresOdID_Podaj(0); } } 

        /// <summary>
        /// Usuwa fizycznie wybrane wystąpienie <code>OkresOdID</code>.
        /// </summary>
        /// <param name="indeks">Indeks usuniętego elementu.</param>
        public void OkresOdID_Usun(int indeks) {
            RemoveDomChildAt(NodeType.Element, "", "OkresOdID", indeks);
        }

        /// <summary>
        /// Usuwa fizycznie pierwsze wystąpienie <code>OkresOdID</code>.
        /// </summary>
        public void OkresOdID_Usun() { OkresOdID_Usun(0); }

        /// <summary>
        /// Dodaje nowe wystąpienie <code>OkresOdID</code> do kolekcji elementów podrzędnych.
        /// </summary>
        /// <param name="nowaWartosc">Nowe wystąpienie</param>
        /// <seealso cref="OkresOdID_StworzNowyObiekt"/>
        public void OkresOdID_Dodaj(Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator nowaWartosc) {
            // A value for which IsNull() is true adds nothing, and no error is raised.
            if (!nowaWartosc.IsNull())
                AppendDomChild(NodeType.Element, "", "OkresOdID", nowaWartosc.ToString());
        }

        /// <summary>
        /// Wstawia nowe wystąpienie wybranego węzła <code>OkresOdID</code>.
        /// </summary>
        /// <param name="nowaWartosc">Nowe wystąpienie</param>
        /// <param name="indeks">Indeks miejsca, gdzie wstawiany jest element</param>
        /// <seealso cref="OkresOdID_StworzNowyObiekt"/>
        public void OkresOdID_Wstaw(Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator nowaWartosc, int indeks) {
            // A value for which IsNull() is true inserts nothing, and no error is raised.
            if (!nowaWartosc.IsNull())
                InsertDomChildAt(NodeType.Element, "", "OkresOdID", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// Zastępuje istniejące wystąpienie węzła <code>OkresOdID</code>.
        /// </summary>
        /// <param name="nowaWartosc">Nowe wystąpienie</param>
        /// <param name="indeks">Indeks miejsca, gdzie wstawiany jest element.</param>
        /// <seealso cref="OkresOdID_StworzNowyObiekt"/>
        public void OkresOdID_Zamien(Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator nowaWartosc, int indeks) {
            // The value's ToString() result is written without an IsNull() check.
            ReplaceDomChildAt(NodeType.Element, "", "OkresOdID", indeks, nowaWartosc.ToString());
        }
        
        /// <summary>
        /// Zwraca kolekcję elementów <c>OkresOdID</c>.
        /// </summary>
        public OkresOdIDCollection OkresOdID_Kolekcja {
            get { return _OkresOdID_Kolekcja; }
        } private readonly OkresOdIDCollection _OkresOdID_Kolekcja = new OkresOdIDCollection();

        /// <summary>
        /// Podaje minimalną liczbę wystąpień elementu <code>RokDo</code>.
        /// </summary>
        /// <returns>Stała wartość wynosząca 0.</returns>
        public static int RokDo_PodajMinimalnaLiczbeWystapien() {	
	        // RokDo may be absent, so a caller must check RokDo_CzyIstnieje before reading RokDo
	        // or calling RokDo_Podaj().
	        return 0;
        }

        /// <summary>
        /// Minimalna liczba wystąpień elementu <code>RokDo</code>.
        /// </summary>
        public static int RokDo_MinimalnaLiczbaWystapien { 
            get { return 0; }
        }

        /// <summary>
        /// Podaje maksymalną liczbę wystąpień elementu <code>RokDo</code>.
        /// </summary>
        /// <returns>Stała wartość wynosząca 1.</returns>
        public static int RokDo_PodajMaksymalnaLiczbeWystapien() {	
	        return 1;
        }

        /// <summary>
        /// Maksymalna liczba wystąpień elementu <code>RokDo</code>.
        /// </summary>
        public static int RokDo_MaksymalnaLiczbaWystapien { 
            get { return 1; }
        }

        /// <summary>
        /// Podaje liczbę wystąpień elementu <code>RokDo</code>.
        /// </summary>
        /// <returns>Liczbę wystąpień</returns>
        public int RokDo_PodajLiczbeWystapien() { 
            return DomChildCount(NodeType.Element, "", "RokDo"); 
        }

        /// <summary>
        /// Liczba wystąpień elementu <code>RokDo</code>.
        /// </summary>
        public int RokDo_LiczbaWystapien { 
            get { return DomChildCount(NodeType.Element, "", "RokDo"); } 
        }

        /// <summary>
        /// Sprawdza czy jest dostępny element <code>RokDo</code>.
        /// </summary>
        /// <returns>Wartoœæ true, jeœli jest element</returns>
        public bool RokDo_CzyIstnieje() { 
            return HasDomChild(NodeType.Element, "", "RokDo"); 
        }

        /// <summary>
        /// <para>Tworzy nowy obiekt typu służącego do przechowania elementu XML <code>RokDo</code>.</para>
        /// </summary>
        /// <returns>Nowy obiekt</returns>
        public Model.Common.Altova.SchemaInt RokDo_StworzNowyObiekt() { 
            return new Model.Common.Altova.SchemaInt(); 
        }

        /// <summary>
        /// Podaje wybrane wystąpienie elementu <code>RokDo</code>.
        /// </summary>
        /// <param name="indeks">Indeks w tablicy wystąpień.</param>
        /// <returns>Poszukiwany element</returns>
        public Model.Common.Altova.SchemaInt RokDo_Podaj(int indeks) {
            // With no RokDo child, index 0 does not exist, so reading the first RokDo needs
            // RokDo_CzyIstnieje to be checked first.
            return new Model.Common.Altova.SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "RokDo", indeks)));
        }

        /// <summary>
        /// Podaje element reprezentujący pierwsze wystąpienie elementu <code>RokDo</code>.
        /// </summary>
        /// <returns>Poszukiwany element</returns>
        public XmlNode RokDo_PodajPierwszyWezel() {
            return GetDomFirstChild(NodeType.Element, "", "RokDo");
        }

        /// <summary>
        /// Podaje kolejne wystąpienie elementu <code>RokDo</code> (kolejny w stosunku do podanego parametrem).
        /// </summary>
        /// <param name="wezel">Istniejące wystąpienie w kolejnym podanym parametrem jest pobranie kolejnego</param>
        /// <returns>Poszukiwany element</returns>
        public XmlNode RokDo_PodajKolejnyWezel(XmlNode wezel) {
            return GetDomNextChild(NodeType.Element, "", "RokDo", wezel);
        }

        /// <summary>
        /// Podaje wybrane wystąpienie elementu <code>RokDo</code>.
        /// </summary>
        /// <param name="wezel">Węzeł reprezentujący poszukiwane wystąpienie</param>
        /// <returns>Poszukiwany element</returns>
        public Model.Common.Altova.SchemaInt RokDo_Podaj(XmlNode wezel) {
            if (wezel == null)
                throw new Model.Common.Altova.XmlException("Out of range");
            // Only null is rejected. The number is built from the node's whole InnerText.
            return new Model.Common.Altova.SchemaInt(wezel.InnerText);
        }

        /// <summary>
        /// Podaje pierwsze wystąpienie elementu <code>RokDo</code>.
        /// </summary>
        /// <returns>Poszukiwany element</returns>
        public Model.Common.Altova.SchemaInt RokDo_Podaj() { return RokDo_Podaj(0); }
        
        /// <summary>
        /// Pierwsze wystąpienie elementu <code>RokDo</code>.
        /// </summary>
        public Model.Common.Altova.SchemaInt RokDo { get { return RokDo_Podaj(0); } } 

        /// <summary>
        /// Usuwa fizycznie wybrane wystąpienie elementu <code>RokDo</code>.
        /// </summary>
        /// <param name="indeks">Indeks usuniętego elementu.</param>
        public void RokDo_Usun(int indeks) {
            RemoveDomChildAt(NodeType.Element, "", "RokDo", indeks);
        }

        /// <summary>
        /// Usuwa fizycznie pierwsze wystąpienie elementu <code>RokDo</code>.
        /// </summary>
        public void RokDo_Usun() { RokDo_Usun(0); }

        /// <summary>
        /// Dodaje nowe wystąpienie elementu <code>RokDo</code> do kolekcji elementów podrzędnych.
        /// </summary>
        /// <param name="nowaWartosc">Nowe wystąpienie</param>
        /// <seealso cref="RokDo_StworzNowyObiekt"/>
        public void RokDo_Dodaj(Model.Common.Altova.SchemaInt nowaWartosc) {
            // A value for which IsNull() is true adds nothing. Leaving RokDo out altogether is
            // allowed, because its minimum count is 0.
            if (!nowaWartosc.IsNull())
                AppendDomChild(NodeType.Element, "", "RokDo", nowaWartosc.ToString());
        }

        /// <summary>
        /// Wstawia nowe wystąpienie wybranego elementu <code>RokDo</code>.
        /// </summary>
        /// <param name="nowaWartosc">Nowe wystąpienie</param>
        /// <param name="indeks">Indeks miejsca, gdzie wstawiany jest element</param>
        /// <seealso cref="RokDo_StworzNowyObiekt"/>
        public void RokDo_Wstaw(Model.Common.Altova.SchemaInt nowaWartosc, int indeks) {
            // A value for which IsNull() is true inserts nothing, and no error is raised.
            if (!nowaWartosc.IsNull())
                InsertDomChildAt(NodeType.Element, "", "RokDo", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// Zastępuje istniejące wystąpienie elementu <code>RokDo</code>.
        /// </summary>
        /// <param name="nowaWartosc">Nowe wystąpienie</param>
        /// <param name="indeks">Indeks miejsca, gdzie wstawiany jest element.</param>
        /// <seealso cref="RokDo_StworzNowyObiekt"/>
        public void RokDo_Zamien(Model.Common.Altova.SchemaInt nowaWartosc, int indeks) {
            // The value's ToString() result is written without an IsNull() check.
            ReplaceDomChildAt(NodeType.Element, "", "RokDo", indeks, nowaWartosc.ToString());
        }
        
        /// <summary>
        /// Zwraca kolekcję elementów <c>RokDo</c>.
        /// </summary>
        public RokDoCollection RokDo_Kolekcja {
            get { return _RokDo_Kolekcja; }
        } private readonly RokDoCollection _RokDo_Kolekcja = new RokDoCollection();

        /// <summary>
        /// Podaje minimalną liczbę wystąpień węzła <code>OkresDoID</code>.
        /// </summary>
        /// <returns>Stała wartość wynosząca 0.</returns>
        public static int OkresDoID_PodajMinimalnaLiczbeWystapien() {	
	        // OkresDoID may be absent, so a caller must check OkresDoID_CzyIstnieje before reading
	        // OkresDoID or calling OkresDoID_Podaj().
	        return 0;
        }

        /// <summary>
        /// Minimalna liczba wystąpień węzła <code>OkresDoID</code>.
        /// </summary>
        public static int OkresDoID_MinimalnaLiczbaWystapien { 
            get { return 0; }
        }

        /// <summary>
        /// Podaje maksymalną liczbę wystąpień węzła <code>OkresDoID</code>.
        /// </summary>
        /// <returns>Stała wartość wynosząca 1.</returns>
        public static int OkresDoID_PodajMaksymalnaLiczbeWystapien() {	
	        return 1;
        }

        /// <summary>
        /// Maksymalna liczba wystąpień węzła <code>OkresDoID</code>.
        /// </summary>
        public static int OkresDoID_MaksymalnaLiczbaWystapien { 
            get { return 1; }
        }

        /// <summary>
        /// Podaje liczbę wystąpień węzła <code>OkresDoID</code>.
        /// </summary>
        /// <returns>Liczba wystąpień węzła</returns>
        public int OkresDoID_PodajLiczbeWystapien() { 
            return DomChildCount(NodeType.Element, "", "OkresDoID"); 
        }
        
        /// <summary>
        /// Liczba wystąpień węzła <code>OkresDoID</code>.
        /// </summary>
        public int OkresDoID_LiczbaWystapien { 
            get { return DomChildCount(NodeType.Element, "", "OkresDoID"); } 
        }

        /// <summary>
        /// Sprawdza czy jest dostępny węzeł <code>OkresDoID</code>.
        /// </summary>
        /// <returns>Wartoœæ true, jeœli jest węzeł</returns>
        public bool OkresDoID_CzyIstnieje() { return HasDomChild(NodeType.Element, "", "OkresDoID"); }

        /// <summary>
        /// Tworzy nowy obiekt typu służącego do przechowania elementu XML <code>OkresDoID</code>.
        /// </summary>
        /// <returns>Nowy obiekt</returns>
        public Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator OkresDoID_StworzNowyObiekt() { return new Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator(); }
        
        /// <summary>
        /// Podaje wybrane wystąpienie węzła <code>OkresDoID</code>.
        /// </summary>
        /// <param name="indeks">Indeks w tablicy wystąpień.</param>
        /// <returns>Poszukiwany węzeł</returns>
        public Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator OkresDoID_Podaj(int indeks) {
            // With no OkresDoID child, index 0 does not exist, so the caller must check that the
            // element is present first.
            return new Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "OkresDoID", indeks)));
        }
        
        /// <summary>
        /// Podaje węzeł reprezentujący pierwsze wystąpienie węzła <code>OkresDoID</code>.
        /// </summary>
        /// <returns>Poszukiwany węzeł</returns>
        public XmlNode OkresDoID_PodajPierwszyWezel() {
            return GetDomFirstChild(NodeType.Element, "", "OkresDoID");
        }

        /// <summary>
        /// Podaje kolejne wystąpienie <code>OkresDoID</code> (kolejny w stosunku do podanego parametrem).
        /// </summary>
        /// <param name="wezel">Istniejące wystąpienie w kolejnym podanym parametrem jest pobranie kolejnego</param>
        /// <returns>Poszukiwany węzeł</returns>
        public XmlNode OkresDoID_PodajKolejnyWezel(XmlNode wezel) {
            return GetDomNextChild(NodeType.Element, "", "OkresDoID", wezel);
        }

        /// <summary>
        /// Podaje wybrane wystąpienie węzła <code>OkresDoID</code>.
        /// </summary>
        /// <param name="wezel">Węzeł reprezentujący poszukiwane wystąpienie</param>
        /// <returns>Poszukiwany węzeł</returns>
        public Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator OkresDoID_Podaj(XmlNode wezel) {
            if (wezel == null)
                throw new Model.Common.Altova.XmlException("Out of range");
            // Only null is rejected. The identifier is taken from the node's whole InnerText.
            return new Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator(wezel.InnerText);
        }

        /// <summary>
        /// Podaje pierwsze wystąpienie <code>OkresDoID</code>.
        /// </summary>
        /// <returns>Poszukiwany węzeł</returns>
        public Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator OkresDoID_Podaj() { return OkresDoID_Podaj(0); }
        
        /// <summary>
        /// Pierwsze wystąpienie węzła <code>OkresDoID</code>.
        /// </summary>
        public Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator OkresDoID { get { return OkresDoID_Podaj(0); } } 

        /// <summary>
        /// Usuwa fizycznie wybrane wystąpienie <code>OkresDoID</code>.
        /// </summary>
        /// <param name="indeks">Indeks usuniętego elementu.</param>
        public void OkresDoID_Usun(int indeks) {
            RemoveDomChildAt(NodeType.Element, "", "OkresDoID", indeks);
        }

        /// <summary>
        /// Usuwa fizycznie pierwsze wystąpienie <code>OkresDoID</code>.
        /// </summary>
        public void OkresDoID_Usun() { OkresDoID_Usun(0); }

        /// <summary>
        /// Dodaje nowe wystąpienie <code>OkresDoID</code> do kolekcji elementów podrzędnych.
        /// </summary>
        /// <param name="nowaWartosc">Nowe wystąpienie</param>
        /// <seealso cref="OkresDoID_StworzNowyObiekt"/>
        public void OkresDoID_Dodaj(Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator nowaWartosc) {
            // A value for which IsNull() is true adds nothing. Leaving OkresDoID out is allowed,
            // because its minimum count is 0.
            if (!nowaWartosc.IsNull())
                AppendDomChild(NodeType.Element, "", "OkresDoID", nowaWartosc.ToString());
        }

        /// <summary>
        /// Wstawia nowe wystąpienie wybranego węzła <code>OkresDoID</code>.
        /// </summary>
        /// <param name="nowaWartosc">Nowe wystąpienie</param>
        /// <param name="indeks">Indeks miejsca, gdzie wstawiany jest element</param>
        /// <seealso cref="OkresDoID_StworzNowyObiekt"/>
        public void OkresDoID_Wstaw(Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator nowaWartosc, int indeks) {
            // A value for which IsNull() is true inserts nothing, and no error is raised.
            if (!nowaWartosc.IsNull())
                InsertDomChildAt(NodeType.Element, "", "OkresDoID", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// Zastępuje istniejące wystąpienie węzła <code>OkresDoID</code>.
        /// </summary>
        /// <param name="nowaWartosc">Nowe wystąpienie</param>
        /// <param name="indeks">Indeks miejsca, gdzie wstawiany jest element.</param>
        /// <seealso cref="OkresDoID_StworzNowyObiekt"/>
        public void OkresDoID_Zamien(Model.Administracja.Xml.JednostkaOrganizacyjna.XmlIdentyfikator nowaWartosc, int indeks) {
            // The value's ToString() result is written without an IsNull() check.
            ReplaceDomChildAt(NodeType.Element, "", "OkresDoID", indeks, nowaWartosc.ToString());
        }
        
        /// <summary>
        /// Zwraca kolekcję elementów <c>OkresDoID</c>.
        /// </summary>
        public OkresDoIDCollection OkresDoID_Kolekcja {
            get { return _OkresDoID_Kolekcja; }
        } private readonly OkresDoIDCollection _OkresDoID_Kolekcja = new OkresDoIDCollection();

        /// <summary>
        /// Inicjalizuje właściciela dla poszczególnych kolekcji elementów.
        /// </summary>
        private void UstawWlascicielaKolekcji() {
            // Every constructor ends here, so each collection knows which element it reads from. A
            // collection whose owner was never set holds no element, and any enumerator it hands
            // out has nothing to count or read.
            _ID_Kolekcja.Wlasciciel = this;
            _RokOd_Kolekcja.Wlasciciel = this;
            _OkresOdID_Kolekcja.Wlasciciel = this;
            _RokDo_Kolekcja.Wlasciciel = this;
            _OkresDoID_Kolekcja.Wlasciciel = this;
        }

        /// <summary>
        /// Reprezentuje kolekcję wszystkich elementów <code><code>ID</code></code> (służy do obsługi kolekcji elementów poprzez konstrukcję <code>foreach</code>).
        /// </summary>
        public class IDCollection : IEnumerable
        {
             /// <summary>
             /// Nadaje Właściciela dla aktualnej kolekcji.
             /// </summary>
             public XmlOkresRachunku Wlasciciel {
                 // The owner can only be set, not read back. This class sets it in every
                 // constructor, and later calls replace it for every enumerator made afterwards.
                 set { _wlasciciel = value; }
             } private XmlOkresRachunku _wlasciciel;

             /// <summary>
             /// Podaje enumerator.
             /// </summary>
             /// <returns>Enumerator</returns>
             public IDEnumerator PodajEnumerator() {
                 // Each call returns a new enumerator at position -1, so separate foreach loops
                 // over the same collection keep separate positions and do not disturb each other.
                 return new IDEnumerator(_wlasciciel);
             }

             public IEnumerator GetEnumerator() {
                 // This non-generic method lets foreach work over the collection. Each item comes
                 // back as object, so a caller who needs the typed value casts it or uses
                 // PodajEnumerator and Aktualny directly.
                 return PodajEnumerator();
             }
        }
             
        /// <summary>
        /// Reprezentuje enmorator kolekcji <code><code>ID</code></code> (służy do obsługi kolekcji elementów poprzez konstrukcję <code>foreach</code>).
        /// </summary>
        public class IDEnumerator : IEnumerator
        {
             /// <summary>
             /// Inicjalizuje nowy obiekt.
             /// </summary>
             /// <param name="wlasciciel">Element XML, którego dotyczy kolekcja</param>
             public IDEnumerator(XmlOkresRachunku wlasciciel) {
                 _wlasciciel = wlasciciel;
                 // The index starts one before the first child, so the first MoveNext moves it to
                 // 0. With no ID children, MoveNext returns false at once and a foreach body never
                 // runs.
                 _indeks = -1;
             }
             private readonly XmlOkresRachunku _wlasciciel;
             
             public void Reset() {
                 // Reset puts the index back before the first child, so the next MoveNext starts
                 // again at index 0. The count itself is read again on the next step.
                 _indeks = -1;
             }

             public bool MoveNext() {
                 _indeks++;
                 // The count is read again on every step rather than once at the start, so
                 // children added or removed during a loop change where it stops. Removing the
                 // current child shifts the rest down by one, and the next step skips one value.
                 return (_indeks < _wlasciciel.ID_LiczbaWystapien);
             }
             private int _indeks;

             /// <summary>
             /// Podaje aktualny obiekt wskazywany przez enumerator.
             /// </summary>
             public XmlIdentyfikator Aktualny {
                // Reading Aktualny before the first MoveNext, or after MoveNext has returned
                // false, passes an index outside the children to ID_Podaj. For example, with one
                // ID child the valid index is only 0, and after the loop ends the index is 1.
                get { return _wlasciciel.ID_Podaj(_indeks); }
             }
            
             public object Current {
                 get { return Aktualny; }
             }
        }
        
        
        /// <summary>
        /// Reprezentuje kolekcję wszystkich elementów <code><code>RokOd</code></code> (służy do obsługi kolekcji elementów poprzez konstrukcję <code>foreach</code>).
        /// </summary>
        public class RokOdCollection : IEnumerable
        {
             /// <summary>
             /// Nadaje Właściciela dla aktualnej kolekcji.
             /// </summary>
             public XmlOkresRachunku Wlasciciel {
                 // The owner can only be set. The enumerators created after a change read from the
                 // new owner.
                 set { _wlasciciel = value; }
             } private XmlOkresRachunku _wlasciciel;

             /// <summary>
             /// Podaje enumerator.
             /// </summary>
             /// <returns>Enumerator</returns>
             public RokOdEnumerator PodajEnumerator() {
                 return new RokOdEnumerator(_wlasciciel);
             }

             public IEnumerator GetEnumerator() {
                 return PodajEnumerator();
             }
        }
             
        /// <summary>
        /// Reprezentuje enmorator kolekcji <code><code>RokOd</code></code> (służy do obsługi kolekcji elementów poprzez konstrukcję <code>foreach</code>).
        /// </summary>
        public class RokOdEnumerator : IEnumerator
        {
             /// <summary>
             /// Inicjalizuje nowy obiekt.
             /// </summary>
             /// <param name="wlasciciel">Element XML, którego dotyczy kolekcja</param>
             public RokOdEnumerator(XmlOkresRachunku wlasciciel) {
                 _wlasciciel = wlasciciel;
                 // The index starts at -1, so the first MoveNext moves it to 0. With no RokOd
                 // children, the loop body never runs.
                 _indeks = -1;
             }
             private readonly XmlOkresRachunku _wlasciciel;
             
             public void Reset() {
                 // Reset puts the index back to -1, so iteration starts again from the first RokOd
                 // child.
                 _indeks = -1;
             }

             public bool MoveNext() {
                 _indeks++;
                 // The RokOd count is read from the DOM on every step, so changing the children
                 // during a loop changes where it stops.
                 return (_indeks < _wlasciciel.RokOd_LiczbaWystapien);
             }
             private int _indeks;

             /// <summary>
             /// Podaje aktualny obiekt wskazywany przez enumerator.
             /// </summary>
             public Model.Common.Altova.SchemaInt Aktualny {
                // This is valid only after MoveNext has returned true. Before that the index is
                // -1, and after the end it equals the count.
                get { return _wlasciciel.RokOd_Podaj(_indeks); }
             }
            
             public object Current {
                 get { return Aktualny; }
             }
        }
        
        
        /// <summary>
        /// Reprezentuje kolekcję wszystkich elementów <code><code>OkresOdID</code></code> (służy do obsługi kolekcji elementów poprzez konstrukcję <code>foreach</code>).
        /// </summary>
        public class OkresOdIDCollection : IEnumerable
        {
             /// <summary>
             /// Nadaje Właściciela dla aktualnej kolekcji.
             /// </summary>
             public XmlOkresRachunku Wlasciciel {
                 // The owner can only be set. The enumerators created after a change read from the
                 // new owner.
                 set { _wlasciciel = value; }
             } private XmlOkresRachunku _wlasciciel;

             /// <summary>
             /// Podaje enumerator.
             /// </summary>
             /// <returns>Enumerator</returns>
             public OkresOdIDEnumerator PodajEnumerator() {
                 return new OkresOdIDEnumerator(_wlasciciel);
             }

             public IEnumerator GetEnumerator() {
                 return PodajEnumerator();
             }
        }
             
        /// <summary>
        /// Reprezentuje enmorator kolekcji <code><code>OkresOdID</code></code> (służy do obsługi kolekcji elementów poprzez konstrukcję <code>foreach</code>).
        /// </summary>
        public class OkresOdIDEnumerator : IEnumerator
        {
             /// <summary>
             /// Inicjalizuje nowy obiekt.
             /// </summary>
             /// <param name="wlasciciel">Element XML, którego dotyczy kolekcja</param>
             public OkresOdIDEnumerator(XmlOkresRachunku wlasciciel) {
                 _wlasciciel = wlasciciel;
                 _indeks = -1;
             }
             private readonly XmlOkresRachunku _wlasciciel;
             
             public void Reset() {
                 // Reset puts the index back to -1, so iteration starts again from the first
                 // OkresOdID child.
                 _indeks = -1;
             }

             public bool MoveNext() {
                 _indeks++;
                 // The OkresOdID count is read on every step, so changing the children during
                 // iteration changes where the loop ends.
                 return (_indeks < _wlasciciel.OkresOdID_LiczbaWystapien);
             }
             private int _indeks;

             /// <summary>
             /// Podaje aktualny obiekt wskazywany przez enumerator.
             /// </summary>
             public XmlIdentyfikator Aktualny {
                // This is valid only between a MoveNext that returned true and the next call to
                // MoveNext.
                get { return _wlasciciel.OkresOdID_Podaj(_indeks); }
             }
            
             public object Current {
                 get { return Aktualny; }
             }
        }
        
        
        /// <summary>
        /// Reprezentuje kolekcję wszystkich elementów <code><code>RokDo</code></code> (służy do obsługi kolekcji elementów poprzez konstrukcję <code>foreach</code>).
        /// </summary>
        public class RokDoCollection : IEnumerable
        {
             /// <summary>
             /// Nadaje Właściciela dla aktualnej kolekcji.
             /// </summary>
             public XmlOkresRachunku Wlasciciel {
                 // The owner can only be set. The enumerators created after a change read from the
                 // new owner.
                 set { _wlasciciel = value; }
             } private XmlOkresRachunku _wlasciciel;

             /// <summary>
             /// Podaje enumerator.
             /// </summary>
             /// <returns>Enumerator</returns>
             public RokDoEnumerator PodajEnumerator() {
                 return new RokDoEnumerator(_wlasciciel);
             }

             public IEnumerator GetEnumerator() {
                 return PodajEnumerator();
             }
        }
             
        /// <summary>
        /// Reprezentuje enmorator kolekcji <code><code>RokDo</code></code> (służy do obsługi kolekcji elementów poprzez konstrukcję <code>foreach</code>).
        /// </summary>
        public class RokDoEnumerator : IEnumerator
        {
             /// <summary>
             /// Inicjalizuje nowy obiekt.
             /// </summary>
             /// <param name="wlasciciel">Element XML, którego dotyczy kolekcja</param>
             public RokDoEnumerator(XmlOkresRachunku wlasciciel) {
                 _wlasciciel = wlasciciel;
                 _indeks = -1;
             }
             private readonly XmlOkresRachunku _wlasciciel;
             
             public void Reset() {
                 // Reset puts the index back to -1, so iteration starts again from the first RokDo
                 // child.
                 _indeks = -1;
             }

             public bool MoveNext() {
                 _indeks++;
                 // The RokDo count may be 0 here, because the element is optional. In that case
                 // the first MoveNext returns false.
                 return (_indeks < _wlasciciel.RokDo_LiczbaWystapien);
             }
             private int _indeks;

             /// <summary>
             /// Podaje aktualny obiekt wskazywany przez enumerator.
             /// </summary>
             public Model.Common.Altova.SchemaInt Aktualny {
                // This is valid only after MoveNext has returned true.
                get { return _wlasciciel.RokDo_Podaj(_indeks); }
             }
            
             public object Current {
                 get { return Aktualny; }
             }
        }
        
        
        /// <summary>
        /// Reprezentuje kolekcję wszystkich elementów <code><code>OkresDoID</code></code> (służy do obsługi kolekcji elementów poprzez konstrukcję <code>foreach</code>).
        /// </summary>
        public class OkresDoIDCollection : IEnumerable
        {
             /// <summary>
             /// Nadaje Właściciela dla aktualnej kolekcji.
             /// </summary>
             public XmlOkresRachunku Wlasciciel {
                 // The owner can only be set. The enumerators created after a change read from the
                 // new owner.
                 set { _wlasciciel = value; }
             } private XmlOkresRachunku _wlasciciel;

             /// <summary>
             /// Podaje enumerator.
             /// </summary>
             /// <returns>Enumerator</returns>
             public OkresDoIDEnumerator PodajEnumerator() {
                 return new OkresDoIDEnumerator(_wlasciciel);
             }

             public IEnumerator GetEnumerator() {
                 return PodajEnumerator();
             }
        }
             
        /// <summary>
        /// Reprezentuje enmorator kolekcji <code><code>OkresDoID</code></code> (służy do obsługi kolekcji elementów poprzez konstrukcję <code>foreach</code>).
        /// </summary>
        public class OkresDoIDEnumerator : IEnumerator
        {
             /// <summary>
             /// Inicjalizuje nowy obiekt.
             /// </summary>
             /// <param name="wlasciciel">Element XML, którego dotyczy kolekcja</param>
             public OkresDoIDEnumerator(XmlOkresRachunku wlasciciel) {
                 _wlasciciel = wlasciciel;
                 _indeks = -1;
             }
             private readonly XmlOkresRachunku _wlasciciel;
             
             public void Reset() {
                 // Reset puts the index back to -1, so iteration starts again from the first
                 // OkresDoID child.
                 _indeks = -1;
             }

             public bool MoveNext() {
                 _indeks++;
                 // The OkresDoID count may be 0, because the element is optional. In that case the
                 // first MoveNext returns false.
                 return (_indeks < _wlasciciel.OkresDoID_LiczbaWystapien);
             }
             private int _indeks;

             /// <summary>
             /// Podaje aktualny obiekt wskazywany przez enumerator.
             /// </summary>
             public XmlIdentyfikator Aktualny {
                // This is valid only after MoveNext has returned true.
                get { return _wlasciciel.OkresDoID_Podaj(_indeks); }
             }
            
             public object Current {
                 get { return Aktualny; }
             }
        }
        
        
    }
}
