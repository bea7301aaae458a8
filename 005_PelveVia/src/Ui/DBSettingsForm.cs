/*
 * Lets the user edit, test and save SQL Server connection details held in the DBSettings object
 * given to the constructor. On load, the server, login, password and database fields are copied
 * from those settings, and the settings' connection string is remembered. Opening the server list
 * enumerates visible SQL Server instances once. Opening the database list logs into master with
 * the current server and credentials and lists databases through sp_helpdb, but only when those
 * values changed since the last listing. The test methods store the fields into _server, _login,
 * _password and _database, build a connection string from them and return a numeric code that
 * PodajKomunikatBledu turns into a message, and OK saves the fields into the settings, raising
 * DatabaseNotExist or asking the user when the test did not succeed.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using PelveVia.Utils;

namespace PelveVia.Ui
{
    /// <summary>
    /// The form holds two copies of the credentials: the _last fields record what the database list
    /// was last loaded with, while _server, _login, _password and _database hold whatever the most
    /// recent test or listing used, which is what the read-only public properties return.
    /// </summary>
    public class DBSettingsForm : Form
    {

        /// <summary>
        /// When true, LoadDatabases appends the _emptyDatabeseName placeholder after the real
        /// databases, and choosing that placeholder raises AddDatabese.
        /// </summary>
        private bool _addEmptyDatabase = false;
        public bool AddEmptyDatabase
        {
            get { return _addEmptyDatabase; }
            set { _addEmptyDatabase = value; }
        }

        /// <summary>
        /// Values the database list was last loaded with; _uiDatabasesComboBox_DroppingDown
        /// compares them with the controls to skip reloading. They start empty, and listing
        /// requires a non-empty server and login, so the first drop-down that passes those checks
        /// always loads.
        /// </summary>
        private string _lastServer = "";
        private string _lastLogin = "";
        private string _lastPassword = "";

        /// <summary>
        /// Placeholder item text; _uiDatabasesComboBox_SelectedItemChanged compares the selected
        /// text with it exactly, so a real database with this exact name would be treated as the
        /// placeholder.
        /// </summary>
        private string _emptyDatabeseName = "<...nowa baza...>";
        /// <summary>
        /// sqlConnection reads only these fields, never the controls, so they must be assigned
        /// before a connection string is built; both test(ref string) and LoadDatabases copy the
        /// controls into them first.
        /// </summary>
        private string _server = "";
        private string _database = "";
        private string _login = "";
        private string _password = "";
        /// <summary>
        /// Read by _uiOkButton_Click to decide whether to warn that the application will close
        /// after a changed connection string.
        /// </summary>
        private bool _showInfoAboutClosingApplication = true;
        /// <summary>
        /// Connection string of the settings as loaded in SettingsForm_Load, compared after OK with
        /// the saved settings' string to detect a change.
        /// </summary>
        private string stringConnection;
        /// <summary>
        /// Shared connection: test replaces it on each call, and LoadDatabases assigns a new one
        /// afterwards because GetDatabases opens this field.
        /// </summary>
        private SqlConnection connection;
        /// <summary>
        /// When true, a failed test that matched no specific case shows the exception text inside
        /// the failure message.
        /// </summary>
        private bool _fullInformationAtConnectionTest = false;

        public bool FullInformationAtConnectionTest
        {
            get { return _fullInformationAtConnectionTest; }
            set { _fullInformationAtConnectionTest = value; }
        }
        /// <summary>
        /// Set after the first server enumeration so the network lookup runs at most once per form
        /// instance, even when it failed or found nothing.
        /// </summary>
        private bool _serwersFilled = false;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        private Janus.Windows.EditControls.UIComboBox _uiServersComboBox;

        private Janus.Windows.GridEX.EditControls.EditBox _uiLoginTextBox;
        private Janus.Windows.GridEX.EditControls.EditBox _uiPasswordTextBox;
        private Janus.Windows.EditControls.UIComboBox _uiDatabasesComboBox;
        private Janus.Windows.EditControls.UIButton _uiCancelButton;
        private Janus.Windows.EditControls.UIButton _uiOkButton;
        private Janus.Windows.EditControls.UIButton _uiCheckConnectionButton;
        /// <summary>
        /// Read only by SettingsForm_Load and written only by _uiOkButton_Click, so it must be
        /// non-null before the form is shown.
        /// </summary>
        private DBSettings _config;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;


        public string Server
        {
            get { return _server; }
        }
        /// <summary>
        /// Reflects the last test or listing rather than the saved settings; right after a database
        /// listing it can read master.
        /// </summary>
        public string Database
        {
            get { return _database; }
        }
        public string Login
        {
            get { return _login; }
        }
        public string Password
        {
            get { return _password; }
        }
        public Janus.Windows.EditControls.UIButton UiCancelButton
        {
            get { return _uiCancelButton; }
        }
        public Janus.Windows.EditControls.UIButton UiOkButton
        {
            get { return _uiOkButton; }
        }
        public Janus.Windows.EditControls.UIButton UiCheckConnectionButton
        {
            get { return _uiCheckConnectionButton; }
        }

        /// <summary>
        /// The settings are stored before InitializeComponent, though they are first used in the
        /// Load handler.
        /// </summary>
        public DBSettingsForm(DBSettings dbSettings)
        {
            //
            // Required for Windows Form Designer support
            //
            this._config = dbSettings;
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DBSettingsForm));
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this._uiDatabasesComboBox = new Janus.Windows.EditControls.UIComboBox();
            this._uiPasswordTextBox = new Janus.Windows.GridEX.EditControls.EditBox();
            this._uiLoginTextBox = new Janus.Windows.GridEX.EditControls.EditBox();
            this._uiServersComboBox = new Janus.Windows.EditControls.UIComboBox();
            this._uiCheckConnectionButton = new Janus.Windows.EditControls.UIButton();
            this._uiCancelButton = new Janus.Windows.EditControls.UIButton();
            this._uiOkButton = new Janus.Windows.EditControls.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(8, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 20);
            this.label2.TabIndex = 9;
            this.label2.Text = "Serwer";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(16, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 20);
            this.label4.TabIndex = 15;
            this.label4.Text = "Baza";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(8, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 20);
            this.label3.TabIndex = 11;
            this.label3.Text = "Użytkownik";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(8, 72);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 20);
            this.label5.TabIndex = 12;
            this.label5.Text = "Hasło";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this._uiDatabasesComboBox);
            this.uiGroupBox1.Controls.Add(this._uiPasswordTextBox);
            this.uiGroupBox1.Controls.Add(this._uiLoginTextBox);
            this.uiGroupBox1.Controls.Add(this._uiServersComboBox);
            this.uiGroupBox1.Controls.Add(this.label5);
            this.uiGroupBox1.Controls.Add(this.label3);
            this.uiGroupBox1.Controls.Add(this.label4);
            this.uiGroupBox1.Controls.Add(this.label2);
            this.uiGroupBox1.Controls.Add(this._uiCheckConnectionButton);
            this.uiGroupBox1.Location = new System.Drawing.Point(8, 8);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(392, 168);
            this.uiGroupBox1.TabIndex = 17;
            this.uiGroupBox1.Text = "Baza danych";
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // _uiDatabasesComboBox
            // 
            this._uiDatabasesComboBox.Location = new System.Drawing.Point(80, 96);
            this._uiDatabasesComboBox.Name = "_uiDatabasesComboBox";
            this._uiDatabasesComboBox.Size = new System.Drawing.Size(296, 20);
            this._uiDatabasesComboBox.TabIndex = 19;
            this._uiDatabasesComboBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this._uiDatabasesComboBox.DroppingDown += new System.ComponentModel.CancelEventHandler(this._uiDatabasesComboBox_DroppingDown);
            this._uiDatabasesComboBox.SelectedItemChanged += new System.EventHandler(this._uiDatabasesComboBox_SelectedItemChanged);
            this._uiDatabasesComboBox.Enter += new System.EventHandler(this._uidatabasesComboBox_Enter);
            // 
            // _uiPasswordTextBox
            // 
            this._uiPasswordTextBox.AutoScroll = false;
            this._uiPasswordTextBox.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this._uiPasswordTextBox.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this._uiPasswordTextBox.AutoScrollPosition = new System.Drawing.Point(0, 0);
            this._uiPasswordTextBox.Location = new System.Drawing.Point(80, 72);
            this._uiPasswordTextBox.Name = "_uiPasswordTextBox";
            this._uiPasswordTextBox.PasswordChar = '*';
            this._uiPasswordTextBox.Size = new System.Drawing.Size(296, 20);
            this._uiPasswordTextBox.TabIndex = 18;
            this._uiPasswordTextBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this._uiPasswordTextBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _uiLoginTextBox
            // 
            this._uiLoginTextBox.AutoScroll = false;
            this._uiLoginTextBox.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this._uiLoginTextBox.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this._uiLoginTextBox.AutoScrollPosition = new System.Drawing.Point(0, 0);
            this._uiLoginTextBox.Location = new System.Drawing.Point(80, 48);
            this._uiLoginTextBox.Name = "_uiLoginTextBox";
            this._uiLoginTextBox.Size = new System.Drawing.Size(296, 20);
            this._uiLoginTextBox.TabIndex = 17;
            this._uiLoginTextBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this._uiLoginTextBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _uiServersComboBox
            // 
            this._uiServersComboBox.Location = new System.Drawing.Point(80, 24);
            this._uiServersComboBox.Name = "_uiServersComboBox";
            this._uiServersComboBox.Size = new System.Drawing.Size(296, 20);
            this._uiServersComboBox.TabIndex = 16;
            this._uiServersComboBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this._uiServersComboBox.DroppingDown += new System.ComponentModel.CancelEventHandler(this._uiServersComboBox_DroppingDown);
            // 
            // _uiCheckConnectionButton
            // 
            this._uiCheckConnectionButton.Location = new System.Drawing.Point(240, 128);
            this._uiCheckConnectionButton.Name = "_uiCheckConnectionButton";
            this._uiCheckConnectionButton.Size = new System.Drawing.Size(136, 23);
            this._uiCheckConnectionButton.TabIndex = 20;
            this._uiCheckConnectionButton.Text = "&Sprawdź połączenie";
            this._uiCheckConnectionButton.Click += new System.EventHandler(this._uiCheckConnectionButton_Click);
            // 
            // _uiCancelButton
            // 
            this._uiCancelButton.Location = new System.Drawing.Point(328, 184);
            this._uiCancelButton.Name = "_uiCancelButton";
            this._uiCancelButton.Size = new System.Drawing.Size(75, 23);
            this._uiCancelButton.TabIndex = 18;
            this._uiCancelButton.Text = "&Anuluj";
            this._uiCancelButton.Click += new System.EventHandler(this._uiCancelButton_Click);
            // 
            // _uiOkButton
            // 
            this._uiOkButton.Location = new System.Drawing.Point(248, 184);
            this._uiOkButton.Name = "_uiOkButton";
            this._uiOkButton.Size = new System.Drawing.Size(75, 23);
            this._uiOkButton.TabIndex = 19;
            this._uiOkButton.Text = "&OK";
            this._uiOkButton.Click += new System.EventHandler(this._uiOkButton_Click);
            // 
            // DBSettingsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(193)), ((System.Byte)(210)), ((System.Byte)(238)));
            this.ClientSize = new System.Drawing.Size(410, 216);
            this.Controls.Add(this._uiOkButton);
            this.Controls.Add(this._uiCancelButton);
            this.Controls.Add(this.uiGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DBSettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ustawienia - Baza danych";
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region SqlConnection


        /// <summary>
        /// Buduje łańcuch połączenia z serwerem SQL na podstawie podanych danych
        /// </summary>
        private string sqlConnection()
        {
            // Builds SQL Server authentication from _login. Pooling is off, so each test opens a
            // new physical connection instead of reusing one. Example: server SRV\SQL1, login
            // user1 and database master give a string with Data Source=SRV\SQL1 and Initial
            // Catalog=master.
            SqlConnectionStringBuilder sqlConnection = new SqlConnectionStringBuilder();

            sqlConnection.WorkstationID = System.Environment.MachineName;
            sqlConnection.Pooling = false;
            sqlConnection.PacketSize = 4096;
            sqlConnection.UserID = _login;
            // An empty password leaves the Password key out of the string entirely.
            if (_password != "")
                sqlConnection.Password = _password;

            sqlConnection.DataSource = _server;
            sqlConnection.PersistSecurityInfo = false;
            sqlConnection.InitialCatalog = _database;

            return sqlConnection.ConnectionString;
        }
        /// <summary>
        /// Items are appended and never cleared here, so a second call would add every entry again;
        /// _uiServersComboBox_DroppingDown prevents that with _serwersFilled.
        /// </summary>
        private void fillServers()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // On runtime major version 2 the enumerator is reached by reflection through its
                // assembly-qualified name; on other versions it is called directly. Both branches
                // list entries as SERVER or SERVER\INSTANCE.
                if (Environment.Version.Major == 2)
                {
                    // nm framework 2.0 				
                    Type sqlEnumType = Type.GetType("System.Data.Sql.SqlDataSourceEnumerator, System.Data, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089");

                    PropertyInfo piInstance = sqlEnumType.GetProperty(
                        "Instance", BindingFlags.Public | BindingFlags.Static);
                    object sqlEnum = piInstance.GetValue(null, null);
                    System.Type sqlEnumInstanceType = sqlEnum.GetType();

                    #region dotNet 2.0
                    MethodInfo getSources = sqlEnumInstanceType.GetMethod("GetDataSources");

                    System.Data.DataTable table = (System.Data.DataTable)getSources.Invoke(sqlEnum, null);

                    foreach (System.Data.DataRow row in table.Rows)
                    {
                        string serverName = row["ServerName"].ToString();
                        // A DBNull instance column marks the default instance, listed by server
                        // name alone; otherwise the instance follows a backslash, so SRV with SQL1
                        // gives SRV\SQL1.
                        if (row["InstanceName"] != System.DBNull.Value)
                            serverName += @"\" + row["InstanceName"].ToString();
                        _uiServersComboBox.Items.Add(serverName);
                    }
                    #endregion
                }
                else
                {
                    System.Data.DataTable table = System.Data.Sql.SqlDataSourceEnumerator.Instance.GetDataSources();

                    foreach (System.Data.DataRow row in table.Rows)
                    {
                        string serverName = row["ServerName"].ToString();
                        string instanceName = row["InstanceName"].ToString();
                        // A DBNull instance converts to an empty string, so the same rule applies
                        // here through IsNullOrEmpty.
                        string comboboxItemName = string.IsNullOrEmpty(instanceName) ? serverName : serverName + "\\" + instanceName;
                        _uiServersComboBox.Items.Add(comboboxItemName);
                    }

                }
            }
            catch (Exception)
            {
                // Any failure, including a missing enumerator type, only shows this message;
                // entries added before the failure stay in the list.
                MessageBox.Show("Wystąpił problem podczas pobierania listy dostępnych serwerów");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            this.Cursor = Cursors.Default;

            // The placeholder goes into the editable text itself, so it becomes the server value a
            // later test or save would use unless the user replaces it.
            if (_uiServersComboBox.Items.Count == 0 && _uiServersComboBox.Text.Length == 0)
                _uiServersComboBox.Text = "<Brak dostępnych serwerów SQL>";
        }

        /// <summary>
        /// Raised by OK when the test reports a missing database; handlers receive Cancel preset to
        /// true, so saving continues only if a handler clears it.
        /// </summary>
        public event System.ComponentModel.CancelEventHandler DatabaseNotExist;
        /// <summary>
        /// Raised when the placeholder item is chosen; the handler reports success and the new name
        /// back through the event arguments.
        /// </summary>
        public event AddDatabeseEventHandler AddDatabese;

        /// <summary>
        /// Łączy sie z serwerem i pobbiera listę baz danych
        /// </summary>
        private void LoadDatabases()
        {
            // The credentials are remembered before connecting, so even a failed load counts as
            // done for these values, and the next drop-down does not retry until one of them is
            // edited.
            this._lastServer = this._uiServersComboBox.Text;
            this._lastLogin = this._uiLoginTextBox.Text;
            this._lastPassword = this._uiPasswordTextBox.Text;

            // Kept so the user's typed database survives the list being rebuilt, and restored at
            // the end.
            string lastDatabase = this._uiDatabasesComboBox.Text;

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            _uiDatabasesComboBox.Items.Clear();


            _server = this._uiServersComboBox.Text;
            _login = this._uiLoginTextBox.Text;
            _password = this._uiPasswordTextBox.Text;
            // The listing connects to master rather than to the chosen database, which may not
            // exist yet.
            _database = "master";

            string ConnectionError = "";
            int res = 0;
            // Only code 1 lets listing continue; any other code shows its message and leaves the
            // list empty.
            res = this.test(ref ConnectionError, sqlConnection());


            if (res != 1)
            {
                MessageBox.Show(PodajKomunikatBledu(res) + "\n\rDostępne bazy danych nie mogą zostać wyświetlone.", "Ustawienia bazy danych");
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                return;
            }

            // test closed and replaced the shared connection, and GetDatabases opens whatever this
            // field holds, so a fresh connection is assigned here.
            connection = new SqlConnection(sqlConnection());


            DataTable dataTable = GetDatabases();

            // The placeholder is added only when at least one database was found, so an empty
            // result leaves the list empty even with AddEmptyDatabase set.
            if (dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    _uiDatabasesComboBox.Items.Add(dataTable.Rows[i]["Nazwa"].ToString());
                }

                if (AddEmptyDatabase)
                    _uiDatabasesComboBox.Items.Add(this._emptyDatabeseName);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            else
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            _uiDatabasesComboBox.Text = lastDatabase;

        }

        /// <summary>
        /// Zwraca zbiór dostępnych baz danych
        /// </summary>
        /// <returns></returns>
        private DataTable GetDatabases()
        {
            // Runs sp_helpdb on the shared connection and copies the name column of each result
            // row into a one-column table whose column Nazwa is what LoadDatabases reads.
            DataColumn dataColumnNazwa = new DataColumn("Nazwa", System.Type.GetType("System.String"));


            DataTable dataTable = new DataTable();
            dataTable.Columns.Add(dataColumnNazwa);

            DataRow dataRow;

            SqlCommand cm = new SqlCommand();
            cm.CommandType = CommandType.StoredProcedure;
            cm.Connection = connection;

            cm.CommandText = "sp_helpdb";

            try
            {

                if (connection.State != ConnectionState.Open)
                    connection.Open();

                SqlDataReader dr = cm.ExecuteReader();

                while (dr.Read())
                {
                    dataRow = dataTable.NewRow();
                    dataRow["Nazwa"] = dr["name"].ToString();
                    dataTable.Rows.Add(dataRow);
                }
                return dataTable;
            }
            catch (Exception ex)
            {
                // Any error is swallowed and the rows read so far are returned, so a failure looks
                // like a shorter or empty list.
                string exception = ex.ToString();
            }
            finally
            {
                // The shared connection is closed whether reading succeeded or not.
                connection.Close();
            }
            return dataTable;
        }
        /// <summary>
        /// Opens the given string and runs a harmless print batch, returning 1 on success. On a
        /// SqlException the first error that matches a known case decides the code: -1 or -7 for
        /// the database, -2 for the login, -3 to -6 for the network, and ConnectionError receives
        /// the exception text.
        /// </summary>
        private int test(ref string ConnectionError, string connectionString)
        {
            try
            {
                // Overwrites the shared connection field on every call, so code that later uses
                // the field must assign it again, as LoadDatabases does.
                connection = new SqlConnection(connectionString);

                if (connection.State != ConnectionState.Open)
                    connection.Open();

                SqlCommand sqlCommand = new SqlCommand("print 'testing connection ...'", connection);

                sqlCommand.ExecuteNonQuery();
                connection.Close();
                return 1;
            }
            catch (SqlException sqlException)
            {
                ConnectionError = sqlException.ToString();
                try
                {
                    foreach (SqlError sqlError in sqlException.Errors)
                    {
                        // Class 11 number 4060 means the login worked but the requested database
                        // could not be opened. A second connection to master counts matching rows
                        // in sysdatabases: above zero gives -7, meaning the database exists but
                        // this login cannot open it, while zero or any error in the check gives
                        // -1.
                        if (sqlError.Class == 11 && sqlError.Number == 4060)
                        {
                            _database = "master";
                            System.Data.SqlClient.SqlConnection connection2 = new SqlConnection(sqlConnection());
                            try
                            {
                                if (connection2.State != ConnectionState.Open)
                                    connection2.Open();

                                System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand("SELECT count(*) FROM sysdatabases where [name]=@databaseName", connection2);
                                // The name comes from the database field on screen, not from the
                                // connection string being tested.
                                sqlCommand.Parameters.Add("@databaseName", _uiDatabasesComboBox.Text);
                                object obj = sqlCommand.ExecuteScalar();

                                if (obj != null)
                                    if ((int)obj > 0)
                                        return -7;
                            }
                            catch
                            {
                            }
                            finally
                            {
                                try
                                {
                                    // _database is restored from the field because it was switched
                                    // to master only to build the second connection string.
                                    _database = _uiDatabasesComboBox.Text;
                                    connection2.Close();
                                }
                                catch
                                {
                                }
                            }
                            return -1;
                        }
                        // Class 14 number 18456 is the login failure case, reported as -2.
                        if (sqlError.Class == 14 && sqlError.Number == 18456)
                        {
                            return -2;
                        }

                        // For a severity 20 error, a DNS lookup tells an unreachable host apart
                        // from a missing instance. For "HOST\INST": HOST resolves gives -6, and no
                        // HOST gives -5. For "HOST": resolves gives -4, and otherwise -5. Any other
                        // lookup error gives -3.
                        if (sqlError.Class == 20)
                        {
                            // step 2 in diagnostics - try to connect to computer by TCP/IP

                            try
                            {
                                // Uses the _server field, not the tested string, so callers must
                                // have stored the server first; both callers do.
                                if (CzyPodanoInstancje(_server))
                                {
                                    if (SprawdzCzyIstniejeKomputer(PodajSerwerBezInstancji(_server)))
                                        return -6;
                                    return -5;
                                }
                                else
                                {
                                    if (SprawdzCzyIstniejeKomputer(_server))
                                        return -4;
                                    return -5;
                                }
                            }
                            catch (Exception)
                            {
                            }
                            return -3;
                        }
                    }
                }
                catch
                {
                }
            }
            // Returned for SQL errors matching none of the cases above, and also when classifying
            // the errors itself throws.
            return 0;
        }

        /// <summary>
        /// Copies all four controls, the database included, into the fields and tests them; it sets
        /// the wait cursor and leaves resetting it to the caller.
        /// </summary>
        private int test(ref string ConnectionError)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            _server = this._uiServersComboBox.Text;
            _login = this._uiLoginTextBox.Text;
            _password = this._uiPasswordTextBox.Text;
            _database = _uiDatabasesComboBox.Text;

            return test(ref ConnectionError, sqlConnection());
        }

        /// <summary>
        /// Sprawdza czy serwer zawiera instancje
        /// </summary>
        /// <param name="server"></param>
        /// <returns>true jeśli serwer zawiera instację, false gdy nie</returns>
        private bool CzyPodanoInstancje(string server)
        {
            // IndexOf above zero needs at least one character before the backslash: SRV\SQL1 gives
            // 3 and true, \SQL1 gives 0 and false, and a name without a backslash gives -1 and
            // false.
            if (server.IndexOf("\\") > 0)
                return true;
            return false;
        }
        /// <summary>
        /// Z podanego serwera wyodrębnia nazwę serwera bez instancji
        /// </summary>
        /// <param name="server"></param>
        /// <returns>nazwa serwer bez instancji</returns>
        private string PodajSerwerBezInstancji(string server)
        {
            // For SRV\SQL1 the first part is SRV, which is then resolved in DNS.
            string[] serwerList = server.Split('\\');
            if (serwerList.Length != 0)
                return serwerList[0];
            return "";
        }
        /// <summary>
        /// Sprawdza czy komputer o podanej nazwie istnieje w sieci
        /// </summary>
        /// <param name="server">nazwa komputera</param>
        /// <returns>c true - komputer istnieje</returns>
        private bool SprawdzCzyIstniejeKomputer(string server)
        {
            IPHostEntry hostInfo;
            try
            {
                // A SocketException, as for an unknown host, counts as not found; other exceptions
                // reach test, which maps them to -3.
                hostInfo = Dns.GetHostByName(server);
            }
            catch (System.Net.Sockets.SocketException)
            {
                return false;
            }
            IPAddress[] IPaddr = hostInfo.AddressList;
            // A name that resolves to an empty address list also counts as not found.
            if (IPaddr.Length != 0)
                return true;
            else
                return false;
        }
        private int test()
        {
            // Overload used by OK, which discards the exception text.
            string ConnectionError = "";
            return test(ref ConnectionError);
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// pobiera lub ustawia informacje o pokazaniu informacji o konieczności restartu aplikacji po zmianie danych do logowania
        /// </summary>
        public bool ShowInfoAboutClosingApplication
        {
            get
            {
                return _showInfoAboutClosingApplication;
            }
            set
            {
                _showInfoAboutClosingApplication = value;
            }
        }


        #endregion

        #region eventHandlers

        private void SettingsForm_Load(object sender, System.EventArgs e)
        {
            _uiServersComboBox.Text = _config.Server;
            _uiLoginTextBox.Text = _config.Login;
            // A hidden password is not put into the field, so tests run before the user retypes it
            // connect without a password.
            _uiPasswordTextBox.Text = _config.IsPasswordHidden ? "" : _config.Password;
            _uiDatabasesComboBox.Text = _config.Database;

            // Remembered so OK can tell whether the saved settings produce a different connection
            // string.
            this.stringConnection = _config.ConnectionString;
        }

        /// <summary>
        /// kliknięcie CheckConnectionButton
        /// </summary>
        private void _uiCheckConnectionButton_Click(object sender, System.EventArgs e)
        {
            // Server, login and database must all be non-empty before testing, each with its own
            // message; the password may stay empty.
            if (this._uiServersComboBox.Text.Length == 0)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                MessageBox.Show("Połączenie nie mogło zostać zainicjowane. Brak podanego Serwera. Uzupełnij dane i spróbuj ponownie.", "Błąd bazy danych.");
                return;
            }
            if (this._uiLoginTextBox.Text.Length == 0)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                MessageBox.Show("Połączenie nie mogło zostać zainicjowane. Brak podanego Użytkownika. Uzupełnij dane i spróbuj ponownie.", "Błąd bazy danych.");
                return;
            }
            if (this._uiDatabasesComboBox.Text.Length == 0)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                MessageBox.Show("Połączenie nie mogło zostać zainicjowane. Brak podanej nazwy Bazy danych. Uzupełnij dane i spróbuj ponownie.", "Błąd bazy danych.");
                return;
            }

            string ConnectionError = "";
            int wynikTestu;

            // Code 0 has no mapped text and falls through to the generic failure message.
            wynikTestu = this.test(ref ConnectionError);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            WyswietlKomunukatBleduPolaczenia(wynikTestu, ConnectionError);
        }
        /// <summary>
        /// Maps test codes to user messages; 0 and any unknown code give an empty string.
        /// </summary>
        private string PodajKomunikatBledu(int wynikTestu)
        {
            switch (wynikTestu)
            {
                case 1: return "Test zakończony pomyślnie.";
                case -1: return "Podana baza danych nie istnieje na serwerze.";
                case -2: return "Podany login/hasło nie są autoryzowane przez serwer.";
                case -3: return "Brak połączenia z serwerem.";
                case -4: return "Uzyskano połączenie ze zdalnym komputerem jednak nie odnaleziono na nim domyślnej instancji SQL Servera.";
                case -5: return "Nie odnaleziono zdalnego komputera.";
                case -6: return "Uzyskano połączenie ze zdalnym komputerem jednak nie odnaleziono na nim podanej instancji SQL Servera.";
                case -7: return "Podany użytkownik nie ma praw do wskazanej bazy.";
            }
            return "";
        }
        /// <summary>
        /// wyświetla komunikat błędu połączenia
        /// </summary>
        /// <param name="wynikTestu"></param>
        private void WyswietlKomunukatBleduPolaczenia(int wynikTestu, string komunikatBledu)
        {

            // Every nonzero code, success included, shows its mapped message under the diagnostics
            // title; only 0 shows the generic failure text, with the exception text appended when
            // FullInformationAtConnectionTest is set.
            if (wynikTestu != 0)
            {
                MessageBox.Show(this.PodajKomunikatBledu(wynikTestu), "Diagnostyka połączenia");
                return;
            }
            if (FullInformationAtConnectionTest)
            {
                MessageBox.Show("Połączenie nie udało się." +
                    "\nSprawdź czy wprowadzone dane są poprawne." + String.Format(" [{0}]", komunikatBledu));
                return;
            }
            else
            {
                MessageBox.Show("Połączenie nie udało się." +
                    "\nSprawdź czy wprowadzone dane są poprawne.");
                return;
            }
        }
        /// <summary>
        /// kliknięcie UiOkButtonClick
        /// </summary>
        private void _uiOkButton_Click(object sender, System.EventArgs e)
        {
            // Code -1 goes to DatabaseNotExist when it has handlers, which must clear Cancel for
            // saving to continue; without handlers the user is asked. Any other code but 1 asks
            // the user whether to save anyway, and for 0 the question appears with no message
            // before it.
            int wynikTestu = test();
            if (wynikTestu == -1)
            {
                if (this.DatabaseNotExist != null)
                {
                    System.ComponentModel.CancelEventArgs cancelEventArgs = new CancelEventArgs(true);
                    this.DatabaseNotExist(this, cancelEventArgs);
                    if (cancelEventArgs.Cancel)
                        return;
                }
                else
                    if (System.Windows.Forms.MessageBox.Show(PodajKomunikatBledu(wynikTestu) + " Czy chcesz zapisać podane dane", "Ustawienia bazy danych", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    return;
            }
            else
                if (wynikTestu != 1)
                if (System.Windows.Forms.MessageBox.Show(PodajKomunikatBledu(wynikTestu) + "Czy chcesz zapisać podane dane", "Ustawienia bazy danych", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    return;
            // Saves the control values, not the tested fields, and then persists the settings.
            _config.Server = this._uiServersComboBox.Text;
            _config.Login = this._uiLoginTextBox.Text;
            _config.Password = this._uiPasswordTextBox.Text;
            _config.Database = this._uiDatabasesComboBox.Text;

            this._config.SaveSettings();

            // On a modal form this alone ends the dialog once the handler returns; Close also
            // covers a modeless form.
            DialogResult = System.Windows.Forms.DialogResult.OK;

            // The notice appears only when enabled and the saved settings yield a different
            // connection string than at load, so saving identical values shows nothing.
            if (_showInfoAboutClosingApplication &&
                stringConnection != _config.ConnectionString)
                MessageBox.Show("Ustawienia bazy danych zostały zmienione.\nAplikacja zostanie zamknięta.");
            this.Close();
        }

        /// <summary>
        /// kliknięcie przycisku Anuluj
        /// </summary>
        private void _uiCancelButton_Click(object sender, System.EventArgs e)
        {
            // For a modal dialog setting DialogResult ends ShowDialog; a modeless form must be
            // closed explicitly.
            if (this.Modal)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            else
            this.Close();
        }

        private void _uidatabasesComboBox_Enter(object sender, System.EventArgs e)
        {
        }

        private void _uiServersComboBox_DroppingDown(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The flag is set even when enumeration failed or found nothing, so the list is never
            // refilled for this form instance.
            if (!this._serwersFilled)
            {
                fillServers();
                this._serwersFilled = true;
            }
        }

        private void _uiDatabasesComboBox_SelectedItemChanged(object sender, System.EventArgs e)
        {
            // Choosing the placeholder lets a handler create a database. On success the returned
            // name is appended and selected, whose text no longer matches the placeholder;
            // otherwise the text is cleared so the placeholder is not kept as the database name.
            if (_uiDatabasesComboBox.Text == _emptyDatabeseName)
            {
                AddDatabaseEventArgs addDatabaseEventArgs = new AddDatabaseEventArgs();
                if (this.AddDatabese != null)
                    AddDatabese.Invoke(this, addDatabaseEventArgs);

                if (addDatabaseEventArgs.DatabaseAddedSuccessfully)
                {
                    Janus.Windows.EditControls.UIComboBoxItem i = _uiDatabasesComboBox.Items.Add(addDatabaseEventArgs.NewDataBaseName);
                    _uiDatabasesComboBox.SelectedItem = i;
                }
                else
                    _uiDatabasesComboBox.Text = "";
            }
        }

        private void _uiDatabasesComboBox_DroppingDown(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Listing needs a server and a login; the password may be empty.
            if (this._uiServersComboBox.Text.Length == 0)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                MessageBox.Show("Brak podanego Serwera.\n\rDostępne bazy danych nie mogą zostac wyświetlone.", "Błąd bazy danych.");
                return;
            }
            if (this._uiLoginTextBox.Text.Length == 0)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                MessageBox.Show("Brak podanego Użytkownika.\n\rDostępne bazy danych nie mogą zostac wyświetlone.", "Błąd bazy danych.");
                return;
            }

            // Reloads only when the server, login or password differs from the last load, so
            // reopening the list does not reconnect each time.
            if (this._lastServer != this._uiServersComboBox.Text
                || this._lastLogin != this._uiLoginTextBox.Text
                || this._lastPassword != this._uiPasswordTextBox.Text)
            {
                LoadDatabases();
            }
        }


        #endregion


    }
}
