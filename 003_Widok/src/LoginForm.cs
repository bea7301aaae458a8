/*
 * Shows a borderless login window that, when first shown, connects to the database, loads the
 * licence and sets up error reporting, and then lets the user sign in. The startup work runs in
 * the Shown handler through an ApplicationInitializer, which reports progress through three events
 * wired to the progress bar and the message label. The OK handler checks the schema version,
 * clears stale locks and refuses a user who already holds a login lock. It then authenticates,
 * with a forced password-change path, and requires at least one module access right. After success
 * it runs the update steps, adds a login lock and tags the connection string with the machine and
 * user; from schema version 395 on it also records attempts and enforces account blocks.
 */
using System;
using System.Linq;
using System.Net.Mail;
using System.Drawing;
using System.Security;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Resources;

using Model.Common;
using Velletec.Library.DbWrapper;
using Model.Administracja;
using Velletec.Library.Commons;
using Velletec.Library.UserAccess;
using Velletec.Library.UserAccess.AclElements;

namespace Widok
{
    public class LoginForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Created by the designer but removed from Controls in the constructor, then added back by
        /// _initializer_ProgressStart; hideProgressBar only clears the message text, so once added
        /// the bar stays.
        /// </summary>
        private Janus.Windows.EditControls.UIProgressBar uiProgressBar;
        /// <summary>
        /// Null until the form is first shown; initializeBeforeLogin and the OK handler both rely
        /// on the instance created in LoginForm_Shown.
        /// </summary>
        private ApplicationInitializer _initializer;
        /// <summary>
        /// Makes the database and licence setup in LoginForm_Shown run only on the first Shown
        /// event.
        /// </summary>
        private bool _firstRun = true;

        #region Designer controls

        private System.Windows.Forms.Panel _uiPanel1;
        private System.Windows.Forms.Label _uiPilotazLabel;
        private System.Windows.Forms.Label _uiBuildLabel;
        private System.Windows.Forms.Label _uiDataBaseLabel;
        private Widok.Common.BestiaUIButton _uianulujButton;
        private Widok.Common.BestiaUIButton _uiOkButton;
        private System.Windows.Forms.Label _uiPasswordLabel;
        private System.Windows.Forms.Label _uiLabelLogin;
        private Janus.Windows.GridEX.EditControls.EditBox _uiPasswordTextBox;
        private Janus.Windows.GridEX.EditControls.EditBox _uiLoginTextBox;
        private System.Windows.Forms.Label _uiMessageLabel;
        private System.Windows.Forms.Label labelKeys;
        private System.ComponentModel.Container components;

        #endregion

        #region kod niezmienny

        public LoginForm()
        {
            InitializeComponent();
			// The panel fills the 464x280 client area and the bar sits at y=281 below it, so the
			// bar is hidden until a progress phase starts.
			this.Controls.Remove(uiProgressBar);
            // Both edit boxes refresh the Caps Lock / Num Lock hint on every key press and again
            // when they gain focus.
            _uiLoginTextBox.KeyDown += new KeyEventHandler(HandleKeyDown);
            _uiPasswordTextBox.KeyDown += new KeyEventHandler(HandleKeyDown);

            _uiLoginTextBox.Enter += new EventHandler(CheckLockState);
            _uiPasswordTextBox.Enter += new EventHandler(CheckLockState);

            _uiPanel1.BackgroundImage = IconManager.GetImage("soltenor_splash.jpg");
            this.Icon = IconManager.GetIcon("soltenor_ico.ico");

            this.Text = "SOLTENOR Bestia:  logowanie";
            _uiPilotazLabel.Visible = false;
            var buildVersion = string.Concat(Application.ProductVersion.Split('.')[0], ".", int.Parse(Application.ProductVersion.Split('.')[1]).ToString("000"), ".", int.Parse(Application.ProductVersion.Split('.')[2]).ToString("00"), ".", int.Parse(Application.ProductVersion.Split('.')[3]).ToString("00"));
            _uiBuildLabel.Text = "Build: " + buildVersion;
            _uiBuildLabel.Text += "";
        }

