/*
 * Represents a planning document whose fields mostly live in a data row (Row) reached through a
 * DBDokument wrapper. Property getters and setters map database nulls to nulls, defaults or
 * sentinel values and back. Attachments sit in a KolekcjaZalacznikow indexed by string keys, and
 * typed accessors cast them to Pozycje where needed. Several values are loaded on first read and
 * then cached in fields: the signature list, the print settings and the read-only flag for the
 * average-selection fields. The exported XML bytes are parsed on demand to test their header
 * structure, and the consistency-check flags depend on that test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using DBWrapper;
using DBWrapper.Uchwaly;
using Microsoft.Xades;
using Model.Administracja;
using Model.Common;
using Model.EF;
using Jednostka = Model.Administracja.Jednostka;
using Model.UchwalyWPF;
using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess;
using Velletec.Library.Utils;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Security.Cryptography.Xml;

namespace Model.Uchwaly
{
    public partial class Dokument : Element, ISkladnikPaczkiKom, IObiektWeryfikowalny
    {
        /// <summary>
        /// Parent document; it stays null when the parameterless constructor is used, and is
        /// exposed read-write through Parent.
        /// </summary>
        private Dokument _parent;

        #region Prywatne pole

        private DataView _sloKategorie;
        private DataView _sloOrgany;
        private DataView _sloRozstrzygniecia;
        private DataView _sloOpiniowania;
        private DataView _sloPodstawyPrawnaProcNaprawczejWPF;
        private DataView _sloTypy;
        private DataView _sloZalaczniki;
        private DataView _sloZaznaczoneJednostki;
        private DataView _sloAtrybuty;
        private DataView _sloRozporzadzenia;
        private DataView _sloPodpisWiazacyPrawnie;
        private CechaManager _statusManager;
        private DataTable _dokumentyZwiazane;
        private DataTable _edytowalneZalaczniki;
        private UkladDokumentowPlanistycznych _ukladDokumentu;
        /// <summary>
        /// Backing field for ZapisBezWeryfikacji; it starts false by default.
        /// </summary>
        private bool _zapisbezweryfikacji;
        private bool _oswiezzalacznikipozapisiedokumentu;
        private bool _nieZapisujZalacznikow = false;
        private bool _cichaWeryfikacja = false;

        private bool _wymusUkladDokumentu = false;
        private bool _cichaZmianaStatusu;
        private bool _pozwolZapisacPoprawioneDane;
        private DataView _definicjaInformatora;
        private KolekcjaZalacznikow _kolekcjaZalacznikow;
        private Jednostka _jednostka;

        #endregion Prywatne pole



        public event EventHandler MozeUszczegolawiacInneDokumentyChanged;

        public static event DomainObjectChangedEventHandler DokumentChanged;

        public event EventHandler WeryfikatorLoaded;

        public event EventHandler SloZalacznikiChanged;

        public event WyborRoliEventHandler WyborRoli;

        public event SprawdzenieDokumentowDoPodpisaniaEventHandler SprawdzenieDokumentowDoPodpisania;

        public event ZezwolenieNaSprostowanieGeneratedEventHandler ZezwolenieNaSprostowanieGenerated;

        public const int DATAWPL_TERMNADZ_ROZNICA_DNI = 30;
        public const string XML_NR_WERSJI = "1.0";

        #region Stałe

        /// <summary>
        /// A fixed GUID string that DomyslneRozporzadzenieID parses on every read, so changing it
        /// changes the default regulation ID the document reports.
        /// </summary>
        public const string ROZP_PRZED_2013_STARE_GUID = "c06b0a5e-ef7f-48a0-9c60-41d0b43c7c84";

        #endregion Stałe

        /// <summary>
        /// Passes Guid.Empty and a fresh DBDokument wrapper to the base, then creates an empty
        /// attachment collection so that the typed attachment accessors have a collection to index
        /// from the start.
        /// </summary>
        public Dokument()
            : base(Guid.Empty, new DBDokument())
        {
            KolekcjaZalacznikow = new KolekcjaZalacznikow();
        }

        /// <summary>
        /// Same setup as the parameterless constructor, but also records the parent document.
        /// </summary>
        public Dokument(Dokument parent)
            : base(Guid.Empty, new DBDokument())
        {
            _parent = parent;
            KolekcjaZalacznikow = new KolekcjaZalacznikow();
        }

        #region Właściwości

        #region Wymagane przez interfejs ISkladnikPaczkiKom

        public Dokument Parent
        {
            get
            {
                return _parent;
            }
            set
            {
                _parent = value;
            }
        }

        #endregion Wymagane przez interfejs ISkladnikPaczkiKom

        #region Proste

        /// <summary>
        /// Evaluated through the ACL manager on each read, with no caching, so a change in the
        /// user's rights shows up on the next access.
        /// </summary>
        public bool PrawoCertyfikatPodpisu => DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.WPF_Dokument.CertyfikatPodpisu);

        private bool _trybImportuDokumentu;
        public bool TrybImportuDokumentu
        {
            get { return _trybImportuDokumentu; }
            set { _trybImportuDokumentu = value; }
        }

        private bool _trybPorownywaniaDokumentu;
        public bool TrybPorownywaniaDokumentu
        {
            get { return _trybPorownywaniaDokumentu; }
            set { _trybPorownywaniaDokumentu = value; }
        }

        private bool _czySlownikPrzedsiewziecWKlasyfikacjiOdswiezony = false;

        public bool PozwolZapisacPoprawioneDane
        {
            get { return _pozwolZapisacPoprawioneDane; }
            set { _pozwolZapisacPoprawioneDane = value; }
        }

        /// <summary>
        /// The null check must come first: CzyWyeksportowanyXmlWejsciaWyjscia builds a MemoryStream
        /// over WyeksportowanyXml, and MemoryStream throws on a null array.
        /// </summary>
        public bool CzyPodlegaSprawdzeniuSpojnosciDanych => (this.WyeksportowanyXml != null && CzyWyeksportowanyXmlWejsciaWyjscia);

        /// <summary>
        /// The checks run in this order: JO and JST license types are rejected first, then
        /// simulation documents, and only then is the exported XML parsed, which is the costliest
        /// step.
        /// </summary>
        public bool CzyDostepnaFunkcjonalnoscSprawdzeniuSpojnosciDanych
        {
            get
            {
                if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JO || Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST)
                    return false;
                if (CzyNadkategoriaSymulacjaWPF)
                    return false;
                return (this.WyeksportowanyXml != null && CzyWyeksportowanyXmlWejsciaWyjscia);
            }
        }

        public bool CichaZmianaStatusu
        {
            get { return _cichaZmianaStatusu; }
            set { _cichaZmianaStatusu = value; }
        }

        /// <summary>
        /// Returns the list held in _podpisyXAdES, which starts empty; it is a separate list from
        /// the lazily loaded ListaPodpisow.
        /// </summary>
        public List<PodpisXades> PodpisyXAdES => _podpisyXAdES;
        #endregion Proste

        /// <summary>
        /// The setter turns anything CzyNull reports as null into false, so this setter never
        /// writes a database null into the column.
        /// </summary>
        public object PodpisaneElektronicznie
        {
            get { return Row[NameFactory.uch_Plan.PodpisaneElektronicznie]; }
            set
            {
                if (CzyNull(value))
                    Row[NameFactory.uch_Plan.PodpisaneElektronicznie] = false;
                else
                    Row[NameFactory.uch_Plan.PodpisaneElektronicznie] = value;
            }
        }

        public object PodpisWiazacyPrawnie
        {
            get { return Row[NameFactory.uch_Plan.PodpisWiazacyPrawnie]; }
            set { Row[NameFactory.uch_Plan.PodpisWiazacyPrawnie] = value; }
        }

        /// <summary>
        /// Dictionary-style view of PodpisWiazacyPrawnie in which -1 stands for "no value". Reading
        /// a DBNull column gives -1, and writing -1 stores DBNull. For example, setting -1 leaves
        /// the column DBNull and the next read returns -1; setting 2 stores 2 and reads back as
        /// Int16 2.
        /// </summary>
        public object PodpisWiazacyPrawnieSlownikowy
        {
            get
            {
                if (PodpisWiazacyPrawnie == DBNull.Value)
                    return -1;
                return Convert.ToInt16(PodpisWiazacyPrawnie);
            }
            set
            {
                // DBNull is tested before the conversion because Convert.ToInt16 throws
                // InvalidCastException on DBNull.
                if (value != DBNull.Value &&Convert.ToInt16(value) == -1)
                {
                    value = DBNull.Value;
                }
                PodpisWiazacyPrawnie = value;
            }
        }

        public object PodpisWiazacyPrawnieEnabled => !ReadOnly;

        private List<PodpisXades> _listaPodpisow;

        /// <summary>
        /// Loads on first read: the wrapper returns the signature IDs stored for this document's
        /// ID, and each one is wrapped in a PodpisXades. The list is then cached. Assigning null
        /// through the setter makes the next read query the database again.
        /// </summary>
        public List<PodpisXades> ListaPodpisow
        {
            get
            {
                if (_listaPodpisow == null)
                {
                    List<Guid> ids = ((DBDokument)dbWrapper).PodajListeIdPodpisow(ID);
                    _listaPodpisow = new List<PodpisXades>();
                    foreach (Guid idPodpisu in ids)
                        _listaPodpisow.Add(new PodpisXades(idPodpisu));
                }
                return _listaPodpisow;
            }
            set { _listaPodpisow = value; }
        }

        public Action OdswiezPoUsunieciuPodpisow { get; set; }

        /// <summary>
        /// Parses WyeksportowanyXml, so the bytes must not be null. The result is true when the
        /// first top-level node that has children has a first child named "Naglowek". If the bytes
        /// are not well-formed XML, the document is closed and an ImportXMLException wrapping the
        /// parser error is thrown.
        /// </summary>
        public bool CzyWyeksportowanyXmlWejsciaWyjscia
        {
            get
            {
                XmlTextReader xmlReader = new XmlTextReader(new MemoryStream(WyeksportowanyXml));
                // With no resolver, references to external DTDs or entities are not fetched while
                // the bytes are loaded.
                xmlReader.XmlResolver = null;
                XmlDocument dokument = new XmlDocument();
                try
                {
                    dokument.Load(xmlReader);
                    xmlReader.Close();
                    // Top-level nodes include the XML declaration, comments and the root element.
                    // Only nodes with children count. For example, in <?xml
                    // ...?><Dok><Naglowek/>…</Dok> the declaration is skipped, and Dok's first
                    // child Naglowek gives true. If no node has children, the loop ends and the
                    // result is false.
                    foreach (XmlNode node in dokument.ChildNodes)
                    {
                        if (node.FirstChild != null)
                            return node.FirstChild.Name == "Naglowek";
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    // The document is closed before the exception is thrown, so callers that catch
                    // the error get a document that is already closed.
                    this.Close();
                    throw new Sprawozdania.ImportXMLException("Nieudane wczytanie pliku. Wskazany plik nie jest poprawnym plikiem xml.", ex);
                }
            }
        }
        public string NazwaDlaUzytkownika => this.PobierzNazwe();

        public virtual string PodajInfoDoPaczki()
        {
            return "";
        }

        /// <summary>
        /// Built from the dictionary code of Typ, an underscore and the ID, with every hyphen
        /// removed from the whole string, including any hyphens in the code. For example, code "U"
        /// and ID 1a2b-... give "U_1a2b...". AddXmlIdForSignature writes this value as the element
        /// Id.
        /// </summary>
        public string IDForXml =>
            $"{SlownikHelper.GetInstance().PodajPozycjeSlownika(Typ).Kod}_{ID}".Replace("-", "");
        /// <summary>
        /// The status-attribute test is reached only when CzyObslugiwacPodpisElektroniczny is true.
        /// The RIO and MF license types then qualify even without that attribute.
        /// </summary>
        public bool AllowManageSignatures => CzyObslugiwacPodpisElektroniczny && (_statusManager.SprawdzAtrybut("PosiadaWyodrebnioneDaneWPostaciXML") || Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.RIO || Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.MF);

        /// <summary>
        /// A DBNull column is read as null, so callers can test for missing XML with a plain null
        /// check.
        /// </summary>
        public byte[] WyeksportowanyXml
        {
            get
            {
                if (Row[NameFactory.uch_Plan.WyeksportowanyXml] == DBNull.Value)
                    return null;
                return (byte[])Row[NameFactory.uch_Plan.WyeksportowanyXml];
            }
            set
            {
                Row[NameFactory.uch_Plan.WyeksportowanyXml] = value;
            }
        }

        /// <summary>
        /// The unboxing cast requires the column to hold an int. A DBNull value would make the read
        /// throw.
        /// </summary>
        public int LiczbaPodpisow
        {
            get { return (int)Row[NameFactory.uch_Plan.LiczbaPodpisow]; }
            set { Row[NameFactory.uch_Plan.LiczbaPodpisow] = value; }
        }

        /// <summary>
        /// Writes an attribute on the element currently open in the writer. XmlWriter allows this
        /// only after WriteStartElement and before any content of that element is written.
        /// </summary>
        protected void AddXmlIdForSignature(XmlWriter xmlWriter)
        {
            xmlWriter.WriteAttributeString("Id", this.IDForXml);
        }

        
        public bool ZapisBezWeryfikacji
        {
            get { return _zapisbezweryfikacji; }
            set { _zapisbezweryfikacji = value; }
        }

        /// <summary>
        /// Defaults to true, so attachments are recalculated unless a caller switches this off.
        /// </summary>
        private bool _przeliczajzalaczniki = true;

        public bool PrzeliczajZalaczniki
        {
            get { return _przeliczajzalaczniki; }
            set { _przeliczajzalaczniki = value; }
        }

        private bool _podpowiadajDateTerminuNadzoru;

        public bool PodpowiadajDateTerminuNadzoru
        {
            get { return _podpowiadajDateTerminuNadzoru; }
            set { _podpowiadajDateTerminuNadzoru = value; }
        }

        private object _aktualnyZalacznikID = null;

        #endregion Właściwości

        private Dokument _poprzedniDokument;

        /// <summary>
        /// Getter-only, so the previous document can be assigned only from inside the class.
        /// </summary>
        public Dokument PoprzedniDokument
        {
            get
            {
                return _poprzedniDokument;
            }
        }

        private Dokument _DokumentBudzetowyDoWeryfikacjiWPF = null;
        /// <summary>
        /// Getter-only, like PoprzedniDokument, so only the class can set which budget document is
        /// used for verification.
        /// </summary>
        public Dokument DokumentBudzetowyDoWeryfikacjiWPF
        {
            get
            {
                return _DokumentBudzetowyDoWeryfikacjiWPF;
            }
        }

        #region Nie używane - do usunięcia - (w chwilii wykorzystywane przez część archiwalną aplikacji - dokumenty rozliczeniowe przed 2016 rokiem).

        /// <summary>
        /// Each Rb27s and Rb28s field in this region is exposed only through a getter-only property
        /// of matching name, so outside code can read these reports but not replace them.
        /// </summary>
        private Sprawozdania.Rb27s _SprawozdanieDlaWeryfikacjiWPF_Rb27s_1kw3;
        public Sprawozdania.Rb27s SprawozdanieDlaWeryfikacjiWPF_Rb27s_1kw3
        {
            get
            {
                return _SprawozdanieDlaWeryfikacjiWPF_Rb27s_1kw3;
            }
        }

        private Sprawozdania.Rb27s _SprawozdanieDlaWeryfikacjiWPF_Rb27s_1kw4;
        public Sprawozdania.Rb27s SprawozdanieDlaWeryfikacjiWPF_Rb27s_1kw4
        {
            get
            {
                return _SprawozdanieDlaWeryfikacjiWPF_Rb27s_1kw4;
            }
        }

        private Sprawozdania.Rb27s _SprawozdanieDlaWeryfikacjiWPF_Rb27s_2kw4;
        public Sprawozdania.Rb27s SprawozdanieDlaWeryfikacjiWPF_Rb27s_2kw4
        {
            get
            {
                return _SprawozdanieDlaWeryfikacjiWPF_Rb27s_2kw4;
            }
        }

        private Sprawozdania.Rb27s _SprawozdanieDlaWeryfikacjiWPF_Rb27s_3kw4;
        public Sprawozdania.Rb27s SprawozdanieDlaWeryfikacjiWPF_Rb27s_3kw4
        {
            get
            {
                return _SprawozdanieDlaWeryfikacjiWPF_Rb27s_3kw4;
            }
        }

        private Sprawozdania.Rb27s _SprawozdanieDlaWeryfikacjiWPF_Rb27s_4kw4;
        public Sprawozdania.Rb27s SprawozdanieDlaWeryfikacjiWPF_Rb27s_4kw4
        {
            get
            {
                return _SprawozdanieDlaWeryfikacjiWPF_Rb27s_4kw4;
            }
        }

        private Sprawozdania.Rb27s _SprawozdanieDlaWeryfikacjiWPF_Rb27s_5kw4;
        public Sprawozdania.Rb27s SprawozdanieDlaWeryfikacjiWPF_Rb27s_5kw4
        {
            get
            {
                return _SprawozdanieDlaWeryfikacjiWPF_Rb27s_5kw4;
            }
        }

        private Sprawozdania.Rb27s _SprawozdanieDlaWeryfikacjiWPF_Rb27s_6kw4;
        public Sprawozdania.Rb27s SprawozdanieDlaWeryfikacjiWPF_Rb27s_6kw4
        {
            get
            {
                return _SprawozdanieDlaWeryfikacjiWPF_Rb27s_6kw4;
            }
        }

        private Sprawozdania.Rb27s _SprawozdanieDlaWeryfikacjiWPF_Rb27s_7kw4;
        public Sprawozdania.Rb27s SprawozdanieDlaWeryfikacjiWPF_Rb27s_7kw4
        {
            get
            {
                return _SprawozdanieDlaWeryfikacjiWPF_Rb27s_7kw4;
            }
        }

        /// <summary>
        /// The Rb28s fields follow the same read-only pattern as the Rb27s fields above them.
        /// </summary>
        private Sprawozdania.Rb28s _SprawozdanieDlaWeryfikacjiWPF_Rb28s_1kw3;
        public Sprawozdania.Rb28s SprawozdanieDlaWeryfikacjiWPF_Rb28s_1kw3
        {
            get
            {
                return _SprawozdanieDlaWeryfikacjiWPF_Rb28s_1kw3;
            }
        }

        private Sprawozdania.Rb28s _SprawozdanieDlaWeryfikacjiWPF_Rb28s_1kw4;
        public Sprawozdania.Rb28s SprawozdanieDlaWeryfikacjiWPF_Rb28s_1kw4
        {
            get
            {
                return _SprawozdanieDlaWeryfikacjiWPF_Rb28s_1kw4;
            }
        }

        private Sprawozdania.Rb28s _SprawozdanieDlaWeryfikacjiWPF_Rb28s_2kw4;
        public Sprawozdania.Rb28s SprawozdanieDlaWeryfikacjiWPF_Rb28s_2kw4
        {
            get
            {
                return _SprawozdanieDlaWeryfikacjiWPF_Rb28s_2kw4;
            }
        }

        private Sprawozdania.Rb28s _SprawozdanieDlaWeryfikacjiWPF_Rb28s_3kw4;
        public Sprawozdania.Rb28s SprawozdanieDlaWeryfikacjiWPF_Rb28s_3kw4
        {
            get
            {
                return _SprawozdanieDlaWeryfikacjiWPF_Rb28s_3kw4;
            }
        }

        private Sprawozdania.Rb28s _SprawozdanieDlaWeryfikacjiWPF_Rb28s_4kw4;
        public Sprawozdania.Rb28s SprawozdanieDlaWeryfikacjiWPF_Rb28s_4kw4
        {
            get
            {
                return _SprawozdanieDlaWeryfikacjiWPF_Rb28s_4kw4;
            }
        }

        private Sprawozdania.Rb28s _SprawozdanieDlaWeryfikacjiWPF_Rb28s_5kw4;
        public Sprawozdania.Rb28s SprawozdanieDlaWeryfikacjiWPF_Rb28s_5kw4
        {
            get
            {
                return _SprawozdanieDlaWeryfikacjiWPF_Rb28s_5kw4;
            }
        }

        private Sprawozdania.Rb28s _SprawozdanieDlaWeryfikacjiWPF_Rb28s_6kw4;
        public Sprawozdania.Rb28s SprawozdanieDlaWeryfikacjiWPF_Rb28s_6kw4
        {
            get
            {
                return _SprawozdanieDlaWeryfikacjiWPF_Rb28s_6kw4;
            }
        }

        private Sprawozdania.Rb28s _SprawozdanieDlaWeryfikacjiWPF_Rb28s_7kw4;
        public Sprawozdania.Rb28s SprawozdanieDlaWeryfikacjiWPF_Rb28s_7kw4
        {
            get
            {
                return _SprawozdanieDlaWeryfikacjiWPF_Rb28s_7kw4;
            }
        }

        private string _opisRozporzadzeniaWPF;
        #endregion Nie używane - do usunięcia - (w chwilii wykorzystywane przez część archiwalną aplikacji - dokumenty rozliczeniowe przed 2016 rokiem).

        /// <summary>
        /// Plain flag with no side effects; it defaults to false.
        /// </summary>
        public bool WymusUkladDokumentu
        {
            get
            {
                return _wymusUkladDokumentu;
            }
            set
            {
                _wymusUkladDokumentu = value;
            }
        }

        private bool _zaladowanyZXml;

        private DokumentUstawieniaWydruku _ustawieniaWydruku;
        /// <summary>
        /// Resolved in three steps: the cached object if there is one; otherwise settings
        /// deserialized from the pl_ParametryWydruku column; otherwise newly built defaults. In the
        /// last case the defaults are also serialized back into the row, so even a plain read can
        /// change the row's contents.
        /// </summary>
        public DokumentUstawieniaWydruku UstawieniaWydruku
        {
            get
            {
                if (_ustawieniaWydruku != null)
                {
                    return _ustawieniaWydruku;
                }

                // Both DBNull and a null reference count as "no stored settings" and lead to
                // building defaults.
                if (Row["pl_ParametryWydruku"] != DBNull.Value && Row["pl_ParametryWydruku"] != null)
                {
                    _ustawieniaWydruku = SerializatorUstawieniaWydrukuUchwaly.DeserializujXML<DokumentUstawieniaWydruku>(Row["pl_ParametryWydruku"].ToString());
                    return _ustawieniaWydruku;
                }

                // If pl_Rok does not parse as an integer, rok stays 0. For example, pl_Rok 2024
                // gives PrzedsPierwszyRok 2024, and PrzedsOstatniRok comes from
                // OstRokLimituWydatkowWPF.
                int rok = 0;
                int.TryParse(Row["pl_Rok"].ToString(), out rok);
                _ustawieniaWydruku = new DokumentUstawieniaWydruku()
                {
                    WPFPokazZmiane = false,
                    WPFPokazPrzewidywaneWykonanie = false,
                    WPFPokazPoprzednieWykonanie = false,
                    WPFUkryjEOP = true,
                    PrzedsPierwszyRok = rok,
                    PrzedsOstatniRok = OstRokLimituWydatkowWPF,
                    PrzedsPokazZmiane = false,
                    PrzedsTylkoZmiany = false,
                    PrzedsUkryjRezygnacje = false
                };
                // Writing the defaults back means that a later load from the row deserializes
                // these same settings instead of building them again.
                Row["pl_ParametryWydruku"] = SerializujParametryWydrukuXml(_ustawieniaWydruku);
                return _ustawieniaWydruku;
            }
            set
            {
                // The cache and the column are updated together, so the getter's first step and
                // the stored XML agree.
                _ustawieniaWydruku = value;
                Row["pl_ParametryWydruku"] = SerializujParametryWydrukuXml(_ustawieniaWydruku);
            }
        }

        /// <summary>
        /// Compares Kategoria with the "ProjektZmianyWPF" entry of the category dictionary as of
        /// StanSlownikaNaDzien. Kategoria must hold a Guid, because the unboxing cast fails on
        /// DBNull.
        /// </summary>
        public bool CzyProjektZmianyWPF
        {
            get
            {
                Guid idProjektuZmiany = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "ProjektZmianyWPF").ID;
                return (Guid)this.Kategoria == idProjektuZmiany;
            }
        }

        public bool CzyWidocznyCzegoDotyczy
        {
            get
            {
                return this.CzyProjektZmianyWPF || this.CzyNadkategoriaSymulacjaWPF;
            }
        }

        public string WyborSredniejNumer
        {
            get => Model.Common.Utils.ConvertDBNullToStr(Row[NameFactory.uch_Plan.WyborSredniejNumer]);
            // Any validation error recorded for this property is cleared before the new value is
            // stored, so an earlier error does not remain attached to the edited value.
            set
            {
                ErrorList.ClearErrorForProperty("WyborSredniejNumer");
                Row[NameFactory.uch_Plan.WyborSredniejNumer] = value;
            }
        }

        /// <summary>
        /// Caches the result of the database queries in WyborSredniejReadOnly; null means they have
        /// not run yet.
        /// </summary>
        private bool? _wyborSredniejReadOnly;

        /// <summary>
        /// The early checks (ReadOnly, a read-only basic-data section, the average selection not
        /// being available, a non-JST license) return true and are evaluated again on every read.
        /// Only the database count below is cached. A negative Wersja matches neither query branch,
        /// so the getter then returns false.
        /// </summary>
        public bool WyborSredniejReadOnly
        {
            get
            {
                if (ReadOnly) return true;
                if (SekcjaDanePodstawoweReadOnly) return true;
                if (!CzyDostepnyWyborSredniej) return true;
                if (Licencja.Instance.TypJednostki != Licencja.TypJednostkiEnum.JST) return true;
                // Applies to documents with Wersja above 0. It counts documents of the same unit,
                // the same budget year and the same parent category, with a decision date in 2022
                // or later, whose status shares at least one bit with the
                // "StatusUstwianyPoWysylce" attribute.
                if (!_wyborSredniejReadOnly.HasValue && Convert.ToInt16(Wersja) > 0)
                {
                    using (var context = new Entities(Entities.ConnectionString))
                    {
                        var statusSredniej = SlownikHelper.GetInstance(StanSlownikaNaDzien)
                            .PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.atrybutyStatusowDokumentowPlanistycznych, "StatusUstwianyPoWysylce");

                        Guid kategoriaNadrzedna = (Guid)SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)Kategoria).NadrzednaPozycja;

                        // The bitwise AND with a result above 0 matches a document when any bit of
                        // statusSredniej is set in its status. The query is translated by Entity
                        // Framework and runs on the database.
                        var liczbaDokSrednia = context.Dokumenty
                            .Where(dok => dok.JednostkaConstID == (Guid)jstConstId
                                && dok.Rok == RokBudzetowy
                                && dok.Kategoria.PozycjaNadrzednaID == kategoriaNadrzedna
                                && ((DateTime)dok.DataPodjecia).Year >= 2022
                                && (dok.StatusAtrybut & statusSredniej) > 0)
                            .Select(dok => dok.Numer)
                            .Count();

                        // Read-only only when more than one such document exists. For example, a
                        // count of 1 leaves the fields editable, and a count of 2 locks them.
                        _wyborSredniejReadOnly = liczbaDokSrednia > 1;
                    }
                }
                // Applies to documents with Wersja 0. The query has no budget-year filter and
                // compares the decision date with 1 January 2022 instead of extracting the year.
                if (!_wyborSredniejReadOnly.HasValue && Convert.ToInt16(Wersja) == 0)
                {
                    using (var context = new Entities(Entities.ConnectionString))
                    {
                        var statusSredniej = SlownikHelper.GetInstance(StanSlownikaNaDzien)
                            .PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.atrybutyStatusowDokumentowPlanistycznych, "StatusUstwianyPoWysylce");

                        Guid kategoriaNadrzedna = (Guid)SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)Kategoria).NadrzednaPozycja;

                        var liczbaDokSrednia = context.Dokumenty
                            .Where(dok => dok.JednostkaConstID == (Guid)jstConstId
                                && dok.Kategoria.PozycjaNadrzednaID == kategoriaNadrzedna
                                && dok.DataPodjecia >= new DateTime(2022, 1, 1)
                                && (dok.StatusAtrybut & statusSredniej) > 0)
                            .Select(dok => dok.Numer)
                            .Count();

                        // The threshold here is stricter: a single matching document already makes
                        // the fields read-only.
                        _wyborSredniejReadOnly = liczbaDokSrednia > 0;
                    }
                }

                // Reached only when neither query ran, which happens when Wersja is negative.
                if (!_wyborSredniejReadOnly.HasValue) return false;
                return _wyborSredniejReadOnly.Value;
            }
        }

        /// <summary>
        /// The mapping is symmetric: DBNull reads as null and null is written as DBNull. Setting a
        /// value also clears any validation error recorded for the property.
        /// </summary>
        public object WyborSredniejData
        {
            get
            {
                if (Row[NameFactory.uch_Plan.WyborSredniejData] == DBNull.Value) return null;
                return Row[NameFactory.uch_Plan.WyborSredniejData];
            }
            set
            {
                ErrorList.ClearErrorForProperty("WyborSredniejData");
                if (value == null)
                {
                    Row[NameFactory.uch_Plan.WyborSredniejData] = DBNull.Value;
                    return;
                }

                Row[NameFactory.uch_Plan.WyborSredniejData] = value;
            }
        }

        /// <summary>
        /// A DBNull value counts as false. Otherwise the column must hold a bool for the cast to
        /// succeed.
        /// </summary>
        public bool CzyWyborSredniejSiedmioletniej => (WyborSredniejSiedmioletniej != DBNull.Value && (bool)WyborSredniejSiedmioletniej == true);

        public object WyborSredniejSiedmioletniej
        {
            get
            {
                return Row[NameFactory.uch_Plan.WyborSredniejSiedmioletniej];
            }
            // A non-null value is stored, and the WPF attachment is recalculated only when the new
            // value differs from the old one. For example, false to true triggers Przelicz, true
            // to true does not, and DBNull to false does, because DBNull does not equal false.
            // Writing null stores DBNull without any recalculation.
            set
            {
                if (!CzyNull(value))
                {
                    object wartoscWzcoraj = Row[NameFactory.uch_Plan.WyborSredniejSiedmioletniej];
                    Row[NameFactory.uch_Plan.WyborSredniejSiedmioletniej] = value;
                    // WPF is an attachment from the collection, and the cast requires it to be the
                    // WPF type for Przelicz to be callable.
                    if (this.WPF != null && !value.Equals(wartoscWzcoraj))
                        ((WPF)this.WPF).Przelicz();
                }
                else
                {
                    Row[NameFactory.uch_Plan.WyborSredniejSiedmioletniej] = DBNull.Value;
                }
            }
        }

        /// <summary>
        /// Each of the following Pozycje accessors reads the attachment stored under its key and
        /// casts it to Pozycje, so a stored attachment of another type makes the getter throw
        /// InvalidCastException. The setters store the value upcast to Zalacznik.
        /// </summary>
        public Pozycje PozycjeDochod
        {
            get { return (Pozycje)KolekcjaZalacznikow["dochody"]; }
            set { KolekcjaZalacznikow["dochody"] = (Zalacznik)value; }
        }

        public Pozycje PozycjeWydatek
        {
            get { return (Pozycje)KolekcjaZalacznikow["wydatki"]; }
            set { KolekcjaZalacznikow["wydatki"] = (Zalacznik)value; }
        }

        public Pozycje PozycjePrzychod
        {
            get { return (Pozycje)KolekcjaZalacznikow["Przychody"]; }
            set { KolekcjaZalacznikow["Przychody"] = (Zalacznik)value; }
        }

        public Pozycje PozycjeRozchod
        {
            get { return (Pozycje)KolekcjaZalacznikow["Rozchody"]; }
            set { KolekcjaZalacznikow["Rozchody"] = (Zalacznik)value; }
        }

        public Pozycje PozycjePlanZZDochod
        {
            get { return (Pozycje)KolekcjaZalacznikow["PlanFinansowyDochodowNaZadaniaZlecone"]; }
            set { KolekcjaZalacznikow["PlanFinansowyDochodowNaZadaniaZlecone"] = (Zalacznik)value; }
        }

        public Pozycje PozycjePlanZZWydatek
        {
            get { return (Pozycje)KolekcjaZalacznikow["PlanFinansowyWydatkowNaZadaniaZlecone"]; }
            set { KolekcjaZalacznikow["PlanFinansowyWydatkowNaZadaniaZlecone"] = (Zalacznik)value; }
        }

        public Pozycje PozycjeWPI
        {
            get { return (Pozycje)KolekcjaZalacznikow["WPI"]; }
            set { KolekcjaZalacznikow["WPI"] = (Zalacznik)value; }
        }

        public Pozycje PozycjeWydatekInwestycyjny
        {
            get { return (Pozycje)KolekcjaZalacznikow["WydatkiInwestycyjne"]; }
            set { KolekcjaZalacznikow["WydatkiInwestycyjne"] = (Zalacznik)value; }
        }

        public Pozycje PozycjeWydatekUnijny
        {
            get { return (Pozycje)KolekcjaZalacznikow["WydatkiUnijne"]; }
            set { KolekcjaZalacznikow["WydatkiUnijne"] = (Zalacznik)value; }
        }

        /// <summary>
        /// Tekst and the other Zalacznik-typed accessors return the stored attachment without a
        /// cast, so any attachment type under their key is accepted.
        /// </summary>
        public Zalacznik Tekst
        {
            get { return KolekcjaZalacznikow["Tekst"]; }
            set { KolekcjaZalacznikow["Tekst"] = value; }
        }

        public Zalacznik Objasnienia
        {
            get { return KolekcjaZalacznikow["Objasnienia"]; }
            set { KolekcjaZalacznikow["Objasnienia"] = value; }
        }



        public Pozycje PozycjeFunduszCelowy
        {
            get { return (Pozycje)KolekcjaZalacznikow["PlanyFinansoweFunduszyCelowych"]; }
            set { KolekcjaZalacznikow["PlanyFinansoweFunduszyCelowych"] = (Zalacznik)value; }
        }

        public Pozycje PozycjeGospodarstwoPomocnicze
        {
            get { return (Pozycje)KolekcjaZalacznikow["PlanyFinansoweGospodarstwPomocniczych"]; }
            set { KolekcjaZalacznikow["PlanyFinansoweGospodarstwPomocniczych"] = (Zalacznik)value; }
        }

        public Pozycje PozycjeZakladBudzetowy
        {
            get { return (Pozycje)KolekcjaZalacznikow["PlanyFinansoweZakladowBudzetowych"]; }
            set { KolekcjaZalacznikow["PlanyFinansoweZakladowBudzetowych"] = (Zalacznik)value; }
        }

        public Pozycje PozycjeRachunekDochodowWlasnych
        {
            get { return (Pozycje)KolekcjaZalacznikow["PlanyFinansoweRachunkowDochodowWlasnych"]; }
            set { KolekcjaZalacznikow["PlanyFinansoweRachunkowDochodowWlasnych"] = (Zalacznik)value; }
        }
        public Pozycje PozycjeRachunekDochodowOswiatowych
        {
            get { return (Pozycje)KolekcjaZalacznikow["PlanyFinansoweRachunkowDochodowOswiatowych"]; }
            set { KolekcjaZalacznikow["PlanyFinansoweRachunkowDochodowOswiatowych"] = (Zalacznik)value; }
        }

        public Zalacznik PrognozaDlugu
        {
            get { return KolekcjaZalacznikow["PrognozaDlugu"]; }
            set { KolekcjaZalacznikow["PrognozaDlugu"] = value; }
        }

        public Zalacznik CzescRegulacyjna
        {
            get { return KolekcjaZalacznikow["CzescRegulacyjna"]; }
            set { KolekcjaZalacznikow["CzescRegulacyjna"] = value; }
        }

        /// <summary>
        /// WyborSredniejSiedmioletniej reads this attachment and, when it is present, calls its
        /// recalculation after the seven-year setting changes.
        /// </summary>
        public Zalacznik WPF
        {
            get { return KolekcjaZalacznikow["WPF"]; }
            set { KolekcjaZalacznikow["WPF"] = value; }
        }

        public Zalacznik WPFPrzedsiewziecia
        {
            get { return KolekcjaZalacznikow["PrzedsiewzieciaWPF"]; }
            set { KolekcjaZalacznikow["PrzedsiewzieciaWPF"] = value; }
        }

        public Zalacznik SymulacjaWPF
        {
            get { return KolekcjaZalacznikow["SymulacjaWPF"]; }
            set { KolekcjaZalacznikow["SymulacjaWPF"] = value; }
        }

        public Zalacznik SymulacjaAnalizaWPF
        {
            get { return KolekcjaZalacznikow["SymulacjaAnalizaWPF"]; }
            set { KolekcjaZalacznikow["SymulacjaAnalizaWPF"] = value; }
        }

        /// <summary>
        /// Always returns the GUID parsed from ROZP_PRZED_2013_STARE_GUID, creating a new Guid on
        /// each read without any dictionary lookup.
        /// </summary>
        public Guid DomyslneRozporzadzenieID
        {
            get
            {
                #region Pobranie Domyślnego Rozporządzenia

                return new Guid(ROZP_PRZED_2013_STARE_GUID);

                #endregion Pobranie Domyślnego Rozporządzenia
            }
        }

        private InformatorAbstract _informator;
        /// <summary>
        /// Starts as an empty list, so PodpisyXAdES has a list to return before any signatures are
        /// added.
        /// </summary>
        private List<PodpisXades> _podpisyXAdES = new List<PodpisXades>();

        private Weryfikator _weryfikator;
    }
}
