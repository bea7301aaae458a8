/*
 * Keeps a stored import template whose ImportSettings are deserialized from the XML in the row's
 * Szablon column, or from the pattern's XML fetched through DBSzablonyImportu when that column is
 * empty. ZapiszDoBazy serializes the settings back into the column before saving. The OLE DB
 * connection string is built from ConnectionScheme by replacing each parameter name with its
 * value, so setting a parameter rebuilds it and raises ConnectionStringChanged. Importuj runs
 * Query over that connection into ZaimportowaneDane. The static ImportujDane runs the whole path
 * for the single template matching a report type and code, passing the file path as parameter 0.
 */
using Model.Administracja;
using Model.Common;
using Velletec.Library.DbWrapper;
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Model.Sprawozdania;
using DBWrapper.Sprawozdania;
namespace Model.Sprawozdania
{
    public class SzablonImportu : Element, ISzablonImportuForQueryBulider
    {
        /// <summary>
        /// Filled by inicjalizuj in the constructor; most properties read or write through it, and
        /// Serialize writes it back to the row.
        /// </summary>
        private ImportSettings _importSettings;
        public ImportSettings ImportSettings
        {
            get { return _importSettings; }
            set { _importSettings = value; }
        }

        private DBSzablonyImportu _dbSzablony;
        private bool _definiowanie;
        private DataTable _importedData;
        private DateTime _importNaDzien;
        private bool _queryChanged;
        private DataTable _sourceTable;
        private bool _openedTrans = false;
        private int _pozycja;
        public DataTable _zaimportowaneDane;
        
        private DataTable _bledy;

        public SzablonImportu(Guid id, Guid wzorzecID, Guid typSprawozdania, bool definiowanie)
            : base(id, new DBSzablonyImportu())
        {
            // Set before inicjalizuj runs, because it reads the pattern ID from the row when the
            // Szablon column is empty.
            Row[DBWrapper.NameFactory.sb_SzablonImportu.Wzorzec_ssi_ID] = wzorzecID;
            Row[DBWrapper.NameFactory.sb_SzablonImportu.TypSprawozdania_slo_ID] = typSprawozdania;
            _definiowanie = definiowanie;
            // The same wrapper instance passed to the base constructor, cast to reach the
            // template-specific queries.
            _dbSzablony = (DBSzablonyImportu)dbWrapper;
            ImportNaDzien = DateTime.Now.Date;
            inicjalizuj();
        }

        /// <summary>
        /// Na podstawie szablonu w xml inicjalizuje obiekt w pamięci
        /// </summary>
        private void inicjalizuj()
        {
            string xml = null;
            // An empty column (DBNull or null) means no XML of its own yet, so the pattern's XML
            // is fetched and also stored in the row; a later save then keeps it.
            if (Row[DBWrapper.NameFactory.sb_SzablonImportu.Szablon] == DBNull.Value ||
                Row[DBWrapper.NameFactory.sb_SzablonImportu.Szablon] == null)
            {
                Row[DBWrapper.NameFactory.sb_SzablonImportu.Szablon] = xml = _dbSzablony.PobierzSzablonWzorca((Guid)Row[DBWrapper.NameFactory.sb_SzablonImportu.Wzorzec_ssi_ID]);
            }
            else
            {
                xml = (string)Row[DBWrapper.NameFactory.sb_SzablonImportu.Szablon];
            }
            // Malformed XML makes Deserialize throw InvalidOperationException; a null string makes
            // StringReader throw ArgumentNullException.
            XmlSerializer deserializer = new XmlSerializer(typeof(ImportSettings));
            StringReader sr = new StringReader(xml);
            ImportSettings = (ImportSettings)deserializer.Deserialize(sr);
            if (this.CzyNowy)
            {
                Row[DBWrapper.NameFactory.sb_SzablonImportu.Kod] = string.Empty;
                Row[DBWrapper.NameFactory.sb_SzablonImportu.TypSprawozdania_slo_ID] = Row[DBWrapper.NameFactory.sb_SzablonImportu.TypSprawozdania_slo_ID];
            }
            // An existing template takes its name from the XML settings, overwriting whatever the
            // Nazwa column held; a new one starts with an empty name.
            Row[DBWrapper.NameFactory.sb_SzablonImportu.Nazwa] = CzyNowy ? "" : _importSettings.Name;
        }

