/*
 * A detail view for an import template: it edits the template passed in as the element and runs
 * the import from it. The constructor binds text boxes to the template's properties, fills the
 * parameter list, and fills the mapping grid's source-column dropdown if a connection test passes.
 * Parameter name and value controls stay in step by selected index. Query edits, connection tests
 * and data previews each refill the source-column dropdown. Importing reveals the error and
 * imported-data groups of the explorer bar as the results require.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.ExplorerBar;
using Janus.Windows.UI;
using Model;
using Model.UchwalyWPF;
using PelveVia;
using PelveVia.Ui;
using Velletec.Library.Commons;
using Widok.Common;
using Model.Common;

namespace Widok.UchwalyWPF
{
	/// <summary>
    /// Summary description for SzablonImportuZalacznikaWPFContent.
	/// </summary>
    public class SzablonImportuZalacznikaWPFContent : BestiaDetailedContentUI
	{
		private BestiaExplorerBar explorerBar1;
        private Janus.Windows.GridEX.EditControls.EditBox _uiOpisPolaczeniaTxt;
        private Janus.Windows.GridEX.EditControls.EditBox _uiSchematPolaczeniaTxt;
        private Label label2;
        private Label label3;
        private ExplorerBarContainerControl explorerBarContainerControl2;
        private BestiaUIButton _uiTestPolaczenia;
        private BestiaUIButton _uiPodgladDanych;
        private Label label1;
        private Janus.Windows.GridEX.EditControls.EditBox _uiNazwaPolaczeniaTxt;
        private Janus.Windows.EditControls.UIComboBox _uiNazwaParametru;
        private Label label5;
        private BestiaUIButton _uiPodgladZapytania;
        private Label label6;
        private Janus.Windows.GridEX.EditControls.EditBox _uiZapytanieTxt;
        private Janus.Windows.GridEX.EditControls.EditBox _uiWartoscParametru;
        private BestiaUIButton _uiOtworzPlik;
        private ExplorerBarContainerControl explorerBarContainerControl3;
        private Velletec.Library.Grid.Grid _uiListaDanychDoImportu;
        private ExplorerBarContainerControl explorerBarContainerControl4;
        private Velletec.Library.Grid.Grid _uiListaBledow;
        private ExplorerBarContainerControl explorerBarContainerControl5;
        private Label label12;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GroupBox uiZapytanieGrbx;
        private GroupBox uiPolaczenieGrbx;
        private Janus.Windows.EditControls.UICheckBox _uiPokazDaneZaimportowane;
        private Janus.Windows.EditControls.UIButton uiImportujButton;
        private Calendar _uiStanNa;
        private Velletec.Library.Grid.Grid uiMapowianiaGrid;
        private Janus.Windows.EditControls.UICheckBox domyslnySzablonBox;
        private Janus.Windows.EditControls.UICheckBox _uiUsunIstniejace;
        /// <summary>
        /// The edited template, which every handler reads from and writes to; it is set once in the
        /// constructor from the element.
        /// </summary>
        private SzablonImportuZalacznikaWPF _szablonImportu;

        public SzablonImportuZalacznikaWPFContent(Element element, AbstractContent parent)	: base(element, parent)
        {
            InitializeComponent();
            PrzypiszKlawiszF1(this);
            
            // The cast throws InvalidCastException if the element is of another type; ustawGrupy
            // below reads this field, so it must be assigned first.
            _szablonImportu = (SzablonImportuZalacznikaWPF)element;
            ustawGrupy();

            // Simple bindings pass edits back to the template; the scheme and connection-string
            // boxes are read-only in the designer, so those two only display.
            _uiNazwaPolaczeniaTxt.DataBindings.Add("Text", _szablonImportu, "Name");
            _uiZapytanieTxt.DataBindings.Add("Text", _szablonImportu, "Query");
            _uiSchematPolaczeniaTxt.DataBindings.Add("Text", _szablonImportu, "ConnectionScheme");
            _uiOpisPolaczeniaTxt.DataBindings.Add("Text", _szablonImportu, "ConnectionString");
            _uiStanNa.DataBindings.Add("Value", _szablonImportu, "ImportNaDzien");
            domyslnySzablonBox.DataBindings.Add("Checked", _szablonImportu, "Domyslny");            

            if (_szablonImportu.CzySaParametry)
            {
                foreach (string p in _szablonImportu.ListaNazwParametrow)
                {
                    _uiNazwaParametru.Items.Add(p);
                }
                // The selection handler is attached only after this, so selecting index 0 does not
                // reload the value. Setting the value text does fire the TextChanged handler wired
                // in InitializeComponent, which writes the same value back to parameter 0.
                _uiNazwaParametru.SelectedIndex = 0;
                _uiWartoscParametru.Text = _szablonImportu.PobierzWartoscParametru(0);
                _uiNazwaParametru.SelectedIndexChanged += new System.EventHandler(this._uiNazwaParametru_SelectedIndexChanged);
            }
            else
            {
                // Without parameters both controls are disabled, so their handlers are not reached
                // by user input.
                _uiWartoscParametru.Enabled = _uiNazwaParametru.Enabled = false;
            }
            

            // If this test returns false, the source-column dropdown stays empty until the test
            // button, a query edit or a data preview refills it.
            if (_szablonImportu.TestConnection(false))
            {
                wypelnijKontrolkiZapytaniaDropDowns();
            }

            // Target columns come from the template's fixed column dictionary, while source
            // columns come from the query via wypelnijKontrolkiZapytaniaDropDowns.
            uiMapowianiaGrid.DropDowns["DropDownListaKolumn"].DataSource = _szablonImportu.SlownikKolumnZalacznikaWPF;
            uiMapowianiaGrid.SetDataSource("mapowania", _szablonImportu.MapingsTable, false);

            // Each of the ten passes, 2014 through 2023, appends to the caption of the same column
            // "k 11". A caption "X" therefore ends as "X 2014 2015 … 2023".
            for (int i = 2014; i <= 2023; i++)
            {
                Janus.Windows.GridEX.GridEXColumn col = _uiListaDanychDoImportu.RootTable.Columns["k 11"];
                col.Caption = col.Caption + " " + i.ToString();
            }
        }

        /// <summary>
        /// In definition mode only the specification group shows, expanded. Otherwise specification
        /// is collapsed and Import is expanded. Imported data stays hidden until an import with the
        /// preview box checked.
        /// </summary>
        private void ustawGrupy()
        {
            if (_szablonImportu.Definiowanie)
            {
                explorerBar1.Groups["SpecyfikacjaImportu"].Expanded = true;
                explorerBar1.GroupHide("Import");
                explorerBar1.GroupHide("DaneDoImportu");
                explorerBar1.GroupHide("Bledy");
            }
            else
            {
                explorerBar1.Groups["SpecyfikacjaImportu"].Expanded = false;
                explorerBar1.Groups["Import"].Expanded = true;
                explorerBar1.GroupHide("DaneDoImportu");
            }
        }

        /// <summary>
        /// Clears and then refills the source-column list from the template. A null result leaves
        /// it empty, and a non-string entry throws InvalidCastException in the foreach.
        /// </summary>
        private void wypelnijKontrolkiZapytaniaDropDowns()
        {
            uiMapowianiaGrid.DropDowns["DropDownSlownikKolumnyZrodla"].ClearItems();
            object[] nazwyKolumn = _szablonImportu.PobierzNazwyKolumn();
            if (nazwyKolumn != null)
                foreach (string am in nazwyKolumn)
                {
                    uiMapowianiaGrid.DropDowns["DropDownSlownikKolumnyZrodla"].AddItem(new object[] { am });
                }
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
            Janus.Windows.GridEX.GridEXLayout uiMapowianiaGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SzablonImportuZalacznikaWPFContent));
            Velletec.Library.Grid.DefaultLayoutProvider defaultLayoutProvider1 = new Velletec.Library.Grid.DefaultLayoutProvider();
            Janus.Windows.GridEX.GridEXLayout _uiListaDanychDoImportu_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Velletec.Library.Grid.DefaultLayoutProvider defaultLayoutProvider2 = new Velletec.Library.Grid.DefaultLayoutProvider();
            Velletec.Library.Grid.DefaultLayoutProvider defaultLayoutProvider3 = new Velletec.Library.Grid.DefaultLayoutProvider();
            Janus.Windows.ExplorerBar.ExplorerBarGroup uiExplorerBarGroup1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup uiExplorerBarGroup2 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup uiExplorerBarGroup3 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup uiExplorerBarGroup4 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            this.explorerBarContainerControl2 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.domyslnySzablonBox = new Janus.Windows.EditControls.UICheckBox();
            this.uiPolaczenieGrbx = new System.Windows.Forms.GroupBox();
            this._uiNazwaParametru = new Janus.Windows.EditControls.UIComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this._uiWartoscParametru = new Janus.Windows.GridEX.EditControls.EditBox();
            this._uiOtworzPlik = new Widok.Common.BestiaUIButton();
            this._uiOpisPolaczeniaTxt = new Janus.Windows.GridEX.EditControls.EditBox();
            this._uiSchematPolaczeniaTxt = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this._uiTestPolaczenia = new Widok.Common.BestiaUIButton();
            this.uiZapytanieGrbx = new System.Windows.Forms.GroupBox();
            this.uiMapowianiaGrid = new Velletec.Library.Grid.Grid();
            this._uiZapytanieTxt = new Janus.Windows.GridEX.EditControls.EditBox();
            this._uiPodgladDanych = new Widok.Common.BestiaUIButton();
            this._uiPodgladZapytania = new Widok.Common.BestiaUIButton();
            this.label1 = new System.Windows.Forms.Label();
            this._uiNazwaPolaczeniaTxt = new Janus.Windows.GridEX.EditControls.EditBox();
            this.explorerBarContainerControl5 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiUsunIstniejace = new Janus.Windows.EditControls.UICheckBox();
            this.uiImportujButton = new Janus.Windows.EditControls.UIButton();
            this._uiPokazDaneZaimportowane = new Janus.Windows.EditControls.UICheckBox();
            this._uiStanNa = new Widok.Common.Calendar();
            this.label12 = new System.Windows.Forms.Label();
            this.explorerBarContainerControl3 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiListaDanychDoImportu = new Velletec.Library.Grid.Grid();
            this.explorerBarContainerControl4 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiListaBledow = new Velletec.Library.Grid.Grid();
            this.explorerBar1 = new Widok.Common.BestiaExplorerBar();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            this.explorerBarContainerControl2.SuspendLayout();
            this.uiPolaczenieGrbx.SuspendLayout();
            this.uiZapytanieGrbx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiMapowianiaGrid)).BeginInit();
            this.explorerBarContainerControl5.SuspendLayout();
            this.explorerBarContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiListaDanychDoImportu)).BeginInit();
            this.explorerBarContainerControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiListaBledow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).BeginInit();
            this.explorerBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiAnulujButton
            // 
            this.uiAnulujButton.Location = new System.Drawing.Point(731, 564);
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
            this.uiOKButton.Location = new System.Drawing.Point(594, 564);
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
            this.uiGroupBox1.Location = new System.Drawing.Point(3, 549);
            this.uiGroupBox1.Size = new System.Drawing.Size(812, 48);
            // 
            // uiCommandBar1
            // 
            this.uiCommandBar1.Size = new System.Drawing.Size(816, 26);
            // 
            // uiCommandBar2
            // 
            this.uiCommandBar2.Size = new System.Drawing.Size(41, 28);
            // 
            // uiCommandBar3
            // 
            this.uiCommandBar3.Size = new System.Drawing.Size(291, 28);
            // 
            // explorerBarContainerControl2
            // 
            this.explorerBarContainerControl2.Controls.Add(this.domyslnySzablonBox);
            this.explorerBarContainerControl2.Controls.Add(this.uiPolaczenieGrbx);
            this.explorerBarContainerControl2.Controls.Add(this.uiZapytanieGrbx);
            this.explorerBarContainerControl2.Controls.Add(this.label1);
            this.explorerBarContainerControl2.Controls.Add(this._uiNazwaPolaczeniaTxt);
            this.explorerBarContainerControl2.Location = new System.Drawing.Point(4, 27);
            this.explorerBarContainerControl2.Name = "explorerBarContainerControl2";
            this.explorerBarContainerControl2.Size = new System.Drawing.Size(792, 414);
            this.explorerBarContainerControl2.TabIndex = 2;
            // 
            // domyslnySzablonBox
            // 
            this.domyslnySzablonBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.domyslnySzablonBox.BackColor = System.Drawing.Color.Transparent;
            this.domyslnySzablonBox.CheckedValue = "Domyslny";
            this.domyslnySzablonBox.Location = new System.Drawing.Point(633, 6);
            this.domyslnySzablonBox.Name = "domyslnySzablonBox";
            this.domyslnySzablonBox.Size = new System.Drawing.Size(142, 23);
            this.domyslnySzablonBox.TabIndex = 29;
            this.domyslnySzablonBox.Text = "Ustaw jako domyślny";
            this.domyslnySzablonBox.UncheckedValue = "";
            // 
            // uiPolaczenieGrbx
            // 
            this.uiPolaczenieGrbx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiPolaczenieGrbx.BackColor = System.Drawing.Color.Transparent;
            this.uiPolaczenieGrbx.Controls.Add(this._uiNazwaParametru);
            this.uiPolaczenieGrbx.Controls.Add(this.label5);
            this.uiPolaczenieGrbx.Controls.Add(this.label6);
            this.uiPolaczenieGrbx.Controls.Add(this._uiWartoscParametru);
            this.uiPolaczenieGrbx.Controls.Add(this._uiOtworzPlik);
            this.uiPolaczenieGrbx.Controls.Add(this._uiOpisPolaczeniaTxt);
            this.uiPolaczenieGrbx.Controls.Add(this._uiSchematPolaczeniaTxt);
            this.uiPolaczenieGrbx.Controls.Add(this.label2);
            this.uiPolaczenieGrbx.Controls.Add(this.label3);
            this.uiPolaczenieGrbx.Controls.Add(this._uiTestPolaczenia);
            this.uiPolaczenieGrbx.Location = new System.Drawing.Point(8, 40);
            this.uiPolaczenieGrbx.Name = "uiPolaczenieGrbx";
            this.uiPolaczenieGrbx.Size = new System.Drawing.Size(781, 160);
            this.uiPolaczenieGrbx.TabIndex = 28;
            this.uiPolaczenieGrbx.TabStop = false;
            this.uiPolaczenieGrbx.Text = "Połączenie";
            // 
            // _uiNazwaParametru
            // 
            this._uiNazwaParametru.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._uiNazwaParametru.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._uiNazwaParametru.Location = new System.Drawing.Point(96, 64);
            this._uiNazwaParametru.Name = "_uiNazwaParametru";
            this._uiNazwaParametru.Size = new System.Drawing.Size(208, 20);
            this._uiNazwaParametru.TabIndex = 22;
            this._uiNazwaParametru.VisualStyle = Janus.Windows.UI.VisualStyle.OfficeXP;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(8, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 20);
            this.label5.TabIndex = 21;
            this.label5.Text = "Atrybut";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(320, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 20);
            this.label6.TabIndex = 23;
            this.label6.Text = "Wartość";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _uiWartoscParametru
            // 
            this._uiWartoscParametru.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiWartoscParametru.Location = new System.Drawing.Point(376, 64);
            this._uiWartoscParametru.Name = "_uiWartoscParametru";
            this._uiWartoscParametru.Size = new System.Drawing.Size(356, 20);
            this._uiWartoscParametru.TabIndex = 24;
            this._uiWartoscParametru.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this._uiWartoscParametru.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this._uiWartoscParametru.TextChanged += new System.EventHandler(this._uiWartoscParametru_TextChanged);
            // 
            // _uiOtworzPlik
            // 
            this._uiOtworzPlik.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._uiOtworzPlik.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._uiOtworzPlik.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiOtworzPlik.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this._uiOtworzPlik.Location = new System.Drawing.Point(738, 65);
            this._uiOtworzPlik.Name = "_uiOtworzPlik";
            this._uiOtworzPlik.ShowFocusRectangle = false;
            this._uiOtworzPlik.Size = new System.Drawing.Size(32, 20);
            this._uiOtworzPlik.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this._uiOtworzPlik.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this._uiOtworzPlik.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiOtworzPlik.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiOtworzPlik.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiOtworzPlik.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiOtworzPlik.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiOtworzPlik.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this._uiOtworzPlik.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiOtworzPlik.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this._uiOtworzPlik.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this._uiOtworzPlik.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiOtworzPlik.TabIndex = 25;
            this._uiOtworzPlik.UseThemes = false;
            this._uiOtworzPlik.VisualStyle = Janus.Windows.UI.VisualStyle.OfficeXP;
            this._uiOtworzPlik.Click += new System.EventHandler(this._uiOtworzPlik_Click);
            // 
            // _uiOpisPolaczeniaTxt
            // 
            this._uiOpisPolaczeniaTxt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiOpisPolaczeniaTxt.Location = new System.Drawing.Point(96, 96);
            this._uiOpisPolaczeniaTxt.Name = "_uiOpisPolaczeniaTxt";
            this._uiOpisPolaczeniaTxt.ReadOnly = true;
            this._uiOpisPolaczeniaTxt.Size = new System.Drawing.Size(674, 20);
            this._uiOpisPolaczeniaTxt.TabIndex = 4;
            this._uiOpisPolaczeniaTxt.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this._uiOpisPolaczeniaTxt.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _uiSchematPolaczeniaTxt
            // 
            this._uiSchematPolaczeniaTxt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiSchematPolaczeniaTxt.Location = new System.Drawing.Point(96, 32);
            this._uiSchematPolaczeniaTxt.Name = "_uiSchematPolaczeniaTxt";
            this._uiSchematPolaczeniaTxt.ReadOnly = true;
            this._uiSchematPolaczeniaTxt.Size = new System.Drawing.Size(674, 20);
            this._uiSchematPolaczeniaTxt.TabIndex = 3;
            this._uiSchematPolaczeniaTxt.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this._uiSchematPolaczeniaTxt.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(8, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "Schemat";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(8, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "Opis połaczenia";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _uiTestPolaczenia
            // 
            this._uiTestPolaczenia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._uiTestPolaczenia.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._uiTestPolaczenia.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiTestPolaczenia.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this._uiTestPolaczenia.Location = new System.Drawing.Point(666, 122);
            this._uiTestPolaczenia.Name = "_uiTestPolaczenia";
            this._uiTestPolaczenia.ShowFocusRectangle = false;
            this._uiTestPolaczenia.Size = new System.Drawing.Size(104, 23);
            this._uiTestPolaczenia.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this._uiTestPolaczenia.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this._uiTestPolaczenia.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiTestPolaczenia.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiTestPolaczenia.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiTestPolaczenia.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiTestPolaczenia.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiTestPolaczenia.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this._uiTestPolaczenia.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiTestPolaczenia.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this._uiTestPolaczenia.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this._uiTestPolaczenia.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiTestPolaczenia.TabIndex = 19;
            this._uiTestPolaczenia.Text = "Testuj połączenie";
            this._uiTestPolaczenia.UseThemes = false;
            this._uiTestPolaczenia.Click += new System.EventHandler(this._uiTestPolaczenia_Click);
            // 
            // uiZapytanieGrbx
            // 
            this.uiZapytanieGrbx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.uiZapytanieGrbx.BackColor = System.Drawing.Color.Transparent;
            this.uiZapytanieGrbx.Controls.Add(this.uiMapowianiaGrid);
            this.uiZapytanieGrbx.Controls.Add(this._uiZapytanieTxt);
            this.uiZapytanieGrbx.Controls.Add(this._uiPodgladDanych);
            this.uiZapytanieGrbx.Controls.Add(this._uiPodgladZapytania);
            this.uiZapytanieGrbx.Location = new System.Drawing.Point(8, 208);
            this.uiZapytanieGrbx.Name = "uiZapytanieGrbx";
            this.uiZapytanieGrbx.Size = new System.Drawing.Size(781, 206);
            this.uiZapytanieGrbx.TabIndex = 27;
            this.uiZapytanieGrbx.TabStop = false;
            this.uiZapytanieGrbx.Text = "Zapytanie:";
            // 
            // uiMapowianiaGrid
            // 
            this.uiMapowianiaGrid.AddRecordContextMenuEnable = true;
            this.uiMapowianiaGrid.AllowAddNewBoolean = false;
            this.uiMapowianiaGrid.AllowDeleteBoolean = false;
            this.uiMapowianiaGrid.AllowEditBoolean = true;
            this.uiMapowianiaGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uiMapowianiaGrid.AutomaticSort = false;
            this.uiMapowianiaGrid.DataSourceID = null;
            this.uiMapowianiaGrid.DefaultLayoutName = "";
            this.uiMapowianiaGrid.DeleteRecordContextMenuEnable = false;
            uiMapowianiaGrid_DesignTimeLayout.LayoutString = resources.GetString("uiMapowianiaGrid_DesignTimeLayout.LayoutString");
            this.uiMapowianiaGrid.DesignTimeLayout = uiMapowianiaGrid_DesignTimeLayout;
            this.uiMapowianiaGrid.EditRecordContextMenuEnable = true;
            this.uiMapowianiaGrid.ExcelPath = null;
            this.uiMapowianiaGrid.ExportToExcelContextMenuEnabled = true;
            this.uiMapowianiaGrid.FindContextMenuEnable = true;
            this.uiMapowianiaGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.uiMapowianiaGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
            this.uiMapowianiaGrid.GroupByBoxVisible = false;
            this.uiMapowianiaGrid.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.uiMapowianiaGrid.LayoutProvider = defaultLayoutProvider1;
            this.uiMapowianiaGrid.Location = new System.Drawing.Point(513, 16);
            this.uiMapowianiaGrid.Name = "uiMapowianiaGrid";
            this.uiMapowianiaGrid.OpenInExcelImmidiatly = false;
            this.uiMapowianiaGrid.PLUSSignAlwaysInHierarchical = false;
            this.uiMapowianiaGrid.PrimaryKeyColumn = "";
            this.uiMapowianiaGrid.PrintPreviewContextMenuEnabled = true;
            this.uiMapowianiaGrid.QuickFilterContextMenuEnabled = true;
            this.uiMapowianiaGrid.SaveResourcesInLayout = true;
            this.uiMapowianiaGrid.ShowColumnsContextMenuEnable = true;
            this.uiMapowianiaGrid.Size = new System.Drawing.Size(266, 184);
            this.uiMapowianiaGrid.TabIndex = 27;
            this.uiMapowianiaGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _uiZapytanieTxt
            // 
            this._uiZapytanieTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiZapytanieTxt.Location = new System.Drawing.Point(6, 16);
            this._uiZapytanieTxt.Multiline = true;
            this._uiZapytanieTxt.Name = "_uiZapytanieTxt";
            this._uiZapytanieTxt.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this._uiZapytanieTxt.Size = new System.Drawing.Size(391, 181);
            this._uiZapytanieTxt.TabIndex = 18;
            this._uiZapytanieTxt.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this._uiZapytanieTxt.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this._uiZapytanieTxt.TextChanged += new System.EventHandler(this._uiZapytanieTxt_TextChanged);
            // 
            // _uiPodgladDanych
            // 
            this._uiPodgladDanych.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiPodgladDanych.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._uiPodgladDanych.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiPodgladDanych.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this._uiPodgladDanych.Location = new System.Drawing.Point(403, 51);
            this._uiPodgladDanych.Name = "_uiPodgladDanych";
            this._uiPodgladDanych.ShowFocusRectangle = false;
            this._uiPodgladDanych.Size = new System.Drawing.Size(104, 23);
            this._uiPodgladDanych.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this._uiPodgladDanych.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this._uiPodgladDanych.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiPodgladDanych.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiPodgladDanych.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiPodgladDanych.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiPodgladDanych.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiPodgladDanych.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this._uiPodgladDanych.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiPodgladDanych.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this._uiPodgladDanych.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this._uiPodgladDanych.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiPodgladDanych.TabIndex = 20;
            this._uiPodgladDanych.Text = "Podgląd danych";
            this._uiPodgladDanych.UseThemes = false;
            this._uiPodgladDanych.Click += new System.EventHandler(this._uiPodgladDanych_Click);
            // 
            // _uiPodgladZapytania
            // 
            this._uiPodgladZapytania.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiPodgladZapytania.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._uiPodgladZapytania.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiPodgladZapytania.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this._uiPodgladZapytania.Location = new System.Drawing.Point(403, 19);
            this._uiPodgladZapytania.Name = "_uiPodgladZapytania";
            this._uiPodgladZapytania.ShowFocusRectangle = false;
            this._uiPodgladZapytania.Size = new System.Drawing.Size(104, 23);
            this._uiPodgladZapytania.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this._uiPodgladZapytania.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this._uiPodgladZapytania.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiPodgladZapytania.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiPodgladZapytania.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiPodgladZapytania.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiPodgladZapytania.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiPodgladZapytania.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this._uiPodgladZapytania.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiPodgladZapytania.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this._uiPodgladZapytania.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this._uiPodgladZapytania.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiPodgladZapytania.TabIndex = 26;
            this._uiPodgladZapytania.Text = "Edytor zapytań";
            this._uiPodgladZapytania.ToolTipText = "Edytor zapytań";
            this._uiPodgladZapytania.UseThemes = false;
            this._uiPodgladZapytania.Click += new System.EventHandler(this._uiPodgladZapytania_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(16, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nazwa szablonu:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _uiNazwaPolaczeniaTxt
            // 
            this._uiNazwaPolaczeniaTxt.Location = new System.Drawing.Point(112, 8);
            this._uiNazwaPolaczeniaTxt.Name = "_uiNazwaPolaczeniaTxt";
            this._uiNazwaPolaczeniaTxt.Size = new System.Drawing.Size(515, 20);
            this._uiNazwaPolaczeniaTxt.TabIndex = 3;
            this._uiNazwaPolaczeniaTxt.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this._uiNazwaPolaczeniaTxt.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // explorerBarContainerControl5
            // 
            this.explorerBarContainerControl5.Controls.Add(this._uiUsunIstniejace);
            this.explorerBarContainerControl5.Controls.Add(this.uiImportujButton);
            this.explorerBarContainerControl5.Controls.Add(this._uiPokazDaneZaimportowane);
            this.explorerBarContainerControl5.Controls.Add(this._uiStanNa);
            this.explorerBarContainerControl5.Controls.Add(this.label12);
            this.explorerBarContainerControl5.Location = new System.Drawing.Point(4, 461);
            this.explorerBarContainerControl5.Name = "explorerBarContainerControl5";
            this.explorerBarContainerControl5.Size = new System.Drawing.Size(792, 123);
            this.explorerBarContainerControl5.TabIndex = 5;
            // 
            // _uiUsunIstniejace
            // 
            this._uiUsunIstniejace.BackColor = System.Drawing.Color.Transparent;
            this._uiUsunIstniejace.Location = new System.Drawing.Point(16, 34);
            this._uiUsunIstniejace.Name = "_uiUsunIstniejace";
            this._uiUsunIstniejace.Size = new System.Drawing.Size(221, 23);
            this._uiUsunIstniejace.TabIndex = 93;
            this._uiUsunIstniejace.Text = "Usuń istniejące pozycje przed importem";
            // 
            // uiImportujButton
            // 
            this.uiImportujButton.Location = new System.Drawing.Point(16, 88);
            this.uiImportujButton.Name = "uiImportujButton";
            this.uiImportujButton.Size = new System.Drawing.Size(104, 24);
            this.uiImportujButton.TabIndex = 96;
            this.uiImportujButton.Text = "Importuj";
            this.uiImportujButton.VisualStyle = Janus.Windows.UI.VisualStyle.OfficeXP;
            this.uiImportujButton.Click += new System.EventHandler(this.uiImportujButton_Click);
            // 
            // _uiPokazDaneZaimportowane
            // 
            this._uiPokazDaneZaimportowane.BackColor = System.Drawing.Color.Transparent;
            this._uiPokazDaneZaimportowane.Location = new System.Drawing.Point(16, 56);
            this._uiPokazDaneZaimportowane.Name = "_uiPokazDaneZaimportowane";
            this._uiPokazDaneZaimportowane.Size = new System.Drawing.Size(296, 23);
            this._uiPokazDaneZaimportowane.TabIndex = 94;
            this._uiPokazDaneZaimportowane.Text = "Wyświetl zaimportowane dane";
            // 
            // _uiStanNa
            // 
            this._uiStanNa.Location = new System.Drawing.Point(80, 8);
            this._uiStanNa.Name = "_uiStanNa";
            this._uiStanNa.ReadOnly = false;
            this._uiStanNa.Size = new System.Drawing.Size(112, 20);
            this._uiStanNa.TabIndex = 93;
            this._uiStanNa.Value = new System.DateTime(2005, 11, 29, 0, 0, 0, 0);
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(16, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(56, 20);
            this.label12.TabIndex = 55;
            this.label12.Text = "Stan na:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // explorerBarContainerControl3
            // 
            this.explorerBarContainerControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerBarContainerControl3.Controls.Add(this._uiListaDanychDoImportu);
            this.explorerBarContainerControl3.Location = new System.Drawing.Point(4, 81);
            this.explorerBarContainerControl3.Name = "explorerBarContainerControl3";
            this.explorerBarContainerControl3.Size = new System.Drawing.Size(792, 426);
            this.explorerBarContainerControl3.TabIndex = 3;
            // 
            // _uiListaDanychDoImportu
            // 
            this._uiListaDanychDoImportu.AddRecordContextMenuEnable = true;
            this._uiListaDanychDoImportu.AllowAddNewBoolean = false;
            this._uiListaDanychDoImportu.AllowDeleteBoolean = false;
            this._uiListaDanychDoImportu.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this._uiListaDanychDoImportu.AllowEditBoolean = false;
            this._uiListaDanychDoImportu.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuś" +
                "ć nagłówek kolumny aby pogrupować</GroupByBoxInfo><RecordNavigator>Wiersz:|z</R" +
                "ecordNavigator></LocalizableData>";
            this._uiListaDanychDoImportu.DataSourceID = null;
            this._uiListaDanychDoImportu.DefaultLayoutName = "";
            this._uiListaDanychDoImportu.DeleteRecordContextMenuEnable = false;
            _uiListaDanychDoImportu_DesignTimeLayout.LayoutString = resources.GetString("_uiListaDanychDoImportu_DesignTimeLayout.LayoutString");
            this._uiListaDanychDoImportu.DesignTimeLayout = _uiListaDanychDoImportu_DesignTimeLayout;
            this._uiListaDanychDoImportu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._uiListaDanychDoImportu.EditRecordContextMenuEnable = true;
            this._uiListaDanychDoImportu.ExcelPath = null;
            this._uiListaDanychDoImportu.ExportToExcelContextMenuEnabled = true;
            this._uiListaDanychDoImportu.FindContextMenuEnable = true;
            this._uiListaDanychDoImportu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._uiListaDanychDoImportu.FoundCellColor = System.Drawing.Color.YellowGreen;
            this._uiListaDanychDoImportu.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this._uiListaDanychDoImportu.LayoutProvider = defaultLayoutProvider2;
            this._uiListaDanychDoImportu.Location = new System.Drawing.Point(0, 0);
            this._uiListaDanychDoImportu.Name = "_uiListaDanychDoImportu";
            this._uiListaDanychDoImportu.OpenInExcelImmidiatly = false;
            this._uiListaDanychDoImportu.PLUSSignAlwaysInHierarchical = false;
            this._uiListaDanychDoImportu.PrimaryKeyColumn = "";
            this._uiListaDanychDoImportu.PrintPreviewContextMenuEnabled = true;
            this._uiListaDanychDoImportu.QuickFilterContextMenuEnabled = true;
            this._uiListaDanychDoImportu.RecordNavigator = true;
            this._uiListaDanychDoImportu.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._uiListaDanychDoImportu.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this._uiListaDanychDoImportu.SaveResourcesInLayout = true;
            this._uiListaDanychDoImportu.ShowColumnsContextMenuEnable = true;
            this._uiListaDanychDoImportu.Size = new System.Drawing.Size(792, 426);
            this._uiListaDanychDoImportu.TabIndex = 58;
            this._uiListaDanychDoImportu.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // explorerBarContainerControl4
            // 
            this.explorerBarContainerControl4.Controls.Add(this._uiListaBledow);
            this.explorerBarContainerControl4.Location = new System.Drawing.Point(1, 112);
            this.explorerBarContainerControl4.Name = "explorerBarContainerControl4";
            this.explorerBarContainerControl4.Size = new System.Drawing.Size(0, 0);
            this.explorerBarContainerControl4.TabIndex = 4;
            // 
            // _uiListaBledow
            // 
            this._uiListaBledow.AddRecordContextMenuEnable = true;
            this._uiListaBledow.AllowAddNewBoolean = false;
            this._uiListaBledow.AllowDeleteBoolean = false;
            this._uiListaBledow.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this._uiListaBledow.AllowEditBoolean = false;
            this._uiListaBledow.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><RecordNavigator>Wie" +
                "rsz:|z</RecordNavigator></LocalizableData>";
            this._uiListaBledow.DataSourceID = null;
            this._uiListaBledow.DefaultLayoutName = "";
            this._uiListaBledow.DeleteRecordContextMenuEnable = false;
            this._uiListaBledow.Dock = System.Windows.Forms.DockStyle.Fill;
            this._uiListaBledow.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this._uiListaBledow.EditRecordContextMenuEnable = true;
            this._uiListaBledow.ExcelPath = null;
            this._uiListaBledow.ExportToExcelContextMenuEnabled = true;
            this._uiListaBledow.FindContextMenuEnable = true;
            this._uiListaBledow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._uiListaBledow.FoundCellColor = System.Drawing.Color.YellowGreen;
            this._uiListaBledow.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this._uiListaBledow.LayoutProvider = defaultLayoutProvider3;
            this._uiListaBledow.Location = new System.Drawing.Point(0, 0);
            this._uiListaBledow.Name = "_uiListaBledow";
            this._uiListaBledow.OpenInExcelImmidiatly = false;
            this._uiListaBledow.PLUSSignAlwaysInHierarchical = false;
            this._uiListaBledow.PrimaryKeyColumn = "";
            this._uiListaBledow.PrintPreviewContextMenuEnabled = true;
            this._uiListaBledow.QuickFilterContextMenuEnabled = true;
            this._uiListaBledow.RecordNavigator = true;
            this._uiListaBledow.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._uiListaBledow.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this._uiListaBledow.SaveResourcesInLayout = true;
            this._uiListaBledow.ShowColumnsContextMenuEnable = true;
            this._uiListaBledow.Size = new System.Drawing.Size(0, 0);
            this._uiListaBledow.TabIndex = 1;
            this._uiListaBledow.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // explorerBar1
            // 
            this.explorerBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerBar1.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Diagonal;
            this.explorerBar1.Controls.Add(this.explorerBarContainerControl2);
            this.explorerBar1.Controls.Add(this.explorerBarContainerControl3);
            this.explorerBar1.Controls.Add(this.explorerBarContainerControl4);
            this.explorerBar1.Controls.Add(this.explorerBarContainerControl5);
            this.explorerBar1.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
            uiExplorerBarGroup1.Container = true;
            uiExplorerBarGroup1.ContainerControl = this.explorerBarContainerControl2;
            uiExplorerBarGroup1.ContainerHeight = 415;
            uiExplorerBarGroup1.Expanded = false;
            uiExplorerBarGroup1.Key = "SpecyfikacjaImportu";
            uiExplorerBarGroup1.SpecialGroup = true;
            uiExplorerBarGroup1.TagString = "LOCKED";
            uiExplorerBarGroup1.Text = "Specyfikacja importu";
            uiExplorerBarGroup2.Container = true;
            uiExplorerBarGroup2.ContainerControl = this.explorerBarContainerControl5;
            uiExplorerBarGroup2.ContainerHeight = 124;
            uiExplorerBarGroup2.Expanded = false;
            uiExplorerBarGroup2.Key = "Import";
            uiExplorerBarGroup2.SpecialGroup = true;
            uiExplorerBarGroup2.TagString = "LOCKED";
            uiExplorerBarGroup2.Text = "Import";
            uiExplorerBarGroup3.Container = true;
            uiExplorerBarGroup3.ContainerControl = this.explorerBarContainerControl3;
            uiExplorerBarGroup3.ContainerHeight = 427;
            uiExplorerBarGroup3.Key = "DaneDoImportu";
            uiExplorerBarGroup3.Text = "Dane zaimportowane";
            uiExplorerBarGroup4.Container = true;
            uiExplorerBarGroup4.ContainerControl = this.explorerBarContainerControl4;
            uiExplorerBarGroup4.ContainerHeight = 97;
            uiExplorerBarGroup4.Expanded = false;
            uiExplorerBarGroup4.Key = "Bledy";
            uiExplorerBarGroup4.SpecialGroup = true;
            uiExplorerBarGroup4.Text = "Błędy";
            this.explorerBar1.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            uiExplorerBarGroup1,
            uiExplorerBarGroup2,
            uiExplorerBarGroup3,
            uiExplorerBarGroup4});
            this.explorerBar1.GroupSeparation = 3;
            this.explorerBar1.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
            this.explorerBar1.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Diagonal;
            this.explorerBar1.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
            this.explorerBar1.LeftMargin = 1;
            this.explorerBar1.Location = new System.Drawing.Point(8, 8);
            this.explorerBar1.Name = "explorerBar1";
            this.explorerBar1.RightMargin = 1;
            this.explorerBar1.Size = new System.Drawing.Size(800, 536);
            this.explorerBar1.TabIndex = 29;
            this.explorerBar1.Text = "explorerBar1";
            this.explorerBar1.TopMargin = 1;
            // 
            // SzablonImportuZalacznikaWPFContent
            // 
            this.Controls.Add(this.explorerBar1);
            this.Name = "SzablonImportuZalacznikaWPFContent";
            this.Size = new System.Drawing.Size(816, 600);
            this.Controls.SetChildIndex(this.uiGroupBox1, 0);
            this.Controls.SetChildIndex(this.uiOKButton, 0);
            this.Controls.SetChildIndex(this.uiAnulujButton, 0);
            this.Controls.SetChildIndex(this.explorerBar1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            this.explorerBarContainerControl2.ResumeLayout(false);
            this.explorerBarContainerControl2.PerformLayout();
            this.uiPolaczenieGrbx.ResumeLayout(false);
            this.uiPolaczenieGrbx.PerformLayout();
            this.uiZapytanieGrbx.ResumeLayout(false);
            this.uiZapytanieGrbx.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiMapowianiaGrid)).EndInit();
            this.explorerBarContainerControl5.ResumeLayout(false);
            this.explorerBarContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiListaDanychDoImportu)).EndInit();
            this.explorerBarContainerControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiListaBledow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).EndInit();
            this.explorerBar1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private void _uiWartoscParametru_TextChanged(object sender, EventArgs e)
        {
            // Writes to whichever parameter is selected, so the combo selection decides which
            // parameter receives the typed text.
            _szablonImportu.UstawWartoscParametru(_uiNazwaParametru.SelectedIndex, _uiWartoscParametru.Text);
        }

        private void _uiNazwaParametru_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Loading the value sets the text box, which fires TextChanged and writes that value
            // back to the newly selected parameter.
            _uiWartoscParametru.Text = _szablonImportu.PobierzWartoscParametru(_uiNazwaParametru.SelectedIndex);
        }

        private void _uiOtworzPlik_Click(object sender, EventArgs e)
        {
            
            // Parameter type "F" opens a file dialog and "D" a folder dialog, each seeded with the
            // current value. Any other type opens no dialog, and a cancelled dialog leaves the
            // value as it was.
            int index = _uiNazwaParametru.SelectedIndex;
            string param = _szablonImportu.PobierzWartoscParametru(index);
            if (_szablonImportu.PobierzTypParametru(index).Equals("F"))
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.FileName = param;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    _szablonImportu.UstawWartoscParametru(index, ofd.FileName);
                }
            }
            if (_szablonImportu.PobierzTypParametru(index).Equals("D"))
            {
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                fbd.SelectedPath = param;
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    _szablonImportu.UstawWartoscParametru(index, fbd.SelectedPath);

                }
            }
            // Refreshes the box from the template so it shows the chosen path; this fires
            // TextChanged and writes the same value back once more.
            _uiWartoscParametru.Text = _szablonImportu.PobierzWartoscParametru(index);
        }

        private void _uiTestPolaczenia_Click(object sender, EventArgs e)
        {
            // The dropdown is refilled whatever the test result, so a failed test can leave it
            // empty.
            _szablonImportu.TestConnection(true);
            wypelnijKontrolkiZapytaniaDropDowns();
        }


        private void _uiZapytanieTxt_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke, so the query is marked changed and the column list follows
            // the text as it is typed.
            _szablonImportu.QueryHasChanged = true;
            wypelnijKontrolkiZapytaniaDropDowns();
        }

        private void _uiPodgladDanych_Click(object sender, EventArgs e)
        {
           // A null table means nothing to preview; the dropdown is refilled only after a
           // successful preview.
           DataTable dt = _szablonImportu.GetSourceDataTable(true);
           if (dt != null)
           {
               Subwencje.PodgladTabeliContent ptc = new Subwencje.PodgladTabeliContent(this, dt);
               ptc.Show();
               wypelnijKontrolkiZapytaniaDropDowns();
           }
        }

        private void _uiPodgladZapytania_Click(object sender, EventArgs e)
        {
            // The editor opens only when a connection test passes.
            if (_szablonImportu.TestConnection(false))
            {
                Subwencje.EdytorZapytaniaContent etc = new Subwencje.EdytorZapytaniaContent(this, _szablonImportu);
                etc.Show();
            }
        }

        private void uiImportujButton_Click(object sender, EventArgs e)
        {
            // The preview box decides both whether the template builds the imported-data table and
            // whether that group is shown afterwards.
            bool generujTabeleImportu = _uiPokazDaneZaimportowane.Checked;
            _szablonImportu.Importuj(generujTabeleImportu, _uiUsunIstniejace.Checked, 0, 0, true);
            // The error group is shown and bound only when the template's error table has rows
            // after the run.
            if (_szablonImportu.Bledy.Rows.Count > 0)
            {
                explorerBar1.GroupShow("Bledy");
                explorerBar1.Groups["Bledy"].Expanded = true;

                _uiListaBledow.SetDataSource("id", _szablonImportu.Bledy);
            }
            if (generujTabeleImportu)
            {
                explorerBar1.GroupShow("DaneDoImportu");
                explorerBar1.Groups["DaneDoImportu"].Expanded = true;
                _uiListaDanychDoImportu.SetDataSource("id", _szablonImportu.ZaimportowaneDane, false);
            }
        }
    }
}
