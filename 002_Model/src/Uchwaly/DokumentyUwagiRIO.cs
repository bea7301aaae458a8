/*
 * Converts a DokumentUwagiRIO, which holds the RIO-relevant fields of a Dokument plus a table of
 * remark rows, to and from XML, and applies a received one to the stored document. Writing goes
 * from PobierzXml to the public ZapiszXmlZObiektu, which fills a flat
 * SerializatorDokumentuUwagiRIO and lets XmlSerializer write it. In that object, nullable values
 * become fields with Specified flags, Guids become strings and the DataTable becomes an embedded
 * XmlDocument. Reading takes the reverse path through WczytajZXml and ZaladujObiektZXmla.
 * Przetworz and OdzyskanoSkladnik then merge the loaded values into the existing Dokument with the
 * same Pl_Id and save it.
 */
using System;
using System.Data;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using Model.Administracja;
using DBWrapper;
using DBWrapper.Uchwaly;
using Velletec.DbWrapper.Dane;

using Model.Common; 
using System.Xml.Schema; 

namespace Model.Uchwaly
{
    /// <summary>
    /// Klasa służąca do serializacji danych dokumentu JST  
    /// istotnych dla RIO
    /// </summary>
    /// <remarks>
    /// Używana podczas komunikacji VelletecFinanse <-> VelletecSkrzynka.
    /// Klasa serializatora kontroluje nazewnictwo elementów XML,
    /// a pozycje uwag (DataTable) zapisywane są w elemencie Tabela.
    /// </remarks>
    public class SerializatorDokumentuUwagiRIO
    {
        /// <summary>
        /// Pl_Id travels as text; loading parses it back with new Guid, so it must hold valid Guid
        /// text or loading throws.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Pl_Id;
        /// <summary>
        /// DataType date makes XmlSerializer write only the date part, so any time of day is lost
        /// on the round trip; the other date fields behave the same.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime DataWyslaniaJST;
        /// <summary>
        /// Follows XmlSerializer's Specified convention: while false, DataWyslaniaJST is not
        /// written, and after reading it is true only if the element was present. The other
        /// Specified flags below work the same way.
        /// </summary>
        [XmlIgnore]
        public bool DataWyslaniaJSTSpecified;
        /// <summary>
        /// Has no Specified flag, so it is always written, and a missing source value goes out as
        /// false.
        /// </summary>
        public bool PodpisaneElektronicznie;
        public bool PodpisWiazacyPrawnie;
        [XmlIgnore]
        public bool PodpisWiazacyPrawnieSpecified;
        [XmlElement(DataType = "date")]
        public DateTime DataRozstrzygniecia;
        [XmlIgnore]
        public bool DataRozstrzygnieciaSpecified;
        [XmlElement(DataType = "date")]
        public DateTime DataPrzekKolegiantowi;
        [XmlIgnore]
        public bool DataPrzekKolegiantowiSpecified;
        [XmlElement(DataType = "date")]
        public DateTime DataWszczeciaPostepowania;
        [XmlIgnore]
        public bool DataWszczeciaPostepowaniaSpecified;
        public string WSprawie;
        [XmlElement(IsNullable = true)]
        public string WynikNadzoru;
        [XmlElement(IsNullable = true)]
        public string WynikOpiniowania;
        [XmlElement(IsNullable = true)]
        public string OrganPodejmujacy;
        [XmlElement(IsNullable = true)]
        public string NumerRozstrzygniecia;
        [XmlElement(IsNullable = true)]
        public string NumerKolejnyZRej;
        [XmlElement(IsNullable = true)]
        public string KolegiantPodpisujacyOcene;
        [XmlElement(IsNullable = true)]
        public string NumerUchwalyKolegium;
        /// <summary>
        /// Holds the XML produced by DataTableSerializer.FlatSerialize, so the remark rows sit as a
        /// ready XML tree under the Tabela element.
        /// </summary>
        public XmlDocument Tabela;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances when reading.
        /// </summary>
        public SerializatorDokumentuUwagiRIO()
        {
            
        }

