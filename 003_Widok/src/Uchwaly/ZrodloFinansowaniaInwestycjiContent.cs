/*
 * A WinForms detail editor for one ZrodloFinansowaniaInwestycji element, built on
 * BestiaDetailedContentUI. Both element-taking constructors go through Inicjuj. Inicjuj creates
 * the designer controls, casts the element and data-binds the name, the date range, the parent
 * dictionary position and the unit to the element's properties. The parent-position combo lists
 * one dictionary's entries, sorted by name, and the unit combo uses the element's own unit
 * dictionary. When the unit combo's ID changes, an event handler wired in InitializeComponent
 * writes it back to the element.
 */
using System;
using Widok.Common;
using Model.Common;
using Model.Uchwaly;
using Velletec.Library.Grid.Nody;
using PelveVia.Ui;

namespace Widok.Uchwaly
{
    public class ZrodloFinansowaniaInwestycjiContent : BestiaDetailedContentUI
    {
        private System.ComponentModel.Container components = null;
        private Widok.Common.BestiaExplorerBar bestiaExplorerBar1;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl1;
        private System.Windows.Forms.Label uiPozycjaNadrzednaLabel;
        private Janus.Windows.EditControls.UIComboBox uiPozycjaNadrzednaComboBox;
        private Widok.Common.Calendar uiDataDoCal;
        private Widok.Common.Calendar uiDataOdCal;
        private System.Windows.Forms.Label uiDataDoLabel;
        private System.Windows.Forms.Label uiDataOdLabel;
        private Janus.Windows.GridEX.EditControls.EditBox uiNazwaEditBox;
        private System.Windows.Forms.Label uiLabelNazwa;
        private Janus.Windows.UI.CommandBars.UICommand _uiProponujZmiany;
        private Janus.Windows.UI.CommandBars.UICommand _uiProponujZmiany1;
        private BestiaJSTCombo jstCombo;
        private System.Windows.Forms.Label labelJednostka;
        
        private ZrodloFinansowaniaInwestycji _zrodloFinansowaniaInwestycji;
        private ZrodloFinansowaniaInwestycji ZrodloFinansowaniaInwestycji
        {
            get { return _zrodloFinansowaniaInwestycji; }
        }

        /// <summary>
        /// Creates the controls only: no element is cast or bound, so _zrodloFinansowaniaInwestycji
        /// stays null.
        /// </summary>
        public ZrodloFinansowaniaInwestycjiContent()
        {            
            InitializeComponent();
        }

        public ZrodloFinansowaniaInwestycjiContent(Element zrodloFinansowaniaInwestycji, AbstractContent parent) : base(zrodloFinansowaniaInwestycji, parent)
        {
            Inicjuj(zrodloFinansowaniaInwestycji);
        }

        public ZrodloFinansowaniaInwestycjiContent(Element zrodloFinansowaniaInwestycji)
            : base(zrodloFinansowaniaInwestycji)
        {
            Inicjuj(zrodloFinansowaniaInwestycji);
        }

