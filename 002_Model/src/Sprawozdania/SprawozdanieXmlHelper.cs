/*
 * Imports a package of reports from an XML file. It parses the file, validates it against embedded
 * XSD schemas, checks its reporting period, and loads the period, units and reports into three
 * related DataTables. It then writes each report into the matching stored report, creating a
 * correction or a missing report where the rules allow. The file is parsed into two documents: a
 * whitespace-preserving one whose bytes the signatures cover, and a plain one that drives loading,
 * paired node by node through running indexes. Signatures and refusals collect in one shared list
 * under temporary report ids and are taken out report by report during import.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using Model.Common;
using Model.Administracja;
using Velletec.Library.XmlFactory.XmlDataBase;
using System.Xml.Schema;
using System.IO;
using Model.Sprawozdania.Exceptions;
using Model.Sprawozdania.Serializacja;
using Excel = Microsoft.Office.Interop.Excel;

namespace Model.Sprawozdania
{
    /// <summary>
    /// Holds the state of one loaded package between calls: the three tables and their views, the
    /// whitespace-preserving document, the shared signature list, and the optional _jednostka and
    /// _sprawozdanie filters that limit which units and reports are loaded. WczytajOkres adds a new
    /// period row on each call, and the period checks read only the first row of that table.
    /// </summary>
    public class SprawozdanieXmlHelper : Element
    {
        /// <summary>
        /// Only ImportPaczkiSprawozdanMasowy is tested in this class. In that mode a missing or
        /// read-only report aborts the whole package with ImportXMLException instead of only
        /// logging a warning, and a missing grant report may be created. ImportujPaczkeSprawozdan
        /// sets the mode from its cicho argument.
        /// </summary>
        public enum TrybHelpera
        {
            PodgladZawartociPliku,
            WyborSprawozdania,
            ImportPaczkiSprawozdan,
            ImportPaczkiSprawozdanMasowy
        }

        // delegaty
        public delegate void WybraneSprawozdanieChangedEventHandler(object sender, EventArgs args);

        // zdarzenia
        public event WybraneSprawozdanieChangedEventHandler WybraneSprawozdanieChanged;

        /// <summary>
        /// Compared with the root Wersja attribute by SprawdzZgodnoscWersji. The error message
        /// there repeats this value as literal text, so the two must change together.
        /// </summary>
        public const string WersjaSchematu = "0.3";

        /// <summary>
        /// Constants with the CN_ prefix name DataTable columns only, NN_ constants serve both as
        /// XML element names and as column names, and AN_Wersja names an attribute. Several share a
        /// value, such as "Typ", "Okres" and "Wersja", which is why the report table keeps a unit's
        /// type in a separate TypJST column.
        /// </summary>
        public const string CN_OkresId = "OkresId";
        public const string CN_JednostkaId = "JednostkaId";
        public const string CN_SprawozdanieId = "SprawozdanieId";
        public const string CN_SprawozdanieTyp = "Typ";
        /// <summary>
        /// Columns of this name hold references to XmlNode objects inside the parsed documents; the
        /// table stores the node object itself, not its text.
        /// </summary>
        public const string CN_SprawozdanieXmlNode = "XmlNode";
        /// <summary>
        /// Counterpart node taken from the whitespace-preserving document. Its OuterXml is what
        /// signature verification and the stored exported XML are built from, so its exact bytes
        /// matter.
        /// </summary>
        public const string CN_SprawozdanieXmlNodePWS = "XmlNodePWS";

        public const string AN_Wersja = "Wersja";

        /// <summary>
        /// Children of the root Okres element. WczytajOkres reads Okres/Rok, Okres/TypOkresu and
        /// the nested Okres/Okres, because NN_SprawozdanieOkres and NN_OkresOkres have the same
        /// value.
        /// </summary>
        public const string NN_OkresRok = "Rok";
        public const string NN_OkresTyp = "TypOkresu";
        public const string NN_OkresOkres = "Okres";

        /// <summary>
        /// Used three ways: as the units container element in the file, as the unit table's name,
        /// and as the name of the period-to-unit relation.
        /// </summary>
        public const string NN_Jednostki = "Jednostki";
        public const string NN_JednostkaNazwa = "Nazwa";
        public const string NN_JednostkaTyp = "Typ";
        public const string NN_JednostkaSymbol = "Symbol";
        public const string NN_JednostkaRegon = "Regon";
        public const string NN_JednostkaWK = "WK";
        public const string NN_JednostkaPK = "PK";
        public const string NN_JednostkaGK = "GK";
        public const string NN_JednostkaGT = "GT";
        public const string NN_JednostkaPT = "PT";
        public const string NN_JednostkaKodMSWiA = "KodMSWiA";

        /// <summary>
        /// Likewise used as the reports container element under each unit, as the report table's
        /// name, and as the unit-to-report relation's name.
        /// </summary>
        public const string NN_Sprawozdania = "Sprawozdania";
        public const string NN_SprawozdanieNaglowek = "Naglowek";
        public const string NN_SprawozdanieWersja = "Wersja";
        public const string NN_SprawozdanieData = "DataSprawozdania";
        public const string NN_SprawozdanieSymbolPozabudzetowy = "SymbolPozabudzetowy";
        public const string NN_SprawozdanieSymbolJOP = "SymbolJOP";
        public const string NN_SprawozdanieDzial = "Dzial";
        public const string NN_SprawozdanieRozdzial = "Rozdzial";
        public const string NN_SprawozdanieDysponentDotacji = "DysponentDotacji";
        public const string NN_SprawozdanieRodzajZadania = "RodzajZadania";
        public const string NN_SprawozdanieBilansLacznyDla = "BilansLacznyDla";
        public const string NN_SprawozdanieOkres = "Okres";
        public const string NN_SprawozdanieJednostka = "Jednostka";
        /// <summary>
        /// Header flag stored in a bool column. The Rb-28s check compares it with the flag found in
        /// reports already stored for the same year.
        /// </summary>
        public const string NN_DostepneGrupyParagrafow = "DostepneGrupyParagrafow";
        public const string NN_SprawozdanieUwagi = "Uwagi";
        public const string NN_SprawozdanieDataLikwidacjiJednostki = "DataLikwidacjiJednostki";
        /// <summary>
        /// Per-unit element holding XAdES signatures. It is read after the unit's reports, because
        /// signature references are resolved through the report Id mapping built while reading the
        /// reports.
        /// </summary>
        public const string NN_Podpisy = "Podpisy";

        /// <summary>
        /// Column for a report's unit type. It is kept apart from Typ, which in the report table
        /// holds the report type code such as Rb-28s.
        /// </summary>
        public const string NN_SprawozdanieTypJST = "TypJST";

        // pola
        private DataSet _dataSet;
        /// <summary>
        /// Period table with one row per WczytajOkres call. SprawdzZgodnoscOkresu and
        /// SprawdzZgodnoscOkresuSprawozdania read only its first row.
        /// </summary>
        private DataTable _okresDT;
        private DataTable _jednostkiDT;
        private DataTable _sprawozdaniaDT;
        /// <summary>
        /// Views over the three tables. The report view's RowFilter is reassigned both by the
        /// WybraneSprawozdanie setter and by ImportujSprawozdania, so whichever ran last decides
        /// what SprawozdaniaDV shows.
        /// </summary>
        private DataView _okresDV;
        private DataView _jednostkiDV;
        private DataView _sprawozdaniaDV;
        /// <summary>
        /// May stay null. ZarejestrujZdarzenie then skips logging, but WeryfikujPodpisy,
        /// SprawdzZgodnoscOkresu and the import steps call LogEvent on it directly, so those need
        /// it set.
        /// </summary>
        private Logger _logger;

        /// <summary>
        /// When set, a unit is loaded only in add mode or when SprawdzZgodnoscJednostki accepts it.
        /// That check also reads _sprawozdanie, so both must be set together.
        /// </summary>
        private Jednostka _jednostka;
        /// <summary>
        /// When set, a report is loaded only if SprawdzZgodnoscSprawozdania accepts it; when null,
        /// every report passing the period and unit checks is loaded.
        /// </summary>
        private Sprawozdanie _sprawozdanie;
        /// <summary>
        /// Target list handed to ImportujPaczkeSprawozdan. It supplies the expected period id
        /// (ParamOkresID) and the dictionary date used by all code lookups during import.
        /// </summary>
        private ListaSprawozdan _listaSprawozdan;

        /// <summary>
        /// Id of the report row selected for viewing; the setter of WybraneSprawozdanie applies it
        /// as a filter.
        /// </summary>
        private Guid _wybraneSprawozdanie;
        private TrybHelpera _tryb;

        // pola prywatne
        private XmlDocument _xmlDocumentPWS; // dokument z PWH
        /// <summary>
        /// Set only when the caller passes its own logger. The load message then names the file
        /// instead of giving generic text.
        /// </summary>
        private bool _szczegolowyRaport;

        /// <summary>
        /// File name without its directory. It appears only in the detailed load message.
        /// </summary>
        private string _nazwaPliku;
        /// <summary>
        /// Add mode. Report data is not zeroed before import and the flag is passed on to
        /// ImportXMLSprawozdania. The unit filter is bypassed, and reports with unit type JB pass
        /// the report filter.
        /// </summary>
        private bool _trybDodawania;
        /// <summary>
        /// Builds the empty structure every load depends on: three tables keyed by Guid, two
        /// relations and three views. Nothing is read from a file here; the Wczytaj methods fill
        /// the tables later.
        /// </summary>
        public SprawozdanieXmlHelper()
            : base()
        {
            _logger = null;
            _jednostka = null;
            _sprawozdanie = null;
            _xmlDocumentPWS = null;

            #region Create tables

            // tabela z okresami sprawozdawczymi
            _okresDT = new DataTable("Okresy");
            // Each period row gets a freshly generated Guid, because the file carries no period id
            // of its own.
            _okresDT.Columns.Add(CN_OkresId, typeof(Guid));
            _okresDT.Columns.Add(NN_OkresRok, typeof(string));
            _okresDT.Columns.Add(NN_OkresTyp, typeof(string));
            _okresDT.Columns.Add(NN_OkresOkres, typeof(string));
            // Guid primary keys would reject a duplicate id on Rows.Add. The load methods always
            // generate new Guids, so file content cannot produce duplicates.
            _okresDT.PrimaryKey = new DataColumn[1] { _okresDT.Columns[CN_OkresId] };

            // tabela z jednostkami
            _jednostkiDT = new DataTable(NN_Jednostki);
            _jednostkiDT.Columns.Add(CN_JednostkaId, typeof(Guid));
            // Link to the period row. It must already exist in _okresDT when the unit row is
            // added, because of the relation created below.
            _jednostkiDT.Columns.Add(CN_OkresId, typeof(Guid));
            _jednostkiDT.Columns.Add(NN_JednostkaNazwa, typeof(string));
            _jednostkiDT.Columns.Add(NN_JednostkaTyp, typeof(string));
            _jednostkiDT.Columns.Add(NN_JednostkaSymbol, typeof(string));
            _jednostkiDT.Columns.Add(NN_JednostkaRegon, typeof(string));
            _jednostkiDT.Columns.Add(NN_JednostkaWK, typeof(string));
            _jednostkiDT.Columns.Add(NN_JednostkaPK, typeof(string));
            _jednostkiDT.Columns.Add(NN_JednostkaGK, typeof(string));
            _jednostkiDT.Columns.Add(NN_JednostkaGT, typeof(string));
            _jednostkiDT.Columns.Add(NN_JednostkaPT, typeof(string));
            _jednostkiDT.Columns.Add(NN_JednostkaKodMSWiA, typeof(string));
            _jednostkiDT.PrimaryKey = new DataColumn[1] { _jednostkiDT.Columns[CN_JednostkaId] };

            // tabela ze sprawozdaniami
            _sprawozdaniaDT = new DataTable(NN_Sprawozdania);
            _sprawozdaniaDT.Columns.Add(CN_SprawozdanieId, typeof(Guid));
            // Link to the unit row under which this report element was found in the file.
            _sprawozdaniaDT.Columns.Add(CN_JednostkaId, typeof(Guid));
            _sprawozdaniaDT.Columns.Add(CN_SprawozdanieTyp, typeof(string));
            // Wersja is an int column, so the import compares versions as numbers, for example
            // stored 2 against file 3.
            _sprawozdaniaDT.Columns.Add(NN_SprawozdanieWersja, typeof(int));
            _sprawozdaniaDT.Columns.Add(NN_SprawozdanieData, typeof(string));
            _sprawozdaniaDT.Columns.Add(NN_SprawozdanieSymbolPozabudzetowy, typeof(string));
            _sprawozdaniaDT.Columns.Add(NN_SprawozdanieDzial, typeof(string));
            _sprawozdaniaDT.Columns.Add(NN_SprawozdanieRozdzial, typeof(string));
            _sprawozdaniaDT.Columns.Add(NN_SprawozdanieDysponentDotacji, typeof(string));
            _sprawozdaniaDT.Columns.Add(NN_SprawozdanieRodzajZadania, typeof(string));
            _sprawozdaniaDT.Columns.Add(NN_SprawozdanieBilansLacznyDla, typeof(string));
            // The header reader assigns the element's text to this column, so the text must be
            // something the column can convert to bool.
            _sprawozdaniaDT.Columns.Add(NN_DostepneGrupyParagrafow, typeof(bool));
            _sprawozdaniaDT.Columns.Add(NN_SprawozdanieUwagi, typeof(string));
            _sprawozdaniaDT.Columns.Add(NN_SprawozdanieDataLikwidacjiJednostki, typeof(string));
            _sprawozdaniaDT.Columns.Add(NN_SprawozdanieSymbolJOP, typeof(string));
            _sprawozdaniaDT.Columns.Add(CN_SprawozdanieXmlNode, typeof(XmlNode));
            _sprawozdaniaDT.Columns.Add(CN_SprawozdanieXmlNodePWS, typeof(XmlNode));

            // Period columns filled from a report's own Okres section. They are compared later
            // with the package period.
            _sprawozdaniaDT.Columns.Add(NN_OkresRok, typeof(string));
            _sprawozdaniaDT.Columns.Add(NN_OkresTyp, typeof(string));
            _sprawozdaniaDT.Columns.Add(NN_OkresOkres, typeof(string));

            // Unit columns filled from a report's own Jednostka section. They are compared later
            // with the enclosing unit row.
            _sprawozdaniaDT.Columns.Add(NN_JednostkaNazwa, typeof(string));
            _sprawozdaniaDT.Columns.Add(NN_SprawozdanieTypJST, typeof(string));
            _sprawozdaniaDT.Columns.Add(NN_JednostkaSymbol, typeof(string));
            _sprawozdaniaDT.Columns.Add(NN_JednostkaRegon, typeof(string));
            _sprawozdaniaDT.Columns.Add(NN_JednostkaWK, typeof(string));
            _sprawozdaniaDT.Columns.Add(NN_JednostkaPK, typeof(string));
            _sprawozdaniaDT.Columns.Add(NN_JednostkaGK, typeof(string));
            _sprawozdaniaDT.Columns.Add(NN_JednostkaGT, typeof(string));
            _sprawozdaniaDT.Columns.Add(NN_JednostkaPT, typeof(string));
            _sprawozdaniaDT.Columns.Add(NN_JednostkaKodMSWiA, typeof(string));
            _sprawozdaniaDT.PrimaryKey = new DataColumn[1] { _sprawozdaniaDT.Columns[CN_SprawozdanieId] };

            #endregion
            #region Create dataSet

            // przypisanie tabel do zbioru
            _dataSet = new DataSet();
            // Tables are added to the set first so the relations between them can be created.
            // Those relations add foreign key constraints by default, so a period must exist
            // before its units and a unit before its reports. WczytajOkres and
            // WczytajJednostkiZeSprawozdaniami add rows in that order.
            _dataSet.Tables.Add(_okresDT);
            _dataSet.Tables.Add(_jednostkiDT);
            _dataSet.Tables.Add(_sprawozdaniaDT);

            // utworznie relacji w zbiorze
            _dataSet.Relations.Add(NN_Jednostki, _okresDT.Columns[CN_OkresId], _jednostkiDT.Columns[CN_OkresId]);
            _dataSet.Relations.Add(NN_Sprawozdania, _jednostkiDT.Columns[CN_JednostkaId], _sprawozdaniaDT.Columns[CN_JednostkaId]);

            #endregion
            #region Create dataViews

            // Views start unfiltered. The preview and the import narrow them later through
            // RowFilter.
            _okresDV = new DataView(_okresDT);
            _jednostkiDV = new DataView(_jednostkiDT);
            _sprawozdaniaDV = new DataView(_sprawozdaniaDT);
            #endregion
        }

        #region Public properties

        public DataView OkresDV
        {
            get
            {
                return _okresDV;
            }
        }

        public DataView JednostkiDV
        {
            get
            {
                return _jednostkiDV;
            }
        }

        /// <summary>
        /// Same view object that ImportujSprawozdania filters per unit, so anything bound to it
        /// sees that filter change during an import.
        /// </summary>
        public DataView SprawozdaniaDV
        {
            get
            {
                return _sprawozdaniaDV;
            }
        }

        /// <summary>
        /// Set by ImportujPaczkeSprawozdan from its cicho flag. It can also be set directly before
        /// a load.
        /// </summary>
        public TrybHelpera Tryb
        {
            get { return _tryb; }
            set
            {
                _tryb = value;
            }
        }

        /// <summary>
        /// Setting it narrows SprawozdaniaDV to the one row with that id and only then raises
        /// WybraneSprawozdanieChanged, so handlers already see the filtered view. A Guid's text
        /// holds no apostrophes, so the literal needs no escaping.
        /// </summary>
        public Guid WybraneSprawozdanie
        {
            get { return _wybraneSprawozdanie; }
            set
            {
                _wybraneSprawozdanie = value;
                SprawozdaniaDV.RowFilter = "SprawozdanieId = '" + value.ToString() + "'";
                onWybraneSprawozdanieChanged();
            }
        }

        /// <summary>
        /// The private import replaces it on every run, either with the caller's logger or with a
        /// new one.
        /// </summary>
        public Logger Logger
        {
            get { return this._logger; }
            set { _logger = value; }
        }

        public bool TrybDodawania
        {
            get { return _trybDodawania; }
            set { _trybDodawania = value; }
        }

        public Jednostka Jednostka
        {
            get { return _jednostka; }
            set { _jednostka = value; }
        }

        public Sprawozdanie Sprawozdanie
        {
            get { return _sprawozdanie; }
            set { _sprawozdanie = value; }
        }

        /// <summary>
        /// Gives access to all three tables together with the two relations that link periods,
        /// units and reports.
        /// </summary>
        public DataSet DataSet
        {
            get { return this._dataSet; }
        }

        /// <summary>
        /// The live shared list, not a copy. WybierzPodpisy removes entries from it as reports are
        /// imported.
        /// </summary>
        public List<PodpisXades> PodpisyXAdES
        {
            get { return _podpisyXAdES; }
        }
        #endregion

        /// <summary>
        /// Raises the event with empty arguments only when at least one handler is attached.
        /// Handlers read the selection from WybraneSprawozdanie.
        /// </summary>
        protected void onWybraneSprawozdanieChanged()
        {
            if (WybraneSprawozdanieChanged != null)
            {
                WybraneSprawozdanieChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Entry point for importing a package file into listaSprawozdan. cicho selects the mass
        /// mode and suppresses both result dialogs. Returns false only when an ImportXMLException
        /// escapes. Any other exception propagates to the caller after the finally block has closed
        /// the reader and the stream.
        /// </summary>
        public bool ImportujPaczkeSprawozdan(string path, ListaSprawozdan listaSprawozdan, bool cicho = false,
            Logger log = null)
        {
            // The mode must be set before parsing, because ImportujSprawozdania reads it to decide
            // between a warning and an abort.
            _tryb = SprawozdanieXmlHelper.TrybHelpera.ImportPaczkiSprawozdan;
            if (cicho)
            {
                _tryb = SprawozdanieXmlHelper.TrybHelpera.ImportPaczkiSprawozdanMasowy;
            }

            _listaSprawozdan = listaSprawozdan;

            _nazwaPliku = Path.GetFileName(path);

            // The file is opened read-only. With DtdProcessing.Prohibit the reader throws on any
            // document type declaration instead of processing it.
            Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read);
            XmlTextReader xReader = new XmlTextReader(stream);
            xReader.DtdProcessing = DtdProcessing.Prohibit;
            try
            {
                ImportujPaczkeSprawozdan(xReader, log);
            }
            catch (ImportXMLException ex)
            {
                // In mass mode the failure is reported only through the logger and the false
                // return value.
                if (!cicho)
                {
                    onDomainDialog("Import sprawozdań nie powiódł się: " + Environment.NewLine + ex.Message, DomainDialog.MessageType.error);
                }
                return false;
            }
            finally
            {
                xReader.Close();
                stream.Close();
            }

            // Also reached when units or reports were skipped with warnings; those show up only in
            // the log.
            if (!cicho)
            {
                onDomainDialog("Import sprawozdań zakończony.", DomainDialog.MessageType.information);
            }
            return true;
        }

        #region Logic

        /// <summary>
        /// Runs the whole pipeline in order: parse, schema check, period load and period check,
        /// unit and report load, then per-unit matching and import. An ImportXMLException from any
        /// step stops all remaining units. Reports already saved before the failure stay saved.
        /// </summary>
        private void ImportujPaczkeSprawozdan(XmlTextReader xmlReader, Logger log = null)
        {
            // A logger from the caller turns on the detailed report. Otherwise a new Logger is
            // created and passed to OnObiektWystrzelony before any event is logged.
            if (log != null)
            {
                _logger = log;
                _szczegolowyRaport = true;
            }
            else
            {
                _logger = new Logger(); //Tworzenie raportu szczegolowego
                OnObiektWystrzelony(_logger);
            }
            // WczytajPlikXML also fills _xmlDocumentPWS, which WczytajJednostkiZeSprawozdaniami
            // reads, so it must run first.
            XmlDocument xmlDocument = WczytajPlikXML(xmlReader);
            SprawdzZgodnoscZeSchematem(xmlDocument);


            // Adds the period row and returns its generated id, which links the unit rows loaded
            // below.
            var okresId = WczytajOkres(xmlDocument);
            // Checks the file's period against the list's expected period and returns that
            // expected id. It throws on a mismatch, so nothing is loaded for a wrong period. The
            // generated id above keys the tables, while this one is used for database lookups and
            // report identity.
            var okresid = (Guid)SprawdzZgodnoscOkresu((Guid)_listaSprawozdan.ParamOkresID);

            // ---------------------------------
            // wczytanie jednostek i sprawozdan
            // ---------------------------------

            ZarejestrujZdarzenie(LogEventType.info, "Odczyt jednostek.");
            WczytajJednostkiZeSprawozdaniami(xmlDocument, okresId);
            // Iterates every unit row in the view. Units without exactly one database match are
            // skipped with warnings, and their reports are not imported.
            foreach (DataRowView jednostka in JednostkiDV)
            {
                string jednostkaInfo = "";
                // The lookup returns object so that null can mean "no unique match". The type
                // pattern binds the Guid only on success.
                if (SzukajJednostkiNaLiscieDostepnychJednostek(jednostka, ref jednostkaInfo, okresid) is Guid jednostkaId)
                {
                    ZarejestrujZdarzenie(LogEventType.info, string.Format("Import sprawozdań dla jednostki identyfikowanej danymi {0}.", jednostkaInfo));
                    ImportujSprawozdania(jednostka, jednostkaId, okresid);
                    ZarejestrujZdarzenie(LogEventType.success, string.Format("Zakończono import sprawozdań dla jednostki identyfikowanej danymi {0}.", jednostkaInfo));
                }
            }
        }

        /// <summary>
        /// Imports every loaded report of one unit. For each row it resolves dictionary codes to
        /// ids, finds the stored report through Sprawozdanie.PodajIDSprawozdania, and may create a
        /// missing one. It then compares versions to choose between importing in place, creating a
        /// correction, or only warning.
        /// </summary>
        private void ImportujSprawozdania(DataRowView wierszJednostki, Guid jednostkaConstID, Guid okresID)
        {
            // Narrows the shared report view to this unit's rows. This replaces any earlier
            // filter, including one set through WybraneSprawozdanie.
            _sprawozdaniaDV.RowFilter = string.Format("{0} = '{1}'", CN_JednostkaId, wierszJednostki[CN_JednostkaId].ToString());
            _sprawozdaniaDV.Sort = //sortowanie pozwala uniknąć zbyt wcześnie usuwanych odmów
                string.Format("{0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}",
                    CN_SprawozdanieTyp,
                    NN_SprawozdanieWersja,
                    NN_SprawozdanieSymbolPozabudzetowy,
                    NN_SprawozdanieDzial,
                    NN_SprawozdanieRozdzial,
                    NN_SprawozdanieDysponentDotacji,
                    NN_SprawozdanieRodzajZadania,
                    NN_SprawozdanieBilansLacznyDla);

            // Sets the helper's StanSlownikaNaDzien to the last day of the target period. The code
            // lookups in the loop below read the date from _listaSprawozdan instead.
            StanSlownikaNaDzien = Okres.PodajDateOstatniegoDniaOkresuSprawozdawczego(okresID);

            foreach (DataRowView sprawozdanie in _sprawozdaniaDV)
            {
                var okres = new Okres(okresID);
                // A false result, meaning an Rb-28s detail flag differs from the one already
                // stored for the year, aborts the whole package, not just this report.
                if (!SprawdzZgodnoscSzczegolowosciDlaRb28s(sprawozdanie.Row, jednostkaConstID, okres))
                    throw new ImportXMLException("Błąd podczas importu sprawozdania.");
                // mamy to co w xmlu, trzeba na podstawie tego zidentyfikować id sprawozdania
                var typSpr = SlownikHelper.GetInstance(_listaSprawozdan.StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.sprawozdania, sprawozdanie[CN_SprawozdanieTyp].ToString()); // string

                // typSpr above resolves the report type code, such as Rb-28s, to a dictionary
                // entry. Only Rb-30, Rb-31, Rb-33 and Rb-34 get an off-budget symbol id, each
                // looked up in its own dictionary. For any other type it stays null, and that null
                // is part of the identity passed to PodajIDSprawozdania.
                Guid? symbolspr = null;
                if (sprawozdanie[CN_SprawozdanieTyp].ToString() == "Rb-30")
                    symbolspr = SlownikHelper.GetInstance(_listaSprawozdan.StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.zakladyBudzetowe, sprawozdanie[NN_SprawozdanieSymbolPozabudzetowy].ToString()).ID; // guid
                if (sprawozdanie[CN_SprawozdanieTyp].ToString() == "Rb-31")
                    symbolspr = SlownikHelper.GetInstance(_listaSprawozdan.StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.gospodarstwaPomocnicze, sprawozdanie[NN_SprawozdanieSymbolPozabudzetowy].ToString()).ID; // guid
                if (sprawozdanie[CN_SprawozdanieTyp].ToString() == "Rb-33")
                    symbolspr = SlownikHelper.GetInstance(_listaSprawozdan.StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.funduszeCelowe, sprawozdanie[NN_SprawozdanieSymbolPozabudzetowy].ToString()).ID; // guid
                if (sprawozdanie[CN_SprawozdanieTyp].ToString() == "Rb-34")
                    symbolspr = SlownikHelper.GetInstance(_listaSprawozdan.StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.rachunkiDochodowWlanych, sprawozdanie[NN_SprawozdanieSymbolPozabudzetowy].ToString()).ID; // guid

                // The JOP symbol is resolved only for Rb-Z and Rb-N and only when the text is
                // non-empty. An empty value, or any other report type, leaves rjstid null.
                Guid? rjstid = null;
                if (sprawozdanie[NN_SprawozdanieSymbolJOP].ToString() != "")
                {
                    if (sprawozdanie[CN_SprawozdanieTyp].ToString() == "Rb-Z" || sprawozdanie[CN_SprawozdanieTyp].ToString() == "Rb-N")
                        rjstid = SlownikHelper.GetInstance(_listaSprawozdan.StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.jednostkiZOsobowosciaPrawna, sprawozdanie[NN_SprawozdanieSymbolJOP].ToString()).ID; // guid
                }
                else
                    rjstid = null;

                // Division and chapter codes are resolved through the classification as of the
                // list's dictionary date. DBNull means the header omitted them, and the id stays
                // null.
                Guid? dzialid = null;
                if (sprawozdanie[NN_SprawozdanieDzial] != DBNull.Value)
                    dzialid = (Guid?)Klasyfikacja.GetInstance(_listaSprawozdan.StanSlownikaNaDzien).PodajGuidDzialu(sprawozdanie[NN_SprawozdanieDzial].ToString()); // guid

                Guid? rozdzialid = null;
                if (sprawozdanie[NN_SprawozdanieRozdzial] != DBNull.Value)
                    rozdzialid = (Guid?)Klasyfikacja.GetInstance(_listaSprawozdan.StanSlownikaNaDzien).PodajGuidRozdzialu(sprawozdanie[NN_SprawozdanieRozdzial].ToString()); // guid

                Guid? bilansLacznyDla = null;
                if (sprawozdanie[NN_SprawozdanieBilansLacznyDla] != DBNull.Value)
                    bilansLacznyDla = SlownikHelper.GetInstance(_listaSprawozdan.StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, sprawozdanie[NN_SprawozdanieBilansLacznyDla].ToString()).ID; // guid

                if (sprawozdanie[NN_DostepneGrupyParagrafow] != DBNull.Value)
                { bool wybor = (bool)sprawozdanie[NN_DostepneGrupyParagrafow]; }

                // The task kind is matched by dictionary name, not by code.
                // SprawdzZgodnoscSprawozdania also compares the name.
                Guid? rodzajZadania = null;
                if (sprawozdanie[NN_SprawozdanieRodzajZadania] != DBNull.Value)
                    rodzajZadania = SlownikHelper.GetInstance(_listaSprawozdan.StanSlownikaNaDzien).PodajPozycjeSlownikaWgNazwy(SlownikHelper.Kod.czesciBudzetu, sprawozdanie[NN_SprawozdanieRodzajZadania].ToString()).ID; // guid

                // The grantor symbol is looked up in the rows returned by PodajDysponentowDotacji,
                // by their CzescBudzetowa column. The first matching row supplies the id. No match
                // logs an error and aborts the whole package.
                Guid? rjstDotacji = null;
                if (sprawozdanie[NN_SprawozdanieDysponentDotacji] != DBNull.Value)
                {
                    // The grantor list is queried again for every report that names a grantor.
                    DataView rjstdv = new DataView(new DBWrapper.Administracja.DBJednostka().PodajDysponentowDotacji());
                    // WartoscDoFiltra doubles apostrophes so the symbol stays inside the quoted
                    // literal of the filter expression.
                    rjstdv.RowFilter = DBWrapper.NameFactory.ad_Jednostka.CzescBudzetowa + "= '" + WartoscDoFiltra(sprawozdanie[NN_SprawozdanieDysponentDotacji]) + "'";
                    if (rjstdv.Count > 0)
                        rjstDotacji = (Guid)rjstdv[0][DBWrapper.NameFactory.ad_Jednostka.ID]; // guid
                    else
                    {
                        string msgDot = string.Format("Nieznany symbol dysponenta: {0}", sprawozdanie[NN_SprawozdanieDysponentDotacji].ToString());
                        ZarejestrujZdarzenie(LogEventType.error, msgDot);
                        throw new ImportXMLException(msgDot);
                    }
                }

                // Text that identifies the report in log messages. The optional fields are
                // appended further down, after the creation step.
                string sprawozdanieInfo = string.Format("Typ: {0}, Wersja: {1}, Data sprawozdania: {2}",
                    sprawozdanie[CN_SprawozdanieTyp].ToString(),
                    sprawozdanie[NN_SprawozdanieWersja].ToString(),
                    sprawozdanie[NN_SprawozdanieData].ToString());

                // From 2023 on, the unit type in the file narrows the report lookup: ORG gives
                // true, and G, M, P, W or Z give false. Any other value, or any earlier year,
                // leaves it null.
                bool? typjst = null;
                string typJSTFromXML = sprawozdanie[NN_SprawozdanieTypJST].ToString();
                if ((int)okres.Rok >= 2023)
                {
                    if (typJSTFromXML == "ORG")
                        typjst = true;
                    else if (typJSTFromXML == "G" || typJSTFromXML == "M" || typJSTFromXML == "P"
                        || typJSTFromXML == "W" || typJSTFromXML == "Z")
                        typjst = false;
                }


                // id sprawozdania
                var sprId = Sprawozdanie.PodajIDSprawozdania(jednostkaConstID, typSpr.ID, okresID, symbolspr, dzialid, rozdzialid, bilansLacznyDla, rjstDotacji, rodzajZadania, rjstid, typjst);
                // Only the type codes Rb-50D, Rb-50W and Rb-27ZZ count as grant reports for the
                // creation rule below.
                bool dotacja = false;

                switch (typSpr.Kod.ToString())
                {
                    case "Rb-50D":
                    case "Rb-50W":
                    case "Rb-27ZZ":
                        dotacja = true;
                        break;
                }

                //gdy nie ma sprawozdania, dodaj brakujące
                if (sprId == null && Tryb == TrybHelpera.ImportPaczkiSprawozdanMasowy)
                {
                    // In mass mode a missing report is created only when it is a grant report and
                    // the unit either has CzyJO true or, from 2023, is typed ORG in the file. For
                    // example, an Rb-50D of a CzyJO unit is created, while an Rb-28s is not and
                    // falls through to the abort below.
                    var thisJst = new Jednostka(jednostkaConstID, _listaSprawozdan.StanSlownikaNaDzien);
                    bool asJO = ((thisJst.CzyJO || ((int)okres.Rok >= 2023 && typJSTFromXML == "ORG")) && dotacja);
                    if (asJO)
                    {
                        var param = new SprawozdanieParameters();
                        param.Okres_ID = okresID;
                        // A report object is obtained under a fresh Guid with only the period set
                        // in param. Type, grantor and task kind are written into param afterwards
                        // and applied by UzupelnijDaneSprawozdaniaWymuszone.
                        var sprJednostkowe = Sprawozdanie.DzialajNaSprawozdaniu(_listaSprawozdan.StanSlownikaNaDzien, Guid.NewGuid(), param, typSpr.ID, Sprawozdanie.rodzajAkcji.Podaj);

                        // Rights checks are switched off on this object before its data is forced
                        // in.
                        sprJednostkowe.IgnoreRights = true;

                        if (thisJst.Typ.ID == SlownikHelper.GetInstance(_listaSprawozdan.StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JOP"))
                        {
                            thisJst.PodTyp.ID.ToString();
                        }

                        // Marks the created report as a single-unit report. The same value is then
                        // copied into param.CzySprawozdanieJednostkowe.
                        sprJednostkowe.Jednostkowe = true;

                        param.TypSprawozdania_slo_ID = typSpr.ID;
                        param.DysponentDotacji_jst_ID = rjstDotacji;
                        param.RodzajZadania_slo_ID = rodzajZadania;
                        param.CzySprawozdanieJednostkowe = (bool)sprJednostkowe.Jednostkowe;
                        sprJednostkowe.UzupelnijDaneSprawozdaniaWymuszone(_listaSprawozdan.StanSlownikaNaDzien, thisJst.ID, thisJst.Row, param);

                        // From here on the created report is handled exactly like one that was
                        // found.
                        sprId = sprJednostkowe.ID;
                        ZarejestrujZdarzenie(LogEventType.info, string.Format("Dodano brakujące sprawozdanie {0}.", sprawozdanieInfo));
                    }
                }


                // info o sprawozdaniu
                if (sprawozdanie[NN_SprawozdanieSymbolPozabudzetowy].ToString() != string.Empty)
                    sprawozdanieInfo += string.Format(", Symbol pozabudzetowy: {0}", sprawozdanie[NN_SprawozdanieSymbolPozabudzetowy].ToString());
                // Optional identity fields are appended only when present, so the log names just
                // what the file gave. For example: "Typ: Rb-50D, Wersja: 1, Data sprawozdania: …,
                // Dysponent: 12".
                if (sprawozdanie[NN_SprawozdanieDzial].ToString() != string.Empty)
                    sprawozdanieInfo += string.Format(", Dział: {0}", sprawozdanie[NN_SprawozdanieDzial].ToString());
                if (sprawozdanie[NN_SprawozdanieRozdzial].ToString() != string.Empty)
                    sprawozdanieInfo += string.Format(", Rozdział: {0}", sprawozdanie[NN_SprawozdanieRozdzial].ToString());
                if (sprawozdanie[NN_SprawozdanieDysponentDotacji].ToString() != string.Empty)
                    sprawozdanieInfo += string.Format(", Dysponent: {0}", sprawozdanie[NN_SprawozdanieDysponentDotacji].ToString());
                if (sprawozdanie[NN_SprawozdanieRodzajZadania].ToString() != string.Empty)
                    sprawozdanieInfo += string.Format(", Rodzaj zadania: {0}", sprawozdanie[NN_SprawozdanieRodzajZadania].ToString());
                if (sprawozdanie[NN_SprawozdanieBilansLacznyDla].ToString() != string.Empty)
                    sprawozdanieInfo += string.Format(", Bilans łączny dla: {0}", sprawozdanie[NN_SprawozdanieBilansLacznyDla].ToString());
                if (sprawozdanie[NN_SprawozdanieSymbolJOP].ToString() != string.Empty)
                    sprawozdanieInfo += string.Format(", Symbol JOP: {0}", sprawozdanie[NN_SprawozdanieSymbolJOP].ToString());
                

                //
                // import sprawozdania
                //

                // Brak sprawozdania
                if (sprId == null)
                {
                    // Outside mass mode a missing report is only a warning, and the loop moves on
                    // to the next row.
                    string msg = string.Format("Brak sprawozdania identyfikowanego następującymi danymi {0}.", sprawozdanieInfo);
                    ZarejestrujZdarzenie(LogEventType.warning, msg);

                    if (this.Tryb == TrybHelpera.ImportPaczkiSprawozdanMasowy)
                    {
                        throw new ImportXMLException(msg);
                    }
                }
                else
                {
                    // pobierz sprawozdanie
                    Sprawozdanie spr = Sprawozdanie.PodajKonkretneSprawozdanie(_listaSprawozdan.StanSlownikaNaDzien, (Guid)sprId, typSpr.ID);
                    // Date and remark are set on the stored report before the version check. In
                    // the correction path they are set again on the new correction.
                    spr.DataSprawozdania = Convert.ToDateTime(sprawozdanie[NN_SprawozdanieData]);
                    spr.UwagaJst = sprawozdanie[NN_SprawozdanieUwagi].ToString();

                    // Starts true, so a report without signatures counts as valid.
                    // WeryfikujPodpisy also returns true for an empty list.
                    bool wszystkiePodpisyPoprawne = true; // zmienna do zapamiętywania rezultatów weryfikacji podpisu
                    // sprawdzenie numeru wersji
                    if ((int)spr.Wersja != (int)sprawozdanie[NN_SprawozdanieWersja])
                    {
                        // import korekty
                        if (((int)spr.Wersja + 1) == (int)sprawozdanie[NN_SprawozdanieWersja])
                        {
                            // wykonaj korektę
                            ZarejestrujZdarzenie(LogEventType.info, string.Format("Próba stworzenia sprawozdania {0}.", sprawozdanieInfo));
                            // The file version is exactly one above the stored one, for example
                            // stored 2 and file 3. A correction is created, and the data goes into
                            // it rather than into spr. A null result is only logged, and nothing
                            // is imported for this row.
                            Sprawozdanie sprKor = spr.StworzKorekte(this.Logger);
                            if (sprKor == null)
                                ZarejestrujZdarzenie(LogEventType.warning, "Próba stworzenia sprawozdania zakończyła się niepowodzeniem.");
                            else
                            {
                                sprKor.DataSprawozdania = Convert.ToDateTime(sprawozdanie[NN_SprawozdanieData]);
                                sprKor.UwagaJst = sprawozdanie[NN_SprawozdanieUwagi].ToString();
                                ZarejestrujZdarzenie(LogEventType.success, string.Format("Stworzono sprawozdanie {0}", sprawozdanieInfo));

                                ZarejestrujZdarzenie(LogEventType.info, string.Format("Import sprawozdania identyfikowanego następującymi danymi {0}.", sprawozdanieInfo));

                                // Pobranie listy podpisów dla sprawdzozdania
                                var podpisySprawozdania = WybierzPodpisy((Guid)sprawozdanie[CN_SprawozdanieId]);

                                // Signatures are taken from the shared list by the file-side
                                // temporary id and verified against the correction. That call also
                                // sets the correction's exported XML to the preserved-whitespace
                                // bytes.
                                wszystkiePodpisyPoprawne = WeryfikujPodpisy(podpisySprawozdania, sprKor, sprawozdanie);

                                // Reports whose items may not be edited are only logged. Their
                                // data is not imported and no save follows in this branch.
                                if (!sprKor.ItemsAllowEdit)
                                    _logger.LogEvent(LogEventType.error, "Import pozycji tego sprawozdania został zablokowany. Należy je stworzyć mechanizmem agregacji sprawozdań.");

                                //zapisz pozycje                               
                                if (sprKor.ItemsAllowEdit)
                                {

                                    //czy wyzerować przed importem dane sprawozdania
                                    if (!TrybDodawania)
                                        sprKor.WyzerujDaneSprawozdania();

                                    //czy weryfikować przed importem dane sprawozdania
                                    if (sprKor.CzyWeryfikowacRegulamiKontrolnymiPoImporciezXML())
                                        sprKor.AutoPrzeliczenieWierszy = false;

                                    // When control rules apply after an XML import, automatic row
                                    // recalculation stays off during the import. It is switched
                                    // back on after verification and again unconditionally below.
                                    // In add mode existing values are kept and the flag is passed
                                    // on.
                                    sprKor.ImportXMLSprawozdania((XmlNode)sprawozdanie[CN_SprawozdanieXmlNode], _logger, false, TrybDodawania);

                                    //czyszczenie bez koniecznosci weryfikacji
                                    sprKor.WyzerujNiedostepneKolumny();

                                    if (sprKor.CzyWeryfikowacRegulamiKontrolnymiPoImporciezXML())
                                    {
                                        // Verification includes warning-level errors. Only errors
                                        // the verifier classes as blocking for XML import abort
                                        // the package, and that happens after the report has been
                                        // filled but before it is saved.
                                        sprKor.Weryfikuj(true);//uwzględniaj błędy ostrzegawcze
                                        sprKor.AutoPrzeliczenieWierszy = true;


                                        //Błąd czerwoniutki, wychodzimy z importu
                                        //czy istnieje czerwony blad uniemozliwiajacy importuXML
                                        if (sprKor.Weryfikator.PosiadaBlokujaceBledyUniemozliwajaceImportzXML(_logger))
                                        {
                                            _logger.LogEvent(LogEventType.criticalError, "Błąd podczas importu pozycji sprawozdania.");
                                            throw new ImportXMLException("Błąd podczas importu pozycji sprawozdania.");
                                        }
                                    }

                                    sprKor.AutoPrzeliczenieWierszy = true;
                                    // The exported XML is cleared before the first save and set
                                    // again only when every signature verified. Signed bytes are
                                    // therefore stored only alongside data that matches them.
                                    sprKor.WyeksportowanyXml = null;
                                    sprKor.ZapiszBezWeryfikacji();

                                    //agregacje pozycji
                                    sprKor.ZapiszAgregacje();

                                    //ustaw stan sprawozdania
                                    if (wszystkiePodpisyPoprawne && podpisySprawozdania.Count > 0)
                                    {
                                        // Stores the exact bytes of the preserved-whitespace node,
                                        // in UTF-8 without a byte order mark, as the exported XML,
                                        // so they match what the signatures covered.
                                        sprKor.WyeksportowanyXml =
                                         new System.Text.UTF8Encoding(false).GetBytes(((XmlNode)sprawozdanie[CN_SprawozdanieXmlNodePWS]).OuterXml);

                                        // The flag is raised only around the status change and the
                                        // save that follows, and it is lowered right after.
                                        sprKor.BardzoCichaZmianaStatusuIBrakWeryfikacjiPrzyImporcieSprawozdaniaZPodpisem = true;

                                        // The correction path marks the status by the
                                        // UmozliwiaPodpisanieSprawozdania attribute, while the
                                        // same-version path uses UstawPoImporcieXMLPodpisanego.
                                        sprKor.StatusManager.ZaznaczODanymAtrybucie("UmozliwiaPodpisanieSprawozdania");
                                        // Any status error drops the signatures and restores the
                                        // status from the status manager's current feature.
                                        // Clearing the list also makes the signature-saving step
                                        // below skip this report.
                                        if (sprKor.ErrorList.Count > 0)
                                        {
                                            ZarejestrujZdarzenie(LogEventType.warning, string.Format("Wystąpił błąd w trakcie próby zmiany statusu sprawozdania identyfikowanego następującymi danymi {0}.", sprawozdanieInfo));
                                            ZarejestrujZdarzenie(LogEventType.warning, string.Format("( {0} )", sprKor.ErrorList[0].ErrorMessage));
                                            ZarejestrujZdarzenie(LogEventType.warning, string.Format("Podpisy ze sprawozdania {0} zostaną usunięte.", sprawozdanieInfo));

                                            podpisySprawozdania.Clear();
                                            sprKor.Status = sprKor.StatusManager.AktualnyCecha;
                                            sprKor.StatusAtrybut = sprKor.StatusManager.AtrybutAktualnejCechy;
                                        }
                                        sprKor.ZapiszBezWeryfikacji();
                                        sprKor.BardzoCichaZmianaStatusuIBrakWeryfikacjiPrzyImporcieSprawozdaniaZPodpisem = false;
                                    }
                                    else
                                        sprKor.WyeksportowanyXml = null; //zeruj exportowane xml, aby w momencie podpisania powstało na podstawie nowych danych. Jeżeli doszło do modyfikacji danych w stosunku do XML-a nie importujemy podpisów do nowego sprawozdania a sprawozdanie zachowuje status jak po imporcie XML.

                                    //zaimportowanie podpisów sprawozdania XAdES
                                    if (podpisySprawozdania.Count > 0)
                                    {
                                        // Signatures are saved only when every one verified.
                                        // ZapiszPodpisy moves them from the temporary id to the
                                        // correction's id and drops any that fail to save, so the
                                        // count passed below counts only saved ones.
                                        if (wszystkiePodpisyPoprawne)
                                        {
                                            ZapiszPodpisy(podpisySprawozdania, (Guid)sprawozdanie[CN_SprawozdanieId], sprKor.ID);

                                            // When placing signatures in the system is required
                                            // and the saved count suffices, the report is marked
                                            // as signed in the system, and the user and date of
                                            // the last manual placement change are cleared.
                                            if (sprKor.CzyUmiejscowieniePodpisowWSystemieWymagane && sprKor.CzyWystarczajacaLiczbaPodpisowWSystemie(podpisySprawozdania.Count))
                                            {
                                                sprKor.PodpisyWSystemie = true;
                                                sprKor.ZmUmiejscPodpisowUzytkownik = null;
                                                sprKor.DataZmUmiejscPodpisow = null;
                                            }
                                        }
                                        else
                                            ZarejestrujZdarzenie(LogEventType.warning, string.Format("UWAGA! Dane zawarte w pliku XML zostały zmodyfikowane po ich podpisaniu, w związku z czym podpisy nie zostały zaimportowane do systemu. Przed podpisaniem tego sprawozdania ({0}) należy sprawdzić poprawność danych.", sprawozdanieInfo));
                                    }

                                    ZarejestrujZdarzenie(LogEventType.success, string.Format("Zaimportowano sprawozdanie identyfikowane następującymi danymi {0}.", sprawozdanieInfo));
                                    // This final save persists the signature placement fields,
                                    // which are set after the earlier saves.
                                    sprKor.ZapiszBezWeryfikacji();
                                }
                            }
                        }
                        // wersja sprawozdania lepsza o 2
                        if (((int)spr.Wersja + 1) < (int)sprawozdanie[NN_SprawozdanieWersja])
                        {
                            // A gap of two or more versions, for example stored 1 and file 3, is
                            // logged as a missing report and not imported.
                            ZarejestrujZdarzenie(LogEventType.warning, string.Format("Brak sprawozdania identyfikowanego następującymi danymi {0}.", sprawozdanieInfo));
                        }
                        //wersja sprawozdania gorsza o 1
                        if ((int)spr.Wersja > (int)sprawozdanie[NN_SprawozdanieWersja])
                        {
                            // A file version below the stored one, for example file 1 when 2 is
                            // stored, is refused because a correction already exists.
                            ZarejestrujZdarzenie(LogEventType.warning, string.Format("Nie można importować sprawozdania identyfikowanego następującymi danymi {0} gdy istnieje jego korekta.", sprawozdanieInfo));
                        }
                    }
                    else //daj sba jak wersje takie same
                    {
                        // With equal versions the data goes into the stored report, unless its
                        // status makes it read-only. In mass mode a read-only report aborts the
                        // package.
                        if (spr.DokumentReadOnly)
                        {
                            string msg = string.Format("Status sprawozdania, identyfikowanego następującymi danymi {0}, nie pozwala importować danych z pliku", sprawozdanieInfo);
                            ZarejestrujZdarzenie(LogEventType.warning, msg);
                            if (this.Tryb == TrybHelpera.ImportPaczkiSprawozdanMasowy)
                            {
                                throw new ImportXMLException(msg);
                            }
                        }
                        else
                        {
                            ZarejestrujZdarzenie(LogEventType.info, string.Format("Import sprawozdania identyfikowanego następującymi danymi {0}.", sprawozdanieInfo));

                            // Pobranie listy podpisów dla sprawdzozdania
                            var podpisySprawozdania = WybierzPodpisy((Guid)sprawozdanie[CN_SprawozdanieId]);

                            // Same signature handling as the correction path, applied to the
                            // stored report itself.
                            wszystkiePodpisyPoprawne = WeryfikujPodpisy(podpisySprawozdania, spr, sprawozdanie);

                            if (!spr.ItemsAllowEdit)
                                _logger.LogEvent(LogEventType.error, "Import pozycji tego sprawozdania został zablokowany. Należy je stworzyć mechanizmem agregacji sprawozdań.");

                            //zapisz pozycje                               
                            if (spr.ItemsAllowEdit)
                            {
                                //czy wyzerować przed importem dane sprawozdania
                                if (!TrybDodawania)
                                    spr.WyzerujDaneSprawozdania();

                                if (spr.CzyWeryfikowacRegulamiKontrolnymiPoImporciezXML())
                                    spr.AutoPrzeliczenieWierszy = false;

                                spr.ImportXMLSprawozdania((XmlNode)sprawozdanie[CN_SprawozdanieXmlNode], _logger, false, TrybDodawania);

                                //czyszczenie bez koniecznosci weryfikacji
                                spr.WyzerujNiedostepneKolumny();

                                if (spr.CzyWeryfikowacRegulamiKontrolnymiPoImporciezXML())
                                {
                                    // Only this path logs a separate message before verifying.
                                    ZarejestrujZdarzenie(LogEventType.info, string.Format("Weryfikacja sprawozdania {0}.", sprawozdanieInfo));
                                    spr.Weryfikuj(true);//uwzględniaj błędy ostrzegawcze
                                    spr.AutoPrzeliczenieWierszy = true;

                                    //Błąd czerwoniutki, wychodzimy z importu
                                    if (spr.Weryfikator.PosiadaBlokujaceBledyUniemozliwajaceImportzXML(_logger))
                                    {
                                        // Same blocking-error abort as the correction path: logged
                                        // as critical, then thrown so the whole package stops.
                                        _logger.LogEvent(LogEventType.criticalError, "Błąd podczas importu pozycji sprawozdania.");
                                        throw new ImportXMLException("Błąd podczas importu pozycji sprawozdania.");
                                    }
                                }
                                // Recalculation is switched back on whether or not verification
                                // ran.
                                spr.AutoPrzeliczenieWierszy = true;
                                spr.WyeksportowanyXml = null;
                                spr.ZapiszBezWeryfikacji();

                                //agregacje pozycji
                                spr.ZapiszAgregacje();

                                //ustaw stan sprawozdania
                                if (wszystkiePodpisyPoprawne && podpisySprawozdania.Count > 0)
                                {
                                    spr.WyeksportowanyXml =
                                        new System.Text.UTF8Encoding(false).GetBytes(((XmlNode)sprawozdanie[CN_SprawozdanieXmlNodePWS]).OuterXml);

                                    spr.BardzoCichaZmianaStatusuIBrakWeryfikacjiPrzyImporcieSprawozdaniaZPodpisem = true;

                                    // Status attribute used when a signed file is imported into
                                    // the same version.
                                    spr.StatusManager.ZaznaczODanymAtrybucie("UstawPoImporcieXMLPodpisanego");
                                    if (spr.ErrorList.Count > 0)
                                    {
                                        ZarejestrujZdarzenie(LogEventType.warning, string.Format("Wystąpił błąd w trakcie próby zmiany statusu sprawozdania identyfikowanego następującymi danymi {0}.", sprawozdanieInfo));
                                        ZarejestrujZdarzenie(LogEventType.warning, string.Format("( {0} )", spr.ErrorList[0].ErrorMessage));
                                        ZarejestrujZdarzenie(LogEventType.warning, string.Format("Podpisy ze sprawozdania {0} zostaną usunięte.", sprawozdanieInfo));

                                        // Clearing here makes the XAdES saving step below skip
                                        // this report's signatures.
                                        podpisySprawozdania.Clear();
                                        spr.Status = spr.StatusManager.AktualnyCecha;
                                        spr.StatusAtrybut = spr.StatusManager.AtrybutAktualnejCechy;
                                    }
                                    spr.ZapiszBezWeryfikacji();
                                    spr.BardzoCichaZmianaStatusuIBrakWeryfikacjiPrzyImporcieSprawozdaniaZPodpisem = false;
                                }
                                else
                                    spr.WyeksportowanyXml = null; //zeruj exportowane xml, aby w momencie podpisania powstało na podstawie nowych danych. Jeżeli doszło do modyfikacji danych w stosunku do XML-a nie importujemy podpisów do nowego sprawozdania a sprawozdanie zachowuje status jak po imporcie XML.

                                //zaimportowanie podpisów sprawozdania XAdES
                                if (podpisySprawozdania.Count > 0)
                                {
                                    if (wszystkiePodpisyPoprawne)
                                    {
                                        // Signatures move from the file-side temporary id to the
                                        // stored report's id.
                                        ZapiszPodpisy(podpisySprawozdania, (Guid)sprawozdanie[CN_SprawozdanieId], spr.ID);

                                        if (spr.CzyUmiejscowieniePodpisowWSystemieWymagane && spr.CzyWystarczajacaLiczbaPodpisowWSystemie(podpisySprawozdania.Count))
                                        {
                                            spr.PodpisyWSystemie = true;
                                            spr.ZmUmiejscPodpisowUzytkownik = null;
                                            spr.DataZmUmiejscPodpisow = null;
                                        }
                                    }
                                    else
                                        ZarejestrujZdarzenie(LogEventType.warning, string.Format("UWAGA! Dane zawarte w pliku XML zostały zmodyfikowane po ich podpisaniu, w związku z czym podpisy nie zostały zaimportowane do systemu. Przed podpisaniem tego sprawozdania ({0}) należy sprawdzić poprawność danych.", sprawozdanieInfo));
                                }

                                // Final save so the signature placement fields set just above are
                                // persisted.
                                ZarejestrujZdarzenie(LogEventType.success, string.Format("Zaimportowano sprawozdanie identyfikowane następującymi danymi {0}.", sprawozdanieInfo));
                                spr.ZapiszBezWeryfikacji();
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the signatures and refusals bound to one report's temporary id and removes them
        /// from the shared list, so each is handed out once. A second call with the same id returns
        /// an empty list. The count is logged as signed or not signed.
        /// </summary>
        public List<PodpisXades> WybierzPodpisy(System.Guid oldId)
        {
            var result = _podpisyXAdES.FindAll(podpis => podpis.SprawozdanieID.Equals(oldId));

            ZarejestrujZdarzenie(LogEventType.info, result.Count == 0 ?
                    "Sprawozdanie nie podpisane." :
                    String.Format("Sprawozdanie podpisane. Liczba podpisów: {0}.", result.Count));

            foreach (var podpis in result)
            {
                _podpisyXAdES.Remove(podpis);
            }

            return result;
        }

        /// <summary>
        /// Returns true when every non-refusal signature verifies, and also for an empty list. If
        /// any signatures are present, it first sets the report's exported XML to the UTF-8 bytes
        /// of the preserved-whitespace node. Refusals are skipped. The first failing signature ends
        /// the check with false, so later ones are neither verified nor logged.
        /// </summary>
        public bool WeryfikujPodpisy(List<PodpisXades> podpisySprawozdania, Sprawozdanie sprawozdanie, DataRowView sprawozdanieDV)
        {
            if (podpisySprawozdania.Count > 0)
                sprawozdanie.WyeksportowanyXml = System.Text.Encoding.UTF8.GetBytes(((XmlNode)sprawozdanieDV[CN_SprawozdanieXmlNodePWS]).OuterXml);

            foreach (PodpisXades podpis in podpisySprawozdania)
            {
                if (!podpis.Rejection)
                {
                    _logger.LogEvent(LogEventType.info, "Weryfikacja podpisu sprawozdania.");

                    // No return value is used here; the outcome is read from the flags of the same
                    // signature object below.
                    sprawozdanie.VerifySignature(podpis, true);

                    if (!podpis.Poprawny)
                    {
                        if (!podpis.CryptoVeryfPassed)
                        {
                            _logger.LogEvent(LogEventType.warning, "Nie udało się sprawdzić czy certyfikat jest wystawiony przez kwalifikowane centrum. (szczegóły w dzienniku zdarzeń)");
                        }
                        else
                        {
                            _logger.LogEvent(LogEventType.warning, "Błąd podpisu. Zawarte w pliku XML dane zostały zmodyfikowane po ich podpisaniu");
                        }
                        return false;
                    }
                    else
                    {
                        // A valid but unqualified or unverified signature still counts as correct;
                        // it only adds a warning.
                        if (!podpis.Kwalifikowany)
                        {
                            _logger.LogEvent(LogEventType.success, "Podpis prawidłowy.");
                            _logger.LogEvent(LogEventType.warning, "Podpis nie został zweryfikowany lub nie jest podpisem kwalifikowanym.");
                        }
                        else
                        {
                            _logger.LogEvent(LogEventType.success, "Podpis prawidłowy.");
                        }
                    }
                }
                    
            }

            return true;
        }

        /// <summary>
        /// Rebinds each signature or refusal to newId and saves it. A save failure of any kind is
        /// caught and logged as a warning, and that entry is removed from the caller's list after
        /// the loop. The removal waits until the loop ends because the list is still being
        /// enumerated.
        /// </summary>
        public void ZapiszPodpisy(List<PodpisXades> podpisySprawozdania, Guid oldId, Guid newId)
        {
            var niezapisane = new List<PodpisXades>();
            foreach (PodpisXades podpis in podpisySprawozdania)
            {
                ZarejestrujZdarzenie(LogEventType.info, "Import podpisu sprawozdania.");
                try
                {
                    // SprawozdanieID is changed before saving, so it keeps the new id even when
                    // the save fails.
                    podpis.SprawozdanieID = newId;
                    podpis.ZapiszDane();
                    ZarejestrujZdarzenie(LogEventType.success, "Zaimportowano " + (podpis.Rejection?"odmowę podpisu":"podpis") + " sprawozdania.");
                }
                catch
                {
                    ZarejestrujZdarzenie(LogEventType.warning, "Nie zaimportowano " + (podpis.Rejection ? "odmowę podpisu" : "podpis") + " sprawozdania.");
                    niezapisane.Add(podpis);
                }
            }
            // Signatures that were not saved are taken off the list, so its count reflects the stored ones.
            podpisySprawozdania.RemoveAll(niezapisane.Contains);
        }


        /// <summary>
        /// Matches a unit row from the file to exactly one unit in the unit selector's current list
        /// and returns its ConstID as object, or null. The filter requires the same unit type,
        /// REGON compared as text, and WK, PK, GK, GT and PT. KodMSWiA and symbol (as PodtypJST)
        /// are added only when present, and the name only when more than one unit still matches.
        /// </summary>
        private object SzukajJednostkiNaLiscieDostepnychJednostek(DataRowView wierszJednostki, ref string jednostkaInfo, Guid okresID)
        {
            var okres = new Okres(okresID);
            //
            // szukanie jednostki na liście dostępnych jednostek
            //

            // info o jednostce
            jednostkaInfo = string.Format("Typ: {0}", wierszJednostki[NN_JednostkaTyp].ToString().Trim());
            // jednostkaInfo is also used for the caller's log messages. A missing REGON or code
            // prints as empty, because DBNull gives an empty string.
            if (wierszJednostki[NN_JednostkaNazwa].ToString() != string.Empty)
                jednostkaInfo += string.Format(", Nazwa: {0}", wierszJednostki[NN_JednostkaNazwa].ToString().Trim());
            if (wierszJednostki[NN_JednostkaSymbol].ToString() != string.Empty)
                jednostkaInfo += string.Format(", Symbol: {0}", wierszJednostki[NN_JednostkaSymbol].ToString().Trim());
            jednostkaInfo += string.Format(", Regon: {0}", wierszJednostki[NN_JednostkaRegon].ToString().Trim());
            jednostkaInfo += string.Format(", WK: {0}", wierszJednostki[NN_JednostkaWK].ToString().Trim());
            jednostkaInfo += string.Format(", PK: {0}", wierszJednostki[NN_JednostkaPK].ToString().Trim());
            jednostkaInfo += string.Format(", GK: {0}", wierszJednostki[NN_JednostkaGK].ToString().Trim());
            jednostkaInfo += string.Format(", GT: {0}", wierszJednostki[NN_JednostkaGT].ToString().Trim());
            jednostkaInfo += string.Format(", PT: {0}", wierszJednostki[NN_JednostkaPT].ToString().Trim());
            if (wierszJednostki[NN_JednostkaKodMSWiA].ToString() != string.Empty)
                jednostkaInfo += string.Format(", Kod MSWiA: {0}", wierszJednostki[NN_JednostkaKodMSWiA].ToString().Trim());
            // A new view over the selector's table starts from the selector's own filter. Only
            // units the selector currently allows can match, and the selector's view is not
            // touched.
            DataView jdv = new DataView(jstSelector.GetInstance().Jst.Table);
            jdv.RowFilter = jstSelector.GetInstance().Jst.RowFilter;

            // By default the type list is a one-element IN list, for example ('JB'). From 2023 a
            // file type of ORG is widened to ('G','M','P','W','Z').
            var typJSTCriteriaStr = "('" + WartoscDoFiltra(wierszJednostki[NN_JednostkaTyp]) + "')";
            if ((int)okres.Rok >= 2023)
            {
                if (wierszJednostki[NN_JednostkaTyp].ToString() == "ORG")
                    typJSTCriteriaStr = "('G','M','P','W','Z')";
            }

            // REGON is converted to text before comparing. Absent file values become empty strings
            // through WartoscDoFiltra and then match only units whose value equals the empty
            // string.
            jdv.RowFilter = jdv.RowFilter + string.Format(" AND {0} in {1} AND CONVERT({2} ,'System.String') = '{3}' AND {4} = '{5}' AND {6} = '{7}' AND {8} = '{9}' AND {10} = '{11}' AND {12} = '{13}'",
                                                                NN_SprawozdanieTypJST, typJSTCriteriaStr,
                                                                DBWrapper.NameFactory.ad_Jednostka.Regon, WartoscDoFiltra(wierszJednostki[NN_JednostkaRegon]),
                                                                DBWrapper.NameFactory.ad_Jednostka.WK, WartoscDoFiltra(wierszJednostki[NN_JednostkaWK]),
                                                                DBWrapper.NameFactory.ad_Jednostka.PK, WartoscDoFiltra(wierszJednostki[NN_JednostkaPK]),
                                                                DBWrapper.NameFactory.ad_Jednostka.GK, WartoscDoFiltra(wierszJednostki[NN_JednostkaGK]),
                                                                DBWrapper.NameFactory.ad_Jednostka.GT, WartoscDoFiltra(wierszJednostki[NN_JednostkaGT]),
                                                                DBWrapper.NameFactory.ad_Jednostka.PT, WartoscDoFiltra(wierszJednostki[NN_JednostkaPT]));
            if (wierszJednostki[NN_JednostkaKodMSWiA] != DBNull.Value)
                jdv.RowFilter = jdv.RowFilter + string.Format(" AND {0} = '{1}'", DBWrapper.NameFactory.ad_Jednostka.KodMSWiA, WartoscDoFiltra(wierszJednostki[NN_JednostkaKodMSWiA]));
            if (wierszJednostki[NN_JednostkaSymbol] != DBNull.Value)
                jdv.RowFilter = jdv.RowFilter + string.Format(" AND {0} = '{1}'", "PodtypJST", WartoscDoFiltra(wierszJednostki[NN_JednostkaSymbol]));
            // The name is only a tiebreaker. With one or zero matches it is never compared, so a
            // differing name does not block a unique match.
            if ((jdv.Count > 1) && (wierszJednostki[NN_JednostkaNazwa] != DBNull.Value))
                jdv.RowFilter = jdv.RowFilter + string.Format(" AND {0} = '{1}'", DBWrapper.NameFactory.ad_Jednostka.Nazwa, WartoscDoFiltra(wierszJednostki[NN_JednostkaNazwa]));

            // Zero matches and several matches both end with null and the same closing warning.
            if (jdv.Count == 1)
            {
                ZarejestrujZdarzenie(LogEventType.success, string.Format("Jednostka poprawnie zidentyfikowana na podstawie danych {0}.", jednostkaInfo));
                return (Guid)jdv[0][DBWrapper.NameFactory.ad_Jednostka.ConstID];
            }
            else
            {
                if (jdv.Count <= 0)
                    ZarejestrujZdarzenie(LogEventType.warning, string.Format("Brak jednostki identyfikowanej następującymi danymi {0}.", jednostkaInfo));
                if (jdv.Count > 1)
                    ZarejestrujZdarzenie(LogEventType.warning, string.Format("Istnieje więcej niż jedna jednostka identyfikowana następującymi danymi {0}.", jednostkaInfo));
                ZarejestrujZdarzenie(LogEventType.warning, "Sprawozdania dla powyższej jednostki nie będą importowane.");
                return null;
            }
        }

        /// <summary>
        /// Loads a file for viewing only: it parses the file, checks the schema, and loads period,
        /// units and reports, subject to the _jednostka and _sprawozdanie filters. It then passes
        /// the helper itself to OnObiektWystrzelony. The period is not checked against any list and
        /// nothing is imported. Parse or schema errors are shown in an error dialog instead of
        /// being thrown.
        /// </summary>
        public void PokazZawartoscPlikuXml(string path)
        {
            Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read);
            XmlTextReader xReader = new XmlTextReader(stream);
            xReader.DtdProcessing = DtdProcessing.Prohibit;
            try
            {
                // wczytanie strukruty pliku
                XmlDocument xmlDocument = WczytajPlikXML(xReader);

                SprawdzZgodnoscZeSchematem(xmlDocument);

                var okresId = WczytajOkres(xmlDocument);
                WczytajJednostkiZeSprawozdaniami(xmlDocument, okresId);

                // Reached only when every load step succeeded.
                OnObiektWystrzelony(this);
            }
            catch (ImportXMLException ex)
            {
                onDomainDialog(ex.Message, DomainDialog.MessageType.error);
            }
            finally
            {
                xReader.Close();
                stream.Close();
            }
        }


        /// <summary>
        /// Reads Rok, TypOkresu and the nested Okres from the root Okres element into a new period
        /// row and returns the row's generated id. A missing element or empty text makes the
        /// chained indexers throw NullReferenceException. Each call adds another row.
        /// </summary>
        public Guid WczytajOkres(XmlDocument xmlDocument)
        {

            DataRow row = _okresDT.NewRow();
            row[CN_OkresId] = Guid.NewGuid();
            row[NN_OkresRok] = xmlDocument.DocumentElement[NN_SprawozdanieOkres][NN_OkresRok].FirstChild.Value;
            row[NN_OkresTyp] = xmlDocument.DocumentElement[NN_SprawozdanieOkres][NN_OkresTyp].FirstChild.Value;
            row[NN_OkresOkres] = xmlDocument.DocumentElement[NN_SprawozdanieOkres][NN_SprawozdanieOkres].FirstChild.Value;
            _okresDT.Rows.Add(row);
            return (Guid)row[CN_OkresId];
        }

        /// <summary>
        /// Loads each unit element as a unit row, then its reports and signatures. Each unit is
        /// paired with a node of _xmlDocumentPWS by a running index, so WczytajPlikXML must have
        /// run first. With _jednostka set, a unit is kept only in add mode or when
        /// SprawdzZgodnoscJednostki accepts it; otherwise every non-empty unit is kept.
        /// </summary>
        public void WczytajJednostkiZeSprawozdaniami(XmlDocument xmlDocument, Guid okresId)
        {
            int index = 0; //wybieram XmlNode z xmlDcumentPWS o takim indexie co xmlNode z xmlDocument

            //import jednostek
            foreach (XmlNode node in xmlDocument.DocumentElement[NN_Jednostki].ChildNodes)
            {
                //pobierz info o jednostce
                XmlNode nodePWS = null;
                // Advances through the preserved-whitespace units, skipping nodes without a first
                // child, such as the whitespace text nodes that the other document does not keep.
                // index carries over, so the next unit continues after this match.
                while (nodePWS == null || nodePWS.FirstChild == null)
                {
                    nodePWS = _xmlDocumentPWS.DocumentElement[NN_Jednostki].ChildNodes[index];
                    ++index;
                }

                // Empty unit elements add no row, though the paired node taken above is still
                // consumed.
                if (node.FirstChild != null)
                {
                    DataRow row = _jednostkiDT.NewRow();
                    row[CN_JednostkaId] = Guid.NewGuid();
                    row[CN_OkresId] = okresId;
                    // Only the known field elements with text are copied. Unknown or empty ones
                    // leave the column DBNull, which the later checks treat as absent.
                    foreach (XmlNode child in node.ChildNodes)
                    {
                        if (child.FirstChild != null)
                        {
                            switch (child.Name)
                            {
                                case NN_JednostkaNazwa:
                                    row[NN_JednostkaNazwa] = child.FirstChild.Value;
                                    break;
                                case NN_JednostkaTyp:
                                    row[NN_JednostkaTyp] = child.FirstChild.Value;
                                    break;
                                case NN_JednostkaSymbol:
                                    row[NN_JednostkaSymbol] = child.FirstChild.Value;
                                    break;
                                case NN_JednostkaRegon:
                                    row[NN_JednostkaRegon] = child.FirstChild.Value;
                                    break;
                                case NN_JednostkaWK:
                                    row[NN_JednostkaWK] = child.FirstChild.Value;
                                    break;
                                case NN_JednostkaPK:
                                    row[NN_JednostkaPK] = child.FirstChild.Value;
                                    break;
                                case NN_JednostkaGK:
                                    row[NN_JednostkaGK] = child.FirstChild.Value;
                                    break;
                                case NN_JednostkaGT:
                                    row[NN_JednostkaGT] = child.FirstChild.Value;
                                    break;
                                case NN_JednostkaPT:
                                    row[NN_JednostkaPT] = child.FirstChild.Value;
                                    break;
                                case NN_JednostkaKodMSWiA:
                                    row[NN_JednostkaKodMSWiA] = child.FirstChild.Value;
                                    break;
                            }
                        }
                    }
                    if (_jednostka != null)
                    {
                        // Add mode bypasses the unit check entirely. The unit row is added before
                        // its reports so the relation finds the parent.
                        if (TrybDodawania || SprawdzZgodnoscJednostki(row) == true)
                        {
                            _jednostkiDT.Rows.Add(row);
                            // Reports are read first because their Id mapping is what lets
                            // WczytajPodpisy bind each signature to a report row.
                            Dictionary<string, Guid> xmlIdToDbIdMapping = WczytajSprawozdania(row, node[NN_Sprawozdania], nodePWS[NN_Sprawozdania], (Guid)row[CN_JednostkaId]);
                            WczytajPodpisy(node[NN_Podpisy], xmlIdToDbIdMapping);
                        }
                    }
                    else
                    {
                        _jednostkiDT.Rows.Add(row);
                        // Without a unit filter, every non-empty unit is kept together with its
                        // reports and signatures.
                        Dictionary<string, Guid> xmlIdToDbIdMapping = WczytajSprawozdania(row, node[NN_Sprawozdania], nodePWS[NN_Sprawozdania], (Guid)row[CN_JednostkaId]);
                        WczytajPodpisy(node[NN_Podpisy], xmlIdToDbIdMapping);
                    }
                }
            }
        }

        /// <summary>
        /// Turns each signature element of one unit into a PodpisXades added to the shared list.
        /// The covered report is found from the reference URIs through that unit's Id mapping, so
        /// the signature carries the report's temporary id until ZapiszPodpisy replaces it. The
        /// signature data is the element's XML as held in the loaded document.
        /// </summary>
        private void WczytajPodpisy(XmlElement podpisyXmlElement, Dictionary<string, Guid> xmlIdToDbIdMapping)
        {
            // A unit without a Podpisy element has no signatures and adds nothing.
            if (podpisyXmlElement == null)
                return;

            foreach (XmlNode node in podpisyXmlElement.ChildNodes)
            {
                if (node is XmlElement)
                {
                    var podpisElement = (XmlElement)node;
                    var podpis = new PodpisXades();
                    // The Id attribute is required. Without it the indexer returns null and
                    // reading Value throws.
                    podpis.SignatureName = podpisElement.Attributes["Id"].Value + ".xml";

                    // Prefixed ds:Reference elements are looked up first. Unprefixed Reference
                    // elements are the fallback for the older schema.
                    var referenceXmlElements = podpisElement.GetElementsByTagName("ds:Reference");
                    if (referenceXmlElements.Count == 0)
                    {
                        referenceXmlElements = podpisElement.GetElementsByTagName("Reference"); //obsługa starego schematu xml
                    }
                    foreach (XmlNode refenceNode in referenceXmlElements)
                    {
                        if (refenceNode.FirstChild != null)
                        {
                            var reference = refenceNode.Attributes["URI"].Value;
                            // Fragment URIs lose their leading '#', so "#Spr1" becomes "Spr1".
                            // Other URIs are used as they are.
                            var referenceKey = reference.StartsWith("#") ? reference.Substring(1) : reference;

                            // References to signed properties are skipped. Every other reference
                            // sets the report id, so when several qualify the last one wins.
                            if (!referenceKey.StartsWith("SignedProperties"))
                            {
                                // Older files reference "Spr1.xml", which is retried as "Spr1". A
                                // key found in neither form makes the dictionary indexer throw
                                // KeyNotFoundException.
                                if (xmlIdToDbIdMapping.ContainsKey(referenceKey))
                                    podpis.SprawozdanieID = xmlIdToDbIdMapping[referenceKey];
                                else
                                    //obsługa starego schematu xml
                                    podpis.SprawozdanieID = xmlIdToDbIdMapping[referenceKey.Replace(".xml", "")];
                            }
                        }
                    }

                    // Only the first ClaimedRoles element with content is used. Without one, the
                    // role stays unset and the name keeps the form set above.
                    var claimedRolesXmlElements = podpisElement.GetElementsByTagName("xades:ClaimedRoles");
                    foreach (XmlNode claimedRolesNode in claimedRolesXmlElements)
                    {
                        if (claimedRolesNode.FirstChild != null)
                        {
                            podpis.Role_slo_ID = PodpisXades.GetSlownikRoleIdForName(StanSlownikaNaDzien, claimedRolesNode.InnerText);

                            // The role id is inserted after the first nine characters of the name,
                            // so "Signature1.xml" becomes "Signature" + role Guid + "_1.xml". A
                            // name shorter than nine characters makes Substring throw.
                            podpis.SignatureName = String.Format("{0}{1}_{2}",
                                                                podpis.SignatureName.Substring(0, 9),
                                                                podpis.Role_slo_ID.ToString(),
                                                                podpis.SignatureName.Substring(9));
                            break;
                        }
                    }

                    // The stored data is the signature element's outer XML in UTF-8 without a byte
                    // order mark.
                    podpis.Data = new System.Text.UTF8Encoding(false).GetBytes(node.OuterXml);

                    _podpisyXAdES.Add(podpis);
                }
            }
        }
        /// <summary>
        /// Shared signature list. The three readers fill it and WybierzPodpisy drains it. Entries
        /// outlive a single unit and stay until taken.
        /// </summary>
        private System.Collections.Generic.List<PodpisXades> _podpisyXAdES = new System.Collections.Generic.List<PodpisXades>();

        /// <summary>
        /// Reads the node at the reader's current position and stores its first child's outer XML,
        /// as UTF-8 bytes, as the report's exported XML. The reader must be positioned on a node
        /// that has at least one child.
        /// </summary>
        public void WczytajWyeksportowanyXml(XmlReader xml, Sprawozdanie spr)
        {
            var xmlDocument = new XmlDocument();
            var node = xmlDocument.ReadNode(xml);
            spr.WyeksportowanyXml = System.Text.Encoding.UTF8.GetBytes(node.FirstChild.OuterXml);
        }

        /// <summary>
        /// Variant for a standalone signatures document tied to one known report. Every signature
        /// with a qualifying reference is bound directly to spr.ID, with no Id mapping involved.
        /// Naming, role and data follow the per-unit reader.
        /// </summary>
        public void WczytajPodpisy(XmlReader xml, Sprawozdanie spr)
        {
            var xmlDocument = new XmlDocument();
            xmlDocument.Load(xml);

            // Walks only the root's direct children. Each element child is one signature; text and
            // other nodes are ignored.
            foreach (XmlNode node in xmlDocument.DocumentElement.ChildNodes)
            {
                if (node is XmlElement)
                {
                    var podpisElement = (XmlElement)node;
                    var podpis = new PodpisXades();
                    podpis.SignatureName = podpisElement.Attributes["Id"].Value + ".xml";

                    var referenceXmlElements = podpisElement.GetElementsByTagName("ds:Reference");
                    if (referenceXmlElements.Count == 0)
                    {
                        referenceXmlElements = podpisElement.GetElementsByTagName("Reference"); //obsługa starego schematu xml
                    }
                    foreach (XmlNode refenceNode in referenceXmlElements)
                    {
                        // The first character of the URI is dropped before the prefix test, so
                        // "#SignedProperties" is recognized. The character is dropped whatever it
                        // is.
                        if (refenceNode.FirstChild != null
                            && !refenceNode.Attributes["URI"].Value.Substring(1).StartsWith("SignedProperties"))
                        {
                            // A signature with no qualifying reference keeps whatever
                            // SprawozdanieID a new PodpisXades starts with.
                            podpis.SprawozdanieID = spr.ID;
                        }
                    }

                    var claimedRolesXmlElements = podpisElement.GetElementsByTagName("xades:ClaimedRoles");
                    foreach (XmlNode claimedRolesNode in claimedRolesXmlElements)
                    {
                        if (claimedRolesNode.FirstChild != null)
                        {
                            podpis.Role_slo_ID = PodpisXades.GetSlownikRoleIdForName(StanSlownikaNaDzien, claimedRolesNode.InnerText);

                            podpis.SignatureName = String.Format("{0}{1}_{2}",
                                                                podpis.SignatureName.Substring(0, 9),
                                                                podpis.Role_slo_ID.ToString(),
                                                                podpis.SignatureName.Substring(9));
                            break;
                        }
                    }

                    podpis.Data = new System.Text.UTF8Encoding(false).GetBytes(node.OuterXml);

                    _podpisyXAdES.Add(podpis);
                }
            }
        }

        /// <summary>
        /// Reads signature refusals for one report from a serialized table and adds them to the
        /// shared list with Rejection set. Dates and role ids are parsed with XmlConvert, and the
        /// data column is base64-decoded, so those columns must hold text in those formats.
        /// WeryfikujPodpisy skips refusals, and ZapiszPodpisy saves them with the rest.
        /// </summary>
        public void WczytajOdmowyPodpisow(XmlReader xml, Sprawozdanie spr)
        {
            var data = new DataTable();
            // The serializer fills the table from the XML. The column names read below come from
            // the name factory.
            SerializatorOdmowyPodpisow.ZaladujObiektZXmla(data, xml);
            foreach (DataRow row in data.Rows)
            {
                var podpis = new PodpisXades();
                podpis.SprawozdanieID = spr.ID;
                podpis.SubjectShort = row[DBWrapper.NameFactory.ad_PodpisXades.SubjectShort].ToString();
                podpis.SignDate = System.Xml.XmlConvert.ToDateTime(row[DBWrapper.NameFactory.ad_PodpisXades.SignDate].ToString());
                podpis.Role_slo_ID = System.Xml.XmlConvert.ToGuid(row[DBWrapper.NameFactory.ad_PodpisXades.Role_slo_ID].ToString());
                podpis.Data = System.Convert.FromBase64String(row[DBWrapper.NameFactory.ad_PodpisXades.Data].ToString());
                podpis.Rejection = true;

                _podpisyXAdES.Add(podpis);
            }
        }

        /// <summary>
        /// Loads the report elements of one unit into report rows, each under a new Guid, and
        /// returns a map from the elements' Id attributes to those Guids. Reports are paired with
        /// the unit's preserved-whitespace nodes by a running index, as units are. A report is
        /// dropped when its own period or unit section disagrees, or when _sprawozdanie is set and
        /// rejects it.
        /// </summary>
        private Dictionary<string, Guid> WczytajSprawozdania(DataRow wierszJednostki, XmlNode node, XmlNode nodePWS, Guid jednostkaId)
        {
            var xmlIdToDbIdMapping = new Dictionary<string, Guid>();
            int index = 0;
            foreach (XmlNode child in node.ChildNodes)
            {
                XmlNode childPWS = null;
                while (childPWS == null || childPWS.FirstChild == null)
                {
                    childPWS = nodePWS.ChildNodes[index];
                    ++index;
                }
                if (child.FirstChild != null)
                {
                    // This Guid is the temporary report id, used in the tables and for signature
                    // binding until ZapiszPodpisy moves signatures to the stored report's id.
                    Guid newId = Guid.NewGuid();

                    var idAttr = child.Attributes["Id"];
                    if (idAttr != null)
                    {
                        // A duplicate Id keeps the first mapping, so signatures that reference it
                        // bind to the first report. The duplicate still gets a row of its own.
                        if (xmlIdToDbIdMapping.ContainsKey(idAttr.Value))
                        {
                            ZarejestrujZdarzenie(LogEventType.warning, String.Format("Kilka sprawozdań ma ten sam identyfikator: {0}.", idAttr.Value));
                        }
                        else
                        {
                            // The mapping is recorded before the checks below, so a dropped report
                            // still has an entry, although no loaded row carries that id.
                            xmlIdToDbIdMapping.Add(idAttr.Value, newId);
                        }
                    }

                    DataRow sprawozdanieDataRow = _sprawozdaniaDT.NewRow();
                    sprawozdanieDataRow[CN_SprawozdanieId] = newId;
                    sprawozdanieDataRow[CN_JednostkaId] = jednostkaId;
                    // The unit's type is copied first. A report-level Jednostka section, when
                    // present, overwrites it with its own Typ.
                    sprawozdanieDataRow[NN_SprawozdanieTypJST] = wierszJednostki[NN_JednostkaTyp];
                    // The report type is the element's own name; an element named Rb-28s gives
                    // type Rb-28s.
                    sprawozdanieDataRow[CN_SprawozdanieTyp] = child.Name;
                    sprawozdanieDataRow[CN_SprawozdanieXmlNode] = child;
                    sprawozdanieDataRow[CN_SprawozdanieXmlNodePWS] = childPWS;
                    WczytajNaglowekSprawozdania(sprawozdanieDataRow, child[NN_SprawozdanieNaglowek]);
                    if (child[NN_SprawozdanieOkres] != null)
                    {
                        WczytajOkresSprawozdania(sprawozdanieDataRow, child[NN_SprawozdanieOkres]);
                        // Both sections are optional. Without Okres or Jednostka that check is
                        // skipped and the report is judged on the remaining rules.
                        if (SprawdzZgodnoscOkresuSprawozdania(sprawozdanieDataRow) == false) continue;
                    }
                    if (child[NN_SprawozdanieJednostka] != null)
                    {
                        WczytajJednostkeSprawozdania(sprawozdanieDataRow, child[NN_SprawozdanieJednostka]);
                        if (SprawdzZgodnoscJednostkiSprawozdania(wierszJednostki, sprawozdanieDataRow) == false) continue;
                    }
                    // The report filter applies only when a report is set; otherwise every report
                    // that passed the checks above is added.
                    if (_sprawozdanie != null)
                    {
                        if (SprawdzZgodnoscSprawozdania(sprawozdanieDataRow) == true)
                        {
                            _sprawozdaniaDT.Rows.Add(sprawozdanieDataRow);
                        }
                    }
                    else
                    {
                        _sprawozdaniaDT.Rows.Add(sprawozdanieDataRow);
                    }
                }
            }
            return xmlIdToDbIdMapping;
        }

        /// <summary>
        /// Public overload that returns a new, detached report row with only the header fields
        /// filled. The row is not added to the table and has no id.
        /// </summary>
        public DataRow WczytajNaglowekSprawozdania(XmlElement element)
        {
            DataRow row = _sprawozdaniaDT.NewRow();
            WczytajNaglowekSprawozdania(row, element);
            return row;
        }

        /// <summary>
        /// Copies the known header fields that have text. The version is parsed as an int with
        /// XmlConvert; the rest is stored as text.
        /// </summary>
        private void WczytajNaglowekSprawozdania(DataRow row, XmlElement element)
        {
            foreach (XmlNode node in element.ChildNodes)
            {
                if (node.FirstChild != null)
                {
                    switch (node.Name)
                    {
                        case NN_SprawozdanieWersja:
                            // A non-numeric version throws FormatException here, before the row is
                            // added.
                            row[NN_SprawozdanieWersja] = XmlConvert.ToInt32(node.FirstChild.Value);
                            break;
                        case NN_SprawozdanieData:
                            row[NN_SprawozdanieData] = node.FirstChild.Value;
                            break;
                        case NN_SprawozdanieSymbolPozabudzetowy:
                            row[NN_SprawozdanieSymbolPozabudzetowy] = node.FirstChild.Value;
                            break;
                        case NN_SprawozdanieDzial:
                            row[NN_SprawozdanieDzial] = node.FirstChild.Value;
                            break;
                        case NN_SprawozdanieRozdzial:
                            row[NN_SprawozdanieRozdzial] = node.FirstChild.Value;
                            break;
                        case NN_SprawozdanieDysponentDotacji:
                            row[NN_SprawozdanieDysponentDotacji] = node.FirstChild.Value;
                            break;
                        case NN_SprawozdanieRodzajZadania:
                            row[NN_SprawozdanieRodzajZadania] = node.FirstChild.Value;
                            break;
                        case NN_SprawozdanieBilansLacznyDla:
                            row[NN_SprawozdanieBilansLacznyDla] = node.FirstChild.Value;
                            break;
                        case NN_DostepneGrupyParagrafow:
                            row[NN_DostepneGrupyParagrafow] = node.FirstChild.Value;
                            break;
                        case NN_SprawozdanieUwagi:
                            row[NN_SprawozdanieUwagi] = node.FirstChild.Value;
                            break;
                        case NN_SprawozdanieDataLikwidacjiJednostki:
                            row[NN_SprawozdanieDataLikwidacjiJednostki] = node.FirstChild.Value;
                            break;

                        case NN_SprawozdanieSymbolJOP:
                            row[NN_SprawozdanieSymbolJOP] = node.FirstChild.Value;
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Year and period number are parsed as ints and stored as text in string columns, so
        /// "2024" stays "2024" and "03" becomes "3". The period check compares these texts with the
        /// package period.
        /// </summary>
        private void WczytajOkresSprawozdania(DataRow row, XmlElement element)
        {
            foreach (XmlNode node in element.ChildNodes)
            {
                if (node.FirstChild != null)
                {
                    switch (node.Name)
                    {
                        case NN_OkresRok:
                            row[NN_OkresRok] = XmlConvert.ToInt32(node.FirstChild.Value);
                            break;
                        case NN_OkresTyp:
                            row[NN_OkresTyp] = node.FirstChild.Value;
                            break;
                        case NN_OkresOkres:
                            row[NN_OkresOkres] = XmlConvert.ToInt32(node.FirstChild.Value);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Unit section of a report. Its Typ goes into the TypJST column because Typ already holds
        /// the report type.
        /// </summary>
        private void WczytajJednostkeSprawozdania(DataRow row, XmlElement element)
        {
            foreach (XmlNode node in element.ChildNodes)
            {
                if (node.FirstChild != null)
                {
                    switch (node.Name)
                    {
                        case NN_JednostkaNazwa:
                            row[NN_JednostkaNazwa] = node.FirstChild.Value;
                            break;
                        case NN_JednostkaTyp:
                            row[NN_SprawozdanieTypJST] = node.FirstChild.Value;
                            break;
                        case NN_JednostkaSymbol:
                            row[NN_JednostkaSymbol] = node.FirstChild.Value;
                            break;
                        case NN_JednostkaRegon:
                            row[NN_JednostkaRegon] = node.FirstChild.Value;
                            break;
                        case NN_JednostkaWK:
                            row[NN_JednostkaWK] = node.FirstChild.Value;
                            break;
                        case NN_JednostkaPK:
                            row[NN_JednostkaPK] = node.FirstChild.Value;
                            break;
                        case NN_JednostkaGK:
                            row[NN_JednostkaGK] = node.FirstChild.Value;
                            break;
                        case NN_JednostkaGT:
                            row[NN_JednostkaGT] = node.FirstChild.Value;
                            break;
                        case NN_JednostkaPT:
                            row[NN_JednostkaPT] = node.FirstChild.Value;
                            break;
                        case NN_JednostkaKodMSWiA:
                            row[NN_JednostkaKodMSWiA] = node.FirstChild.Value;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Parses the input twice. It first loads into _xmlDocumentPWS with whitespace preserved,
        /// then re-parses that document's text into a second document with default whitespace
        /// handling, which is returned. The preserved copy keeps the exact bytes that signatures
        /// cover. Any failure is logged, Close is called, and an ImportXMLException wraps the
        /// original error.
        /// </summary>
        public XmlDocument WczytajPlikXML(XmlReader xmlReader)
        {
            // Assigned before parsing, replacing any document from an earlier call even if this
            // parse then fails.
            _xmlDocumentPWS = new XmlDocument(); // dokument z PWH
            _xmlDocumentPWS.PreserveWhitespace = true;
            XmlDocument xmlDocument = new XmlDocument();
            try
            {
                if (_szczegolowyRaport)
                {
                    ZarejestrujZdarzenie(LogEventType.info, "Wczytywanie pliku " + _nazwaPliku);
                }
                else
                {
                    ZarejestrujZdarzenie(LogEventType.info, "Wczytywanie pliku xml.");
                }

                //wczytanie danych z PWS do dokumentu
                _xmlDocumentPWS.Load(xmlReader);
                //zamknięcie readera
                xmlReader.Close();
                //zapis dokumentu 
                XmlReader xmlReader2 = XmlReader.Create(new StringReader(_xmlDocumentPWS.OuterXml));
                // Loaded from the serialized text rather than from the reader, which was closed
                // just above.
                xmlDocument.Load(xmlReader2);
                xmlReader2.Close();

                ZarejestrujZdarzenie(LogEventType.success, "Plik xml wczytany prawidłowo. Wskazany plik jest prawidłowym plikiem XML.");
            }
            catch (System.Exception ex)
            {
                ZarejestrujZdarzenie(LogEventType.criticalError, "Nieudane wczytanie pliku. Wskazany plik nie jest poprawnym plikiem xml.");
                this.Close();
                throw new ImportXMLException("Nieudane wczytanie pliku. Wskazany plik nie jest poprawnym plikiem xml.", ex);
            }
            return xmlDocument;
        }

        /// <summary>
        /// Validates the document by saving it to memory and reading it back through a validating
        /// reader that holds two schemas: the XML-DSig core schema and the package schema. Errors
        /// thrown by the handler below surface from Read; they are logged and rethrown as
        /// ImportXMLException after Close.
        /// </summary>
        public void SprawdzZgodnoscZeSchematem(XmlDocument xmlDocument)
        {
            MemoryStream stream = new MemoryStream();
            xmlDocument.Save(stream);
            // Rewinds the stream so the reader starts at the beginning of what was just saved.
            stream.Position = 0;
            XmlValidatingReader xValidator = new XmlValidatingReader(new System.Xml.XmlTextReader(stream));
            // Both schemas are read from manifest resources of the executing assembly under the
            // names given here.
            xValidator.Schemas.Add(System.Xml.Schema.XmlSchema.Read(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Model.Resources.xmldsig-core-schema.xsd"), null));
            xValidator.Schemas.Add(System.Xml.Schema.XmlSchema.Read(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Model.Resources.PaczkaSprawozdan.xsd"), null));
            xValidator.ValidationType = ValidationType.Schema;
            xValidator.ValidationEventHandler += new ValidationEventHandler(xValidator_ValidationEventHandler);
            try
            {
                ZarejestrujZdarzenie(LogEventType.info, "Sprawdzanie zgodności pliku z obowiązującym schematem.");
                while (xValidator.Read()) ;
                ZarejestrujZdarzenie(LogEventType.success, "Plik jest zgodny z obowiązującym schematem.");
            }
            catch (System.Exception ex)
            {
                ZarejestrujZdarzenie(LogEventType.criticalError, ex.Message);
                this.Close();
                throw new ImportXMLException(ex.Message);
            }
        }

        /// <summary>
        /// Only Error severity throws; warning events return, and validation continues.
        /// </summary>
        private void xValidator_ValidationEventHandler(object sender, System.Xml.Schema.ValidationEventArgs e)
        {
            if (e.Severity == XmlSeverityType.Error)
                throw new System.Exception
                ("Wskazny plik xml jest niezgodny z obowiązującym schematem." + System.Environment.NewLine +
                  "Aktualnie obowiązujący schemat opublikowany jest na stronach BIP Ministerstwa Finansów" + System.Environment.NewLine +
                  e.Message, e.Exception);
        }

        /// <summary>
        /// Compares the root Wersja attribute with WersjaSchematu. A mismatch is logged as
        /// critical, Close is called, and ImportXMLException is thrown. A missing attribute makes
        /// the access throw NullReferenceException.
        /// </summary>
        public void SprawdzZgodnoscWersji(XmlDocument xmlDocument)
        {
            ZarejestrujZdarzenie(LogEventType.info, "Sprawdzanie zgodności wersji pliku.");
            string wersja = xmlDocument.DocumentElement.Attributes[AN_Wersja].FirstChild.Value;
            if (wersja == WersjaSchematu)
            {
                ZarejestrujZdarzenie(LogEventType.success, "Plik jest zgodny z aktualną wersją schematu.");
                return;
            }
            else
            {
                string message = "Wersja pliku jest niezgodna z aktualną wersją schematu." + Environment.NewLine;
                message += "Wersja pliku: " + wersja + ". Aktualna wersja schematu 0.3." + Environment.NewLine;
                message += "Aktualnie obowiązujący schemat opublikowany jest na stronach BIP Ministerstwa Finansów.";
                ZarejestrujZdarzenie(LogEventType.criticalError, message);
                this.Close();
                throw new ImportXMLException(message);
            }
        }

        /// <summary>
        /// Checks that the file's period is the expected period okresID and returns that id, or
        /// throws ImportXMLException. It builds a period code from the file in the form the target
        /// period's type needs, looks up the database period for the file's year, and compares the
        /// result with okresID.
        /// </summary>
        public object SprawdzZgodnoscOkresu(Guid okresID)
        {
            _logger.LogEvent(LogEventType.info, "Weryfikacja zgodności okresu sprawozdawczego.");
            Okres okres = new Okres(okresID);
            // Reads the first period row, the one WczytajOkres added for the file.
            string typOkresu = _okresDT.Rows[0][NN_OkresTyp].ToString();
            string okresMled = _okresDT.Rows[0][NN_OkresOkres].ToString();

            // The branch follows the target period's type, not the file. For the OkresMF type the
            // file's period number gets a prefix by TypOkresu, so Miesiac with Okres 3 gives "M3",
            // which is looked up in okresyMF. Other types look up the raw number in miesiace. An
            // unlisted TypOkresu leaves the number unprefixed.
            var typOkresuGuid = (Guid)okres.TypOkresu;
            Guid idokresu;
            if (typOkresuGuid == SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyOkresowSprawozdawczych, "OkresMF").ID)
            {
                if (typOkresu == "Miesiac")
                {
                    okresMled = "M" + okresMled;
                }
                else if (typOkresu == "Podatkowy")
                {
                    okresMled = "P" + okresMled;
                }
                else if (typOkresu == "Zlikwidowane")
                {
                    okresMled = "Z" + okresMled;
                }
                idokresu = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, okresMled);
            }
            else
            {
                idokresu = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.miesiace, okresMled);
            }

            // The year is parsed from the file text. A non-numeric year throws FormatException,
            // which is not an ImportXMLException.
            var idokres = new DBWrapper.Sprawozdania.DBOkres().PodajGuidOkresu(Convert.ToInt32(_okresDT.Rows[0][NN_OkresRok].ToString()), typOkresuGuid, idokresu);

            var okresInfo = string.Format("(Rok: {0}, Typ: {1}, Nr okresu: {2})",
                _okresDT.Rows[0][NN_OkresRok].ToString(),
                typOkresu,
                _okresDT.Rows[0][NN_OkresOkres].ToString());

            // Anything other than a Guid equal to okresID counts as a mismatch.
            if (idokres is Guid && (Guid)idokres == okresID)
            {
                ZarejestrujZdarzenie(LogEventType.success, string.Format("Okres sprawozdawczy prawidłowy {0}.", okresInfo));
                return okresID;
            }

            ZarejestrujZdarzenie(LogEventType.criticalError, string.Format("Nieprawidłowy okres sprawozdawczy {0}.", okresInfo));
            throw new ImportXMLException(string.Format("Nieprawidłowy okres sprawozdawczy {0}.", okresInfo));
        }

        /// <summary>
        /// Accepts a unit row only if it matches _jednostka. The type must equal the unit's type
        /// code for an ordinary report, or be ORG when _sprawozdanie is an organ report. REGON is
        /// compared after trimming, WK, PK, GK, GT and PT exactly, and symbol and KodMSWiA only
        /// when present. Each outcome is logged.
        /// </summary>
        public bool SprawdzZgodnoscJednostki(DataRow row)
        {
            string jednostkaInfo = string.Format("(Nazwa: {0}, Typ: {1}, Symbol: {2}, Regon: {3}, WK: {4}, PK: {5}, GK: {6}, GT: {7}, PT: {8}, Kod MSWiA: {9})", row[NN_JednostkaNazwa], row[NN_JednostkaTyp], row[NN_JednostkaSymbol], row[NN_JednostkaRegon], row[NN_JednostkaWK], row[NN_JednostkaPK], row[NN_JednostkaGK], row[NN_JednostkaGT], row[NN_JednostkaPT], row[NN_JednostkaKodMSWiA]);
            if (((row[NN_JednostkaTyp].ToString() == _jednostka.Typ.Kod.ToString()) && !(_sprawozdanie.CzySprawozdanieOrganu)) ||
                ((_sprawozdanie.CzySprawozdanieOrganu) && (row[NN_JednostkaTyp].ToString() == "ORG")))
            {
                if (row[NN_JednostkaRegon].ToString().Trim() == _jednostka.Regon.Trim() &&
                    row[NN_JednostkaWK].ToString() == _jednostka.WK &&
                    row[NN_JednostkaPK].ToString() == _jednostka.PK &&
                    row[NN_JednostkaGK].ToString() == _jednostka.GK &&
                    row[NN_JednostkaGT].ToString() == _jednostka.GT &&
                    row[NN_JednostkaPT].ToString() == _jednostka.PT)
                {
                    if (row[NN_JednostkaSymbol] == DBNull.Value ||
                        (row[NN_JednostkaSymbol] != DBNull.Value &&
                        row[NN_JednostkaSymbol].ToString() == (string)_jednostka.PodTyp.Kod))
                    {
                        if (row[NN_JednostkaKodMSWiA] == DBNull.Value ||
                            (row[NN_JednostkaKodMSWiA] != DBNull.Value &&
                            row[NN_JednostkaKodMSWiA].ToString() == _jednostka.KodMSWiA))
                        {
                            ZarejestrujZdarzenie(LogEventType.success, string.Format("Jednostka prawidłowa {0}.", jednostkaInfo));
                            return true;
                        }
                    }
                }
            }
            ZarejestrujZdarzenie(LogEventType.warning, string.Format("Jednostka nieprawidłowa {0}.", jednostkaInfo));
            return false;
        }

        /// <summary>
        /// Accepts a report row only if it describes the report held in _sprawozdanie. The unit
        /// type must match, or be ORG for an organ report, or be JB in add mode. The report type
        /// code must match. Then each optional header field, when present, must equal the matching
        /// value of _sprawozdanie.
        /// </summary>
        public bool SprawdzZgodnoscSprawozdania(DataRow row)
        {
            string sprawozdanieInfo = string.Format("(Typ: {0}, Wersja: {1}, Data sprawozdania: {2}, Symbol pozabudzetowy: {3}, Dział: {4}, Rozdział: {5}, Dysponent: {6}, Rodzaj zadania: {7}, Bilans łączny dla: {8}",
                row[CN_SprawozdanieTyp].ToString(),
                row[NN_SprawozdanieWersja].ToString(),
                row[NN_SprawozdanieData].ToString(),
                row[NN_SprawozdanieSymbolPozabudzetowy].ToString(),
                row[NN_SprawozdanieDzial].ToString(),
                row[NN_SprawozdanieRozdzial].ToString(),
                row[NN_SprawozdanieDysponentDotacji].ToString(),
                row[NN_SprawozdanieRodzajZadania].ToString(),
                row[NN_SprawozdanieBilansLacznyDla].ToString());
            bool result = false;
            if ((row[NN_SprawozdanieTypJST].ToString() == _jednostka.Typ.Kod.ToString()) ||
                ((_sprawozdanie as Sprawozdanie).CzySprawozdanieOrganu && (row[NN_SprawozdanieTypJST].ToString() == "ORG"))||
                (TrybDodawania && (row[NN_SprawozdanieTypJST].ToString()) == "JB"))
            {
                if ((row[CN_SprawozdanieTyp].ToString() == SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)(_sprawozdanie as Sprawozdanie).TypSpr).Kod.ToString()))
                {
                    // An absent field passes. A present one is compared through an as-cast to
                    // Rb3x, SprawozdanieDysponent or Rb50x, so _sprawozdanie must be that subtype,
                    // or the member access throws NullReferenceException.
                    if (row[NN_SprawozdanieSymbolPozabudzetowy] == DBNull.Value ||
                        (row[NN_SprawozdanieSymbolPozabudzetowy] != DBNull.Value &&
                        row[NN_SprawozdanieSymbolPozabudzetowy].ToString() == SlownikHelper.GetInstance().PodajKodPozycjiSlownika((Guid)(_sprawozdanie as Rb3x).SymbolID)))
                    {
                        if (row[NN_SprawozdanieDzial] == DBNull.Value ||
                            (row[NN_SprawozdanieDzial] != DBNull.Value &&
                            row[NN_SprawozdanieDzial].ToString() == Klasyfikacja.GetInstance().PodajSymbolDzialu((Guid)(_sprawozdanie as Rb3x).DzialID)))
                        {
                            if (row[NN_SprawozdanieRozdzial] == DBNull.Value ||
                                (row[NN_SprawozdanieRozdzial] != DBNull.Value &&
                                 row[NN_SprawozdanieRozdzial].ToString() == Klasyfikacja.GetInstance().PodajSymbolRozdzialu((Guid)(_sprawozdanie as Rb3x).RozdzialID)))
                            {
                                if (row[NN_SprawozdanieDysponentDotacji] == DBNull.Value ||
                                    (row[NN_SprawozdanieDysponentDotacji] != DBNull.Value &&
                                    (_sprawozdanie as SprawozdanieDysponent).DysponentSymbol != null &&
                                    row[NN_SprawozdanieDysponentDotacji].ToString() == (_sprawozdanie as SprawozdanieDysponent).DysponentSymbol.ToString()))
                                {
                                    if (row[NN_SprawozdanieRodzajZadania] == DBNull.Value ||
                                        (row[NN_SprawozdanieRodzajZadania] != DBNull.Value &&
                                        row[NN_SprawozdanieRodzajZadania].ToString() == SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)(_sprawozdanie as Rb50x).RodzajZadaniaID).Nazwa.ToString()))
                                    {
                                        // BilansLacznyDla passes when absent, or when it equals
                                        // the code of the aggregate unit type of a
                                        // BilansJednostkowy or FRZS report. For FZZF the same
                                        // comparison decides directly. Any other report type with
                                        // the field present fails.
                                        if (row[NN_SprawozdanieBilansLacznyDla] == DBNull.Value ||
                                            ((_sprawozdanie is BilansJednostkowy) && ((_sprawozdanie as BilansJednostkowy).AgrJednostkiID is Guid) && (row[NN_SprawozdanieBilansLacznyDla].ToString() == SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)(_sprawozdanie as BilansJednostkowy).AgrJednostkiID).Kod.ToString())) ||
                                            ((_sprawozdanie is FRZS) && ((_sprawozdanie as FRZS).AgrJednostkiID is Guid) && (row[NN_SprawozdanieBilansLacznyDla].ToString() == SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)(_sprawozdanie as FRZS).AgrJednostkiID).Kod.ToString())))
                                        {
                                            result = true;
                                        }
                                        else if (_sprawozdanie is FZZF)
                                        {
                                            result = ((_sprawozdanie as FZZF).AgrJednostkiID is Guid) && (row[NN_SprawozdanieBilansLacznyDla].ToString() == SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)(_sprawozdanie as FZZF).AgrJednostkiID).Kod.ToString());
                                        }
                                        else
                                            result = false;
                                    }
                                    else
                                        result = false;
                                }
                                else
                                    result = false;
                            }
                            else
                                result = false;
                        }
                        else
                            result = false;
                    }
                    else
                        result = false;
                }
                else
                    result = false;
            }
            else
                result = false;

            // The closing parenthesis of the info text is added in these messages, because the
            // format string above leaves it open.
            if (result)
            {
                ZarejestrujZdarzenie(LogEventType.success, string.Format("Sprawozdanie prawidłowe {0}).", sprawozdanieInfo));
                return true;
            }
            ZarejestrujZdarzenie(LogEventType.warning, string.Format("Sprawozdanie nieprawidłowe {0}).", sprawozdanieInfo));
            return false;
        }


        /// <summary>
        /// Compares the report's own Rok, TypOkresu and Okres texts with the first package period
        /// row. Only a mismatch is logged.
        /// </summary>
        public bool SprawdzZgodnoscOkresuSprawozdania(DataRow row)
        {
            string sprawozdanieInfo = string.Format("(Typ: {0}, Wersja: {1}, Data sprawozdania: {2}, Symbol pozabudzetowy: {3}, Dział: {4}, Rozdział: {5}, Dysponent: {6}, Rodzaj zadania: {7}, Bilans łączny dla: {8}, Jednostka: {9}",
                row[CN_SprawozdanieTyp].ToString(),
                row[NN_SprawozdanieWersja].ToString(),
                row[NN_SprawozdanieData].ToString(),
                row[NN_SprawozdanieSymbolPozabudzetowy].ToString(),
                row[NN_SprawozdanieDzial].ToString(),
                row[NN_SprawozdanieRozdzial].ToString(),
                row[NN_SprawozdanieDysponentDotacji].ToString(),
                row[NN_SprawozdanieRodzajZadania].ToString(),
                row[NN_SprawozdanieBilansLacznyDla].ToString(),
                row[NN_JednostkaNazwa].ToString());
            bool result = false;
            if (
                    (_okresDT.Rows[0][NN_OkresRok].ToString() == row[NN_OkresRok].ToString()) &&
                    (_okresDT.Rows[0][NN_OkresTyp].ToString() == row[NN_OkresTyp].ToString()) &&
                    (_okresDT.Rows[0][NN_OkresOkres].ToString() == row[NN_OkresOkres].ToString())) result = true;
            if (result)
            {
                return true;
            }
            ZarejestrujZdarzenie(LogEventType.warning, string.Format("Okres sprawozdania nieprawidłowy {0}).", sprawozdanieInfo));
            return false;
        }

        /// <summary>
        /// For Rb-28s reports from 2019 on, of units whose CzyJO is true, checks that the detail
        /// flag matches the Rb-28s reports already stored for that year. Other report types,
        /// earlier years and other units pass. It also sets the helper's StanSlownikaNaDzien to the
        /// last day of the period.
        /// </summary>
        public bool SprawdzZgodnoscSzczegolowosciDlaRb28s(DataRow row, Guid jst_ConstID, Okres okres)
        {
            int okresrok = Convert.ToInt16(okres.Rok);
            StanSlownikaNaDzien = Okres.PodajDateOstatniegoDniaOkresuSprawozdawczego(okres.ID);
            if (row[CN_SprawozdanieTyp].ToString() != "Rb-28s")
                return true; //jeżeli to nie rb-28s, niech sprawdż się dalej

            if (okresrok < 2019)
                return true; //gdy mniejszy niż 2019 niech sprawdzi się dalej

            string sprawozdanieInfo = string.Format("(Typ: {0}, Wersja: {1}, Data sprawozdania: {2}, Symbol pozabudzetowy: {3}, Dział: {4}, Rozdział: {5}, Dysponent: {6}, Rodzaj zadania: {7}, Bilans łączny dla: {8}, Jednostka: {9}",
                                    row[CN_SprawozdanieTyp].ToString(),
                                    row[NN_SprawozdanieWersja].ToString(),
                                    row[NN_SprawozdanieData].ToString(),
                                    row[NN_SprawozdanieSymbolPozabudzetowy].ToString(),
                                    row[NN_SprawozdanieDzial].ToString(),
                                    row[NN_SprawozdanieRozdzial].ToString(),
                                    row[NN_SprawozdanieDysponentDotacji].ToString(),
                                    row[NN_SprawozdanieRodzajZadania].ToString(),
                                    row[NN_SprawozdanieBilansLacznyDla].ToString(),
                                    row[NN_JednostkaNazwa].ToString());


            // The unit is built as of that dictionary date. Only units whose CzyJO is true are
            // checked further.
            Jednostka jednostka = new Jednostka(jst_ConstID, StanSlownikaNaDzien);
            if (jednostka.CzyJO)
            {
                Guid jstId_ForTest = jednostka.JednostkaNadrzedna.ConstID;
            }
            else
            {
                return true;
            }

            DBWrapper.Sprawozdania.DBSprawozdanie db = new DBWrapper.Sprawozdania.DBSprawozdanie();
            // The stored flags for the year are fetched for report type Rb-28s, with Guid.Empty as
            // the id argument.
            var rjstlist = db.PodajSzczegolowoscWDanymRokuSOLTENOR(Convert.ToInt32(okresrok), Guid.Empty, "Rb-28s");


            // No stored flag only records an error in ErrorList and goes on. More than one entry
            // aborts the package. A flag missing from the file passes with a warning. For example,
            // stored [true] with file false returns false.
            if (rjstlist.Count == 0)
                ErrorList.Add(new Error("Wybrana szczegółowość jest niezgodna z ustaloną w poprzednich sprawozdaniach w tym roku!", ErrorTypes.Error, NN_DostepneGrupyParagrafow));
            if (rjstlist.Count > 1)
                throw new ImportXMLException("W istniejących sprawozdaniach  Rb-28s w danym roku atrybut szczegółowości jest niejednoznaczny.");
            if (row[NN_DostepneGrupyParagrafow] == DBNull.Value)
            {
                ZarejestrujZdarzenie(LogEventType.warning, string.Format("Nie znaleziono w importowanym sprawozdaniu Rb-28s atrybutu szczegółowości."));
                return true;
            }
            // Compared only when a stored flag exists. With none, the recorded error stands but
            // the row passes.
            if (rjstlist.Count > 0 && (bool)row[NN_DostepneGrupyParagrafow] != (bool)rjstlist[0])
            {
                ZarejestrujZdarzenie(LogEventType.error, string.Format("W danym roku w istniejących sprawozdaniach Rb-28s zdefiniowano inny atrybut szczegółowości niż w importowanym sprawozdaniu Rb-28s"));
                return false;
            }
            return true;
        }



        /// <summary>
        /// Compares nine identifying fields of the report's own unit section with the enclosing
        /// unit row, all as text. DBNull prints as an empty string, so a field absent on both sides
        /// counts as equal; for example, no KodMSWiA on either side passes.
        /// </summary>
        public bool SprawdzZgodnoscJednostkiSprawozdania(DataRow wierszJednostki, DataRow row)
        {
            string sprawozdanieInfo = string.Format("(Typ: {0}, Wersja: {1}, Data sprawozdania: {2}, Symbol pozabudzetowy: {3}, Dział: {4}, Rozdział: {5}, Dysponent: {6}, Rodzaj zadania: {7}, Bilans łączny dla: {8}, Jednostka: {9}",
                row[CN_SprawozdanieTyp].ToString(),
                row[NN_SprawozdanieWersja].ToString(),
                row[NN_SprawozdanieData].ToString(),
                row[NN_SprawozdanieSymbolPozabudzetowy].ToString(),
                row[NN_SprawozdanieDzial].ToString(),
                row[NN_SprawozdanieRozdzial].ToString(),
                row[NN_SprawozdanieDysponentDotacji].ToString(),
                row[NN_SprawozdanieRodzajZadania].ToString(),
                row[NN_SprawozdanieBilansLacznyDla].ToString(),
                row[NN_JednostkaNazwa].ToString());
            bool result = false;
            if ((wierszJednostki[NN_JednostkaTyp].ToString() == row[NN_SprawozdanieTypJST].ToString()) &&
                (wierszJednostki[NN_JednostkaSymbol].ToString() == row[NN_JednostkaSymbol].ToString()) &&
                (wierszJednostki[NN_JednostkaRegon].ToString() == row[NN_JednostkaRegon].ToString()) &&
                (wierszJednostki[NN_JednostkaWK].ToString() == row[NN_JednostkaWK].ToString()) &&
                (wierszJednostki[NN_JednostkaPK].ToString() == row[NN_JednostkaPK].ToString()) &&
                (wierszJednostki[NN_JednostkaGK].ToString() == row[NN_JednostkaGK].ToString()) &&
                (wierszJednostki[NN_JednostkaGT].ToString() == row[NN_JednostkaGT].ToString()) &&
                (wierszJednostki[NN_JednostkaPT].ToString() == row[NN_JednostkaPT].ToString()) &&
                (wierszJednostki[NN_JednostkaKodMSWiA].ToString() == row[NN_JednostkaKodMSWiA].ToString())) result = true;
            if (result)
            {
                return true;
            }
            ZarejestrujZdarzenie(LogEventType.warning, string.Format("Jednostka sprawozdania nieprawidłowa {0}).", sprawozdanieInfo));
            return false;
        }
        #endregion

        /// <summary>
        /// Doubles each apostrophe so a value can sit inside a single-quoted DataView filter
        /// literal: A'B becomes A''B. DBNull gives an empty string.
        /// </summary>
        private static string WartoscDoFiltra(object wartosc)
        {
            return wartosc.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Logging helper that does nothing while no logger is set.
        /// </summary>
        private void ZarejestrujZdarzenie(LogEventType type, string message)
        {
            if (_logger != null)
            {
                _logger.LogEvent(type, message);
            }
        }

    }
}