        /// <summary>
        /// Importuje dane ze wskazanego pliku wg wskazanego szablonu.
        /// </summary>
        public static DataTable ImportujDane(Guid typSprawozdania, string kodSzablonu, string path)
        {
            DBSzablonyImportu dbImportu = new DBSzablonyImportu();

            //odczytuje id i wzorzecID
            DataTable tablicaszablonow = dbImportu.PodajSzablon(typSprawozdania, kodSzablonu);
            // Both no match and more than one match return null, so a caller cannot tell them
            // apart; a failed import below also yields null.
            if (tablicaszablonow.Rows.Count == 0)
            {
                return null;
            }
            else if (tablicaszablonow.Rows.Count > 1)
            {
                return null;
            }
            Guid szablonImportuID = (Guid)tablicaszablonow.Rows[0][DBWrapper.NameFactory.sb_SzablonImportu.ID];
            Guid wzorzecID = (Guid)tablicaszablonow.Rows[0][DBWrapper.NameFactory.sb_SzablonImportu.Wzorzec_ssi_ID];

            SzablonImportu szablonImportu = new SzablonImportu(szablonImportuID, wzorzecID, typSprawozdania, false);


            // The file path always goes into the first parameter, which must exist; setting it
            // rebuilds ConnectionString before Importuj reads it.
            szablonImportu.UstawWartoscParametru(0, path);

            // The bool result is ignored; on failure a dialog is shown and ZaimportowaneDane stays
            // null, so null is returned.
            szablonImportu.Importuj();

            return szablonImportu.ZaimportowaneDane;
        }
        public bool Definiowanie
        {
            get { return _definiowanie; }
        }
        public string Code
        {
            get { return (string)Row[DBWrapper.NameFactory.sb_SzablonImportu.Kod]; }
            set { Row[DBWrapper.NameFactory.sb_SzablonImportu.Kod] = value; }
        }
        public string Name
        {
            get { return (string)Row[DBWrapper.NameFactory.sb_SzablonImportu.Nazwa]; }
            // The chained assignment writes the same value into the settings and the Nazwa column,
            // keeping both in step for Serialize.
            set { Row[DBWrapper.NameFactory.sb_SzablonImportu.Nazwa] = _importSettings.Name = value; }
        }
        public string ConnectionScheme
        {
            get { return _importSettings.ConnectionScheme; }
            set { _importSettings.ConnectionScheme = value; }
        }

        public event EventHandler ConnectionStringChanged;
        public string ConnectionString
        {
            get { return _importSettings.ConnectionString; }
            set
            {
                _importSettings.ConnectionString = value;
                // Raised after the new value is stored, even when it equals the old one.
                if (ConnectionStringChanged != null) ConnectionStringChanged(this, new EventArgs());
            }
        }