        /// <summary>
        /// Fills a new serializer object from ur and serializes it to xml, so the output is one
        /// SerializatorDokumentuUwagiRIO element written at the writer's current position.
        /// </summary>
        public static void ZapiszXmlZObiektu ( DokumentUwagiRIO ur , XmlWriter xml )
        {
            //Stworzenie klasy serializującej
            SerializatorDokumentuUwagiRIO sdur = new SerializatorDokumentuUwagiRIO();
            ZapiszXmlZObiektu(ur, xml, sdur);
            // The object must be filled before Serialize, because only the field values present at
            // that moment are written.
            XmlSerializer xs = new XmlSerializer ( typeof ( SerializatorDokumentuUwagiRIO ) );
             //Serializacja obiektu klasy serializującej do zadanego XMLWritera.
            xs.Serialize ( xml , sdur );
        }
        /// <summary>
        /// Copies ur into s field by field. For object-typed values, null and DBNull both count as
        /// absent: booleans stay false, and dates keep their Specified flag false so they are left
        /// out. Present values are cast directly, so a DataWyslaniaJST holding a string, for
        /// example, throws InvalidCastException.
        /// </summary>
        protected static void ZapiszXmlZObiektu ( DokumentUwagiRIO ur , XmlWriter xml , SerializatorDokumentuUwagiRIO s )
        {  
            // Guid.ToString gives the hyphenated 36-character form that new Guid parses back on
            // load.
            s.Pl_Id = ur.Pl_Id.ToString ( );
            // A null or DBNull PodpisaneElektronicznie leaves the field false, as with the checks
            // on the fields below.
            if ( ur.PodpisaneElektronicznie!=DBNull.Value && ur.PodpisaneElektronicznie!=null )
                s.PodpisaneElektronicznie = ( bool ) ur.PodpisaneElektronicznie;            
            if ( ur.PodpisWiazacyPrawnie!=DBNull.Value && ur.PodpisWiazacyPrawnie!=null )
            {
                s.PodpisWiazacyPrawnie = ( bool ) ur.PodpisWiazacyPrawnie;
                s.PodpisWiazacyPrawnieSpecified = true;
            } else {
				// Set explicitly so that the element is omitted from the XML when no value exists.
				s.PodpisWiazacyPrawnieSpecified = false;
			}
            //klasa Guid nie jest traktowana jako pełnoprawny typ wbudowany.
            if( ur.WynikNadzoru is Guid)
                s.WynikNadzoru = ur.WynikNadzoru.ToString ( );
            // A value of any other type, including null or DBNull, leaves the string null, which
            // IsNullable writes as a nil element.
            if ( ur.WynikOpiniowania is Guid)
                s.WynikOpiniowania = ur.WynikOpiniowania.ToString ( );
            if( ur.DataWyslaniaJST!=DBNull.Value && ur.DataWyslaniaJST!=null)
            {
                s.DataWyslaniaJSTSpecified = true;
                s.DataWyslaniaJST = ( DateTime ) ur.DataWyslaniaJST;
            }
            if( ur.DataRozstrzygniecia!=DBNull.Value && ur.DataRozstrzygniecia!=null)
            {
                s.DataRozstrzygnieciaSpecified = true;
                s.DataRozstrzygniecia = ( DateTime ) ur.DataRozstrzygniecia;
            }
            if( ur.DataPrzekKolegiantowi!=DBNull.Value && ur.DataPrzekKolegiantowi!=null)
            {
                s.DataPrzekKolegiantowiSpecified = true;
                s.DataPrzekKolegiantowi = ( DateTime ) ur.DataPrzekKolegiantowi;
            }
            if( ur.DataWszczeciaPostepowania!=DBNull.Value && ur.DataWszczeciaPostepowania!=null)
            {
                s.DataWszczeciaPostepowaniaSpecified = true;
                s.DataWszczeciaPostepowania = ( DateTime ) ur.DataWszczeciaPostepowania;
            }
            // The as casts turn DBNull or any non-string value into null instead of throwing.
            s.NumerRozstrzygniecia = ur.NumerRozstrzygniecia as string;
            s.WSprawie = ur.WSprawie as string;
            s.NumerKolejnyZRej = ur.NumerKolejnyZRej as string;
            s.NumerUchwalyKolegium = ur.NumerUchwalyKolegium as string;
            s.KolegiantPodpisujacyOcene = ur.KolegiantPodpisujacyOcene as string;

            //Serializacja DataTable do osobnego dokumentu XML.
            MemoryStream ms = new MemoryStream();
            // The remark table is written to memory and reloaded as an XmlDocument so it can be
            // embedded in the outer object.
            XmlWriter xmlW = new XmlTextWriter(ms, Encoding.UTF8);
            DataTableSerializer dts = new DataTableSerializer(ur.UwagiPozycja);
			// The tag name is taken from the table, which inicjalizacja names UwagiPozycja.
			dts.TagTableName = ur.UwagiPozycja.TableName;
            dts.FlatSerialize(xmlW);
            // Flushing before rewinding matters: buffered output not yet in the stream would leave
            // Load with incomplete XML.
            xmlW.Flush();
            ms.Position = 0;
            s.Tabela = new XmlDocument();
            s.Tabela.Load(ms);
        }
        /// <summary>
        /// Wczytuje dane z XmlReadera do obiektu DokumentUwagiRIO.
        /// </summary>
        /// <param name="ur">Obiekt DokumentUwagiRIO, do którego wczytywane są dane</param>
        /// <param name="xml">Wszelkie pobrane w formie xmlReadera dane</param>
        public static void ZaladujObiektZXmla ( DokumentUwagiRIO ur , XmlReader xml )
        {
            //wrapuje XMLReader do serializatora, czyta i zostawia obiekt
            //serializatora
            XmlSerializer xs = new XmlSerializer(typeof(SerializatorDokumentuUwagiRIO));
            // Deserialize consumes the SerializatorDokumentuUwagiRIO element; the returned object
            // is the source for the copy below.
            SerializatorDokumentuUwagiRIO s = (SerializatorDokumentuUwagiRIO)xs.Deserialize(xml);
            ZaladujObiektZXmla(ur, xml , s);
        }
        /// <summary>
        /// Copies s back into ur. Dates and PodpisWiazacyPrawnie are assigned only when their
        /// Specified flag shows the element was present, so absent ones keep ur's current values,
        /// while PodpisaneElektronicznie is always assigned.
        /// </summary>
        protected static void ZaladujObiektZXmla ( DokumentUwagiRIO ur , XmlReader xml , SerializatorDokumentuUwagiRIO s )
        {
            // Throws FormatException if Pl_Id is not Guid text and ArgumentNullException if it is
            // missing.
            ur.Pl_Id =new Guid( s.Pl_Id);
            if ( s.DataWyslaniaJSTSpecified )
            {
                ur.DataWyslaniaJST = s.DataWyslaniaJST;
            }
            ur.PodpisaneElektronicznie = s.PodpisaneElektronicznie;
            if ( s.PodpisWiazacyPrawnieSpecified )
            {
                ur.PodpisWiazacyPrawnie = s.PodpisWiazacyPrawnie;
            }
            if ( s.DataRozstrzygnieciaSpecified )
            {
                ur.DataRozstrzygniecia = s.DataRozstrzygniecia;
            }
            ur.NumerRozstrzygniecia = s.NumerRozstrzygniecia;
            ur.WSprawie = s.WSprawie;
            ur.NumerKolejnyZRej = s.NumerKolejnyZRej;
            ur.NumerUchwalyKolegium = s.NumerUchwalyKolegium;
            // Nil or empty values leave the Guid fields unchanged; any other text must parse as a
            // Guid or this throws.
            if(s.WynikNadzoru!=null && s.WynikNadzoru!=string.Empty)
                ur.WynikNadzoru = new Guid(s.WynikNadzoru.ToString());
            if(s.WynikOpiniowania != null && s.WynikOpiniowania != string.Empty)
                ur.WynikOpiniowania = new Guid(s.WynikOpiniowania.ToString());

            // Odtworzenie DataTable z zapisanego dokumentu XML.
            MemoryStream ms = new MemoryStream();
            // The stored XmlDocument is saved to memory and read back through a reader so
            // FlatDeserialize can consume it as a stream.
            s.Tabela.Save(ms);
            ms.Position = 0;
            // A null XmlResolver stops the reader from resolving external DTDs or entities.
            XmlReader tablereader = new XmlTextReader(ms) { XmlResolver = null };
            Model.Common.DataTableSerializer dtser = new Model.Common.DataTableSerializer();
            // Rows already in the table are cleared first so they are not kept next to the loaded
            // ones.
            ur.UwagiPozycja.Clear();
            dtser.FlatDeserialize(tablereader, ur.UwagiPozycja);
        }
    }

