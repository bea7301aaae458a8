namespace Model.Uchwaly.Xml.DokumentPlanistyczny
{
    using System.Xml;
    
    
    /// <summary>
    /// Deklaracja klasy XmlPrzedsiewziecie.
    /// </summary>
    public class XmlPrzedsiewziecie : Model.Common.Altova.Node {
        
        /// <summary>
        /// Each collection is created here without an owner. Every constructor must call
        /// UstawWlascicielaKolekcji, or the enumerators get a null owner and fail on their first
        /// MoveNext.
        /// </summary>
        private readonly IDCollection _ID_Kolekcja = new IDCollection();
        
        private readonly SymbolCollection _Symbol_Kolekcja = new SymbolCollection();
        
        private readonly NazwaCollection _Nazwa_Kolekcja = new NazwaCollection();
        
        private readonly CelCollection _Cel_Kolekcja = new CelCollection();
        
        private readonly KolejnoscCollection _Kolejnosc_Kolekcja = new KolejnoscCollection();
        
        private readonly NazwaCelCollection _NazwaCel_Kolekcja = new NazwaCelCollection();
        
        private readonly JednostkaOdpowiedzialnaCollection _JednostkaOdpowiedzialna_Kolekcja = new JednostkaOdpowiedzialnaCollection();
        
        private readonly RokOdCollection _RokOd_Kolekcja = new RokOdCollection();
        
        private readonly RokDoCollection _RokDo_Kolekcja = new RokDoCollection();
        
        private readonly NakladyCollection _Naklady_Kolekcja = new NakladyCollection();
        
        private readonly LimitZobowiazanCollection _LimitZobowiazan_Kolekcja = new LimitZobowiazanCollection();
        
        private readonly LimitCollection _Limit_Kolekcja = new LimitCollection();
        
        private readonly ZadaniaCollection _Zadania_Kolekcja = new ZadaniaCollection();
        
        /// <summary>
        /// Konstruktor klasy 'XmlPrzedsiewziecie' używany przy dodawaniu nowego 
        /// wezła do wskazanego dokumentu XML.
        /// </summary>
        /// <param name="dokument">Dokument, do którego ma być dodany nowy węzeł reprezentujący ten obiekt.</param>
        public XmlPrzedsiewziecie(System.Xml.XmlDocument dokument) : 
                base(dokument) {
            // The collection fields are initialized before this body runs, so their owner can only
            // be set from here.
            UstawWlascicielaKolekcji();
        }
        
        /// <summary>
        /// Konstruktor klasy 'XmlPrzedsiewziecie' używany przy iterowaniu przez konkretny 
        /// element XML.
        /// </summary>
        /// <param name="wezel">Wezeł reprezentujący element XML, przez który ma być prowadzona iteracja.</param>
        public XmlPrzedsiewziecie(System.Xml.XmlNode wezel) : 
                base(wezel) {
            // Same owner wiring as in the other constructors. Without it, iterating any _Kolekcja
            // property fails.
            UstawWlascicielaKolekcji();
        }
        
        /// <summary>
        /// Konstruktor klasy 'XmlPrzedsiewziecie' używany przy iterowaniu przez konkretny 
        /// element XML.
        /// </summary>
        /// <param name="wezel">Wezeł reprezentujący element XML, przez który ma być prowadzona iteracja.</param>
        public XmlPrzedsiewziecie(Model.Common.Altova.Node wezel) : 
                base(wezel) {
            // Same owner wiring as in the other constructors. Without it, iterating any _Kolekcja
            // property fails.
            UstawWlascicielaKolekcji();
        }
        
        /// <summary>
        /// Konstruktor klasy 'XmlPrzedsiewziecie' tworzący nowy element w podanym przestrzeni nazw.
        /// </summary>
        public XmlPrzedsiewziecie(Model.Common.Altova.Document dokument, string namespaceURI, string prefix, string nazwa) : 
                base(dokument, namespaceURI, prefix, nazwa) {
            // Same owner wiring as in the other constructors. Without it, iterating any _Kolekcja
            // property fails.
            UstawWlascicielaKolekcji();
        }
        
        /// <summary>
        /// Metoda pozwala sprawdzić czy element XmlPrzedsiewziecie posiada jakiekolwiek element podrzędne.
        /// </summary>
        public bool CzyPosiadaWezlyPodrzedne() {
            // Counts attributes and elements of any name. A node that has only attributes still
            // returns true, as far as the base call counts them.
            return HasAnyDomChild();
        }
        
        /// <summary>
        /// Dostosowuje przedrostki przestrzeni nazw atrybutów i elementów potomnych elementu XmlPrzedsiewziecie.
        /// </summary>
        public override void AdjustPrefix() {
            // The loops pass false for attributes and true for elements, so each kind gets its
            // matching prefix handling. The order of the loops does not affect the result, because
            // each loop touches only nodes of one name.
            for (System.Xml.XmlNode DomAttr = GetDomFirstChild(Model.Common.Altova.Node.NodeType.Attribute, "", "ID"); 
                    DomAttr != null; DomAttr = GetDomNextChild(Model.Common.Altova.Node.NodeType.Attribute, "", "ID", DomAttr)) {
                InternalAdjustPrefix(DomAttr, false);
            }
            for (System.Xml.XmlNode DomAttr = GetDomFirstChild(Model.Common.Altova.Node.NodeType.Attribute, "", "Symbol"); 
                    DomAttr != null; DomAttr = GetDomNextChild(Model.Common.Altova.Node.NodeType.Attribute, "", "Symbol", DomAttr)) {
                InternalAdjustPrefix(DomAttr, false);
            }
            for (System.Xml.XmlNode DomAttr = GetDomFirstChild(Model.Common.Altova.Node.NodeType.Attribute, "", "Nazwa"); 
                    DomAttr != null; DomAttr = GetDomNextChild(Model.Common.Altova.Node.NodeType.Attribute, "", "Nazwa", DomAttr)) {
                InternalAdjustPrefix(DomAttr, false);
            }
            for (System.Xml.XmlNode DomAttr = GetDomFirstChild(Model.Common.Altova.Node.NodeType.Attribute, "", "Cel"); 
                    DomAttr != null; DomAttr = GetDomNextChild(Model.Common.Altova.Node.NodeType.Attribute, "", "Cel", DomAttr)) {
                InternalAdjustPrefix(DomAttr, false);
            }
            for (System.Xml.XmlNode DomElem = GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "Kolejnosc"); 
                    DomElem != null; DomElem = GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "Kolejnosc", DomElem)) {
                InternalAdjustPrefix(DomElem, true);
            }
            for (System.Xml.XmlNode DomElem = GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "NazwaCel"); 
                    DomElem != null; DomElem = GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "NazwaCel", DomElem)) {
                InternalAdjustPrefix(DomElem, true);
            }
            for (System.Xml.XmlNode DomElem = GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "JednostkaOdpowiedzialna"); 
                    DomElem != null; DomElem = GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "JednostkaOdpowiedzialna", DomElem)) {
                // The child's own prefix is adjusted first. Then its contents are handled by its
                // own class.
                InternalAdjustPrefix(DomElem, true);
                // JednostkaOdpowiedzialna has its own attributes and children, so the adjustment
                // must recurse into it. Simple-valued children such as RokOd do not need this
                // step.
                new XmlJednostkaOdpowiedzialna(DomElem).AdjustPrefix();
            }
            for (System.Xml.XmlNode DomElem = GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "RokOd"); 
                    DomElem != null; DomElem = GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "RokOd", DomElem)) {
                InternalAdjustPrefix(DomElem, true);
            }
            for (System.Xml.XmlNode DomElem = GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "RokDo"); 
                    DomElem != null; DomElem = GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "RokDo", DomElem)) {
                InternalAdjustPrefix(DomElem, true);
            }
            for (System.Xml.XmlNode DomElem = GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "Naklady"); 
                    DomElem != null; DomElem = GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "Naklady", DomElem)) {
                InternalAdjustPrefix(DomElem, true);
            }
            for (System.Xml.XmlNode DomElem = GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "LimitZobowiazan"); 
                    DomElem != null; DomElem = GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "LimitZobowiazan", DomElem)) {
                InternalAdjustPrefix(DomElem, true);
            }
            for (System.Xml.XmlNode DomElem = GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "Limit"); 
                    DomElem != null; DomElem = GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "Limit", DomElem)) {
                // Limit may occur many times. Each occurrence is adjusted and then recursed into.
                InternalAdjustPrefix(DomElem, true);
                // Xmlt_WartoscRok is a complex type, so its descendants also need their prefixes
                // adjusted.
                new Xmlt_WartoscRok(DomElem).AdjustPrefix();
            }
            for (System.Xml.XmlNode DomElem = GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "Zadania"); 
                    DomElem != null; DomElem = GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "Zadania", DomElem)) {
                InternalAdjustPrefix(DomElem, true);
                // Zadania is complex, so its nested content is adjusted by its own class.
                new XmlZadania(DomElem).AdjustPrefix();
            }
        }
        #region Użyteczne metody
        
        /// <summary>
        /// Podaje minimalną liczbę wystąpień atrybutu 'ID' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int ID_PodajMinimalnaLiczbeWystapien() {
            // ID is optional. Occurrence bounds are 0..1.
            return 0;
        }
        
        /// <summary>
        /// Podaje minimalną liczbę wystąpień atrybutu 'ID' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int ID_MinimalnaLiczbaWystapien {
            get {
                return ID_PodajMinimalnaLiczbeWystapien();
            }
        }
        
        public static int ID_PodajMaksymalnaLiczbeWystapien() {
            // An attribute can appear at most once on an element, so the maximum is 1.
            return 1;
        }
        
        /// <summary>
        /// Podaje maksymalną liczbę wystąpień atrybutu 'ID' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int ID_MaksymalnaLiczbaWystapien {
            get {
                return ID_PodajMaksymalnaLiczbeWystapien();
            }
        }
        
        /// <summary>
        /// Podaje aktualną liczbę wystąpień atrybutu 'ID' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public int ID_PodajLiczbeWystapien() {
            // This is a live count taken from the DOM on every call. It is always 0 or 1 for an
            // attribute.
            return DomChildCount(Model.Common.Altova.Node.NodeType.Attribute, "", "ID");
        }
        
        /// <summary>
        /// Podaje aktualną liczbę wystąpień atrybutu 'ID' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public int ID_LiczbaWystapien {
            get {
                return ID_PodajLiczbeWystapien();
            }
        }
        
        /// <summary>
        /// Metoda pozwala sprawdzić czy element XmlPrzedsiewziecie posiada wskazany atrybut.
        /// </summary>
        public bool ID_CzyIstnieje() {
            return HasDomChild(Model.Common.Altova.Node.NodeType.Attribute, "", "ID");
        }
        
        /// <summary>
        /// Metoda tworzy nowy wpusty atrybut 'ID' w elemencie XmlPrzedsiewziecie.
        /// </summary>
        public Xmlt_GUID ID_StworzNowyObiekt() {
            // Returns a detached value object. Nothing is written to the document until ID_Dodaj,
            // ID_Wstaw or ID_Zamien is called.
            return new Xmlt_GUID();
        }
        
        /// <summary>
        /// Podaje atrybut 'ID' w klasie XmlPrzedsiewziecie.
        /// </summary>
        /// <param name="indeks">Indeks atrybutu 'ID'.</param>
        public Xmlt_GUID ID_Podaj(int indeks) {
            // Reads the attribute text found at this index. For an attribute, only index 0 can
            // refer to an existing node.
            return new Xmlt_GUID(GetDomNodeValue(GetDomChildAt(Model.Common.Altova.Node.NodeType.Attribute, "", "ID", indeks)));
        }
        
        /// <summary>
        /// Returns null when the attribute is absent. This lets callers walk nodes without catching
        /// exceptions.
        /// </summary>
        public System.Xml.XmlNode ID_PodajPierwszyWezel() {
            return GetDomFirstChild(Model.Common.Altova.Node.NodeType.Attribute, "", "ID");
        }
        
        /// <summary>
        /// Continues a walk begun with ID_PodajPierwszyWezel. It returns null after the last match.
        /// </summary>
        public System.Xml.XmlNode ID_PodajKolejnyWezel(System.Xml.XmlNode wezel) {
            return GetDomNextChild(Model.Common.Altova.Node.NodeType.Attribute, "", "ID", wezel);
        }
        
        /// <summary>
        /// Intended for nodes returned by the first/next walk. Passing the null that ends that walk
        /// raises an exception rather than returning an empty value.
        /// </summary>
        public Xmlt_GUID ID_Podaj(System.Xml.XmlNode wezel) {
            if ((wezel == null)) {
                // A null node is reported as "Out of range", the same message used for every
                // member of this class.
                throw new Model.Common.Altova.XmlException("Out of range");
            }
            else {
                // Attributes carry their text in Value. Element members below read InnerText
                // instead.
                return new Xmlt_GUID(wezel.Value);
            }
        }
        
        /// <summary>
        /// Podaje pierwszy atrybut 'ID' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public Xmlt_GUID ID_Podaj() {
            // Shortcut for index 0, which is the only valid index for an attribute.
            return this.ID_Podaj(0);
        }
        
        /// <summary>
        /// Właściwość zwraca pierwszy atrybut 'ID' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public Xmlt_GUID ID {
            get {
                // Reads on every access. Nothing is cached, so DOM changes are seen at once.
                return ID_Podaj(0);
            }
        }
        
        /// <summary>
        /// Metoda umożliwia usunięcie wskazanego atrybutu 'ID' w klasie XmlPrzedsiewziecie.
        /// </summary>
        /// <param name="indeks">Indeks atrybutu 'ID'.</param>
        public void ID_Usun(int indeks) {
            // Removing by index shifts the later matches down by one.
            RemoveDomChildAt(Model.Common.Altova.Node.NodeType.Attribute, "", "ID", indeks);
        }
        
        /// <summary>
        /// Metoda umożliwia usunięcie pierwszego atrybutu 'ID' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public void ID_Usun() {
            ID_Usun(0);
        }
        
        /// <summary>
        /// Metoda umożliwia dodanie nowego atrybutu 'ID' do elementu XmlPrzedsiewziecie.
        /// </summary>
        public void ID_Dodaj(Xmlt_GUID nowaWartosc) {
            // A null value is skipped silently. The document stays unchanged and no error is
            // raised.
            if ((nowaWartosc.IsNull() == false)) {
                AppendDomChild(Model.Common.Altova.Node.NodeType.Attribute, "", "ID", nowaWartosc.ToString());
            }
        }
        
        /// <summary>
        /// Metoda umożliwia wstawienie nowego atrybutu 'ID' do elementu XmlPrzedsiewziecie, przed 
        /// wybranym elementem wskazącym przez zmienną 'indeks'.
        /// </summary>
        public void ID_Wstaw(Xmlt_GUID nowaWartosc, int indeks) {
            // As in ID_Dodaj, a null value inserts nothing.
            if ((nowaWartosc.IsNull() == false)) {
                InsertDomChildAt(Model.Common.Altova.Node.NodeType.Attribute, "", "ID", indeks, nowaWartosc.ToString());
            }
        }
        
        /// <summary>
        /// Metoda umożliwia zamianę atrybutu 'ID' elementu XmlPrzedsiewziecie na wskazany.
        /// </summary>
        public void ID_Zamien(Xmlt_GUID nowaWartosc, int indeks) {
            // Unlike ID_Dodaj, there is no IsNull check here, so the text of a null value is
            // written as it is.
            ReplaceDomChildAt(Model.Common.Altova.Node.NodeType.Attribute, "", "ID", indeks, nowaWartosc.ToString());
        }
        
        /// <summary>
        /// Właściwość zwraca kolekcję wszystkich atrybutów 'ID' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public IDCollection ID_Kolekcja {
            get {
                return _ID_Kolekcja;
            }
        }
        
        /// <summary>
        /// Podaje minimalną liczbę wystąpień atrybutu 'Symbol' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int Symbol_PodajMinimalnaLiczbeWystapien() {
            // Symbol is optional. Occurrence bounds are 0..1.
            return 0;
        }
        
        /// <summary>
        /// Podaje minimalną liczbę wystąpień atrybutu 'Symbol' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int Symbol_MinimalnaLiczbaWystapien {
            get {
                return Symbol_PodajMinimalnaLiczbeWystapien();
            }
        }
        
        public static int Symbol_PodajMaksymalnaLiczbeWystapien() {
            return 1;
        }
        
        /// <summary>
        /// Podaje maksymalną liczbę wystąpień atrybutu 'Symbol' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int Symbol_MaksymalnaLiczbaWystapien {
            get {
                return Symbol_PodajMaksymalnaLiczbeWystapien();
            }
        }
        
        /// <summary>
        /// Podaje aktualną liczbę wystąpień atrybutu 'Symbol' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public int Symbol_PodajLiczbeWystapien() {
            return DomChildCount(Model.Common.Altova.Node.NodeType.Attribute, "", "Symbol");
        }
        
        /// <summary>
        /// Podaje aktualną liczbę wystąpień atrybutu 'Symbol' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public int Symbol_LiczbaWystapien {
            get {
                return Symbol_PodajLiczbeWystapien();
            }
        }
        
        /// <summary>
        /// Metoda pozwala sprawdzić czy element XmlPrzedsiewziecie posiada wskazany atrybut.
        /// </summary>
        public bool Symbol_CzyIstnieje() {
            return HasDomChild(Model.Common.Altova.Node.NodeType.Attribute, "", "Symbol");
        }
        
        /// <summary>
        /// Metoda tworzy nowy wpusty atrybut 'Symbol' w elemencie XmlPrzedsiewziecie.
        /// </summary>
        public Model.Common.Altova.SchemaString Symbol_StworzNowyObiekt() {
            return new Model.Common.Altova.SchemaString();
        }
        
        /// <summary>
        /// Podaje atrybut 'Symbol' w klasie XmlPrzedsiewziecie.
        /// </summary>
        /// <param name="indeks">Indeks atrybutu 'Symbol'.</param>
        public Model.Common.Altova.SchemaString Symbol_Podaj(int indeks) {
            // Reads the Symbol attribute text found at the given index.
            return new Model.Common.Altova.SchemaString(GetDomNodeValue(GetDomChildAt(Model.Common.Altova.Node.NodeType.Attribute, "", "Symbol", indeks)));
        }
        
        public System.Xml.XmlNode Symbol_PodajPierwszyWezel() {
            return GetDomFirstChild(Model.Common.Altova.Node.NodeType.Attribute, "", "Symbol");
        }
        
        public System.Xml.XmlNode Symbol_PodajKolejnyWezel(System.Xml.XmlNode wezel) {
            return GetDomNextChild(Model.Common.Altova.Node.NodeType.Attribute, "", "Symbol", wezel);
        }
        
        public Model.Common.Altova.SchemaString Symbol_Podaj(System.Xml.XmlNode wezel) {
            // A null node raises "Out of range" instead of yielding an empty string.
            if ((wezel == null)) {
                throw new Model.Common.Altova.XmlException("Out of range");
            }
            else {
                return new Model.Common.Altova.SchemaString(wezel.Value);
            }
        }
        
        /// <summary>
        /// Podaje pierwszy atrybut 'Symbol' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public Model.Common.Altova.SchemaString Symbol_Podaj() {
            return this.Symbol_Podaj(0);
        }
        
        /// <summary>
        /// Właściwość zwraca pierwszy atrybut 'Symbol' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public Model.Common.Altova.SchemaString Symbol {
            get {
                return Symbol_Podaj(0);
            }
        }
        
        /// <summary>
        /// Metoda umożliwia usunięcie wskazanego atrybutu 'Symbol' w klasie XmlPrzedsiewziecie.
        /// </summary>
        /// <param name="indeks">Indeks atrybutu 'Symbol'.</param>
        public void Symbol_Usun(int indeks) {
            RemoveDomChildAt(Model.Common.Altova.Node.NodeType.Attribute, "", "Symbol", indeks);
        }
        
        /// <summary>
        /// Metoda umożliwia usunięcie pierwszego atrybutu 'Symbol' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public void Symbol_Usun() {
            Symbol_Usun(0);
        }
        
        /// <summary>
        /// Metoda umożliwia dodanie nowego atrybutu 'Symbol' do elementu XmlPrzedsiewziecie.
        /// </summary>
        public void Symbol_Dodaj(Model.Common.Altova.SchemaString nowaWartosc) {
            // A null value is skipped, so no empty Symbol attribute is ever appended.
            if ((nowaWartosc.IsNull() == false)) {
                AppendDomChild(Model.Common.Altova.Node.NodeType.Attribute, "", "Symbol", nowaWartosc.ToString());
            }
        }
        
        /// <summary>
        /// Metoda umożliwia wstawienie nowego atrybutu 'Symbol' do elementu XmlPrzedsiewziecie, przed 
        /// wybranym elementem wskazącym przez zmienną 'indeks'.
        /// </summary>
        public void Symbol_Wstaw(Model.Common.Altova.SchemaString nowaWartosc, int indeks) {
            if ((nowaWartosc.IsNull() == false)) {
                InsertDomChildAt(Model.Common.Altova.Node.NodeType.Attribute, "", "Symbol", indeks, nowaWartosc.ToString());
            }
        }
        
        /// <summary>
        /// Metoda umożliwia zamianę atrybutu 'Symbol' elementu XmlPrzedsiewziecie na wskazany.
        /// </summary>
        public void Symbol_Zamien(Model.Common.Altova.SchemaString nowaWartosc, int indeks) {
            // There is no null check, unlike Symbol_Dodaj and Symbol_Wstaw.
            ReplaceDomChildAt(Model.Common.Altova.Node.NodeType.Attribute, "", "Symbol", indeks, nowaWartosc.ToString());
        }
        
        /// <summary>
        /// Właściwość zwraca kolekcję wszystkich atrybutów 'Symbol' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public SymbolCollection Symbol_Kolekcja {
            get {
                return _Symbol_Kolekcja;
            }
        }
        
        /// <summary>
        /// Podaje minimalną liczbę wystąpień atrybutu 'Nazwa' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int Nazwa_PodajMinimalnaLiczbeWystapien() {
            // Nazwa is required: minimum 1, maximum 1. Removing it leaves the element below its
            // minimum, and nothing here prevents that.
            return 1;
        }
        
        /// <summary>
        /// Podaje minimalną liczbę wystąpień atrybutu 'Nazwa' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int Nazwa_MinimalnaLiczbaWystapien {
            get {
                return Nazwa_PodajMinimalnaLiczbeWystapien();
            }
        }
        
        public static int Nazwa_PodajMaksymalnaLiczbeWystapien() {
            return 1;
        }
        
        /// <summary>
        /// Podaje maksymalną liczbę wystąpień atrybutu 'Nazwa' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int Nazwa_MaksymalnaLiczbaWystapien {
            get {
                return Nazwa_PodajMaksymalnaLiczbeWystapien();
            }
        }
        
        /// <summary>
        /// Podaje aktualną liczbę wystąpień atrybutu 'Nazwa' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public int Nazwa_PodajLiczbeWystapien() {
            return DomChildCount(Model.Common.Altova.Node.NodeType.Attribute, "", "Nazwa");
        }
        
        /// <summary>
        /// Podaje aktualną liczbę wystąpień atrybutu 'Nazwa' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public int Nazwa_LiczbaWystapien {
            get {
                return Nazwa_PodajLiczbeWystapien();
            }
        }
        
        /// <summary>
        /// Metoda pozwala sprawdzić czy element XmlPrzedsiewziecie posiada wskazany atrybut.
        /// </summary>
        public bool Nazwa_CzyIstnieje() {
            return HasDomChild(Model.Common.Altova.Node.NodeType.Attribute, "", "Nazwa");
        }
        
        /// <summary>
        /// Metoda tworzy nowy wpusty atrybut 'Nazwa' w elemencie XmlPrzedsiewziecie.
        /// </summary>
        public XmlNazwa Nazwa_StworzNowyObiekt() {
            // Returns a detached value. It reaches the document only through Nazwa_Dodaj,
            // Nazwa_Wstaw or Nazwa_Zamien.
            return new XmlNazwa();
        }
        
        /// <summary>
        /// Podaje atrybut 'Nazwa' w klasie XmlPrzedsiewziecie.
        /// </summary>
        /// <param name="indeks">Indeks atrybutu 'Nazwa'.</param>
        public XmlNazwa Nazwa_Podaj(int indeks) {
            return new XmlNazwa(GetDomNodeValue(GetDomChildAt(Model.Common.Altova.Node.NodeType.Attribute, "", "Nazwa", indeks)));
        }
        
        public System.Xml.XmlNode Nazwa_PodajPierwszyWezel() {
            return GetDomFirstChild(Model.Common.Altova.Node.NodeType.Attribute, "", "Nazwa");
        }
        
        public System.Xml.XmlNode Nazwa_PodajKolejnyWezel(System.Xml.XmlNode wezel) {
            return GetDomNextChild(Model.Common.Altova.Node.NodeType.Attribute, "", "Nazwa", wezel);
        }
        
        public XmlNazwa Nazwa_Podaj(System.Xml.XmlNode wezel) {
            if ((wezel == null)) {
                throw new Model.Common.Altova.XmlException("Out of range");
            }
            else {
                return new XmlNazwa(wezel.Value);
            }
        }
        
        /// <summary>
        /// Podaje pierwszy atrybut 'Nazwa' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public XmlNazwa Nazwa_Podaj() {
            return this.Nazwa_Podaj(0);
        }
        
        /// <summary>
        /// Właściwość zwraca pierwszy atrybut 'Nazwa' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public XmlNazwa Nazwa {
            get {
                return Nazwa_Podaj(0);
            }
        }
        
        /// <summary>
        /// Metoda umożliwia usunięcie wskazanego atrybutu 'Nazwa' w klasie XmlPrzedsiewziecie.
        /// </summary>
        /// <param name="indeks">Indeks atrybutu 'Nazwa'.</param>
        public void Nazwa_Usun(int indeks) {
            RemoveDomChildAt(Model.Common.Altova.Node.NodeType.Attribute, "", "Nazwa", indeks);
        }
        
        /// <summary>
        /// Metoda umożliwia usunięcie pierwszego atrybutu 'Nazwa' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public void Nazwa_Usun() {
            Nazwa_Usun(0);
        }
        
        /// <summary>
        /// Metoda umożliwia dodanie nowego atrybutu 'Nazwa' do elementu XmlPrzedsiewziecie.
        /// </summary>
        public void Nazwa_Dodaj(XmlNazwa nowaWartosc) {
            // A null value adds nothing, so a required Nazwa stays missing if a null is passed.
            if ((nowaWartosc.IsNull() == false)) {
                AppendDomChild(Model.Common.Altova.Node.NodeType.Attribute, "", "Nazwa", nowaWartosc.ToString());
            }
        }
        
        /// <summary>
        /// Metoda umożliwia wstawienie nowego atrybutu 'Nazwa' do elementu XmlPrzedsiewziecie, przed 
        /// wybranym elementem wskazącym przez zmienną 'indeks'.
        /// </summary>
        public void Nazwa_Wstaw(XmlNazwa nowaWartosc, int indeks) {
            if ((nowaWartosc.IsNull() == false)) {
                InsertDomChildAt(Model.Common.Altova.Node.NodeType.Attribute, "", "Nazwa", indeks, nowaWartosc.ToString());
            }
        }
        
        /// <summary>
        /// Metoda umożliwia zamianę atrybutu 'Nazwa' elementu XmlPrzedsiewziecie na wskazany.
        /// </summary>
        public void Nazwa_Zamien(XmlNazwa nowaWartosc, int indeks) {
            // There is no null check on replacement.
            ReplaceDomChildAt(Model.Common.Altova.Node.NodeType.Attribute, "", "Nazwa", indeks, nowaWartosc.ToString());
        }
        
        /// <summary>
        /// Właściwość zwraca kolekcję wszystkich atrybutów 'Nazwa' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public NazwaCollection Nazwa_Kolekcja {
            get {
                return _Nazwa_Kolekcja;
            }
        }
        
        /// <summary>
        /// Podaje minimalną liczbę wystąpień atrybutu 'Cel' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int Cel_PodajMinimalnaLiczbeWystapien() {
            // Cel is optional. Occurrence bounds are 0..1.
            return 0;
        }
        
        /// <summary>
        /// Podaje minimalną liczbę wystąpień atrybutu 'Cel' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int Cel_MinimalnaLiczbaWystapien {
            get {
                return Cel_PodajMinimalnaLiczbeWystapien();
            }
        }
        
        public static int Cel_PodajMaksymalnaLiczbeWystapien() {
            return 1;
        }
        
        /// <summary>
        /// Podaje maksymalną liczbę wystąpień atrybutu 'Cel' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int Cel_MaksymalnaLiczbaWystapien {
            get {
                return Cel_PodajMaksymalnaLiczbeWystapien();
            }
        }
        
        /// <summary>
        /// Podaje aktualną liczbę wystąpień atrybutu 'Cel' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public int Cel_PodajLiczbeWystapien() {
            return DomChildCount(Model.Common.Altova.Node.NodeType.Attribute, "", "Cel");
        }
        
        /// <summary>
        /// Podaje aktualną liczbę wystąpień atrybutu 'Cel' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public int Cel_LiczbaWystapien {
            get {
                return Cel_PodajLiczbeWystapien();
            }
        }
        
        /// <summary>
        /// Metoda pozwala sprawdzić czy element XmlPrzedsiewziecie posiada wskazany atrybut.
        /// </summary>
        public bool Cel_CzyIstnieje() {
            return HasDomChild(Model.Common.Altova.Node.NodeType.Attribute, "", "Cel");
        }
        
        /// <summary>
        /// Metoda tworzy nowy wpusty atrybut 'Cel' w elemencie XmlPrzedsiewziecie.
        /// </summary>
        public Model.Common.Altova.SchemaString Cel_StworzNowyObiekt() {
            return new Model.Common.Altova.SchemaString();
        }
        
        /// <summary>
        /// Podaje atrybut 'Cel' w klasie XmlPrzedsiewziecie.
        /// </summary>
        /// <param name="indeks">Indeks atrybutu 'Cel'.</param>
        public Model.Common.Altova.SchemaString Cel_Podaj(int indeks) {
            return new Model.Common.Altova.SchemaString(GetDomNodeValue(GetDomChildAt(Model.Common.Altova.Node.NodeType.Attribute, "", "Cel", indeks)));
        }
        
        public System.Xml.XmlNode Cel_PodajPierwszyWezel() {
            return GetDomFirstChild(Model.Common.Altova.Node.NodeType.Attribute, "", "Cel");
        }
        
        public System.Xml.XmlNode Cel_PodajKolejnyWezel(System.Xml.XmlNode wezel) {
            return GetDomNextChild(Model.Common.Altova.Node.NodeType.Attribute, "", "Cel", wezel);
        }
        
        /// <summary>
        /// A null node raises "Out of range".
        /// </summary>
        public Model.Common.Altova.SchemaString Cel_Podaj(System.Xml.XmlNode wezel) {
            if ((wezel == null)) {
                throw new Model.Common.Altova.XmlException("Out of range");
            }
            else {
                return new Model.Common.Altova.SchemaString(wezel.Value);
            }
        }
        
        /// <summary>
        /// Podaje pierwszy atrybut 'Cel' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public Model.Common.Altova.SchemaString Cel_Podaj() {
            return this.Cel_Podaj(0);
        }
        
        /// <summary>
        /// Właściwość zwraca pierwszy atrybut 'Cel' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public Model.Common.Altova.SchemaString Cel {
            get {
                return Cel_Podaj(0);
            }
        }
        
        /// <summary>
        /// Metoda umożliwia usunięcie wskazanego atrybutu 'Cel' w klasie XmlPrzedsiewziecie.
        /// </summary>
        /// <param name="indeks">Indeks atrybutu 'Cel'.</param>
        public void Cel_Usun(int indeks) {
            RemoveDomChildAt(Model.Common.Altova.Node.NodeType.Attribute, "", "Cel", indeks);
        }
        
        /// <summary>
        /// Metoda umożliwia usunięcie pierwszego atrybutu 'Cel' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public void Cel_Usun() {
            Cel_Usun(0);
        }
        
        /// <summary>
        /// Metoda umożliwia dodanie nowego atrybutu 'Cel' do elementu XmlPrzedsiewziecie.
        /// </summary>
        public void Cel_Dodaj(Model.Common.Altova.SchemaString nowaWartosc) {
            // A null value is skipped silently.
            if ((nowaWartosc.IsNull() == false)) {
                AppendDomChild(Model.Common.Altova.Node.NodeType.Attribute, "", "Cel", nowaWartosc.ToString());
            }
        }
        
        /// <summary>
        /// Metoda umożliwia wstawienie nowego atrybutu 'Cel' do elementu XmlPrzedsiewziecie, przed 
        /// wybranym elementem wskazącym przez zmienną 'indeks'.
        /// </summary>
        public void Cel_Wstaw(Model.Common.Altova.SchemaString nowaWartosc, int indeks) {
            if ((nowaWartosc.IsNull() == false)) {
                InsertDomChildAt(Model.Common.Altova.Node.NodeType.Attribute, "", "Cel", indeks, nowaWartosc.ToString());
            }
        }
        
        /// <summary>
        /// Metoda umożliwia zamianę atrybutu 'Cel' elementu XmlPrzedsiewziecie na wskazany.
        /// </summary>
        public void Cel_Zamien(Model.Common.Altova.SchemaString nowaWartosc, int indeks) {
            // There is no null check on replacement.
            ReplaceDomChildAt(Model.Common.Altova.Node.NodeType.Attribute, "", "Cel", indeks, nowaWartosc.ToString());
        }
        
        /// <summary>
        /// Właściwość zwraca kolekcję wszystkich atrybutów 'Cel' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public CelCollection Cel_Kolekcja {
            get {
                return _Cel_Kolekcja;
            }
        }
        
        /// <summary>
        /// Podaje minimalną liczbę wystąpień elementu 'Kolejnosc' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int Kolejnosc_PodajMinimalnaLiczbeWystapien() {
            // Kolejnosc is an optional child element. Occurrence bounds are 0..1.
            return 0;
        }
        
        /// <summary>
        /// Podaje minimalną liczbę wystąpień elementu 'Kolejnosc' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int Kolejnosc_MinimalnaLiczbaWystapien {
            get {
                return Kolejnosc_PodajMinimalnaLiczbeWystapien();
            }
        }
        
        public static int Kolejnosc_PodajMaksymalnaLiczbeWystapien() {
            return 1;
        }
        
        /// <summary>
        /// Podaje maksymalną liczbę wystąpień elementu 'Kolejnosc' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int Kolejnosc_MaksymalnaLiczbaWystapien {
            get {
                return Kolejnosc_PodajMaksymalnaLiczbeWystapien();
            }
        }
        
        /// <summary>
        /// Podaje aktualną liczbę wystąpień elementu 'Kolejnosc' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public int Kolejnosc_PodajLiczbeWystapien() {
            return DomChildCount(Model.Common.Altova.Node.NodeType.Element, "", "Kolejnosc");
        }
        
        /// <summary>
        /// Podaje aktualną liczbę wystąpień elementu 'Kolejnosc' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public int Kolejnosc_LiczbaWystapien {
            get {
                return Kolejnosc_PodajLiczbeWystapien();
            }
        }
        
        /// <summary>
        /// Metoda pozwala sprawdzić czy element XmlPrzedsiewziecie posiada wskazany element podrzędny.
        /// </summary>
        public bool Kolejnosc_CzyIstnieje() {
            return HasDomChild(Model.Common.Altova.Node.NodeType.Element, "", "Kolejnosc");
        }
        
        /// <summary>
        /// Metoda tworzy nowy wpusty element 'Kolejnosc' w elemencie XmlPrzedsiewziecie.
        /// </summary>
        public Model.Common.Altova.SchemaInt Kolejnosc_StworzNowyObiekt() {
            return new Model.Common.Altova.SchemaInt();
        }
        
        /// <summary>
        /// Podaje element 'Kolejnosc' w klasie XmlPrzedsiewziecie.
        /// </summary>
        /// <param name="indeks">Indeks elementu 'Kolejnosc'.</param>
        public Model.Common.Altova.SchemaInt Kolejnosc_Podaj(int indeks) {
            // An element's value is read from the node found at the given index and parsed as a
            // SchemaInt.
            return new Model.Common.Altova.SchemaInt(GetDomNodeValue(GetDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "Kolejnosc", indeks)));
        }
        
        public System.Xml.XmlNode Kolejnosc_PodajPierwszyWezel() {
            return GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "Kolejnosc");
        }
        
        public System.Xml.XmlNode Kolejnosc_PodajKolejnyWezel(System.Xml.XmlNode wezel) {
            return GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "Kolejnosc", wezel);
        }
        
        public Model.Common.Altova.SchemaInt Kolejnosc_Podaj(System.Xml.XmlNode wezel) {
            if ((wezel == null)) {
                throw new Model.Common.Altova.XmlException("Out of range");
            }
            else {
                // For elements the text is taken from InnerText. That includes the text of any
                // nested nodes.
                return new Model.Common.Altova.SchemaInt(wezel.InnerText);
            }
        }
        
        /// <summary>
        /// Podaje pierwszy element 'Kolejnosc' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public Model.Common.Altova.SchemaInt Kolejnosc_Podaj() {
            return this.Kolejnosc_Podaj(0);
        }
        
        /// <summary>
        /// Właściwość zwraca pierwszy element 'Kolejnosc' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public Model.Common.Altova.SchemaInt Kolejnosc {
            get {
                return Kolejnosc_Podaj(0);
            }
        }
        
        /// <summary>
        /// Metoda umożliwia usunięcie wskazanego elementu 'Kolejnosc' w klasie XmlPrzedsiewziecie.
        /// </summary>
        /// <param name="indeks">Indeks elementu 'Kolejnosc'.</param>
        public void Kolejnosc_Usun(int indeks) {
            RemoveDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "Kolejnosc", indeks);
        }
        
        /// <summary>
        /// Metoda umożliwia usunięcie pierwszego elementu 'Kolejnosc' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public void Kolejnosc_Usun() {
            Kolejnosc_Usun(0);
        }
        
        /// <summary>
        /// Metoda umożliwia dodanie nowego elementu 'Kolejnosc' do elementu XmlPrzedsiewziecie.
        /// </summary>
        public void Kolejnosc_Dodaj(Model.Common.Altova.SchemaInt nowaWartosc) {
            // A null SchemaInt is skipped, so no empty Kolejnosc element is created.
            if ((nowaWartosc.IsNull() == false)) {
                AppendDomChild(Model.Common.Altova.Node.NodeType.Element, "", "Kolejnosc", nowaWartosc.ToString());
            }
        }
        
        /// <summary>
        /// Metoda umożliwia wstawienie nowego elementu 'Kolejnosc' do elementu XmlPrzedsiewziecie, przed 
        /// wybranym elementem wskazącym przez zmienną 'indeks'.
        /// </summary>
        public void Kolejnosc_Wstaw(Model.Common.Altova.SchemaInt nowaWartosc, int indeks) {
            if ((nowaWartosc.IsNull() == false)) {
                InsertDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "Kolejnosc", indeks, nowaWartosc.ToString());
            }
        }
        
        /// <summary>
        /// Metoda umożliwia zamianę elementu 'Kolejnosc' elementu XmlPrzedsiewziecie na wskazany.
        /// </summary>
        public void Kolejnosc_Zamien(Model.Common.Altova.SchemaInt nowaWartosc, int indeks) {
            // Replaces the element at this index with new text. There is no null check.
            ReplaceDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "Kolejnosc", indeks, nowaWartosc.ToString());
        }
        
        /// <summary>
        /// Właściwość zwraca kolekcję wszystkich elementów 'Kolejnosc' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public KolejnoscCollection Kolejnosc_Kolekcja {
            get {
                return _Kolejnosc_Kolekcja;
            }
        }
        
        /// <summary>
        /// Podaje minimalną liczbę wystąpień elementu 'NazwaCel' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int NazwaCel_PodajMinimalnaLiczbeWystapien() {
            // NazwaCel is a required element: minimum 1, maximum 1.
            return 1;
        }
        
        /// <summary>
        /// Podaje minimalną liczbę wystąpień elementu 'NazwaCel' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int NazwaCel_MinimalnaLiczbaWystapien {
            get {
                return NazwaCel_PodajMinimalnaLiczbeWystapien();
            }
        }
        
        public static int NazwaCel_PodajMaksymalnaLiczbeWystapien() {
            return 1;
        }
        
        /// <summary>
        /// Podaje maksymalną liczbę wystąpień elementu 'NazwaCel' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int NazwaCel_MaksymalnaLiczbaWystapien {
            get {
                return NazwaCel_PodajMaksymalnaLiczbeWystapien();
            }
        }
        
        /// <summary>
        /// Podaje aktualną liczbę wystąpień elementu 'NazwaCel' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public int NazwaCel_PodajLiczbeWystapien() {
            return DomChildCount(Model.Common.Altova.Node.NodeType.Element, "", "NazwaCel");
        }
        
        /// <summary>
        /// Podaje aktualną liczbę wystąpień elementu 'NazwaCel' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public int NazwaCel_LiczbaWystapien {
            get {
                return NazwaCel_PodajLiczbeWystapien();
            }
        }
        
        /// <summary>
        /// Metoda pozwala sprawdzić czy element XmlPrzedsiewziecie posiada wskazany element podrzędny.
        /// </summary>
        public bool NazwaCel_CzyIstnieje() {
            return HasDomChild(Model.Common.Altova.Node.NodeType.Element, "", "NazwaCel");
        }
        
        /// <summary>
        /// Metoda tworzy nowy wpusty element 'NazwaCel' w elemencie XmlPrzedsiewziecie.
        /// </summary>
        public XmlNazwaCel NazwaCel_StworzNowyObiekt() {
            return new XmlNazwaCel();
        }
        
        /// <summary>
        /// Podaje element 'NazwaCel' w klasie XmlPrzedsiewziecie.
        /// </summary>
        /// <param name="indeks">Indeks elementu 'NazwaCel'.</param>
        public XmlNazwaCel NazwaCel_Podaj(int indeks) {
            return new XmlNazwaCel(GetDomNodeValue(GetDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "NazwaCel", indeks)));
        }
        
        public System.Xml.XmlNode NazwaCel_PodajPierwszyWezel() {
            return GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "NazwaCel");
        }
        
        public System.Xml.XmlNode NazwaCel_PodajKolejnyWezel(System.Xml.XmlNode wezel) {
            return GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "NazwaCel", wezel);
        }
        
        public XmlNazwaCel NazwaCel_Podaj(System.Xml.XmlNode wezel) {
            if ((wezel == null)) {
                throw new Model.Common.Altova.XmlException("Out of range");
            }
            else {
                // For this simple-valued element, InnerText is the value.
                return new XmlNazwaCel(wezel.InnerText);
            }
        }
        
        /// <summary>
        /// Podaje pierwszy element 'NazwaCel' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public XmlNazwaCel NazwaCel_Podaj() {
            return this.NazwaCel_Podaj(0);
        }
        
        /// <summary>
        /// Właściwość zwraca pierwszy element 'NazwaCel' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public XmlNazwaCel NazwaCel {
            get {
                return NazwaCel_Podaj(0);
            }
        }
        
        /// <summary>
        /// Metoda umożliwia usunięcie wskazanego elementu 'NazwaCel' w klasie XmlPrzedsiewziecie.
        /// </summary>
        /// <param name="indeks">Indeks elementu 'NazwaCel'.</param>
        public void NazwaCel_Usun(int indeks) {
            RemoveDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "NazwaCel", indeks);
        }
        
        /// <summary>
        /// Metoda umożliwia usunięcie pierwszego elementu 'NazwaCel' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public void NazwaCel_Usun() {
            NazwaCel_Usun(0);
        }
        
        /// <summary>
        /// Metoda umożliwia dodanie nowego elementu 'NazwaCel' do elementu XmlPrzedsiewziecie.
        /// </summary>
        public void NazwaCel_Dodaj(XmlNazwaCel nowaWartosc) {
            // A null value adds nothing.
            if ((nowaWartosc.IsNull() == false)) {
                AppendDomChild(Model.Common.Altova.Node.NodeType.Element, "", "NazwaCel", nowaWartosc.ToString());
            }
        }
        
        /// <summary>
        /// Metoda umożliwia wstawienie nowego elementu 'NazwaCel' do elementu XmlPrzedsiewziecie, przed 
        /// wybranym elementem wskazącym przez zmienną 'indeks'.
        /// </summary>
        public void NazwaCel_Wstaw(XmlNazwaCel nowaWartosc, int indeks) {
            if ((nowaWartosc.IsNull() == false)) {
                InsertDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "NazwaCel", indeks, nowaWartosc.ToString());
            }
        }
        
        /// <summary>
        /// Metoda umożliwia zamianę elementu 'NazwaCel' elementu XmlPrzedsiewziecie na wskazany.
        /// </summary>
        public void NazwaCel_Zamien(XmlNazwaCel nowaWartosc, int indeks) {
            ReplaceDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "NazwaCel", indeks, nowaWartosc.ToString());
        }
        
        /// <summary>
        /// Właściwość zwraca kolekcję wszystkich elementów 'NazwaCel' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public NazwaCelCollection NazwaCel_Kolekcja {
            get {
                return _NazwaCel_Kolekcja;
            }
        }
        
        /// <summary>
        /// Podaje minimalną liczbę wystąpień elementu 'JednostkaOdpowiedzialna' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int JednostkaOdpowiedzialna_PodajMinimalnaLiczbeWystapien() {
            // JednostkaOdpowiedzialna is required and occurs exactly once.
            return 1;
        }
        
        /// <summary>
        /// Podaje minimalną liczbę wystąpień elementu 'JednostkaOdpowiedzialna' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int JednostkaOdpowiedzialna_MinimalnaLiczbaWystapien {
            get {
                return JednostkaOdpowiedzialna_PodajMinimalnaLiczbeWystapien();
            }
        }
        
        public static int JednostkaOdpowiedzialna_PodajMaksymalnaLiczbeWystapien() {
            return 1;
        }
        
        /// <summary>
        /// Podaje maksymalną liczbę wystąpień elementu 'JednostkaOdpowiedzialna' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int JednostkaOdpowiedzialna_MaksymalnaLiczbaWystapien {
            get {
                return JednostkaOdpowiedzialna_PodajMaksymalnaLiczbeWystapien();
            }
        }
        
        /// <summary>
        /// Podaje aktualną liczbę wystąpień elementu 'JednostkaOdpowiedzialna' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public int JednostkaOdpowiedzialna_PodajLiczbeWystapien() {
            return DomChildCount(Model.Common.Altova.Node.NodeType.Element, "", "JednostkaOdpowiedzialna");
        }
        
        /// <summary>
        /// Podaje aktualną liczbę wystąpień elementu 'JednostkaOdpowiedzialna' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public int JednostkaOdpowiedzialna_LiczbaWystapien {
            get {
                return JednostkaOdpowiedzialna_PodajLiczbeWystapien();
            }
        }
        
        /// <summary>
        /// Metoda pozwala sprawdzić czy element XmlPrzedsiewziecie posiada wskazany element podrzędny.
        /// </summary>
        public bool JednostkaOdpowiedzialna_CzyIstnieje() {
            return HasDomChild(Model.Common.Altova.Node.NodeType.Element, "", "JednostkaOdpowiedzialna");
        }
        
        /// <summary>
        /// Metoda tworzy nowy wpusty element 'JednostkaOdpowiedzialna' w elemencie XmlPrzedsiewziecie.
        /// </summary>
        public XmlJednostkaOdpowiedzialna JednostkaOdpowiedzialna_StworzNowyObiekt() {
            // Created in this element's owning document, so it can be appended here later. It has
            // no namespace, matching the "" used in the lookups, and stays detached until
            // JednostkaOdpowiedzialna_Dodaj or JednostkaOdpowiedzialna_Wstaw is called.
            return new XmlJednostkaOdpowiedzialna((System.Xml.XmlNode)(domNode.OwnerDocument.CreateElement("JednostkaOdpowiedzialna", "")));
        }
        
        /// <summary>
        /// Podaje element 'JednostkaOdpowiedzialna' w klasie XmlPrzedsiewziecie.
        /// </summary>
        /// <param name="indeks">Indeks elementu 'JednostkaOdpowiedzialna'.</param>
        public XmlJednostkaOdpowiedzialna JednostkaOdpowiedzialna_Podaj(int indeks) {
            // A complex child is wrapped around the DOM node itself, not a copy of its text. Edits
            // through the wrapper change the document.
            System.Xml.XmlNode wezel = GetDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "JednostkaOdpowiedzialna", indeks);
            // Delegates to the node overload, so a missing index surfaces as "Out of range" when
            // the lookup yields null.
            return JednostkaOdpowiedzialna_Podaj(wezel);
        }
        
        public System.Xml.XmlNode JednostkaOdpowiedzialna_PodajPierwszyWezel() {
            return GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "JednostkaOdpowiedzialna");
        }
        
        public System.Xml.XmlNode JednostkaOdpowiedzialna_PodajKolejnyWezel(System.Xml.XmlNode wezel) {
            return GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "JednostkaOdpowiedzialna", wezel);
        }
        
        public XmlJednostkaOdpowiedzialna JednostkaOdpowiedzialna_Podaj(System.Xml.XmlNode wezel) {
            if ((wezel == null)) {
                throw new Model.Common.Altova.XmlException("Out of range");
            }
            else {
                // The wrapper shares the live node.
                return new XmlJednostkaOdpowiedzialna(wezel);
            }
        }
        
        /// <summary>
        /// Podaje pierwszy element 'JednostkaOdpowiedzialna' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public XmlJednostkaOdpowiedzialna JednostkaOdpowiedzialna_Podaj() {
            return this.JednostkaOdpowiedzialna_Podaj(0);
        }
        
        /// <summary>
        /// Właściwość zwraca pierwszy element 'JednostkaOdpowiedzialna' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public XmlJednostkaOdpowiedzialna JednostkaOdpowiedzialna {
            get {
                return JednostkaOdpowiedzialna_Podaj(0);
            }
        }
        
        /// <summary>
        /// Metoda umożliwia usunięcie wskazanego elementu 'JednostkaOdpowiedzialna' w klasie XmlPrzedsiewziecie.
        /// </summary>
        /// <param name="indeks">Indeks elementu 'JednostkaOdpowiedzialna'.</param>
        public void JednostkaOdpowiedzialna_Usun(int indeks) {
            RemoveDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "JednostkaOdpowiedzialna", indeks);
        }
        
        /// <summary>
        /// Metoda umożliwia usunięcie pierwszego elementu 'JednostkaOdpowiedzialna' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public void JednostkaOdpowiedzialna_Usun() {
            JednostkaOdpowiedzialna_Usun(0);
        }
        
        /// <summary>
        /// Metoda umożliwia dodanie nowego elementu 'JednostkaOdpowiedzialna' do elementu XmlPrzedsiewziecie.
        /// </summary>
        public void JednostkaOdpowiedzialna_Dodaj(XmlJednostkaOdpowiedzialna nowaWartosc) {
            // Complex children are added as whole elements, without the IsNull filter that value
            // members use.
            AppendDomElement("", "JednostkaOdpowiedzialna", nowaWartosc);
        }
        
        /// <summary>
        /// Metoda umożliwia wstawienie nowego elementu 'JednostkaOdpowiedzialna' do elementu XmlPrzedsiewziecie, przed 
        /// wybranym elementem wskazącym przez zmienną 'indeks'.
        /// </summary>
        public void JednostkaOdpowiedzialna_Wstaw(XmlJednostkaOdpowiedzialna nowaWartosc, int indeks) {
            InsertDomElementAt("", "JednostkaOdpowiedzialna", indeks, nowaWartosc);
        }
        
        /// <summary>
        /// Metoda umożliwia zamianę elementu 'JednostkaOdpowiedzialna' elementu XmlPrzedsiewziecie na wskazany.
        /// </summary>
        public void JednostkaOdpowiedzialna_Zamien(XmlJednostkaOdpowiedzialna nowaWartosc, int indeks) {
            // Replaces the element at this index with the given element.
            ReplaceDomElementAt("", "JednostkaOdpowiedzialna", indeks, nowaWartosc);
        }
        
        /// <summary>
        /// Właściwość zwraca kolekcję wszystkich elementów 'JednostkaOdpowiedzialna' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public JednostkaOdpowiedzialnaCollection JednostkaOdpowiedzialna_Kolekcja {
            get {
                return _JednostkaOdpowiedzialna_Kolekcja;
            }
        }
        
        /// <summary>
        /// Podaje minimalną liczbę wystąpień elementu 'RokOd' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int RokOd_PodajMinimalnaLiczbeWystapien() {
            // RokOd is required and occurs exactly once.
            return 1;
        }
        
        /// <summary>
        /// Podaje minimalną liczbę wystąpień elementu 'RokOd' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int RokOd_MinimalnaLiczbaWystapien {
            get {
                return RokOd_PodajMinimalnaLiczbeWystapien();
            }
        }
        
        public static int RokOd_PodajMaksymalnaLiczbeWystapien() {
            return 1;
        }
        
        /// <summary>
        /// Podaje maksymalną liczbę wystąpień elementu 'RokOd' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int RokOd_MaksymalnaLiczbaWystapien {
            get {
                return RokOd_PodajMaksymalnaLiczbeWystapien();
            }
        }
        
        /// <summary>
        /// Podaje aktualną liczbę wystąpień elementu 'RokOd' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public int RokOd_PodajLiczbeWystapien() {
            return DomChildCount(Model.Common.Altova.Node.NodeType.Element, "", "RokOd");
        }
        
        /// <summary>
        /// Podaje aktualną liczbę wystąpień elementu 'RokOd' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public int RokOd_LiczbaWystapien {
            get {
                return RokOd_PodajLiczbeWystapien();
            }
        }
        
        /// <summary>
        /// Metoda pozwala sprawdzić czy element XmlPrzedsiewziecie posiada wskazany element podrzędny.
        /// </summary>
        public bool RokOd_CzyIstnieje() {
            return HasDomChild(Model.Common.Altova.Node.NodeType.Element, "", "RokOd");
        }
        
        /// <summary>
        /// Metoda tworzy nowy wpusty element 'RokOd' w elemencie XmlPrzedsiewziecie.
        /// </summary>
        public Xmlt_Rok RokOd_StworzNowyObiekt() {
            return new Xmlt_Rok();
        }
        
        /// <summary>
        /// Podaje element 'RokOd' w klasie XmlPrzedsiewziecie.
        /// </summary>
        /// <param name="indeks">Indeks elementu 'RokOd'.</param>
        public Xmlt_Rok RokOd_Podaj(int indeks) {
            // The year is parsed from the text of the RokOd element at this index.
            return new Xmlt_Rok(GetDomNodeValue(GetDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "RokOd", indeks)));
        }
        
        public System.Xml.XmlNode RokOd_PodajPierwszyWezel() {
            return GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "RokOd");
        }
        
        public System.Xml.XmlNode RokOd_PodajKolejnyWezel(System.Xml.XmlNode wezel) {
            return GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "RokOd", wezel);
        }
        
        public Xmlt_Rok RokOd_Podaj(System.Xml.XmlNode wezel) {
            if ((wezel == null)) {
                throw new Model.Common.Altova.XmlException("Out of range");
            }
            else {
                return new Xmlt_Rok(wezel.InnerText);
            }
        }
        
        /// <summary>
        /// Podaje pierwszy element 'RokOd' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public Xmlt_Rok RokOd_Podaj() {
            return this.RokOd_Podaj(0);
        }
        
        /// <summary>
        /// Właściwość zwraca pierwszy element 'RokOd' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public Xmlt_Rok RokOd {
            get {
                return RokOd_Podaj(0);
            }
        }
        
        /// <summary>
        /// Metoda umożliwia usunięcie wskazanego elementu 'RokOd' w klasie XmlPrzedsiewziecie.
        /// </summary>
        /// <param name="indeks">Indeks elementu 'RokOd'.</param>
        public void RokOd_Usun(int indeks) {
            RemoveDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "RokOd", indeks);
        }
        
        /// <summary>
        /// Metoda umożliwia usunięcie pierwszego elementu 'RokOd' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public void RokOd_Usun() {
            RokOd_Usun(0);
        }
        
        /// <summary>
        /// Metoda umożliwia dodanie nowego elementu 'RokOd' do elementu XmlPrzedsiewziecie.
        /// </summary>
        public void RokOd_Dodaj(Xmlt_Rok nowaWartosc) {
            // A null year is skipped, so RokOd can remain missing despite its minimum of 1.
            if ((nowaWartosc.IsNull() == false)) {
                AppendDomChild(Model.Common.Altova.Node.NodeType.Element, "", "RokOd", nowaWartosc.ToString());
            }
        }
        
        /// <summary>
        /// Metoda umożliwia wstawienie nowego elementu 'RokOd' do elementu XmlPrzedsiewziecie, przed 
        /// wybranym elementem wskazącym przez zmienną 'indeks'.
        /// </summary>
        public void RokOd_Wstaw(Xmlt_Rok nowaWartosc, int indeks) {
            if ((nowaWartosc.IsNull() == false)) {
                InsertDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "RokOd", indeks, nowaWartosc.ToString());
            }
        }
        
        /// <summary>
        /// Metoda umożliwia zamianę elementu 'RokOd' elementu XmlPrzedsiewziecie na wskazany.
        /// </summary>
        public void RokOd_Zamien(Xmlt_Rok nowaWartosc, int indeks) {
            ReplaceDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "RokOd", indeks, nowaWartosc.ToString());
        }
        
        /// <summary>
        /// Właściwość zwraca kolekcję wszystkich elementów 'RokOd' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public RokOdCollection RokOd_Kolekcja {
            get {
                return _RokOd_Kolekcja;
            }
        }
        
        /// <summary>
        /// Podaje minimalną liczbę wystąpień elementu 'RokDo' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int RokDo_PodajMinimalnaLiczbeWystapien() {
            // RokDo is required and occurs exactly once.
            return 1;
        }
        
        /// <summary>
        /// Podaje minimalną liczbę wystąpień elementu 'RokDo' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int RokDo_MinimalnaLiczbaWystapien {
            get {
                return RokDo_PodajMinimalnaLiczbeWystapien();
            }
        }
        
        public static int RokDo_PodajMaksymalnaLiczbeWystapien() {
            return 1;
        }
        
        /// <summary>
        /// Podaje maksymalną liczbę wystąpień elementu 'RokDo' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int RokDo_MaksymalnaLiczbaWystapien {
            get {
                return RokDo_PodajMaksymalnaLiczbeWystapien();
            }
        }
        
        /// <summary>
        /// Podaje aktualną liczbę wystąpień elementu 'RokDo' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public int RokDo_PodajLiczbeWystapien() {
            return DomChildCount(Model.Common.Altova.Node.NodeType.Element, "", "RokDo");
        }
        
        /// <summary>
        /// Podaje aktualną liczbę wystąpień elementu 'RokDo' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public int RokDo_LiczbaWystapien {
            get {
                return RokDo_PodajLiczbeWystapien();
            }
        }
        
        /// <summary>
        /// Metoda pozwala sprawdzić czy element XmlPrzedsiewziecie posiada wskazany element podrzędny.
        /// </summary>
        public bool RokDo_CzyIstnieje() {
            return HasDomChild(Model.Common.Altova.Node.NodeType.Element, "", "RokDo");
        }
        
        /// <summary>
        /// Metoda tworzy nowy wpusty element 'RokDo' w elemencie XmlPrzedsiewziecie.
        /// </summary>
        public Xmlt_Rok RokDo_StworzNowyObiekt() {
            return new Xmlt_Rok();
        }
        
        /// <summary>
        /// Podaje element 'RokDo' w klasie XmlPrzedsiewziecie.
        /// </summary>
        /// <param name="indeks">Indeks elementu 'RokDo'.</param>
        public Xmlt_Rok RokDo_Podaj(int indeks) {
            return new Xmlt_Rok(GetDomNodeValue(GetDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "RokDo", indeks)));
        }
        
        public System.Xml.XmlNode RokDo_PodajPierwszyWezel() {
            return GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "RokDo");
        }
        
        public System.Xml.XmlNode RokDo_PodajKolejnyWezel(System.Xml.XmlNode wezel) {
            return GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "RokDo", wezel);
        }
        
        public Xmlt_Rok RokDo_Podaj(System.Xml.XmlNode wezel) {
            if ((wezel == null)) {
                throw new Model.Common.Altova.XmlException("Out of range");
            }
            else {
                return new Xmlt_Rok(wezel.InnerText);
            }
        }
        
        /// <summary>
        /// Podaje pierwszy element 'RokDo' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public Xmlt_Rok RokDo_Podaj() {
            return this.RokDo_Podaj(0);
        }
        
        /// <summary>
        /// Właściwość zwraca pierwszy element 'RokDo' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public Xmlt_Rok RokDo {
            get {
                return RokDo_Podaj(0);
            }
        }
        
        /// <summary>
        /// Metoda umożliwia usunięcie wskazanego elementu 'RokDo' w klasie XmlPrzedsiewziecie.
        /// </summary>
        /// <param name="indeks">Indeks elementu 'RokDo'.</param>
        public void RokDo_Usun(int indeks) {
            RemoveDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "RokDo", indeks);
        }
        
        /// <summary>
        /// Metoda umożliwia usunięcie pierwszego elementu 'RokDo' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public void RokDo_Usun() {
            RokDo_Usun(0);
        }
        
        /// <summary>
        /// Metoda umożliwia dodanie nowego elementu 'RokDo' do elementu XmlPrzedsiewziecie.
        /// </summary>
        public void RokDo_Dodaj(Xmlt_Rok nowaWartosc) {
            // A null year is skipped silently.
            if ((nowaWartosc.IsNull() == false)) {
                AppendDomChild(Model.Common.Altova.Node.NodeType.Element, "", "RokDo", nowaWartosc.ToString());
            }
        }
        
        /// <summary>
        /// Metoda umożliwia wstawienie nowego elementu 'RokDo' do elementu XmlPrzedsiewziecie, przed 
        /// wybranym elementem wskazącym przez zmienną 'indeks'.
        /// </summary>
        public void RokDo_Wstaw(Xmlt_Rok nowaWartosc, int indeks) {
            if ((nowaWartosc.IsNull() == false)) {
                InsertDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "RokDo", indeks, nowaWartosc.ToString());
            }
        }
        
        /// <summary>
        /// Metoda umożliwia zamianę elementu 'RokDo' elementu XmlPrzedsiewziecie na wskazany.
        /// </summary>
        public void RokDo_Zamien(Xmlt_Rok nowaWartosc, int indeks) {
            ReplaceDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "RokDo", indeks, nowaWartosc.ToString());
        }
        
        /// <summary>
        /// Właściwość zwraca kolekcję wszystkich elementów 'RokDo' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public RokDoCollection RokDo_Kolekcja {
            get {
                return _RokDo_Kolekcja;
            }
        }
        
        /// <summary>
        /// Podaje minimalną liczbę wystąpień elementu 'Naklady' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int Naklady_PodajMinimalnaLiczbeWystapien() {
            // Naklady is optional. Occurrence bounds are 0..1.
            return 0;
        }
        
        /// <summary>
        /// Podaje minimalną liczbę wystąpień elementu 'Naklady' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int Naklady_MinimalnaLiczbaWystapien {
            get {
                return Naklady_PodajMinimalnaLiczbeWystapien();
            }
        }
        
        public static int Naklady_PodajMaksymalnaLiczbeWystapien() {
            return 1;
        }
        
        /// <summary>
        /// Podaje maksymalną liczbę wystąpień elementu 'Naklady' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int Naklady_MaksymalnaLiczbaWystapien {
            get {
                return Naklady_PodajMaksymalnaLiczbeWystapien();
            }
        }
        
        /// <summary>
        /// Podaje aktualną liczbę wystąpień elementu 'Naklady' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public int Naklady_PodajLiczbeWystapien() {
            return DomChildCount(Model.Common.Altova.Node.NodeType.Element, "", "Naklady");
        }
        
        /// <summary>
        /// Podaje aktualną liczbę wystąpień elementu 'Naklady' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public int Naklady_LiczbaWystapien {
            get {
                return Naklady_PodajLiczbeWystapien();
            }
        }
        
        /// <summary>
        /// Metoda pozwala sprawdzić czy element XmlPrzedsiewziecie posiada wskazany element podrzędny.
        /// </summary>
        public bool Naklady_CzyIstnieje() {
            return HasDomChild(Model.Common.Altova.Node.NodeType.Element, "", "Naklady");
        }
        
        /// <summary>
        /// Metoda tworzy nowy wpusty element 'Naklady' w elemencie XmlPrzedsiewziecie.
        /// </summary>
        public Xmlt_Wartosc Naklady_StworzNowyObiekt() {
            return new Xmlt_Wartosc();
        }
        
        /// <summary>
        /// Podaje element 'Naklady' w klasie XmlPrzedsiewziecie.
        /// </summary>
        /// <param name="indeks">Indeks elementu 'Naklady'.</param>
        public Xmlt_Wartosc Naklady_Podaj(int indeks) {
            return new Xmlt_Wartosc(GetDomNodeValue(GetDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "Naklady", indeks)));
        }
        
        public System.Xml.XmlNode Naklady_PodajPierwszyWezel() {
            return GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "Naklady");
        }
        
        public System.Xml.XmlNode Naklady_PodajKolejnyWezel(System.Xml.XmlNode wezel) {
            return GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "Naklady", wezel);
        }
        
        public Xmlt_Wartosc Naklady_Podaj(System.Xml.XmlNode wezel) {
            if ((wezel == null)) {
                throw new Model.Common.Altova.XmlException("Out of range");
            }
            else {
                // Parsed from InnerText as an Xmlt_Wartosc.
                return new Xmlt_Wartosc(wezel.InnerText);
            }
        }
        
        /// <summary>
        /// Podaje pierwszy element 'Naklady' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public Xmlt_Wartosc Naklady_Podaj() {
            return this.Naklady_Podaj(0);
        }
        
        /// <summary>
        /// Właściwość zwraca pierwszy element 'Naklady' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public Xmlt_Wartosc Naklady {
            get {
                return Naklady_Podaj(0);
            }
        }
        
        /// <summary>
        /// Metoda umożliwia usunięcie wskazanego elementu 'Naklady' w klasie XmlPrzedsiewziecie.
        /// </summary>
        /// <param name="indeks">Indeks elementu 'Naklady'.</param>
        public void Naklady_Usun(int indeks) {
            RemoveDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "Naklady", indeks);
        }
        
        /// <summary>
        /// Metoda umożliwia usunięcie pierwszego elementu 'Naklady' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public void Naklady_Usun() {
            Naklady_Usun(0);
        }
        
        /// <summary>
        /// Metoda umożliwia dodanie nowego elementu 'Naklady' do elementu XmlPrzedsiewziecie.
        /// </summary>
        public void Naklady_Dodaj(Xmlt_Wartosc nowaWartosc) {
            // A null amount is skipped, so no empty Naklady element is created.
            if ((nowaWartosc.IsNull() == false)) {
                AppendDomChild(Model.Common.Altova.Node.NodeType.Element, "", "Naklady", nowaWartosc.ToString());
            }
        }
        
        /// <summary>
        /// Metoda umożliwia wstawienie nowego elementu 'Naklady' do elementu XmlPrzedsiewziecie, przed 
        /// wybranym elementem wskazącym przez zmienną 'indeks'.
        /// </summary>
        public void Naklady_Wstaw(Xmlt_Wartosc nowaWartosc, int indeks) {
            if ((nowaWartosc.IsNull() == false)) {
                InsertDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "Naklady", indeks, nowaWartosc.ToString());
            }
        }
        
        /// <summary>
        /// Metoda umożliwia zamianę elementu 'Naklady' elementu XmlPrzedsiewziecie na wskazany.
        /// </summary>
        public void Naklady_Zamien(Xmlt_Wartosc nowaWartosc, int indeks) {
            ReplaceDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "Naklady", indeks, nowaWartosc.ToString());
        }
        
        /// <summary>
        /// Właściwość zwraca kolekcję wszystkich elementów 'Naklady' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public NakladyCollection Naklady_Kolekcja {
            get {
                return _Naklady_Kolekcja;
            }
        }
        
        /// <summary>
        /// Podaje minimalną liczbę wystąpień elementu 'LimitZobowiazan' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int LimitZobowiazan_PodajMinimalnaLiczbeWystapien() {
            // LimitZobowiazan is optional. Occurrence bounds are 0..1.
            return 0;
        }
        
        /// <summary>
        /// Podaje minimalną liczbę wystąpień elementu 'LimitZobowiazan' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int LimitZobowiazan_MinimalnaLiczbaWystapien {
            get {
                return LimitZobowiazan_PodajMinimalnaLiczbeWystapien();
            }
        }
        
        public static int LimitZobowiazan_PodajMaksymalnaLiczbeWystapien() {
            return 1;
        }
        
        /// <summary>
        /// Podaje maksymalną liczbę wystąpień elementu 'LimitZobowiazan' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int LimitZobowiazan_MaksymalnaLiczbaWystapien {
            get {
                return LimitZobowiazan_PodajMaksymalnaLiczbeWystapien();
            }
        }
        
        /// <summary>
        /// Podaje aktualną liczbę wystąpień elementu 'LimitZobowiazan' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public int LimitZobowiazan_PodajLiczbeWystapien() {
            return DomChildCount(Model.Common.Altova.Node.NodeType.Element, "", "LimitZobowiazan");
        }
        
        /// <summary>
        /// Podaje aktualną liczbę wystąpień elementu 'LimitZobowiazan' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public int LimitZobowiazan_LiczbaWystapien {
            get {
                return LimitZobowiazan_PodajLiczbeWystapien();
            }
        }
        
        /// <summary>
        /// Metoda pozwala sprawdzić czy element XmlPrzedsiewziecie posiada wskazany element podrzędny.
        /// </summary>
        public bool LimitZobowiazan_CzyIstnieje() {
            return HasDomChild(Model.Common.Altova.Node.NodeType.Element, "", "LimitZobowiazan");
        }
        
        /// <summary>
        /// Metoda tworzy nowy wpusty element 'LimitZobowiazan' w elemencie XmlPrzedsiewziecie.
        /// </summary>
        public Xmlt_Wartosc LimitZobowiazan_StworzNowyObiekt() {
            return new Xmlt_Wartosc();
        }
        
        /// <summary>
        /// Podaje element 'LimitZobowiazan' w klasie XmlPrzedsiewziecie.
        /// </summary>
        /// <param name="indeks">Indeks elementu 'LimitZobowiazan'.</param>
        public Xmlt_Wartosc LimitZobowiazan_Podaj(int indeks) {
            return new Xmlt_Wartosc(GetDomNodeValue(GetDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "LimitZobowiazan", indeks)));
        }
        
        public System.Xml.XmlNode LimitZobowiazan_PodajPierwszyWezel() {
            return GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "LimitZobowiazan");
        }
        
        public System.Xml.XmlNode LimitZobowiazan_PodajKolejnyWezel(System.Xml.XmlNode wezel) {
            return GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "LimitZobowiazan", wezel);
        }
        
        public Xmlt_Wartosc LimitZobowiazan_Podaj(System.Xml.XmlNode wezel) {
            if ((wezel == null)) {
                throw new Model.Common.Altova.XmlException("Out of range");
            }
            else {
                return new Xmlt_Wartosc(wezel.InnerText);
            }
        }
        
        /// <summary>
        /// Podaje pierwszy element 'LimitZobowiazan' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public Xmlt_Wartosc LimitZobowiazan_Podaj() {
            return this.LimitZobowiazan_Podaj(0);
        }
        
        /// <summary>
        /// Właściwość zwraca pierwszy element 'LimitZobowiazan' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public Xmlt_Wartosc LimitZobowiazan {
            get {
                return LimitZobowiazan_Podaj(0);
            }
        }
        
        /// <summary>
        /// Metoda umożliwia usunięcie wskazanego elementu 'LimitZobowiazan' w klasie XmlPrzedsiewziecie.
        /// </summary>
        /// <param name="indeks">Indeks elementu 'LimitZobowiazan'.</param>
        public void LimitZobowiazan_Usun(int indeks) {
            RemoveDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "LimitZobowiazan", indeks);
        }
        
        /// <summary>
        /// Metoda umożliwia usunięcie pierwszego elementu 'LimitZobowiazan' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public void LimitZobowiazan_Usun() {
            LimitZobowiazan_Usun(0);
        }
        
        /// <summary>
        /// Metoda umożliwia dodanie nowego elementu 'LimitZobowiazan' do elementu XmlPrzedsiewziecie.
        /// </summary>
        public void LimitZobowiazan_Dodaj(Xmlt_Wartosc nowaWartosc) {
            // A null amount is skipped silently.
            if ((nowaWartosc.IsNull() == false)) {
                AppendDomChild(Model.Common.Altova.Node.NodeType.Element, "", "LimitZobowiazan", nowaWartosc.ToString());
            }
        }
        
        /// <summary>
        /// Metoda umożliwia wstawienie nowego elementu 'LimitZobowiazan' do elementu XmlPrzedsiewziecie, przed 
        /// wybranym elementem wskazącym przez zmienną 'indeks'.
        /// </summary>
        public void LimitZobowiazan_Wstaw(Xmlt_Wartosc nowaWartosc, int indeks) {
            if ((nowaWartosc.IsNull() == false)) {
                InsertDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "LimitZobowiazan", indeks, nowaWartosc.ToString());
            }
        }
        
        /// <summary>
        /// Metoda umożliwia zamianę elementu 'LimitZobowiazan' elementu XmlPrzedsiewziecie na wskazany.
        /// </summary>
        public void LimitZobowiazan_Zamien(Xmlt_Wartosc nowaWartosc, int indeks) {
            ReplaceDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "LimitZobowiazan", indeks, nowaWartosc.ToString());
        }
        
        /// <summary>
        /// Właściwość zwraca kolekcję wszystkich elementów 'LimitZobowiazan' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public LimitZobowiazanCollection LimitZobowiazan_Kolekcja {
            get {
                return _LimitZobowiazan_Kolekcja;
            }
        }
        
        /// <summary>
        /// Podaje minimalną liczbę wystąpień elementu 'Limit' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int Limit_PodajMinimalnaLiczbeWystapien() {
            // Limit is the only member here that may repeat. Its minimum is 0.
            return 0;
        }
        
        /// <summary>
        /// Podaje minimalną liczbę wystąpień elementu 'Limit' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int Limit_MinimalnaLiczbaWystapien {
            get {
                return Limit_PodajMinimalnaLiczbeWystapien();
            }
        }
        
        public static int Limit_PodajMaksymalnaLiczbeWystapien() {
            // int.MaxValue marks the count as unbounded.
            return int.MaxValue;
        }
        
        /// <summary>
        /// Podaje maksymalną liczbę wystąpień elementu 'Limit' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int Limit_MaksymalnaLiczbaWystapien {
            get {
                return Limit_PodajMaksymalnaLiczbeWystapien();
            }
        }
        
        /// <summary>
        /// Podaje aktualną liczbę wystąpień elementu 'Limit' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public int Limit_PodajLiczbeWystapien() {
            // Live count. It changes as Limit elements are added or removed, which matters to
            // LimitEnumerator.
            return DomChildCount(Model.Common.Altova.Node.NodeType.Element, "", "Limit");
        }
        
        /// <summary>
        /// Podaje aktualną liczbę wystąpień elementu 'Limit' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public int Limit_LiczbaWystapien {
            get {
                return Limit_PodajLiczbeWystapien();
            }
        }
        
        /// <summary>
        /// Metoda pozwala sprawdzić czy element XmlPrzedsiewziecie posiada wskazany element podrzędny.
        /// </summary>
        public bool Limit_CzyIstnieje() {
            return HasDomChild(Model.Common.Altova.Node.NodeType.Element, "", "Limit");
        }
        
        /// <summary>
        /// Metoda tworzy nowy wpusty element 'Limit' w elemencie XmlPrzedsiewziecie.
        /// </summary>
        public Xmlt_WartoscRok Limit_StworzNowyObiekt() {
            // Creates a detached element in the same document with no namespace. It must be added
            // with Limit_Dodaj or Limit_Wstaw to become part of this element.
            return new Xmlt_WartoscRok(((System.Xml.XmlNode)(domNode.OwnerDocument.CreateElement("Limit", ""))));
        }
        
        /// <summary>
        /// Podaje element 'Limit' w klasie XmlPrzedsiewziecie.
        /// </summary>
        /// <param name="indeks">Indeks elementu 'Limit'.</param>
        public Xmlt_WartoscRok Limit_Podaj(int indeks) {
            // Elements are looked up by position among Limit children only, not among all
            // children.
            System.Xml.XmlNode wezel = GetDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "Limit", indeks);
            return Limit_Podaj(wezel);
        }
        
        public System.Xml.XmlNode Limit_PodajPierwszyWezel() {
            return GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "Limit");
        }
        
        public System.Xml.XmlNode Limit_PodajKolejnyWezel(System.Xml.XmlNode wezel) {
            return GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "Limit", wezel);
        }
        
        public Xmlt_WartoscRok Limit_Podaj(System.Xml.XmlNode wezel) {
            if ((wezel == null)) {
                throw new Model.Common.Altova.XmlException("Out of range");
            }
            else {
                // The wrapper shares the live node, so changes made through it change the
                // document.
                return new Xmlt_WartoscRok(wezel);
            }
        }
        
        /// <summary>
        /// Podaje pierwszy element 'Limit' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public Xmlt_WartoscRok Limit_Podaj() {
            return this.Limit_Podaj(0);
        }
        
        /// <summary>
        /// Właściwość zwraca pierwszy element 'Limit' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public Xmlt_WartoscRok Limit {
            get {
                return Limit_Podaj(0);
            }
        }
        
        /// <summary>
        /// Metoda umożliwia usunięcie wskazanego elementu 'Limit' w klasie XmlPrzedsiewziecie.
        /// </summary>
        /// <param name="indeks">Indeks elementu 'Limit'.</param>
        public void Limit_Usun(int indeks) {
            RemoveDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "Limit", indeks);
        }
        
        /// <summary>
        /// Metoda umożliwia usunięcie wszystkich elementów 'Limit' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public void Limit_Usun() {
            // Unlike the other parameterless _Usun methods, this removes every Limit, not just the
            // first. The loop ends because each pass removes one element. For example, with 3
            // Limit elements it makes three removals at index 0.
            while (Limit_CzyIstnieje()) {
                Limit_Usun(0);
            }
        }
        
        /// <summary>
        /// Metoda umożliwia dodanie nowego elementu 'Limit' do elementu XmlPrzedsiewziecie.
        /// </summary>
        public void Limit_Dodaj(Xmlt_WartoscRok nowaWartosc) {
            // The element is added as a whole. There is no null filter as for value members.
            AppendDomElement("", "Limit", nowaWartosc);
        }
        
        /// <summary>
        /// Metoda umożliwia wstawienie nowego elementu 'Limit' do elementu XmlPrzedsiewziecie, przed 
        /// wybranym elementem wskazącym przez zmienną 'indeks'.
        /// </summary>
        public void Limit_Wstaw(Xmlt_WartoscRok nowaWartosc, int indeks) {
            // Inserts before the Limit currently at this index, so later Limit elements shift up
            // by one.
            InsertDomElementAt("", "Limit", indeks, nowaWartosc);
        }
        
        /// <summary>
        /// Metoda umożliwia zamianę elementu 'Limit' elementu XmlPrzedsiewziecie na wskazany.
        /// </summary>
        public void Limit_Zamien(Xmlt_WartoscRok nowaWartosc, int indeks) {
            ReplaceDomElementAt("", "Limit", indeks, nowaWartosc);
        }
        
        /// <summary>
        /// Właściwość zwraca kolekcję wszystkich elementów 'Limit' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public LimitCollection Limit_Kolekcja {
            get {
                return _Limit_Kolekcja;
            }
        }
        
        /// <summary>
        /// Podaje minimalną liczbę wystąpień elementu 'Zadania' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int Zadania_PodajMinimalnaLiczbeWystapien() {
            // Zadania is required and occurs exactly once.
            return 1;
        }
        
        /// <summary>
        /// Podaje minimalną liczbę wystąpień elementu 'Zadania' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int Zadania_MinimalnaLiczbaWystapien {
            get {
                return Zadania_PodajMinimalnaLiczbeWystapien();
            }
        }
        
        public static int Zadania_PodajMaksymalnaLiczbeWystapien() {
            return 1;
        }
        
        /// <summary>
        /// Podaje maksymalną liczbę wystąpień elementu 'Zadania' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public static int Zadania_MaksymalnaLiczbaWystapien {
            get {
                return Zadania_PodajMaksymalnaLiczbeWystapien();
            }
        }
        
        /// <summary>
        /// Podaje aktualną liczbę wystąpień elementu 'Zadania' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public int Zadania_PodajLiczbeWystapien() {
            return DomChildCount(Model.Common.Altova.Node.NodeType.Element, "", "Zadania");
        }
        
        /// <summary>
        /// Podaje aktualną liczbę wystąpień elementu 'Zadania' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public int Zadania_LiczbaWystapien {
            get {
                return Zadania_PodajLiczbeWystapien();
            }
        }
        
        /// <summary>
        /// Metoda pozwala sprawdzić czy element XmlPrzedsiewziecie posiada wskazany element podrzędny.
        /// </summary>
        public bool Zadania_CzyIstnieje() {
            return HasDomChild(Model.Common.Altova.Node.NodeType.Element, "", "Zadania");
        }
        
        /// <summary>
        /// Metoda tworzy nowy wpusty element 'Zadania' w elemencie XmlPrzedsiewziecie.
        /// </summary>
        public XmlZadania Zadania_StworzNowyObiekt() {
            // Detached until added. It uses this element's document and an empty namespace.
            return new XmlZadania(((System.Xml.XmlNode)(domNode.OwnerDocument.CreateElement("Zadania", ""))));
        }
        
        /// <summary>
        /// Podaje element 'Zadania' w klasie XmlPrzedsiewziecie.
        /// </summary>
        /// <param name="indeks">Indeks elementu 'Zadania'.</param>
        public XmlZadania Zadania_Podaj(int indeks) {
            System.Xml.XmlNode wezel = GetDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "Zadania", indeks);
            return Zadania_Podaj(wezel);
        }
        
        public System.Xml.XmlNode Zadania_PodajPierwszyWezel() {
            return GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "Zadania");
        }
        
        public System.Xml.XmlNode Zadania_PodajKolejnyWezel(System.Xml.XmlNode wezel) {
            return GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "Zadania", wezel);
        }
        
        public XmlZadania Zadania_Podaj(System.Xml.XmlNode wezel) {
            if ((wezel == null)) {
                throw new Model.Common.Altova.XmlException("Out of range");
            }
            else {
                // Wraps the live node. Edits made through it change this document.
                return new XmlZadania(wezel);
            }
        }
        
        /// <summary>
        /// Podaje pierwszy element 'Zadania' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public XmlZadania Zadania_Podaj() {
            return this.Zadania_Podaj(0);
        }
        
        /// <summary>
        /// Właściwość zwraca pierwszy element 'Zadania' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public XmlZadania Zadania {
            get {
                return Zadania_Podaj(0);
            }
        }
        
        /// <summary>
        /// Metoda umożliwia usunięcie wskazanego elementu 'Zadania' w klasie XmlPrzedsiewziecie.
        /// </summary>
        /// <param name="indeks">Indeks elementu 'Zadania'.</param>
        public void Zadania_Usun(int indeks) {
            RemoveDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "Zadania", indeks);
        }
        
        /// <summary>
        /// Metoda umożliwia usunięcie pierwszego elementu 'Zadania' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public void Zadania_Usun() {
            Zadania_Usun(0);
        }
        
        /// <summary>
        /// Metoda umożliwia dodanie nowego elementu 'Zadania' do elementu XmlPrzedsiewziecie.
        /// </summary>
        public void Zadania_Dodaj(XmlZadania nowaWartosc) {
            // Adds a second Zadania if one already exists. Nothing here enforces the maximum of 1.
            AppendDomElement("", "Zadania", nowaWartosc);
        }
        
        /// <summary>
        /// Metoda umożliwia wstawienie nowego elementu 'Zadania' do elementu XmlPrzedsiewziecie, przed 
        /// wybranym elementem wskazącym przez zmienną 'indeks'.
        /// </summary>
        public void Zadania_Wstaw(XmlZadania nowaWartosc, int indeks) {
            InsertDomElementAt("", "Zadania", indeks, nowaWartosc);
        }
        
        /// <summary>
        /// Metoda umożliwia zamianę elementu 'Zadania' elementu XmlPrzedsiewziecie na wskazany.
        /// </summary>
        public void Zadania_Zamien(XmlZadania nowaWartosc, int indeks) {
            ReplaceDomElementAt("", "Zadania", indeks, nowaWartosc);
        }
        
        /// <summary>
        /// Właściwość zwraca kolekcję wszystkich elementów 'Zadania' w klasie XmlPrzedsiewziecie.
        /// </summary>
        public ZadaniaCollection Zadania_Kolekcja {
            get {
                return _Zadania_Kolekcja;
            }
        }
        #endregion
        
        /// <summary>
        /// Called from every constructor. Each collection needs its owner before any enumerator is
        /// created, and the owner is written nowhere else.
        /// </summary>
        private void UstawWlascicielaKolekcji() {
            _ID_Kolekcja.Wlasciciel = this;
            _Symbol_Kolekcja.Wlasciciel = this;
            _Nazwa_Kolekcja.Wlasciciel = this;
            _Cel_Kolekcja.Wlasciciel = this;
            _Kolejnosc_Kolekcja.Wlasciciel = this;
            _NazwaCel_Kolekcja.Wlasciciel = this;
            _JednostkaOdpowiedzialna_Kolekcja.Wlasciciel = this;
            _RokOd_Kolekcja.Wlasciciel = this;
            _RokDo_Kolekcja.Wlasciciel = this;
            _Naklady_Kolekcja.Wlasciciel = this;
            _LimitZobowiazan_Kolekcja.Wlasciciel = this;
            _Limit_Kolekcja.Wlasciciel = this;
            _Zadania_Kolekcja.Wlasciciel = this;
        }
        
        /// <summary>
        /// Automatycznie wygenerowana klasa kolekcji do iteracji po atrybutach 'ID' w klasie 'XmlPrzedsiewziecie'.
        /// </summary>
        public class IDCollection : System.Collections.IEnumerable {
            
            /// <summary>
            /// Set once by the owning XmlPrzedsiewziecie. It has a setter only, so it cannot be
            /// read back from outside.
            /// </summary>
            private XmlPrzedsiewziecie _wlasciciel;
            
            public XmlPrzedsiewziecie Wlasciciel {
                set {
                    _wlasciciel = value;
                }
            }
            
            public IDEnumerator PodajEnumerator() {
                // Each call returns a new enumerator starting before the first item, so separate
                // loops do not share position.
                return new IDEnumerator(_wlasciciel);
            }
            
            public System.Collections.IEnumerator GetEnumerator() {
                return PodajEnumerator();
            }
        }
        
        /// <summary>
        /// Enumerator umożliwia iterowanie po atrybutach 'ID' w klasie 'XmlPrzedsiewziecie'.
        /// </summary>
        public class IDEnumerator : System.Collections.IEnumerator {
            
            private int _indeks;
            
            private readonly XmlPrzedsiewziecie _wlasciciel;
            
            public IDEnumerator(XmlPrzedsiewziecie wlasciciel) {
                _wlasciciel = wlasciciel;
                // Starts at -1 so that the first MoveNext moves to index 0.
                _indeks = -1;
            }
            
            public void Reset() {
                _indeks = -1;
            }
            
            public bool MoveNext() {
                _indeks++;
                // The count is re-read on every step. Removing the current item during a loop
                // shifts the next one into this index, and that item is then skipped.
                return (_indeks < _wlasciciel.ID_LiczbaWystapien);
            }
            
            public Xmlt_GUID Aktualny {
                get {
                    // Reads the DOM at the current index each time, returning a new value object
                    // on every access.
                    return _wlasciciel.ID_Podaj(_indeks);
                }
            }
            
            public object Current {
                get {
                    return Aktualny;
                }
            }
        }
        
        /// <summary>
        /// Automatycznie wygenerowana klasa kolekcji do iteracji po atrybutach 'Symbol' w klasie 'XmlPrzedsiewziecie'.
        /// </summary>
        public class SymbolCollection : System.Collections.IEnumerable {
            
            private XmlPrzedsiewziecie _wlasciciel;
            
            public XmlPrzedsiewziecie Wlasciciel {
                set {
                    _wlasciciel = value;
                }
            }
            
            public SymbolEnumerator PodajEnumerator() {
                return new SymbolEnumerator(_wlasciciel);
            }
            
            public System.Collections.IEnumerator GetEnumerator() {
                return PodajEnumerator();
            }
        }
        
        /// <summary>
        /// Enumerator umożliwia iterowanie po atrybutach 'Symbol' w klasie 'XmlPrzedsiewziecie'.
        /// </summary>
        public class SymbolEnumerator : System.Collections.IEnumerator {
            
            private int _indeks;
            
            private readonly XmlPrzedsiewziecie _wlasciciel;
            
            public SymbolEnumerator(XmlPrzedsiewziecie wlasciciel) {
                _wlasciciel = wlasciciel;
                // Starts before the first item.
                _indeks = -1;
            }
            
            public void Reset() {
                _indeks = -1;
            }
            
            public bool MoveNext() {
                _indeks++;
                // The count is read live on each step.
                return (_indeks < _wlasciciel.Symbol_LiczbaWystapien);
            }
            
            public Model.Common.Altova.SchemaString Aktualny {
                get {
                    return _wlasciciel.Symbol_Podaj(_indeks);
                }
            }
            
            public object Current {
                get {
                    return Aktualny;
                }
            }
        }
        
        /// <summary>
        /// Automatycznie wygenerowana klasa kolekcji do iteracji po atrybutach 'Nazwa' w klasie 'XmlPrzedsiewziecie'.
        /// </summary>
        public class NazwaCollection : System.Collections.IEnumerable {
            
            private XmlPrzedsiewziecie _wlasciciel;
            
            public XmlPrzedsiewziecie Wlasciciel {
                set {
                    _wlasciciel = value;
                }
            }
            
            public NazwaEnumerator PodajEnumerator() {
                return new NazwaEnumerator(_wlasciciel);
            }
            
            public System.Collections.IEnumerator GetEnumerator() {
                return PodajEnumerator();
            }
        }
        
        /// <summary>
        /// Enumerator umożliwia iterowanie po atrybutach 'Nazwa' w klasie 'XmlPrzedsiewziecie'.
        /// </summary>
        public class NazwaEnumerator : System.Collections.IEnumerator {
            
            private int _indeks;
            
            private readonly XmlPrzedsiewziecie _wlasciciel;
            
            public NazwaEnumerator(XmlPrzedsiewziecie wlasciciel) {
                _wlasciciel = wlasciciel;
                // Starts before the first item.
                _indeks = -1;
            }
            
            public void Reset() {
                _indeks = -1;
            }
            
            public bool MoveNext() {
                _indeks++;
                // Nazwa is required, so a valid element yields exactly one step.
                return (_indeks < _wlasciciel.Nazwa_LiczbaWystapien);
            }
            
            public XmlNazwa Aktualny {
                get {
                    return _wlasciciel.Nazwa_Podaj(_indeks);
                }
            }
            
            public object Current {
                get {
                    return Aktualny;
                }
            }
        }
        
        /// <summary>
        /// Automatycznie wygenerowana klasa kolekcji do iteracji po atrybutach 'Cel' w klasie 'XmlPrzedsiewziecie'.
        /// </summary>
        public class CelCollection : System.Collections.IEnumerable {
            
            private XmlPrzedsiewziecie _wlasciciel;
            
            public XmlPrzedsiewziecie Wlasciciel {
                set {
                    _wlasciciel = value;
                }
            }
            
            public CelEnumerator PodajEnumerator() {
                return new CelEnumerator(_wlasciciel);
            }
            
            public System.Collections.IEnumerator GetEnumerator() {
                return PodajEnumerator();
            }
        }
        
        /// <summary>
        /// Enumerator umożliwia iterowanie po atrybutach 'Cel' w klasie 'XmlPrzedsiewziecie'.
        /// </summary>
        public class CelEnumerator : System.Collections.IEnumerator {
            
            private int _indeks;
            
            private readonly XmlPrzedsiewziecie _wlasciciel;
            
            public CelEnumerator(XmlPrzedsiewziecie wlasciciel) {
                _wlasciciel = wlasciciel;
                // Starts before the first item.
                _indeks = -1;
            }
            
            public void Reset() {
                _indeks = -1;
            }
            
            public bool MoveNext() {
                _indeks++;
                return (_indeks < _wlasciciel.Cel_LiczbaWystapien);
            }
            
            public Model.Common.Altova.SchemaString Aktualny {
                get {
                    return _wlasciciel.Cel_Podaj(_indeks);
                }
            }
            
            public object Current {
                get {
                    return Aktualny;
                }
            }
        }
        
        /// <summary>
        /// Automatycznie wygenerowana klasa kolekcji do iteracji po elementach 'Kolejnosc' w klasie 'XmlPrzedsiewziecie'.
        /// </summary>
        public class KolejnoscCollection : System.Collections.IEnumerable {
            
            private XmlPrzedsiewziecie _wlasciciel;
            
            public XmlPrzedsiewziecie Wlasciciel {
                set {
                    _wlasciciel = value;
                }
            }
            
            public KolejnoscEnumerator PodajEnumerator() {
                return new KolejnoscEnumerator(_wlasciciel);
            }
            
            public System.Collections.IEnumerator GetEnumerator() {
                return PodajEnumerator();
            }
        }
        
        /// <summary>
        /// Enumerator umożliwia iterowanie po elementach 'Kolejnosc' w klasie 'XmlPrzedsiewziecie'.
        /// </summary>
        public class KolejnoscEnumerator : System.Collections.IEnumerator {
            
            private int _indeks;
            
            private readonly XmlPrzedsiewziecie _wlasciciel;
            
            public KolejnoscEnumerator(XmlPrzedsiewziecie wlasciciel) {
                _wlasciciel = wlasciciel;
                // Starts before the first item.
                _indeks = -1;
            }
            
            public void Reset() {
                _indeks = -1;
            }
            
            public bool MoveNext() {
                _indeks++;
                // The count is read live, so at most one Kolejnosc is visited in a valid document.
                return (_indeks < _wlasciciel.Kolejnosc_LiczbaWystapien);
            }
            
            public Model.Common.Altova.SchemaInt Aktualny {
                get {
                    return _wlasciciel.Kolejnosc_Podaj(_indeks);
                }
            }
            
            public object Current {
                get {
                    return Aktualny;
                }
            }
        }
        
        /// <summary>
        /// Automatycznie wygenerowana klasa kolekcji do iteracji po elementach 'NazwaCel' w klasie 'XmlPrzedsiewziecie'.
        /// </summary>
        public class NazwaCelCollection : System.Collections.IEnumerable {
            
            private XmlPrzedsiewziecie _wlasciciel;
            
            public XmlPrzedsiewziecie Wlasciciel {
                set {
                    _wlasciciel = value;
                }
            }
            
            public NazwaCelEnumerator PodajEnumerator() {
                return new NazwaCelEnumerator(_wlasciciel);
            }
            
            public System.Collections.IEnumerator GetEnumerator() {
                return PodajEnumerator();
            }
        }
        
        /// <summary>
        /// Enumerator umożliwia iterowanie po elementach 'NazwaCel' w klasie 'XmlPrzedsiewziecie'.
        /// </summary>
        public class NazwaCelEnumerator : System.Collections.IEnumerator {
            
            private int _indeks;
            
            private readonly XmlPrzedsiewziecie _wlasciciel;
            
            public NazwaCelEnumerator(XmlPrzedsiewziecie wlasciciel) {
                _wlasciciel = wlasciciel;
                // Starts before the first item.
                _indeks = -1;
            }
            
            public void Reset() {
                _indeks = -1;
            }
            
            public bool MoveNext() {
                _indeks++;
                return (_indeks < _wlasciciel.NazwaCel_LiczbaWystapien);
            }
            
            public XmlNazwaCel Aktualny {
                get {
                    return _wlasciciel.NazwaCel_Podaj(_indeks);
                }
            }
            
            public object Current {
                get {
                    return Aktualny;
                }
            }
        }
        
        /// <summary>
        /// Automatycznie wygenerowana klasa kolekcji do iteracji po elementach 'JednostkaOdpowiedzialna' w klasie 'XmlPrzedsiewziecie'.
        /// </summary>
        public class JednostkaOdpowiedzialnaCollection : System.Collections.IEnumerable {
            
            private XmlPrzedsiewziecie _wlasciciel;
            
            public XmlPrzedsiewziecie Wlasciciel {
                set {
                    _wlasciciel = value;
                }
            }
            
            public JednostkaOdpowiedzialnaEnumerator PodajEnumerator() {
                return new JednostkaOdpowiedzialnaEnumerator(_wlasciciel);
            }
            
            public System.Collections.IEnumerator GetEnumerator() {
                return PodajEnumerator();
            }
        }
        
        /// <summary>
        /// Enumerator umożliwia iterowanie po elementach 'JednostkaOdpowiedzialna' w klasie 'XmlPrzedsiewziecie'.
        /// </summary>
        public class JednostkaOdpowiedzialnaEnumerator : System.Collections.IEnumerator {
            
            private int _indeks;
            
            private readonly XmlPrzedsiewziecie _wlasciciel;
            
            public JednostkaOdpowiedzialnaEnumerator(XmlPrzedsiewziecie wlasciciel) {
                _wlasciciel = wlasciciel;
                // Starts before the first item.
                _indeks = -1;
            }
            
            public void Reset() {
                _indeks = -1;
            }
            
            public bool MoveNext() {
                _indeks++;
                return (_indeks < _wlasciciel.JednostkaOdpowiedzialna_LiczbaWystapien);
            }
            
            public XmlJednostkaOdpowiedzialna Aktualny {
                get {
                    // Each access wraps the live node again. Changes made through the result
                    // change the document.
                    return _wlasciciel.JednostkaOdpowiedzialna_Podaj(_indeks);
                }
            }
            
            public object Current {
                get {
                    return Aktualny;
                }
            }
        }
        
        /// <summary>
        /// Automatycznie wygenerowana klasa kolekcji do iteracji po elementach 'RokOd' w klasie 'XmlPrzedsiewziecie'.
        /// </summary>
        public class RokOdCollection : System.Collections.IEnumerable {
            
            private XmlPrzedsiewziecie _wlasciciel;
            
            public XmlPrzedsiewziecie Wlasciciel {
                set {
                    _wlasciciel = value;
                }
            }
            
            public RokOdEnumerator PodajEnumerator() {
                return new RokOdEnumerator(_wlasciciel);
            }
            
            public System.Collections.IEnumerator GetEnumerator() {
                return PodajEnumerator();
            }
        }
        
        /// <summary>
        /// Enumerator umożliwia iterowanie po elementach 'RokOd' w klasie 'XmlPrzedsiewziecie'.
        /// </summary>
        public class RokOdEnumerator : System.Collections.IEnumerator {
            
            private int _indeks;
            
            private readonly XmlPrzedsiewziecie _wlasciciel;
            
            public RokOdEnumerator(XmlPrzedsiewziecie wlasciciel) {
                _wlasciciel = wlasciciel;
                // Starts before the first item.
                _indeks = -1;
            }
            
            public void Reset() {
                _indeks = -1;
            }
            
            public bool MoveNext() {
                _indeks++;
                return (_indeks < _wlasciciel.RokOd_LiczbaWystapien);
            }
            
            public Xmlt_Rok Aktualny {
                get {
                    return _wlasciciel.RokOd_Podaj(_indeks);
                }
            }
            
            public object Current {
                get {
                    return Aktualny;
                }
            }
        }
        
        /// <summary>
        /// Automatycznie wygenerowana klasa kolekcji do iteracji po elementach 'RokDo' w klasie 'XmlPrzedsiewziecie'.
        /// </summary>
        public class RokDoCollection : System.Collections.IEnumerable {
            
            private XmlPrzedsiewziecie _wlasciciel;
            
            public XmlPrzedsiewziecie Wlasciciel {
                set {
                    _wlasciciel = value;
                }
            }
            
            public RokDoEnumerator PodajEnumerator() {
                return new RokDoEnumerator(_wlasciciel);
            }
            
            public System.Collections.IEnumerator GetEnumerator() {
                return PodajEnumerator();
            }
        }
        
        /// <summary>
        /// Enumerator umożliwia iterowanie po elementach 'RokDo' w klasie 'XmlPrzedsiewziecie'.
        /// </summary>
        public class RokDoEnumerator : System.Collections.IEnumerator {
            
            private int _indeks;
            
            private readonly XmlPrzedsiewziecie _wlasciciel;
            
            public RokDoEnumerator(XmlPrzedsiewziecie wlasciciel) {
                _wlasciciel = wlasciciel;
                // Starts before the first item.
                _indeks = -1;
            }
            
            public void Reset() {
                _indeks = -1;
            }
            
            public bool MoveNext() {
                _indeks++;
                return (_indeks < _wlasciciel.RokDo_LiczbaWystapien);
            }
            
            public Xmlt_Rok Aktualny {
                get {
                    return _wlasciciel.RokDo_Podaj(_indeks);
                }
            }
            
            public object Current {
                get {
                    return Aktualny;
                }
            }
        }
        
        /// <summary>
        /// Automatycznie wygenerowana klasa kolekcji do iteracji po elementach 'Naklady' w klasie 'XmlPrzedsiewziecie'.
        /// </summary>
        public class NakladyCollection : System.Collections.IEnumerable {
            
            private XmlPrzedsiewziecie _wlasciciel;
            
            public XmlPrzedsiewziecie Wlasciciel {
                set {
                    _wlasciciel = value;
                }
            }
            
            public NakladyEnumerator PodajEnumerator() {
                return new NakladyEnumerator(_wlasciciel);
            }
            
            public System.Collections.IEnumerator GetEnumerator() {
                return PodajEnumerator();
            }
        }
        
        /// <summary>
        /// Enumerator umożliwia iterowanie po elementach 'Naklady' w klasie 'XmlPrzedsiewziecie'.
        /// </summary>
        public class NakladyEnumerator : System.Collections.IEnumerator {
            
            private int _indeks;
            
            private readonly XmlPrzedsiewziecie _wlasciciel;
            
            public NakladyEnumerator(XmlPrzedsiewziecie wlasciciel) {
                _wlasciciel = wlasciciel;
                // Starts before the first item.
                _indeks = -1;
            }
            
            public void Reset() {
                _indeks = -1;
            }
            
            public bool MoveNext() {
                _indeks++;
                return (_indeks < _wlasciciel.Naklady_LiczbaWystapien);
            }
            
            public Xmlt_Wartosc Aktualny {
                get {
                    return _wlasciciel.Naklady_Podaj(_indeks);
                }
            }
            
            public object Current {
                get {
                    return Aktualny;
                }
            }
        }
        
        /// <summary>
        /// Automatycznie wygenerowana klasa kolekcji do iteracji po elementach 'LimitZobowiazan' w klasie 'XmlPrzedsiewziecie'.
        /// </summary>
        public class LimitZobowiazanCollection : System.Collections.IEnumerable {
            
            private XmlPrzedsiewziecie _wlasciciel;
            
            public XmlPrzedsiewziecie Wlasciciel {
                set {
                    _wlasciciel = value;
                }
            }
            
            public LimitZobowiazanEnumerator PodajEnumerator() {
                return new LimitZobowiazanEnumerator(_wlasciciel);
            }
            
            public System.Collections.IEnumerator GetEnumerator() {
                return PodajEnumerator();
            }
        }
        
        /// <summary>
        /// Enumerator umożliwia iterowanie po elementach 'LimitZobowiazan' w klasie 'XmlPrzedsiewziecie'.
        /// </summary>
        public class LimitZobowiazanEnumerator : System.Collections.IEnumerator {
            
            private int _indeks;
            
            private readonly XmlPrzedsiewziecie _wlasciciel;
            
            public LimitZobowiazanEnumerator(XmlPrzedsiewziecie wlasciciel) {
                _wlasciciel = wlasciciel;
                // Starts before the first item.
                _indeks = -1;
            }
            
            public void Reset() {
                _indeks = -1;
            }
            
            public bool MoveNext() {
                _indeks++;
                return (_indeks < _wlasciciel.LimitZobowiazan_LiczbaWystapien);
            }
            
            public Xmlt_Wartosc Aktualny {
                get {
                    return _wlasciciel.LimitZobowiazan_Podaj(_indeks);
                }
            }
            
            public object Current {
                get {
                    return Aktualny;
                }
            }
        }
        
        /// <summary>
        /// Automatycznie wygenerowana klasa kolekcji do iteracji po elementach 'Limit' w klasie 'XmlPrzedsiewziecie'.
        /// </summary>
        public class LimitCollection : System.Collections.IEnumerable {
            
            private XmlPrzedsiewziecie _wlasciciel;
            
            public XmlPrzedsiewziecie Wlasciciel {
                set {
                    _wlasciciel = value;
                }
            }
            
            public LimitEnumerator PodajEnumerator() {
                return new LimitEnumerator(_wlasciciel);
            }
            
            public System.Collections.IEnumerator GetEnumerator() {
                return PodajEnumerator();
            }
        }
        
        /// <summary>
        /// Enumerator umożliwia iterowanie po elementach 'Limit' w klasie 'XmlPrzedsiewziecie'.
        /// </summary>
        public class LimitEnumerator : System.Collections.IEnumerator {
            
            private int _indeks;
            
            private readonly XmlPrzedsiewziecie _wlasciciel;
            
            public LimitEnumerator(XmlPrzedsiewziecie wlasciciel) {
                _wlasciciel = wlasciciel;
                // Starts before the first item.
                _indeks = -1;
            }
            
            public void Reset() {
                _indeks = -1;
            }
            
            public bool MoveNext() {
                _indeks++;
                // Limit is unbounded, so this is the enumerator most likely to visit several
                // items. For example, with 2 Limit elements MoveNext returns true for indices 0
                // and 1, then false at 2.
                return (_indeks < _wlasciciel.Limit_LiczbaWystapien);
            }
            
            public Xmlt_WartoscRok Aktualny {
                get {
                    // Adding or removing Limit elements during iteration changes which node this
                    // index refers to.
                    return _wlasciciel.Limit_Podaj(_indeks);
                }
            }
            
            public object Current {
                get {
                    return Aktualny;
                }
            }
        }
        
        /// <summary>
        /// Automatycznie wygenerowana klasa kolekcji do iteracji po elementach 'Zadania' w klasie 'XmlPrzedsiewziecie'.
        /// </summary>
        public class ZadaniaCollection : System.Collections.IEnumerable {
            
            private XmlPrzedsiewziecie _wlasciciel;
            
            public XmlPrzedsiewziecie Wlasciciel {
                set {
                    _wlasciciel = value;
                }
            }
            
            public ZadaniaEnumerator PodajEnumerator() {
                return new ZadaniaEnumerator(_wlasciciel);
            }
            
            public System.Collections.IEnumerator GetEnumerator() {
                return PodajEnumerator();
            }
        }
        
        /// <summary>
        /// Enumerator umożliwia iterowanie po elementach 'Zadania' w klasie 'XmlPrzedsiewziecie'.
        /// </summary>
        public class ZadaniaEnumerator : System.Collections.IEnumerator {
            
            private int _indeks;
            
            private readonly XmlPrzedsiewziecie _wlasciciel;
            
            public ZadaniaEnumerator(XmlPrzedsiewziecie wlasciciel) {
                _wlasciciel = wlasciciel;
                // Starts before the first item.
                _indeks = -1;
            }
            
            public void Reset() {
                _indeks = -1;
            }
            
            public bool MoveNext() {
                _indeks++;
                return (_indeks < _wlasciciel.Zadania_LiczbaWystapien);
            }
            
            public XmlZadania Aktualny {
                get {
                    // Wraps the live Zadania node at the current index.
                    return _wlasciciel.Zadania_Podaj(_indeks);
                }
            }
            
            public object Current {
                get {
                    return Aktualny;
                }
            }
        }
    }
}