        /// <summary>
        /// Wyświetla formatkę logowania
        /// </summary>
        private void InitializeComponent()
        {
            this.uiProgressBar = new Janus.Windows.EditControls.UIProgressBar();
            this._uiPanel1 = new System.Windows.Forms.Panel();
            this.labelKeys = new System.Windows.Forms.Label();
            this._uiMessageLabel = new System.Windows.Forms.Label();
            this._uiPilotazLabel = new System.Windows.Forms.Label();
            this._uiBuildLabel = new System.Windows.Forms.Label();
            this._uiDataBaseLabel = new System.Windows.Forms.Label();
            this._uianulujButton = new Widok.Common.BestiaUIButton();
            this._uiOkButton = new Widok.Common.BestiaUIButton();
            this._uiPasswordLabel = new System.Windows.Forms.Label();
            this._uiLabelLogin = new System.Windows.Forms.Label();
            this._uiPasswordTextBox = new Janus.Windows.GridEX.EditControls.EditBox();
            this._uiLoginTextBox = new Janus.Windows.GridEX.EditControls.EditBox();
            this._uiPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiProgressBar
            // 
            this.uiProgressBar.Location = new System.Drawing.Point(0, 281);
            this.uiProgressBar.Name = "uiProgressBar";
            this.uiProgressBar.ShowPercentage = true;
            this.uiProgressBar.Size = new System.Drawing.Size(464, 23);
            this.uiProgressBar.TabIndex = 8;
            this.uiProgressBar.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // _uiPanel1
            // 
            this._uiPanel1.BackColor = System.Drawing.Color.Transparent;
            this._uiPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._uiPanel1.Controls.Add(this.labelKeys);
            this._uiPanel1.Controls.Add(this._uiMessageLabel);
            this._uiPanel1.Controls.Add(this._uiPilotazLabel);
            this._uiPanel1.Controls.Add(this._uiBuildLabel);
            this._uiPanel1.Controls.Add(this._uiDataBaseLabel);
            this._uiPanel1.Controls.Add(this._uianulujButton);
            this._uiPanel1.Controls.Add(this._uiOkButton);
            this._uiPanel1.Controls.Add(this._uiPasswordLabel);
            this._uiPanel1.Controls.Add(this._uiLabelLogin);
            this._uiPanel1.Controls.Add(this._uiPasswordTextBox);
            this._uiPanel1.Controls.Add(this._uiLoginTextBox);
            this._uiPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this._uiPanel1.Location = new System.Drawing.Point(0, 0);
            this._uiPanel1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this._uiPanel1.Name = "_uiPanel1";
            this._uiPanel1.Size = new System.Drawing.Size(464, 280);
            this._uiPanel1.TabIndex = 12;
            // 
            // labelKeys
            // 
            this.labelKeys.AutoSize = true;
            this.labelKeys.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelKeys.ForeColor = System.Drawing.Color.White;
            this.labelKeys.Location = new System.Drawing.Point(5, 209);
            this.labelKeys.Name = "labelKeys";
            this.labelKeys.Size = new System.Drawing.Size(54, 12);
            this.labelKeys.TabIndex = 23;
            this.labelKeys.Text = "labelKeys";
            // 
            // _uiMessageLabel
            // 
            this._uiMessageLabel.BackColor = System.Drawing.Color.Transparent;
            this._uiMessageLabel.Location = new System.Drawing.Point(5, 234);
            this._uiMessageLabel.Name = "_uiMessageLabel";
            this._uiMessageLabel.Size = new System.Drawing.Size(165, 32);
            this._uiMessageLabel.TabIndex = 21;
            // 
            // _uiPilotazLabel
            // 
            this._uiPilotazLabel.BackColor = System.Drawing.Color.Transparent;
            this._uiPilotazLabel.ForeColor = System.Drawing.Color.White;
            this._uiPilotazLabel.Location = new System.Drawing.Point(221, 196);
            this._uiPilotazLabel.Name = "_uiPilotazLabel";
            this._uiPilotazLabel.Size = new System.Drawing.Size(123, 16);
            this._uiPilotazLabel.TabIndex = 20;
            this._uiPilotazLabel.Text = "Wersja szkoleniowa";
            // 
            // _uiBuildLabel
            // 
            this._uiBuildLabel.BackColor = System.Drawing.Color.Transparent;
            this._uiBuildLabel.ForeColor = System.Drawing.Color.White;
            this._uiBuildLabel.Location = new System.Drawing.Point(363, 196);
            this._uiBuildLabel.Name = "_uiBuildLabel";
            this._uiBuildLabel.Size = new System.Drawing.Size(95, 16);
            this._uiBuildLabel.TabIndex = 19;
            this._uiBuildLabel.Text = "Build: 1.00.000.00";
            // 
            // _uiDataBaseLabel
            // 
            this._uiDataBaseLabel.BackColor = System.Drawing.Color.Transparent;
            this._uiDataBaseLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiDataBaseLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._uiDataBaseLabel.ForeColor = System.Drawing.Color.White;
            this._uiDataBaseLabel.Location = new System.Drawing.Point(5, 143);
            this._uiDataBaseLabel.Name = "_uiDataBaseLabel";
            this._uiDataBaseLabel.Size = new System.Drawing.Size(162, 54);
            this._uiDataBaseLabel.TabIndex = 18;
            this._uiDataBaseLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this._uiDataBaseLabel.Click += new System.EventHandler(this._uiDataBaseLabel_Click);
            // 
            // _uianulujButton
            // 
            this._uianulujButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._uianulujButton.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._uianulujButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uianulujButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._uianulujButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this._uianulujButton.Location = new System.Drawing.Point(405, 250);
            this._uianulujButton.Name = "_uianulujButton";
            this._uianulujButton.ShowFocusRectangle = false;
            this._uianulujButton.Size = new System.Drawing.Size(48, 23);
            this._uianulujButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this._uianulujButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this._uianulujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this._uianulujButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uianulujButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uianulujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this._uianulujButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uianulujButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this._uianulujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this._uianulujButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this._uianulujButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this._uianulujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this._uianulujButton.TabIndex = 16;
            this._uianulujButton.Text = "Anuluj";
            this._uianulujButton.UseThemes = false;
            // 
            // _uiOkButton
            // 
            this._uiOkButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._uiOkButton.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._uiOkButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiOkButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this._uiOkButton.Location = new System.Drawing.Point(341, 250);
            this._uiOkButton.Name = "_uiOkButton";
            this._uiOkButton.ShowFocusRectangle = false;
            this._uiOkButton.Size = new System.Drawing.Size(56, 23);
            this._uiOkButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this._uiOkButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this._uiOkButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this._uiOkButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiOkButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiOkButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this._uiOkButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiOkButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this._uiOkButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this._uiOkButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this._uiOkButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this._uiOkButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this._uiOkButton.TabIndex = 17;
            this._uiOkButton.TabStop = false;
            this._uiOkButton.Text = "OK";
            this._uiOkButton.UseThemes = false;
            this._uiOkButton.Click += new System.EventHandler(this._uiOkButton_Click);
            // 
            // _uiPasswordLabel
            // 
            this._uiPasswordLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._uiPasswordLabel.BackColor = System.Drawing.Color.Transparent;
            this._uiPasswordLabel.Location = new System.Drawing.Point(165, 250);
            this._uiPasswordLabel.Name = "_uiPasswordLabel";
            this._uiPasswordLabel.Size = new System.Drawing.Size(48, 23);
            this._uiPasswordLabel.TabIndex = 14;
            this._uiPasswordLabel.Text = "Hasło:";
            this._uiPasswordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _uiLabelLogin
            // 
            this._uiLabelLogin.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._uiLabelLogin.BackColor = System.Drawing.Color.Transparent;
            this._uiLabelLogin.Location = new System.Drawing.Point(165, 226);
            this._uiLabelLogin.Name = "_uiLabelLogin";
            this._uiLabelLogin.Size = new System.Drawing.Size(48, 23);
            this._uiLabelLogin.TabIndex = 12;
            this._uiLabelLogin.Text = "Login:";
            this._uiLabelLogin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _uiPasswordTextBox
            // 
            this._uiPasswordTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._uiPasswordTextBox.Location = new System.Drawing.Point(221, 250);
            this._uiPasswordTextBox.Name = "_uiPasswordTextBox";
            this._uiPasswordTextBox.PasswordChar = '*';
            this._uiPasswordTextBox.Size = new System.Drawing.Size(104, 20);
            this._uiPasswordTextBox.TabIndex = 15;
            this._uiPasswordTextBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this._uiPasswordTextBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _uiLoginTextBox
            // 
            this._uiLoginTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._uiLoginTextBox.Location = new System.Drawing.Point(221, 226);
            this._uiLoginTextBox.Name = "_uiLoginTextBox";
            this._uiLoginTextBox.Size = new System.Drawing.Size(104, 20);
            this._uiLoginTextBox.TabIndex = 13;
            this._uiLoginTextBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this._uiLoginTextBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // LoginForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoSize = true;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(464, 280);
            this.ControlBox = false;
            this.Controls.Add(this._uiPanel1);
            this.Controls.Add(this.uiProgressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bestia:  logowanie";
            this.Shown += new System.EventHandler(this.LoginForm_Shown);
            this._uiPanel1.ResumeLayout(false);
            this._uiPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Standard dispose pattern: container-owned components are released only on explicit
            // disposal, then the base form cleans up.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Podejmij próbę zlokalizowania bazy danych i połącz się z nią.
        /// </summary>
        /// <returns>TRUE kiedy udało się - FALSE jeżeli nie udało się.</returns>
        private bool initializeBeforeLogin(bool forceChoose)
        {
            // Pierwszym krokiem jest zlokalizowanie serwera.
            if (!_initializer.DBInitialize(forceChoose))
            {
                // A failed database lookup stops here, before the licence is touched; when called
                // from LoginForm_Shown this cancels the whole dialog.
                return false;
            }
            // DoEvents lets the label repaint, since this runs on the UI thread inside the Shown
            // handler.
            _uiDataBaseLabel.Text = _initializer.GetDatabaseName();
            Application.DoEvents();

            // Zlokalizuj licencję
            if (!_initializer.LicencjaInitialize())
            {
                // The licence must load before anything below, because the error-reporting setup
                // reads Licencja.Instance.
                return false;
            }

            if (_initializer.IsDatabaseIsAfterInitialization())
            {
                // A database that reports it has just been initialized is updated with false here;
                // the OK handler later calls the same method with true.
                _initializer.UpdateDatabase(false);
            }
            // Clears any activity text left by the progress phases above.
            hideProgressBar();

			// Zarejestruj serwer dostawców.
            _initializer.SetUpLocalLiveUpdate();

            // Pobierz informację o jednostce
            _initializer.PelneInformacjeOJednostce();

            // ustalenie adresu błędu na podstawie typu jednostki
            if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.POZ)
            {
                // For POZ units the contact is the unit name plus "SJOB" and 12 characters of the
                // licence key from index 4, e.g. key ABCDEFGHIJKLMNOPQR gives EFGHIJKLMNOP; the
                // key must be at least 16 characters long.
                PelveVia.ErrorHandling.ErrorMessageBox.Contact = string.Format("{0} {1}", Licencja.Instance.Nazwa, string.Format("SJOB{0}", Licencja.Instance.KluczLicencyjny.Substring(4, 12)));
                // Only the POZ branch sets a destination address; the other branch leaves
                // DestinationEmail as it was.
                PelveVia.ErrorHandling.ErrorMessageBox.DestinationEmail = "zgloszenia@support.example";
            }
            else
            {
                // Other unit types use the full licence key in the contact line.
                PelveVia.ErrorHandling.ErrorMessageBox.Contact = string.Format("{0} {1}", Licencja.Instance.Nazwa, Model.Common.Licencja.Instance.KluczLicencyjny);
            }

            PelveVia.ErrorHandling.ErrorMessageBox.From = Licencja.Instance.Nazwa;
            PelveVia.ErrorHandling.ErrorMessageBox.WindowIcon = IconManager.GetIcon("bug_red.ico");
            PelveVia.ErrorHandling.ErrorMessageBox.HideSendButton = true;

            // Returning true lets LoginForm_Shown enable the inputs; the label click handler
            // ignores the result.
            return true;
        }

        private void _uiOkButton_Click(object sender, System.EventArgs e)
        {
            _uiMessageLabel.Text = "";
            // Refresh repaints the cleared label at once, because the work below blocks the UI
            // thread.
            _uiMessageLabel.Refresh();

            // Czy coś wpisano do pól login i hasło
            if (_uiLoginTextBox.Text == "" || _uiPasswordTextBox.Text == "")
            {
                // Both fields must be non-empty; the button stays enabled so the user can retry.
                _uiMessageLabel.Text = "Wpisz coś!";
                return;
            }

            // Zablokuj przycisk ok
            _uiOkButton.Enabled = false;

            // Stays false unless the prc path, authentication or the access check sets it; every
            // catch below leaves it false.
            bool loggedOk = false;

            var dbv = new DbUpdater(AbstractMSSQLWrapper.ConnectionString);

            var prc = false;

            // When the program expects schema 155 or later but the database is older, credentials
            // are not checked at all; the login counts as successful so the update steps below can
            // bring the schema up.
            if (DbUpdater.SoftwareDBVersion >= 155 && dbv.CurrentDbVersion < 155)
            {
                prc = true;
                loggedOk = true;
            }

            if (!prc)
            {
                try
                {
                    // Jeszcze przed zalogowaniem sprawdźmy czy nie ma jakiś starych blokad, które - fizycznie rzecz biorąc - powinny być usunięte
                    if (dbv.IsDbVersionCurrent() < 0)
                    {
                        // A negative result from IsDbVersionCurrent triggers removal of leftover
                        // locks before anyone logs in.
                        ListaBlokad.UsunBlokady();
                    }

                    // Sprawdzenie dostępności loginu
                    if (_uiLoginTextBox.Text != "sysadmin" && dbv.CurrentDbVersion >= 112)
                    {
                        if (Licencja.Instance.TypJednostki != Licencja.TypJednostkiEnum.POZ)
                        {
                            // Non-POZ units clear locks again right before the check below.
                            Model.Administracja.ListaBlokad.UsunBlokady();
                        }

                        if (DBWrapper.ACL.Manager.Acl.Users.Contains(_uiLoginTextBox.Text))
                        {
                            // A login lock row for the user's ACL id means another station is
                            // logged in with this account; these rows are added at the end of a
                            // successful login.
                            if (Model.Administracja.ListaBlokad.PodajIDBlokdadyLogowaniaDlaUzytkownika(((AclDbElement)DBWrapper.ACL.Manager.Acl.Users[_uiLoginTextBox.Text]).Id).Rows.Count > 0)
                            {
                                MessageBox.Show("Użytkownik jest obecnie zalogowany na innej stacji, spróbuj za chwilę lub skontaktuj się z administratorem. Kliknij 'Pomoc', aby poznać szczegóły dotyczące odblokowania użytkownika.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0, "http://pomoc.example/node/107", HelpNavigator.Index);
                                // Re-enabled before returning so the user can try again later.
                                _uiOkButton.Enabled = true;
                                return;
                            }
                        }
                    }

                    var ccv = DbUpdater.SoftwareDBVersion;

                    // Logujemy użytkownika
                    try
                    {
                        // Logujemy użytkownika
                        loggedOk = DBWrapper.ACL.Manager.LoginUser(_uiLoginTextBox.Text, _uiPasswordTextBox.Text);
                    }
                    catch (Velletec.Library.UserAccess.HaveToChangePasswordException)
                    {
                        // The change-password dialog is seeded with the password just typed; on OK
                        // the new password replaces the field text, is saved for LoggedUser and is
                        // used for a second LoginUser call.
                        using (ZmianaHaslaForm loginForm = new ZmianaHaslaForm(_uiPasswordTextBox.Text))
                        {
                            if (loginForm.ShowDialog() == DialogResult.OK)
                            {
                                _uiPasswordTextBox.Text = loginForm.ZmienioneHaslo;
                                DBWrapper.ACL.Manager.Acl.LoggedUser.ChangePassword(loginForm.ZmienioneHaslo);
                                loggedOk = DBWrapper.ACL.Manager.LoginUser(_uiLoginTextBox.Text, loginForm.ZmienioneHaslo);
                            }
                            else
                            {
                                // Cancelling the password change ends the attempt without a
                                // failed-login entry.
                                _uiOkButton.Enabled = true;
                                return;
                            }
                        }
                    }

                    if (loggedOk)
                    {
                        // Valid credentials are not enough: the user needs access to at least one
                        // of five modules, otherwise loggedOk turns false and the failure branch
                        // below runs.
                        bool anyAccess = false;
                        if (DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.Uchwaly.Dostep))
                        {
                            anyAccess = true;
                        }
                        if (DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.WPF_Modul.Dostep))
                        {
                            anyAccess = true;
                        }
                        if (DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.Sprawozdania.Dostep))
                        {
                            anyAccess = true;
                        }
                        if (DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.Raporty.Dostep))
                        {
                            anyAccess = true;
                        }
                        if (DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.Administracja.Dostep))
                        {
                            anyAccess = true;
                        }
                        loggedOk = anyAccess;
                        if (!loggedOk)
                        {
                            MessageBox.Show("Użytkownik nie ma przydzielonych praw. Skontaktuj się z administratorem.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                catch (TypeInitializationException ex)
                {
                    // Shows a general hint first, then the exception message joined with its inner
                    // exception's message; loggedOk stays false, so the failure branch still runs.
                    MessageBox.Show("Nie udało się zalogować użytkownika prawdopodobnie\nz powodu nieprawidło ustawionej bazy danych.\n\nSprawdź ustawienia bazy danych i uprawnienia użytkownika.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    string msg = ex.Message + "\n" + ex.InnerException.Message;
                    MessageBox.Show("Treść błędu :" + msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    MessageBox.Show("Połączenie z bazą danych jest w tej chwili nie dostępne.\r\nPrawdopodobnie przyczyną tego może być brak połączenia sieciowego lub\r\nprowadzone w tym momencie prace administracyjne nad bazą danych.\r\nSpróbuj później, lub skontaktuj się z administratorem.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The application exits and the handler returns with the OK button still
                    // disabled.
                    Application.Exit();
                    return;
                }
            }

            if (loggedOk)
            {
                // Success path: the event is logged first, then notification channels are
                // subscribed while the logged user is set.
                Model.Administracja.EventLog.Instance.LogEvent("Logowanie " + _uiLoginTextBox.Text, Model.Administracja.EventDomain.Logowanie, Model.Administracja.EventType.Information);

                // automatycznie subskrybujemy wszystkie kanaly Notyfikacji. Na razie w prosty ale ogolny sposob wykonamy to tutaj, 
                // bo tu stoi nam logowany uzytkownik jako obiekt. I jako argument w fukncji subskrybujacej.
                Notifier.Instance.SubscribeToAllChannels();

                bool showUpdateForm;
                if (prc)
                {
                    // The prc path always shows the update steps, because the schema is known to
                    // be behind.
                    showUpdateForm = true;
                }
                else
                {
                    showUpdateForm = DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.Administracja_LiveUpdate.Pobieranie);
                }
                if (showUpdateForm)
                {
                    // Updates the database, marks it as OK and starts the local and remote file
                    // exchange server, in that order.
                    _initializer.UpdateDatabase(true);
                    _initializer.SetDataBaseOK();
                    _initializer.SetUpLocalAndRemoteLiveUpdate();    // uruchom serwer wymiany plikow
                }
                // sprawdzenie aktualności bazy danych – odpytanie serwera wymiany plików.
                _initializer.CheckIfDataBaseIsCurrent(showUpdateForm);
                // Adds the login lock checked on other stations, except for sysadmin, schemas
                // below 112, or (from 395) a user who is temporarily or permanently blocked, since
                // the block check below cancels that login.
                if (_uiLoginTextBox.Text != "sysadmin" && dbv.CurrentDbVersion >= 112
                    && !(dbv.CurrentDbVersion >= 395 && (Uzytkownik.CzyCzasowoZablokowany(_uiLoginTextBox.Text) || Uzytkownik.CzyNaStaleZablokowany(_uiLoginTextBox.Text))))
                {
                    // dodanie blokady loggowania
                    Model.Administracja.ListaBlokad.DodajBlokadeLogowania();
                }


                // With DialogResult set, the modal dialog closes after this handler ends; the
                // block checks below can still switch it to Cancel.
                DialogResult = DialogResult.OK;

                // Finds the single segment that begins with exactly "workstation id="
                // (case-sensitive, no leading space); more than one such segment makes
                // SingleOrDefault throw.
                string workstationPart = AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString.Split(';').SingleOrDefault(part => part.StartsWith("workstation id="));

                if (workstationPart != null)
                {
                    AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString.Replace(workstationPart, "workstation id=" + System.Environment.MachineName + "\\" + _uiLoginTextBox.Text);
                }

                // Account blocking applies only from schema 395, because it uses Uzytkownik's
                // block and attempt data.
                if (dbv.CurrentDbVersion >= 395)
                {
                    // Zdarzenie udanego logowania
                    if (Uzytkownik.CzyCzasowoZablokowany(_uiLoginTextBox.Text))
                    {
                        // skasuj ewentualne informacje o chybionych próbach logowania
                        Uzytkownik.WyzerujLicznikProbLogowania(_uiLoginTextBox.Text);
                        // For a temporarily blocked user the failed-attempt counter is reset, but
                        // the login is still refused by switching the result to Cancel.
                        MessageBox.Show("Ten użytkownik został czasowo zablokowany.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        DialogResult = DialogResult.Cancel;
                    }
                    else if (Uzytkownik.CzyNaStaleZablokowany(_uiLoginTextBox.Text))
                    {
                        MessageBox.Show("Ten użytkownik został zablokowany.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        DialogResult = DialogResult.Cancel;
                    }
                    else
                    {
                        // logowanie udane, wyczyszczenie czasu pomyłki tego użytkownika
                        Uzytkownik.ZarejestrujUdaneLogowanie(_uiLoginTextBox.Text);
                    }
                }

            }
            else
            {

                // Failure path: reached after bad credentials, no module rights or a caught
                // type-initialization error.
                Model.Administracja.EventLog.Instance.LogEvent("Nieudane logowanie " + _uiLoginTextBox.Text, Model.Administracja.EventDomain.Logowanie, Model.Administracja.EventType.Warning);

                _uiMessageLabel.Text = "Błąd!";
                // The failed attempt is recorded first, so the checks below see the updated state;
                // the checks run in order: admin block, then permanent block, then temporary
                // block.
                if (dbv.CurrentDbVersion >= 395)
                {
                    // Zbadaj powód problemu logowania
                    Uzytkownik.ZarejestrujNieudaneLogowanie(_uiLoginTextBox.Text);
                    if (Uzytkownik.SprawdzCzyJestZablokowany(_uiLoginTextBox.Text))
                    {
                        MessageBox.Show("Ten użytkownik został zablokowany przez administratora systemu.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (Uzytkownik.CzyNaStaleZablokowany(_uiLoginTextBox.Text))
                    {
                        MessageBox.Show("Ten użytkownik został zablokowany.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (Uzytkownik.CzyCzasowoZablokowany(_uiLoginTextBox.Text))
                    {
                        MessageBox.Show("Ten użytkownik został czasowo zablokowany.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // If no block applies yet, the time of this failure is recorded so that
                        // repeated failures can lead to a block.
                        Uzytkownik.ZarejestrujCzasNieudanegoLogowanieDoBlokady(_uiLoginTextBox.Text);
                    }
                }
            }

            // Reached after both success and failure; a successful login normally closes the form
            // anyway.
            _uiOkButton.Enabled = true;
        }

        private void LoginForm_Shown(object sender, System.EventArgs e)
        {
            // Lets the window paint fully before the blocking initialization starts.
            Application.DoEvents();
            if (_firstRun)
            {
                // Inputs stay disabled until the database and licence are ready, so OK cannot run
                // against an uninitialized connection.
                _uiOkButton.Enabled = false;
                _uiLoginTextBox.Enabled = false;
                _uiPasswordTextBox.Enabled = false;
                _uiPasswordLabel.Enabled = false;
                _uiLabelLogin.Enabled = false;
                Application.DoEvents();
                // The flag is cleared before initialization, so another Shown event never repeats
                // it, even after a failure.
                _firstRun = false;

                _initializer = new ApplicationInitializer(this);
                // The progress events must be wired before initializeBeforeLogin, which can raise
                // them.
                _initializer.CounterEventHandler += new Velletec.Library.DbWrapper.CounterEventHandler(_initializer_CounterEventHandler);
                _initializer.ProgressStart += new IntEventHandler(_initializer_ProgressStart);
                _initializer.ProgressStop += new EventHandler(_initializer_ProgressStop);

                if (!initializeBeforeLogin(false))
                {
                    // Setting DialogResult on the modal form closes it with Cancel.
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }
                _uiOkButton.Enabled = true;
                _uiLoginTextBox.Enabled = true;
                _uiPasswordTextBox.Enabled = true;
                _uiPasswordLabel.Enabled = true;
                _uiLabelLogin.Enabled = true;
                // Enter triggers OK only after initialization has succeeded.
                this.AcceptButton = this._uiOkButton;
                _uiLoginTextBox.Focus();
            }

        }

        /// <summary>
        /// A negative counter fills the bar completely; values at or above Maximum are ignored,
        /// e.g. with Maximum 100 a counter of 100 changes nothing and -1 sets the value to 100.
        /// </summary>
        public void _initializer_CounterEventHandler(object sender, Velletec.Library.DbWrapper.CounterEventArgs e)
        {
            if (e.Counter < 0)
            {
                uiProgressBar.Value = uiProgressBar.Maximum;
                Application.DoEvents();
            }
            else
            {
                if (e.Counter < uiProgressBar.Maximum)
                {
                    uiProgressBar.Value = e.Counter;
                    Application.DoEvents();
                }
            }
        }
        public void _initializer_ProgressStart(object sender, int max, string activityText)
        {
            // Adds the bar below the panel, shows the activity text, then resets the value to 0
            // before setting the new maximum.
            this.Controls.Add(uiProgressBar);
            _uiMessageLabel.Text = activityText;
            Application.DoEvents();
            uiProgressBar.Value = 0;
            uiProgressBar.Maximum = max;
        }
        private void hideProgressBar()
        {
            // Clears only the activity text; the bar itself stays in Controls.
            _uiMessageLabel.Text = "";
            Application.DoEvents();
        }

        private void _initializer_ProgressStop(object sender, EventArgs e)
        {
            hideProgressBar();
        }

        private void _uiDataBaseLabel_Click(object sender, EventArgs e)
        {
            // Clicking the database name forces the database choice again, and the licence and
            // error-reporting setup runs once more.
            initializeBeforeLogin(true);
        }

        #endregion

        private void HandleKeyDown (object sender, KeyEventArgs e)
        {
            // Both handlers produce the same hint text, e.g. both locks on give " CapsLock
            // NumLock ", and an empty string when neither is on.
            bool isNumOn = Control.IsKeyLocked(Keys.NumLock);
            bool isCapsOn = Control.IsKeyLocked(Keys.CapsLock);

            if (!isNumOn && !isCapsOn)
            {
                this.labelKeys.Text = string.Empty;                
            }
            else
            {
                this.labelKeys.Text = (isCapsOn ? " CapsLock " : string.Empty) + (isNumOn ? " NumLock " : string.Empty);
            }                
        }

        private void CheckLockState(object sender, EventArgs e)
        {
            // Runs on focus entry so the hint is correct before the first key press.
            bool isNumOn = Control.IsKeyLocked(Keys.NumLock);
            bool isCapsOn = Control.IsKeyLocked(Keys.CapsLock);

            if (!isNumOn && !isCapsOn)
            {
                this.labelKeys.Text = string.Empty;
            }
            else
            {
                this.labelKeys.Text = (isCapsOn ? " CapsLock " : string.Empty) + (isNumOn ? " NumLock " : string.Empty);
            }
        }
    }
}
