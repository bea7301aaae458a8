/*
 * Presents one DefinicjaCechyJST object as an editable detail panel with name, code and type
 * fields. The constructor builds the designer layout and loads the type list from the
 * SLOWNIK_TYP_CECHY dictionary into the combo box. It then binds the three controls to the
 * object's Nazwa, Kod and SloTypId properties, so edits flow back into the object that was passed
 * in.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Model.Common;
using Model.Administracja;

using PelveVia.Ui;
using Janus.Windows.GridEX.EditControls;

namespace Widok.Administracja
{
    public class CechaDefinicjaContent 
        : Widok.Common.BestiaDetailedContentUI
    {
        public CechaDefinicjaContent(
            DefinicjaCechyJST definicjaCechyJST, AbstractContent parent)
            : base(definicjaCechyJST, parent)
        {
            // Controls must exist before F1 handling is attached and before the data binding
            // below.
            InitializeComponent();
            this.PrzypiszKlawiszF1(this);

            // The data source and its value and display members are set before the SelectedValue
            // binding, so the bound SloTypId can be matched against the ID column.
            this.uiRodzajComboBox.DataSource = 
                SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.SLOWNIK_TYP_CECHY);
            this.uiRodzajComboBox.ValueMember = DBWrapper.NameFactory.ad_Slownik.ID;
            this.uiRodzajComboBox.DisplayMember = DBWrapper.NameFactory.ad_Slownik.Nazwa;

            // Property names are given as strings, so renaming a model property breaks this
            // binding only at runtime.
            this.uiNazwaEditBox.DataBindings.Add("Text", definicjaCechyJST, "Nazwa");
            this.uiKodEditBox.DataBindings.Add("Text", definicjaCechyJST, "Kod");
            this.uiRodzajComboBox.DataBindings.Add("SelectedValue", definicjaCechyJST, "SloTypId");
        }

        /// <summary>
        /// Releases the designer components first, then lets the base class dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy Windows

        /// <summary> 
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować 
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.explorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.uiKodLabel = new System.Windows.Forms.Label();
            this.uiRodzajComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.uiNazwaEditBox = new Janus.Windows.GridEX.EditControls.EditBox();
            this.uiNazwaLabel = new System.Windows.Forms.Label();
            this.uiRodzajLabel = new System.Windows.Forms.Label();
            this.uiKodEditBox = new Janus.Windows.GridEX.EditControls.EditBox();
            this.uiExplorerBar = new Widok.Common.BestiaExplorerBar();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            this.explorerBarContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiExplorerBar)).BeginInit();
            this.uiExplorerBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiAnulujButton
            // 
            this.uiAnulujButton.Location = new System.Drawing.Point(563, 468);
            this.uiAnulujButton.Name = "uiAnulujButton";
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
            this.uiOKButton.Name = "uiOKButton";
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
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(644, 48);
            // 
            // uiCommandBar1
            // 
            this.uiCommandBar1.Name = "uiCommandBar1";
            this.uiCommandBar1.Size = new System.Drawing.Size(648, 24);
            // 
            // uiCommandBar2
            // 
            this.uiCommandBar2.Location = new System.Drawing.Point(0, 24);
            this.uiCommandBar2.Name = "uiCommandBar2";
            // 
            // uiCommandBar3
            // 
            this.uiCommandBar3.Name = "uiCommandBar3";
            // 
            // explorerBarContainerControl1
            // 
            this.explorerBarContainerControl1.Controls.Add(this.uiKodLabel);
            this.explorerBarContainerControl1.Controls.Add(this.uiRodzajComboBox);
            this.explorerBarContainerControl1.Controls.Add(this.uiNazwaEditBox);
            this.explorerBarContainerControl1.Controls.Add(this.uiNazwaLabel);
            this.explorerBarContainerControl1.Controls.Add(this.uiRodzajLabel);
            this.explorerBarContainerControl1.Controls.Add(this.uiKodEditBox);
            this.explorerBarContainerControl1.Location = new System.Drawing.Point(3, 26);
            this.explorerBarContainerControl1.Name = "explorerBarContainerControl1";
            this.explorerBarContainerControl1.Size = new System.Drawing.Size(642, 419);
            this.explorerBarContainerControl1.TabIndex = 1;
            // 
            // uiKodLabel
            // 
            this.uiKodLabel.AutoSize = true;
            this.uiKodLabel.BackColor = System.Drawing.Color.Transparent;
            this.uiKodLabel.Location = new System.Drawing.Point(8, 32);
            this.uiKodLabel.Name = "uiKodLabel";
            this.uiKodLabel.Size = new System.Drawing.Size(24, 16);
            this.uiKodLabel.TabIndex = 40;
            this.uiKodLabel.Text = "Kod";
            // 
            // uiRodzajComboBox
            // 
            this.uiRodzajComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.uiRodzajComboBox.Location = new System.Drawing.Point(88, 56);
            this.uiRodzajComboBox.Name = "uiRodzajComboBox";
            this.uiRodzajComboBox.Size = new System.Drawing.Size(280, 20);
            this.uiRodzajComboBox.TabIndex = 43;
            this.uiRodzajComboBox.VisualStyle = Janus.Windows.UI.VisualStyle.OfficeXP;
            // 
            // uiNazwaEditBox
            // 
            this.uiNazwaEditBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uiNazwaEditBox.AutoScroll = false;
            this.uiNazwaEditBox.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.uiNazwaEditBox.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.uiNazwaEditBox.AutoScrollPosition = new System.Drawing.Point(0, 0);
            this.uiNazwaEditBox.Location = new System.Drawing.Point(88, 8);
            this.uiNazwaEditBox.Name = "uiNazwaEditBox";
            this.uiNazwaEditBox.Size = new System.Drawing.Size(536, 20);
            this.uiNazwaEditBox.TabIndex = 39;
            this.uiNazwaEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.uiNazwaEditBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // uiNazwaLabel
            // 
            this.uiNazwaLabel.AutoSize = true;
            this.uiNazwaLabel.BackColor = System.Drawing.Color.Transparent;
            this.uiNazwaLabel.Location = new System.Drawing.Point(8, 8);
            this.uiNazwaLabel.Name = "uiNazwaLabel";
            this.uiNazwaLabel.Size = new System.Drawing.Size(39, 16);
            this.uiNazwaLabel.TabIndex = 38;
            this.uiNazwaLabel.Text = "Nazwa";
            // 
            // uiRodzajLabel
            // 
            this.uiRodzajLabel.AutoSize = true;
            this.uiRodzajLabel.BackColor = System.Drawing.Color.Transparent;
            this.uiRodzajLabel.Location = new System.Drawing.Point(8, 56);
            this.uiRodzajLabel.Name = "uiRodzajLabel";
            this.uiRodzajLabel.Size = new System.Drawing.Size(75, 16);
            this.uiRodzajLabel.TabIndex = 42;
            this.uiRodzajLabel.Text = "Rodzaj cechy:";
            // 
            // uiKodEditBox
            // 
            this.uiKodEditBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uiKodEditBox.AutoScroll = false;
            this.uiKodEditBox.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.uiKodEditBox.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.uiKodEditBox.AutoScrollPosition = new System.Drawing.Point(0, 0);
            this.uiKodEditBox.Location = new System.Drawing.Point(88, 32);
            this.uiKodEditBox.Name = "uiKodEditBox";
            this.uiKodEditBox.Size = new System.Drawing.Size(536, 20);
            this.uiKodEditBox.TabIndex = 41;
            this.uiKodEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.uiKodEditBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // uiExplorerBar
            // 
            this.uiExplorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
            this.uiExplorerBar.Controls.Add(this.explorerBarContainerControl1);
            this.uiExplorerBar.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
            explorerBarGroup1.Container = true;
            explorerBarGroup1.ContainerControl = this.explorerBarContainerControl1;
            explorerBarGroup1.ContainerHeight = 420;
            explorerBarGroup1.Expandable = false;
            explorerBarGroup1.Key = "Group1";
            explorerBarGroup1.Text = "Definicja cechy";
            this.uiExplorerBar.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            explorerBarGroup1});
            this.uiExplorerBar.GroupSeparation = 3;
            this.uiExplorerBar.GroupsFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
            this.uiExplorerBar.HoverItemFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
            this.uiExplorerBar.ItemsFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
            this.uiExplorerBar.LeftMargin = 1;
            this.uiExplorerBar.Location = new System.Drawing.Point(0, 0);
            this.uiExplorerBar.Name = "uiExplorerBar";
            this.uiExplorerBar.RightMargin = 1;
            this.uiExplorerBar.Size = new System.Drawing.Size(648, 448);
            this.uiExplorerBar.TabIndex = 44;
            this.uiExplorerBar.Text = "explorerBar1";
            this.uiExplorerBar.TopMargin = 1;
            // 
            // CechaDefinicjaContent
            // 
            this.Caption = "Definicja cechy";
            this.CaptionOnTab = "Definicja cechy";
            this.Controls.Add(this.uiExplorerBar);
            this.Name = "CechaDefinicjaContent";
            this.Size = new System.Drawing.Size(648, 504);
            this.Controls.SetChildIndex(this.uiGroupBox1, 0);
            this.Controls.SetChildIndex(this.uiOKButton, 0);
            this.Controls.SetChildIndex(this.uiAnulujButton, 0);
            this.Controls.SetChildIndex(this.uiExplorerBar, 0);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            this.explorerBarContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiExplorerBar)).EndInit();
            this.uiExplorerBar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// These controls are created in InitializeComponent; the inherited buttons and command
        /// bars are only positioned there.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.EditBox uiKodEditBox;        
        private System.Windows.Forms.Label uiKodLabel;
        private Janus.Windows.GridEX.EditControls.EditBox uiNazwaEditBox;        
        private System.Windows.Forms.Label uiNazwaLabel;        
        private System.Windows.Forms.Label uiRodzajLabel;
        private Janus.Windows.EditControls.UIComboBox uiRodzajComboBox;
        private Widok.Common.BestiaExplorerBar uiExplorerBar;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl1;
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.Container components = null;
    }
}
