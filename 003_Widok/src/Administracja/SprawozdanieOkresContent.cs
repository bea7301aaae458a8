/*
 * Edit panel for a SprawozdanieOkres element: the designer code builds an explorer bar with three
 * groups (basic data, units, packages), and the constructor then ties each control to a property
 * of the element. The two combos and the two attribute viewers draw their choices from data views
 * on the element. Their selected values are written back to the element by two-way data binding.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DBWrapper;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.ExplorerBar;
using Model.Administracja;
using Model.Common;
using PelveVia.Ui;
using Widok.Common;

namespace Widok.Administracja
{
    public class SprawozdanieOkresContent : BestiaDetailedContentUI
    {
        /// <summary>
        /// InitializeComponent must run first, since it creates every control bound below; elem is
        /// cast to SprawozdanieOkres, so any other Element type throws InvalidCastException here.
        /// </summary>
        public SprawozdanieOkresContent(Element elem, AbstractContent parentContent)
            : base(elem, parentContent)
        {
            InitializeComponent();
            //inicjalizacja wspólna dla wszystkich kontroli na formie
            PrzypiszKlawiszF1(this);

            // The data source is set before the binding, so the bound value can be matched against
            // rows by the ValueMember column slo_ID.
            _uiTypSprawozdaniaMultiColumnCombo.DataSource = ((SprawozdanieOkres) elem).TypSprawozdaniaDataView;
            _uiTypSprawozdaniaMultiColumnCombo.DataBindings.Add("Value", _element, "TypSprawozdania");            

            _uiOkresMultiColumnCombo.DataSource = ((SprawozdanieOkres) elem).OkresDataView;
            _uiOkresMultiColumnCombo.DataBindings.Add("Value", _element, "Okres");            

            _uiDataOdCalendar.DataBindings.Add("Value", _element, "DataOd");
            _uiDataDoCalendar.DataBindings.Add("Value", _element, "DataDo");
            // The designer sets ThreeState, so the binding goes through BindableValue rather than
            // Checked.
            uiCheckBoxJednostkiPodlegajaceLikwidacji.DataBindings.Add("BindableValue", _element, "JednostkiPodlegajaceLikwidacji");

            _uiJednostkiAttributeViewerControl.Dictionary = ((SprawozdanieOkres)_element).JednostkiDataView;
            _uiJednostkiAttributeViewerControl.DataBindings.Add("Value", _element, "JednostkiAtrybut");

            // Only the packages viewer gets column names here; the units viewer keeps the null
            // names set in InitializeComponent.
            _uiPaczkiAttributeViewerControl.AttributeColName =  "NazwaPoziom";
            _uiPaczkiAttributeViewerControl.BitValueColName =  NameFactory.ad_Paczka.WartoscBitowa;
            _uiPaczkiAttributeViewerControl.Dictionary = ((SprawozdanieOkres)_element).PaczkiDataView;
            _uiPaczkiAttributeViewerControl.DataBindings.Add("Value", _element, "PaczkiAtrybut");
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the component container only when called from Dispose(), then lets the base
        /// class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout _uiOkresCombo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (SprawozdanieOkresContent));
            Janus.Windows.GridEX.GridEXLayout _uiTypSprawozdaniaCombo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.ExplorerBar.ExplorerBarGroup _uiDanePodstawoweExplorerBarGroup = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup _uiJednostkiExplorerBarGroup = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup _uiPaczkiExplorerBarGroup = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            this._uiDanePodstawoweExplorerBarContainerControl = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.uiCheckBoxJednostkiPodlegajaceLikwidacji = new Janus.Windows.EditControls.UICheckBox();
            this._uiDataDoCalendar = new Widok.Common.Calendar();
            this._uiDataDoLabel = new System.Windows.Forms.Label();
            this._uiDataOdCalendar = new Widok.Common.Calendar();
            this._uiDataOdLabel = new System.Windows.Forms.Label();
            this._uiOkresMultiColumnCombo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this._uiOkresLabel = new System.Windows.Forms.Label();
            this._uiTypSprawozdaniaMultiColumnCombo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this._uiTypSprawozdaniaLabel = new System.Windows.Forms.Label();
            this._uiJednostkiExplorerBarContainerControl = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiJednostkiAttributeViewerControl = new AttributeViewer.AttributeViewerControl();
            this._uiPaczkiExplorerBarContainerControl = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiPaczkiAttributeViewerControl = new AttributeViewer.AttributeViewerControl();
            this._uiExplorerBar = new Widok.Common.BestiaExplorerBar();
            ((System.ComponentModel.ISupportInitialize) (this.uiGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.uiCommandBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.uiCommandBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.uiCommandManager)).BeginInit();
            this._uiDanePodstawoweExplorerBarContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this._uiOkresMultiColumnCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._uiTypSprawozdaniaMultiColumnCombo)).BeginInit();
            this._uiJednostkiExplorerBarContainerControl.SuspendLayout();
            this._uiPaczkiExplorerBarContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this._uiExplorerBar)).BeginInit();
            this._uiExplorerBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiAnulujButton
            // 
            this.uiAnulujButton.Location = new System.Drawing.Point(451, 388);
            this.uiAnulujButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (242)))), ((int) (((byte) (244)))), ((int) (((byte) (247)))));
            this.uiAnulujButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int) (((byte) (225)))), ((int) (((byte) (232)))), ((int) (((byte) (236)))));
            this.uiAnulujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsVista;
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (192)))), ((int) (((byte) (206)))), ((int) (((byte) (214)))));
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int) (((byte) (192)))), ((int) (((byte) (206)))), ((int) (((byte) (214)))));
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsVista;
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (192)))), ((int) (((byte) (206)))), ((int) (((byte) (214)))));
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int) (((byte) (154)))), ((int) (((byte) (176)))), ((int) (((byte) (190)))));
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsVista;
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (217)))), ((int) (((byte) (227)))), ((int) (((byte) (234)))));
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int) (((byte) (173)))), ((int) (((byte) (188)))), ((int) (((byte) (197)))));
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsVista;
            // 
            // uiOKButton
            // 
            this.uiOKButton.Location = new System.Drawing.Point(361, 388);
            this.uiOKButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (242)))), ((int) (((byte) (244)))), ((int) (((byte) (247)))));
            this.uiOKButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int) (((byte) (225)))), ((int) (((byte) (232)))), ((int) (((byte) (236)))));
            this.uiOKButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsVista;
            this.uiOKButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (192)))), ((int) (((byte) (206)))), ((int) (((byte) (214)))));
            this.uiOKButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int) (((byte) (192)))), ((int) (((byte) (206)))), ((int) (((byte) (214)))));
            this.uiOKButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsVista;
            this.uiOKButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (192)))), ((int) (((byte) (206)))), ((int) (((byte) (214)))));
            this.uiOKButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int) (((byte) (154)))), ((int) (((byte) (176)))), ((int) (((byte) (190)))));
            this.uiOKButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsVista;
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (217)))), ((int) (((byte) (227)))), ((int) (((byte) (234)))));
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int) (((byte) (173)))), ((int) (((byte) (188)))), ((int) (((byte) (197)))));
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsVista;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Location = new System.Drawing.Point(3, 373);
            this.uiGroupBox1.Size = new System.Drawing.Size(532, 48);
            // 
            // uiCommandBar1
            // 
            this.uiCommandBar1.Size = new System.Drawing.Size(536, 26);
            // 
            // uiCommandBar2
            // 
            this.uiCommandBar2.Size = new System.Drawing.Size(41, 28);
            // 
            // uiCommandBar3
            // 
            this.uiCommandBar3.Size = new System.Drawing.Size(291, 28);
            // 
            // _uiDanePodstawoweExplorerBarContainerControl
            // 
            this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this.uiCheckBoxJednostkiPodlegajaceLikwidacji);
            this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiDataDoCalendar);
            this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiDataDoLabel);
            this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiDataOdCalendar);
            this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiDataOdLabel);
            this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiOkresMultiColumnCombo);
            this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiOkresLabel);
            this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiTypSprawozdaniaMultiColumnCombo);
            this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiTypSprawozdaniaLabel);
            this._uiDanePodstawoweExplorerBarContainerControl.Location = new System.Drawing.Point(4, 27);
            this._uiDanePodstawoweExplorerBarContainerControl.Name = "_uiDanePodstawoweExplorerBarContainerControl";
            this._uiDanePodstawoweExplorerBarContainerControl.Size = new System.Drawing.Size(510, 90);
            this._uiDanePodstawoweExplorerBarContainerControl.TabIndex = 1;
            // 
            // uiCheckBoxJednostkiPodlegajaceLikwidacji
            // 
            this.uiCheckBoxJednostkiPodlegajaceLikwidacji.Checked = true;
            this.uiCheckBoxJednostkiPodlegajaceLikwidacji.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.uiCheckBoxJednostkiPodlegajaceLikwidacji.Location = new System.Drawing.Point(11, 65);
            this.uiCheckBoxJednostkiPodlegajaceLikwidacji.Name = "uiCheckBoxJednostkiPodlegajaceLikwidacji";
            this.uiCheckBoxJednostkiPodlegajaceLikwidacji.Size = new System.Drawing.Size(464, 19);
            this.uiCheckBoxJednostkiPodlegajaceLikwidacji.TabIndex = 45;
            this.uiCheckBoxJednostkiPodlegajaceLikwidacji.Text = "dla jednostek podlegających likwidacji";
            this.uiCheckBoxJednostkiPodlegajaceLikwidacji.ThreeState = true;
            this.uiCheckBoxJednostkiPodlegajaceLikwidacji.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // _uiDataDoCalendar
            // 
            this._uiDataDoCalendar.Location = new System.Drawing.Point(344, 32);
            this._uiDataDoCalendar.Name = "_uiDataDoCalendar";
            this._uiDataDoCalendar.ReadOnly = false;
            this._uiDataDoCalendar.Size = new System.Drawing.Size(104, 20);
            this._uiDataDoCalendar.TabIndex = 7;
            this._uiDataDoCalendar.Value = new System.DateTime(2005, 8, 22, 0, 0, 0, 0);
            // 
            // _uiDataDoLabel
            // 
            this._uiDataDoLabel.BackColor = System.Drawing.Color.Transparent;
            this._uiDataDoLabel.Location = new System.Drawing.Point(240, 36);
            this._uiDataDoLabel.Name = "_uiDataDoLabel";
            this._uiDataDoLabel.Size = new System.Drawing.Size(100, 16);
            this._uiDataDoLabel.TabIndex = 6;
            this._uiDataDoLabel.Text = "Data do";
            this._uiDataDoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _uiDataOdCalendar
            // 
            this._uiDataOdCalendar.Location = new System.Drawing.Point(120, 32);
            this._uiDataOdCalendar.Name = "_uiDataOdCalendar";
            this._uiDataOdCalendar.ReadOnly = false;
            this._uiDataOdCalendar.Size = new System.Drawing.Size(104, 20);
            this._uiDataOdCalendar.TabIndex = 5;
            this._uiDataOdCalendar.Value = new System.DateTime(2005, 8, 22, 0, 0, 0, 0);
            // 
            // _uiDataOdLabel
            // 
            this._uiDataOdLabel.BackColor = System.Drawing.Color.Transparent;
            this._uiDataOdLabel.Location = new System.Drawing.Point(8, 36);
            this._uiDataOdLabel.Name = "_uiDataOdLabel";
            this._uiDataOdLabel.Size = new System.Drawing.Size(100, 16);
            this._uiDataOdLabel.TabIndex = 4;
            this._uiDataOdLabel.Text = "Data od";
            this._uiDataOdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _uiOkresMultiColumnCombo
            // 
            _uiOkresCombo_DesignTimeLayout.LayoutString = resources.GetString("_uiOkresMultiColumnCombo_DesignTimeLayout.LayoutString");
            this._uiOkresMultiColumnCombo.DesignTimeLayout = _uiOkresCombo_DesignTimeLayout;
            this._uiOkresMultiColumnCombo.DisplayMember = "slo_Nazwa";
            this._uiOkresMultiColumnCombo.Location = new System.Drawing.Point(344, 8);
            this._uiOkresMultiColumnCombo.Name = "_uiOkresMultiColumnCombo";
            this._uiOkresMultiColumnCombo.SelectedIndex = -1;
            this._uiOkresMultiColumnCombo.SelectedItem = null;
            this._uiOkresMultiColumnCombo.Size = new System.Drawing.Size(104, 20);
            this._uiOkresMultiColumnCombo.TabIndex = 3;
            this._uiOkresMultiColumnCombo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this._uiOkresMultiColumnCombo.ValueMember = "slo_ID";
            this._uiOkresMultiColumnCombo.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _uiOkresLabel
            // 
            this._uiOkresLabel.BackColor = System.Drawing.Color.Transparent;
            this._uiOkresLabel.Location = new System.Drawing.Point(240, 8);
            this._uiOkresLabel.Name = "_uiOkresLabel";
            this._uiOkresLabel.Size = new System.Drawing.Size(100, 16);
            this._uiOkresLabel.TabIndex = 2;
            this._uiOkresLabel.Text = "Okres";
            this._uiOkresLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _uiTypSprawozdaniaMultiColumnCombo
            // 
            _uiTypSprawozdaniaCombo_DesignTimeLayout.LayoutString = resources.GetString("_uiTypSprawozdaniaMultiColumnCombo_DesignTimeLayout.LayoutString");
            this._uiTypSprawozdaniaMultiColumnCombo.DesignTimeLayout = _uiTypSprawozdaniaCombo_DesignTimeLayout;
            this._uiTypSprawozdaniaMultiColumnCombo.DisplayMember = "slo_Kod";
            this._uiTypSprawozdaniaMultiColumnCombo.Location = new System.Drawing.Point(120, 8);
            this._uiTypSprawozdaniaMultiColumnCombo.Name = "_uiTypSprawozdaniaMultiColumnCombo";
            this._uiTypSprawozdaniaMultiColumnCombo.SelectedIndex = -1;
            this._uiTypSprawozdaniaMultiColumnCombo.SelectedItem = null;
            this._uiTypSprawozdaniaMultiColumnCombo.Size = new System.Drawing.Size(104, 20);
            this._uiTypSprawozdaniaMultiColumnCombo.TabIndex = 1;
            this._uiTypSprawozdaniaMultiColumnCombo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this._uiTypSprawozdaniaMultiColumnCombo.ValueMember = "slo_ID";
            this._uiTypSprawozdaniaMultiColumnCombo.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _uiTypSprawozdaniaLabel
            // 
            this._uiTypSprawozdaniaLabel.BackColor = System.Drawing.Color.Transparent;
            this._uiTypSprawozdaniaLabel.Location = new System.Drawing.Point(8, 12);
            this._uiTypSprawozdaniaLabel.Name = "_uiTypSprawozdaniaLabel";
            this._uiTypSprawozdaniaLabel.Size = new System.Drawing.Size(100, 16);
            this._uiTypSprawozdaniaLabel.TabIndex = 0;
            this._uiTypSprawozdaniaLabel.Text = "Typ sprawozdania";
            this._uiTypSprawozdaniaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _uiJednostkiExplorerBarContainerControl
            // 
            this._uiJednostkiExplorerBarContainerControl.Controls.Add(this._uiJednostkiAttributeViewerControl);
            this._uiJednostkiExplorerBarContainerControl.Location = new System.Drawing.Point(4, 145);
            this._uiJednostkiExplorerBarContainerControl.Name = "_uiJednostkiExplorerBarContainerControl";
            this._uiJednostkiExplorerBarContainerControl.Size = new System.Drawing.Size(510, 98);
            this._uiJednostkiExplorerBarContainerControl.TabIndex = 2;
            // 
            // _uiJednostkiAttributeViewerControl
            // 
            this._uiJednostkiAttributeViewerControl.AttributeColName = null;
            this._uiJednostkiAttributeViewerControl.BitValueColName = null;
            this._uiJednostkiAttributeViewerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._uiJednostkiAttributeViewerControl.Location = new System.Drawing.Point(0, 0);
            this._uiJednostkiAttributeViewerControl.Name = "_uiJednostkiAttributeViewerControl";
            this._uiJednostkiAttributeViewerControl.ReadOnly = false;
            this._uiJednostkiAttributeViewerControl.Size = new System.Drawing.Size(510, 98);
            this._uiJednostkiAttributeViewerControl.TabIndex = 0;
            this._uiJednostkiAttributeViewerControl.Value = 0L;
            // 
            // _uiPaczkiExplorerBarContainerControl
            // 
            this._uiPaczkiExplorerBarContainerControl.Controls.Add(this._uiPaczkiAttributeViewerControl);
            this._uiPaczkiExplorerBarContainerControl.Location = new System.Drawing.Point(4, 271);
            this._uiPaczkiExplorerBarContainerControl.Name = "_uiPaczkiExplorerBarContainerControl";
            this._uiPaczkiExplorerBarContainerControl.Size = new System.Drawing.Size(510, 98);
            this._uiPaczkiExplorerBarContainerControl.TabIndex = 3;
            // 
            // _uiPaczkiAttributeViewerControl
            // 
            this._uiPaczkiAttributeViewerControl.AttributeColName = null;
            this._uiPaczkiAttributeViewerControl.BitValueColName = null;
            this._uiPaczkiAttributeViewerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._uiPaczkiAttributeViewerControl.Location = new System.Drawing.Point(0, 0);
            this._uiPaczkiAttributeViewerControl.Name = "_uiPaczkiAttributeViewerControl";
            this._uiPaczkiAttributeViewerControl.ReadOnly = false;
            this._uiPaczkiAttributeViewerControl.Size = new System.Drawing.Size(510, 98);
            this._uiPaczkiAttributeViewerControl.TabIndex = 0;
            this._uiPaczkiAttributeViewerControl.Value = 0L;
            // 
            // _uiExplorerBar
            // 
            this._uiExplorerBar.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.WindowsVista;
            this._uiExplorerBar.Controls.Add(this._uiDanePodstawoweExplorerBarContainerControl);
            this._uiExplorerBar.Controls.Add(this._uiJednostkiExplorerBarContainerControl);
            this._uiExplorerBar.Controls.Add(this._uiPaczkiExplorerBarContainerControl);
            this._uiExplorerBar.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
            _uiDanePodstawoweExplorerBarGroup.Container = true;
            _uiDanePodstawoweExplorerBarGroup.ContainerControl = this._uiDanePodstawoweExplorerBarContainerControl;
            _uiDanePodstawoweExplorerBarGroup.ContainerHeight = 91;
            _uiDanePodstawoweExplorerBarGroup.Expandable = false;
            _uiDanePodstawoweExplorerBarGroup.Key = "DanePodstawowe";
            _uiDanePodstawoweExplorerBarGroup.TagString = "LOCKED";
            _uiDanePodstawoweExplorerBarGroup.Text = "Dane podstawowe";
            _uiJednostkiExplorerBarGroup.Container = true;
            _uiJednostkiExplorerBarGroup.ContainerControl = this._uiJednostkiExplorerBarContainerControl;
            _uiJednostkiExplorerBarGroup.ContainerHeight = 99;
            _uiJednostkiExplorerBarGroup.Key = "Jednostki";
            _uiJednostkiExplorerBarGroup.Text = "Jednostki";
            _uiPaczkiExplorerBarGroup.Container = true;
            _uiPaczkiExplorerBarGroup.ContainerControl = this._uiPaczkiExplorerBarContainerControl;
            _uiPaczkiExplorerBarGroup.ContainerHeight = 99;
            _uiPaczkiExplorerBarGroup.Key = "Paczki";
            _uiPaczkiExplorerBarGroup.Text = "Paczki";
            this._uiExplorerBar.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
                                                                                                     _uiDanePodstawoweExplorerBarGroup,
                                                                                                     _uiJednostkiExplorerBarGroup,
                                                                                                     _uiPaczkiExplorerBarGroup});
            this._uiExplorerBar.GroupSeparation = 3;
            this._uiExplorerBar.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.WindowsVista;
            this._uiExplorerBar.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.WindowsVista;
            this._uiExplorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
            this._uiExplorerBar.LeftMargin = 1;
            this._uiExplorerBar.Location = new System.Drawing.Point(0, 0);
            this._uiExplorerBar.Name = "_uiExplorerBar";
            this._uiExplorerBar.RightMargin = 1;
            this._uiExplorerBar.Size = new System.Drawing.Size(535, 371);
            this._uiExplorerBar.TabIndex = 10;
            this._uiExplorerBar.Text = "explorerBar1";
            this._uiExplorerBar.TopMargin = 1;
            // 
            // uiContentBase
            // 
            this.Caption = "Sprawozdanie-Okres";
            this.CaptionOnTab = "Sprawozdanie-Okres";
            this.Controls.Add(this._uiExplorerBar);
            this.Name = "SprawozdanieOkresContent";
            this.Size = new System.Drawing.Size(536, 424);
            this.Controls.SetChildIndex(this._uiExplorerBar, 0);
            this.Controls.SetChildIndex(this.uiGroupBox1, 0);
            this.Controls.SetChildIndex(this.uiOKButton, 0);
            this.Controls.SetChildIndex(this.uiAnulujButton, 0);
            ((System.ComponentModel.ISupportInitialize) (this.uiGroupBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.uiCommandBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.uiCommandBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.uiCommandManager)).EndInit();
            this._uiDanePodstawoweExplorerBarContainerControl.ResumeLayout(false);
            this._uiDanePodstawoweExplorerBarContainerControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this._uiOkresMultiColumnCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._uiTypSprawozdaniaMultiColumnCombo)).EndInit();
            this._uiJednostkiExplorerBarContainerControl.ResumeLayout(false);
            this._uiPaczkiExplorerBarContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this._uiExplorerBar)).EndInit();
            this._uiExplorerBar.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// All of these are created and laid out in InitializeComponent.
        /// </summary>
        private BestiaExplorerBar _uiExplorerBar;
        private Label _uiTypSprawozdaniaLabel;
        private MultiColumnCombo _uiTypSprawozdaniaMultiColumnCombo;
        private Label _uiOkresLabel;
        private MultiColumnCombo _uiOkresMultiColumnCombo;
        private Label _uiDataOdLabel;
        private Calendar _uiDataOdCalendar;
        private Label _uiDataDoLabel;
        private Calendar _uiDataDoCalendar;
        private ExplorerBarContainerControl _uiDanePodstawoweExplorerBarContainerControl;
        private ExplorerBarContainerControl _uiJednostkiExplorerBarContainerControl;
        private AttributeViewer.AttributeViewerControl _uiJednostkiAttributeViewerControl;
        private ExplorerBarContainerControl _uiPaczkiExplorerBarContainerControl;
        private AttributeViewer.AttributeViewerControl _uiPaczkiAttributeViewerControl;
        private Janus.Windows.EditControls.UICheckBox uiCheckBoxJednostkiPodlegajaceLikwidacji;
        private System.ComponentModel.Container components;
    }
}