        /// <summary>
        /// InitializeComponent must come first, since every later step uses controls it creates.
        /// The cast throws InvalidCastException if the element is of a different Element type.
        /// </summary>
        private void Inicjuj(Element zrodloFinansowaniaInwestycji)
        {
            InitializeComponent();

            _uiProponujZmiany.Icon = Resources.IconManager.GetIcon("funkcja edytuj.ico");

            // The field is set before the bindings because each binding reads it through the
            // ZrodloFinansowaniaInwestycji property.
            _zrodloFinansowaniaInwestycji = (ZrodloFinansowaniaInwestycji) zrodloFinansowaniaInwestycji;

            uiNazwaEditBox.DataBindings.Add("Text", ZrodloFinansowaniaInwestycji, "Nazwa");
            uiDataOdCal.DataBindings.Add("Value", ZrodloFinansowaniaInwestycji, "DataOd");
            uiDataDoCal.DataBindings.Add("Value", ZrodloFinansowaniaInwestycji, "DataDo");

            //Pozycje nadrzedne: słownik źródeł finansowania inwestycji (jego mslo_ID, jak w DBZrodloFinansowaniaInwestycji)
            Model.Administracja.ListaPozycjiSlownika pozycjeSlownika =
                new Model.Administracja.ListaPozycjiSlownika(
                    new Guid("1B3F3D37-0ED3-415B-AF66-88F51A0F4361"));

            // The sort is set on the same DefaultView that becomes the data source, so the entries
            // appear ordered by slo_Nazwa.
            pozycjeSlownika.Tabela.DefaultView.Sort = "slo_Nazwa";
            uiPozycjaNadrzednaComboBox.DataSource = pozycjeSlownika.Tabela.DefaultView;
            uiPozycjaNadrzednaComboBox.DisplayMember = DBWrapper.NameFactory.ad_Slownik.Nazwa;
            uiPozycjaNadrzednaComboBox.ValueMember = DBWrapper.NameFactory.ad_Slownik.ID;
            // This binding is added after DisplayMember and ValueMember are set, so SelectedValue
            // maps to the dictionary's ID column.
            uiPozycjaNadrzednaComboBox.DataBindings.Add("SelectedValue", ZrodloFinansowaniaInwestycji, "NadrzednaPozycja");

            // Jednostka
            jstCombo.JSTDataView = _zrodloFinansowaniaInwestycji.SlownikJednostek;
            // JstConstID goes to the element through this binding, while JednostkaID is set
            // separately by jstCombo_JstIDChanged.
            jstCombo.DataBindings.Add("JstConstID", _zrodloFinansowaniaInwestycji, "JednostkaConstID");

            PrzypiszKlawiszF1(this);
        }

