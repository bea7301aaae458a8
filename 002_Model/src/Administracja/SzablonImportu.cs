/*
 * Defines an import template for feature values whose settings are kept as XML in the record
 * column sic_Szablon and, at run time, in a deserialized ImportSettings object. The constructor
 * links the record to a definition and a pattern, learns whether the definition is numeric, and
 * deserializes the settings, taking the pattern's XML when the record has none. A caller edits the
 * connection scheme, parameters and query, can test the connection and list columns, and then
 * calls Importuj. Importuj reads the source through OLE DB, matches each row to a unit by its GUS
 * code and writes values inside a database transaction. ZapiszDoBazy serializes the settings back,
 * saves and commits that transaction; Close rolls it back if it is still open.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.IO;
using DBWrapper.Administracja;
using Model.Common;
using System.Text;
using System.Text.RegularExpressions;
using Velletec.Library.DbWrapper;
using System.Data.OleDb;
using System.Collections;
using System.Windows.Forms;
using DBWrapper;

namespace Model.Administracja
{
    /// <summary>
    /// Settings a template exposes for editing. Definiowanie is read-only.
    /// </summary>
    public interface ISzablonImportu
    {
        string Name { get; set; }
        string ConnectionScheme { get;set; }
        string ConnectionString { set; get; }
        string Query { set; get; }
        string KodJednostki { set; get; }
        string Wartosc { set; get; }
        bool Definiowanie { get; }
        
    }

    public partial interface ISzablonImportuForQueryBulider : ISzablonImportu
    {
        /// <summary>
        /// Members used by a query-building editor: parameter access by index, a source table, a
        /// change flag, and events raised when the query or connection string is assigned.
        /// </summary>
        bool CzySaParametry { get; }
        string[] ListaNazwParametrow { get; }
        void UstawWartoscParametru(int parametr, string value);
        string PobierzWartoscParametru(int parametr);
        string PobierzTypParametru(int parametr);

        DataTable SourceTable { get; }
        bool QueryHasChanged { get; set; }
        event EventHandler QueryChanged;
        event EventHandler ConnectionStringChanged;

    }

    public class SzablonImportuCechy : Element,ISzablonImportuForQueryBulider
    {
        #region pola prywatne

        /// <summary>
        /// Deserialized from sic_Szablon in inicjalizuj and written back by Serialize. Most
        /// interface properties read and write this object rather than the row.
        /// </summary>
        ImportSettings _importSettings;
        DBSzablonyImportuCech _dbSzablony;
        bool _definiowanie;
        /// <summary>
        /// Set once in the constructor from the definition. It decides both how sprawdzWartosc
        /// converts values and which parameter receives them in Importuj.
        /// </summary>
        bool _czyNumeryczna;
        /// <summary>
        /// When true, a null source value is imported as 0 instead of being recorded as an error.
        /// </summary>
        bool _brakJakoZero;
        DataTable _importedData;
        DateTime _importNaDzien;
        bool _queryChanged;
        DataTable _sourceTable;
        /// <summary>
        /// True between BeginTransaction in Importuj and either the commit in ZapiszDoBazy or the
        /// rollback in Close, so the import's writes stay pending until the template is saved or
        /// closed.
        /// </summary>
        bool _openedTrans;

        /// <summary>
        /// Number of the current source row during import, counting from 1 once the loop starts.
        /// dodajBlad stamps each error with this value.
        /// </summary>
        int _pozycja;
        /// <summary>
        /// Error table with Pozycja and Opis columns, recreated by inicjujBledy at the start of
        /// every Importuj.
        /// </summary>
        DataTable _bledy;
        DataTable _zaimportowaneDane;
        #endregion

        #region konstruktory
        public ImportSettings ImportSettings
        {
            get { return _importSettings; }
            set { _importSettings = value; }
        }

        public SzablonImportuCechy(Guid id,Guid definicjaID, Guid wzorzecID,bool definiowanie)
            : base(id, new DBWrapper.Administracja.DBSzablonyImportuCech())
        {
            // Set before inicjalizuj runs, because inicjalizuj reads sic_Wzorzec_sic_ID to fetch
            // the pattern's template.
            Row["sic_ced_ID"] = definicjaID;
            Row["sic_Wzorzec_sic_ID"] = wzorzecID;

            _definiowanie = definiowanie;
            // dbWrapper is cast to the concrete type to reach its template-specific calls such as
            // CzyNumeryczna and WprowadzCechce.
            _dbSzablony = (DBSzablonyImportuCech)dbWrapper;
            _czyNumeryczna = _dbSzablony.CzyNumeryczna(definicjaID);

            // The import date defaults to today with the time cut off. It selects which units are
            // looked up and is passed to the database as stanNa.
            ImportNaDzien = DateTime.Now.Date;
            inicjalizuj();

        }

        private void inicjalizuj()
        {
            string szablon = null;
            // A record without its own XML copies the pattern's XML into sic_Szablon, so a later
            // save stores a full template even if nothing was edited.
            if (Row["sic_Szablon"] == DBNull.Value)
            {
                Row["sic_Szablon"] = szablon = _dbSzablony.PobierzSzablonWzorca((Guid)Row["sic_Wzorzec_sic_ID"]);
            }
            else
            {
                szablon = (string)Row["sic_Szablon"];
            }

            // Deserialize throws if the XML does not match ImportSettings, so an unreadable
            // template makes the constructor fail.
            XmlSerializer serializer = new XmlSerializer(typeof(ImportSettings));
            StringReader reader = new StringReader(szablon);
            ImportSettings = (ImportSettings)serializer.Deserialize(reader);

            // A new record starts with an empty name. An existing one takes the name stored in the
            // settings, which overwrites the column value.
            Row["sic_Nazwa"] = (CzyNowy ? "" : _importSettings.Name);
        }

        #endregion konstruktory

        #region info o definicji
        public bool Definiowanie
        {
            get { return _definiowanie; }
        }

        #endregion info o definicji

        #region properties ISzablonImportu Members

        public string Name
        {
            get
            {
                return (string)Row["sic_Nazwa"];
            }
            set
            {
                // Written to both the row and the settings so the name is kept in the column and
                // in the serialized XML.
                Row["sic_Nazwa"] = _importSettings.Name = value;
            }
        }

        public string ConnectionScheme
        {
            get
            {
                return _importSettings.ConnectionScheme;
            }
            set
            {
                _importSettings.ConnectionScheme = value;
            }
        }

        public event EventHandler ConnectionStringChanged;
        public string ConnectionString
        {
            get
            {
                return _importSettings.ConnectionString;
            }
            set
            {
                // The event fires on every assignment, including the one made by
                // OdswiezConnectionString.
                _importSettings.ConnectionString = value;
                if (ConnectionStringChanged != null)
                    ConnectionStringChanged(this,EventArgs.Empty);
            }
        }
        public event EventHandler QueryChanged;
        public string Query
        {
            get
            {
                return _importSettings.Query;
            }
            set
            {
                _importSettings.Query = value;
                if (QueryChanged != null)
                    QueryChanged(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Mapping entry 0 holds the source column for the unit code and entry 1 the column for the
        /// value. The template needs at least two entries, otherwise these accessors throw.
        /// </summary>
        public string KodJednostki
        {
            get
            {
                return _importSettings.MappingList[0].From;
            }
            set
            {
                _importSettings.MappingList[0].From = value;
            }
        }

        public string Wartosc
        {
            get
            {
                return _importSettings.MappingList[1].From;
            }
            set
            {
                _importSettings.MappingList[1].From = value;
            }
        }
        #endregion properties ISzablonImportu Members

        #region properties sa parametry
        public bool CzySaParametry
        {
            get
            {
                // False when Parameters is null or empty.
                return (_importSettings.Parameters != null && _importSettings.Parameters.Length > 0)?true:false;
            }
        }

        /// <summary>
        /// Expects Parameters to be non-null, so check CzySaParametry first.
        /// </summary>
        public string[] ListaNazwParametrow
        {
            get
            {
                string[] result = new string[_importSettings.Parameters.Length];
                for (int i = 0; i < result.Length; i++)
                {
                    result[i] = _importSettings.Parameters[i].Name;
                }
                return result;
            }
        }
        #endregion properties sa parametry

        #region properties QueryHasChanged
        public bool QueryHasChanged
        {
            get
            {
                return _queryChanged;
            }
            set
            {
                _queryChanged = value;
            }
        }
        #endregion properties QueryHasChanged

        #region Properties SourceTable
        public DataTable SourceTable
        {
            get
            {
                return _sourceTable;
            }
        }
        #endregion properties SourceTable

        #region metody dostepu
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
            // Each value change rebuilds ConnectionString at once, which in turn raises
            // ConnectionStringChanged.
            _importSettings.Parameters[parametr].Value = value;
            OdswiezConnectionString();
        }
        #endregion metody dostepu

        /// <summary>
        /// metoda wykonuje substytucje w wyrazeniu dla parametrow
        /// </summary>
        public void OdswiezConnectionString ()
        {
            
            // Plain text substitution: each parameter name found in the scheme is replaced by its
            // value, in parameter order. For example, the scheme "X=[p]" with parameter [p] valued
            // "v" gives "X=v".
            string connectionString = ConnectionScheme;
            foreach (Parameter param in _importSettings.Parameters)
            {
                connectionString = connectionString.Replace(param.Name, param.Value);
            }

            ConnectionString = connectionString;
        }

        public bool TestConnection(bool showResult)
        {
            // Any exception from Open counts as failure. A result dialog is shown only when
            // showResult is true.
            OleDbConnection con = new OleDbConnection(ConnectionString);
            try
            {
                con.Open();
                if (con.State == ConnectionState.Open)
                    con.Close();
            }
            catch
            {
                if (showResult)
                    onDomainDialog("Połączenie nie powiodło się", DomainDialog.MessageType.information);
                return false;
            }
            if (showResult)
                onDomainDialog("Połączenie powiodło się", DomainDialog.MessageType.information);
            return true;
        }
        /// <summary>
        /// FillSchema reads only the column layout of the query, not its rows. OLE DB errors are
        /// swallowed, and the method returns null when the query fails or yields no columns.
        /// </summary>
        public object[] PobierzNazwyKolumn()
        {
            ArrayList result = new ArrayList();
            try
            {
                DataTable importedData = new DataTable();
                OleDbConnection con = new OleDbConnection(ConnectionString);
                OleDbDataAdapter da = new OleDbDataAdapter(new OleDbCommand(Query, con));

                da.FillSchema(importedData, SchemaType.Source);
                foreach (DataColumn colum in importedData.Columns)
                {
                    result.Add(colum.ColumnName);
                }
                con.Close();
            }
            catch (OleDbException)
            {
            }
            if (result.Count <= 0)
                return null;
            return result.ToArray();
        }



        /// <summary>
        /// For a preview, only the first whole-word "select" is rewritten, in any letter case. For
        /// example, "SELECT a FROM t" becomes "select top 500  a FROM t".
        /// </summary>
        public DataTable GetSourceDataTable(bool preveiw)
        {
            string query = Query;
            if(preveiw)
                query = new Regex(@"\bselect\b", RegexOptions.IgnoreCase).Replace(query, "select top 500 ", 1);
            OleDbConnection con = new OleDbConnection(ConnectionString);
            OleDbDataAdapter da = new OleDbDataAdapter(new OleDbCommand(query, con));
            try
            {
                DataTable importedData = new DataTable();
                // Fill opens and closes the connection itself when it is closed. On an OLE DB
                // error the message is shown in an OK dialog and null is returned.
                da.Fill(importedData);
                con.Close();
                return importedData;
            }
            catch (OleDbException exc)
            {
                DomainDialogEventArgs args = new DomainDialogEventArgs(exc.Message); args.DomainDialog.DialogInput = DomainDialog.PossibleInput.OK;
                onDomainDialog(this, args);
            }
            return null;
        }

        protected override bool ZapiszDoBazy()
        {
            // Settings are serialized into sic_Szablon before the base save so the stored XML
            // matches the edited settings.
            Serialize();
            bool result = base.ZapiszDoBazy();
            if (result && DatabaseChanged != null)
                DatabaseChanged(this, new DomainObjectChangedEventArgs());
            // The import transaction is committed only after a successful save. If the save fails,
            // the transaction stays open until a later save or the rollback in Close.
            if (result && _openedTrans)
            {
                _dbSzablony.CommitTransaction();
                _openedTrans = false;
            }
            return result;
        }

        public override void Close()
        {
            if (_openedTrans)
            {
                // Rollback errors are ignored so that closing always reaches base.Close.
                try
                {
                    this._dbSzablony.RollbackTransaction();
                    _openedTrans = false;
                }
                catch { }
                    
            }
            base.Close();
        }

        /// <summary>
        /// Raised with empty arguments after each successful save.
        /// </summary>
        public static event DomainObjectChangedEventHandler DatabaseChanged;

        #region serializacja
        private void Serialize()
        {
            StringBuilder content = new StringBuilder();
            XmlSerializer serializer = new XmlSerializer(typeof(ImportSettings));
            StringWriter writer = new StringWriter(content);
           
            serializer.Serialize(writer, _importSettings);
            Row["sic_Szablon"] = content.ToString();
        }
        #endregion serializacja

        #region Import zawartosci
        public bool Importuj(bool zapisujImportowaneDane)
        {
            // Errors from any earlier import are discarded before the source is read.
            inicjujBledy();
            _importedData = GetSourceDataTable(false);
            if (_importedData == null)
            {
                onDomainDialog("Nie udało się zaimportować danych.\nWystąpił nieoczekiwany błąd.\nSprawdź parametry importu.", DomainDialog.MessageType.error);
                return false;
            }

            string kodJ = KodJednostki;
            string wart = Wartosc;

            // Missing columns are recorded as errors and the import stops before reading any row.
            if (!_importedData.Columns.Contains(kodJ))
                dodajBlad("W źródle danych nie znaleziono kolumny z kodem jednostki.");
            if (!_importedData.Columns.Contains(wart))
                dodajBlad("W źródle danych nie znaleziono kolumny z wartością cechy.");
            if (_bledy.Rows.Count > 0)
                return false;

            // The row counter restarts for this import. The table of imported values is built only
            // when the caller asks for it.
            _pozycja = 0;
            if (zapisujImportowaneDane)
            {
                _zaimportowaneDane = new DataTable();
                _zaimportowaneDane.Columns.Add("Jednostka");
                _zaimportowaneDane.Columns.Add("Kod GUS");
                _zaimportowaneDane.Columns.Add("Wartość");
            }
            // Units valid on the import date, sorted by GUS code so that Find can look up a source
            // row by its unit code.
            DataView views = JednostkaCache.Instance.PodajViewJednostek(_importNaDzien);
            views.Sort = NameFactory.ad_Jednostka.KodGUS;

            // Parameters are created once and addressed by index: 2 is the unit id, 3 the const
            // id, 4 the text value and 5 the numeric value. Each row overwrites these four before
            // WprowadzCechce is called.
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add("stanNa", _importNaDzien);
            parameters.Add("definicjaID", (Guid)Row["sic_ced_ID"]);
            parameters.Add("jstID", DBNull.Value);
            parameters.Add("constID", DBNull.Value);
            parameters.Add("wartosc", DBNull.Value);
            parameters.Add("wartoscNumeryczna", DBNull.Value);
            try
            {
                onProgressStart("Import cechy...", _importedData.Rows.Count);

                // The transaction is not committed here; it stays open until ZapiszDoBazy or
                // Close.
                _dbSzablony.BeginTransaction();
                _openedTrans = true;
               
                foreach (DataRow row in _importedData.Rows)
                {
                    _pozycja++;
                    // Progress is reported on every tenth row, for example rows 10, 20 and 30.
                    if(_pozycja%10==0)
                        onProgressChanged(_pozycja);

                    // Find returns -1 when no unit has this code. Such rows are recorded as errors
                    // and the import continues.
                    int indx = views.Find(row[kodJ]);
                    if (indx != -1)
                    {
                        DataRowView rowView = views[indx];
                        object wartosc = sprawdzWartosc(row[wart]);
                        // A null here means sprawdzWartosc has already recorded an error, so the
                        // row is skipped.
                        if (wartosc != null)
                        {
                            if (zapisujImportowaneDane)
                                _zaimportowaneDane.Rows.Add(new object[]{rowView[DBWrapper.NameFactory.ad_Jednostka.Nazwa],
                                    rowView[DBWrapper.NameFactory.ad_Jednostka.KodGUS],
                                    wartosc.ToString() });
                            object wartUm=DBNull.Value;
                            // A numeric definition moves the value to the numeric parameter and
                            // leaves the text one null; otherwise the reverse applies. For
                            // example, 12.5 goes to wartoscNumeryczna.
                            if (_czyNumeryczna)
                            {
                                wartUm = wartosc;
                                wartosc=DBNull.Value;
                            }

                            parameters[2].Value = rowView[DBWrapper.NameFactory.ad_Jednostka.ID];
                            parameters[3].Value = rowView[DBWrapper.NameFactory.ad_Jednostka.ConstID];
                            parameters[4].Value = wartosc;
                            parameters[5].Value = wartUm;
                            _dbSzablony.WprowadzCechce(parameters);
                        }
                    }
                    else
                        dodajBlad("Brak lub niepoprawny kod jednostki: "+row[kodJ].ToString());
                }
                              

            }
            catch (Exception exc)
            {
                // The inner exception, if any, is shown in a message box before the exception is
                // rethrown. The transaction remains flagged as open, so a later Close rolls it
                // back.
                if (exc.InnerException != null)
                    MessageBox.Show(exc.InnerException.ToString());
                throw exc;
            }
            finally
            {
                // Progress is stopped whether the loop finishes or throws.
                onProgressStop();
            }
            // True means the loop ran to the end. Per-row errors may still be in Bledy and must be
            // checked separately.
            return true;
        }



        private object sprawdzWartosc(object wartosc)
        {
            if (wartosc == DBNull.Value)
            {
                if (_brakJakoZero)
                    return 0;
                else
                    dodajBlad("Nie zdefiniowano wartości.");
            }
            else
            {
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
                else
                    return wartosc;
            }

            return null;
        }

        private void inicjujBledy()
        {
            _bledy = new DataTable();
            _bledy.Columns.Add("Pozycja");
            _bledy.Columns.Add("Opis");
        }

        private void dodajBlad(string messsage)
        {
            _bledy.Rows.Add(new object[] { _pozycja,messsage });
        }
        #endregion Import zawartosci

        #region Properties - Import zawartosci

        public bool BrakJakoZero
        {
            get { return _brakJakoZero; }
            set { _brakJakoZero = value; }
        }
        public DataTable Bledy
        {
            get { return _bledy; }
        }
        public DateTime ImportNaDzien
        {
            get { return _importNaDzien; }
            set { _importNaDzien = value; }
        }

        /// <summary>
        /// Filled only when Importuj is called with zapisujImportowaneDane true. Otherwise it keeps
        /// the table from an earlier import, or null.
        /// </summary>
        public DataTable ZaimportowaneDane
        {
            get { return _zaimportowaneDane; }
        }
        #endregion Properties - Import zawartosci
    }

}
