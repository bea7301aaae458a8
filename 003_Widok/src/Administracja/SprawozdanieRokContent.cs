/*
 * A data-entry panel for a reporting-year record. The constructor builds the designer layout and
 * then binds each input two ways to a property of the given element. The report-type combo lists
 * rows from the element's data view, showing slo_Kod and storing slo_ID as the value.
 */
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.UI.CommandBars;
using Model.Administracja;
using Model.Common;
using PelveVia.Ui;

namespace Widok.Administracja
{
    public class SprawozdanieRokContent : Common.BestiaDetailedContentUI
      {
        private Janus.Windows.GridEX.EditControls.IntegerUpDown _uiRokOdIntegerUpDown;

        private System.Windows.Forms.Label _uiRokOdLabel;
        private System.Windows.Forms.Label _uiWylacznieAgregacjaLabel;
        private Common.BestiaExplorerBar _uiExplorerBar;

        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl _uiExplorerBarContainerControl1;
        private Janus.Windows.EditControls.UIComboBox uiWylacznieAgregacjaCombo;
        private Janus.Windows.EditControls.UICheckBox uiCheckBoxWysylkaDoGUS;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo _uiTypSprawozdaniaMultiColumnCombo;
        private System.Windows.Forms.Label _uiTypSprawozdaniaLabel;
        private System.Windows.Forms.Label _uiRokDoLabel;
        private Common.BestiaIntegerUpDown _uiRokDoIntegerUpDown;
        private System.ComponentModel.Container components;

        public SprawozdanieRokContent(Element sprawozdanieRok, AbstractContent parent) : base(sprawozdanieRok, parent)
        {
            // This must run first, because every control field stays null until it is created here
            // and the bindings below would throw.
            this.InitializeComponent();
            // The cast throws InvalidCastException when the element is not a SprawozdanieRok.
            this._uiTypSprawozdaniaMultiColumnCombo.DataSource = ((SprawozdanieRok)sprawozdanieRok).TypSprawozdaniaDataView;
            ((Control)this._uiTypSprawozdaniaMultiColumnCombo).DataBindings.Add("Value", (object)sprawozdanieRok, "TypSprawozdania");
            ((Control)this._uiRokOdIntegerUpDown).DataBindings.Add("Value", (object)sprawozdanieRok, "RokOd");
            this._uiRokDoIntegerUpDown.DataBindings.Add("Value", (object)sprawozdanieRok, "RokDo");
            ((Control)this.uiWylacznieAgregacjaCombo).DataBindings.Add("SelectedValue", (object)sprawozdanieRok, "WylacznieAgregacja");
            ((Control)this.uiCheckBoxWysylkaDoGUS).DataBindings.Add("BindableValue", (object)_element, "WysylkaDoGus");
        }
             
        protected override void Dispose(bool disposing)     
        {      
          // Nothing here assigns components, so this check is what stops Dispose from throwing on
          // null.
          if (disposing && components != null)         
          {        
            components.Dispose();       
          }           
          base.Dispose(disposing);         
        }

