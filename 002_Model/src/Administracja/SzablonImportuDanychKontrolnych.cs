/*
 * Defines an import template for control data. Its settings (connection scheme, parameters, query
 * and column mapping) are read from XML in the row's Szablon column, or from the pattern's XML,
 * and are written back as XML before each save. The caller edits parameters, which rebuild the OLE
 * DB connection string, and can test the connection or list the query's columns. Importuj reads
 * the source, optionally groups it, and matches each row to a unit by its GUS code. It filters
 * rows by the ticked sections, chapters, paragraphs and funding symbols, and inserts them inside a
 * transaction. ZapiszDoBazy commits that transaction after a successful save, and Close rolls it
 * back.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;
using Model.Common;
using Velletec.Library.DbWrapper;
using System.Data.OleDb;
using System.Xml.Serialization;
using System.IO;
using DBWrapper;
using DBWrapper.Common;
using DBWrapper.Administracja;
using Velletec.Library.Utils2.StringExtensions;

namespace Model.Administracja
{
    /// <summary>
    /// Element supplies Row, dbWrapper, StanSlownikaNaDzien and the dialog and progress events. The
    /// template's state is kept in the Szablon, Nazwa, Kod, Wzorzec and type columns of Row.
    /// </summary>
    public class SzablonImportuDanychKontrolnych : Element, ISzablonImportuForQueryBulider
    {
        /// <summary>
        /// The deserialized settings object. Connection, query, mapping and parameter members read
        /// and write it directly, so it must be set by inicjalizuj in the constructor before they
        /// are used.
        /// </summary>
        private ImportSettings _importSettings = null;
        /// <summary>
        /// The base dbWrapper cast to its concrete type. It serves pattern lookups, filter lists,
        /// inserting positions and the import transaction.
        /// </summary>
        private DBSzablonyImportuDanychKontrolnych _dbSzablony = null;        
        private bool _definiowanie = false;        

        /// <summary>
        /// Each member's name is looked up as a code in the kolumnyDanychKontrolnych dictionary by
        /// KolumnaWZrodle, so renaming a member changes which mapping it finds. Importuj iterates
        /// all of them to check that every mapped column exists in the source.
        /// </summary>
        public enum KolumnyDanychKontrolnych
        {
            KodGUS,
            WK,
            PK,
            GK,
            PT, //w przypadku niektorych jednostek: PK wraz z GK
            GT,
            Dzial,
            Rozdzial,
            Paragraf,
            FinPar,
            Plan,
            Należności,
            Potracenia,
            Wykonanie,
            DochodyPrzekazane,
            NaleznosciPozostale,
            ZaleglosciNetto,
            Nadpłaty,
            Dysponent,
            UrzadSkarbowy,
        }

        /// <summary>
        /// Read only by sprawdzWartosc. When set, a present value is converted to double.
        /// </summary>
        private bool _czyNumeryczna = false;
        /// <summary>
        /// Makes sprawdzWartosc return 0 for DBNull instead of recording an error. Exposed through
        /// BrakJakoZero.
        /// </summary>
        private bool _brakJakoZero = false;

        /// <summary>
        /// The source rows for the current Importuj call, replaced by the grouped table when
        /// grouping is requested.
        /// </summary>
        private DataTable _importedData = null;
        /// <summary>
        /// Stays DateTime.MinValue only until the constructor assigns today's date through
        /// ImportNaDzien.
        /// </summary>
        private DateTime _importNaDzien = DateTime.MinValue;
        private DataTable _dysponenciDataTable;

        /// <summary>
        /// The setter renames the table and binds the shared view sorted by jst_ID, so
        /// DysponentDotacji and ImportNaDzien can Find by ID. A null value fails at the TableName
        /// assignment.
        /// </summary>
        public DataTable DysponenciDataTable
        {
            get { return _dysponenciDataTable; }
            set {
                _dysponenciDataTable = value;
                _dysponenciDataTable.TableName = "Dysponenci";
                // The view is created once and only rebound afterwards, so anyone holding
                // DysponenciDataView keeps the same instance across date changes.
                if (_dysponenciDataView == null)
                {
                    _dysponenciDataView = new DataView();
                }
                _dysponenciDataView.Table = value;
                _dysponenciDataView.Sort = "jst_ID";
            }
        }

        private DataView _dysponenciDataView;
        public DataView DysponenciDataView { get { return _dysponenciDataView; } }
        /// <summary>
        /// Built in inicjalizuj from the table the factory returns for the template's control data
        /// type.
        /// </summary>
        public DataView RokKwartal { get; private set; }

        /// <summary>
        /// The jst_ID of a selected dysponent. When it is not null, Importuj replaces every
        /// imported row's dysponent with DysponentDotacji. ImportNaDzien clears it when the unit is
        /// absent at the new date.
        /// </summary>
        private object _dysponentDotacjiID = null;
        public object DysponentDotacjiID 
        {
            get { return _dysponentDotacjiID; }
            set { _dysponentDotacjiID = value; }
        }

        /// <summary>
        /// Resolves the selected ID to its jst_CzescBudzetowa through the view sorted by jst_ID.
        /// For example, an ID whose row has CzescBudzetowa "85" yields "85". No selection, or an ID
        /// not in the view, yields an empty string.
        /// </summary>
        public string DysponentDotacji
        {
            get
            {
                if (_dysponentDotacjiID == null)
                {
                    return string.Empty;
                }
                else
                {
                    int rowIndex = _dysponenciDataView.Find(_dysponentDotacjiID);

                    return rowIndex == -1 ? string.Empty : _dysponenciDataView[rowIndex]["jst_CzescBudzetowa"].ToString();
                }
            }
        }

        /// <summary>
        /// The control data group the import targets. Importuj converts it both via ToString into a
        /// Guid and by a direct Guid cast, so it must hold a Guid.
        /// </summary>
        private object _danaKontrolnaID = null;
        public object DanaKontrolnaID 
        {
            get { return _danaKontrolnaID; }
            set { _danaKontrolnaID = value; }
        }

        /// <summary>
        /// The control data type passed in, used by inicjalizuj to build RokKwartal.
        /// </summary>
        private Guid _typ;
        public ImportSettings ImportSettings
        {
            get { return _importSettings; }
            set { _importSettings = value; }
        }

        /// <summary>
        /// The order matters. Type and pattern IDs go into Row before inicjalizuj reads the
        /// pattern, and ImportNaDzien is set before inicjalizuj so that StanSlownikaNaDzien already
        /// holds today's date when dysponenci are loaded.
        /// </summary>
        public SzablonImportuDanychKontrolnych(Guid id, Guid typID, Guid wzorzecID, bool definiowanie, string kod = "")
            : base(id, new DBSzablonyImportuDanychKontrolnych())
        {
            WymusZapytanieOZapis = true;

            _typ = typID;
            Row[NameFactory.sid_ok_SzablonImportuDanychKontrolnych.TypDanejKontrolnej_slo_ID] = typID;
            Row[NameFactory.sid_ok_SzablonImportuDanychKontrolnych.Wzorzec_sid_ID] = wzorzecID;

            // An empty kod leaves the Kod column and the Title untouched.
            if (kod.Length > 0)
            {
                Row[NameFactory.sid_ok_SzablonImportuDanychKontrolnych.Kod] = kod;
            }

            _definiowanie = definiowanie;
            // Both fields refer to the same wrapper passed to the base constructor.
            _dbSzablony = (DBSzablonyImportuDanychKontrolnych)dbWrapper;
            // The setter also sets StanSlownikaNaDzien, reloads dysponenci and builds the four
            // filter views from lists valid on this date.
            ImportNaDzien = DateTime.Now.Date;
            inicjalizuj();

            if (kod.Length > 0)
            {
                //Tytuł     
                Title = "Typ jednostek: '" + SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, kod).Nazwa + "'";
            }
        }

        /// <summary>
        /// Loads the settings. A record without Szablon XML takes a copy of the pattern's XML, so
        /// the next save stores it as this template's own.
        /// </summary>
        private void inicjalizuj()
        {
            string importSettingsXmlContent = null;
            if (Row[NameFactory.sid_ok_SzablonImportuDanychKontrolnych.Szablon] == DBNull.Value)
            {
                Row[NameFactory.sid_ok_SzablonImportuDanychKontrolnych.Szablon] = importSettingsXmlContent = _dbSzablony.PobierzSzablonWzorca((Guid)Row[NameFactory.sid_ok_SzablonImportuDanychKontrolnych.Wzorzec_sid_ID]); 
            }
            else
            {
                importSettingsXmlContent = (string)Row[NameFactory.sid_ok_SzablonImportuDanychKontrolnych.Szablon];
            }

            XmlSerializer xmlSerializer = new XmlSerializer(typeof(ImportSettings));

            // The XML must deserialize into ImportSettings. Malformed content throws here, and so
            // from the constructor.
            StringReader reader = new StringReader(importSettingsXmlContent);
            ImportSettings = (ImportSettings)xmlSerializer.Deserialize(reader);

            // A new record starts with an empty name instead of the pattern's name. An existing
            // one shows the name stored in its settings.
            Row[NameFactory.sid_ok_SzablonImportuDanychKontrolnych.Nazwa] = CzyNowy ? "" : _importSettings.Name;

            // A new record replaces the pattern's mapping with the column list from the database.
            if (CzyNowy)
            {
                this.MapingsTable = _dbSzablony.PodajKolumny();
            }
            // The name is set on every load because XmlSerializer cannot write a DataTable whose
            // TableName is empty, and Serialize writes this table inside the settings.
            this.MapingsTable.TableName = "kolumny";

            // Reloads the dysponenci for StanSlownikaNaDzien, which the constructor has already
            // set through ImportNaDzien.
            DysponenciDataTable = SubSystemFactory.Concrete.MakeDataTableDysponenciDotacji(StanSlownikaNaDzien);

            RokKwartal = new DataView( SubSystemFactory.Concrete.MakeDataTableRokKwartal(_typ) );
        }


        public bool Definiowanie
        {
            get { return _definiowanie; }
        }

        #region ISzablonImportu Members
        /// <summary>
        /// The setter writes both the Nazwa column and the settings, so the serialized XML and the
        /// row carry the same name.
        /// </summary>
        public string Name
        {
            get { return (string)Row[NameFactory.sid_ok_SzablonImportuDanychKontrolnych.Nazwa]; }
            set { Row[NameFactory.sid_ok_SzablonImportuDanychKontrolnych.Nazwa] = _importSettings.Name = value; }
        }

        public string ConnectionScheme
        {
            get { return _importSettings.ConnectionScheme; }
            set { _importSettings.ConnectionScheme = value; }
        }

        public event EventHandler ConnectionStringChanged;

        /// <summary>
        /// The event fires after the value is stored, including when OdswiezConnectionString
        /// rebuilds the string from the parameters.
        /// </summary>
        public string ConnectionString
        {
            get { return _importSettings.ConnectionString; }
            set
            {
                
                _importSettings.ConnectionString = value;
                if (ConnectionStringChanged != null)
                {
                    ConnectionStringChanged(this, EventArgs.Empty);
                }
            }
        }

        public event EventHandler QueryChanged;
        /// <summary>
        /// The event fires after every assignment, even when the text is unchanged.
        /// </summary>
        public string Query
        {
            get { return _importSettings.Query; }
            set
            {
                _importSettings.Query = value;
                if (QueryChanged != null)
                {
                    QueryChanged(this, EventArgs.Empty);
                }
            }
        }

        #endregion


        /// <summary>
        /// Lista kolumn danych kontrolnych z ich odpowiednikami w pliku źródłowym
        /// </summary>
        public DataTable MapingsTable
        {
            get { return _importSettings.MappingTable; }
            set { _importSettings.MappingTable = value; }
        }

        private DataView _filtrDzialyDV;
        /// <summary>
        /// The four filter views are rebuilt by WypelnijFiltry on each date change. Importuj sets
        /// RowFilter Zaznacz=true and Sort Symbol on them, so their tables need Zaznacz and Symbol
        /// columns.
        /// </summary>
        public DataView FiltrDzialy
        {
            get { return _filtrDzialyDV; }
            set { _filtrDzialyDV = value; }
        }

        private DataView _filtrRozdzialyDV;
        public DataView FiltrRozdzialy
        {
            get { return _filtrRozdzialyDV; }
            set { _filtrRozdzialyDV = value; }
        }

        private DataView _filtrParagrafyDV;
        public DataView FiltrParagrafy
        {
            get { return _filtrParagrafyDV; }
            set { _filtrParagrafyDV = value; }
        }

        private DataView _filtrFinansowaniaDV;
        public DataView FiltrFinansowania
        {
            get { return _filtrFinansowaniaDV; }
            set { _filtrFinansowaniaDV = value; }
        }

        /// <summary>
        /// Reads the dictionary through the default helper instance, not the one for
        /// StanSlownikaNaDzien.
        /// </summary>
        public DataView SlownikKolumnDanychKontrolnych
        {
            get { return SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.kolumnyDanychKontrolnych); }
        }


        /// <summary>
        /// Entry 0 of MappingList holds the unit code column and entry 1 holds the value column, so
        /// the list needs at least two entries.
        /// </summary>
        public string KodJednostki
        {
            get { return _importSettings.MappingList[0].From; }
            set { _importSettings.MappingList[0].From = value; }
        }

        public string Wartosc
        {
            get { return _importSettings.MappingList[1].From; }
            set { _importSettings.MappingList[1].From = value; }
        }

        /// <summary>
        /// False for a null or empty parameter array. Callers check this before
        /// ListaNazwParametrow, which reads Parameters.Length and fails on null.
        /// </summary>
        public bool CzySaParametry
        {
            get
            {
                if ((_importSettings.Parameters == null) || (_importSettings.Parameters.Length == 0))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Copies the names in array order, so index i matches the index taken by
        /// PobierzWartoscParametru and UstawWartoscParametru.
        /// </summary>
        public string[] ListaNazwParametrow
        {
            get
            {
                string[] temp = new string[_importSettings.Parameters.Length];
                for (int i = 0; i < temp.Length; i++)
                {
                    temp[i] = _importSettings.Parameters[i].Name;
                }
                return temp;
            }
        }

        /// <summary>
        /// Only stored here. Nothing in this class sets or reads it.
        /// </summary>
        private bool _queryChanged = false;
        public bool QueryHasChanged
        {
            get { return _queryChanged; }
            set { _queryChanged = value; }
        }

        private DataTable _sourceTable;
        public DataTable SourceTable { get { return _sourceTable; } }


        /// <summary>
        /// Creates new views for ImportNaDzien and replaces the old ones, so any Zaznacz marks made
        /// on the previous tables are dropped.
        /// </summary>
        public void WypelnijFiltry()
        {
            _filtrDzialyDV = new DataView(_dbSzablony.PodajDzialy(ImportNaDzien));
            _filtrRozdzialyDV = new DataView(_dbSzablony.PodajRozdzialy(ImportNaDzien));
            _filtrParagrafyDV = new DataView(_dbSzablony.PodajParagrafy(ImportNaDzien));
            _filtrFinansowaniaDV = new DataView(_dbSzablony.PodajFinansowania(ImportNaDzien));
        }

        #region Obsługa parametrów
        /// <summary>
        /// Parameters are addressed by array index. An index outside the array throws.
        /// </summary>
        public string PobierzWartoscParametru(int parametr)
        {
            return _importSettings.Parameters[parametr].Value;
        }

        public string PobierzTypParametru(int parametr)
        {
            return _importSettings.Parameters[parametr].Type;
        }

        /// <summary>
        /// Every value change immediately rebuilds ConnectionString and raises
        /// ConnectionStringChanged.
        /// </summary>
        public void UstawWartoscParametru(int parametr, string value)
        {
            _importSettings.Parameters[parametr].Value = value;
            OdswiezConnectionString();
        }

        /// <summary>
        /// Plain text replacement of each parameter name in the scheme by its value, applied in
        /// array order. For example, a scheme "Data Source=%plik%" with name "%plik%" and value
        /// "dane.xls" gives "Data Source=dane.xls". A value containing a later parameter's name is
        /// replaced again, and a null Parameters array throws in the loop.
        /// </summary>
        public void OdswiezConnectionString()
        {
            string tempConnectionString = ConnectionScheme;
            foreach (Parameter para in _importSettings.Parameters)
            {
                tempConnectionString = tempConnectionString.Replace(para.Name, para.Value);
            }
            this.ConnectionString = tempConnectionString;
        }


        #endregion

        #region Import
        /// <summary>
        /// Sprawdza poprawność połączenia
        /// </summary>
        /// <returns>Czy połączenie się powiedło</returns>
        public bool TestConnection(bool showResult)
        {
            OleDbConnection myConnection = new System.Data.OleDb.OleDbConnection(ConnectionString);

            try
            {
                myConnection.Open();
                if (myConnection.State == ConnectionState.Open) myConnection.Close();
            }
            catch (Exception)
            {
                if (showResult)
                {
                    onDomainDialog("Połączenie nie powiodło się",DomainDialog.MessageType.information);
                }
                return false;
            }

            if (showResult)
            {
                onDomainDialog("Połączenie powiodło się", DomainDialog.MessageType.information);
            }
            return true;
        }


        /// <summary>
        /// Pobiera nazwy kolumn pliku źródłowego
        /// </summary>
        public object[] PobierzNazwyKolumn()
        {
            //funkcja pobiera listę nazw kolumn zwracanych przez zapytanie z receptury źródła danych
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            try
            {
                DataTable dataTable = new DataTable();

                OleDbConnection myConnection = new System.Data.OleDb.OleDbConnection(ConnectionString);
                OleDbCommand myCommand = new OleDbCommand(Query, myConnection);
                OleDbDataAdapter odo = new OleDbDataAdapter(myCommand);

                // FillSchema opens the closed connection itself and closes it again afterwards.
                odo.FillSchema(dataTable, SchemaType.Source);

                foreach (DataColumn col in dataTable.Columns)
                {
                    list.Add(col.ColumnName);
                }

                myConnection.Close();
            }
            catch (OleDbException)
            {
            }
            if (list.Count > 0)
            {
                return list.ToArray();
            }
            else
            {
                return null;
            }

        }


        /// <summary>
        /// Zwraca tabelę na podstawie aktualnej receptury
        /// </summary>
        /// <param name="preveiw">Czy podgląd danych - wtedy wczytuje 500 pierwszych wierszy</param>
        /// <returns>Zwraca wczytaną tablicę lub null w przypadku wystąpienia błędu</returns>
        public DataTable GetSourceDataTable(bool preveiw)
        {
            string tempQuerry = Query;
            // Preview is limited by inserting "top 500" after the first "select" keyword, in any
            // letter case. Later occurrences, including subqueries, are not changed.
            if (preveiw)
            {
                tempQuerry = new Regex(@"\bselect\b", RegexOptions.IgnoreCase).Replace(tempQuerry, "select top 500 ", 1);
            }

            OleDbConnection myConnection = new System.Data.OleDb.OleDbConnection(ConnectionString);
            OleDbCommand myCommand = new OleDbCommand(tempQuerry, myConnection);
            OleDbDataAdapter odo = new OleDbDataAdapter(myCommand);

            try
            {
                DataTable table = new DataTable();
                // Fill opens and closes the connection itself. An OleDbException is reported in an
                // OK dialog and the method returns null. Other exceptions propagate to the caller.
                odo.Fill(table);
                myConnection.Close();
                return table;
            }
            catch (OleDbException oex)
            {
                DomainDialogEventArgs ea = new DomainDialogEventArgs(oex.Message);
                ea.DomainDialog.DialogInput = DomainDialog.PossibleInput.OK;
                onDomainDialog(this, ea); 
            }

            return null;
        }

        /// <summary>
        /// The settings are serialized first, so the base save stores the current XML. The static
        /// DatabaseChanged event fires only on success. An import transaction left open by Importuj
        /// is committed only after a successful save, so imported positions persist together with
        /// the template.
        /// </summary>
        protected override bool ZapiszDoBazy()
        {
            this.Serialize();
            var result= base.ZapiszDoBazy();
            if (result && DatabaseChanged!=null)
            {
                 DatabaseChanged(this, new DomainObjectChangedEventArgs());
            }
            if (result && _openedTrans)
            {
                _dbSzablony.CommitTransaction();
                _openedTrans = false;
            }
            return result;
            
        }

        /// <summary>
        /// A pending import transaction is rolled back before closing. Errors from the rollback are
        /// ignored so that base.Close still runs.
        /// </summary>
        public override void Close()
        {
            if (_openedTrans)
            {
                try
                {
                    _dbSzablony.RollbackTransaction();
                    _openedTrans = false;
                }
                catch
                { }
            }
            base.Close();
        }


        
        /// <summary>
        /// The event is static, so handlers receive saves from every template instance and stay
        /// referenced until they are removed.
        /// </summary>
        public static event DomainObjectChangedEventHandler DatabaseChanged;
        

        /// <summary>
        /// Writes the whole settings object, including MappingTable and Parameters, as XML into the
        /// Szablon column. Nothing is saved until the base save runs.
        /// </summary>
        private void Serialize()
        {
            StringBuilder sb = new StringBuilder();
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(ImportSettings));

            StringWriter destination = new StringWriter(sb);//create the object of overloaded StringWriter class

            xmlSerializer.Serialize(destination, _importSettings);

            Row[NameFactory.sid_ok_SzablonImportuDanychKontrolnych.Szablon] = sb.ToString();
        }

        private string KolumnaWZrodle(KolumnyDanychKontrolnych kodKolumny)
        {
            return KolumnaWZrodle(kodKolumny.ToString());
                
        }
        /// <summary>
        /// Looks up the dictionary item whose code equals the given name, then the mapping row with
        /// that item's ID in slo_ID, and returns its NazwaKolumny. For example, if KodGUS is mapped
        /// to "TERYT" it returns "TERYT"; an unmapped code returns an empty string. A new sorted
        /// view is built on every call, and Importuj calls this many times for each source row.
        /// </summary>
        private string KolumnaWZrodle(string kodKolumny)
        {
            DataView dv = new DataView(MapingsTable);
            dv.Sort = "slo_ID";
            int row = dv.Find(SlownikHelper.Instance.PodajPozycjeSlownika(SlownikHelper.Kod.kolumnyDanychKontrolnych, kodKolumny.ToString()).ID);
            if (row == -1)
            {
                return string.Empty;
            }
            return dv[row]["NazwaKolumny"].ToString();
        }
        /// <summary>
        /// Runs the whole import. It validates the group, reads and optionally groups the source,
        /// checks the mapping, optionally deletes existing rows, then inserts one position per
        /// matched row inside a transaction that it leaves open. Once the loop has started it
        /// returns true, also when an exception was caught inside it. The early checks return
        /// false.
        /// </summary>
        public bool Importuj(bool zapisujImportowaneDane, bool usunIstniejace,bool grupujImportowaneDane)
        {
            // The error table is recreated for each import, so Bledy holds only the current run's
            // messages.
            inicjujBledy();
            // po counts inserted positions and el counts rows whose unit was not found. Rows
            // dropped by a filter count in neither.
            int po = 0;
            int el = 0;
            string message = string.Empty;

            if (DanaKontrolnaID == null)
            {
                onDomainDialog("Nie wybrano grupy danych kontrolnych.\n Import zostanie przerwany.", DomainDialog.MessageType.error);
                return false;
            }

            DanaKontrolna daKon = new DanaKontrolna(new Guid(DanaKontrolnaID.ToString()));

            // A group whose status is the dictionary item "zatwierdzony" cannot be imported into.
            if ((Guid)daKon.Status == SlownikHelper.Instance.PodajGuidPozycjiSlownika(SlownikHelper.Kod.statusyDanychKontrolnych, "zatwierdzony"))
            {
                onDomainDialog("Wybrana grupa danych kontrolnych jest zatwierdzona.\n Import zostanie przerwany.", DomainDialog.MessageType.error);
                return false;
            }

            _importedData = GetSourceDataTable(false);

            if (_importedData == null)
            {
                onDomainDialog("Nie udało się zaimportować danych.\nWystąpił nieoczekiwany błąd.\nSprawdź parametry importu.", DomainDialog.MessageType.error);
                return false;
            }
            // Grouping reads fixed source columns (Nazwa, Dzial, Rozdzial, Paragraf, 4P, WK, PK,
            // GK, GT, Plan, Wykonanie) regardless of the mapping, so the query must return those
            // names.
            if (grupujImportowaneDane)
            {
                _importedData = DajDwiePodsumowaneKolumny(_importedData);
            }





            // A 1-based source row number, written into each error record by dodajBlad.
            _pozycja = 0;
            
            
            // The preview table is recreated only when requested. Otherwise ZaimportowaneDane
            // keeps whatever an earlier import left in it.
            if (zapisujImportowaneDane)
            {
                _zaimportowaneDane = new DataTable();
                _zaimportowaneDane.Columns.Add("Jednostka");
                _zaimportowaneDane.Columns.Add("Kod GUS");
                _zaimportowaneDane.Columns.Add("Dział");
                _zaimportowaneDane.Columns.Add("Rozdział");
                _zaimportowaneDane.Columns.Add("Paragraf");
                _zaimportowaneDane.Columns.Add("4P");
                _zaimportowaneDane.Columns.Add("Plan", typeof(double));
                _zaimportowaneDane.Columns.Add("Dochody wykonane", typeof(double));
                _zaimportowaneDane.Columns.Add("Należności", typeof(double));
                _zaimportowaneDane.Columns.Add("Potrącenia", typeof(double));
                _zaimportowaneDane.Columns.Add("Dochody przekazane", typeof(double));
                _zaimportowaneDane.Columns.Add("Należności pozostałe", typeof(double));
                _zaimportowaneDane.Columns.Add("Zaległości netto", typeof(double));
                _zaimportowaneDane.Columns.Add("Nadpłaty", typeof(double));
                _zaimportowaneDane.Columns.Add("Dysponent");
                _zaimportowaneDane.Columns.Add("Urząd skarbowy");
            }


            // Only ticked symbols stay visible, and sorting by Symbol lets Find test a padded code
            // against them.
            FiltrDzialy.RowFilter = "Zaznacz=true";
            FiltrDzialy.Sort = "Symbol";

            FiltrRozdzialy.RowFilter = "Zaznacz=true";
            FiltrRozdzialy.Sort = "Symbol";

            FiltrParagrafy.RowFilter = "Zaznacz=true";
            FiltrParagrafy.Sort = "Symbol";

            FiltrFinansowania.RowFilter = "Zaznacz=true";
            FiltrFinansowania.Sort = "Symbol";


            // Units valid on the import date are sorted by KodGUS so Find can match the code built
            // for each row.
            var jednostkaDV = JednostkaCache.Instance.PodajViewJednostek(_importNaDzien);
            jednostkaDV.Sort = DBWrapper.NameFactory.ad_Jednostka.KodGUS;

            // The positions of these parameters matter: the loop below fills them by index 0 to
            // 16, so adding or reordering entries shifts every spc[n].
            SimpleParameterCollection spc = new SimpleParameterCollection();
            spc.Add("dkp_dk_ID", (Guid)_danaKontrolnaID);
            spc.Add("dkp_jst_ID", DBNull.Value);
            spc.Add("dkp_jst_ConstID", DBNull.Value);
            spc.Add("@dkp_Dzial", DBNull.Value);
            spc.Add("@dkp_Rozdzial", DBNull.Value);
            spc.Add("@dkp_Paragraf", DBNull.Value);
            spc.Add("@dkp_FinPar", DBNull.Value);
            spc.Add("@dkp_Plan", DBNull.Value);
            spc.Add("@dkp_Wykonanie", DBNull.Value);
            spc.Add("@dkp_Naleznosci", DBNull.Value);
            spc.Add("@dkp_Potracenia", DBNull.Value);
            spc.Add("@dkp_DochodyPrzekazane", DBNull.Value);
            spc.Add("@dkp_NaleznosciPozostale", DBNull.Value);
            spc.Add("@dkp_ZaleglosciNetto", DBNull.Value);
            spc.Add("@dkp_Nadplaty", DBNull.Value);
            spc.Add("@SymbolDysponenta", DBNull.Value);
            spc.Add("@dkp_UrzadSkarbowy", DBNull.Value);

            // Every mapped column is checked before anything is deleted or a transaction is
            // opened, so a missing column leaves the group untouched.
            foreach (KolumnyDanychKontrolnych en in Enum.GetValues(typeof(KolumnyDanychKontrolnych)))
            {
                string tempInput = KolumnaWZrodle(en.ToString());

                if (tempInput != string.Empty)
                {
                    // sprawdzenie istnienia danej kolumny w zródle
                    if (!_importedData.Columns.Contains(tempInput))
                    {
                        onDomainDialog("W źródle danych nie znaleziono kolumny: '" + tempInput + "'.", DomainDialog.MessageType.error);
                        WyczyscFiltry();
                        return false;
                    }
                }
            }

            // Existing rows of the group are deleted outside the import transaction, only after
            // the source has been read and every mapped column has been found.
            if (usunIstniejace)
            {
                new DBPozycjaKontrolna().UsunDanaKontrolna(daKon.ID);
            }

            try
            {
                onProgressStart("Import ...", _importedData.Rows.Count);

                // The transaction stays open after this method returns. ZapiszDoBazy commits it
                // after a successful save and Close rolls it back.
                _dbSzablony.BeginTransaction();
                _openedTrans = true;
                foreach (DataRow row in _importedData.Rows)
                {
                    _pozycja++;
                    // Any integer modulo 1 is 0, so progress is reported for every row.
                    if (_pozycja % 1 == 0)
                    {
                        onProgressChanged(_pozycja, "Pozostało:" + (_importedData.Rows.Count - _pozycja).ToString());
                    }

                    string kodGUS = string.Empty;
                    string gkStr = string.Empty;
                    int gk = 0;
                    // With a KodGUS mapping the code is taken as is. Otherwise it is composed from
                    // WK, PK and GK, the last two left-padded to two digits, plus GT. For example,
                    // WK "02", PK "1", GK "3", GT "2" give "0201032".
                    if (KolumnaWZrodle(KolumnyDanychKontrolnych.KodGUS) != string.Empty)
                    {
                        kodGUS = row[KolumnaWZrodle(KolumnyDanychKontrolnych.KodGUS)].ToString();
                    }
                    else //jeżeli kolumna nie istnieje składamy kod jde ze składowych
                    {
                        kodGUS = row[KolumnaWZrodle(KolumnyDanychKontrolnych.WK)].ToString()
                             + row[KolumnaWZrodle(KolumnyDanychKontrolnych.PK)].ToString().PadLeft(2, '0')
                             + row[KolumnaWZrodle(KolumnyDanychKontrolnych.GK)].ToString().PadLeft(2, '0')
                             + row[KolumnaWZrodle(KolumnyDanychKontrolnych.GT)].ToString();
                    }

                    

                    // Takes characters 2 and 3, which in a composed code are the PK part. For
                    // example, "0261032" gives "61". Codes shorter than four characters give an
                    // empty string, and the fallback below is then skipped.
                    gkStr = kodGUS.Length >= 4 ? kodGUS.Substring(2, 2) : string.Empty;

                    int rowIndex = jednostkaDV.Find(kodGUS);
                    // When the exact code is unknown and that part is 60 or more, the code is cut
                    // to its first four characters plus "000" and searched again. For example,
                    // "0261032" becomes "0261000".
                    if (rowIndex == -1 && int.TryParse(gkStr, out gk) && gk >= 60)
                    {
                        kodGUS = kodGUS.Substring(0, 2) + gkStr + "000";
                        rowIndex = jednostkaDV.Find(kodGUS);
                    }

                    if (rowIndex != -1)
                    {
                        DataRowView jednostka = jednostkaDV[rowIndex];
                        // Index 1 receives the unit's ID and index 2 its constant ID.
                        spc[1].Value = jednostka[DBWrapper.NameFactory.ad_Jednostka.ID];
                        spc[2].Value = jednostka[DBWrapper.NameFactory.ad_Jednostka.ConstID];


                        if (KolumnaWZrodle(KolumnyDanychKontrolnych.Dzial) != string.Empty)
                        {
                            
                            // The section is padded to three digits, so "10" becomes "010", and
                            // the row is skipped without counting when that symbol is not ticked.
                            // The chapter below is padded to five digits, so "1010" becomes
                            // "01010".
                            spc[3].Value = row[KolumnaWZrodle(KolumnyDanychKontrolnych.Dzial)].ToString().PadLeft(3, '0');
                            if (FiltrDzialy.Find(spc[3].Value.ToString())==-1)
                            {
                                continue;
                            }
                        }

                        if (KolumnaWZrodle(KolumnyDanychKontrolnych.Rozdzial) != string.Empty)
                        {
                            spc[4].Value = row[KolumnaWZrodle(KolumnyDanychKontrolnych.Rozdzial)].ToString().PadLeft(5, '0');
                            if (FiltrRozdzialy.Find(spc[4].Value.ToString()) == -1)
                            {
                                continue;
                            }
                        }

                        if (KolumnaWZrodle(KolumnyDanychKontrolnych.Paragraf) != string.Empty)
                        {
                            // The paragraph is padded to three digits. The funding code that
                            // follows is compared unpadded.
                            spc[5].Value = row[KolumnaWZrodle(KolumnyDanychKontrolnych.Paragraf)].ToString().PadLeft(3, '0');
                            if (FiltrParagrafy.Find(spc[5].Value.ToString()) == -1)
                            {
                                continue;
                            }
                        }
  
                        if (KolumnaWZrodle(KolumnyDanychKontrolnych.FinPar)  != string.Empty)
                        {
                            spc[6].Value = row[KolumnaWZrodle(KolumnyDanychKontrolnych.FinPar)].ToString();
                            if (FiltrFinansowania.Find(spc[6].Value.ToString()) == -1)
                            {
                                continue;
                            }
                        }

                        if (KolumnaWZrodle(KolumnyDanychKontrolnych.Plan) != string.Empty)
                        {
                            
                            // Amounts are passed as read from the source, without conversion to a
                            // number.
                            spc[7].Value = row[KolumnaWZrodle(KolumnyDanychKontrolnych.Plan)];
                        }

                        if (KolumnaWZrodle(KolumnyDanychKontrolnych.Wykonanie) != string.Empty)
                        {
                            spc[8].Value = row[KolumnaWZrodle(KolumnyDanychKontrolnych.Wykonanie)];
                        }

                        if (KolumnaWZrodle(KolumnyDanychKontrolnych.Należności) != string.Empty)
                        {
                            spc[9].Value = row[KolumnaWZrodle(KolumnyDanychKontrolnych.Należności)];
                        }

                        if (KolumnaWZrodle(KolumnyDanychKontrolnych.Potracenia) != string.Empty)
                        {
                            spc[10].Value = row[KolumnaWZrodle(KolumnyDanychKontrolnych.Potracenia)];
                        }

                        if (KolumnaWZrodle(KolumnyDanychKontrolnych.DochodyPrzekazane) != string.Empty)
                        {
                            spc[11].Value = row[KolumnaWZrodle(KolumnyDanychKontrolnych.DochodyPrzekazane)];
                        }

                        if (KolumnaWZrodle(KolumnyDanychKontrolnych.NaleznosciPozostale) != string.Empty)
                        {
                            spc[12].Value = row[KolumnaWZrodle(KolumnyDanychKontrolnych.NaleznosciPozostale)];
                        }

                        if (KolumnaWZrodle(KolumnyDanychKontrolnych.ZaleglosciNetto) != string.Empty)
                        {
                            spc[13].Value = row[KolumnaWZrodle(KolumnyDanychKontrolnych.ZaleglosciNetto)];
                        }

                        if (KolumnaWZrodle(KolumnyDanychKontrolnych.Nadpłaty) != string.Empty)
                        {
                            spc[14].Value = row[KolumnaWZrodle(KolumnyDanychKontrolnych.Nadpłaty)];
                        }

                        if (KolumnaWZrodle(KolumnyDanychKontrolnych.Dysponent) != string.Empty)
                        {
                            //Sprawdzenie czy pasuje kod jednostki do dysponenta w celu odfiltrownia pozycji nie będących częścią dotacji
                            if (DysponenciDataTable.AsEnumerable().Where(dysponent => dysponent.Field<string>(DBWrapper.NameFactory.ad_Jednostka.CzescBudzetowa) == row[KolumnaWZrodle(KolumnyDanychKontrolnych.Dysponent)].ToString()).Count() > 0)
                            {
                                spc[15].Value = row[KolumnaWZrodle(KolumnyDanychKontrolnych.Dysponent)];
                            }
                            else
                            {
                                spc[15].Value = string.Empty;
                                dodajBlad("Brak lub niepoprawny kod dysponenta: '" + row[KolumnaWZrodle(KolumnyDanychKontrolnych.Dysponent)]?.ToString() + "'");
                            }
                        }
                        if (KolumnaWZrodle(KolumnyDanychKontrolnych.UrzadSkarbowy) != string.Empty)
                        {
                            spc[16].Value = row[KolumnaWZrodle(KolumnyDanychKontrolnych.UrzadSkarbowy)];
                        }



                        // A selected dysponent overrides whatever the source row supplied, for
                        // every inserted row.
                        if (DysponentDotacjiID != null)
                        {
                            spc[15].Value = DysponentDotacji;
                        }


                        if (zapisujImportowaneDane)
                        {
                            // A DBNull parameter value becomes an empty string through ToString,
                            // so unmapped text columns show as blank in the preview.
                            _zaimportowaneDane.Rows.Add(new object[] { jednostka[DBWrapper.NameFactory.ad_Jednostka.Nazwa], jednostka[DBWrapper.NameFactory.ad_Jednostka.KodGUS], spc[3].Value.ToString(), spc[4].Value.ToString(), spc[5].Value.ToString(), spc[6].Value.ToString(),
                            spc[7].Value, spc[8].Value, spc[9].Value, spc[10].Value, spc[11].Value, spc[12].Value, spc[13].Value, spc[14].Value, spc[15].Value.ToString(), spc[16].Value.ToString()});    
                        
                        }

                        // Each position is inserted inside the open transaction with the parameter
                        // values as they stand at this point.
                        _dbSzablony.WprowadzPozycje(spc);
                        po++;
                    }
                    else
                    {
                        // The code in the message is the one last searched, which after the
                        // fallback is the shortened form.
                        dodajBlad("Brak lub niepoprawny kod jednostki: '" + kodGUS + "'");
                        el++;
                    }
                }
            }
            catch (Exception e)
            {
                // The exception stops the loop and its text is shown. Positions inserted before it
                // remain in the open transaction, and the method still reaches the summary and
                // returns true.
                message = e.ToString();
                if (e.InnerException != null)
                {
                    message += e.InnerException.ToString();
                }
                onDomainDialog(message, DomainDialog.MessageType.error);
            }
            finally
            {
                onProgressStop();
            }

            // The Zaznacz=true filters set before the loop are cleared here, so the filter grids
            // show every row again. The early return for a missing column clears them as well.
            WyczyscFiltry();

            message = "Ilość wczytanych pozycji: " + po.ToString() + "\n(błedów: " + el.ToString() + ")";

            onDomainDialog(message, DomainDialog.MessageType.information);
            return true;
        }

        /// <summary>
        /// Clears only RowFilter. The Symbol sort stays in place and the Zaznacz ticks are not
        /// changed.
        /// </summary>
        private void WyczyscFiltry()
        {
            FiltrDzialy.RowFilter = string.Empty;
            FiltrRozdzialy.RowFilter = string.Empty;
            FiltrParagrafy.RowFilter = string.Empty;
            FiltrFinansowania.RowFilter = string.Empty;
        }

        /// <summary>
        /// For DBNull it returns 0 when BrakJakoZero is set, and otherwise logs an error and
        /// returns null. For a present value with _czyNumeryczna set it returns the double, and if
        /// conversion fails it logs an error and returns the original value.
        /// </summary>
        private object sprawdzWartosc(object wartosc)
        {
            if (wartosc == DBNull.Value)
            {
                if (_brakJakoZero)
                {
                    return 0;
                }
                else
                {
                    dodajBlad("Nie zdefiniowano wartości.");
                    return null;
                }
            }
            else
                if (_czyNumeryczna)
                {
                    try
                    {
                        return Convert.ToDouble(wartosc);
                    }

                    catch
                    {
                        dodajBlad("Niepoprawny format wartości dla numerycznej: " + wartosc.ToString());
                    }
                }

            return wartosc;
        }


        /// <summary>
        /// Recreates the error table with a row number column and a description column, discarding
        /// earlier errors.
        /// </summary>
        private void inicjujBledy()
        {
            _bledy = new DataTable();
            this.Bledy.Columns.Add("Pozycja");
            this.Bledy.Columns.Add("Opis");
        }

        /// <summary>
        /// Records the message under the current _pozycja, which is 0 before the loop and the
        /// 1-based source row during it.
        /// </summary>
        private void dodajBlad(string messsage)
        {
            Bledy.Rows.Add(new object[] { _pozycja, messsage });
        }

        public bool BrakJakoZero
        {
            get { return _brakJakoZero; }
            set { _brakJakoZero = value; }
        }

        private DataTable _bledy;
        public DataTable Bledy { get { return _bledy; } }

        /// <summary>
        /// Setting the date drives the dictionary date, reloads dysponenci and rebuilds the filter
        /// views, so any filter ticks are lost. A selected dysponent missing on the new date is
        /// cleared.
        /// </summary>
        public DateTime ImportNaDzien
        {
            get { return _importNaDzien; }
            set { 
                _importNaDzien = value; 
                StanSlownikaNaDzien = _importNaDzien;
                DysponenciDataTable = SubSystemFactory.Concrete.MakeDataTableDysponenciDotacji(StanSlownikaNaDzien);
                if (DysponentDotacjiID != null)
                {
                    if (_dysponenciDataView.Find(_dysponentDotacjiID) == -1)
                    {
                        DysponentDotacjiID = null;
                    }
                }
                
                WypelnijFiltry();
            }
        }

        private DataTable _zaimportowaneDane;
        public DataTable ZaimportowaneDane
        {
            get { return _zaimportowaneDane; }
        }


        private int _pozycja;
        private bool _openedTrans = false;
            
        #endregion

        /// <summary>
        /// The stored type is parsed from its string form. A DBNull value yields Guid.Empty.
        /// </summary>
        public Guid TypDanejKontrolnej
        {
            get 
            {
                if (Row[NameFactory.sid_ok_SzablonImportuDanychKontrolnych.TypDanejKontrolnej_slo_ID] == System.DBNull.Value)
                {
                    return Guid.Empty;
                }
                else
                {
                    return Guid.Parse(Row[NameFactory.sid_ok_SzablonImportuDanychKontrolnych.TypDanejKontrolnej_slo_ID].ToString());
                }
            }
        }

        /// <summary>
        /// Changes only rows visible in the view. BeginEdit keeps each change as a proposed value,
        /// so a view filtered on Zaznacz does not drop rows while it is being enumerated.
        /// AcceptChanges then ends the edits and commits the whole table.
        /// </summary>
        public void OdznaczWszystkie(DataView dv)
        {
            foreach (DataRowView row in dv)
            {
                row.Row.BeginEdit();
                row.Row["Zaznacz"] = false;
            }
            dv.Table.AcceptChanges();
        }

        /// <summary>
        /// Same as OdznaczWszystkie but sets Zaznacz to true on every row visible in the view.
        /// </summary>
        public void ZaznaczWszystkie(DataView dv)
        {
            foreach (DataRowView row in dv)
            {
                row.Row.BeginEdit();
                row.Row["Zaznacz"] = true;
            }
            dv.Table.AcceptChanges();
        }

        /// <summary>
        /// Pending changes are committed first. Each ID is then looked up with Rows.Find, which
        /// needs a primary key on the table. IDs not found are skipped, and the new ticks are left
        /// uncommitted.
        /// </summary>
        public void ZaznaczWiersze(DataView dv, Guid[] wiersze)
        {
            dv.Table.AcceptChanges();
            foreach (Guid id in wiersze)
            {
                var jednostka = dv.Table.Rows.Find(id);
                if (jednostka != null)
                {
                    jednostka["Zaznacz"] = true;
                }
            }
        }
        /// <summary>
        /// Collapses the source into one row per key of section, chapter, paragraph, funding, WK,
        /// PK, GK and GT, summing Plan and Wykonanie where a key occurs more than once. Rows where
        /// PK is above 60 and GK is "01" are folded into a key with GK "00" and GT "0". It reads
        /// the _importedData field rather than its argument.
        /// </summary>
        private DataTable DajDwiePodsumowaneKolumny(DataTable importedData)
        {
            string nazwa = "";
            string dzial = "";
            string rozdzial = "";
            string paragraf = "";
            string fp = "";
            string wk = "";
            string pk = "";
            string gk = "";
            string gt = "";
            string plan = "";
            string wykonanie = "";
            double planDouble = 0;
            double wykonanieDouble = 0;
            double planDoubleSum = 0;
            double wykonanieDoubleSum = 0;
            //kopiowanie zeby nie zepsuc oryginalnego zbioru importedData


            DataView importedDataView = new DataView(_importedData);
            // Three views are used: one over the full key, one over the key without GT (for
            // gathering GK "01" rows), and one over an empty copy that receives the grouped rows.
            importedDataView.Sort = "Dzial, Rozdzial, Paragraf, 4P, WK, PK, GK, GT";
            DataView importedDataBezGTView = new DataView(_importedData);
            importedDataBezGTView.Sort = "Dzial, Rozdzial, Paragraf, 4P, WK, PK, GK";
            // Clone copies only the schema, so AddNew on this view adds rows to a separate table
            // and the source is not changed.
            var dataTableTmpDataView = new DataView(_importedData.Clone());
            dataTableTmpDataView.Sort = "Dzial, Rozdzial, Paragraf, 4P, WK, PK, GK, GT";
           
            foreach (DataRowView dataRow in importedDataView)
            {
                nazwa = dataRow["Nazwa"].ToString();
                dzial = dataRow["Dzial"].ToString();
                rozdzial = dataRow["Rozdzial"].ToString();
                paragraf = dataRow["Paragraf"].ToString();
                fp = dataRow["4P"].ToString();
                wk = dataRow["WK"].ToString();
                pk = dataRow["PK"].ToString();
                gk = dataRow["GK"].ToString();
                gt = dataRow["GT"].ToString();


                //poprawienie dodatku
                int pkInt;
                // When PK is above 60 and GK is "01", GK and GT are reset to "00" and "0". This
                // happens only for the key of the grouped row. The second pass adds the source
                // rows with GK "01" back when summing such groups.
                if (Int32.TryParse(pk, out pkInt) && gk == "01" && pkInt > 60)
                {
                    gk = "00";
                    gt = "0";
                }
                plan = dataRow["Plan"].ToString();
                wykonanie = dataRow["Wykonanie"].ToString();
                // Rows with every key field empty are left out of the result.
                if ((dzial != "")
                    || (rozdzial != "")
                    || (paragraf != "")
                    || (fp != "")
                    || (wk != "")
                    || (pk != "")
                    || (gk != "")
                    || (gt != ""))
                {
                    // The first source row seen for a key supplies Nazwa and the initial Plan and
                    // Wykonanie. Later rows with the same key add nothing here and are summed in
                    // the second pass.
                    var rowsFound = dataTableTmpDataView.FindRows(new[]{dzial, rozdzial, paragraf, fp, wk, pk, gk, gt});
                    if (rowsFound.Length == 0)
                    {
                        var newRow = dataTableTmpDataView.AddNew();
                        newRow["Nazwa"] = nazwa;
                        newRow["Dzial"] = dzial;
                        newRow["Rozdzial"] = rozdzial;
                        newRow["Paragraf"] = paragraf;
                        newRow["4P"] = fp;
                        newRow["WK"] = wk;
                        newRow["PK"] = pk;
                        newRow["GK"] = gk;
                        newRow["GT"] = gt;
                        newRow["Plan"] = plan;
                        newRow["Wykonanie"] = wykonanie;
                        // EndEdit commits the new row, so FindRows sees it for the next source row
                        // with the same key.
                        newRow.EndEdit();
                        
                    }
                }
            }


            foreach (DataRowView dataRow in dataTableTmpDataView)
            {
                //J.W. co do nazw pol
                nazwa = dataRow["Nazwa"].ToString();
                dzial = dataRow["Dzial"].ToString();
                rozdzial = dataRow["Rozdzial"].ToString();
                paragraf = dataRow["Paragraf"].ToString();
                fp = dataRow["4P"].ToString();
                wk = dataRow["WK"].ToString();
                pk = dataRow["PK"].ToString();
                gk = dataRow["GK"].ToString();
                gt = dataRow["GT"].ToString();
                // Finds all source rows with exactly this key. For a folded key with PK above 60,
                // GK "00" and GT "0", the source rows with GK "01" and any GT are added as well.
                var rowsFound = importedDataView.FindRows(new[] { dzial, rozdzial, paragraf, fp, wk, pk, gk, gt});
                int pkInt;
                if (Int32.TryParse(pk, out pkInt) && gk == "00" && gt == "0" && pkInt > 60)
                {
                    rowsFound = rowsFound.Concat(importedDataBezGTView.FindRows(new[] { dzial, rozdzial, paragraf, fp, wk, pk, "01" })).ToArray();
                }
                if (rowsFound.Length > 1)
                {
                    planDoubleSum = 0;
                    wykonanieDoubleSum = 0;
                    foreach (DataRowView rowToSum in rowsFound)
                    {
                        plan = rowToSum["Plan"].ToString();
                        wykonanie = rowToSum["Wykonanie"].ToString();

                        planDouble = Convert.ToDouble(plan);
                        wykonanieDouble = Convert.ToDouble(wykonanie);

                        planDoubleSum += planDouble;
                        wykonanieDoubleSum += wykonanieDouble;
                    }

                    dataRow["Plan"] = planDoubleSum;
                    dataRow["Wykonanie"] = wykonanieDoubleSum;
                }
            }
                
            // Returns a new table holding the grouped rows in key order.
            return dataTableTmpDataView.ToTable();
            
        }
    }
}