    /// <summary>
    /// Klasa służąca do tworzenia i przetwarznia xmla/obiektu dokumentu.
    /// Istotne tylko i wyłącznie dla wysyłania dokumentów JST do RIO 
    /// (sub obsługa komunikacji VelletecFinanse--Velletec Skrzynka)
    /// </summary>
    /// <remarks>
    /// This class is intended for describing & handling documents marked as RIO 
    /// important in the communication of VelletecFinanse-VelletecSkrzynka.
    /// </remarks>
    public class DokumentUwagiRIO : AbstractDomainClass , ISkladnikPaczkiKom
    {
        private Dokument _dokument;
        private Guid _pl_ID;
        /// <summary>
        /// Object-typed fields hold a typed value or null/DBNull, so "not set" can be told apart
        /// from a default such as false or DateTime.MinValue.
        /// </summary>
        private object _dataWyslaniaJST;
        private DataTable _uwagiPozycja;
        /// <summary>
        /// Only changed through ZbudowanyZXmlWSkrzynce; this class reads it nowhere else.
        /// </summary>
        private bool _zaladowanyZXml = false;
        private object _podpisaneElektronicznie;
        private object _podpisWiazacyPrawnie;
        private object _dataRozstrzygniecia;
        private object _DataWszczeciaPostepowania;
        private object _dataPrzekKolegiantowi;  
        private object _numerRozstrzygniecia;
        private object _wSprawie;
        private object _numerKolejnyZRej;
        private object _numerUchwalyKolegium;
        private object _wynikNadzoru;
        private object _wynikOpiniowania;
        private object _kolegiantPodpisujacyOcene;