        public event EventHandler QueryChanged;
        public string Query
        {
            get { return _importSettings.Query; }
            set
            {
                _importSettings.Query = value;
                if (QueryChanged != null) QueryChanged(this, new EventArgs());
            }
        }
        public DataTable MapingsTable
        {
            get { return _importSettings.MappingTable; }
            set { _importSettings.MappingTable = value; }
        }
        /// <summary>
        /// KodJednostki and Wartosc map to the first and second MappingList entries, so the list
        /// needs at least two.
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
        public bool CzySaParametry
        {
            get
            {
                // A null or empty parameter array both count as no parameters.
                if (_importSettings.Parameters != null  && _importSettings.Parameters.Length != 0)
                    return true;
                return false;
            }
        }
        public string[] ListaNazwParametrow
        {
            get
            {
                // Throws NullReferenceException when Parameters is null; CzySaParametry guards
                // against that.
                string[] tmp = new string[_importSettings.Parameters.Length];
                for (int i = 0; i < tmp.Length; i++)
                {
                    tmp[i] = _importSettings.Parameters[i].Name;
                }
                return tmp;
            }
        }
        public bool QueryHasChanged
        {
            get { return _queryChanged; }
            set { _queryChanged = value; }
        }
        /// <summary>
        /// Tabela w której znajdują się pola edycyjne ze źródłowymi danymi.
        /// </summary>
        public DataTable SourceTable
        {
            get
            {
                return _sourceTable;
            }
        }
        public string PobierzWartoscParametru(int parametr)
        {
            return _importSettings.Parameters[parametr].Value;
        }
        public string PobierzTypParametru(int parametr)
        {
            return _importSettings.Parameters[parametr].Type;
        }
        public void UstawWartoscParametru(int parametr, string value)
        {
            _importSettings.Parameters[parametr].Value = value;
            OdswiezConnectionString();
        }
        public void OdswiezConnectionString()
        {
            // Plain ordinal replacement in parameter order: for a scheme "Data Source=P1" with P1
            // = "C:\a.xls" the result is "Data Source=C:\a.xls". A name contained in another (P1
            // inside P10) is replaced inside it too, and a null value removes the name.
            string tmpConstr = ConnectionScheme;
            foreach (Parameter p in _importSettings.Parameters)
            {
                tmpConstr = tmpConstr.Replace(p.Name, p.Value);
            }
            ConnectionString = tmpConstr;
        }
        public bool TestConnection(bool showResult)
        {
            // An ill-formed connection string makes the OleDbConnection constructor throw
            // ArgumentException; any exception from Open returns false, and showResult only
            // controls whether a dialog is shown.
            OleDbConnection con = new OleDbConnection(this.ConnectionString);
            try
            {
                con.Open();
                if (con.State == ConnectionState.Open)
                    con.Close();
            }
            catch (Exception)
            {
                if (showResult) onDomainDialog("Połączenie nie powiodło się", DomainDialog.MessageType.error);
                return false;
            }
            if (showResult) onDomainDialog("Połączenie powiodło się", DomainDialog.MessageType.information);
            return true;
        }
        public DataView SlownikKolumnZalacznikaWPF
        {
            get { return SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.kolumnyZalacznikaWPF); }
        }

        /// <summary>
        /// Only the column schema of Query is read, no rows. An OleDbException is swallowed, and
        /// both that case and a result with no columns return null.
        /// </summary>
        public object[] PobierzNazwyKolumn()
        {
            ArrayList nazwy = new ArrayList();
            try
            {
                DataTable schemaTable = new DataTable();
                OleDbConnection conn = new OleDbConnection(ConnectionString);
                // create a command to get source schema with no records
                OleDbCommand _srccmd = new OleDbCommand(Query, conn);
                OleDbDataAdapter _adapsrc = new OleDbDataAdapter(_srccmd);
                _adapsrc.FillSchema(schemaTable, SchemaType.Source);
                foreach (DataColumn col in schemaTable.Columns)
                {
                    nazwy.Add(col.ColumnName);
                }
                conn.Close();
            }
            catch (OleDbException ) { }
            if (nazwy.Count > 0)
                return nazwy.ToArray();
            return null;
        }

