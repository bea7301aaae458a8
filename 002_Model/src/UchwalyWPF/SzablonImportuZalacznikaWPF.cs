/*
 * Keeps a template for importing a multi-year financial forecast attachment from an OLE DB source,
 * such as a spreadsheet, into a DataTable. The template's settings live in an ImportSettings
 * object. At construction it is deserialized from the row's 'siz_Szablon' XML, taken from the
 * pattern when the row has none, and it is serialized back just before each save. The connection
 * string is built by replacing parameter names in ConnectionScheme with their values. The query
 * then runs through OleDb to read column names, a 500-row preview or the full data. Importuj
 * copies source rows by position into ZaimportowaneDane, using the mapping table only for the
 * symbol and description columns.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using Model.Administracja;
using Model.Common;
using Velletec.Library.DbWrapper;
using System.Text.RegularExpressions;
using System.Text;
using DBWrapper.UchwalyWPF;
using Model.Data;

namespace Model.UchwalyWPF
{
    public class SzablonImportuZalacznikaWPF : Element, ISzablonImportuForQueryBulider
    {

        private ImportSettings _importSettings;
        private DBWPFSzablonyImportuZalacznikaWPF _dbSzablony;


        public ImportSettings ImportSettings
        {
            get { return _importSettings; }
            set { _importSettings = value; }
        }

        private Boolean _definiowanie;
        private DataTable _importedData;
        private DateTime _importNaDzien;


        /// <summary>
        /// Obiekt Szablonu importu danych Wieloletniej Prognozy Finansowej
        /// </summary>
        /// <param name="id">Id szablonu</param>
        /// <param name="wzorzecID">Id wzorca importu pliku Wieloletniej Prognozy Finansowej z konwertera</param>
        public SzablonImportuZalacznikaWPF(Guid id, Guid wzorzecID, Boolean definiowanie)
            : base(id, new DBWPFSzablonyImportuZalacznikaWPF())
        {
            // The pattern ID must be in the row before inicjalizuj runs, because it reads the ID
            // when the row holds no saved template.
            this.Row["siz_Wzorzec_siz_ID"] = wzorzecID;
            this._definiowanie = definiowanie;
            this._dbSzablony = (DBWPFSzablonyImportuZalacznikaWPF)this.dbWrapper;
            // The import date defaults to today's date with no time part.
            ImportNaDzien = DateTime.Now.Date;

            inicjalizuj();
        }


        private void inicjalizuj()
        {

            string wzorzecImportu = null;
            // A row without saved XML gets the pattern's template, which is also stored in
            // 'siz_Szablon' so the next save keeps it.
            if (this.Row["siz_Szablon"] == DBNull.Value || this.Row["siz_Szablon"] == null)
            {
                //trzeba pobrać szablom wzorca
                this.Row["siz_Szablon"] = wzorzecImportu = this._dbSzablony.PobierzSzablonWzorca((Guid)this.Row["siz_Wzorzec_siz_ID"]);

            }
            else
                wzorzecImportu = (String)Row["siz_Szablon"];

            XmlSerializer serializer = new XmlSerializer(typeof(ImportSettings));
            StringReader stream = new StringReader(wzorzecImportu);
            //oeserializuj szablon importu
            this.ImportSettings = (ImportSettings)serializer.Deserialize(stream);

            // A new template starts with an empty name, while an existing one takes the name
            // stored in its settings.
            this.Row["siz_Nazwa"] = CzyNowy ? "" : _importSettings.Name;

            //Pobierz strukturę muzyczy wzorca
            if (CzyNowy)
                this.MapingsTable = this._dbSzablony.PodajKolumny();
            this.MapingsTable.TableName = "kolumny";//ustaw poprawną nazwę




        }



        public Boolean Definiowanie
        {
            get { return _definiowanie; }

        }

        public Boolean Domyslny
        {
            get
            {

                // An empty flag is first written as 0 into the row, and the stored value is then
                // returned cast to Boolean.
                if (this.Row["siz_CzyDomyslny"] != DBNull.Value)
                    return (Boolean)Row["siz_CzyDomyslny"];
                else
                {
                    Row["siz_CzyDomyslny"] = 0;
                    return (Boolean)Row["siz_CzyDomyslny"];
                }

            }

            set
            {
                Row["siz_CzyDomyslny"] = value;
                // ZmienDomyslny is called only when the flag becomes true; setting false changes
                // just this row.
                if ((Boolean)Row["siz_CzyDomyslny"] == true)
                    _dbSzablony.ZmienDomyslny();
            }



        }
        public String Name
        {
            get
            {
                return (String)Row["siz_Nazwa"];
            }
            set
            {
                // Writes the name both to the row and to the settings, so the column and the
                // serialized XML agree.
                Row["siz_Nazwa"] = _importSettings.Name = value;
            }
        }
        public String ConnectionScheme
        {
            get { return _importSettings.ConnectionScheme; }
            set { _importSettings.ConnectionScheme = value; }

        }

        public event EventHandler ConnectionStringChanged;

        public String ConnectionString
        {
            get { return _importSettings.ConnectionString; }
            set
            {
                // ConnectionStringChanged is raised on every assignment, including those made by
                // OdswiezConnectionString.
                _importSettings.ConnectionString = value;
                if (this.ConnectionStringChanged != null)
                    this.ConnectionStringChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler QueryChanged;

        public String Query
        {
            get { return _importSettings.Query; }
            set
            {
                _importSettings.Query = value;
                if (this.QueryChanged != null)
                    this.QueryChanged(this, EventArgs.Empty);
            }

        }

        /// <summary>
        /// Definicja pozycji odpowiadającej pozycja wzorca do parametryzowania
        /// </summary>
        public DataTable MapingsTable
        {
            get
            {
                return _importSettings.MappingTable;
            }
            set
            {
                _importSettings.MappingTable = value;
            }
        }

        /// <summary>
        /// Właściwość służąca parametryzowaniu połączenia do ustawiania wartości Jednostki w parametrze
        /// Connection String
        /// </summary>
        public string KodJednostki
        {
            get
            {
                // Uses From of entry 0 of MappingList, and Wartosc uses entry 1, so the list needs
                // at least two entries.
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

        public Boolean CzySaParametry
        {
            get
            {
                // True only when the settings hold a non-null, non-empty parameter array.
                if (_importSettings.Parameters != null && _importSettings.Parameters.Length > 0)
                    return true;
                else
                    return false;

            }
        }
        /// <summary>
        /// Zwraca listę nazw parametrów parametryzacji zawartych w Query i ConnectionScheme
        /// </summary>

        public String[] ListaNazwParametrow
        {
            get
            {
                // Expects a non-null Parameters array. Names come out in array order, which
                // matches the indexes used by PobierzWartoscParametru and UstawWartoscParametru.
                String[] nazwy = new String[_importSettings.Parameters.Length];
                for (int i = 0; i < nazwy.Length; i++)
                {
                    nazwy[i] = _importSettings.Parameters[i].Name;
                }

                return nazwy;
            }
        }


        /// <summary>
        /// Właściwość obsługująca zdarzenie w parametryzacji polaczenia z bazym danych
        /// </summary>
        public Boolean QueryHasChanged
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
        /// <summary>
        /// Zwraca jedynie schemat tabeli bez danych 
        /// </summary>
        public DataTable SourceTable
        {
            get { return _sourceTable; }
        }
        /// <summary>
        /// Zwraca wartość parametru o wskazanym indeksie 
        /// </summary>
        /// <param name="parametr">Numer parametru</param>
        /// <returns>Wartość ciągu znaków</returns>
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
            // Each value change rebuilds the connection string at once, which also raises
            // ConnectionStringChanged.
            OdswiezConnectionString();
        }
        /// <summary>
        /// Odswieża connection string przy parametryzowaniu 
        /// </summary>
        public void OdswiezConnectionString()
        {
            // Starts from the scheme each time, so earlier values never remain in the result.
            // Every occurrence of each name is replaced, in array order: scheme 'A=@p;B=@p' with
            // parameter '@p' set to '5' gives 'A=5;B=5'.
            string cs = this.ConnectionScheme;
            foreach (Parameter par in _importSettings.Parameters)
            {

                cs = cs.Replace(par.Name, par.Value);

            }
            this.ConnectionString = cs;

        }

        public bool TestConnection(Boolean showResult)
        {
            try
            {

                // Any exception while creating or opening the connection, including one from a
                // malformed string, ends in false.
                OleDbConnection cn = new OleDbConnection(ConnectionString);
                cn.Open();
                if (cn.State == ConnectionState.Open)
                    cn.Close();

            }
            catch (Exception)
            {

                if (showResult)
                    onDomainDialog("Połączenie nie powiodło się", DomainDialog.MessageType.error);
                return false;
            }
            if (showResult)
                onDomainDialog("Połączenie powiodło się", DomainDialog.MessageType.information);
            return true;
        }
        private DataTable _sourceTable;
        private Boolean _queryChanged = false;
        private Boolean _openedTrans;

        /// <summary>
        /// Slownik kolumn importu zalacznika Rb-WPF posiadajacy kody kolumn
        /// </summary>
        public DataView SlownikKolumnZalacznikaWPF
        {
            get { return SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.kolumnyZalacznikaWPF); }
        }
        /// <summary>
        /// Zwraca tablicę z nazwami kolumn
        /// </summary>
        public Object[] PobierzNazwyKolumn()
        {
            ArrayList ar = new ArrayList();
            try
            {
                DataTable dt = new DataTable();
                OleDbConnection myOleDbConnection = new OleDbConnection(ConnectionString);
                OleDbDataAdapter dad = new OleDbDataAdapter(new OleDbCommand(Query, myOleDbConnection));
                // Only the schema is filled, so no rows are read; the names are those of the
                // columns the query would return.
                dad.FillSchema(dt, SchemaType.Source);
                foreach (DataColumn dc in dt.Columns)
                    ar.Add(dc.ColumnName);
                myOleDbConnection.Close();
            }
            catch (OleDbException)
            {
            }
            catch (NotImplementedException)
            {
                // Mono has no OleDb: no columns, as when the source can't be read.
            }

            // Returns null, not an empty array, when no column name was found.
            if (ar.Count > 0)
                return ar.ToArray();
            else
                return null;

        }


        /// <param name="preveiw">Jeśli true zwraca tylko 500 wierszy</param>
        public DataTable GetSourceDataTable(Boolean preveiw)
        {
            string query = this.Query;
            if (preveiw)
                query = new Regex(@"\bselect\b", RegexOptions.IgnoreCase).Replace(query, "select top 500 ", 1);
            OleDbConnection myOleDbConnection = new OleDbConnection(this.ConnectionString);
            OleDbDataAdapter dad = new OleDbDataAdapter(new OleDbCommand(query, myOleDbConnection));
            try
            {
                DataTable dt = new DataTable();
                dad.Fill(dt);
                myOleDbConnection.Close();
                return dt;
            }
            catch (OleDbException)
            {
            }

            // Null signals an OleDb failure, and Importuj treats it as a failed import.
            return null;

        }
        public static event DomainObjectChangedEventHandler DatabaseChanged;
        protected override Boolean ZapiszDoBazy()
        {

            // Settings are serialized into the row before the base save, so the save stores their
            // current values.
            Serialize();
            Boolean s = base.ZapiszDoBazy();
            // DatabaseChanged is static, so it reaches listeners of every template, and it is
            // raised only when the save succeeded.
            if (s && DatabaseChanged != null)
                DatabaseChanged(this, new DomainObjectChangedEventArgs());

            // A transaction marked open is committed after the save whatever its result.
            if (_openedTrans)
            {
                this._dbSzablony.CommitTransaction();
                _openedTrans = false;
            }
            return s;
        }
        public override void Close()
        {

            if (_openedTrans)
                try
                {
                    _openedTrans = false;
                }
                catch
                {
                }
            base.Close();
        }

        /// <summary>
        /// Serializuje przed zapisem do bazy
        /// </summary>
        private void Serialize()
        {


            // The XML text replaces 'siz_Szablon', in the same format that inicjalizuj reads back.
            StringBuilder sb = new StringBuilder();
            XmlSerializer serializer = new XmlSerializer(typeof(ImportSettings));
            StringWriter stream = new StringWriter(sb);
            serializer.Serialize(stream, this._importSettings);
            Row["siz_Szablon"] = sb.ToString();

        }


        #region import

        private String KolumnaWZrodle(SzablonImportuZalacznikaWPF.KolumnyZalacznikaWPF kodKolumny)
        {
            // The enum name serves as the dictionary code, so Symbol looks up the code 'Symbol'.
            return KolumnaWZrodle(kodKolumny.ToString());
        }

        /// <summary>
        /// Zwraca numer kolumny źródłowej odpowiadającej etykiecie zdefiniowanej w słowniku
        /// </summary>
        /// <param name="kodKolumny">Etykieta słownikowa kolumny</param>
        /// <returns>Nazwa odpowiedniej kolumny źródłowej</returns>
        private String KolumnaWZrodle(string kodKolumny)
        {
            // Sorting on slo_ID lets Find locate the mapping row of the dictionary entry with this
            // code. An unmapped code gives an empty string.
            DataView dv = new DataView(this.MapingsTable);

            dv.Sort = "slo_ID";
            Int32 ind = dv.Find(SlownikHelper.Instance.PodajPozycjeSlownika(SlownikHelper.Kod.kolumnyZalacznikaWPF, kodKolumny.ToString()).ID);
            if (ind == -1)
                return String.Empty;
            else
                return dv[ind]["NazwaKolumny"].ToString();
        }

        public enum KolumnyZalacznikaWPF
        {
            Symbol,
            Formula,
            Wyszczegolnienie,
            Wykonanie03,
            Wykonanie02,
            Plan3Kwartal01,
            PrzewidywaneWykonanie01
        }

        private int _pozycja;
        private DataTable _bledy;
        public DataTable _zaimportowaneDane;

        /// <summary>
        /// Import zalacznika Rb-WPF
        /// </summary>
        /// <param name="zapisujImportowaneDane">Jeśli true zapisuje zaimportowane dane do tabeli</param>
        public Boolean Importuj(Boolean zapisujImportowaneDane, Boolean usunIstniejace, int rok, int ostRokTbl, Boolean czyWyborSredniej7letniej)
        {
            // Each call starts with an empty error table.
            inicjujBledy();

            int lWpisow = 0;
            int lBlednych = 0;
            string msg = string.Empty;
            // Reads the whole source, not the 500-row preview.
            _importedData = this.GetSourceDataTable(false);

            if (_importedData == null)
            {
                onDomainDialog("Nie udało się zaimportować danych. Wystąpił nieoczekiwany błąd.\nSprawdź, czy importowany plik zawiera definicję: do_importu, określającą zakres danych", DomainDialog.MessageType.error);
                return false;
            }
            _pozycja = 0;

            // The result table is rebuilt when rows are to be saved or when none exists yet;
            // otherwise the existing one and its rows are kept.
            if (zapisujImportowaneDane || _zaimportowaneDane == null)
            {
                _zaimportowaneDane = new DataTable();
                _zaimportowaneDane.Columns.Add("L.p.");
                _zaimportowaneDane.Columns.Add("Formuła");
                _zaimportowaneDane.Columns.Add("Wyszczególnienie");
                if (czyWyborSredniej7letniej)
                {
                    _zaimportowaneDane.Columns.Add("Wykonanie 07");
                    _zaimportowaneDane.Columns.Add("Wykonanie 06");
                    _zaimportowaneDane.Columns.Add("Wykonanie 05");
                    _zaimportowaneDane.Columns.Add("Wykonanie 04");
                }
                _zaimportowaneDane.Columns.Add("Wykonanie 03");
                _zaimportowaneDane.Columns.Add("Wykonanie 02");
                _zaimportowaneDane.Columns.Add("Plan 3 Kwartał 01");
                _zaimportowaneDane.Columns.Add("Przewidywane Wykonanie 01");
                // Adds one forecast column per year from rok to ostRokTbl inclusive, so rok R and
                // ostRokTbl R+2 add three columns.
                for (int i = rok; i <= ostRokTbl; i++)
                    _zaimportowaneDane.Columns.Add("Prognoza" + i.ToString());
            }

            // interval is one less than the number of forecast columns.
            int interval = ostRokTbl - rok;

            var info = "Pliku XLS nie można zaimportować.\nStruktura importowanego pliku niezgodna ze strukturą wzoru WPF.";

            //walidacja 
            if (czyWyborSredniej7letniej)
            {
                if (!_importedData.Columns.Contains("Formuła_ver_02"))
                {
                    onDomainDialog(info, DomainDialog.MessageType.error);
                    return false;
                }
            }
            else
            {
                if (!_importedData.Columns.Contains("Formuła"))
                {
                    onDomainDialog(info, DomainDialog.MessageType.error);
                    return false;
                }
            }




            try
            {
                // colCounter is the index of the first forecast column: 7 after the seven fixed
                // columns, or 11 when the four extra execution columns are present.
                var colCounter = 7;
                if (czyWyborSredniej7letniej)
                    colCounter += 4;
                onProgressStart("Import ...", _importedData.Rows.Count);

                foreach (DataRow row in _importedData.Rows)
                {

                    _pozycja++;

                    // Progress is reported on every row, since any integer modulo 1 is 0.
                    if (_pozycja % 1 == 0)
                        onProgressChanged(_pozycja, "Pozostało:" + (_importedData.Rows.Count - _pozycja).ToString());

                    DataRow nowa = _zaimportowaneDane.NewRow();
                    //dodawanie obowiązkowych i opcjonalnych informacji
                    if (KolumnaWZrodle(KolumnyZalacznikaWPF.Symbol) != string.Empty)
                    {
                        // Trailing whitespace and then trailing dots are removed, so '1.2. '
                        // becomes '1.2'.
                        nowa["L.p."] = row[KolumnaWZrodle(KolumnyZalacznikaWPF.Symbol)].ToString();
                        nowa["L.p."] = nowa["L.p."].ToString().TrimEnd();
                        char[] charsToTrim = { '.' };
                        nowa["L.p."] = nowa["L.p."].ToString().TrimEnd(charsToTrim);
                    }

                    Regex r = new Regex("^[0-9]");
                    // A symbol that does not start with a digit, including an empty or unmapped
                    // one, is replaced by 1.
                    if (!r.IsMatch(nowa["L.p."].ToString()))
                        nowa["L.p."] = 1;

                    if (KolumnaWZrodle(KolumnyZalacznikaWPF.Wyszczegolnienie) != string.Empty)
                        nowa["Wyszczególnienie"] = row[KolumnaWZrodle(KolumnyZalacznikaWPF.Wyszczegolnienie)].ToString();


                    // Copies columns from index 3 through the last forecast column, each from the
                    // same index of the source row, so the source layout must match. Non-double
                    // cells become 0. With colCounter 7 and interval 2, indexes 3 to 9 are copied.
                    for (int i = 3; i <= colCounter + interval; i++)
                    {
                        if (row[i] is double)
                        {
                            nowa[i] = row[i];
                        }
                        else
                        {
                            nowa[i] = 0;
                        }
                    }

                    // When rows are not saved, none is added and each one is counted in lBlednych,
                    // which the summary reports as errors.
                    if (zapisujImportowaneDane)
                    {
                        _zaimportowaneDane.Rows.Add(nowa);
                        lWpisow++;
                    }
                    else
                        lBlednych++;
                }
            }
            catch (Exception e)
            {
                // The exception text, plus that of its inner exception, is shown and false is
                // returned. The finally block still stops the progress bar.
                msg = e.ToString();
                if (e.InnerException != null)
                    msg += e.InnerException.ToString();
                onDomainDialog(msg, DomainDialog.MessageType.error);
                return false;
            }
            finally
            {
                onProgressStop();
            }

            // The summary is shown and true is returned only when no exception was reported above.
            msg = "Ilość wczytanych pozycji: " + lWpisow.ToString() + "\n(błedów: " + lBlednych.ToString() + ")";
            onDomainDialog(msg, DomainDialog.MessageType.information);
            return true;
        }


        private void inicjujBledy()
        {
            // Every Importuj call recreates the table with Pozycja and Opis columns. dodajBlad
            // stores the current _pozycja together with the message.
            _bledy = new DataTable();
            this.Bledy.Columns.Add("Pozycja");
            this.Bledy.Columns.Add("Opis");
        }

        private void dodajBlad(String messsage)
        {
            this.Bledy.Rows.Add(new Object[] { _pozycja, messsage });

        }

        public DataTable Bledy { get { return _bledy; } }

        #endregion

        public DateTime ImportNaDzien
        {
            get { return _importNaDzien; }
            set { _importNaDzien = value; }
        }

        public DataTable ZaimportowaneDane
        {
            get { return _zaimportowaneDane; }
        }



    }


}