        #region Propercje
        public Dokument Dokument
        {
            get { return _dokument; }
            set { _dokument = value; }
        }

        public Guid Pl_Id
        {
            get { return _pl_ID; }
            set { _pl_ID = value; }
        }
        public object DataWyslaniaJST
        {
            get { return _dataWyslaniaJST; }
            set { _dataWyslaniaJST = value; }
        }
        /// <summary>
        /// A table assigned here replaces the one built by inicjalizacja; serialization uses
        /// whatever table is present, and its name as the tag name.
        /// </summary>
        public DataTable UwagiPozycja
        {
            get { return _uwagiPozycja; }
            set { _uwagiPozycja = value; }
        }
        public object PodpisaneElektronicznie
        {
            get { return _podpisaneElektronicznie; }
            set { _podpisaneElektronicznie = value; }
        }
        public object PodpisWiazacyPrawnie
        {
            get { return _podpisWiazacyPrawnie; }
            set { _podpisWiazacyPrawnie = value; }
        }
        public object DataRozstrzygniecia
        {
            get { return _dataRozstrzygniecia; }
            set { _dataRozstrzygniecia = value; }
        }
        public object NumerRozstrzygniecia
        {
            get { return _numerRozstrzygniecia; }
            set { _numerRozstrzygniecia = value; }
        }
        public object WSprawie
        {
            get { return _wSprawie; }
            set { _wSprawie = value; }
        }
        public object NumerKolejnyZRej
        {
            get { return _numerKolejnyZRej; }
            set { _numerKolejnyZRej = value; }
        }
        public object DataPrzekKolegiantowi
        {
            get { return _dataPrzekKolegiantowi; }
            set { _dataPrzekKolegiantowi = value; }
        }
        public Object KolegiantPodpisujacyOcene
        {
            get { return _kolegiantPodpisujacyOcene; }
            set { _kolegiantPodpisujacyOcene = value; }
        }
        public object DataWszczeciaPostepowania
        {
            get { return _DataWszczeciaPostepowania; }
            set { _DataWszczeciaPostepowania = value; }
        }
        public object NumerUchwalyKolegium
        {
            get { return _numerUchwalyKolegium; }
            set { _numerUchwalyKolegium = value; }
        }
        public Object WynikNadzoru
        {
            get { return _wynikNadzoru; }
            set { _wynikNadzoru = value; }
        }
        public Object WynikOpiniowania
        {
            get { return _wynikOpiniowania; }
            set { _wynikOpiniowania = value; }
        }
        #endregion

        #region Konstruktory i Inicjalizacja