        public DataTable GetSourceDataTable(bool preveiw)
        {
            string q = Query;
            // Only the first whole-word "select" is replaced, case-insensitively, so "SELECT *
            // FROM t" becomes "select top 500  * FROM t" and a word like "selected" is left alone.
            if (preveiw)
                q = new Regex(@"\bselect\b", RegexOptions.IgnoreCase).Replace(q, "select top 500 ", 1);
            // An ill-formed connection string throws ArgumentException here, outside the try.
            OleDbConnection con = new OleDbConnection(this.ConnectionString);
            OleDbDataAdapter adap = new OleDbDataAdapter(new OleDbCommand(q, con));
            try
            {
                DataTable table = new DataTable();
                // Fill opens and closes the connection itself. Only an OleDbException is logged
                // and turned into a null result; other exceptions reach the caller.
                adap.Fill(table);
                con.Close();
                return table;
            }
            catch (OleDbException e)
            {
                EventLog.Instance.LogEvent("Błąd importu z pliku xlsm: " + e.Message, EventDomain.Sprawozdania2);
                if (e.InnerException != null)
                {
                    EventLog.Instance.LogEvent("Błąd importu z pliku xlsm (InnerException): " + e.InnerException.Message, EventDomain.Ogolne);
                }
            }
            return null;
        }
        protected override bool ZapiszDoBazy()
        {
            // Serialized first so the row holds the current settings when the base class writes
            // it.
            Serialize();
            bool res = base.ZapiszDoBazy();
            // The static event fires for every subscriber, whichever instance saved, and only when
            // the save succeeded.
            if (res && DatabaseChanged != null) DatabaseChanged(this, new DomainObjectChangedEventArgs());
            if (_openedTrans)
            {
                _dbSzablony.CommitTransaction();
                _openedTrans = false;
            }
            return res;
        }

        public override void Close()
        {
            if (_openedTrans)
            {
                try
                {
                    _openedTrans = false;
                }
                catch (Exception) { }
            }

            base.Close();
        }

        public static event DomainObjectChangedEventHandler DatabaseChanged;

        private void Serialize()
        {
            StringBuilder sb = new StringBuilder();
            XmlSerializer serializer = new XmlSerializer(typeof(ImportSettings));
            StringWriter sw = new StringWriter(sb);
            serializer.Serialize(sw, _importSettings);
            Row[DBWrapper.NameFactory.sb_SzablonImportu.Szablon] = sb.ToString();
        }
        public bool Importuj()
        {
            inicjujBledy();
            int zaimportowano = 0, bledow = 0;
            string comunicat = string.Empty;
            // The full source is read with no preview row limit; a null result means the
            // OleDbException was already logged.
            _importedData = GetSourceDataTable(false);
            if (_importedData == null)
            {
                onDomainDialog("Nie udało się zaimportować danych. Wystąpił nieoczekiwany błąd.\nSprawdź czy został wybrany właściwy plik do importu.", DomainDialog.MessageType.error);
                return false;
            }
            _pozycja = 0;
            comunicat = "Ilość wczytanych pozycji: " + zaimportowano + "\n(błedów: " + bledow + ")";
            return true;
        }

        /// <summary>
        /// Inicjuje tabelę przechowywującą informacje o błędach w imporcie danych.
        /// </summary>
        private void inicjujBledy()
        {
            // Created anew on each import, so errors from an earlier run are dropped; Columns.Add
            // with a name alone makes string columns.
            _bledy = new DataTable();
            Bledy.Columns.Add("Pozycja");
            Bledy.Columns.Add("Opis");
        }
        /// <summary>
        /// Dodaje do tabeli z informacjami o błędach nowy błąd.
        /// </summary>
        /// <param name="messsage">Opis błędu</param>
        private void dodajBlad(string messsage)
        {
            // Records the current _pozycja, which Importuj resets to 0.
            Bledy.Rows.Add(new object[] { _pozycja, messsage });
        }

        public DataTable Bledy
        {
            get
            {
                return _bledy;
            }
        }
        /// <summary>
        /// Do tej daty importowane są dane. Ważne dla zdarzeń źródłowych.
        /// </summary>
        public DateTime ImportNaDzien
        {
            get { return _importNaDzien; }
            set { _importNaDzien = value; }
        }

        public DataTable ZaimportowaneIPoprawioneDane
        {
            get
            {
               return _zaimportowaneDane;
            }
        }
        public DataTable ZaimportowaneDane
        {
            get
            {
                return _importedData;
            }
        }
    }
}
