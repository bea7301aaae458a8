/*
 * Provides the edit panel for a PaczkaSprawozdan element, built on the shared detail-content base
 * class. The constructor builds the controls, routes F1 handling, then binds each control to a
 * property of the element held in the base field _element. Edits therefore reach the element
 * through WinForms data binding, not through code in this class. The fields are laid out in three
 * explorer bar groups: basic data, recipients and attributes. Dispose releases the designer
 * container before handing over to the base.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Janus.Windows.ExplorerBar;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

using Model.Administracja;
using Model.Common;
using Model.Commons.Zmienne;
using AttributeViewer;

using Widok.Common.Wybory;

using PelveVia.Ui;
using Velletec.Library;
using Velletec.Library.Windows.Forms;

using NineRays.Reporting;


namespace Widok.Administracja
{
    /// <summary>
    /// Dialog.
    /// </summary>
    public class PaczkaSprawozdanContent : Common.BestiaDetailedContentUI
    {
        /// <summary>
        /// Hosts three container controls, each tied to one group; only the basic-data group
        /// carries the "LOCKED" tag string.
        /// </summary>
        private Common.BestiaExplorerBar _uiExplorerBar;
        private System.Windows.Forms.Label _uiDataOdLabel;
        private Common.Calendar _uiDataOdCalendar;
        private System.Windows.Forms.Label _uiDataDoLabel;
        private Common.Calendar _uiDataDoCalendar;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl _uiDanePodstawoweExplorerBarContainerControl;
        private Janus.Windows.GridEX.EditControls.EditBox _uiSymbolEditBox;
        private System.Windows.Forms.Label _uiSymbolLabel;
        private System.Windows.Forms.Label _uiKolejnoscLabel;
        private Janus.Windows.GridEX.EditControls.IntegerUpDown _uiKolejnoscIntegerUpDown;
        private Janus.Windows.GridEX.EditControls.EditBox _uiNazwaEditBox;
        private System.Windows.Forms.Label _uiNazwaLabel;
        private System.Windows.Forms.Label _uiTypOkresuLabel;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo _uiTypOkresuMultiColumnCombo;
        private System.Windows.Forms.Label _uiWartoscBitowaLabel;
        private Janus.Windows.GridEX.EditControls.NumericEditBox _uiWartoscBitowaNumericEditBox;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl _uiOdbiorcyExplorerBarContainerControl;
        private AttributeViewerControl _uiTypOdbiorcyAttributeViewerControl;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl _uiAtrybutExplorerBarContainerControl;
        private AttributeViewerControl _uiAtrybutAttributeViewerControl;
        private Janus.Windows.EditControls.UICheckBox _uiCheckBoxZawieraSprawozdaniaJOP;
        private Janus.Windows.EditControls.UICheckBox _uiCheckBoxZawieraSprawozdaniaJednostkowe;
        /// <summary>
        /// Designer container; InitializeComponent never assigns it, so it stays null unless set
        /// elsewhere.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="elem">Element Modelu.</param>
        /// <param name="parentContent">Komponent nadrzędny.</param>
        public PaczkaSprawozdanContent(Element elem, AbstractContent parentContent)
            : base(elem, parentContent)
        {
            //
            // Wymagane dla obsługi projektanta formularzy Windows
            //
            InitializeComponent();

            //
            // Dodanie do zdarzeń komponentów automatycznego rozsyłania F1
            //
            PrzypiszKlawiszF1(this);
            
            // Bind - łączenie właściwości z danymi
            _uiTypOkresuMultiColumnCombo.DataSource = ((PaczkaSprawozdan)_element).TypOkresuDataView;
            // The designer sets ValueMember "slo_ID" and DisplayMember "slo_Nazwa", so TypOkresu
            // holds the slo_ID of the chosen row while the user sees its name; the DataSource is
            // assigned before this binding.
            _uiTypOkresuMultiColumnCombo.DataBindings.Add("Value", _element, "TypOkresu");

            _uiNazwaEditBox.DataBindings.Add("Text", _element, "Nazwa");
            _uiSymbolEditBox.DataBindings.Add("Text", _element, "Symbol");
            _uiKolejnoscIntegerUpDown.DataBindings.Add("Value", _element, "Kolejnosc");

            // These bindings replace the fixed start date the designer puts into both calendars.
            _uiDataOdCalendar.DataBindings.Add("Value", _element, "DataOd");
            _uiDataDoCalendar.DataBindings.Add("Value", _element, "DataDo");
            // The designer sets ValueType to Int64 and the starting value to 0, so WartoscBitowa
            // is exchanged as a long.
            _uiWartoscBitowaNumericEditBox.DataBindings.Add("Value", _element, "WartoscBitowa");

            // As with the combo, the lookup view is assigned before the Value binding; the
            // designer sets this viewer's Value to a long 0.
            _uiTypOdbiorcyAttributeViewerControl.Dictionary = ((PaczkaSprawozdan)_element).TypOdbiorcyDataView;
            _uiTypOdbiorcyAttributeViewerControl.DataBindings.Add("Value", _element, "TypOdbiorcyAtrybut");

            _uiAtrybutAttributeViewerControl.Dictionary = ((PaczkaSprawozdan)_element).AtrybutDataView;
            _uiAtrybutAttributeViewerControl.DataBindings.Add("Value", _element, "Atrybut");

            // Binds BindableValue rather than Checked; the designer makes both boxes three-state
            // and starts them as Indeterminate.
            _uiCheckBoxZawieraSprawozdaniaJOP.DataBindings.Add("BindableValue", ((PaczkaSprawozdan)_element), "ZawieraSprawozdaniaJOP");
            _uiCheckBoxZawieraSprawozdaniaJednostkowe.DataBindings.Add("BindableValue", ((PaczkaSprawozdan)_element), "ZawieraSprawozdaniaJednostkowe");
        }

        /// <summary>
        /// Metoda wywoływana podczas usuwania komponent z pamięci.
        /// Można w niej umieścić zwalnianie innych obsługiwanych zasobów.
        /// </summary>
        /// <param name="disposing">
        /// W przypadku ustawienia wartości <var>True</var> wymuszane jest zwolnienie zasobów.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Guards against the null container noted on the field.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs whether or not disposing is true, so the base class always gets its own cleanup
            // call.
            base.Dispose(disposing);
        }

        #region #################################### KOD GENEROWANY PRZEZ PROJEKTANTA FORMULARZY WINDOWS ####################################
        /// <summary>
        /// Inicjalizacja komponentów.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout _uiTypOkresuMultiColumnCombo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaczkaSprawozdanContent));
            Janus.Windows.ExplorerBar.ExplorerBarGroup _uiExplorerBarDanePodstawoweGroup = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup _uiExplorerBarOdbiorcyGroup = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup _uiExplorerBarAtrybutyGroup = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            this._uiDanePodstawoweExplorerBarContainerControl = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiCheckBoxZawieraSprawozdaniaJOP = new Janus.Windows.EditControls.UICheckBox();
            this._uiWartoscBitowaLabel = new System.Windows.Forms.Label();
            this._uiWartoscBitowaNumericEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this._uiTypOkresuMultiColumnCombo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this._uiTypOkresuLabel = new System.Windows.Forms.Label();
            this._uiNazwaLabel = new System.Windows.Forms.Label();
            this._uiKolejnoscIntegerUpDown = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this._uiKolejnoscLabel = new System.Windows.Forms.Label();
            this._uiSymbolEditBox = new Janus.Windows.GridEX.EditControls.EditBox();
            this._uiSymbolLabel = new System.Windows.Forms.Label();
            this._uiNazwaEditBox = new Janus.Windows.GridEX.EditControls.EditBox();
            this._uiDataDoCalendar = new Widok.Common.Calendar();
            this._uiDataDoLabel = new System.Windows.Forms.Label();
            this._uiDataOdCalendar = new Widok.Common.Calendar();
            this._uiDataOdLabel = new System.Windows.Forms.Label();
            this._uiOdbiorcyExplorerBarContainerControl = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiTypOdbiorcyAttributeViewerControl = new AttributeViewer.AttributeViewerControl();
            this._uiAtrybutExplorerBarContainerControl = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiAtrybutAttributeViewerControl = new AttributeViewer.AttributeViewerControl();
            this._uiExplorerBar = new Widok.Common.BestiaExplorerBar();
            this._uiCheckBoxZawieraSprawozdaniaJednostkowe = new Janus.Windows.EditControls.UICheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            this._uiDanePodstawoweExplorerBarContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiTypOkresuMultiColumnCombo)).BeginInit();
            this._uiOdbiorcyExplorerBarContainerControl.SuspendLayout();
            this._uiAtrybutExplorerBarContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiExplorerBar)).BeginInit();
            this._uiExplorerBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiAnulujButton
            // 
            this.uiAnulujButton.Location = new System.Drawing.Point(395, 500);
            this.uiAnulujButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiAnulujButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiAnulujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
            this.uiAnulujButton.TabIndex = 1;
            // 
            // uiOKButton
            // 
            this.uiOKButton.Location = new System.Drawing.Point(305, 500);
            this.uiOKButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiOKButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiOKButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
            this.uiOKButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiOKButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiOKButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
            this.uiOKButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiOKButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiOKButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
            this.uiOKButton.TabIndex = 0;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Location = new System.Drawing.Point(3, 485);
            this.uiGroupBox1.Size = new System.Drawing.Size(476, 48);
            // 
            // uiCommandBar1
            // 
            this.uiCommandBar1.Size = new System.Drawing.Size(480, 26);
            // 
            // uiCommandBar2
            // 
            this.uiCommandBar2.Size = new System.Drawing.Size(41, 28);
            // 
            // uiCommandBar3
            // 
            this.uiCommandBar3.Location = new System.Drawing.Point(124, 26);
            this.uiCommandBar3.Size = new System.Drawing.Size(291, 28);
            // 
            // _uiDanePodstawoweExplorerBarContainerControl
            // 
            this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiCheckBoxZawieraSprawozdaniaJednostkowe);
            this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiCheckBoxZawieraSprawozdaniaJOP);
            this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiWartoscBitowaLabel);
            this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiWartoscBitowaNumericEditBox);
            this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiTypOkresuMultiColumnCombo);
            this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiTypOkresuLabel);
            this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiNazwaLabel);
            this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiKolejnoscIntegerUpDown);
            this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiKolejnoscLabel);
            this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiSymbolEditBox);
            this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiSymbolLabel);
            this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiNazwaEditBox);
            this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiDataDoCalendar);
            this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiDataDoLabel);
            this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiDataOdCalendar);
            this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiDataOdLabel);
            this._uiDanePodstawoweExplorerBarContainerControl.Location = new System.Drawing.Point(4, 27);
            this._uiDanePodstawoweExplorerBarContainerControl.Name = "_uiDanePodstawoweExplorerBarContainerControl";
            this._uiDanePodstawoweExplorerBarContainerControl.Size = new System.Drawing.Size(454, 132);
            this._uiDanePodstawoweExplorerBarContainerControl.TabIndex = 1;
            // 
            // _uiCheckBoxZawieraSprawozdaniaJOP
            // 
            this._uiCheckBoxZawieraSprawozdaniaJOP.Checked = true;
            this._uiCheckBoxZawieraSprawozdaniaJOP.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this._uiCheckBoxZawieraSprawozdaniaJOP.Location = new System.Drawing.Point(11, 110);
            this._uiCheckBoxZawieraSprawozdaniaJOP.Name = "_uiCheckBoxZawieraSprawozdaniaJOP";
            this._uiCheckBoxZawieraSprawozdaniaJOP.Size = new System.Drawing.Size(213, 19);
            this._uiCheckBoxZawieraSprawozdaniaJOP.TabIndex = 46;
            this._uiCheckBoxZawieraSprawozdaniaJOP.Text = "zawiera sprawozdania JOP";
            this._uiCheckBoxZawieraSprawozdaniaJOP.ThreeState = true;
            this._uiCheckBoxZawieraSprawozdaniaJOP.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // _uiWartoscBitowaLabel
            // 
            this._uiWartoscBitowaLabel.BackColor = System.Drawing.Color.Transparent;
            this._uiWartoscBitowaLabel.Location = new System.Drawing.Point(240, 84);
            this._uiWartoscBitowaLabel.Name = "_uiWartoscBitowaLabel";
            this._uiWartoscBitowaLabel.Size = new System.Drawing.Size(100, 16);
            this._uiWartoscBitowaLabel.TabIndex = 12;
            this._uiWartoscBitowaLabel.Text = "Wartość bitowa";
            this._uiWartoscBitowaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _uiWartoscBitowaNumericEditBox
            // 
            this._uiWartoscBitowaNumericEditBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiWartoscBitowaNumericEditBox.Location = new System.Drawing.Point(352, 80);
            this._uiWartoscBitowaNumericEditBox.Name = "_uiWartoscBitowaNumericEditBox";
            this._uiWartoscBitowaNumericEditBox.Size = new System.Drawing.Size(85, 20);
            this._uiWartoscBitowaNumericEditBox.TabIndex = 13;
            this._uiWartoscBitowaNumericEditBox.Text = "0";
            this._uiWartoscBitowaNumericEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            this._uiWartoscBitowaNumericEditBox.Value = ((long)(0));
            this._uiWartoscBitowaNumericEditBox.ValueType = Janus.Windows.GridEX.NumericEditValueType.Int64;
            this._uiWartoscBitowaNumericEditBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _uiTypOkresuMultiColumnCombo
            // 
            this._uiTypOkresuMultiColumnCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            _uiTypOkresuMultiColumnCombo_DesignTimeLayout.LayoutString = resources.GetString("_uiTypOkresuMultiColumnCombo_DesignTimeLayout.LayoutString");
            this._uiTypOkresuMultiColumnCombo.DesignTimeLayout = _uiTypOkresuMultiColumnCombo_DesignTimeLayout;
            this._uiTypOkresuMultiColumnCombo.DisplayMember = "slo_Nazwa";
            this._uiTypOkresuMultiColumnCombo.Location = new System.Drawing.Point(352, 32);
            this._uiTypOkresuMultiColumnCombo.Name = "_uiTypOkresuMultiColumnCombo";
            this._uiTypOkresuMultiColumnCombo.SelectedIndex = -1;
            this._uiTypOkresuMultiColumnCombo.SelectedItem = null;
            this._uiTypOkresuMultiColumnCombo.Size = new System.Drawing.Size(85, 20);
            this._uiTypOkresuMultiColumnCombo.TabIndex = 5;
            this._uiTypOkresuMultiColumnCombo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this._uiTypOkresuMultiColumnCombo.ValueMember = "slo_ID";
            this._uiTypOkresuMultiColumnCombo.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _uiTypOkresuLabel
            // 
            this._uiTypOkresuLabel.BackColor = System.Drawing.Color.Transparent;
            this._uiTypOkresuLabel.Location = new System.Drawing.Point(240, 36);
            this._uiTypOkresuLabel.Name = "_uiTypOkresuLabel";
            this._uiTypOkresuLabel.Size = new System.Drawing.Size(100, 16);
            this._uiTypOkresuLabel.TabIndex = 4;
            this._uiTypOkresuLabel.Text = "Typ okresu";
            this._uiTypOkresuLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _uiNazwaLabel
            // 
            this._uiNazwaLabel.BackColor = System.Drawing.Color.Transparent;
            this._uiNazwaLabel.Location = new System.Drawing.Point(8, 12);
            this._uiNazwaLabel.Name = "_uiNazwaLabel";
            this._uiNazwaLabel.Size = new System.Drawing.Size(100, 16);
            this._uiNazwaLabel.TabIndex = 0;
            this._uiNazwaLabel.Text = "Nazwa";
            this._uiNazwaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _uiKolejnoscIntegerUpDown
            // 
            this._uiKolejnoscIntegerUpDown.Location = new System.Drawing.Point(120, 80);
            this._uiKolejnoscIntegerUpDown.Name = "_uiKolejnoscIntegerUpDown";
            this._uiKolejnoscIntegerUpDown.Size = new System.Drawing.Size(104, 20);
            this._uiKolejnoscIntegerUpDown.TabIndex = 11;
            this._uiKolejnoscIntegerUpDown.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this._uiKolejnoscIntegerUpDown.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _uiKolejnoscLabel
            // 
            this._uiKolejnoscLabel.BackColor = System.Drawing.Color.Transparent;
            this._uiKolejnoscLabel.Location = new System.Drawing.Point(8, 84);
            this._uiKolejnoscLabel.Name = "_uiKolejnoscLabel";
            this._uiKolejnoscLabel.Size = new System.Drawing.Size(100, 16);
            this._uiKolejnoscLabel.TabIndex = 10;
            this._uiKolejnoscLabel.Text = "Kolejność";
            this._uiKolejnoscLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _uiSymbolEditBox
            // 
            this._uiSymbolEditBox.Location = new System.Drawing.Point(120, 32);
            this._uiSymbolEditBox.Name = "_uiSymbolEditBox";
            this._uiSymbolEditBox.Size = new System.Drawing.Size(104, 20);
            this._uiSymbolEditBox.TabIndex = 3;
            this._uiSymbolEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this._uiSymbolEditBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _uiSymbolLabel
            // 
            this._uiSymbolLabel.BackColor = System.Drawing.Color.Transparent;
            this._uiSymbolLabel.Location = new System.Drawing.Point(8, 36);
            this._uiSymbolLabel.Name = "_uiSymbolLabel";
            this._uiSymbolLabel.Size = new System.Drawing.Size(100, 16);
            this._uiSymbolLabel.TabIndex = 2;
            this._uiSymbolLabel.Text = "Symbol";
            this._uiSymbolLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _uiNazwaEditBox
            // 
            this._uiNazwaEditBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiNazwaEditBox.Location = new System.Drawing.Point(120, 8);
            this._uiNazwaEditBox.Name = "_uiNazwaEditBox";
            this._uiNazwaEditBox.Size = new System.Drawing.Size(317, 20);
            this._uiNazwaEditBox.TabIndex = 1;
            this._uiNazwaEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this._uiNazwaEditBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _uiDataDoCalendar
            // 
            this._uiDataDoCalendar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiDataDoCalendar.Location = new System.Drawing.Point(352, 56);
            this._uiDataDoCalendar.Name = "_uiDataDoCalendar";
            this._uiDataDoCalendar.ReadOnly = false;
            this._uiDataDoCalendar.Size = new System.Drawing.Size(85, 20);
            this._uiDataDoCalendar.TabIndex = 9;
            this._uiDataDoCalendar.Value = new System.DateTime(2005, 8, 22, 0, 0, 0, 0);
            // 
            // _uiDataDoLabel
            // 
            this._uiDataDoLabel.BackColor = System.Drawing.Color.Transparent;
            this._uiDataDoLabel.Location = new System.Drawing.Point(240, 60);
            this._uiDataDoLabel.Name = "_uiDataDoLabel";
            this._uiDataDoLabel.Size = new System.Drawing.Size(100, 16);
            this._uiDataDoLabel.TabIndex = 8;
            this._uiDataDoLabel.Text = "Data do";
            this._uiDataDoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _uiDataOdCalendar
            // 
            this._uiDataOdCalendar.Location = new System.Drawing.Point(120, 56);
            this._uiDataOdCalendar.Name = "_uiDataOdCalendar";
            this._uiDataOdCalendar.ReadOnly = false;
            this._uiDataOdCalendar.Size = new System.Drawing.Size(104, 20);
            this._uiDataOdCalendar.TabIndex = 7;
            this._uiDataOdCalendar.Value = new System.DateTime(2005, 8, 22, 0, 0, 0, 0);
            // 
            // _uiDataOdLabel
            // 
            this._uiDataOdLabel.BackColor = System.Drawing.Color.Transparent;
            this._uiDataOdLabel.Location = new System.Drawing.Point(8, 60);
            this._uiDataOdLabel.Name = "_uiDataOdLabel";
            this._uiDataOdLabel.Size = new System.Drawing.Size(100, 16);
            this._uiDataOdLabel.TabIndex = 6;
            this._uiDataOdLabel.Text = "Data od";
            this._uiDataOdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _uiOdbiorcyExplorerBarContainerControl
            // 
            this._uiOdbiorcyExplorerBarContainerControl.Controls.Add(this._uiTypOdbiorcyAttributeViewerControl);
            this._uiOdbiorcyExplorerBarContainerControl.Location = new System.Drawing.Point(4, 187);
            this._uiOdbiorcyExplorerBarContainerControl.Name = "_uiOdbiorcyExplorerBarContainerControl";
            this._uiOdbiorcyExplorerBarContainerControl.Size = new System.Drawing.Size(454, 133);
            this._uiOdbiorcyExplorerBarContainerControl.TabIndex = 2;
            // 
            // _uiTypOdbiorcyAttributeViewerControl
            // 
            this._uiTypOdbiorcyAttributeViewerControl.AttributeColName = null;
            this._uiTypOdbiorcyAttributeViewerControl.BitValueColName = null;
            this._uiTypOdbiorcyAttributeViewerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._uiTypOdbiorcyAttributeViewerControl.Location = new System.Drawing.Point(0, 0);
            this._uiTypOdbiorcyAttributeViewerControl.Name = "_uiTypOdbiorcyAttributeViewerControl";
            this._uiTypOdbiorcyAttributeViewerControl.ReadOnly = false;
            this._uiTypOdbiorcyAttributeViewerControl.Size = new System.Drawing.Size(454, 133);
            this._uiTypOdbiorcyAttributeViewerControl.TabIndex = 0;
            this._uiTypOdbiorcyAttributeViewerControl.Value = ((long)(0));
            // 
            // _uiAtrybutExplorerBarContainerControl
            // 
            this._uiAtrybutExplorerBarContainerControl.Controls.Add(this._uiAtrybutAttributeViewerControl);
            this._uiAtrybutExplorerBarContainerControl.Location = new System.Drawing.Point(4, 348);
            this._uiAtrybutExplorerBarContainerControl.Name = "_uiAtrybutExplorerBarContainerControl";
            this._uiAtrybutExplorerBarContainerControl.Size = new System.Drawing.Size(454, 133);
            this._uiAtrybutExplorerBarContainerControl.TabIndex = 3;
            // 
            // _uiAtrybutAttributeViewerControl
            // 
            this._uiAtrybutAttributeViewerControl.AttributeColName = null;
            this._uiAtrybutAttributeViewerControl.BitValueColName = null;
            this._uiAtrybutAttributeViewerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._uiAtrybutAttributeViewerControl.Location = new System.Drawing.Point(0, 0);
            this._uiAtrybutAttributeViewerControl.Name = "_uiAtrybutAttributeViewerControl";
            this._uiAtrybutAttributeViewerControl.ReadOnly = false;
            this._uiAtrybutAttributeViewerControl.Size = new System.Drawing.Size(454, 133);
            this._uiAtrybutAttributeViewerControl.TabIndex = 0;
            this._uiAtrybutAttributeViewerControl.Value = ((long)(0));
            // 
            // _uiExplorerBar
            // 
            this._uiExplorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Light;
            this._uiExplorerBar.Controls.Add(this._uiDanePodstawoweExplorerBarContainerControl);
            this._uiExplorerBar.Controls.Add(this._uiOdbiorcyExplorerBarContainerControl);
            this._uiExplorerBar.Controls.Add(this._uiAtrybutExplorerBarContainerControl);
            this._uiExplorerBar.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
            _uiExplorerBarDanePodstawoweGroup.Container = true;
            _uiExplorerBarDanePodstawoweGroup.ContainerControl = this._uiDanePodstawoweExplorerBarContainerControl;
            _uiExplorerBarDanePodstawoweGroup.ContainerHeight = 133;
            _uiExplorerBarDanePodstawoweGroup.Key = "DanePodstawowe";
            _uiExplorerBarDanePodstawoweGroup.TagString = "LOCKED";
            _uiExplorerBarDanePodstawoweGroup.Text = "Dane podstawowe";
            _uiExplorerBarOdbiorcyGroup.Container = true;
            _uiExplorerBarOdbiorcyGroup.ContainerControl = this._uiOdbiorcyExplorerBarContainerControl;
            _uiExplorerBarOdbiorcyGroup.ContainerHeight = 134;
            _uiExplorerBarOdbiorcyGroup.Key = "Odbiorcy";
            _uiExplorerBarOdbiorcyGroup.Text = "Odbiorcy";
            _uiExplorerBarAtrybutyGroup.Container = true;
            _uiExplorerBarAtrybutyGroup.ContainerControl = this._uiAtrybutExplorerBarContainerControl;
            _uiExplorerBarAtrybutyGroup.ContainerHeight = 134;
            _uiExplorerBarAtrybutyGroup.Key = "Atrybuty";
            _uiExplorerBarAtrybutyGroup.Text = "Atrybuty";
            this._uiExplorerBar.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            _uiExplorerBarDanePodstawoweGroup,
            _uiExplorerBarOdbiorcyGroup,
            _uiExplorerBarAtrybutyGroup});
            this._uiExplorerBar.GroupSeparation = 3;
            this._uiExplorerBar.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Upward;
            this._uiExplorerBar.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Light;
            this._uiExplorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
            this._uiExplorerBar.LeftMargin = 1;
            this._uiExplorerBar.Location = new System.Drawing.Point(0, 0);
            this._uiExplorerBar.Name = "_uiExplorerBar";
            this._uiExplorerBar.RightMargin = 1;
            this._uiExplorerBar.Size = new System.Drawing.Size(479, 483);
            this._uiExplorerBar.TabIndex = 2;
            this._uiExplorerBar.Text = "explorerBar1";
            this._uiExplorerBar.TopMargin = 1;
            // 
            // _uiCheckBoxZawieraSprawozdaniaJednostkowe
            // 
            this._uiCheckBoxZawieraSprawozdaniaJednostkowe.Checked = true;
            this._uiCheckBoxZawieraSprawozdaniaJednostkowe.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this._uiCheckBoxZawieraSprawozdaniaJednostkowe.Location = new System.Drawing.Point(224, 110);
            this._uiCheckBoxZawieraSprawozdaniaJednostkowe.Name = "_uiCheckBoxZawieraSprawozdaniaJednostkowe";
            this._uiCheckBoxZawieraSprawozdaniaJednostkowe.Size = new System.Drawing.Size(213, 19);
            this._uiCheckBoxZawieraSprawozdaniaJednostkowe.TabIndex = 47;
            this._uiCheckBoxZawieraSprawozdaniaJednostkowe.Text = "zawiera sprawozdania jednostkowe";
            this._uiCheckBoxZawieraSprawozdaniaJednostkowe.ThreeState = true;
            this._uiCheckBoxZawieraSprawozdaniaJednostkowe.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // PaczkaSprawozdanContent
            // 
            this.Caption = "Sprawozdanie-Okres";
            this.CaptionOnTab = "Sprawozdanie-Okres";
            this.Controls.Add(this._uiExplorerBar);
            this.Name = "PaczkaSprawozdanContent";
            this.Size = new System.Drawing.Size(480, 536);
            this.Controls.SetChildIndex(this._uiExplorerBar, 0);
            this.Controls.SetChildIndex(this.uiGroupBox1, 0);
            this.Controls.SetChildIndex(this.uiOKButton, 0);
            this.Controls.SetChildIndex(this.uiAnulujButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            this._uiDanePodstawoweExplorerBarContainerControl.ResumeLayout(false);
            this._uiDanePodstawoweExplorerBarContainerControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiTypOkresuMultiColumnCombo)).EndInit();
            this._uiOdbiorcyExplorerBarContainerControl.ResumeLayout(false);
            this._uiAtrybutExplorerBarContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiExplorerBar)).EndInit();
            this._uiExplorerBar.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
