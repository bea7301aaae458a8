/*
 * Provides a detail panel for editing an aggregation element: the constructor builds the designer
 * layout, then binds the year up-down and a two-item choice combo to the element's Rok and
 * WylacznieAgregacja properties, with the rest left to the base content class.
 */
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlClient;
using Model.Common;
using PelveVia;
using PelveVia.Ui;
using Widok.Common;

namespace Widok.Administracja
{
    public class SprawozdanieAgregacjaContent : BestiaDetailedContentUI
    {
        public SprawozdanieAgregacjaContent(Model.Common.Element agregacja, PelveVia.Ui.AbstractContent parent)
            : base(agregacja, parent)
        {
            // Must run before the bindings below, because it creates the controls they attach to.
            InitializeComponent();

            _uiRokIntegerUpDown.DataBindings.Add("Value", agregacja, "Rok");
            // The combo's items carry the values false and true, so the bound property selects
            // between them.
            uiWylacznieAgregacjaCombo.DataBindings.Add("SelectedValue", agregacja, "WylacznieAgregacja");
        }

        #region Kod wygenerowany przez Windows Form Designer

        Janus.Windows.GridEX.EditControls.IntegerUpDown _uiRokIntegerUpDown;
        System.Windows.Forms.Label _uiRokLabel;
        Widok.Common.BestiaExplorerBar _uiExplorerBar;
        Janus.Windows.ExplorerBar.ExplorerBarContainerControl _uiExplorerBarContainerControl1;
        Janus.Windows.EditControls.UIComboBox uiWylacznieAgregacjaCombo;
        System.Windows.Forms.Label _uiWylacznieAgregacjaLabel;
        System.ComponentModel.Container components;

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal.
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem1 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem2 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            this._uiExplorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.uiWylacznieAgregacjaCombo = new Janus.Windows.EditControls.UIComboBox();
            this._uiRokIntegerUpDown = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this._uiRokLabel = new System.Windows.Forms.Label();
            this._uiWylacznieAgregacjaLabel = new System.Windows.Forms.Label();
            this._uiExplorerBar = new Widok.Common.BestiaExplorerBar();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            this._uiExplorerBarContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiExplorerBar)).BeginInit();
            this._uiExplorerBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiAnulujButton
            // 
            this.uiAnulujButton.Location = new System.Drawing.Point(240, 208);
            this.uiAnulujButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
            this.uiAnulujButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
            this.uiAnulujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            // 
            // uiOKButton
            // 
            this.uiOKButton.Location = new System.Drawing.Point(112, 208);
            this.uiOKButton.Size = new System.Drawing.Size(112, 23);
            this.uiOKButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
            this.uiOKButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
            this.uiOKButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiOKButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiOKButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiOKButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiOKButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiOKButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
            this.uiOKButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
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
            this._uiExplorerBarContainerControl1.Controls.Add(this.uiWylacznieAgregacjaCombo);
            this._uiExplorerBarContainerControl1.Controls.Add(this._uiRokIntegerUpDown);
            this._uiExplorerBarContainerControl1.Controls.Add(this._uiRokLabel);
            this._uiExplorerBarContainerControl1.Controls.Add(this._uiWylacznieAgregacjaLabel);
            this._uiExplorerBarContainerControl1.Location = new System.Drawing.Point(4, 27);
            this._uiExplorerBarContainerControl1.Name = "_uiExplorerBarContainerControl1";
            this._uiExplorerBarContainerControl1.Size = new System.Drawing.Size(328, 163);
            this._uiExplorerBarContainerControl1.TabIndex = 1;
            // 
            // uiWylacznieAgregacjaCombo
            // 
            this.uiWylacznieAgregacjaCombo.AccessibleDescription = "";
            this.uiWylacznieAgregacjaCombo.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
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
            this.uiWylacznieAgregacjaCombo.Location = new System.Drawing.Point(64, 40);
            this.uiWylacznieAgregacjaCombo.Name = "uiWylacznieAgregacjaCombo";
            this.uiWylacznieAgregacjaCombo.Size = new System.Drawing.Size(240, 20);
            this.uiWylacznieAgregacjaCombo.TabIndex = 23;
            this.uiWylacznieAgregacjaCombo.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // _uiRokIntegerUpDown
            // 
            this._uiRokIntegerUpDown.Location = new System.Drawing.Point(64, 8);
            this._uiRokIntegerUpDown.Maximum = 2100;
            this._uiRokIntegerUpDown.MaxLength = 4;
            this._uiRokIntegerUpDown.Minimum = 2022;
            this._uiRokIntegerUpDown.Name = "_uiRokIntegerUpDown";
            this._uiRokIntegerUpDown.NullBehavior = Janus.Windows.GridEX.NumericEditNullBehavior.MinValue;
            this._uiRokIntegerUpDown.ReadOnly = true;
            this._uiRokIntegerUpDown.Size = new System.Drawing.Size(240, 20);
            this._uiRokIntegerUpDown.TabIndex = 7;
            this._uiRokIntegerUpDown.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this._uiRokIntegerUpDown.Value = 2022;
            this._uiRokIntegerUpDown.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _uiRokLabel
            // 
            this._uiRokLabel.BackColor = System.Drawing.Color.Transparent;
            this._uiRokLabel.Location = new System.Drawing.Point(16, 16);
            this._uiRokLabel.Name = "_uiRokLabel";
            this._uiRokLabel.Size = new System.Drawing.Size(32, 16);
            this._uiRokLabel.TabIndex = 6;
            this._uiRokLabel.Text = "Rok";
            // 
            // _uiWylacznieAgregacjaLabel
            // 
            this._uiWylacznieAgregacjaLabel.BackColor = System.Drawing.Color.Transparent;
            this._uiWylacznieAgregacjaLabel.Location = new System.Drawing.Point(16, 44);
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
            this._uiExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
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
            this._uiExplorerBar.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
            this._uiExplorerBar.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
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
            // SprawozdanieAgregacjaContent
            // 
            this.Caption = "Konfiguracja agregacji";
            this.CaptionOnTab = "Konfiguracja agregacji";
            this.Controls.Add(this._uiExplorerBar);
            this.Name = "SprawozdanieAgregacjaContent";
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
            ((System.ComponentModel.ISupportInitialize)(this._uiExplorerBar)).EndInit();
            this._uiExplorerBar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
