/*
 * Holds SQL Server connection settings: server, login, password and database. It reads and writes
 * them as a one-row XML table, passing each value through Symmetric with the key given to the
 * constructor. It builds a connection string and a cached SqlConnection from them. LoadSettings
 * fills the fields and may raise AutoInitializeDetected. Open then goes through Connection, which
 * rebuilds the SqlConnection whenever the derived string changes. The file sits next to the
 * executable unless DefaultSettingsFile is set.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using PelveVia.Utils;

namespace PelveVia.Utils
{
    public class DBSettings
    {
        /// <summary>
        /// Set only by the constructors; the protected setter lets subclasses change it.
        /// </summary>
        public bool IsPasswordHidden { get; protected set; }
        /// <summary>
        /// Cached instance handed out by Connection, which disposes and replaces it when
        /// ConnectionString changes.
        /// </summary>
        private SqlConnection _connection;
        /// <summary>
        /// Empty means DefaultSettingsFile falls back to dbSettings.xml in the startup folder.
        /// </summary>
        private string _defaultSettingsFile = "";
        private string _server = "";
        private string _login = "";
        private string _password = "";
        private string _database = "";
        /// <summary>
        /// Passed to Symmetric.DecryptData on load; it stays 1 when the file has no usable Version
        /// column.
        /// </summary>
        private int _version = 1;
        /// <summary>
        /// Key used for every Symmetric encrypt and decrypt call in this class.
        /// </summary>
        private string _key = "";

        // Zdarzenie wywołane przy wykryciu aktywnej inicjalizacji bazy
        public event EventHandler AutoInitializeDetected;

        /// <summary>
        /// Nieukrywa hasla
        /// </summary>
        /// <param name="key"></param>
        public DBSettings(string key)
        {
            _key = key;
            this.IsPasswordHidden = false;
        }

        /// <summary>
        /// Pozwala na ukrycie hasla
        /// </summary>
        /// <param name="key"></param>
        /// <param name="hidePassword"></param>
        public DBSettings(string key, bool hidePassword)
        {
            _key = key;
            this.IsPasswordHidden = hidePassword;
        }

        #region Obsluga dostepu

        /// <summary>
        /// Zapisuje obiekt do domyslnego pliku z ustawieniami
        /// </summary>
        public void SaveSettings()
        {
            SaveSettings(this.DefaultSettingsFile);
        }

        /// <summary>
        /// Wczytuje ustawienia z pliku
        /// </summary>
        /// <param name="settingsFile">Plik z ustawieniami</param>
        public void LoadSettings(string settingsFile)
        {
            // Taken from the PlainText column; its negation is passed as DecryptData's third
            // argument.
            bool pl = false;
            bool autoInitialize = false;
            DataSet ds = new DataSet();
            try
            {
                // A missing or malformed file returns here with every field unchanged, unlike an
                // empty table, which clears them below.
                ds.ReadXml(settingsFile);
            }
            catch
            {
                return;
            }

            // Only the first row of the first table is read.
            if(ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                if(ds.Tables[0].Columns.Contains("PlainText"))
                    pl = Convert.ToBoolean(ds.Tables[0].Rows[0]["PlainText"]);

                if (ds.Tables[0].Columns.Contains("AutoInitialize"))
                    autoInitialize = Convert.ToBoolean(ds.Tables[0].Rows[0]["AutoInitialize"]);

                //Wczytujemy istniejaca wersje
                if (ds.Tables[0].Columns.Contains("Version"))
                {
                    // A non-numeric Version keeps the current _version instead of failing the
                    // load.
                    try { this._version = Convert.ToInt32(ds.Tables[0].Rows[0]["Version"].ToString()); }
                    catch{}
                }


                // The Server, Login, Pass and Database columns must exist; a missing one makes the
                // DataRow indexer throw ArgumentException.
                _server = Symmetric.DecryptData(_key, ds.Tables[0].Rows[0]["Server"].ToString(), !(pl), this._version);
                _login = Symmetric.DecryptData(_key, ds.Tables[0].Rows[0]["Login"].ToString(), !(pl), this._version);
                _password = Symmetric.DecryptData(_key, ds.Tables[0].Rows[0]["Pass"].ToString(), !(pl), this._version);
                _database = Symmetric.DecryptData(_key, ds.Tables[0].Rows[0]["Database"].ToString(), !(pl), this._version);

                // Raised only after all four fields are set, so handlers can use them at once.
                if(autoInitialize && AutoInitializeDetected != null)
                    AutoInitializeDetected(this, new EventArgs());
            }
            else
            {
                _server = "";
                _login = "";
                _password = "";
                _database = "";
            }
        }

        /// <summary>
        /// Zapisuje obiekt do pliku w okreslonym miejscu
        /// </summary>
        /// <param name="settingsFile">Plik z ustawieniami</param>
        public void SaveSettings(string settingsFile)
        {
            // Writes no PlainText or AutoInitialize column, so a file saved here reloads with true
            // as DecryptData's third argument and never raises AutoInitializeDetected.
            DataTable setDT = new DataTable();
            DataSet dtSet = new DataSet();
            dtSet.Tables.Add(setDT);
            setDT.Columns.Add("Server", typeof(string));
            setDT.Columns.Add("Login", typeof(string));
            setDT.Columns.Add("Pass", typeof(string));
            setDT.Columns.Add("Database", typeof(string));
            setDT.Columns.Add("Version", typeof(string));
            DataRow dtRow = setDT.NewRow();
            setDT.Rows.Add(dtRow);

            dtRow["Server"] = Symmetric.EncryptData(_key, _server);
            dtRow["Login"] = Symmetric.EncryptData(_key, _login);
            dtRow["Pass"] = Symmetric.EncryptData(_key, _password);
            dtRow["Database"] = Symmetric.EncryptData(_key, _database);
            // Written as at least 2: _version 1 saves "2", and 3 saves "3"; the _version field
            // itself is left unchanged.
            dtRow["Version"] = (_version <= 1 ? 2 : _version).ToString();


            try
            {
                dtSet.WriteXml(settingsFile);
            }
            catch (Exception ex)
            {
                // WriteXml failures, such as a missing folder or no write access, reach the
                // caller.
                throw ex;
            }
        }

        /// <summary>
        /// Reads the file named by DefaultSettingsFile; a missing file leaves the current values in
        /// place.
        /// </summary>
        public void LoadSettings()
        {
            LoadSettings(this.DefaultSettingsFile);
        }

        /// <summary>
        /// Otwiera polaczenie do bazty danych
        /// </summary>
        /// <returns>Prawda gdy otwarcie sie powiodlo</returns>
        public bool Open()
        {
            //Brak danych polaczenia
            if (_server == "" && _login == "" && _password == "" && _database == "")
                return false;

            // Reading Connection can dispose and replace the cached SqlConnection if a setting
            // changed since the last read.
            if (this.Connection != null)
            {
                try
                {
                    // An already open connection is reused; open failures reach the caller as
                    // exceptions rather than as false.
                    if (this.Connection.State != ConnectionState.Open)
                        this.Connection.Open();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                return true;
            }
            return false;
        }

        #endregion

        #region Deklaracje

        public string ConnectionString
        {
            get
            {
                // Values are set through the builder, so they are quoted as needed; the keys keep
                // their spelling, as LoginForm finds "workstation id=" in the string. Timeout is 5 seconds.
                System.Data.Common.DbConnectionStringBuilder csb = new System.Data.Common.DbConnectionStringBuilder();
                csb["trusted_connection"] = "false";
                csb["workstation id"] = Environment.MachineName;
                csb["User Id"] = _login;
                csb["data source"] = _server;
                csb["persist security info"] = "True";
                csb["initial catalog"] = _database;
                csb["Connect Timeout"] = "5";
                // An empty or whitespace-only password leaves the password key out of the string
                // entirely.
                if (_password.Trim() != "")
                    csb["password"] = _password;
                return csb.ConnectionString;
            }
        }

        public SqlConnection Connection
        {
            get
            {
                // ConnectionString is rebuilt on each read, so comparing it with the cached
                // connection's string picks up edits made through the setters.
                if (ConnectionString != null && ConnectionString != "")
                {
                    // A new SqlConnection replaces the cached one whenever any setting changed,
                    // e.g. after setting Server. The old one is disposed first.
                    if (_connection == null)
                        _connection = new SqlConnection(ConnectionString);
                    else if (_connection.ConnectionString != ConnectionString)
                    {
                        //ConnectionString zmienil wartosc, tworzymy nowe polaczenie
                        _connection.Dispose();
                        _connection = null;
                        _connection = new SqlConnection(ConnectionString);
                    }
                }
                else
                    _connection = null;
                // Callers share this instance; a later read after a setting changes disposes it,
                // so a reference held from before stops being usable.
                return _connection;
            }
        }

        /// <summary>
        /// Adres serwera bazy danych
        /// </summary>
        public string Server
        {
            get
            {
                return _server;
            }

            set
            {
                // The new value affects only the next Connection read, not a connection already
                // handed out.
                _server = value;
            }
        }

        /// <summary>
        /// Login bazy danych
        /// </summary>
        public string Login
        {
            get
            {
                return _login;
            }

            set
            {
                _login = value;
            }
        }

        /// <summary>
        /// Haslo bazy danych
        /// </summary>
        public string Password
        {
            get
            {
                return _password;
            }

            set
            {
                _password = value;
            }
        }

        /// <summary>
        /// Baza danych, w ktorej znajduja sie dane
        /// </summary>
        public string Database
        {
            get
            {
                return _database;
            }

            set
            {
                _database = value;
            }
        }

        /// <summary>
        /// Domyslny plik z ustawieniami serwera SQL
        /// </summary>
        public string DefaultSettingsFile
        {
            get
            {
                // With no override and a startup folder X, the result is X\dbSettings.xml.
                if (_defaultSettingsFile != "")
                    return _defaultSettingsFile;
                else
                    return Application.StartupPath + "\\" + "dbSettings.xml";
            }

            set
            {
                _defaultSettingsFile = value;
            }
        }

        /// <summary>
        /// Wazna WERSJA ustawien ;)
        /// </summary>
        public int Version
        {
            get
            {
                return this._version;
            }

            // A value set before LoadSettings is overwritten when the file has a parseable
            // Version; otherwise it is the value used for decryption.
            set
            {
                this._version = value;
            }
        }

        #endregion
    }

}