        /// <summary>
        /// Leaves every value null, with only the empty remark table prepared, until set or loaded
        /// from XML.
        /// </summary>
        public DokumentUwagiRIO()
        {
            inicjalizacja();
        }
        /// <summary>
        /// Copies values from dok, treating null or DBNull (dates and flags) and null or empty
        /// string (text fields) as absent so the property stays null. UwagiPozycja is not filled
        /// here and starts empty.
        /// </summary>
        public DokumentUwagiRIO(Dokument dok)
        {            
            inicjalizacja();
            _dokument = dok;
            Pl_Id = dok.ID;
            if ( dok.DataWyslaniaJST != null && dok.DataWyslaniaJST!= DBNull.Value )
                DataWyslaniaJST = (DateTime)dok.DataWyslaniaJST;
            if ( dok.PodpisaneElektronicznie != null && dok.PodpisaneElektronicznie != DBNull.Value )
                PodpisaneElektronicznie = ( bool ) dok.PodpisaneElektronicznie;
            if ( dok.PodpisWiazacyPrawnie != null && dok.PodpisWiazacyPrawnie != DBNull.Value )
                PodpisWiazacyPrawnie = ( bool ) dok.PodpisWiazacyPrawnie;
            if ( dok.DataRozstrzygniecia != null && dok.DataRozstrzygniecia != DBNull.Value )
                DataRozstrzygniecia = ( DateTime ) dok.DataRozstrzygniecia;
            if ( dok.NumerRozstrzygniecia != null && dok.NumerRozstrzygniecia != string.Empty )
                NumerRozstrzygniecia = dok.NumerRozstrzygniecia;
            if ( dok.WSprawie != null && dok.WSprawie != string.Empty )
                WSprawie = dok.WSprawie;
            if ( dok.NumerKolejnyZRej != null && dok.NumerKolejnyZRej != string.Empty )
                NumerKolejnyZRej = dok.NumerKolejnyZRej;
            if ( dok.DataPrzekKolegiantowi != null && dok.DataPrzekKolegiantowi != DBNull.Value )
                DataPrzekKolegiantowi = (DateTime)dok.DataPrzekKolegiantowi;
            if ( dok.KolegiantPodpisujacyOcene != null && dok.KolegiantPodpisujacyOcene!= string.Empty )
                KolegiantPodpisujacyOcene = dok.KolegiantPodpisujacyOcene;
            if ( dok.DataWszczeciaPostepowania != null && dok.DataWszczeciaPostepowania != DBNull.Value )
                DataWszczeciaPostepowania = (DateTime)dok.DataWszczeciaPostepowania;
            if ( dok.NumerUchwalyKolegium != null && dok.NumerUchwalyKolegium != string.Empty )
                NumerUchwalyKolegium = dok.NumerUchwalyKolegium;
            if(dok.WynikNadzoru!=null && dok.WynikNadzoru!= (object)String.Empty)
                WynikNadzoru = dok.WynikNadzoru;
            if(dok.WynikOpiniowania!=null && dok.WynikOpiniowania!= (object)String.Empty)
                WynikOpiniowania = dok.WynikOpiniowania;
        }
        /// <summary>
        /// Drops the reference to the Dokument before the base class closes.
        /// </summary>
        public override void Close()
        {
            this._dokument = null;
            base.Close();
        }
        /// <summary>
        /// Each call replaces the remark table with a new empty one, discarding any rows and any
        /// table set through UwagiPozycja.
        /// </summary>
        public void inicjalizacja()
        {
            _uwagiPozycja = new DataTable ( "UwagiPozycja" );
            _uwagiPozycja.Columns.Add ( new DataColumn ( "ID" , typeof ( Guid ) ) );
            _uwagiPozycja.Columns.Add ( new DataColumn ( "Uwagi" , typeof ( string ) ) );
        }
        #endregion

        #region Metody serializacji XML <-> Obiekt

