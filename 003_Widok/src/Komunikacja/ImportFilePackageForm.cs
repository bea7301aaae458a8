/*
 * Dialog that builds a communication package from chosen files, a name, a description,
 * confirmation options and checked recipient units. The constructor fills two grids from database
 * wrappers, the Dodaj and Usuń buttons edit a list of file paths, and the Zapisz handler turns
 * each path into a PlikSkladnik and each checked recipient row into a Guid. It then validates the
 * result and closes with OK, and the caller reads the PaczkaKomunikacyjna property afterwards. The
 * contact-person grid sits in the MailReciversGroup, which the designer hides, and only the Do
 * subwencji button works on it.
 */
namespace Widok.Komunikacja
{
    /// <summary>
    /// Klasa tworzenia nowej paczki komunikacyjnej
    /// </summary>
    public class ImportFilePackageForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Janus.Windows.EditControls.UIGroupBox _uiBottomGrBox;
        protected Widok.Common.BestiaUIButton uiCancelButton;
        private System.Windows.Forms.ListBox _uiFilesListbox;
        protected Widok.Common.BestiaUIButton uiDeleteFileButton;
        protected Widok.Common.BestiaUIButton uiAddFileButton;
        protected Widok.Common.BestiaUIButton uiCreateButton;
        private Widok.Common.BestiaExplorerBar bestiaExplorerBar1;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl1;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl2;
        private System.Windows.Forms.RadioButton uiPackageTypeRadioButton;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl3;
        private System.Windows.Forms.Label label1;
        private Janus.Windows.GridEX.EditControls.EditBox uiPackageDescriptionTextBox;
        private System.Windows.Forms.Label label10;
        private Janus.Windows.GridEX.EditControls.EditBox uiPackageNameTextBox;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl5;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl6;
        private Velletec.Library.Grid.Grid uiGridOdbiorcy;
        private Velletec.Library.Grid.Grid uiGridOsobyKontaktowe;
        private Janus.Windows.EditControls.UICheckBox _uiWymagajPotwierdzeniaCheckBox;
        private Janus.Windows.EditControls.UICheckBox _uiUmozliwiajPotwierdzenieCheckBox;
        protected Widok.Common.BestiaUIButton _uiMarkDoSubwencjiButton;

        public ImportFilePackageForm()
        {
            // Grids must exist before SetDataSource, so InitializeComponent runs first; the
            // recipient grid's rows are later read back by the create handler as DataRowViews.
            InitializeComponent();
            DBWrapper.Administracja.DBJednostkaOdbiorca dbOdbiorcy = new DBWrapper.Administracja.DBJednostkaOdbiorca();
            uiGridOdbiorcy.SetDataSource("", dbOdbiorcy.getOdbiorcy(), false);

            DBWrapper.Administracja.DBJednostkaDodatkoweOsoby dbOsoby = new DBWrapper.Administracja.DBJednostkaDodatkoweOsoby(System.Guid.Empty);
            uiGridOsobyKontaktowe.SetDataSource("", dbOsoby.GetEmialsTable(), false);
        }

        /// <summary>
        /// Assigned only in uiCreateButton_Click while the radio button is checked; the caller
        /// reads it once the dialog returns OK.
        /// </summary>
        public Model.Komunikacja.PaczkaKomunikacyjna PaczkaKomunikacyjna { get; set; }

        /// <summary>
        /// Anuluj dialog
        /// </summary>
        private void uiCancelButton_Click(object sender, System.EventArgs e)
        {
            // On a modal form, setting DialogResult closes the dialog.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void uiAddFileButton_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            // Only one path is added per click, and the same path may be added twice.
            if (openFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                this._uiFilesListbox.Items.Add(openFileDialog.FileName);
            }
        }

        private void uiDeleteFileButton_Click(object sender, System.EventArgs e)
        {
            // SelectedItem is null when nothing is selected, so the click then does nothing.
            // Remove drops the first equal string, so with duplicate paths the removed entry may
            // sit at a different index than the selected one.
            if (this._uiFilesListbox.SelectedItem != null)
            {
                this._uiFilesListbox.Items.Remove(this._uiFilesListbox.SelectedItem);
            }
        }