        /// <summary>
        /// Sets up the layout. The from-year clamps to 2022–2100 and the to-year to 2022–3000. The
        /// aggregation combo maps its two items to false and true.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(SprawozdanieRokContent));
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem1 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem2 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            this._uiExplorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiRokDoIntegerUpDown = new Common.BestiaIntegerUpDown();
            this._uiRokDoLabel = new System.Windows.Forms.Label();
            this.uiCheckBoxWysylkaDoGUS = new Janus.Windows.EditControls.UICheckBox();
            this._uiTypSprawozdaniaMultiColumnCombo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this._uiTypSprawozdaniaLabel = new System.Windows.Forms.Label();
            this.uiWylacznieAgregacjaCombo = new Janus.Windows.EditControls.UIComboBox();
            this._uiRokOdIntegerUpDown = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this._uiRokOdLabel = new System.Windows.Forms.Label();
            this._uiWylacznieAgregacjaLabel = new System.Windows.Forms.Label();
            this._uiExplorerBar = new Common.BestiaExplorerBar();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            this._uiExplorerBarContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiTypSprawozdaniaMultiColumnCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiExplorerBar)).BeginInit();
            this._uiExplorerBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiAnulujButton
            // 
            this.uiAnulujButton.Location = new System.Drawing.Point(240, 208);
            this.uiAnulujButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiAnulujButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiAnulujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            // 
            // uiOKButton
            // 
            this.uiOKButton.Location = new System.Drawing.Point(112, 208);
            this.uiOKButton.Size = new System.Drawing.Size(112, 23);
            this.uiOKButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiOKButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiOKButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.uiOKButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiOKButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiOKButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.uiOKButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiOKButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiOKButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Location = new System.Drawing.Point(8, 192);
            this.uiGroupBox1.Size = new System.Drawing.Size(320, 48);
            // 
            // uiCommandBar1
            // 
            this.uiCommandBar1.Size = new System.Drawing.Size(336, 26);
            // 
            // uiCommandBar2
            // 
            this.uiCommandBar2.Size = new System.Drawing.Size(41, 28);
            // 
            // uiCommandBar3
            // 
            this.uiCommandBar3.Location = new System.Drawing.Point(45, 26);
            this.uiCommandBar3.Size = new System.Drawing.Size(291, 28);
            // 
            // _uiExplorerBarContainerControl1
            // 
            this._uiExplorerBarContainerControl1.Controls.Add(this._uiRokDoIntegerUpDown);
            this._uiExplorerBarContainerControl1.Controls.Add(this._uiRokDoLabel);
            this._uiExplorerBarContainerControl1.Controls.Add(this.uiCheckBoxWysylkaDoGUS);
            this._uiExplorerBarContainerControl1.Controls.Add(this._uiTypSprawozdaniaMultiColumnCombo);
            this._uiExplorerBarContainerControl1.Controls.Add(this._uiTypSprawozdaniaLabel);
            this._uiExplorerBarContainerControl1.Controls.Add(this.uiWylacznieAgregacjaCombo);
            this._uiExplorerBarContainerControl1.Controls.Add(this._uiRokOdIntegerUpDown);
            this._uiExplorerBarContainerControl1.Controls.Add(this._uiRokOdLabel);
            this._uiExplorerBarContainerControl1.Controls.Add(this._uiWylacznieAgregacjaLabel);
            this._uiExplorerBarContainerControl1.Location = new System.Drawing.Point(3, 26);
            this._uiExplorerBarContainerControl1.Name = "_uiExplorerBarContainerControl1";
            this._uiExplorerBarContainerControl1.Size = new System.Drawing.Size(330, 163);
            this._uiExplorerBarContainerControl1.TabIndex = 1;
            // 
            // _uiRokDoIntegerUpDown
            // 
            this._uiRokDoIntegerUpDown.BackColor = System.Drawing.Color.Transparent;
            this._uiRokDoIntegerUpDown.Location = new System.Drawing.Point(128, 54);
            this._uiRokDoIntegerUpDown.Maximum = 3000;
            this._uiRokDoIntegerUpDown.Minimum = 2022;
            this._uiRokDoIntegerUpDown.Name = "_uiRokDoIntegerUpDown";
            this._uiRokDoIntegerUpDown.Size = new System.Drawing.Size(182, 20);
            this._uiRokDoIntegerUpDown.TabIndex = 52;;
            // 
            // _uiRokDoLabel
            // 
            this._uiRokDoLabel.BackColor = System.Drawing.Color.Transparent;
            this._uiRokDoLabel.Location = new System.Drawing.Point(14, 58);
            this._uiRokDoLabel.Name = "_uiRokDoLabel";
            this._uiRokDoLabel.Size = new System.Drawing.Size(74, 16);
            this._uiRokDoLabel.TabIndex = 49;
            this._uiRokDoLabel.Text = "Rok do";
            // 
            // uiCheckBoxWysylkaDoGUS
            // 
            this.uiCheckBoxWysylkaDoGUS.BackColor = System.Drawing.Color.Transparent;
            this.uiCheckBoxWysylkaDoGUS.Checked = true;
            this.uiCheckBoxWysylkaDoGUS.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.uiCheckBoxWysylkaDoGUS.Location = new System.Drawing.Point(20, 126);
            this.uiCheckBoxWysylkaDoGUS.Name = "uiCheckBoxWysylkaDoGUS";
            this.uiCheckBoxWysylkaDoGUS.Size = new System.Drawing.Size(282, 19);
            this.uiCheckBoxWysylkaDoGUS.TabIndex = 48;
            this.uiCheckBoxWysylkaDoGUS.Text = "wysyłka do GUS";
            this.uiCheckBoxWysylkaDoGUS.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            // 
            // _uiTypSprawozdaniaMultiColumnCombo
            // 
            gridEXLayout1.LayoutString = componentResourceManager.GetString("_uiTypSprawozdaniaMultiColumnCombo_DesignTimeLayout.LayoutString");
            this._uiTypSprawozdaniaMultiColumnCombo.DesignTimeLayout = gridEXLayout1;
            this._uiTypSprawozdaniaMultiColumnCombo.DisplayMember = "slo_Kod";
            this._uiTypSprawozdaniaMultiColumnCombo.Location = new System.Drawing.Point(126, 2);
            this._uiTypSprawozdaniaMultiColumnCombo.Name = "_uiTypSprawozdaniaMultiColumnCombo";
            this._uiTypSprawozdaniaMultiColumnCombo.SelectedIndex = -1;
            this._uiTypSprawozdaniaMultiColumnCombo.SelectedItem = null;
            this._uiTypSprawozdaniaMultiColumnCombo.Size = new System.Drawing.Size(183, 20);
            this._uiTypSprawozdaniaMultiColumnCombo.TabIndex = 47;
            this._uiTypSprawozdaniaMultiColumnCombo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this._uiTypSprawozdaniaMultiColumnCombo.ValueMember = "slo_ID";
            this._uiTypSprawozdaniaMultiColumnCombo.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _uiTypSprawozdaniaLabel
            // 
            this._uiTypSprawozdaniaLabel.BackColor = System.Drawing.Color.Transparent;
            this._uiTypSprawozdaniaLabel.Location = new System.Drawing.Point(14, 6);
            this._uiTypSprawozdaniaLabel.Name = "_uiTypSprawozdaniaLabel";
            this._uiTypSprawozdaniaLabel.Size = new System.Drawing.Size(110, 16);
            this._uiTypSprawozdaniaLabel.TabIndex = 46;
            this._uiTypSprawozdaniaLabel.Text = "Typ sprawozdania";
            this._uiTypSprawozdaniaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiWylacznieAgregacjaCombo
            // 
            this.uiWylacznieAgregacjaCombo.AccessibleDescription = "";
            this.uiWylacznieAgregacjaCombo.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDown;
            this.uiWylacznieAgregacjaCombo.Cursor = System.Windows.Forms.Cursors.Default;
            uiComboBoxItem1.FormatStyle.Alpha = 0;
            uiComboBoxItem1.IsSeparator = false;
            uiComboBoxItem1.Text = "zbiorcze poprzez edycję/import";
            uiComboBoxItem1.Value = false;
            uiComboBoxItem2.FormatStyle.Alpha = 0;
            uiComboBoxItem2.IsSeparator = false;
            uiComboBoxItem2.Text = "zbiorcze tylko przez agregację";
            uiComboBoxItem2.Value = true;
            this.uiWylacznieAgregacjaCombo.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
            uiComboBoxItem1,
            uiComboBoxItem2});
            this.uiWylacznieAgregacjaCombo.Location = new System.Drawing.Point(62, 90);
            this.uiWylacznieAgregacjaCombo.Name = "uiWylacznieAgregacjaCombo";
            this.uiWylacznieAgregacjaCombo.Size = new System.Drawing.Size(246, 20);
            this.uiWylacznieAgregacjaCombo.TabIndex = 23;
            this.uiWylacznieAgregacjaCombo.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            // 
            // _uiRokOdIntegerUpDown
            // 
            this._uiRokOdIntegerUpDown.Location = new System.Drawing.Point(126, 28);
            this._uiRokOdIntegerUpDown.Maximum = 2100;
            this._uiRokOdIntegerUpDown.MaxLength = 4;
            this._uiRokOdIntegerUpDown.Minimum = 2022;
            this._uiRokOdIntegerUpDown.Name = "_uiRokOdIntegerUpDown";
            this._uiRokOdIntegerUpDown.NullBehavior = Janus.Windows.GridEX.NumericEditNullBehavior.EmptyString;
            this._uiRokOdIntegerUpDown.Size = new System.Drawing.Size(184, 20);
            this._uiRokOdIntegerUpDown.TabIndex = 7;
            this._uiRokOdIntegerUpDown.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this._uiRokOdIntegerUpDown.Value = 2023;
            this._uiRokOdIntegerUpDown.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _uiRokOdLabel
            // 
            this._uiRokOdLabel.BackColor = System.Drawing.Color.Transparent;
            this._uiRokOdLabel.Location = new System.Drawing.Point(14, 34);
            this._uiRokOdLabel.Name = "_uiRokOdLabel";
            this._uiRokOdLabel.Size = new System.Drawing.Size(56, 16);
            this._uiRokOdLabel.TabIndex = 6;
            this._uiRokOdLabel.Text = "Rok od";
            // 
            // _uiWylacznieAgregacjaLabel
            // 
            this._uiWylacznieAgregacjaLabel.BackColor = System.Drawing.Color.Transparent;
            this._uiWylacznieAgregacjaLabel.Location = new System.Drawing.Point(14, 94);
            this._uiWylacznieAgregacjaLabel.Name = "_uiWylacznieAgregacjaLabel";
            this._uiWylacznieAgregacjaLabel.Size = new System.Drawing.Size(40, 16);
            this._uiWylacznieAgregacjaLabel.TabIndex = 10;
            this._uiWylacznieAgregacjaLabel.Text = "Wybór";
            // 
            // _uiExplorerBar
            // 
            this._uiExplorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ExplorerBarCaption;
            this._uiExplorerBar.Controls.Add(this._uiExplorerBarContainerControl1);
            this._uiExplorerBar.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
            explorerBarGroup1.Container = true;
            explorerBarGroup1.ContainerControl = this._uiExplorerBarContainerControl1;
            explorerBarGroup1.ContainerHeight = 164;
            explorerBarGroup1.Expandable = false;
            explorerBarGroup1.Key = "Group1";
            explorerBarGroup1.Text = "Dane";
            this._uiExplorerBar.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            explorerBarGroup1});
            this._uiExplorerBar.GroupSeparation = 3;
            this._uiExplorerBar.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
            this._uiExplorerBar.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ExplorerBarCaption;
            this._uiExplorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
            this._uiExplorerBar.LeftMargin = 1;
            this._uiExplorerBar.Location = new System.Drawing.Point(0, 0);
            this._uiExplorerBar.Name = "_uiExplorerBar";
            this._uiExplorerBar.RightMargin = 1;
            this._uiExplorerBar.Size = new System.Drawing.Size(336, 192);
            this._uiExplorerBar.TabIndex = 12;
            this._uiExplorerBar.Text = "explorerBar1";
            this._uiExplorerBar.TopMargin = 1;
            // 
            // SprawozdanieRokContent
            // 
            this.Caption = "Rok sprawozdawczy";
            this.CaptionOnTab = "Rok sprawozdawczy";
            this.Controls.Add(this._uiExplorerBar);
            this.Name = "SprawozdanieRokContent";
            this.Size = new System.Drawing.Size(336, 248);
            this.Controls.SetChildIndex(this.uiGroupBox1, 0);
            this.Controls.SetChildIndex(this._uiExplorerBar, 0);
            this.Controls.SetChildIndex(this.uiOKButton, 0);
            this.Controls.SetChildIndex(this.uiAnulujButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            this._uiExplorerBarContainerControl1.ResumeLayout(false);
            this._uiExplorerBarContainerControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiTypSprawozdaniaMultiColumnCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiExplorerBar)).EndInit();
            this._uiExplorerBar.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
