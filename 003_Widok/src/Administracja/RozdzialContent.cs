/*
 * Edits one Rozdzial in a Windows Forms detail view. The constructor binds edit boxes, calendars,
 * combo boxes and two attribute viewers to the model's properties, so user edits go straight into
 * the Rozdzial object. The model also drives the read-only state, whether the open button is
 * enabled and whether the close button is available. Closing calls the model's ZamknijSlownik. The
 * model asks for a date through the ZamkniecieSlownika event, which this view answers with a year
 * picked in a dialog, and the view saves and closes only when the model reports success. A
 * change-proposal command goes to the model and every other command goes to the base class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Janus.Windows.GridEX.EditControls;

using PelveVia.Ui;

using Model;
using Model.Administracja;
using Model.Common;

using Widok.Common;

namespace Widok.Administracja
{
    public class RozdzialContent : BestiaDetailedContentUI
    {
        private BestiaExplorerBar explorerBar1;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl1;
        private Label uiSymbolDzialuLabel;
        private Label uiRozporzadzenieLabel;
        private Janus.Windows.EditControls.UIComboBox uiRozporzadzenieComboBox;
        private Calendar uiDataDoCal;
        private Calendar uiDataOdCal;
        private Label uiDataDoLabel;
        private Label uiDataOdLabel;
        private Label uiWersjaLabel;
        private Label uiTekstLabel;
        private MaskedEditBox uiSymbolEditBox;
        private MaskedEditBox uiWersjaEditBox;
        private EditBox uiTekstEditBox;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl2;
        private EditBox uiUwagiEditBox;
        private Janus.Windows.EditControls.UIComboBox uiSymbolDzialuComboBox;
        private EditBox uiSymbolRozdzialuEditBox;
        private System.ComponentModel.IContainer components;
        private Label uiRozdzialLabel;
        private Label uiSymbolRozdzialuLabel;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl3;
        private AttributeViewer.AttributeViewerControl attributeViewerControl1;
        private Janus.Windows.UI.CommandBars.UICommand _uiPrzygutujDoDystrybucji;
        private Janus.Windows.UI.CommandBars.UICommand _uiPrzygutujDoDystrybucji1;
        private Janus.Windows.UI.CommandBars.UICommand _uiPrzygutujDoDystrybucji2;
        protected BestiaUIButton uiZamknijDateButton;
        private Janus.Windows.UI.CommandBars.UICommand _uiProponujZmiany;
        private Janus.Windows.UI.CommandBars.UICommand _uiProponujZmiany1;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl4;
        private AttributeViewer.AttributeViewerControl WystepujeWTypieJednostkiAttributeViewerControl;
        protected BestiaUIButton uiOtworzButton;

        /// <summary>
        /// Typed reference to the edited model, used by the event handlers below.
        /// </summary>
        private Rozdzial _rozdzial;
        public RozdzialContent(Rozdzial rozdzial, AbstractContent parent) : base(rozdzial, parent)
        {
            InitializeComponent();
            PrzypiszKlawiszF1(this);
            // This must be assigned before the division combo box gets its DataSource, because
            // setting a data source can raise SelectedIndexChanged, and that handler writes to
            // _rozdzial.
            this._rozdzial = rozdzial;

            _uiProponujZmiany.Icon = Resources.IconManager.GetIcon("funkcja edytuj.ico");

            // This is the first gate for closing: edit permission. A filled DataDo can still
            // disable the button further down.
            uiZamknijDateButton.Enabled = rozdzial.PrawoEdytowanie;

            uiSymbolEditBox.DataBindings.Add("Text", rozdzial, "Symbol");
            uiTekstEditBox.DataBindings.Add("Text", rozdzial, "Tekst");
            uiUwagiEditBox.DataBindings.Add("Text", rozdzial, "Uwagi");
            uiWersjaEditBox.DataBindings.Add("Text", rozdzial, "Wersja");
            uiDataOdCal.DataBindings.Add("Value", rozdzial, "DataOd");
            uiDataDoCal.DataBindings.Add("Value", rozdzial, "DataDo");

            // DisplayMember and ValueMember are column names from NameFactory. The SelectedValue
            // binding writes the chosen row's ID column into RozporzadzenieID.
            uiRozporzadzenieComboBox.DataSource = rozdzial.DostepneRozporzadzenia;
            uiRozporzadzenieComboBox.DisplayMember = DBWrapper.NameFactory.ad_Rozporzadzenie.DziennikUstaw;
            uiRozporzadzenieComboBox.ValueMember = DBWrapper.NameFactory.ad_Rozporzadzenie.ID;
            uiRozporzadzenieComboBox.DataBindings.Add("SelectedValue", rozdzial, "RozporzadzenieID");
            
            // Only these fields and the second attribute viewer follow the model's ReadOnly flag.
            // The first attribute viewer stays editable.
            uiRozporzadzenieComboBox.DataBindings.Add("ReadOnly", rozdzial, "ReadOnly");
            uiSymbolEditBox.DataBindings.Add("ReadOnly", rozdzial, "ReadOnly");
            uiWersjaEditBox.DataBindings.Add("ReadOnly", rozdzial, "ReadOnly");
            uiDataOdCal.DataBindings.Add("ReadOnly", rozdzial, "ReadOnly");
            uiDataDoCal.DataBindings.Add("ReadOnly", rozdzial, "ReadOnly");
            uiTekstEditBox.DataBindings.Add("ReadOnly", rozdzial, "ReadOnly");
            uiUwagiEditBox.DataBindings.Add("ReadOnly", rozdzial, "ReadOnly");

            // Close is called only after the table has been handed to the combo box, and the combo
            // keeps using lista.Tabela as its source afterwards.
            ListaDzialow lista = new ListaDzialow();
            uiSymbolDzialuComboBox.DataSource = lista.Tabela;
            uiSymbolDzialuComboBox.DisplayMember = DBWrapper.NameFactory.ad_Dzial.Symbol;
            uiSymbolDzialuComboBox.ValueMember = DBWrapper.NameFactory.ad_Dzial.Symbol;
            // Symbol is both the display and the value column, so SymbolDzialu receives the
            // division symbol text and not a row ID.
            uiSymbolDzialuComboBox.DataBindings.Add("SelectedValue", rozdzial, "SymbolDzialu");

            lista.Close();


            // Dictionary is assigned before Value so the viewer has its attribute list when the
            // initial value arrives. The binding then keeps Value in sync with Atrybut.
            this.attributeViewerControl1.Dictionary = rozdzial.DostepneAtrybuty;
            this.attributeViewerControl1.Value = rozdzial.Atrybut;
            this.attributeViewerControl1.DataBindings.Add("Value", rozdzial, "Atrybut");

            this.WystepujeWTypieJednostkiAttributeViewerControl.Dictionary = rozdzial.DostepneWystepujeWTypieJednostki;
            this.WystepujeWTypieJednostkiAttributeViewerControl.Value = rozdzial.WystepujeWTypieJednostki;
            this.WystepujeWTypieJednostkiAttributeViewerControl.DataBindings.Add("Value", rozdzial, "WystepujeWTypieJednostki");
            this.WystepujeWTypieJednostkiAttributeViewerControl.DataBindings.Add("ReadOnly", rozdzial, "ReadOnly");


            // In the SOLTENOR BeSTia subsystem the distribution and change-proposal commands are
            // hidden.
            if (Model.Common.SubSystemFactory.Concrete.getNazwaDlaPoziomu() == "SOLTENOR BeSTia")
            {
                _uiPrzygutujDoDystrybucji.IsVisible = false;
                _uiProponujZmiany.IsVisible = false;
            }

            // DataDo counts as empty when it is either null or DBNull. Any other value means the
            // chapter is already closed, so the close button is turned off even for users with
            // edit permission.
            if (rozdzial.DataDo != null && !DBNull.Value.Equals(rozdzial.DataDo))
            {
                uiZamknijDateButton.Enabled = false;
            }

            uiOtworzButton.Click += new EventHandler(uiOtworzButton_Click);
            // The open button is enabled only while the model's CzyMozliweOtwarcie is true.
            uiOtworzButton.DataBindings.Add("Enabled", rozdzial, "CzyMozliweOtwarcie");

        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only managed disposal releases the designer container. The base class is disposed in
            // both paths.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup2 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup3 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup4 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            this.explorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.uiSymbolRozdzialuLabel = new System.Windows.Forms.Label();
            this.uiSymbolRozdzialuEditBox = new Janus.Windows.GridEX.EditControls.EditBox();
            this.uiSymbolDzialuComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.uiTekstEditBox = new Janus.Windows.GridEX.EditControls.EditBox();
            this.uiWersjaEditBox = new Janus.Windows.GridEX.EditControls.MaskedEditBox();
            this.uiSymbolDzialuLabel = new System.Windows.Forms.Label();
            this.uiRozporzadzenieLabel = new System.Windows.Forms.Label();
            this.uiRozporzadzenieComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.uiDataDoCal = new Widok.Common.Calendar();
            this.uiDataOdCal = new Widok.Common.Calendar();
            this.uiDataDoLabel = new System.Windows.Forms.Label();
            this.uiDataOdLabel = new System.Windows.Forms.Label();
            this.uiWersjaLabel = new System.Windows.Forms.Label();
            this.uiTekstLabel = new System.Windows.Forms.Label();
            this.uiRozdzialLabel = new System.Windows.Forms.Label();
            this.uiSymbolEditBox = new Janus.Windows.GridEX.EditControls.MaskedEditBox();
            this.explorerBarContainerControl2 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.uiUwagiEditBox = new Janus.Windows.GridEX.EditControls.EditBox();
            this.explorerBarContainerControl3 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.attributeViewerControl1 = new AttributeViewer.AttributeViewerControl();
            this.explorerBarContainerControl4 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.WystepujeWTypieJednostkiAttributeViewerControl = new AttributeViewer.AttributeViewerControl();
            this.explorerBar1 = new Widok.Common.BestiaExplorerBar();
            this._uiPrzygutujDoDystrybucji = new Janus.Windows.UI.CommandBars.UICommand("_uiPrzygutujDoDystrybucji");
            this._uiPrzygutujDoDystrybucji1 = new Janus.Windows.UI.CommandBars.UICommand("_uiPrzygutujDoDystrybucji");
            this._uiPrzygutujDoDystrybucji2 = new Janus.Windows.UI.CommandBars.UICommand("_uiPrzygutujDoDystrybucji");
            this.uiZamknijDateButton = new Widok.Common.BestiaUIButton();
            this._uiProponujZmiany = new Janus.Windows.UI.CommandBars.UICommand("_uiProponujZmiany");
            this._uiProponujZmiany1 = new Janus.Windows.UI.CommandBars.UICommand("_uiProponujZmiany");
            this.uiOtworzButton = new Widok.Common.BestiaUIButton();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            this.explorerBarContainerControl1.SuspendLayout();
            this.explorerBarContainerControl2.SuspendLayout();
            this.explorerBarContainerControl3.SuspendLayout();
            this.explorerBarContainerControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).BeginInit();
            this.explorerBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiAnulujButton
            // 
            this.uiAnulujButton.Location = new System.Drawing.Point(547, 548);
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
            this.uiOKButton.Location = new System.Drawing.Point(412, 548);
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
            this.uiGroupBox1.Controls.Add(this.uiOtworzButton);
            this.uiGroupBox1.Controls.Add(this.uiZamknijDateButton);
            this.uiGroupBox1.Location = new System.Drawing.Point(3, 533);
            this.uiGroupBox1.Size = new System.Drawing.Size(628, 48);
            // 
            // uiCommandBar1
            // 
            this.uiCommandBar1.Size = new System.Drawing.Size(632, 26);
            // 
            // uiCommandBar2
            // 
            this.uiCommandBar2.Size = new System.Drawing.Size(41, 28);
            // 
            // uiCommandBar3
            // 
            this.uiCommandBar3.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiPrzygutujDoDystrybucji1,
            this._uiProponujZmiany1});
            this.uiCommandBar3.Location = new System.Drawing.Point(126, 26);
            this.uiCommandBar3.Size = new System.Drawing.Size(291, 28);
            // 
            // _uiPlik
            // 
            this._uiPlik.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiPrzygutujDoDystrybucji2});
            // 
            // uiCommandManager
            // 
            this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiPrzygutujDoDystrybucji,
            this._uiProponujZmiany});
            // 
            // explorerBarContainerControl1
            // 
            this.explorerBarContainerControl1.Controls.Add(this.uiSymbolRozdzialuLabel);
            this.explorerBarContainerControl1.Controls.Add(this.uiSymbolRozdzialuEditBox);
            this.explorerBarContainerControl1.Controls.Add(this.uiSymbolDzialuComboBox);
            this.explorerBarContainerControl1.Controls.Add(this.uiTekstEditBox);
            this.explorerBarContainerControl1.Controls.Add(this.uiWersjaEditBox);
            this.explorerBarContainerControl1.Controls.Add(this.uiSymbolDzialuLabel);
            this.explorerBarContainerControl1.Controls.Add(this.uiRozporzadzenieLabel);
            this.explorerBarContainerControl1.Controls.Add(this.uiRozporzadzenieComboBox);
            this.explorerBarContainerControl1.Controls.Add(this.uiDataDoCal);
            this.explorerBarContainerControl1.Controls.Add(this.uiDataOdCal);
            this.explorerBarContainerControl1.Controls.Add(this.uiDataDoLabel);
            this.explorerBarContainerControl1.Controls.Add(this.uiDataOdLabel);
            this.explorerBarContainerControl1.Controls.Add(this.uiWersjaLabel);
            this.explorerBarContainerControl1.Controls.Add(this.uiTekstLabel);
            this.explorerBarContainerControl1.Controls.Add(this.uiRozdzialLabel);
            this.explorerBarContainerControl1.Controls.Add(this.uiSymbolEditBox);
            this.explorerBarContainerControl1.Location = new System.Drawing.Point(4, 27);
            this.explorerBarContainerControl1.Name = "explorerBarContainerControl1";
            this.explorerBarContainerControl1.Size = new System.Drawing.Size(624, 205);
            this.explorerBarContainerControl1.TabIndex = 1;
            // 
            // uiSymbolRozdzialuLabel
            // 
            this.uiSymbolRozdzialuLabel.BackColor = System.Drawing.Color.Transparent;
            this.uiSymbolRozdzialuLabel.Location = new System.Drawing.Point(8, 32);
            this.uiSymbolRozdzialuLabel.Name = "uiSymbolRozdzialuLabel";
            this.uiSymbolRozdzialuLabel.Size = new System.Drawing.Size(96, 20);
            this.uiSymbolRozdzialuLabel.TabIndex = 89;
            this.uiSymbolRozdzialuLabel.Text = "Symbol rozdziału";
            // 
            // uiSymbolRozdzialuEditBox
            // 
            this.uiSymbolRozdzialuEditBox.Location = new System.Drawing.Point(552, 56);
            this.uiSymbolRozdzialuEditBox.MaxLength = 50;
            this.uiSymbolRozdzialuEditBox.Name = "uiSymbolRozdzialuEditBox";
            this.uiSymbolRozdzialuEditBox.Size = new System.Drawing.Size(32, 20);
            this.uiSymbolRozdzialuEditBox.TabIndex = 88;
            this.uiSymbolRozdzialuEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.uiSymbolRozdzialuEditBox.Visible = false;
            // 
            // uiSymbolDzialuComboBox
            // 
            this.uiSymbolDzialuComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.uiSymbolDzialuComboBox.Location = new System.Drawing.Point(120, 8);
            this.uiSymbolDzialuComboBox.Name = "uiSymbolDzialuComboBox";
            this.uiSymbolDzialuComboBox.Size = new System.Drawing.Size(56, 20);
            this.uiSymbolDzialuComboBox.TabIndex = 87;
            this.uiSymbolDzialuComboBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.uiSymbolDzialuComboBox.SelectedIndexChanged += new System.EventHandler(this.uiSymbolDzialuComboBox_SelectedIndexChanged);
            // 
            // uiTekstEditBox
            // 
            this.uiTekstEditBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uiTekstEditBox.Location = new System.Drawing.Point(120, 152);
            this.uiTekstEditBox.MaxLength = 500;
            this.uiTekstEditBox.Multiline = true;
            this.uiTekstEditBox.Name = "uiTekstEditBox";
            this.uiTekstEditBox.Size = new System.Drawing.Size(478, 48);
            this.uiTekstEditBox.TabIndex = 86;
            this.uiTekstEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            // 
            // uiWersjaEditBox
            // 
            this.uiWersjaEditBox.Location = new System.Drawing.Point(120, 56);
            this.uiWersjaEditBox.MaxLength = 4;
            this.uiWersjaEditBox.Name = "uiWersjaEditBox";
            this.uiWersjaEditBox.Numeric = true;
            this.uiWersjaEditBox.ReadOnly = true;
            this.uiWersjaEditBox.Size = new System.Drawing.Size(75, 20);
            this.uiWersjaEditBox.TabIndex = 85;
            this.uiWersjaEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            // 
            // uiSymbolDzialuLabel
            // 
            this.uiSymbolDzialuLabel.BackColor = System.Drawing.Color.Transparent;
            this.uiSymbolDzialuLabel.Location = new System.Drawing.Point(8, 8);
            this.uiSymbolDzialuLabel.Name = "uiSymbolDzialuLabel";
            this.uiSymbolDzialuLabel.Size = new System.Drawing.Size(80, 20);
            this.uiSymbolDzialuLabel.TabIndex = 84;
            this.uiSymbolDzialuLabel.Text = "Symbol działu";
            // 
            // uiRozporzadzenieLabel
            // 
            this.uiRozporzadzenieLabel.BackColor = System.Drawing.Color.Transparent;
            this.uiRozporzadzenieLabel.Location = new System.Drawing.Point(8, 128);
            this.uiRozporzadzenieLabel.Name = "uiRozporzadzenieLabel";
            this.uiRozporzadzenieLabel.Size = new System.Drawing.Size(88, 23);
            this.uiRozporzadzenieLabel.TabIndex = 82;
            this.uiRozporzadzenieLabel.Text = "Rozporządzenie";
            // 
            // uiRozporzadzenieComboBox
            // 
            this.uiRozporzadzenieComboBox.Location = new System.Drawing.Point(120, 128);
            this.uiRozporzadzenieComboBox.Name = "uiRozporzadzenieComboBox";
            this.uiRozporzadzenieComboBox.Size = new System.Drawing.Size(344, 20);
            this.uiRozporzadzenieComboBox.TabIndex = 81;
            this.uiRozporzadzenieComboBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // uiDataDoCal
            // 
            this.uiDataDoCal.Location = new System.Drawing.Point(120, 104);
            this.uiDataDoCal.Name = "uiDataDoCal";
            this.uiDataDoCal.ReadOnly = false;
            this.uiDataDoCal.Size = new System.Drawing.Size(152, 20);
            this.uiDataDoCal.TabIndex = 77;
            this.uiDataDoCal.Value = new System.DateTime(2005, 6, 15, 0, 0, 0, 0);
            // 
            // uiDataOdCal
            // 
            this.uiDataOdCal.Location = new System.Drawing.Point(120, 80);
            this.uiDataOdCal.Name = "uiDataOdCal";
            this.uiDataOdCal.ReadOnly = false;
            this.uiDataOdCal.Size = new System.Drawing.Size(152, 20);
            this.uiDataOdCal.TabIndex = 78;
            this.uiDataOdCal.Value = new System.DateTime(2005, 7, 12, 0, 0, 0, 0);
            // 
            // uiDataDoLabel
            // 
            this.uiDataDoLabel.BackColor = System.Drawing.Color.Transparent;
            this.uiDataDoLabel.Location = new System.Drawing.Point(8, 104);
            this.uiDataDoLabel.Name = "uiDataDoLabel";
            this.uiDataDoLabel.Size = new System.Drawing.Size(48, 23);
            this.uiDataDoLabel.TabIndex = 79;
            this.uiDataDoLabel.Text = "Data do";
            // 
            // uiDataOdLabel
            // 
            this.uiDataOdLabel.BackColor = System.Drawing.Color.Transparent;
            this.uiDataOdLabel.Location = new System.Drawing.Point(8, 80);
            this.uiDataOdLabel.Name = "uiDataOdLabel";
            this.uiDataOdLabel.Size = new System.Drawing.Size(48, 23);
            this.uiDataOdLabel.TabIndex = 80;
            this.uiDataOdLabel.Text = "Data od";
            // 
            // uiWersjaLabel
            // 
            this.uiWersjaLabel.BackColor = System.Drawing.Color.Transparent;
            this.uiWersjaLabel.Location = new System.Drawing.Point(8, 56);
            this.uiWersjaLabel.Name = "uiWersjaLabel";
            this.uiWersjaLabel.Size = new System.Drawing.Size(48, 20);
            this.uiWersjaLabel.TabIndex = 76;
            this.uiWersjaLabel.Text = "Wersja";
            // 
            // uiTekstLabel
            // 
            this.uiTekstLabel.BackColor = System.Drawing.Color.Transparent;
            this.uiTekstLabel.Location = new System.Drawing.Point(8, 152);
            this.uiTekstLabel.Name = "uiTekstLabel";
            this.uiTekstLabel.Size = new System.Drawing.Size(48, 20);
            this.uiTekstLabel.TabIndex = 72;
            this.uiTekstLabel.Text = "Tekst";
            // 
            // uiRozdzialLabel
            // 
            this.uiRozdzialLabel.BackColor = System.Drawing.Color.Transparent;
            this.uiRozdzialLabel.Location = new System.Drawing.Point(496, 56);
            this.uiRozdzialLabel.Name = "uiRozdzialLabel";
            this.uiRozdzialLabel.Size = new System.Drawing.Size(48, 20);
            this.uiRozdzialLabel.TabIndex = 70;
            this.uiRozdzialLabel.Text = "Rozdział";
            this.uiRozdzialLabel.Visible = false;
            // 
            // uiSymbolEditBox
            // 
            this.uiSymbolEditBox.Location = new System.Drawing.Point(120, 32);
            this.uiSymbolEditBox.MaxLength = 5;
            this.uiSymbolEditBox.Mask = "00000";
            this.uiSymbolEditBox.Name = "uiSymbolEditBox";
            this.uiSymbolEditBox.ReadOnly = true;
            this.uiSymbolEditBox.Size = new System.Drawing.Size(64, 20);
            this.uiSymbolEditBox.TabIndex = 69;
            this.uiSymbolEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            // 
            // explorerBarContainerControl2
            // 
            this.explorerBarContainerControl2.Controls.Add(this.uiUwagiEditBox);
            this.explorerBarContainerControl2.Location = new System.Drawing.Point(1, -128);
            this.explorerBarContainerControl2.Name = "explorerBarContainerControl2";
            this.explorerBarContainerControl2.Size = new System.Drawing.Size(0, 0);
            this.explorerBarContainerControl2.TabIndex = 2;
            // 
            // uiUwagiEditBox
            // 
            this.uiUwagiEditBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiUwagiEditBox.Location = new System.Drawing.Point(0, 0);
            this.uiUwagiEditBox.Multiline = true;
            this.uiUwagiEditBox.Name = "uiUwagiEditBox";
            this.uiUwagiEditBox.Size = new System.Drawing.Size(0, 0);
            this.uiUwagiEditBox.TabIndex = 75;
            this.uiUwagiEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            // 
            // explorerBarContainerControl3
            // 
            this.explorerBarContainerControl3.Controls.Add(this.attributeViewerControl1);
            this.explorerBarContainerControl3.Location = new System.Drawing.Point(4, 287);
            this.explorerBarContainerControl3.Name = "explorerBarContainerControl3";
            this.explorerBarContainerControl3.Size = new System.Drawing.Size(624, 109);
            this.explorerBarContainerControl3.TabIndex = 3;
            // 
            // attributeViewerControl1
            // 
            this.attributeViewerControl1.AttributeColName = null;
            this.attributeViewerControl1.BitValueColName = null;
            this.attributeViewerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.attributeViewerControl1.Location = new System.Drawing.Point(0, 0);
            this.attributeViewerControl1.Name = "attributeViewerControl1";
            this.attributeViewerControl1.ReadOnly = false;
            this.attributeViewerControl1.Size = new System.Drawing.Size(624, 109);
            this.attributeViewerControl1.TabIndex = 0;
            this.attributeViewerControl1.Value = ((long)(0));
            // 
            // explorerBarContainerControl4
            // 
            this.explorerBarContainerControl4.Controls.Add(this.WystepujeWTypieJednostkiAttributeViewerControl);
            this.explorerBarContainerControl4.Location = new System.Drawing.Point(4, 424);
            this.explorerBarContainerControl4.Name = "explorerBarContainerControl4";
            this.explorerBarContainerControl4.Size = new System.Drawing.Size(624, 109);
            this.explorerBarContainerControl4.TabIndex = 4;
            // 
            // WystepujeWTypieJednostkiAttributeViewerControl
            // 
            this.WystepujeWTypieJednostkiAttributeViewerControl.AttributeColName = null;
            this.WystepujeWTypieJednostkiAttributeViewerControl.BitValueColName = null;
            this.WystepujeWTypieJednostkiAttributeViewerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WystepujeWTypieJednostkiAttributeViewerControl.Location = new System.Drawing.Point(0, 0);
            this.WystepujeWTypieJednostkiAttributeViewerControl.Name = "WystepujeWTypieJednostkiAttributeViewerControl";
            this.WystepujeWTypieJednostkiAttributeViewerControl.ReadOnly = false;
            this.WystepujeWTypieJednostkiAttributeViewerControl.Size = new System.Drawing.Size(624, 109);
            this.WystepujeWTypieJednostkiAttributeViewerControl.TabIndex = 1;
            this.WystepujeWTypieJednostkiAttributeViewerControl.Value = ((long)(0));
            // 
            // explorerBar1
            // 
            this.explorerBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerBar1.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.DiagonalCenter;
            this.explorerBar1.Controls.Add(this.explorerBarContainerControl1);
            this.explorerBar1.Controls.Add(this.explorerBarContainerControl2);
            this.explorerBar1.Controls.Add(this.explorerBarContainerControl3);
            this.explorerBar1.Controls.Add(this.explorerBarContainerControl4);
            this.explorerBar1.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
            explorerBarGroup1.Container = true;
            explorerBarGroup1.ContainerControl = this.explorerBarContainerControl1;
            explorerBarGroup1.ContainerHeight = 206;
            explorerBarGroup1.Expandable = false;
            explorerBarGroup1.Key = "Group1";
            explorerBarGroup1.TagString = "LOCKED";
            explorerBarGroup1.Text = "Rozdział";
            explorerBarGroup2.Container = true;
            explorerBarGroup2.ContainerControl = this.explorerBarContainerControl2;
            explorerBarGroup2.ContainerHeight = 151;
            explorerBarGroup2.Expanded = false;
            explorerBarGroup2.Key = "Group2";
            explorerBarGroup2.SpecialGroup = true;
            explorerBarGroup2.Text = "Uwagi";
            explorerBarGroup3.Container = true;
            explorerBarGroup3.ContainerControl = this.explorerBarContainerControl3;
            explorerBarGroup3.ContainerHeight = 110;
            explorerBarGroup3.Key = "Group3";
            explorerBarGroup3.Text = "Atrybuty";
            explorerBarGroup4.Container = true;
            explorerBarGroup4.ContainerControl = this.explorerBarContainerControl4;
            explorerBarGroup4.ContainerHeight = 110;
            explorerBarGroup4.Key = "Group4";
            explorerBarGroup4.Text = "Występuje w typie jednostki";
            this.explorerBar1.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            explorerBarGroup1,
            explorerBarGroup2,
            explorerBarGroup3,
            explorerBarGroup4});
            this.explorerBar1.GroupSeparation = 3;
            this.explorerBar1.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
            this.explorerBar1.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.DiagonalCenter;
            this.explorerBar1.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
            this.explorerBar1.LeftMargin = 1;
            this.explorerBar1.Location = new System.Drawing.Point(0, 0);
            this.explorerBar1.Name = "explorerBar1";
            this.explorerBar1.RightMargin = 1;
            this.explorerBar1.Size = new System.Drawing.Size(632, 536);
            this.explorerBar1.TabIndex = 72;
            this.explorerBar1.Text = "explorerBar1";
            this.explorerBar1.TopMargin = 1;
            // 
            // _uiPrzygutujDoDystrybucji
            // 
            this._uiPrzygutujDoDystrybucji.Key = "_uiPrzygutujDoDystrybucji";
            this._uiPrzygutujDoDystrybucji.Name = "_uiPrzygutujDoDystrybucji";
            this._uiPrzygutujDoDystrybucji.Text = "Przygotuj do dystrybucji";
            this._uiPrzygutujDoDystrybucji.Visible = Janus.Windows.UI.InheritableBoolean.False;
            // 
            // _uiPrzygutujDoDystrybucji1
            // 
            this._uiPrzygutujDoDystrybucji1.Key = "_uiPrzygutujDoDystrybucji";
            this._uiPrzygutujDoDystrybucji1.Name = "_uiPrzygutujDoDystrybucji1";
            // 
            // _uiPrzygutujDoDystrybucji2
            // 
            this._uiPrzygutujDoDystrybucji2.Key = "_uiPrzygutujDoDystrybucji";
            this._uiPrzygutujDoDystrybucji2.Name = "_uiPrzygutujDoDystrybucji2";
            // 
            // uiZamknijDateButton
            // 
            this.uiZamknijDateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiZamknijDateButton.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.uiZamknijDateButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiZamknijDateButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this.uiZamknijDateButton.Location = new System.Drawing.Point(272, 15);
            this.uiZamknijDateButton.Name = "uiZamknijDateButton";
            this.uiZamknijDateButton.ShowFocusRectangle = false;
            this.uiZamknijDateButton.Size = new System.Drawing.Size(126, 23);
            this.uiZamknijDateButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiZamknijDateButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiZamknijDateButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.uiZamknijDateButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiZamknijDateButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiZamknijDateButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.uiZamknijDateButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiZamknijDateButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiZamknijDateButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.uiZamknijDateButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiZamknijDateButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiZamknijDateButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.uiZamknijDateButton.TabIndex = 9;
            this.uiZamknijDateButton.Text = "Zamknij rozdział";
            this.uiZamknijDateButton.UseThemes = false;
            this.uiZamknijDateButton.Click += new System.EventHandler(this.uiZamknijDateButton_Click);
            // 
            // _uiProponujZmiany
            // 
            this._uiProponujZmiany.Key = "_uiProponujZmiany";
            this._uiProponujZmiany.Name = "_uiProponujZmiany";
            this._uiProponujZmiany.Text = "Proponuj zmiany";
            this._uiProponujZmiany.Visible = Janus.Windows.UI.InheritableBoolean.False;
            // 
            // _uiProponujZmiany1
            // 
            this._uiProponujZmiany1.Key = "_uiProponujZmiany";
            this._uiProponujZmiany1.Name = "_uiProponujZmiany1";
            // 
            // uiOtworzButton
            // 
            this.uiOtworzButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiOtworzButton.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.uiOtworzButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiOtworzButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this.uiOtworzButton.Location = new System.Drawing.Point(138, 15);
            this.uiOtworzButton.Name = "uiOtworzButton";
            this.uiOtworzButton.ShowFocusRectangle = false;
            this.uiOtworzButton.Size = new System.Drawing.Size(126, 23);
            this.uiOtworzButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiOtworzButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiOtworzButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.uiOtworzButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiOtworzButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiOtworzButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.uiOtworzButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiOtworzButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiOtworzButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.uiOtworzButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiOtworzButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiOtworzButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.uiOtworzButton.TabIndex = 11;
            this.uiOtworzButton.Text = "Otwórz rozdział";
            this.uiOtworzButton.UseThemes = false;
            // 
            // RozdzialContent
            // 
            this.Caption = "Rozdział";
            this.CaptionOnTab = "Rozdział";
            this.Controls.Add(this.explorerBar1);
            this.Name = "RozdzialContent";
            this.Size = new System.Drawing.Size(632, 584);
            this.Controls.SetChildIndex(this.uiGroupBox1, 0);
            this.Controls.SetChildIndex(this.uiOKButton, 0);
            this.Controls.SetChildIndex(this.uiAnulujButton, 0);
            this.Controls.SetChildIndex(this.explorerBar1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            this.explorerBarContainerControl1.ResumeLayout(false);
            this.explorerBarContainerControl1.PerformLayout();
            this.explorerBarContainerControl2.ResumeLayout(false);
            this.explorerBarContainerControl2.PerformLayout();
            this.explorerBarContainerControl3.ResumeLayout(false);
            this.explorerBarContainerControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).EndInit();
            this.explorerBar1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Metody obsługujące zdarzenia
        /// <summary>
        /// Keeps SymbolDzialu in step with the selection alongside the SelectedValue binding.
        /// Convert.ToString turns a null selection into an empty string rather than null.
        /// </summary>
        private void uiSymbolDzialuComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            _rozdzial.SymbolDzialu = Convert.ToString(uiSymbolDzialuComboBox.SelectedValue);
        }
        /// <summary>
        /// The handler is subscribed before ZamknijSlownik runs, so the model can ask for a closing
        /// date during that call. The handler removes itself after answering.
        /// </summary>
        private void uiZamknijDateButton_Click(object sender, EventArgs e)
        {

            ((Rozdzial)(_rozdzial)).ZamkniecieSlownika += new SelectDateEventHandler(_rozdzial_ZamkniecieSlownika);

            // ZapisziZamknij runs only when the model reports that closing succeeded. Otherwise
            // the view stays open with its current edits.
            if (((Rozdzial) _element).ZamknijSlownik())
            {
                ZapisziZamknij();
            }
        }

        /// <summary>
        /// The dialog's Value is used as a year, so the closing date is always the last day of that
        /// year. For example, picking 2010 sets e.Data to 31 December 2010. If the dialog ends with
        /// anything other than OK, e.Cancel tells the model to abort.
        /// </summary>
        private void _rozdzial_ZamkniecieSlownika(object sender, DateEventArgs e)
        {
            DateMessageBox dateDialog = new DateMessageBox();
            dateDialog.ShowDialog();
            if (dateDialog.DialogResult == DialogResult.OK)
            {
                e.Cancel = false;
                e.Data = new DateTime(dateDialog.Value, 12, 31);
            }
            else
                e.Cancel = true;
            dateDialog.Dispose();

            // A new delegate instance still removes the subscription, because delegate equality
            // compares the target and the method. This prevents repeated clicks from stacking
            // handlers.
            _rozdzial.ZamkniecieSlownika -= new SelectDateEventHandler(_rozdzial_ZamkniecieSlownika);
        }
        #endregion
        /// <summary>
        /// Only the change-proposal key is handled here. The distribution command and all other
        /// commands fall through to the base handler.
        /// </summary>
        protected override void uiCommandManager_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (e.Command.Key == _uiProponujZmiany.Key)
            {
                _rozdzial.PropozycjaZmiany();
            }
            else
            {
                base.uiCommandManager_CommandClick(sender, e);
            }


        }

        /// <summary>
        /// This reopens the chapter through the model. The button can only be clicked while the
        /// CzyMozliweOtwarcie binding keeps it enabled.
        /// </summary>
        private void uiOtworzButton_Click(object sender  , EventArgs e)
        {
            ((Rozdzial)_element).OtworzSlownik();
        }

       


    }
}