        private void uiCreateButton_Click(object sender, System.EventArgs e)
        {
            // The designer checks this radio button by default and it is the only one, so this
            // branch normally runs.
            if (uiPackageTypeRadioButton.Checked)
            {
                Model.Komunikacja.PaczkaKomunikacyjna package = new Model.Komunikacja.PaczkaKomunikacyjna(uiPackageNameTextBox.Text, true, true, true);
                package.Opis = uiPackageDescriptionTextBox.Text;

                // Every item is a path string added by uiAddFileButton_Click, and every file
                // receives the same two confirmation flags.
                foreach (string plik in this._uiFilesListbox.Items)
                {
                    Model.Komunikacja.PlikSkladnik pliON = new Model.Komunikacja.PlikSkladnik(plik);
                    pliON.UmozliwiajPotwierdzenie = _uiUmozliwiajPotwierdzenieCheckBox.Checked;
                    pliON.WymagajPotwierdzenia = _uiWymagajPotwierdzeniaCheckBox.Checked;
                    package.DodajSkladnik(pliON);
                }

                // Only rows whose check box is ticked become recipients; each contributes the Guid
                // in its ConstID column.
                foreach (Janus.Windows.GridEX.GridEXRow rw in uiGridOdbiorcy.GetRows())
                {
                    if (rw.IsChecked)
                    {
                        System.Data.DataRowView dv = (System.Data.DataRowView) rw.DataRow;
                        package.DodajOdbiorce((System.Guid) dv[DBWrapper.NameFactory.ad_Jednostka.ConstID]);
                    }
                }

                // The property is set before validation, so a failed check below leaves it
                // assigned while the dialog stays open.
                this.PaczkaKomunikacyjna = package;
            }

            // An empty list still yields a package with no components, which is rejected here.
            if (this._uiFilesListbox.Items.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Dodaj przynajmniej jeden plik do wysłania.", "Błąd",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            // Reads the recipient count from the package just built; with no ticked rows it is 0
            // and the dialog stays open.
            if (this.PaczkaKomunikacyjna.Odbiorcy.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Zaznacz przynajmniej jednego odbiorcę wiadomości.", "Błąd",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            // Reached only when there is at least one file and one recipient.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void uiTypeRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (uiPackageTypeRadioButton.Checked)
            {
                bestiaExplorerBar1.Groups["PackageDataGroup"].Visible = true;
                bestiaExplorerBar1.Groups["PackageReciversGroup"].Visible = true;
            }
            // Group2 is collapsed and re-expanded on every change of the radio button.
            bestiaExplorerBar1.Groups["Group2"].Expanded = false;
            bestiaExplorerBar1.Groups["Group2"].Expanded = true;
        }

        private void _uiUmozliwiajPotwierdzenieCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // Keeps the rule that requiring confirmation implies allowing it: with Umożliwiaj off,
            // Wymagaj is unchecked and disabled.
            _uiWymagajPotwierdzeniaCheckBox.Enabled = _uiUmozliwiajPotwierdzenieCheckBox.Checked;
            if (!_uiUmozliwiajPotwierdzenieCheckBox.Checked)
            {
                _uiWymagajPotwierdzeniaCheckBox.Checked = false;
            }
        }

        /// <summary>
        /// Zaznaczanie do subwencji
        /// </summary>
        private void _uiMarkDoSubwencjiButton_Click(object sender, System.EventArgs e)
        {
            foreach (Janus.Windows.GridEX.GridEXRow row in this.uiGridOsobyKontaktowe.GetRows())
            {
                // Equals(true) is false for both false and DBNull, so only rows whose flag is true
                // get checked. Rows already checked are never unchecked.
                if (((System.Data.DataRowView) row.DataRow)["DomyslnyOdbiorcaSubwencji"].Equals(true))
                {
                    row.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny być zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            // components is non-null only when the designer created container-owned components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup2 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup3 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup4 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup5 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.GridEX.GridEXLayout uiGridOdbiorcy_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportFilePackageForm));
            Velletec.Library.Grid.DefaultLayoutProvider uiGridOdbiorcy_LayoutProvider = new Velletec.Library.Grid.DefaultLayoutProvider();
            Janus.Windows.GridEX.GridEXLayout uiGridOsobyKontaktowe_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Velletec.Library.Grid.DefaultLayoutProvider uiGridOsobyKontaktowe_LayoutProvider = new Velletec.Library.Grid.DefaultLayoutProvider();
            this._uiBottomGrBox = new Janus.Windows.EditControls.UIGroupBox();
            this.bestiaExplorerBar1 = new Widok.Common.BestiaExplorerBar();
            this.explorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.uiDeleteFileButton = new Widok.Common.BestiaUIButton();
            this._uiFilesListbox = new System.Windows.Forms.ListBox();
            this.uiAddFileButton = new Widok.Common.BestiaUIButton();
            this.explorerBarContainerControl2 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.uiPackageTypeRadioButton = new System.Windows.Forms.RadioButton();
            this.explorerBarContainerControl3 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiWymagajPotwierdzeniaCheckBox = new Janus.Windows.EditControls.UICheckBox();
            this._uiUmozliwiajPotwierdzenieCheckBox = new Janus.Windows.EditControls.UICheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.uiPackageDescriptionTextBox = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label10 = new System.Windows.Forms.Label();
            this.uiPackageNameTextBox = new Janus.Windows.GridEX.EditControls.EditBox();
            this.explorerBarContainerControl5 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.uiGridOdbiorcy = new Velletec.Library.Grid.Grid();
            this.explorerBarContainerControl6 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiMarkDoSubwencjiButton = new Widok.Common.BestiaUIButton();
            this.uiGridOsobyKontaktowe = new Velletec.Library.Grid.Grid();
            this.uiCreateButton = new Widok.Common.BestiaUIButton();
            this.uiCancelButton = new Widok.Common.BestiaUIButton();
            ((System.ComponentModel.ISupportInitialize)(this._uiBottomGrBox)).BeginInit();
            this._uiBottomGrBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bestiaExplorerBar1)).BeginInit();
            this.bestiaExplorerBar1.SuspendLayout();
            this.explorerBarContainerControl1.SuspendLayout();
            this.explorerBarContainerControl2.SuspendLayout();
            this.explorerBarContainerControl3.SuspendLayout();
            this.explorerBarContainerControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGridOdbiorcy)).BeginInit();
            this.explorerBarContainerControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGridOsobyKontaktowe)).BeginInit();
            this.SuspendLayout();
            // 
            // _uiBottomGrBox
            // 
            this._uiBottomGrBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiBottomGrBox.BackColor = System.Drawing.Color.Transparent;
            this._uiBottomGrBox.Controls.Add(this.uiCreateButton);
            this._uiBottomGrBox.Controls.Add(this.uiCancelButton);
            this._uiBottomGrBox.Location = new System.Drawing.Point(4, 862);
            this._uiBottomGrBox.Margin = new System.Windows.Forms.Padding(4);
            this._uiBottomGrBox.Name = "_uiBottomGrBox";
            this._uiBottomGrBox.Size = new System.Drawing.Size(829, 49);
            this._uiBottomGrBox.TabIndex = 1;
            // 
            // bestiaExplorerBar1
            // 
            this.bestiaExplorerBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bestiaExplorerBar1.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
            this.bestiaExplorerBar1.BlendColor = System.Drawing.SystemColors.Control;
            this.bestiaExplorerBar1.Controls.Add(this.explorerBarContainerControl1);
            this.bestiaExplorerBar1.Controls.Add(this.explorerBarContainerControl2);
            this.bestiaExplorerBar1.Controls.Add(this.explorerBarContainerControl3);
            this.bestiaExplorerBar1.Controls.Add(this.explorerBarContainerControl5);
            this.bestiaExplorerBar1.Controls.Add(this.explorerBarContainerControl6);
            this.bestiaExplorerBar1.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
            explorerBarGroup1.Container = true;
            explorerBarGroup1.ContainerControl = this.explorerBarContainerControl1;
            explorerBarGroup1.ContainerHeight = 128;
            explorerBarGroup1.Key = "Group1";
            explorerBarGroup1.TagString = "LOCKED";
            explorerBarGroup1.Text = "Pliki";
            explorerBarGroup2.Container = true;
            explorerBarGroup2.ContainerControl = this.explorerBarContainerControl2;
            explorerBarGroup2.ContainerHeight = 56;
            explorerBarGroup2.Key = "Group2";
            explorerBarGroup2.TagString = "LOCKED";
            explorerBarGroup2.Text = "Typ wiadomości";
            explorerBarGroup3.Container = true;
            explorerBarGroup3.ContainerControl = this.explorerBarContainerControl3;
            explorerBarGroup3.ContainerHeight = 156;
            explorerBarGroup3.Key = "PackageDataGroup";
            explorerBarGroup3.TagString = "LOCKED";
            explorerBarGroup3.Text = "Dane wiadomości";
            explorerBarGroup4.Container = true;
            explorerBarGroup4.ContainerControl = this.explorerBarContainerControl5;
            explorerBarGroup4.ContainerHeight = 388;
            explorerBarGroup4.Key = "PackageReciversGroup";
            explorerBarGroup4.Text = "Odbiorcy";
            explorerBarGroup5.Container = true;
            explorerBarGroup5.ContainerControl = this.explorerBarContainerControl6;
            explorerBarGroup5.ContainerHeight = 316;
            explorerBarGroup5.Key = "MailReciversGroup";
            explorerBarGroup5.Text = "Odbiorcy";
            explorerBarGroup5.Visible = false;
            this.bestiaExplorerBar1.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            explorerBarGroup1,
            explorerBarGroup2,
            explorerBarGroup3,
            explorerBarGroup4,
            explorerBarGroup5});
            this.bestiaExplorerBar1.GroupSeparation = 3;
            this.bestiaExplorerBar1.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Horizontal;
            this.bestiaExplorerBar1.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
            this.bestiaExplorerBar1.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
            this.bestiaExplorerBar1.LeftMargin = 1;
            this.bestiaExplorerBar1.Location = new System.Drawing.Point(4, 4);
            this.bestiaExplorerBar1.Margin = new System.Windows.Forms.Padding(4);
            this.bestiaExplorerBar1.Name = "bestiaExplorerBar1";
            this.bestiaExplorerBar1.RightMargin = 1;
            this.bestiaExplorerBar1.Size = new System.Drawing.Size(829, 864);
            this.bestiaExplorerBar1.TabIndex = 5;
            this.bestiaExplorerBar1.Text = "bestiaExplorerBar1";
            this.bestiaExplorerBar1.TopMargin = 1;
            // 
            // explorerBarContainerControl1
            // 
            this.explorerBarContainerControl1.Controls.Add(this.uiDeleteFileButton);
            this.explorerBarContainerControl1.Controls.Add(this._uiFilesListbox);
            this.explorerBarContainerControl1.Controls.Add(this.uiAddFileButton);
            this.explorerBarContainerControl1.Location = new System.Drawing.Point(4, 29);
            this.explorerBarContainerControl1.Margin = new System.Windows.Forms.Padding(4);
            this.explorerBarContainerControl1.Name = "explorerBarContainerControl1";
            this.explorerBarContainerControl1.Size = new System.Drawing.Size(821, 127);
            this.explorerBarContainerControl1.TabIndex = 5;
            // 
            // uiDeleteFileButton
            // 
            this.uiDeleteFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uiDeleteFileButton.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.uiDeleteFileButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiDeleteFileButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this.uiDeleteFileButton.Location = new System.Drawing.Point(116, 94);
            this.uiDeleteFileButton.Margin = new System.Windows.Forms.Padding(4);
            this.uiDeleteFileButton.Name = "uiDeleteFileButton";
            this.uiDeleteFileButton.ShowFocusRectangle = false;
            this.uiDeleteFileButton.Size = new System.Drawing.Size(101, 30);
            this.uiDeleteFileButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiDeleteFileButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiDeleteFileButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiDeleteFileButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiDeleteFileButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiDeleteFileButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiDeleteFileButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiDeleteFileButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiDeleteFileButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiDeleteFileButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiDeleteFileButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiDeleteFileButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiDeleteFileButton.TabIndex = 37;
            this.uiDeleteFileButton.Text = "Usuń";
            this.uiDeleteFileButton.UseThemes = false;
            this.uiDeleteFileButton.Click += new System.EventHandler(this.uiDeleteFileButton_Click);
            // 
            // _uiFilesListbox
            // 
            this._uiFilesListbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiFilesListbox.FormattingEnabled = true;
            this._uiFilesListbox.ItemHeight = 16;
            this._uiFilesListbox.Location = new System.Drawing.Point(4, 15);
            this._uiFilesListbox.Margin = new System.Windows.Forms.Padding(4);
            this._uiFilesListbox.Name = "_uiFilesListbox";
            this._uiFilesListbox.Size = new System.Drawing.Size(809, 68);
            this._uiFilesListbox.TabIndex = 2;
            // 
            // uiAddFileButton
            // 
            this.uiAddFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uiAddFileButton.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.uiAddFileButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiAddFileButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this.uiAddFileButton.Location = new System.Drawing.Point(7, 94);
            this.uiAddFileButton.Margin = new System.Windows.Forms.Padding(4);
            this.uiAddFileButton.Name = "uiAddFileButton";
            this.uiAddFileButton.ShowFocusRectangle = false;
            this.uiAddFileButton.Size = new System.Drawing.Size(101, 30);
            this.uiAddFileButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiAddFileButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiAddFileButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiAddFileButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiAddFileButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiAddFileButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiAddFileButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiAddFileButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiAddFileButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiAddFileButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiAddFileButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiAddFileButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiAddFileButton.TabIndex = 36;
            this.uiAddFileButton.Text = "Dodaj";
            this.uiAddFileButton.UseThemes = false;
            this.uiAddFileButton.Click += new System.EventHandler(this.uiAddFileButton_Click);
            // 
            // explorerBarContainerControl2
            // 
            this.explorerBarContainerControl2.Controls.Add(this.uiPackageTypeRadioButton);
            this.explorerBarContainerControl2.Location = new System.Drawing.Point(4, 186);
            this.explorerBarContainerControl2.Margin = new System.Windows.Forms.Padding(4);
            this.explorerBarContainerControl2.Name = "explorerBarContainerControl2";
            this.explorerBarContainerControl2.Size = new System.Drawing.Size(821, 55);
            this.explorerBarContainerControl2.TabIndex = 6;
            // 
            // uiPackageTypeRadioButton
            // 
            this.uiPackageTypeRadioButton.AutoSize = true;
            this.uiPackageTypeRadioButton.BackColor = System.Drawing.SystemColors.Control;
            this.uiPackageTypeRadioButton.Checked = true;
            this.uiPackageTypeRadioButton.Location = new System.Drawing.Point(7, 17);
            this.uiPackageTypeRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uiPackageTypeRadioButton.Name = "uiPackageTypeRadioButton";
            this.uiPackageTypeRadioButton.Size = new System.Drawing.Size(258, 20);
            this.uiPackageTypeRadioButton.TabIndex = 0;
            this.uiPackageTypeRadioButton.TabStop = true;
            this.uiPackageTypeRadioButton.Text = "Wysłanie przez Serwer Komunikacyjny";
            this.uiPackageTypeRadioButton.UseVisualStyleBackColor = false;
            this.uiPackageTypeRadioButton.CheckedChanged += new System.EventHandler(this.uiTypeRadioButton_CheckedChanged);
            // 
            // explorerBarContainerControl3
            // 
            this.explorerBarContainerControl3.Controls.Add(this._uiWymagajPotwierdzeniaCheckBox);
            this.explorerBarContainerControl3.Controls.Add(this._uiUmozliwiajPotwierdzenieCheckBox);
            this.explorerBarContainerControl3.Controls.Add(this.label1);
            this.explorerBarContainerControl3.Controls.Add(this.uiPackageDescriptionTextBox);
            this.explorerBarContainerControl3.Controls.Add(this.label10);
            this.explorerBarContainerControl3.Controls.Add(this.uiPackageNameTextBox);
            this.explorerBarContainerControl3.Location = new System.Drawing.Point(4, 271);
            this.explorerBarContainerControl3.Margin = new System.Windows.Forms.Padding(4);
            this.explorerBarContainerControl3.Name = "explorerBarContainerControl3";
            this.explorerBarContainerControl3.Size = new System.Drawing.Size(821, 155);
            this.explorerBarContainerControl3.TabIndex = 7;
            // 
            // _uiWymagajPotwierdzeniaCheckBox
            // 
            this._uiWymagajPotwierdzeniaCheckBox.BackColor = System.Drawing.SystemColors.Control;
            this._uiWymagajPotwierdzeniaCheckBox.Checked = true;
            this._uiWymagajPotwierdzeniaCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this._uiWymagajPotwierdzeniaCheckBox.Location = new System.Drawing.Point(11, 112);
            this._uiWymagajPotwierdzeniaCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this._uiWymagajPotwierdzeniaCheckBox.Name = "_uiWymagajPotwierdzeniaCheckBox";
            this._uiWymagajPotwierdzeniaCheckBox.Size = new System.Drawing.Size(415, 28);
            this._uiWymagajPotwierdzeniaCheckBox.TabIndex = 14;
            this._uiWymagajPotwierdzeniaCheckBox.Text = "Wymagaj szczegółowego potwierdzenia odebrania pliku";
            this._uiWymagajPotwierdzeniaCheckBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // _uiUmozliwiajPotwierdzenieCheckBox
            // 
            this._uiUmozliwiajPotwierdzenieCheckBox.BackColor = System.Drawing.SystemColors.Control;
            this._uiUmozliwiajPotwierdzenieCheckBox.Checked = true;
            this._uiUmozliwiajPotwierdzenieCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this._uiUmozliwiajPotwierdzenieCheckBox.Location = new System.Drawing.Point(11, 76);
            this._uiUmozliwiajPotwierdzenieCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this._uiUmozliwiajPotwierdzenieCheckBox.Name = "_uiUmozliwiajPotwierdzenieCheckBox";
            this._uiUmozliwiajPotwierdzenieCheckBox.Size = new System.Drawing.Size(415, 28);
            this._uiUmozliwiajPotwierdzenieCheckBox.TabIndex = 13;
            this._uiUmozliwiajPotwierdzenieCheckBox.Text = "Umożliwiaj szczegółowe potwierdzenie odebrania pliku";
            this._uiUmozliwiajPotwierdzenieCheckBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this._uiUmozliwiajPotwierdzenieCheckBox.CheckedChanged += new System.EventHandler(this._uiUmozliwiajPotwierdzenieCheckBox_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(7, 48);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 16);
            this.label1.TabIndex = 5;
            this.label1.Text = "Opis";
            // 
            // uiPackageDescriptionTextBox
            // 
            this.uiPackageDescriptionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiPackageDescriptionTextBox.Location = new System.Drawing.Point(64, 44);
            this.uiPackageDescriptionTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.uiPackageDescriptionTextBox.Name = "uiPackageDescriptionTextBox";
            this.uiPackageDescriptionTextBox.Size = new System.Drawing.Size(750, 22);
            this.uiPackageDescriptionTextBox.TabIndex = 4;
            this.uiPackageDescriptionTextBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(7, 16);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 16);
            this.label10.TabIndex = 2;
            this.label10.Text = "Nazwa";
            // 
            // uiPackageNameTextBox
            // 
            this.uiPackageNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiPackageNameTextBox.Location = new System.Drawing.Point(64, 12);
            this.uiPackageNameTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.uiPackageNameTextBox.Name = "uiPackageNameTextBox";
            this.uiPackageNameTextBox.Size = new System.Drawing.Size(750, 22);
            this.uiPackageNameTextBox.TabIndex = 3;
            this.uiPackageNameTextBox.Text = "Plik";
            this.uiPackageNameTextBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // explorerBarContainerControl5
            // 
            this.explorerBarContainerControl5.Controls.Add(this.uiGridOdbiorcy);
            this.explorerBarContainerControl5.Location = new System.Drawing.Point(4, 456);
            this.explorerBarContainerControl5.Margin = new System.Windows.Forms.Padding(4);
            this.explorerBarContainerControl5.Name = "explorerBarContainerControl5";
            this.explorerBarContainerControl5.Size = new System.Drawing.Size(821, 387);
            this.explorerBarContainerControl5.TabIndex = 9;
            // 
            // uiGridOdbiorcy
            // 
            this.uiGridOdbiorcy.AddRecordContextMenuEnable = true;
            this.uiGridOdbiorcy.AllowAddNewBoolean = false;
            this.uiGridOdbiorcy.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            this.uiGridOdbiorcy.AllowDeleteBoolean = true;
            this.uiGridOdbiorcy.AllowEditBoolean = true;
            this.uiGridOdbiorcy.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuść" +
    " nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
            this.uiGridOdbiorcy.DataSourceID = null;
            this.uiGridOdbiorcy.DefaultLayoutName = "";
            this.uiGridOdbiorcy.DeleteRecordContextMenuEnable = false;
            uiGridOdbiorcy_DesignTimeLayout.LayoutString = resources.GetString("uiGridOdbiorcy_DesignTimeLayout.LayoutString");
            this.uiGridOdbiorcy.DesignTimeLayout = uiGridOdbiorcy_DesignTimeLayout;
            this.uiGridOdbiorcy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGridOdbiorcy.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Default;
            this.uiGridOdbiorcy.EditRecordContextMenuEnable = true;
            this.uiGridOdbiorcy.ExcelPath = null;
            this.uiGridOdbiorcy.ExportToExcelContextMenuEnabled = true;
            this.uiGridOdbiorcy.FindContextMenuEnable = true;
            this.uiGridOdbiorcy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.uiGridOdbiorcy.FoundCellColor = System.Drawing.Color.YellowGreen;
            this.uiGridOdbiorcy.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.uiGridOdbiorcy.LayoutProvider = uiGridOdbiorcy_LayoutProvider;
            this.uiGridOdbiorcy.Location = new System.Drawing.Point(0, 0);
            this.uiGridOdbiorcy.Margin = new System.Windows.Forms.Padding(4);
            this.uiGridOdbiorcy.Name = "uiGridOdbiorcy";
            this.uiGridOdbiorcy.OpenInExcelImmidiatly = false;
            this.uiGridOdbiorcy.PLUSSignAlwaysInHierarchical = false;
            this.uiGridOdbiorcy.PrimaryKeyColumn = "";
            this.uiGridOdbiorcy.PrintPreviewContextMenuEnabled = true;
            this.uiGridOdbiorcy.QuickFilterContextMenuEnabled = true;
            this.uiGridOdbiorcy.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.uiGridOdbiorcy.SaveResourcesInLayout = true;
            this.uiGridOdbiorcy.ShowColumnsContextMenuEnable = true;
            this.uiGridOdbiorcy.Size = new System.Drawing.Size(821, 387);
            this.uiGridOdbiorcy.TabIndex = 1;
            this.uiGridOdbiorcy.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // explorerBarContainerControl6
            // 
            this.explorerBarContainerControl6.Controls.Add(this._uiMarkDoSubwencjiButton);
            this.explorerBarContainerControl6.Controls.Add(this.uiGridOsobyKontaktowe);
            this.explorerBarContainerControl6.Location = new System.Drawing.Point(5, 474);
            this.explorerBarContainerControl6.Margin = new System.Windows.Forms.Padding(4);
            this.explorerBarContainerControl6.Name = "explorerBarContainerControl6";
            this.explorerBarContainerControl6.Size = new System.Drawing.Size(819, 388);
            this.explorerBarContainerControl6.TabIndex = 10;
            // 
            // _uiMarkDoSubwencjiButton
            // 
            this._uiMarkDoSubwencjiButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiMarkDoSubwencjiButton.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._uiMarkDoSubwencjiButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiMarkDoSubwencjiButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this._uiMarkDoSubwencjiButton.Location = new System.Drawing.Point(312, 9);
            this._uiMarkDoSubwencjiButton.Margin = new System.Windows.Forms.Padding(4);
            this._uiMarkDoSubwencjiButton.Name = "_uiMarkDoSubwencjiButton";
            this._uiMarkDoSubwencjiButton.ShowFocusRectangle = false;
            this._uiMarkDoSubwencjiButton.Size = new System.Drawing.Size(127, 25);
            this._uiMarkDoSubwencjiButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this._uiMarkDoSubwencjiButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this._uiMarkDoSubwencjiButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiMarkDoSubwencjiButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiMarkDoSubwencjiButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiMarkDoSubwencjiButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiMarkDoSubwencjiButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiMarkDoSubwencjiButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this._uiMarkDoSubwencjiButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiMarkDoSubwencjiButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this._uiMarkDoSubwencjiButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this._uiMarkDoSubwencjiButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiMarkDoSubwencjiButton.TabIndex = 37;
            this._uiMarkDoSubwencjiButton.Text = "Do subwencji";
            this._uiMarkDoSubwencjiButton.ToolTipText = "Zaznacza wszystkie wiersze z zaznaczonym atrybutem do subwencji.";
            this._uiMarkDoSubwencjiButton.UseThemes = false;
            this._uiMarkDoSubwencjiButton.Click += new System.EventHandler(this._uiMarkDoSubwencjiButton_Click);
            // 
            // uiGridOsobyKontaktowe
            // 
            this.uiGridOsobyKontaktowe.AddRecordContextMenuEnable = true;
            this.uiGridOsobyKontaktowe.AllowAddNewBoolean = false;
            this.uiGridOsobyKontaktowe.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            this.uiGridOsobyKontaktowe.AllowDeleteBoolean = true;
            this.uiGridOsobyKontaktowe.AllowEditBoolean = true;
            this.uiGridOsobyKontaktowe.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuść" +
    " nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
            this.uiGridOsobyKontaktowe.DataSourceID = null;
            this.uiGridOsobyKontaktowe.DefaultLayoutName = "";
            this.uiGridOsobyKontaktowe.DeleteRecordContextMenuEnable = false;
            uiGridOsobyKontaktowe_DesignTimeLayout.LayoutString = resources.GetString("uiGridOsobyKontaktowe_DesignTimeLayout.LayoutString");
            this.uiGridOsobyKontaktowe.DesignTimeLayout = uiGridOsobyKontaktowe_DesignTimeLayout;
            this.uiGridOsobyKontaktowe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGridOsobyKontaktowe.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Default;
            this.uiGridOsobyKontaktowe.EditRecordContextMenuEnable = true;
            this.uiGridOsobyKontaktowe.ExcelPath = null;
            this.uiGridOsobyKontaktowe.ExportToExcelContextMenuEnabled = true;
            this.uiGridOsobyKontaktowe.FindContextMenuEnable = true;
            this.uiGridOsobyKontaktowe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.uiGridOsobyKontaktowe.FoundCellColor = System.Drawing.Color.YellowGreen;
            this.uiGridOsobyKontaktowe.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.uiGridOsobyKontaktowe.LayoutProvider = uiGridOsobyKontaktowe_LayoutProvider;
            this.uiGridOsobyKontaktowe.Location = new System.Drawing.Point(0, 0);
            this.uiGridOsobyKontaktowe.Margin = new System.Windows.Forms.Padding(4);
            this.uiGridOsobyKontaktowe.Name = "uiGridOsobyKontaktowe";
            this.uiGridOsobyKontaktowe.OpenInExcelImmidiatly = false;
            this.uiGridOsobyKontaktowe.PLUSSignAlwaysInHierarchical = false;
            this.uiGridOsobyKontaktowe.PrimaryKeyColumn = "";
            this.uiGridOsobyKontaktowe.PrintPreviewContextMenuEnabled = true;
            this.uiGridOsobyKontaktowe.QuickFilterContextMenuEnabled = true;
            this.uiGridOsobyKontaktowe.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.uiGridOsobyKontaktowe.SaveResourcesInLayout = true;
            this.uiGridOsobyKontaktowe.ShowColumnsContextMenuEnable = true;
            this.uiGridOsobyKontaktowe.Size = new System.Drawing.Size(819, 388);
            this.uiGridOsobyKontaktowe.TabIndex = 2;
            this.uiGridOsobyKontaktowe.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // uiCreateButton
            // 
            this.uiCreateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiCreateButton.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.uiCreateButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCreateButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this.uiCreateButton.Location = new System.Drawing.Point(588, 14);
            this.uiCreateButton.Margin = new System.Windows.Forms.Padding(4);
            this.uiCreateButton.Name = "uiCreateButton";
            this.uiCreateButton.ShowFocusRectangle = false;
            this.uiCreateButton.Size = new System.Drawing.Size(121, 30);
            this.uiCreateButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiCreateButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiCreateButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiCreateButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiCreateButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiCreateButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiCreateButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiCreateButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiCreateButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiCreateButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiCreateButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiCreateButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiCreateButton.TabIndex = 35;
            this.uiCreateButton.Text = "Zapisz";
            this.uiCreateButton.UseThemes = false;
            this.uiCreateButton.Click += new System.EventHandler(this.uiCreateButton_Click);
            // 
            // uiCancelButton
            // 
            this.uiCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiCancelButton.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.uiCancelButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCancelButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this.uiCancelButton.Location = new System.Drawing.Point(717, 14);
            this.uiCancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.uiCancelButton.Name = "uiCancelButton";
            this.uiCancelButton.ShowFocusRectangle = false;
            this.uiCancelButton.Size = new System.Drawing.Size(101, 30);
            this.uiCancelButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiCancelButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiCancelButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiCancelButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiCancelButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiCancelButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiCancelButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiCancelButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiCancelButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiCancelButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiCancelButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiCancelButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiCancelButton.TabIndex = 34;
            this.uiCancelButton.Text = "Anuluj";
            this.uiCancelButton.UseThemes = false;
            this.uiCancelButton.Click += new System.EventHandler(this.uiCancelButton_Click);
            // 
            // ImportFilePackageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(837, 913);
            this.Controls.Add(this.bestiaExplorerBar1);
            this.Controls.Add(this._uiBottomGrBox);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ImportFilePackageForm";
            this.Text = "Przygotowanie plików do wysłania";
            ((System.ComponentModel.ISupportInitialize)(this._uiBottomGrBox)).EndInit();
            this._uiBottomGrBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bestiaExplorerBar1)).EndInit();
            this.bestiaExplorerBar1.ResumeLayout(false);
            this.explorerBarContainerControl1.ResumeLayout(false);
            this.explorerBarContainerControl2.ResumeLayout(false);
            this.explorerBarContainerControl2.PerformLayout();
            this.explorerBarContainerControl3.ResumeLayout(false);
            this.explorerBarContainerControl3.PerformLayout();
            this.explorerBarContainerControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGridOdbiorcy)).EndInit();
            this.explorerBarContainerControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGridOsobyKontaktowe)).EndInit();
            this.ResumeLayout(false);
            
            }

        #endregion
    }
}
