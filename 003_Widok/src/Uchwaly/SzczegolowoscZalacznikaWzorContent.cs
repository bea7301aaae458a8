/*
 * Edits a SzczegolowoscZalacznikaWzor record inside the base detailed-content form. The
 * constructor builds the designer layout first. It then fills two drop-down lists from
 * dictionaries and binds their selected IDs to the model's Nadkategoria_slo_ID and
 * Zalacznik_slo_ID. Finally it binds four attribute viewers, which share the model's SloKolumny
 * dictionary, to the Dostepne, Domyslne, Wymagane and Dopuszczalne column properties.
 */
using System.Windows.Forms;
using Model.Uchwaly;
using Model.Common;

namespace Widok.Uchwaly
{
    public class SzczegolowoscZalacznikaWzorContent : Common.BestiaDetailedContentUI
    {
        private Label uiNadkategoriaLabel;
        private Janus.Windows.EditControls.UIComboBox uiNadkategoriaComboBox;
        private Common.BestiaExplorerBar uiExplorerBar;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl1;
        private Janus.Windows.EditControls.UIComboBox uiZalacznikComboBox;
        private Label uiZalacznikLabel;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl2;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl3;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl4;
        private AttributeViewer.AttributeViewerControl _uiDostepneAtrybutViewer;
        private AttributeViewer.AttributeViewerControl _uiDomyslneAtrybutViewer;
        private AttributeViewer.AttributeViewerControl _uiWymaganeAtrybutViewer;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl5;
        private AttributeViewer.AttributeViewerControl _uiDopuszczalneAtrybutViewer;
        private Janus.Windows.EditControls.UICheckBox _uiPelnaSzczegolowoscCheckBox;
        /// <summary>
        /// Container that Dispose releases when it is set; nothing in this class assigns it, so it
        /// stays null.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public SzczegolowoscZalacznikaWzorContent(SzczegolowoscZalacznikaWzor szczegolowoscZalacznikaWzor, PelveVia.Ui.AbstractContent parent)
            : base(szczegolowoscZalacznikaWzor, parent)
        {
            // Creates every control field used below, so it must run before any DataSource or
            // binding is set.
            InitializeComponent();

            PrzypiszKlawiszF1(this);

            // The value is copied once from UchwalyPelnaSzczegolowosc; unlike the other controls,
            // this checkbox gets no entry in DataBindings.
            _uiPelnaSzczegolowoscCheckBox.Checked = szczegolowoscZalacznikaWzor.UchwalyPelnaSzczegolowosc;

            // Nadkategoria options come from the shared dictionary helper for the Szczegolowosc
            // code, while Zalacznik options come from the model itself.
            uiNadkategoriaComboBox.DataSource = Model.Administracja.SlownikHelper.GetInstance().PodajSlownik(Model.Administracja.SlownikHelper.Kod.Szczegolowosc);
            // ValueMember is the dictionary ID column, so SelectedValue carries an ID that the
            // binding below writes to the model.
            uiNadkategoriaComboBox.ValueMember = DBWrapper.NameFactory.ad_Slownik.ID;
            uiNadkategoriaComboBox.DisplayMember = DBWrapper.NameFactory.ad_Slownik.Nazwa;

            uiZalacznikComboBox.DataSource = szczegolowoscZalacznikaWzor.SloZalaczniki;
            uiZalacznikComboBox.ValueMember = DBWrapper.NameFactory.ad_Slownik.ID;
            uiZalacznikComboBox.DisplayMember = DBWrapper.NameFactory.ad_Slownik.Nazwa;

            // These bindings are added after DataSource and ValueMember are set, so the model's
            // stored ID can be matched to a list item.
            uiNadkategoriaComboBox.DataBindings.Add("SelectedValue", szczegolowoscZalacznikaWzor, "Nadkategoria_slo_ID");
            uiZalacznikComboBox.DataBindings.Add("SelectedValue", szczegolowoscZalacznikaWzor, "Zalacznik_slo_ID");

            // Each viewer gets the same SloKolumny dictionary before its Value binding; Value is a
            // long, and the designer starts it at 0.
            _uiDostepneAtrybutViewer.Dictionary = szczegolowoscZalacznikaWzor.SloKolumny;
            _uiDostepneAtrybutViewer.DataBindings.Add("Value", szczegolowoscZalacznikaWzor, "DostepneKolumny");

            _uiDomyslneAtrybutViewer.Dictionary = szczegolowoscZalacznikaWzor.SloKolumny;
            _uiDomyslneAtrybutViewer.DataBindings.Add("Value", szczegolowoscZalacznikaWzor, "DomyslneKolumny");

            _uiWymaganeAtrybutViewer.Dictionary = szczegolowoscZalacznikaWzor.SloKolumny;
            _uiWymaganeAtrybutViewer.DataBindings.Add("Value", szczegolowoscZalacznikaWzor, "WymaganeKolumny");

            _uiDopuszczalneAtrybutViewer.Dictionary = szczegolowoscZalacznikaWzor.SloKolumny;
            _uiDopuszczalneAtrybutViewer.DataBindings.Add("Value", szczegolowoscZalacznikaWzor, "DopuszczalneKolumny");
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the component container, and only when it is not
            // null.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base content is disposed in every case, whatever the value of disposing.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.ExplorerBar.ExplorerBarGroup Zalacznik_Grupa = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup Domyślna_Grupa = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup Dostępna_Grupa = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup Wymagane_Grupa = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup Dopuszczalne_Grupa = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            this.explorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiPelnaSzczegolowoscCheckBox = new Janus.Windows.EditControls.UICheckBox();
            this.uiZalacznikLabel = new System.Windows.Forms.Label();
            this.uiZalacznikComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.uiNadkategoriaComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.uiNadkategoriaLabel = new System.Windows.Forms.Label();
            this.explorerBarContainerControl2 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiDostepneAtrybutViewer = new AttributeViewer.AttributeViewerControl();
            this.explorerBarContainerControl3 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiDomyslneAtrybutViewer = new AttributeViewer.AttributeViewerControl();
            this.explorerBarContainerControl4 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiWymaganeAtrybutViewer = new AttributeViewer.AttributeViewerControl();
            this.explorerBarContainerControl5 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiDopuszczalneAtrybutViewer = new AttributeViewer.AttributeViewerControl();
            this.uiExplorerBar = new Common.BestiaExplorerBar();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            this.explorerBarContainerControl1.SuspendLayout();
            this.explorerBarContainerControl2.SuspendLayout();
            this.explorerBarContainerControl3.SuspendLayout();
            this.explorerBarContainerControl4.SuspendLayout();
            this.explorerBarContainerControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiExplorerBar)).BeginInit();
            this.uiExplorerBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiAnulujButton
            // 
            this.uiAnulujButton.Location = new System.Drawing.Point(563, 468);
            this.uiAnulujButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiAnulujButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiAnulujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            // 
            // uiOKButton
            // 
            this.uiOKButton.Location = new System.Drawing.Point(424, 468);
            this.uiOKButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiOKButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiOKButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiOKButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiOKButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiOKButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiOKButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiOKButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiOKButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Location = new System.Drawing.Point(3, 453);
            this.uiGroupBox1.Size = new System.Drawing.Size(644, 48);
            // 
            // uiCommandBar1
            // 
            this.uiCommandBar1.Size = new System.Drawing.Size(648, 26);
            // 
            // uiCommandBar2
            // 
            this.uiCommandBar2.Size = new System.Drawing.Size(41, 28);
            // 
            // uiCommandBar3
            // 
            this.uiCommandBar3.Size = new System.Drawing.Size(291, 28);
            // 
            // explorerBarContainerControl1
            // 
            this.explorerBarContainerControl1.Controls.Add(this._uiPelnaSzczegolowoscCheckBox);
            this.explorerBarContainerControl1.Controls.Add(this.uiZalacznikLabel);
            this.explorerBarContainerControl1.Controls.Add(this.uiZalacznikComboBox);
            this.explorerBarContainerControl1.Controls.Add(this.uiNadkategoriaComboBox);
            this.explorerBarContainerControl1.Controls.Add(this.uiNadkategoriaLabel);
            this.explorerBarContainerControl1.Location = new System.Drawing.Point(4, 27);
            this.explorerBarContainerControl1.Name = "explorerBarContainerControl1";
            this.explorerBarContainerControl1.Size = new System.Drawing.Size(640, 80);
            this.explorerBarContainerControl1.TabIndex = 1;
            // 
            // _uiPelnaSzczegolowoscCheckBox
            // 
            this._uiPelnaSzczegolowoscCheckBox.BackColor = System.Drawing.Color.Transparent;
            this._uiPelnaSzczegolowoscCheckBox.Location = new System.Drawing.Point(12, 1);
            this._uiPelnaSzczegolowoscCheckBox.Name = "_uiPelnaSzczegolowoscCheckBox";
            this._uiPelnaSzczegolowoscCheckBox.Size = new System.Drawing.Size(444, 23);
            this._uiPelnaSzczegolowoscCheckBox.TabIndex = 46;
            this._uiPelnaSzczegolowoscCheckBox.Text = "Pełna szczegółowość";
            this._uiPelnaSzczegolowoscCheckBox.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            // 
            // uiZalacznikLabel
            // 
            this.uiZalacznikLabel.AutoSize = true;
            this.uiZalacznikLabel.BackColor = System.Drawing.Color.Transparent;
            this.uiZalacznikLabel.Location = new System.Drawing.Point(9, 53);
            this.uiZalacznikLabel.Name = "uiZalacznikLabel";
            this.uiZalacznikLabel.Size = new System.Drawing.Size(58, 13);
            this.uiZalacznikLabel.TabIndex = 45;
            this.uiZalacznikLabel.Text = "Załącznik:";
            // 
            // uiZalacznikComboBox
            // 
            this.uiZalacznikComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.uiZalacznikComboBox.Location = new System.Drawing.Point(89, 53);
            this.uiZalacznikComboBox.Name = "uiZalacznikComboBox";
            this.uiZalacznikComboBox.Size = new System.Drawing.Size(280, 20);
            this.uiZalacznikComboBox.TabIndex = 44;
            this.uiZalacznikComboBox.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            // 
            // uiNadkategoriaComboBox
            // 
            this.uiNadkategoriaComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.uiNadkategoriaComboBox.Location = new System.Drawing.Point(89, 27);
            this.uiNadkategoriaComboBox.Name = "uiNadkategoriaComboBox";
            this.uiNadkategoriaComboBox.Size = new System.Drawing.Size(280, 20);
            this.uiNadkategoriaComboBox.TabIndex = 43;
            this.uiNadkategoriaComboBox.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            // 
            // uiNadkategoriaLabel
            // 
            this.uiNadkategoriaLabel.AutoSize = true;
            this.uiNadkategoriaLabel.BackColor = System.Drawing.Color.Transparent;
            this.uiNadkategoriaLabel.Location = new System.Drawing.Point(9, 27);
            this.uiNadkategoriaLabel.Name = "uiNadkategoriaLabel";
            this.uiNadkategoriaLabel.Size = new System.Drawing.Size(74, 13);
            this.uiNadkategoriaLabel.TabIndex = 42;
            this.uiNadkategoriaLabel.Text = "Nadkategoria:";
            // 
            // explorerBarContainerControl2
            // 
            this.explorerBarContainerControl2.Controls.Add(this._uiDostepneAtrybutViewer);
            this.explorerBarContainerControl2.Location = new System.Drawing.Point(4, 219);
            this.explorerBarContainerControl2.Name = "explorerBarContainerControl2";
            this.explorerBarContainerControl2.Size = new System.Drawing.Size(640, 56);
            this.explorerBarContainerControl2.TabIndex = 3;
            // 
            // _uiDostepneAtrybutViewer
            // 
            this._uiDostepneAtrybutViewer.AttributeColName = null;
            this._uiDostepneAtrybutViewer.BitValueColName = null;
            this._uiDostepneAtrybutViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._uiDostepneAtrybutViewer.Location = new System.Drawing.Point(0, 0);
            this._uiDostepneAtrybutViewer.Name = "_uiDostepneAtrybutViewer";
            this._uiDostepneAtrybutViewer.ReadOnly = false;
            this._uiDostepneAtrybutViewer.Size = new System.Drawing.Size(640, 56);
            this._uiDostepneAtrybutViewer.TabIndex = 1;
            this._uiDostepneAtrybutViewer.Value = ((long)(0));
            // 
            // explorerBarContainerControl3
            // 
            this.explorerBarContainerControl3.Controls.Add(this._uiDomyslneAtrybutViewer);
            this.explorerBarContainerControl3.Location = new System.Drawing.Point(4, 135);
            this.explorerBarContainerControl3.Name = "explorerBarContainerControl3";
            this.explorerBarContainerControl3.Size = new System.Drawing.Size(640, 56);
            this.explorerBarContainerControl3.TabIndex = 4;
            // 
            // _uiDomyslneAtrybutViewer
            // 
            this._uiDomyslneAtrybutViewer.AttributeColName = null;
            this._uiDomyslneAtrybutViewer.BitValueColName = null;
            this._uiDomyslneAtrybutViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._uiDomyslneAtrybutViewer.Location = new System.Drawing.Point(0, 0);
            this._uiDomyslneAtrybutViewer.Name = "_uiDomyslneAtrybutViewer";
            this._uiDomyslneAtrybutViewer.ReadOnly = false;
            this._uiDomyslneAtrybutViewer.Size = new System.Drawing.Size(640, 56);
            this._uiDomyslneAtrybutViewer.TabIndex = 3;
            this._uiDomyslneAtrybutViewer.Value = ((long)(0));
            // 
            // explorerBarContainerControl4
            // 
            this.explorerBarContainerControl4.Controls.Add(this._uiWymaganeAtrybutViewer);
            this.explorerBarContainerControl4.Location = new System.Drawing.Point(4, 303);
            this.explorerBarContainerControl4.Name = "explorerBarContainerControl4";
            this.explorerBarContainerControl4.Size = new System.Drawing.Size(640, 56);
            this.explorerBarContainerControl4.TabIndex = 5;
            // 
            // _uiWymaganeAtrybutViewer
            // 
            this._uiWymaganeAtrybutViewer.AttributeColName = null;
            this._uiWymaganeAtrybutViewer.BitValueColName = null;
            this._uiWymaganeAtrybutViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._uiWymaganeAtrybutViewer.Location = new System.Drawing.Point(0, 0);
            this._uiWymaganeAtrybutViewer.Name = "_uiWymaganeAtrybutViewer";
            this._uiWymaganeAtrybutViewer.ReadOnly = false;
            this._uiWymaganeAtrybutViewer.Size = new System.Drawing.Size(640, 56);
            this._uiWymaganeAtrybutViewer.TabIndex = 3;
            this._uiWymaganeAtrybutViewer.Value = ((long)(0));
            // 
            // explorerBarContainerControl5
            // 
            this.explorerBarContainerControl5.Controls.Add(this._uiDopuszczalneAtrybutViewer);
            this.explorerBarContainerControl5.Location = new System.Drawing.Point(4, 387);
            this.explorerBarContainerControl5.Name = "explorerBarContainerControl5";
            this.explorerBarContainerControl5.Size = new System.Drawing.Size(640, 56);
            this.explorerBarContainerControl5.TabIndex = 7;
            // 
            // _uiDopuszczalneAtrybutViewer
            // 
            this._uiDopuszczalneAtrybutViewer.AttributeColName = null;
            this._uiDopuszczalneAtrybutViewer.BitValueColName = null;
            this._uiDopuszczalneAtrybutViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._uiDopuszczalneAtrybutViewer.Location = new System.Drawing.Point(0, 0);
            this._uiDopuszczalneAtrybutViewer.Name = "_uiDopuszczalneAtrybutViewer";
            this._uiDopuszczalneAtrybutViewer.ReadOnly = false;
            this._uiDopuszczalneAtrybutViewer.Size = new System.Drawing.Size(640, 56);
            this._uiDopuszczalneAtrybutViewer.TabIndex = 2;
            this._uiDopuszczalneAtrybutViewer.Value = ((long)(0));
            // 
            // uiExplorerBar
            // 
            this.uiExplorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
            this.uiExplorerBar.Controls.Add(this.explorerBarContainerControl1);
            this.uiExplorerBar.Controls.Add(this.explorerBarContainerControl2);
            this.uiExplorerBar.Controls.Add(this.explorerBarContainerControl3);
            this.uiExplorerBar.Controls.Add(this.explorerBarContainerControl4);
            this.uiExplorerBar.Controls.Add(this.explorerBarContainerControl5);
            this.uiExplorerBar.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
            Zalacznik_Grupa.Container = true;
            Zalacznik_Grupa.ContainerControl = this.explorerBarContainerControl1;
            Zalacznik_Grupa.ContainerHeight = 81;
            Zalacznik_Grupa.Expandable = false;
            Zalacznik_Grupa.Key = "GroupZalacznik";
            Zalacznik_Grupa.TagString = "LOCKED";
            Zalacznik_Grupa.Text = "Zalacznik";
            Domyślna_Grupa.Container = true;
            Domyślna_Grupa.ContainerControl = this.explorerBarContainerControl3;
            Domyślna_Grupa.ContainerHeight = 57;
            Domyślna_Grupa.Key = "GroupDomyslne";
            Domyślna_Grupa.Text = "Domyślne";
            Dostępna_Grupa.Container = true;
            Dostępna_Grupa.ContainerControl = this.explorerBarContainerControl2;
            Dostępna_Grupa.ContainerHeight = 57;
            Dostępna_Grupa.Key = "GroupDostepne";
            Dostępna_Grupa.Text = "Dostępne";
            Wymagane_Grupa.Container = true;
            Wymagane_Grupa.ContainerControl = this.explorerBarContainerControl4;
            Wymagane_Grupa.ContainerHeight = 57;
            Wymagane_Grupa.Key = "GroupWymagane";
            Wymagane_Grupa.Text = "Wymagane";
            Dopuszczalne_Grupa.Container = true;
            Dopuszczalne_Grupa.ContainerControl = this.explorerBarContainerControl5;
            Dopuszczalne_Grupa.ContainerHeight = 57;
            Dopuszczalne_Grupa.Key = "GroupDopuszczalne";
            Dopuszczalne_Grupa.Text = "Dopuszczalne";
            this.uiExplorerBar.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            Zalacznik_Grupa,
            Domyślna_Grupa,
            Dostępna_Grupa,
            Wymagane_Grupa,
            Dopuszczalne_Grupa});
            this.uiExplorerBar.GroupSeparation = 3;
            this.uiExplorerBar.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
            this.uiExplorerBar.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
            this.uiExplorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
            this.uiExplorerBar.LeftMargin = 1;
            this.uiExplorerBar.Location = new System.Drawing.Point(0, 0);
            this.uiExplorerBar.Name = "uiExplorerBar";
            this.uiExplorerBar.RightMargin = 1;
            this.uiExplorerBar.Size = new System.Drawing.Size(648, 448);
            this.uiExplorerBar.TabIndex = 44;
            this.uiExplorerBar.Text = "explorerBar1";
            this.uiExplorerBar.TopMargin = 1;
            // 
            // SzczegolowoscZalacznikaWzorContent
            // 
            this.Caption = "Wzorzec szczegółowości załacznika";
            this.CaptionOnTab = "Wzorzec szczegółowości załacznika";
            this.Controls.Add(this.uiExplorerBar);
            this.Name = "SzczegolowoscZalacznikaWzorContent";
            this.Size = new System.Drawing.Size(648, 504);
            this.Controls.SetChildIndex(this.uiExplorerBar, 0);
            this.Controls.SetChildIndex(this.uiGroupBox1, 0);
            this.Controls.SetChildIndex(this.uiOKButton, 0);
            this.Controls.SetChildIndex(this.uiAnulujButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            this.explorerBarContainerControl1.ResumeLayout(false);
            this.explorerBarContainerControl1.PerformLayout();
            this.explorerBarContainerControl2.ResumeLayout(false);
            this.explorerBarContainerControl3.ResumeLayout(false);
            this.explorerBarContainerControl4.ResumeLayout(false);
            this.explorerBarContainerControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiExplorerBar)).EndInit();
            this.uiExplorerBar.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