        /// <summary>
        /// Wired to jstCombo.JstIDChanged in InitializeComponent. It copies the combo's JstID into
        /// JednostkaID on the base class's _element.
        /// </summary>
        private void jstCombo_JstIDChanged(object sender, System.EventArgs e)
        {
            ((ZrodloFinansowaniaInwestycji)_element).JednostkaID = jstCombo.JstID;
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components is disposed only when disposing is true; the base class then releases the
            // rest.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            this.explorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.uiPozycjaNadrzednaLabel = new System.Windows.Forms.Label();
            this.uiPozycjaNadrzednaComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.uiDataDoCal = new Widok.Common.Calendar();
            this.uiDataOdCal = new Widok.Common.Calendar();
            this.uiDataDoLabel = new System.Windows.Forms.Label();
            this.uiDataOdLabel = new System.Windows.Forms.Label();
            this.uiNazwaEditBox = new Janus.Windows.GridEX.EditControls.EditBox();
            this.uiLabelNazwa = new System.Windows.Forms.Label();
            this.labelJednostka = new System.Windows.Forms.Label();
            this.jstCombo = new Widok.Common.BestiaJSTCombo();
            this.bestiaExplorerBar1 = new Widok.Common.BestiaExplorerBar();
            this._uiProponujZmiany = new Janus.Windows.UI.CommandBars.UICommand("_uiProponujZmiany");
            this._uiProponujZmiany1 = new Janus.Windows.UI.CommandBars.UICommand("_uiProponujZmiany");
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            this.explorerBarContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bestiaExplorerBar1)).BeginInit();
            this.bestiaExplorerBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiAnulujButton
            // 
            this.uiAnulujButton.Location = new System.Drawing.Point(624, 464);
            this.uiAnulujButton.Name = "uiAnulujButton";
            this.uiAnulujButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(242)))), ((Int32)(((Byte)(244)))), ((Int32)(((Byte)(247)))));
            this.uiAnulujButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((Int32)(((Byte)(225)))), ((Int32)(((Byte)(232)))), ((Int32)(((Byte)(236)))));
            this.uiAnulujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(192)))), ((Int32)(((Byte)(206)))), ((Int32)(((Byte)(214)))));
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((Int32)(((Byte)(192)))), ((Int32)(((Byte)(206)))), ((Int32)(((Byte)(214)))));
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(192)))), ((Int32)(((Byte)(206)))), ((Int32)(((Byte)(214)))));
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((Int32)(((Byte)(154)))), ((Int32)(((Byte)(176)))), ((Int32)(((Byte)(190)))));
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(217)))), ((Int32)(((Byte)(227)))), ((Int32)(((Byte)(234)))));
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((Int32)(((Byte)(173)))), ((Int32)(((Byte)(188)))), ((Int32)(((Byte)(197)))));
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            // 
            // uiOKButton
            // 
            this.uiOKButton.Location = new System.Drawing.Point(488, 465);
            this.uiOKButton.Name = "uiOKButton";
            this.uiOKButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(242)))), ((Int32)(((Byte)(244)))), ((Int32)(((Byte)(247)))));
            this.uiOKButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((Int32)(((Byte)(225)))), ((Int32)(((Byte)(232)))), ((Int32)(((Byte)(236)))));
            this.uiOKButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiOKButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(192)))), ((Int32)(((Byte)(206)))), ((Int32)(((Byte)(214)))));
            this.uiOKButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((Int32)(((Byte)(192)))), ((Int32)(((Byte)(206)))), ((Int32)(((Byte)(214)))));
            this.uiOKButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiOKButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(192)))), ((Int32)(((Byte)(206)))), ((Int32)(((Byte)(214)))));
            this.uiOKButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((Int32)(((Byte)(154)))), ((Int32)(((Byte)(176)))), ((Int32)(((Byte)(190)))));
            this.uiOKButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(217)))), ((Int32)(((Byte)(227)))), ((Int32)(((Byte)(234)))));
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((Int32)(((Byte)(173)))), ((Int32)(((Byte)(188)))), ((Int32)(((Byte)(197)))));
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Location = new System.Drawing.Point(8, 448);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(704, 48);
            // 
            // uiCommandBar1
            // 
            this.uiCommandBar1.Name = "uiCommandBar1";
            // 
            // uiCommandBar2
            // 
            this.uiCommandBar2.Name = "uiCommandBar2";
            // 
            // uiCommandBar3
            // 
            this.uiCommandBar3.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiProponujZmiany1});
            this.uiCommandBar3.Name = "uiCommandBar3";
            this.uiCommandBar3.Size = new System.Drawing.Size(380, 26);
            // 
            // uiCommandManager
            // 
            this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiProponujZmiany});
            // 
            // explorerBarContainerControl1
            // 
            this.explorerBarContainerControl1.Controls.Add(this.uiPozycjaNadrzednaLabel);
            this.explorerBarContainerControl1.Controls.Add(this.uiPozycjaNadrzednaComboBox);
            this.explorerBarContainerControl1.Controls.Add(this.uiDataDoCal);
            this.explorerBarContainerControl1.Controls.Add(this.uiDataOdCal);
            this.explorerBarContainerControl1.Controls.Add(this.uiDataDoLabel);
            this.explorerBarContainerControl1.Controls.Add(this.uiDataOdLabel);
            this.explorerBarContainerControl1.Controls.Add(this.uiNazwaEditBox);
            this.explorerBarContainerControl1.Controls.Add(this.uiLabelNazwa);
            this.explorerBarContainerControl1.Controls.Add(this.labelJednostka);
            this.explorerBarContainerControl1.Controls.Add(this.jstCombo);
            this.explorerBarContainerControl1.Location = new System.Drawing.Point(4, 27);
            this.explorerBarContainerControl1.Name = "explorerBarContainerControl1";
            this.explorerBarContainerControl1.Size = new System.Drawing.Size(696, 187);
            this.explorerBarContainerControl1.TabIndex = 1;
            // 
            // uiPozycjaNadrzednaLabel
            // 
            this.uiPozycjaNadrzednaLabel.BackColor = System.Drawing.Color.Transparent;
            this.uiPozycjaNadrzednaLabel.Location = new System.Drawing.Point(0, 8);
            this.uiPozycjaNadrzednaLabel.Name = "uiPozycjaNadrzednaLabel";
            this.uiPozycjaNadrzednaLabel.Size = new System.Drawing.Size(112, 23);
            this.uiPozycjaNadrzednaLabel.TabIndex = 47;
            this.uiPozycjaNadrzednaLabel.Text = "Pozycja nadrzędna";
            // 
            // uiPozycjaNadrzednaComboBox
            // 
            this.uiPozycjaNadrzednaComboBox.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right);
            this.uiPozycjaNadrzednaComboBox.Location = new System.Drawing.Point(112, 8);
            this.uiPozycjaNadrzednaComboBox.Name = "uiPozycjaNadrzednaComboBox";
            this.uiPozycjaNadrzednaComboBox.Size = new System.Drawing.Size(456, 20);
            this.uiPozycjaNadrzednaComboBox.TabIndex = 46;
            this.uiPozycjaNadrzednaComboBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // uiDataDoCal
            // 
            this.uiDataDoCal.Location = new System.Drawing.Point(112, 104);
            this.uiDataDoCal.Name = "uiDataDoCal";
            this.uiDataDoCal.ReadOnly = false;
            this.uiDataDoCal.Size = new System.Drawing.Size(152, 20);
            this.uiDataDoCal.TabIndex = 43;
            this.uiDataDoCal.Value = new System.DateTime(2005, 6, 15, 0, 0, 0, 0);
            // 
            // uiDataOdCal
            // 
            this.uiDataOdCal.Location = new System.Drawing.Point(112, 80);
            this.uiDataOdCal.Name = "uiDataOdCal";
            this.uiDataOdCal.ReadOnly = false;
            this.uiDataOdCal.Size = new System.Drawing.Size(152, 20);
            this.uiDataOdCal.TabIndex = 42;
            this.uiDataOdCal.Value = new System.DateTime(2005, 6, 15, 0, 0, 0, 0);
            // 
            // uiDataDoLabel
            // 
            this.uiDataDoLabel.BackColor = System.Drawing.Color.Transparent;
            this.uiDataDoLabel.Location = new System.Drawing.Point(0, 104);
            this.uiDataDoLabel.Name = "uiDataDoLabel";
            this.uiDataDoLabel.Size = new System.Drawing.Size(72, 23);
            this.uiDataDoLabel.TabIndex = 39;
            this.uiDataDoLabel.Text = "Data do";
            // 
            // uiDataOdLabel
            // 
            this.uiDataOdLabel.BackColor = System.Drawing.Color.Transparent;
            this.uiDataOdLabel.Location = new System.Drawing.Point(0, 80);
            this.uiDataOdLabel.Name = "uiDataOdLabel";
            this.uiDataOdLabel.Size = new System.Drawing.Size(72, 23);
            this.uiDataOdLabel.TabIndex = 38;
            this.uiDataOdLabel.Text = "Data od";
            // 
            // uiNazwaEditBox
            // 
            this.uiNazwaEditBox.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right);
            this.uiNazwaEditBox.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.uiNazwaEditBox.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.uiNazwaEditBox.Location = new System.Drawing.Point(112, 32);
            this.uiNazwaEditBox.Name = "uiNazwaEditBox";
            this.uiNazwaEditBox.Size = new System.Drawing.Size(576, 20);
            this.uiNazwaEditBox.TabIndex = 35;
            this.uiNazwaEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // uiLabelNazwa
            // 
            this.uiLabelNazwa.BackColor = System.Drawing.Color.Transparent;
            this.uiLabelNazwa.Location = new System.Drawing.Point(0, 32);
            this.uiLabelNazwa.Name = "uiLabelNazwa";
            this.uiLabelNazwa.Size = new System.Drawing.Size(72, 23);
            this.uiLabelNazwa.TabIndex = 34;
            this.uiLabelNazwa.Text = "Nazwa";
            // 
            // labelJednostka
            // 
            this.labelJednostka.BackColor = System.Drawing.Color.Transparent;
            this.labelJednostka.Location = new System.Drawing.Point(0, 56);
            this.labelJednostka.Name = "labelJednostka";
            this.labelJednostka.TabIndex = 39;
            this.labelJednostka.Text = "Jednostka";
            // 
            // jstCombo
            // 
            this.jstCombo.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right);
            this.jstCombo.BackColor = System.Drawing.Color.Transparent;
            this.jstCombo.ExtendedViewVisible = false;
            this.jstCombo.JstConstID = null;
            this.jstCombo.JSTDataView = null;
            this.jstCombo.JstID = null;
            this.jstCombo.Location = new System.Drawing.Point(112, 56);
            this.jstCombo.Name = "jstCombo";
            this.jstCombo.Size = new System.Drawing.Size(512, 20);
            this.jstCombo.TabIndex = 40;
            this.jstCombo.JstIDChanged += new System.EventHandler(this.jstCombo_JstIDChanged);
            // 
            // bestiaExplorerBar1
            // 
            this.bestiaExplorerBar1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.bestiaExplorerBar1.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.WindowsXP;
            this.bestiaExplorerBar1.Controls.Add(this.explorerBarContainerControl1);
            this.bestiaExplorerBar1.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
            explorerBarGroup1.Container = true;
            explorerBarGroup1.ContainerControl = this.explorerBarContainerControl1;
            explorerBarGroup1.ContainerHeight = 188;
            explorerBarGroup1.Key = "Group1";
            explorerBarGroup1.TagString = "LOCKED";
            explorerBarGroup1.Text = "Pozycja słownika";
            this.bestiaExplorerBar1.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            explorerBarGroup1});
            this.bestiaExplorerBar1.GroupSeparation = 3;
            this.bestiaExplorerBar1.GroupsFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
            this.bestiaExplorerBar1.HoverItemFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
            this.bestiaExplorerBar1.ItemsFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.WindowsXP;
            this.bestiaExplorerBar1.LeftMargin = 1;
            this.bestiaExplorerBar1.Location = new System.Drawing.Point(8, 8);
            this.bestiaExplorerBar1.Name = "bestiaExplorerBar1";
            this.bestiaExplorerBar1.RightMargin = 1;
            this.bestiaExplorerBar1.Size = new System.Drawing.Size(704, 440);
            this.bestiaExplorerBar1.TabIndex = 38;
            this.bestiaExplorerBar1.Text = "bestiaExplorerBar1";
            this.bestiaExplorerBar1.TopMargin = 1;
            // 
            // _uiProponujZmiany
            // 
            this._uiProponujZmiany.Key = "_uiProponujZmiany";
            this._uiProponujZmiany.Name = "_uiProponujZmiany";
            this._uiProponujZmiany.Text = "Proponuj zmiany";
            // 
            // _uiProponujZmiany1
            // 
            this._uiProponujZmiany1.Key = "_uiProponujZmiany";
            this._uiProponujZmiany1.Name = "_uiProponujZmiany1";
            // 
            // ZrodloFinansowaniaInwestycjiContent
            // 
            this.Caption = "Pozycja Słownika";
            this.CaptionOnTab = "Pozycja Słownika";
            this.Controls.Add(this.bestiaExplorerBar1);
            this.Name = "ZrodloFinansowaniaInwestycjiContent";
            this.Size = new System.Drawing.Size(720, 496);
            this.Controls.SetChildIndex(this.uiGroupBox1, 0);
            this.Controls.SetChildIndex(this.uiOKButton, 0);
            this.Controls.SetChildIndex(this.uiAnulujButton, 0);
            this.Controls.SetChildIndex(this.bestiaExplorerBar1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            this.explorerBarContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bestiaExplorerBar1)).EndInit();
            this.bestiaExplorerBar1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