        /// <summary>
        /// Serializuje obiekt DokumentUwagiRIO do XMLA
        /// </summary>
        /// <remarks>
        /// Wykorzystywana jest klasa serializatora, 
        /// aby kontrolować nazewnictwo elementów XML.
        /// </remarks>
        /// <param name="xml">XmlWriter na którym operuje metoda</param>
        public void PobierzXml(XmlWriter xml)
        {
            try
            {
                SerializatorDokumentuUwagiRIO.ZapiszXmlZObiektu(this, xml);
            }
            catch(Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Wczytuje dane z XmlReadera do obiektu DokumentUwagiRIO
        /// </summary>
        /// <remarks>
        /// Wczytanie danych z XmlReadera i zapisanie do obiektu,
        /// łącznie z DataTable pozycji uwag.
        /// </remarks>
        /// <param name="xml">XmlReader z którego czytane są dane</param>
        public void WczytajZXml(XmlReader xml,int WersjaSkladnika)
        {
            try
            {
                SerializatorDokumentuUwagiRIO.ZaladujObiektZXmla(this, xml);
            }
            catch(Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Metoda tworzy etykietę na potrzeby wyświetlania w drzewku w paczce
        /// </summary>
        public string PobierzNazwe()
        {
            // Builds a label such as "Dodatkowe informacje <category> nr: <number> rok:<year>,
            // jednostka: <name> (<GUS code>)".
            string nazwaSkladnika = "Dodatkowe informacje ";
            // The document is loaded from the database on every call; its Kategoria is cast to
            // Guid and looked up in the dictionary state for StanSlownikaNaDzien.
            Dokument dok = new Dokument(Pl_Id);
            nazwaSkladnika +=
                SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)dok.Kategoria).Nazwa
                + " nr: " + dok.Numer + " rok:" + dok.RokBudzetowy.ToString()
                + ", jednostka: " + dok.Jednostka.Nazwa + " ("+dok.Jednostka.KodGus+")";
            // Closed once the label text has been built.
            dok.Close();
            dok = null;    
            return nazwaSkladnika;
        }
        /// <summary>
        /// Zwraca nazwę klasy składnika
        /// </summary>
        public string PobierzNazweKlasy()
        {
            return this.ToString();
        }

		/// <summary>
		/// Pobiera identyfikator składnika
		/// </summary>
		public string PobierzId ( )
		{
			// The identifier is always an empty string.
			return string.Empty;
		}
        #endregion

        #region ISkladnikPaczkiKom Members

        /// <summary>
        /// Uwzględnia uwagi RIO w istniejącym dokumencie, ustawia datę wysłania RIO
        /// i potwierdzenie, a następnie zapisuje dokument.
        /// </summary>
        /// <param name="info">Obiekt operacji, jej zakres i dane jakich wymaga</param>
        /// <returns>Zawsze null</returns>
        public object Przetworz(PrzetworzInfo info)
        {
            // Applies the remarks only when a document with Pl_Id exists; otherwise nothing is
            // changed. Returns null in both cases.
            DBDokument dbd = new DBDokument();
            if ( dbd.SprawdzCzyIstniejeDokument ( this.Pl_Id ) )
            {
                Dokument dok = new Dokument ( this.Pl_Id );
                dok.IgnoreRights = true;
                dok.DataWyslaniaRIO = info.DataWyslania;
                dok.Potwierdzony = true;
                // The status dates use the send date assigned two lines above, so that assignment
                // must come first.
                dok.UstawDatyStatusow( (DateTime) dok.DataWyslaniaRIO );
                dok.UwzglednijUwagiRIO ( this );
                // Attachments are excluded from this save, and the flag is reset before Close.
                dok.NieZapisujZalacznikow = true;
                dok.ZapiszDane ( );
                dok.NieZapisujZalacznikow = false;
                dok.Close ( );
            }
            return null;
        }

        /// <summary>
        /// Always reports version 0.
        /// </summary>
        public int PobierzWersje()
        {
            return 0;
        }

        /// <summary>
        /// Set by the caller to mark a component built from XML in the mailbox; nothing inside this
        /// class acts on it.
        /// </summary>
        public bool ZbudowanyZXmlWSkrzynce
        {
            get
            {
                return _zaladowanyZXml;
            }
            set
            {
                _zaladowanyZXml = value;
            }
        }

        /// <summary>
        /// Preview is always available.
        /// </summary>
        public bool DostepnyPodglad
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Woła się podczas odzyskiwania skladnika - pośrednio co odzyskiwania paczki
        /// </summary>
        /// <param name="data">Data poczatku odzyskiwania</param>
        /// <param name="odbiorcy">Lista odbiorców odzyskiwanej przesyłki</param>
        public void OdzyskanoSkladnik(DateTime data, System.Collections.ArrayList odbiorcy)
        {
            // Performs the same merge as Przetworz, but without setting the RIO send date,
            // confirmation or rights flag, and without closing the document.
            DBDokument dbd = new DBDokument(); 
            if ( dbd.SprawdzCzyIstniejeDokument ( this.Pl_Id ) )
            {
                Dokument dok = new Dokument(Pl_Id);
                dok.UwzglednijUwagiRIO(this);
                dok.ZapiszDane();
            }
        }
     

        #endregion
    }
}
