	/*
	 * Edits one Report as a wizard: the tab strip of _uiTabs is hidden, and the Next, Previous,
	 * Save and Cancel links move from the filter form (page 0) to the data source SQL (page 1),
	 * then the presentation-type choice (page 2), then one of the designer pages 3 to 11, and
	 * finally the properties page. BindModel fills every page from the Report, and the designers
	 * are built lazily through properties. One syntax editor serves all data sources, whose SQL
	 * lives in each data source tab's Tag. saveReport validates the input, writes everything back,
	 * saves, then closes and disposes the control.
	 */
	#region sourced directives

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Janus.Windows.ButtonBar;
using Janus.Windows.EditControls;
using Janus.Windows.ExplorerBar;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.Tab;
using Velletec.Library.DbWrapper;
using Velletec.Utils.ReportTool.DbWrapper;
using Velletec.Utils.ReportTool.Model;
using Velletec.Utils.ReportTool.View;
using Velletec.Utils.ReportTool.View.Designer;
using VersionStabilizer = Velletec.Utils.ReportTool.Model.Utils.VersionStabilizer;

#endregion

namespace Velletec.Utils.ReportTool
{
    /// <summary>
    /// A UserControl rather than a form: the host learns that editing ended only through the Close
    /// event, and by the time the handlers return this control has already disposed itself.
    /// </summary>
    public class UiReportDesigner : UserControl
    {
        private Panel panel1;
        /// <summary>
        /// The navigation links sit in the bottom panel, and their LinkClicked handlers are the
        /// only way the hidden-strip wizard moves between pages.
        /// </summary>
        private LinkLabel _uiNext;
        private LinkLabel _uiPrevious;
        private IContainer components;

        /// <summary>
        /// Backing field for the lazily built grid designer; it stays null until _uiGridDesignerCtr
        /// is first read and is set back to null in Dispose.
        /// </summary>
        private UiGridDesigner __uiGridDesignerCtr;

        #region Model

        /// <summary>
        /// The report being edited; BindModel sets it, and saveReport writes back into it and reads
        /// its ReportId, GroupId, VersionId and OriginalPresentationType.
        /// </summary>
        private Report _report;
        private LinkLabel _uiCancel;
        private UITabPage _uiSharpShooter2;
        private UiSharpShooterDesigner __uiSharpShooterDesigner;
        private UiSharpShooterDesigner2 __uiSharpShooterDesigner2;
        private UiFastReportDesigner __uiFastReportDesigner;
        /// <summary>
        /// Marks the version and name fields when saveReport finds a problem; every save attempt
        /// clears both marks first.
        /// </summary>
        private ErrorProvider _uiErrorProvider;
        private UiMapDesigner __uiMapDesigner;
        private Grid __grid;
        private UiOlapDesigner __uiOlap;
        private UiTXDesigner __uiTXDesigner;
        private UIGroupBox _uiTitle;
        private UiChartDesigner __uiChartDesigner;
        private UiExcelDesigner __uiExcelDesigner;
        private LinkLabel _uiSave;
        /// <summary>
        /// Starts as an empty Map so that the Map step can bind a designer for a new report;
        /// BindModel replaces it when the stored presentation is a map.
        /// </summary>
        private Map _map = new Map();
        /// <summary>
        /// Filter form and data sources parsed from the report's Filter XML; add, delete and rename
        /// keep its DataSources list in step with the tabs of _uiDataSources.
        /// </summary>
        private ReportForm _form;
        /// <summary>
        /// The selected index of this tab control is the wizard step, and the handlers compare it
        /// with fixed numbers: 2 for the type choice, 3 to 11 for designers and Count - 1 for the
        /// properties page.
        /// </summary>
        private UITab _uiTabs;
        private UITabPage _uiFormDesigner;
        private UiFormDesigner _uiFormDesignerCtr;
        private UITabPage _uiTabDataSource;
        /// <summary>
        /// One editor shared by every data source; the selected tab of _uiDataSources tells which
        /// ReportDataSource its text belongs to.
        /// </summary>
        private UiSyntaxEditor _uiSyntaxEditor;
        private UITab _uiDataSources;
        private UITabPage _uiPresentation;
        private UIRadioButton _uiTypeFastReport;
        private UIRadioButton _uiTypeSharpShutter2;
        private UIRadioButton _uiTypeFile;
        private UIRadioButton _uiTypeExcel;
        private UIRadioButton _uiTypeChart;
        private UIRadioButton _uiTypeMap;
        private UIRadioButton _uiTypeOlap;
        private UIRadioButton _uiTypeSharpShutter;
        private UIRadioButton _uiTypeTX;
        private UIRadioButton _uiTypeGrid;
        private UITabPage _uiPresentationGrid;
        private UITabPage _uiSharpShooter;
        private UITabPage _uiCube;
        private UITabPage uiTabPage1;
        private UITabPage uiTabPage2;
        private UITabPage uiTabPage3;
        private UITabPage uiExcelTab;
        private UITabPage uiFileTab;
        private UITabPage _uiFastReport;

        private UITabPage _uiReportProperties;
        /// <summary>
        /// Conversion box on the properties page; when it is checked, saveReport stores a Report
        /// presentation as Report2 and asks the first designer for UpdateSave(true).
        /// </summary>
        private UICheckBox uiCheckBox1;
        private Panel panel2;
        private UIRadioButton _uiState2;
        private UIRadioButton _uiState1;
        private UIRadioButton _uiState0;
        private Label label4;
        /// <summary>
        /// Version combo filled by buildVersions; setVersionState makes it read-only when the last
        /// version is kept.
        /// </summary>
        private UIComboBox _uiReportVersion;
        private UIRadioButton _uiNewVersion;
        private UIRadioButton _uiLastVersion;
        private Label label3;
        private Label label2;
        private Label label1;
        private EditBox _uiReportOwner;
        private EditBox _uiReportName;
        private UICheckBox _uiHidden;
        private UIRadioButton _uiTypeExcelMacro;
        /// <summary>
        /// True only for a report flagged IsNewReport in BindModel; while it holds, several
        /// handlers keep Save disabled until the properties page is reached.
        /// </summary>
        private bool _isNewReport;
        /// <summary>
        /// Format handed to the spreadsheet designer's constructor, so it must be set before
        /// _uiExcelDesigner is first read.
        /// </summary>
        private ExcelFormat _excelFormat;

        #endregion
        /// <summary>
        /// Creates the FastReport designer on first use and docks it in the FastReport page; one
        /// instance serves the plain, cached and x64 FastReport types. Because it is docked Fill,
        /// the page's size replaces the fixed Size on layout.
        /// </summary>
        private UiFastReportDesigner _uiFastReportDesigner {
            get
            {
                if (__uiFastReportDesigner == null)
                {
                    __uiFastReportDesigner = new UiFastReportDesigner();
                    _uiFastReport.Controls.Add(__uiFastReportDesigner);
                    __uiFastReportDesigner.Dock = System.Windows.Forms.DockStyle.Fill;
                    __uiFastReportDesigner.Location = new System.Drawing.Point(0, 0);
                    __uiFastReportDesigner.Name = "_uiFastReportDesigner";
                    __uiFastReportDesigner.Size = new System.Drawing.Size(744, 380);
                    __uiFastReportDesigner.TabIndex = 0;
                }

                return __uiFastReportDesigner;
            }
        }
        /// <summary>
        /// Read-only text showing the report's ServiceType; the constructor hides it and its label
        /// unless debug mode is on or the config leaves the service type enabled.
        /// </summary>
        private EditBox _uiReportServiceType;
        private UIRadioButton _uiTypeFastReportWithCache;
        private UIRadioButton _uiTypeFastReportX64;
        private Label _sposobSerwisowaniaLabel;

        /// <summary>
        /// InstanceCounter.Add here is paired with InstanceCounter.Delete in Dispose. Hiding the
        /// tab strip means users change pages only through the Next and Previous links, which
        /// enforce the wizard order.
        /// </summary>
        public UiReportDesigner()
        {
            InstanceCounter.Add(this);
            InitializeComponent();
            _uiTabs.ShowTabs = false;
            initializeVisiblePresentation();

            // The service type stays visible in debug mode even when the config disables it.
            if (!RightsManager.GlobalRights.DebugMode && ReportEngine.Config.DisableServiceType)
            {
                _uiReportServiceType.Visible = false;
                _sposobSerwisowaniaLabel.Visible = false;
            }
        }

        /// <summary>
        /// Chains to the parameterless constructor so every control exists before BindModel fills
        /// it; the finally restores the cursor even if binding throws, and the exception still
        /// reaches the caller.
        /// </summary>
        public UiReportDesigner(Report report) : this()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                BindModel(report);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Stacks the presentation-type radio buttons the user's rights allow, so hidden types
        /// leave no gaps; the order on screen follows these calls, not the Designer locations. The
        /// xlsm button uses the same right as the plain spreadsheet button. Example: with only the
        /// grid and OLAP rights, grid gets Top 122 and OLAP gets Top 154.
        /// </summary>
        private void initializeVisiblePresentation()
        {
            int yPosition = 90;
            yPosition = showPresentationType(RightsManager.GlobalRights.VisiblePresentation.CanViewTablePresentation, yPosition, _uiTypeGrid);
            yPosition = showPresentationType(RightsManager.GlobalRights.VisiblePresentation.CanViewSharpShooterPresentation, yPosition, _uiTypeSharpShutter);
            yPosition = showPresentationType(RightsManager.GlobalRights.VisiblePresentation.CanViewOlapPresentation, yPosition, _uiTypeOlap);
            yPosition = showPresentationType(RightsManager.GlobalRights.VisiblePresentation.CanViewMapPresentation, yPosition, _uiTypeMap);
            yPosition = showPresentationType(RightsManager.GlobalRights.VisiblePresentation.CanViewTXPresentation, yPosition, _uiTypeTX);
            yPosition = showPresentationType(RightsManager.GlobalRights.VisiblePresentation.CanViewChartPresentation, yPosition, _uiTypeChart);
            yPosition = showPresentationType(RightsManager.GlobalRights.VisiblePresentation.CanViewExcelPresentation, yPosition, _uiTypeExcel);
            yPosition = showPresentationType(RightsManager.GlobalRights.VisiblePresentation.CanViewExcelPresentation, yPosition, _uiTypeExcelMacro);
            yPosition = showPresentationType(RightsManager.GlobalRights.VisiblePresentation.CanViewFilePresentation, yPosition, _uiTypeFile);
            yPosition = showPresentationType(RightsManager.GlobalRights.VisiblePresentation.CanViewSharpShooterPresentation2, yPosition, _uiTypeSharpShutter2);
            yPosition = showPresentationType(RightsManager.GlobalRights.VisiblePresentation.CanViewFastReportPresentation, yPosition, _uiTypeFastReport);
            yPosition = showPresentationType(RightsManager.GlobalRights.VisiblePresentation.CanViewFastReportWithCachePresentation, yPosition, _uiTypeFastReportWithCache);
            yPosition = showPresentationType(RightsManager.GlobalRights.VisiblePresentation.CanViewFastReportX64Presentation, yPosition, _uiTypeFastReportX64);
        }

        /// <summary>
        /// Returns the running y position. A shown button moves 32 pixels below the previous slot
        /// and takes that Top, while a hidden button leaves the value unchanged for the next call.
        /// </summary>
        private int showPresentationType(bool show, int lastYValue, UIRadioButton button)
        {
            if (show)
            {
                button.Visible = true;
                lastYValue += 32;
                button.Top = lastYValue;
            }
            else
            {
                button.Visible = false;
            }
            return lastYValue;
        }

        /// <summary>
        /// Unhooks the handlers this control attached, disposes the syntax editor and drops the
        /// lazily built designers; InstanceCounter.Delete balances the Add in the constructor.
        /// Reading a lazy property after this would build a fresh designer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                if (components != null) {
                    // Only the error provider was created with components; the child controls are
                    // disposed by base.Dispose.
                    components.Dispose();
                }

                if (_grid != null)
                {
                    _grid.DataSourceRequested -= new EventHandler(grid_DataSourceRequested);
                }

                if (_uiDataSources != null)
                {
                    _uiDataSources.MouseDown -= new MouseEventHandler(_uiDataSources_MouseDown);
                    _uiDataSources.ChangingSelectedTab -= new TabCancelEventHandler(_uiDataSources_ChangingSelectedTab);
                }

                if (_uiLastVersion != null)
                {
                    _uiLastVersion.CheckedChanged -= new EventHandler(_uiNewVersion_CheckedChanged);
                }
                
                if (_uiCancel != null)
                {
                    _uiCancel.LinkClicked -= new LinkLabelLinkClickedEventHandler(_uiCancel_LinkClicked);
                }

                if (_uiPrevious != null)
                {
                    _uiPrevious.LinkClicked -= new LinkLabelLinkClickedEventHandler(_uiPrevious_LinkClicked);
                }

                if(_uiNext != null)
                {
                    _uiNext.LinkClicked -= new LinkLabelLinkClickedEventHandler(_uiNext_LinkClicked);
                }

                if(__uiExcelDesigner != null)
                {
                    __uiExcelDesigner.PresentationReadyChanged -= new EventHandler(__uiExcelDesigner_PresentationReadyChanged);
                }

                if (_uiSyntaxEditor != null)
                {
                    _uiSyntaxEditor.Dispose();
                    _uiSyntaxEditor = null;
                }

                _uiFormDesignerCtr = null;
                __uiGridDesignerCtr = null;
                __grid = null;
                _uiDataSources = null;
                __uiSharpShooterDesigner = null;
                __uiFastReportDesigner = null;
                __uiOlap = null;
                __uiMapDesigner = null;
                __uiTXDesigner = null;
                __uiChartDesigner = null;
                // ExcelToolListener is a shared instance that the spreadsheet designer getter
                // initializes, and disposing this control disposes it as well.
                ExcelToolListener.Instance.Dispose();
                InstanceCounter.Delete(this);
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this._uiSave = new System.Windows.Forms.LinkLabel();
            this._uiCancel = new System.Windows.Forms.LinkLabel();
            this._uiPrevious = new System.Windows.Forms.LinkLabel();
            this._uiNext = new System.Windows.Forms.LinkLabel();
            this._uiErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._uiTitle = new Janus.Windows.EditControls.UIGroupBox();
            this._uiReportProperties = new Janus.Windows.UI.Tab.UITabPage();
            this._uiReportServiceType = new Janus.Windows.GridEX.EditControls.EditBox();
            this._sposobSerwisowaniaLabel = new System.Windows.Forms.Label();
            this.uiCheckBox1 = new Janus.Windows.EditControls.UICheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this._uiState2 = new Janus.Windows.EditControls.UIRadioButton();
            this._uiState1 = new Janus.Windows.EditControls.UIRadioButton();
            this._uiState0 = new Janus.Windows.EditControls.UIRadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this._uiReportVersion = new Janus.Windows.EditControls.UIComboBox();
            this._uiNewVersion = new Janus.Windows.EditControls.UIRadioButton();
            this._uiLastVersion = new Janus.Windows.EditControls.UIRadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._uiReportOwner = new Janus.Windows.GridEX.EditControls.EditBox();
            this._uiReportName = new Janus.Windows.GridEX.EditControls.EditBox();
            this._uiHidden = new Janus.Windows.EditControls.UICheckBox();
            this._uiFastReport = new Janus.Windows.UI.Tab.UITabPage();
            this.uiFileTab = new Janus.Windows.UI.Tab.UITabPage();
            this.uiExcelTab = new Janus.Windows.UI.Tab.UITabPage();
            this.uiTabPage3 = new Janus.Windows.UI.Tab.UITabPage();
            this.uiTabPage2 = new Janus.Windows.UI.Tab.UITabPage();
            this.uiTabPage1 = new Janus.Windows.UI.Tab.UITabPage();
            this._uiCube = new Janus.Windows.UI.Tab.UITabPage();
            this._uiSharpShooter = new Janus.Windows.UI.Tab.UITabPage();
            this._uiPresentationGrid = new Janus.Windows.UI.Tab.UITabPage();
            this._uiPresentation = new Janus.Windows.UI.Tab.UITabPage();
            this._uiTypeFastReportWithCache = new Janus.Windows.EditControls.UIRadioButton();
            this._uiTypeFastReportX64 = new Janus.Windows.EditControls.UIRadioButton();
            this._uiTypeExcelMacro = new Janus.Windows.EditControls.UIRadioButton();
            this._uiTypeFastReport = new Janus.Windows.EditControls.UIRadioButton();
            this._uiTypeSharpShutter2 = new Janus.Windows.EditControls.UIRadioButton();
            this._uiTypeFile = new Janus.Windows.EditControls.UIRadioButton();
            this._uiTypeExcel = new Janus.Windows.EditControls.UIRadioButton();
            this._uiTypeChart = new Janus.Windows.EditControls.UIRadioButton();
            this._uiTypeMap = new Janus.Windows.EditControls.UIRadioButton();
            this._uiTypeOlap = new Janus.Windows.EditControls.UIRadioButton();
            this._uiTypeSharpShutter = new Janus.Windows.EditControls.UIRadioButton();
            this._uiTypeTX = new Janus.Windows.EditControls.UIRadioButton();
            this._uiTypeGrid = new Janus.Windows.EditControls.UIRadioButton();
            this._uiTabDataSource = new Janus.Windows.UI.Tab.UITabPage();
            this._uiSyntaxEditor = new Velletec.Utils.ReportTool.View.Designer.UiSyntaxEditor();
            this._uiDataSources = new Janus.Windows.UI.Tab.UITab();
            this._uiFormDesigner = new Janus.Windows.UI.Tab.UITabPage();
            this._uiFormDesignerCtr = new Velletec.Utils.ReportTool.UiFormDesigner();
            this._uiTabs = new Janus.Windows.UI.Tab.UITab();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiTitle)).BeginInit();
            this._uiReportProperties.SuspendLayout();
            this.panel2.SuspendLayout();
            this._uiPresentation.SuspendLayout();
            this._uiTabDataSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiDataSources)).BeginInit();
            this._uiFormDesigner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiTabs)).BeginInit();
            this._uiTabs.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.panel1.Controls.Add(this._uiSave);
            this.panel1.Controls.Add(this._uiCancel);
            this.panel1.Controls.Add(this._uiPrevious);
            this.panel1.Controls.Add(this._uiNext);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 440);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(832, 40);
            this.panel1.TabIndex = 1;
            // 
            // _uiSave
            // 
            this._uiSave.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this._uiSave.Location = new System.Drawing.Point(760, 8);
            this._uiSave.Name = "_uiSave";
            this._uiSave.Size = new System.Drawing.Size(64, 23);
            this._uiSave.TabIndex = 3;
            this._uiSave.TabStop = true;
            this._uiSave.Text = "Zapisz";
            this._uiSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiSave.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._uiSave_LinkClicked);
            // 
            // _uiCancel
            // 
            this._uiCancel.Location = new System.Drawing.Point(8, 8);
            this._uiCancel.Name = "_uiCancel";
            this._uiCancel.Size = new System.Drawing.Size(100, 23);
            this._uiCancel.TabIndex = 2;
            this._uiCancel.TabStop = true;
            this._uiCancel.Text = "Anuluj";
            this._uiCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiCancel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._uiCancel_LinkClicked);
            // 
            // _uiPrevious
            // 
            this._uiPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this._uiPrevious.Location = new System.Drawing.Point(496, 8);
            this._uiPrevious.Name = "_uiPrevious";
            this._uiPrevious.Size = new System.Drawing.Size(112, 23);
            this._uiPrevious.TabIndex = 1;
            this._uiPrevious.TabStop = true;
            this._uiPrevious.Text = "<< Poprzednia strona";
            this._uiPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiPrevious.Visible = false;
            this._uiPrevious.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._uiPrevious_LinkClicked);
            // 
            // _uiNext
            // 
            this._uiNext.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this._uiNext.Location = new System.Drawing.Point(632, 8);
            this._uiNext.Name = "_uiNext";
            this._uiNext.Size = new System.Drawing.Size(112, 23);
            this._uiNext.TabIndex = 0;
            this._uiNext.TabStop = true;
            this._uiNext.Text = "Następna strona >>";
            this._uiNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiNext.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._uiNext_LinkClicked);
            // 
            // _uiErrorProvider
            // 
            this._uiErrorProvider.ContainerControl = this;
            // 
            // _uiTitle
            // 
            this._uiTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this._uiTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._uiTitle.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this._uiTitle.Location = new System.Drawing.Point(0, 0);
            this._uiTitle.Name = "_uiTitle";
            this._uiTitle.Size = new System.Drawing.Size(832, 16);
            this._uiTitle.TabIndex = 2;
            this._uiTitle.Text = "Design raportu";
            this._uiTitle.UseThemes = false;
            this._uiTitle.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Custom;
            // 
            // _uiReportProperties
            // 
            this._uiReportProperties.Controls.Add(this._uiReportServiceType);
            this._uiReportProperties.Controls.Add(this._sposobSerwisowaniaLabel);
            this._uiReportProperties.Controls.Add(this.uiCheckBox1);
            this._uiReportProperties.Controls.Add(this.panel2);
            this._uiReportProperties.Controls.Add(this.label4);
            this._uiReportProperties.Controls.Add(this._uiReportVersion);
            this._uiReportProperties.Controls.Add(this._uiNewVersion);
            this._uiReportProperties.Controls.Add(this._uiLastVersion);
            this._uiReportProperties.Controls.Add(this.label3);
            this._uiReportProperties.Controls.Add(this.label2);
            this._uiReportProperties.Controls.Add(this.label1);
            this._uiReportProperties.Controls.Add(this._uiReportOwner);
            this._uiReportProperties.Controls.Add(this._uiReportName);
            this._uiReportProperties.Controls.Add(this._uiHidden);
            this._uiReportProperties.Location = new System.Drawing.Point(0, 20);
            this._uiReportProperties.Name = "_uiReportProperties";
            this._uiReportProperties.PanelFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this._uiReportProperties.PanelFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this._uiReportProperties.Size = new System.Drawing.Size(832, 387);
            this._uiReportProperties.TabStop = true;
            this._uiReportProperties.Text = "New Tab";
            // 
            // _uiReportServiceType
            // 
            this._uiReportServiceType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this._uiReportServiceType.Location = new System.Drawing.Point(144, 234);
            this._uiReportServiceType.Name = "_uiReportServiceType";
            this._uiReportServiceType.ReadOnly = true;
            this._uiReportServiceType.Size = new System.Drawing.Size(176, 20);
            this._uiReportServiceType.TabIndex = 12;
            this._uiReportServiceType.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            // 
            // _sposobSerwisowaniaLabel
            // 
            this._sposobSerwisowaniaLabel.BackColor = System.Drawing.Color.Transparent;
            this._sposobSerwisowaniaLabel.Location = new System.Drawing.Point(32, 234);
            this._sposobSerwisowaniaLabel.Name = "_sposobSerwisowaniaLabel";
            this._sposobSerwisowaniaLabel.Size = new System.Drawing.Size(117, 23);
            this._sposobSerwisowaniaLabel.TabIndex = 13;
            this._sposobSerwisowaniaLabel.Text = "Sposób serwisowania";
            this._sposobSerwisowaniaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiCheckBox1
            // 
            this.uiCheckBox1.Location = new System.Drawing.Point(144, 307);
            this.uiCheckBox1.Name = "uiCheckBox1";
            this.uiCheckBox1.Size = new System.Drawing.Size(432, 23);
            this.uiCheckBox1.TabIndex = 11;
            this.uiCheckBox1.Text = "Konwertuj raport do nowej wersji. (Dotyczy konwersji z Dokument do Dokument2)";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this._uiState2);
            this.panel2.Controls.Add(this._uiState1);
            this.panel2.Controls.Add(this._uiState0);
            this.panel2.Location = new System.Drawing.Point(144, 168);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(432, 32);
            this.panel2.TabIndex = 10;
            // 
            // _uiState2
            // 
            this._uiState2.BackColor = System.Drawing.Color.Transparent;
            this._uiState2.Location = new System.Drawing.Point(200, 8);
            this._uiState2.Name = "_uiState2";
            this._uiState2.Size = new System.Drawing.Size(88, 23);
            this._uiState2.TabIndex = 8;
            this._uiState2.Text = "systemowy";
            // 
            // _uiState1
            // 
            this._uiState1.BackColor = System.Drawing.Color.Transparent;
            this._uiState1.Location = new System.Drawing.Point(96, 8);
            this._uiState1.Name = "_uiState1";
            this._uiState1.Size = new System.Drawing.Size(88, 23);
            this._uiState1.TabIndex = 7;
            this._uiState1.Text = "zatwierdzony";
            // 
            // _uiState0
            // 
            this._uiState0.BackColor = System.Drawing.Color.Transparent;
            this._uiState0.Checked = true;
            this._uiState0.Location = new System.Drawing.Point(0, 8);
            this._uiState0.Name = "_uiState0";
            this._uiState0.Size = new System.Drawing.Size(72, 23);
            this._uiState0.TabIndex = 6;
            this._uiState0.TabStop = true;
            this._uiState0.Text = "roboczy";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(32, 176);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 23);
            this.label4.TabIndex = 9;
            this.label4.Text = "Status raportu";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _uiReportVersion
            // 
            this._uiReportVersion.Location = new System.Drawing.Point(144, 120);
            this._uiReportVersion.Name = "_uiReportVersion";
            this._uiReportVersion.Size = new System.Drawing.Size(176, 20);
            this._uiReportVersion.TabIndex = 8;
            // 
            // _uiNewVersion
            // 
            this._uiNewVersion.BackColor = System.Drawing.Color.Transparent;
            this._uiNewVersion.Location = new System.Drawing.Point(240, 144);
            this._uiNewVersion.Name = "_uiNewVersion";
            this._uiNewVersion.Size = new System.Drawing.Size(64, 23);
            this._uiNewVersion.TabIndex = 7;
            this._uiNewVersion.Text = "nowa";
            // 
            // _uiLastVersion
            // 
            this._uiLastVersion.BackColor = System.Drawing.Color.Transparent;
            this._uiLastVersion.Checked = true;
            this._uiLastVersion.Location = new System.Drawing.Point(144, 144);
            this._uiLastVersion.Name = "_uiLastVersion";
            this._uiLastVersion.Size = new System.Drawing.Size(72, 23);
            this._uiLastVersion.TabIndex = 6;
            this._uiLastVersion.TabStop = true;
            this._uiLastVersion.Text = "ostatnia";
            this._uiLastVersion.CheckedChanged += new System.EventHandler(this._uiNewVersion_CheckedChanged);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(32, 208);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 23);
            this.label3.TabIndex = 5;
            this.label3.Text = "Właściciel";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(32, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 23);
            this.label2.TabIndex = 4;
            this.label2.Text = "Wersja";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(32, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 3;
            this.label1.Text = "Nazwa raportu";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _uiReportOwner
            // 
            this._uiReportOwner.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this._uiReportOwner.Location = new System.Drawing.Point(144, 208);
            this._uiReportOwner.Name = "_uiReportOwner";
            this._uiReportOwner.ReadOnly = true;
            this._uiReportOwner.Size = new System.Drawing.Size(176, 20);
            this._uiReportOwner.TabIndex = 2;
            this._uiReportOwner.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            // 
            // _uiReportName
            // 
            this._uiReportName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiReportName.Location = new System.Drawing.Point(144, 88);
            this._uiReportName.Name = "_uiReportName";
            this._uiReportName.Size = new System.Drawing.Size(520, 20);
            this._uiReportName.TabIndex = 0;
            this._uiReportName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            // 
            // _uiHidden
            // 
            this._uiHidden.Location = new System.Drawing.Point(144, 281);
            this._uiHidden.Name = "_uiHidden";
            this._uiHidden.Size = new System.Drawing.Size(208, 23);
            this._uiHidden.TabIndex = 1;
            this._uiHidden.Text = "Raport niewidoczny w wersji Release";
            // 
            // _uiFastReport
            // 
            this._uiFastReport.Location = new System.Drawing.Point(0, 20);
            this._uiFastReport.Name = "_uiFastReport";
            this._uiFastReport.Size = new System.Drawing.Size(832, 387);
            this._uiFastReport.TabStop = true;
            this._uiFastReport.Text = "FastReport";
            // 
            // uiFileTab
            // 
            this.uiFileTab.Location = new System.Drawing.Point(0, 20);
            this.uiFileTab.Name = "uiFileTab";
            this.uiFileTab.Size = new System.Drawing.Size(832, 387);
            this.uiFileTab.TabStop = true;
            this.uiFileTab.Text = "File";
            // 
            // uiExcelTab
            // 
            this.uiExcelTab.Location = new System.Drawing.Point(0, 20);
            this.uiExcelTab.Name = "uiExcelTab";
            this.uiExcelTab.Size = new System.Drawing.Size(832, 387);
            this.uiExcelTab.TabStop = true;
            this.uiExcelTab.Text = "Excel";
            // 
            // uiTabPage3
            // 
            this.uiTabPage3.Location = new System.Drawing.Point(0, 20);
            this.uiTabPage3.Name = "uiTabPage3";
            this.uiTabPage3.Size = new System.Drawing.Size(832, 387);
            this.uiTabPage3.TabStop = true;
            this.uiTabPage3.Text = "Chart";
            // 
            // uiTabPage2
            // 
            this.uiTabPage2.Location = new System.Drawing.Point(0, 20);
            this.uiTabPage2.Name = "uiTabPage2";
            this.uiTabPage2.Size = new System.Drawing.Size(832, 387);
            this.uiTabPage2.TabStop = true;
            this.uiTabPage2.Text = "TX";
            // 
            // uiTabPage1
            // 
            this.uiTabPage1.Location = new System.Drawing.Point(0, 20);
            this.uiTabPage1.Name = "uiTabPage1";
            this.uiTabPage1.Size = new System.Drawing.Size(832, 387);
            this.uiTabPage1.TabStop = true;
            this.uiTabPage1.Text = "Map";
            // 
            // _uiCube
            // 
            this._uiCube.Location = new System.Drawing.Point(0, 20);
            this._uiCube.Name = "_uiCube";
            this._uiCube.Size = new System.Drawing.Size(832, 387);
            this._uiCube.TabStop = true;
            this._uiCube.Text = "OLAP";
            // 
            // _uiSharpShooter
            // 
            this._uiSharpShooter.Location = new System.Drawing.Point(0, 20);
            this._uiSharpShooter.Name = "_uiSharpShooter";
            this._uiSharpShooter.Size = new System.Drawing.Size(832, 387);
            this._uiSharpShooter.TabStop = true;
            this._uiSharpShooter.Text = "New Tab";
            // 
            // _uiPresentationGrid
            // 
            this._uiPresentationGrid.Location = new System.Drawing.Point(0, 20);
            this._uiPresentationGrid.Name = "_uiPresentationGrid";
            this._uiPresentationGrid.Size = new System.Drawing.Size(832, 387);
            this._uiPresentationGrid.TabStop = true;
            this._uiPresentationGrid.Text = "New Tab";
            // 
            // _uiPresentation
            // 
            this._uiPresentation.Controls.Add(this._uiTypeFastReportX64);
            this._uiPresentation.Controls.Add(this._uiTypeFastReportWithCache);
            this._uiPresentation.Controls.Add(this._uiTypeExcelMacro);
            this._uiPresentation.Controls.Add(this._uiTypeFastReport);
            this._uiPresentation.Controls.Add(this._uiTypeSharpShutter2);
            this._uiPresentation.Controls.Add(this._uiTypeFile);
            this._uiPresentation.Controls.Add(this._uiTypeExcel);
            this._uiPresentation.Controls.Add(this._uiTypeChart);
            this._uiPresentation.Controls.Add(this._uiTypeMap);
            this._uiPresentation.Controls.Add(this._uiTypeOlap);
            this._uiPresentation.Controls.Add(this._uiTypeSharpShutter);
            this._uiPresentation.Controls.Add(this._uiTypeTX);
            this._uiPresentation.Controls.Add(this._uiTypeGrid);
            this._uiPresentation.Location = new System.Drawing.Point(0, 20);
            this._uiPresentation.Name = "_uiPresentation";
            this._uiPresentation.Size = new System.Drawing.Size(832, 403);
            this._uiPresentation.TabStop = true;
            this._uiPresentation.Text = "Presentation";
            // 
            // _uiTypeFastReportWithCache
            // 
            this._uiTypeFastReportWithCache.BackColor = System.Drawing.Color.Transparent;
            this._uiTypeFastReportWithCache.Location = new System.Drawing.Point(45, 374);
            this._uiTypeFastReportWithCache.Name = "_uiTypeFastReportWithCache";
            this._uiTypeFastReportWithCache.Size = new System.Drawing.Size(207, 23);
            this._uiTypeFastReportWithCache.TabIndex = 11;
            this._uiTypeFastReportWithCache.Text = "Dokument 4 (FastReport z Cache)";
            // 
            // _uiTypeExcelMacro
            // 
            this._uiTypeExcelMacro.BackColor = System.Drawing.Color.Transparent;
            this._uiTypeExcelMacro.Location = new System.Drawing.Point(45, 238);
            this._uiTypeExcelMacro.Name = "_uiTypeExcelMacro";
            this._uiTypeExcelMacro.Size = new System.Drawing.Size(162, 23);
            this._uiTypeExcelMacro.TabIndex = 10;
            this._uiTypeExcelMacro.Text = "Arkusz kalkulacyjny (xlsm)";
            // 
            // _uiTypeFastReport
            // 
            this._uiTypeFastReport.BackColor = System.Drawing.Color.Transparent;
            this._uiTypeFastReport.Location = new System.Drawing.Point(45, 325);
            this._uiTypeFastReport.Name = "_uiTypeFastReport";
            this._uiTypeFastReport.Size = new System.Drawing.Size(162, 23);
            this._uiTypeFastReport.TabIndex = 9;
            this._uiTypeFastReport.Text = "Dokument 3 (FastReport 4)";
            // 
            // _uiTypeSharpShutter2
            // 
            this._uiTypeSharpShutter2.BackColor = System.Drawing.Color.Transparent;
            this._uiTypeSharpShutter2.Location = new System.Drawing.Point(45, 296);
            this._uiTypeSharpShutter2.Name = "_uiTypeSharpShutter2";
            this._uiTypeSharpShutter2.Size = new System.Drawing.Size(144, 23);
            this._uiTypeSharpShutter2.TabIndex = 8;
            this._uiTypeSharpShutter2.Text = "Dokument2";
            // 
            // _uiTypeFile
            // 
            this._uiTypeFile.BackColor = System.Drawing.Color.Transparent;
            this._uiTypeFile.Location = new System.Drawing.Point(45, 267);
            this._uiTypeFile.Name = "_uiTypeFile";
            this._uiTypeFile.Size = new System.Drawing.Size(144, 23);
            this._uiTypeFile.TabIndex = 7;
            this._uiTypeFile.Text = "Plik danych";
            // 
            // _uiTypeExcel
            // 
            this._uiTypeExcel.BackColor = System.Drawing.Color.Transparent;
            this._uiTypeExcel.Location = new System.Drawing.Point(45, 209);
            this._uiTypeExcel.Name = "_uiTypeExcel";
            this._uiTypeExcel.Size = new System.Drawing.Size(144, 23);
            this._uiTypeExcel.TabIndex = 6;
            this._uiTypeExcel.Text = "Arkusz kalkulacyjny";
            // 
            // _uiTypeChart
            // 
            this._uiTypeChart.BackColor = System.Drawing.Color.Transparent;
            this._uiTypeChart.Location = new System.Drawing.Point(45, 177);
            this._uiTypeChart.Name = "_uiTypeChart";
            this._uiTypeChart.Size = new System.Drawing.Size(144, 23);
            this._uiTypeChart.TabIndex = 5;
            this._uiTypeChart.Text = "Wykres";
            // 
            // _uiTypeMap
            // 
            this._uiTypeMap.BackColor = System.Drawing.Color.Transparent;
            this._uiTypeMap.Location = new System.Drawing.Point(45, 113);
            this._uiTypeMap.Name = "_uiTypeMap";
            this._uiTypeMap.Size = new System.Drawing.Size(144, 23);
            this._uiTypeMap.TabIndex = 4;
            this._uiTypeMap.Text = "Mapa";
            // 
            // _uiTypeOlap
            // 
            this._uiTypeOlap.BackColor = System.Drawing.Color.Transparent;
            this._uiTypeOlap.Location = new System.Drawing.Point(45, 81);
            this._uiTypeOlap.Name = "_uiTypeOlap";
            this._uiTypeOlap.Size = new System.Drawing.Size(144, 23);
            this._uiTypeOlap.TabIndex = 3;
            this._uiTypeOlap.Text = "Kostka OLAP";
            // 
            // _uiTypeSharpShutter
            // 
            this._uiTypeSharpShutter.BackColor = System.Drawing.Color.Transparent;
            this._uiTypeSharpShutter.Location = new System.Drawing.Point(45, 49);
            this._uiTypeSharpShutter.Name = "_uiTypeSharpShutter";
            this._uiTypeSharpShutter.Size = new System.Drawing.Size(144, 23);
            this._uiTypeSharpShutter.TabIndex = 2;
            this._uiTypeSharpShutter.Text = "Dokument";
            // 
            // _uiTypeTX
            // 
            this._uiTypeTX.BackColor = System.Drawing.Color.Transparent;
            this._uiTypeTX.Location = new System.Drawing.Point(45, 145);
            this._uiTypeTX.Name = "_uiTypeTX";
            this._uiTypeTX.Size = new System.Drawing.Size(144, 23);
            this._uiTypeTX.TabIndex = 1;
            this._uiTypeTX.Text = "Raport tekstowy";
            // 
            // _uiTypeGrid
            // 
            this._uiTypeGrid.BackColor = System.Drawing.Color.Transparent;
            this._uiTypeGrid.Checked = true;
            this._uiTypeGrid.Location = new System.Drawing.Point(45, 17);
            this._uiTypeGrid.Name = "_uiTypeGrid";
            this._uiTypeGrid.Size = new System.Drawing.Size(144, 23);
            this._uiTypeGrid.TabIndex = 0;
            this._uiTypeGrid.TabStop = true;
            this._uiTypeGrid.Text = "Prosta tabela";
            // 
            // _uiTabDataSource
            // 
            this._uiTabDataSource.Controls.Add(this._uiSyntaxEditor);
            this._uiTabDataSource.Controls.Add(this._uiDataSources);
            this._uiTabDataSource.Location = new System.Drawing.Point(0, 20);
            this._uiTabDataSource.Name = "_uiTabDataSource";
            this._uiTabDataSource.Size = new System.Drawing.Size(832, 387);
            this._uiTabDataSource.TabStop = true;
            this._uiTabDataSource.Text = "New Tab";
            // 
            // _uiSyntaxEditor
            // 
            this._uiSyntaxEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this._uiSyntaxEditor.Location = new System.Drawing.Point(0, 0);
            this._uiSyntaxEditor.Name = "_uiSyntaxEditor";
            this._uiSyntaxEditor.Size = new System.Drawing.Size(832, 369);
            this._uiSyntaxEditor.Sql = "";
            this._uiSyntaxEditor.TabIndex = 1;
            // 
            // _uiDataSources
            // 
            this._uiDataSources.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._uiDataSources.FocusOnClick = false;
            this._uiDataSources.Location = new System.Drawing.Point(0, 369);
            this._uiDataSources.Name = "_uiDataSources";
            this._uiDataSources.PageBorder = Janus.Windows.UI.Tab.PageBorder.Single;
            this._uiDataSources.Size = new System.Drawing.Size(832, 18);
            this._uiDataSources.TabIndex = 0;
            this._uiDataSources.TabsStateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this._uiDataSources.TabStripAlignment = Janus.Windows.UI.Tab.TabStripAlignment.Bottom;
            this._uiDataSources.TabStripFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this._uiDataSources.UseThemes = false;
            this._uiDataSources.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.VisualStudio2005;
            this._uiDataSources.ChangingSelectedTab += new Janus.Windows.UI.Tab.TabCancelEventHandler(this._uiDataSources_ChangingSelectedTab);
            this._uiDataSources.MouseDown += new System.Windows.Forms.MouseEventHandler(this._uiDataSources_MouseDown);
            // 
            // _uiFormDesigner
            // 
            this._uiFormDesigner.Controls.Add(this._uiFormDesignerCtr);
            this._uiFormDesigner.Location = new System.Drawing.Point(0, 20);
            this._uiFormDesigner.Name = "_uiFormDesigner";
            this._uiFormDesigner.Size = new System.Drawing.Size(832, 403);
            this._uiFormDesigner.TabStop = true;
            this._uiFormDesigner.Text = "New Tab";
            // 
            // _uiFormDesignerCtr
            // 
            this._uiFormDesignerCtr.Dock = System.Windows.Forms.DockStyle.Fill;
            this._uiFormDesignerCtr.Location = new System.Drawing.Point(0, 0);
            this._uiFormDesignerCtr.Name = "_uiFormDesignerCtr";
            this._uiFormDesignerCtr.Size = new System.Drawing.Size(832, 403);
            this._uiFormDesignerCtr.TabIndex = 0;
            // 
            // _uiTabs
            // 
            this._uiTabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiTabs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this._uiTabs.Location = new System.Drawing.Point(0, 17);
            this._uiTabs.Name = "_uiTabs";
            this._uiTabs.PageBorder = Janus.Windows.UI.Tab.PageBorder.Single;
            this._uiTabs.PanelFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this._uiTabs.PanelFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this._uiTabs.PanelFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Diagonal;
            this._uiTabs.Size = new System.Drawing.Size(832, 423);
            this._uiTabs.TabIndex = 0;
            this._uiTabs.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this._uiFormDesigner,
            this._uiTabDataSource,
            this._uiPresentation,
            this._uiPresentationGrid,
            this._uiSharpShooter,
            this._uiCube,
            this.uiTabPage1,
            this.uiTabPage2,
            this.uiTabPage3,
            this.uiExcelTab,
            this.uiFileTab,
            this._uiFastReport,
            this._uiReportProperties});
            this._uiTabs.TabStripFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this._uiTabs.UseThemes = false;
            this._uiTabs.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.VisualStudio2005;
            // 
            // _uiTypeFastReportX64
            // 
            this._uiTypeFastReportX64.BackColor = System.Drawing.Color.Transparent;
            this._uiTypeFastReportX64.Location = new System.Drawing.Point(45, 369);
            this._uiTypeFastReportX64.Name = "_uiTypeFastReportX64";
            this._uiTypeFastReportX64.Size = new System.Drawing.Size(285, 23);
            this._uiTypeFastReportX64.TabIndex = 11;
            this._uiTypeFastReportX64.Text = "Dokument 5 (FastReport x64)";
            // 
            // UiReportDesigner
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this._uiTitle);
            this.Controls.Add(this._uiTabs);
            this.Controls.Add(this.panel1);
            this.Name = "UiReportDesigner";
            this.Size = new System.Drawing.Size(832, 480);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiTitle)).EndInit();
            this._uiReportProperties.ResumeLayout(false);
            this._uiReportProperties.PerformLayout();
            this.panel2.ResumeLayout(false);
            this._uiPresentation.ResumeLayout(false);
            this._uiTabDataSource.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiDataSources)).EndInit();
            this._uiFormDesigner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiTabs)).EndInit();
            this._uiTabs.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Raised before the wizard leaves a presentation designer page; a handler sets Cancel to
        /// keep the user on the page. Only the spreadsheet designer getter attaches one, and it
        /// assigns with =, so it replaces any earlier handler.
        /// </summary>
        internal event CancelEventHandler ExitingFromPresentatinDesigner;

        /// <summary>
        /// Returns true when a handler cancelled. With no handler attached it returns false and
        /// navigation goes ahead.
        /// </summary>
        private bool onExitingFromPresentatinDesigner()
        {
            bool res = false;
            if (ExitingFromPresentatinDesigner != null)
            {
                CancelEventArgs e = new CancelEventArgs(false);
                ExitingFromPresentatinDesigner(this, e);
                res = e.Cancel;
            }
            return res;
        }


        #region Event handlers

        /// <summary>
        /// Moves the wizard forward. Page 2 copies the editor's SQL into its data source and jumps
        /// to the designer page of the checked type. Any designer page (3 to 11) jumps straight to
        /// the properties page once the exit check passes. Pages 0 and 1 advance one step. Example:
        /// on page 2 with Chart checked, SelectedIndex becomes 8.
        /// </summary>
        private void _uiNext_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if(_uiTabs.SelectedIndex < _uiTabs.TabPages.Count - 1)
            {
                // The step from page 1 to page 2 is a plain increment and copies nothing, so the
                // editor's last SQL is stored here before getDatasetStructure and the designers
                // read the data sources.
                if (_uiTabs.SelectedIndex == 2)
                {
                    try
                    {
                        Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
                        saveCurrentDataSource();
                        selectPresentationType();
                    }
                    finally
                    {
                        Cursor.Current = System.Windows.Forms.Cursors.Default;
                    }
                }
                else if(_uiTabs.SelectedIndex > 2 && _uiTabs.SelectedIndex < _uiTabs.TabPages.Count - 1)
                {
                    if (onExitingFromPresentatinDesigner())
                        return;
                    // Count - 1 is the properties page, the last page added to _uiTabs.
                    _uiTabs.SelectedIndex = _uiTabs.TabPages.Count - 1;
                }
                else
                {
                    _uiTabs.SelectedIndex++;
                }

                // Arriving on the data source page rebuilds the report filters from the form
                // designer's model; SQL is generated from those filters only when the editor is
                // empty, so SQL the user has written is kept.
                if(_uiTabs.SelectedIndex == 1)
                {
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        FilterCollection filtrySys = new FilterCollection(_uiFormDesignerCtr.Model);
                        filtrySys.CreateAllReportFilters();
                        if (_uiSyntaxEditor.Sql == null || _uiSyntaxEditor.Sql == String.Empty)
                        {
                            _uiSyntaxEditor.Sql = filtrySys.CreateFilterBasedDataSource();
                        }            
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }
                }
                _uiPrevious.Visible = true;
                // On the last page Next is disabled and Save enabled, which is how a new report
                // first becomes savable.
                if (_uiTabs.SelectedIndex == _uiTabs.TabPages.Count - 1)
                {
                    _uiNext.Enabled = false;
                    _uiSave.Enabled = true;
                }
                else
                {
                    _uiNext.Enabled = true;
                }
            }
            else
            {
                // On the last page Next saves the report instead of moving.
                saveReport();
            }            
        }

        /// <summary>
        /// First asks the exit check of a designer page, then copies the editor's SQL into the
        /// selected data source unless the form page is showing, then runs the full validation and
        /// save.
        /// </summary>
        private void _uiSave_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (_uiTabs.SelectedIndex > 2 && _uiTabs.SelectedIndex < _uiTabs.TabPages.Count - 1)
                if (onExitingFromPresentatinDesigner())
                    return;
            
            if (_uiTabs.SelectedIndex > 0)
                saveCurrentDataSource();
            
            saveReport();
        }

        /// <summary>
        /// Moves the wizard back. From the properties page it returns to the designer page of the
        /// checked type, from any designer page it returns to the type choice on page 2 after the
        /// exit check, and otherwise it steps back one page.
        /// </summary>
        private void _uiPrevious_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _uiNext.Enabled = true;
            _uiCancel.Enabled = true;
            if(_uiTabs.SelectedIndex > 0)
            {   
                // Going back from the properties page runs the type's setup again, so data source
                // structures are reread and the spreadsheet parameters table is rebuilt.
                if (_uiTabs.SelectedIndex == _uiTabs.TabPages.Count - 1)
                    selectPresentationType();
                else if (_uiTabs.SelectedIndex > 2 && _uiTabs.SelectedIndex < _uiTabs.TabPages.Count - 1)
                {
                    if (onExitingFromPresentatinDesigner())
                        return;
                    _uiTabs.SelectedIndex = 2;
                }
                else
                    _uiTabs.SelectedIndex--;

                // Any page before the last re-enables Next, and for a new report disables Save
                // again.
                if(_uiTabs.SelectedIndex < _uiTabs.TabPages.Count - 1)
                {
                    _uiNext.Enabled = true;
                    if(_isNewReport)
                    {
                        _uiSave.Enabled = false;
                    }
                }
                // Page 0 has nothing before it, so Previous is hidden there.
                if(_uiTabs.SelectedIndex == 0)
                {
                    _uiPrevious.Visible = false;
                }
            }
        }

        /// <summary>
        /// Prepares the designer for the checked presentation type from the current data sources
        /// and shows its page: Grid 3, Report and Report2 4, OLAP 5, Map 6, text 7, Chart 8, both
        /// spreadsheet types 9, File 10 and the three FastReport types 11. Unknown matches no case,
        /// so the page does not change.
        /// </summary>
        private void selectPresentationType()
        {
            switch(getReportType())
            {
                case TypeProvider.PresentationType.Grid:
                    _uiGridDesignerCtr.BindModel(_grid);
                    _uiTabs.SelectedIndex = 3;
                    break;
                case TypeProvider.PresentationType.Map:
                    // The map designer gets empty tables with each query's columns; its model is
                    // bound only while Binded is false, so edits survive going back and forth.
                    _uiMapDesigner.DataSet = getDataSet(true);
                    if (!_uiMapDesigner.Binded)
                        _uiMapDesigner.BindModel(_map); 

                    _uiTabs.SelectedIndex = 6;
                    break;
                // A failure while assigning the structure is reported and the page still opens;
                // getDatasetStructure also shows its own message for bad SQL.
                case TypeProvider.PresentationType.Report:
                    try
                    {
                        _uiSharpShooterDesigner.DataSource = getDatasetStructure();
                    }
                    catch(Exception ex)
                    {
                        VersionStabilizer.Stabilize();
                        MessageBox.Show("Nie można utworzyć źródła danych\n" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    _uiTabs.SelectedIndex = 4;
                    break;
                // Report2 uses the second designer, which sits on the same tab page, page 4, as
                // the first.
                case TypeProvider.PresentationType.Report2:
                    try
                    {
                        _uiSharpShooterDesigner2.DataSource = getDatasetStructure();
                    }
                    catch (Exception ex)
                    {
                        VersionStabilizer.Stabilize();
                        MessageBox.Show("Nie można utworzyć źródła danych\n" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    _uiTabs.SelectedIndex = 4;
                    break;
                // The three FastReport types share one designer and page 11; they differ only in
                // the PresentationType that is saved.
                case TypeProvider.PresentationType.FastReportX64:
                case TypeProvider.PresentationType.FastReportWithCache:
                case TypeProvider.PresentationType.FastReport:
                    try
                    {
                        _uiFastReportDesigner.DataSource = getDatasetStructure();
                    }
                    catch (Exception ex)
                    {
                        VersionStabilizer.Stabilize();
                        MessageBox.Show("Nie można utworzyć źródła danych\n" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    _uiTabs.SelectedIndex = 11;
                    break;
                case TypeProvider.PresentationType.OLAP:
                    // OLAP dimensions are built from the first data source's SQL alone.
                    _uiOlap.CreateDims(((ReportDataSource)_form.DataSources[0]).Sql);
                    _uiTabs.SelectedIndex = 5;
                    break;
                case TypeProvider.PresentationType.TextDocument:
                    _uiTXDesigner.SetDataSource(_form.GetDataSource(false));
                    _uiTabs.SelectedIndex = 7;
                    break;
                case TypeProvider.PresentationType.Chart:
                    // The chart gets a new SimpleChart only when no model is bound yet, and it
                    // always receives the current data source.
                    if (!_uiChartDesigner.Binded)
                        _uiChartDesigner.BindModel(new SimpleChart());
                    _uiChartDesigner.BindDataSource(_form.GetDataSource(false));
                    _uiTabs.SelectedIndex = 8;
                    break;
                case TypeProvider.PresentationType.Excel:
                    // Set before _uiExcelDesigner is read, because the getter passes this format
                    // to the constructor on first creation; a designer that already exists keeps
                    // the format it was created with.
                    _excelFormat = ExcelFormat.xls;
                    // The parameters table is rebuilt before the designer is given an empty data
                    // source shaped by the form.
                    ExcelWrapper.RecreateParametersTable();
                    _uiExcelDesigner.BindDataSource(_form.GetEmptyDataSource());
                    _uiTabs.SelectedIndex = 9;
                    // Next follows the designer's PresentationReady flag, and Save follows it too
                    // but stays off for a new report.
                    _uiNext.Enabled = _uiExcelDesigner.PresentationReady;
                    _uiSave.Enabled = _uiExcelDesigner.PresentationReady && !_isNewReport;
                    break;
                case TypeProvider.PresentationType.ExcelXlsm:
                    _excelFormat = ExcelFormat.xlsm;
                    ExcelWrapper.RecreateParametersTable();
                    _uiExcelDesigner.BindDataSource(_form.GetEmptyDataSource());
                    _uiTabs.SelectedIndex = 9;
                    _uiNext.Enabled = _uiExcelDesigner.PresentationReady;
                    _uiSave.Enabled = _uiExcelDesigner.PresentationReady && !_isNewReport;
                    break;
                case TypeProvider.PresentationType.File:
                    // The file designer is initialized on every visit and gets no data source from
                    // here.
                    _uiFileDesigner.Init();
                    _uiTabs.SelectedIndex = 10;
                    break;
            }            
        }

        /// <summary>
        /// Builds a DataSet with one empty table per data source, holding the query's columns and
        /// named after the data source, then adds the form's relations by table and column name.
        /// Any failure shows a message and returns the DataSet built so far, so callers may get
        /// fewer tables or relations than defined.
        /// </summary>
        private DataSet getDatasetStructure()
        {
            DataSet ds = new DataSet();
            try
            {
                foreach (ReportDataSource item in _form.DataSources)
                {
                    // SQL Server's FMTONLY returns only column metadata, so each data source
                    // yields an empty table with the right schema without running the query; the
                    // trailing "off" restores normal execution on that connection. The other
                    // servers give the columns of the query through the wrapper's empty table.
                    string filterStructure = "set fmtonly on;\n\n"; ;
                    filterStructure += item.Sql;
                    filterStructure += "\n\nset fmtonly off;\n";
                    // On SQL Server the wrapped batch is run through GetTable; other servers ask
                    // the wrapper for an empty table of the plain query.
                    DataTable dt = WrapperFactory.Instance.Serwer == DBServer.MSSQL
                        ? ((IDBWrapper)((IDynamicWrapper)WrapperFactory.Instance.GetWrapper("DynamicWrapper", filterStructure))).GetTable()
                        : ((IDynamicWrapper)WrapperFactory.Instance.GetWrapper("DynamicWrapper", item.Sql)).GetEmptyTable();
                    dt.TableName = item.Name;
                    ds.Tables.Add(dt);
                }

                foreach (ReportDataRelation rel in _form.DataRelations)
                {                    
                    // Relations look up the names just assigned; a relation naming a missing table
                    // or column throws into the catch, and the remaining relations are not added.
                    ds.Relations.Add(rel.Name, ds.Tables[rel.Table1].Columns[rel.Column1], ds.Tables[rel.Table2].Columns[rel.Column2]);
                }
            }
            catch (Exception ex)
            {
                VersionStabilizer.Stabilize();
                MessageBox.Show(string.Format("Niepoprawnie zdefiniowane źródło danych.\n{0}", ex.Message));
            }
            return ds;
        }
        /// <summary>
        /// Works like getDatasetStructure, with a choice: true asks each wrapper for an empty table
        /// of the query on every server, and false runs each query and loads its rows. Failures are
        /// shown and the partial DataSet is returned.
        /// </summary>
        private DataSet getDataSet(bool empty)
        {
            DataSet ds = new DataSet();
            try
            {
                foreach(ReportDataSource item in _form.DataSources)
                {
                    if (empty)
                    {
                        DataTable dt = ((IDynamicWrapper)WrapperFactory.Instance.GetWrapper("DynamicWrapper", item.Sql)).GetEmptyTable();
                        dt.TableName = item.Name;
                        ds.Tables.Add(dt);                        
                    }
                    else
                    {
                        DataTable dt = ((IDBWrapper)((IDynamicWrapper)WrapperFactory.Instance.GetWrapper("DynamicWrapper", item.Sql))).GetTable();
                        dt.TableName = item.Name;
                        ds.Tables.Add(dt);
                    }
                }
                foreach (ReportDataRelation rel in _form.DataRelations)
                {
                    ds.Relations.Add(rel.Name, ds.Tables[rel.Table1].Columns[rel.Column1], ds.Tables[rel.Table2].Columns[rel.Column2]);
                }
            }
            catch (Exception ex)
            {
                VersionStabilizer.Stabilize();
                MessageBox.Show(string.Format("Niepoprawnie zdefiniowane źródło danych.\n{0}", ex.Message));
            }
            return ds;
        }
        
        /// <summary>
        /// Cancel closes through onClose without calling saveReport.
        /// </summary>
        private void _uiCancel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            onClose();
        }

        /// <summary>
        /// Wired to the last-version button only; because it and the new-version button share one
        /// container, checking either one flips the other and fires this handler.
        /// </summary>
        private void _uiNewVersion_CheckedChanged(object sender, EventArgs e)
        {
            setVersionState();
        }

        /// <summary>
        /// A new report has no earlier version to keep, so the last-version option is disabled and
        /// new is forced; setVersionState then applies the matching combo state.
        /// </summary>
        private void initVersion(Report report)
        {
            if (report.IsNewReport)
            {
                _uiLastVersion.Enabled = false;
                _uiNewVersion.Checked = true;
            }
            setVersionState();
        }

        /// <summary>
        /// Keeping the last version makes the combo read-only and shows the report's current
        /// version. Choosing a new version unlocks it and selects the second-to-last entry built by
        /// VersionProvider; for example, with four entries index 2 is selected.
        /// </summary>
        private void setVersionState()
        {
            _uiReportVersion.ReadOnly = !_uiNewVersion.Checked;
            if (!_uiNewVersion.Checked)
            {
                _uiReportVersion.Text = _report.Version;
                _uiReportVersion.BackColor = Color.FromArgb(242, 244, 247);

            }
            else
            {
                _uiReportVersion.SelectedIndex = _uiReportVersion.Items.Count - 2;
                _uiReportVersion.BackColor = Color.FromKnownColor(KnownColor.Window);
            }
        }

        /// <summary>
        /// Fills the version combo with every string VersionProvider derives from the report's
        /// current version; BindModel runs it before initVersion so that an entry can be picked.
        /// </summary>
        private void buildVersions(Report report)
        {
            VersionProvider vp = new VersionProvider(report.Version);
            string[] results = vp.BuildVersions();
            foreach (string item in results)
            {
                _uiReportVersion.Items.Add(item);
            }
        }

        #endregion

        #region Model bindings

        /// <summary>
        /// Fills every page from the Report: title, hidden flag, name and owner bindings, service
        /// type, state, versions, the form designer, and one data source tab per ReportDataSource.
        /// It then loads the stored presentation into its designer and checks its type button. It
        /// adds bindings and tabs without clearing earlier ones, so it is meant for a freshly built
        /// control.
        /// </summary>
        public void BindModel(Report report)
        {
            this._report = report;
            // An empty or null name shows the new-report title instead.
            if (_report.ReportName == null || _report.ReportName == string.Empty)
            {
                this._uiTitle.Text = "Nowy raport";
            }
            else
            {
                this._uiTitle.Text = report.ReportName;
            }

            _uiHidden.Visible = RightsManager.GlobalRights.CanSetHiddenReports;
            _uiHidden.Checked = this._report.Hidden;

            // Text is bound to the Report's ReportName and Owner, so edits in the name box reach
            // the Report through Windows Forms data binding.
            _uiReportName.DataBindings.Add("Text", _report, "ReportName");
            _uiReportOwner.DataBindings.Add("Text", _report, "Owner");
            var serviceType = this._report.ServiceType;
            // A ServiceType other than P, K or W leaves the box empty.
            switch (serviceType)
            {
                case ElementServiceTypes.P:
                    _uiReportServiceType.Text = "Produkt";
                    break;
                case ElementServiceTypes.K:
                    _uiReportServiceType.Text = "Klient";
                    break;
                case ElementServiceTypes.W:
                    _uiReportServiceType.Text = "Własny";
                    break;
            }

            // Draft and Approved map to the first two buttons; every other state is shown as
            // system.
            if (report.State == ElementStates.Draft)
            {
                this._uiState0.Checked = true;
            }
            else if (report.State == ElementStates.Approved)
            {
                this._uiState1.Checked = true;
            }
            else
            {
                this._uiState2.Checked = true;
            }
            // Without the system-reports right the system button is hidden but stays checked for a
            // report that is already system, so saving keeps the System state.
            if (!RightsManager.GlobalRights.CanSetSystemReports)
                this._uiState2.Visible = false;

            buildVersions(this._report);
            // The form XML comes from the Report's Filter field; saveReport writes it back from
            // the form designer's model.
            this._form = Velletec.Utils.ReportTool.Model.ReportForm.ReadXml(this._report.Filter);
            _uiFormDesignerCtr.BindModel(this._form);
            // The editor starts with the first data source's SQL.
            _uiSyntaxEditor.Sql = ((ReportDataSource)_form.DataSources[0]).Sql;

            foreach (ReportDataSource item in _form.DataSources)
            {
                // Each tab's Tag holds its ReportDataSource, which the data source handlers cast
                // back to read and write SQL.
                UITabPage page = new UITabPage(item.Name);
                page.Tag = item;
                _uiDataSources.TabPages.Add(page);
            }

            #region 5.2.1.
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Loads the saved bytes or text into the designer for its type and checks the
                // matching button, so the wizard later opens that designer. If loading throws, the
                // type buttons stay as they were before, with Grid checked by default.
                switch (this._report.PresentationType)
                {
                    case TypeProvider.PresentationType.Grid:
                        // Reading _grid creates the grid and hooks its DataSourceRequested handler
                        // before the XML is read into it.
                        this._grid.ReadXml(_report.PresentationDataAsString);
                        _uiGridDesignerCtr.BindModel(_grid);
                        _uiTypeGrid.Checked = true;
                        break;
                    case TypeProvider.PresentationType.Report:
                        _uiSharpShooterDesigner.Load(_report.PresentationData);
                        _uiTypeSharpShutter.Checked = true;
                        break;
                    case TypeProvider.PresentationType.Report2:
                        _uiSharpShooterDesigner2.Load(_report.PresentationData);
                        _uiTypeSharpShutter2.Checked = true;
                        break;
                    case TypeProvider.PresentationType.FastReport:
                        _uiFastReportDesigner.Load(_report.PresentationData);
                        _uiTypeFastReport.Checked = true;
                        break;
                    case TypeProvider.PresentationType.FastReportWithCache:
                        _uiFastReportDesigner.Load(_report.PresentationData);
                        _uiTypeFastReportWithCache.Checked = true;
                        break;
                    case TypeProvider.PresentationType.FastReportX64:
                        _uiFastReportDesigner.Load(_report.PresentationData); 
                        _uiTypeFastReportX64.Checked = true;
                        break;
                    case TypeProvider.PresentationType.OLAP:
                        _uiOlap.LoadCube(_report.PresentationData);
                        _uiTypeOlap.Checked = true;
                        break;
                    case TypeProvider.PresentationType.Map:
                        // The stored map replaces the empty default held in _map.
                        _map = Map.ReadXml(_report.PresentationDataAsString);
                        _uiMapDesigner.BindModel(_map);
                        _uiTypeMap.Checked = true;
                        break;
                    case TypeProvider.PresentationType.TextDocument:
                        _uiTXDesigner.Content = _report.PresentationDataAsString;
                        _uiTypeTX.Checked = true;
                        break;
                    case TypeProvider.PresentationType.Chart:
                        SimpleChart chart = new SimpleChart(_report.PresentationDataAsString);
                        _uiChartDesigner.BindModel(chart);
                        _uiTypeChart.Checked = true;
                        break;
                    case TypeProvider.PresentationType.Excel:
                        // The format is set before the first read of _uiExcelDesigner, which
                        // builds the designer with it.
                        _excelFormat = ExcelFormat.xls;
                        _uiExcelDesigner.BindModel(_report.PresentationData);
                        _uiTypeExcel.Checked = true;
                        break;
                    case TypeProvider.PresentationType.ExcelXlsm:
                        _excelFormat = ExcelFormat.xlsm;
                        _uiExcelDesigner.BindModel(_report.PresentationData);
                        _uiTypeExcelMacro.Checked = true;
                        break;
                    case TypeProvider.PresentationType.File:
                        Model.FileReport fr = Model.FileReport.ReadXml(_report.PresentationDataAsString);
                        _uiFileDesigner.BindModel(fr);
                        _uiTypeFile.Checked = true;
                        break;
                }
            }
            catch (Exception)
            {
                //nieokreslona prezentacja, ignorujemy wyjatek
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            #endregion

            // initVersion runs after buildVersions so that the new-version branch has entries to
            // choose from.
            initVersion(report);

            // A new report starts with Save disabled; reaching the last page enables it.
            if (report.IsNewReport)
            {
                _isNewReport = true;
                _uiSave.Enabled = false;
            }
        }

        /// <summary>
        /// Validates the input, writes the edited values into the Report, stores it and closes.
        /// Field errors are marked and turned into an ApplicationException, which the catch shows
        /// in a message box while the control stays open. Declining the presentation-change
        /// question also returns without saving.
        /// </summary>
        private void saveReport()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                VersionStabilizer.Stabilize();
                
                // Old marks are cleared first so that only this attempt's problems are shown.
                _uiErrorProvider.SetError(_uiReportVersion, "");
                _uiErrorProvider.SetError(_uiReportName, "");

                bool errorValidation = false;

                if (_uiReportVersion.Text.Length == 0)
                {
                    _uiErrorProvider.SetError(_uiReportVersion, "To pole jest wymagane");
                    errorValidation = true;
                }
                if (_uiReportName.Text.Length == 0)
                {
                    _uiErrorProvider.SetError(_uiReportName, "To pole jest wymagane");
                    errorValidation = true;
                }

                // The name must be unique within the report's group; the report's own id is passed
                // along with the typed name and group.
                int countReportWithName = ((IReportWrapper)WrapperFactory.Instance.GetWrapper("ReportWrapper")).GetReportCountWithNameAndGroup(_report.ReportId, _uiReportName.Text, _report.GroupId);

                if (countReportWithName > 0)
                {
                    _uiErrorProvider.SetError(_uiReportName, "W wybranej grupie znajduje się już raport o tej nazwie");
                    errorValidation = true;
                }


                // Version numbers are checked for duplicates only when the config orders versions
                // by the version column.
                if (ReportEngine.Config.VersionOrderType == ReportEngine.VersionOrderType.OrderByVersionColumn)
                {
                    string version = _uiReportVersion.Text;

                    int countReportWithVersion = ((IReportWrapper)WrapperFactory.Instance.GetWrapper("ReportWrapper")).GetReportVersionCountWithNumber(_report.ReportId, _report.VersionId, _uiReportVersion.Text);
                    if (countReportWithVersion > 0)
                    {
                        // The version error is put on the version field.
                        _uiErrorProvider.SetError(_uiReportVersion, "Istnieje już wersja raportu o wskazanym numerze");
                        errorValidation = true;
                    }
                }

                // All checks run before this throw, so every failing field is marked at once.
                if (errorValidation)
                {
                    throw new ApplicationException("Nie wszsytkie wymagane pola zostały wypełnione.");
                }

                // Changing the presentation type discards the old presentation, so the user is
                // asked first. The FastReport variants count as one type here: moving from
                // FastReport to FastReportX64 asks nothing, while moving from Grid to Chart does.
                // A report whose original type is Unknown is never asked.
                if (getBaseCompatiblePresentationType(this._report.OriginalPresentationType) != getBaseCompatiblePresentationType(this.getReportType()) && this._report.OriginalPresentationType != TypeProvider.PresentationType.Unknown)
                {
                    string message = "Zapisanie raportu spowoduje utratę ustawień poprzedniej prezentacji.\nCzy na pewno chcesz zapisać raport?";
                    if(MessageBox.Show(message, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                }

                ReportForm model = _uiFormDesignerCtr.Model;

                this._report.Version = _uiReportVersion.Text;
                this._report.Hidden = _uiHidden.Checked;
                // With the conversion box checked, a Report presentation is stored under the type
                // from getReportTypeToSave, which maps Report to Report2; every other type is
                // stored as checked.
                if(getReportType() == TypeProvider.PresentationType.Report)
                {
                    this._report.PresentationType = uiCheckBox1.Checked ? getReportTypeToSave() : getReportType();
                }
                else
                {
                    this._report.PresentationType = getReportType();
                }
                this._report.Filter = model.WriteXml();
                // If neither draft nor approved is checked, the report is saved as System.
                if(_uiState0.Checked)
                {
                    this._report.State = ElementStates.Draft;
                }
                else if(_uiState1.Checked)
                {
                    this._report.State = ElementStates.Approved;
                }
                else
                {
                    this._report.State = ElementStates.System;
                }

                // The conversion path uses the three-argument overload, which for Report calls the
                // designer's UpdateSave(true) instead of Save.
                if (uiCheckBox1.Checked)
                {
                    this.savePresentationData(getReportType(), _report, true);
                }
                else
                {
                    this.savePresentationData(getReportType(), _report);
                }
                // SaveReport is told whether a new version was chosen; onClose then disposes this
                // control, so nothing may use it after this call.
                this._report.SaveReport(_uiNewVersion.Checked);
                Cursor.Current = Cursors.Default;
                onClose();
            }
            catch (Exception ex)
            {
                // Errors from validation, the wrappers, the designers or saving all land here, and
                // the control stays open for correction.
                Cursor.Current = Cursors.Default;
                VersionStabilizer.Stabilize();
                MessageBox.Show("Nie można zapisać raportu.\n" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Maps the checked presentation radio button to its type, testing in this order and
        /// returning Unknown when none is checked.
        /// </summary>
        private TypeProvider.PresentationType getReportType()
        {
            if (_uiTypeGrid.Checked)
            {
                return TypeProvider.PresentationType.Grid;
            }
            if(_uiTypeSharpShutter.Checked)
            {
                return TypeProvider.PresentationType.Report;
            }
            if(_uiTypeFastReport.Checked)
            {
                return TypeProvider.PresentationType.FastReport;
            }
            if(_uiTypeFastReportWithCache.Checked)
            {
                return TypeProvider.PresentationType.FastReportWithCache;
            }
            if (_uiTypeFastReportX64.Checked)
            {
                return TypeProvider.PresentationType.FastReportX64;
            }
            if (_uiTypeOlap.Checked)
            {
                return TypeProvider.PresentationType.OLAP;
            }
            if(_uiTypeMap.Checked)
            {
                return TypeProvider.PresentationType.Map;
            }
            if(_uiTypeTX.Checked)
            {
                return TypeProvider.PresentationType.TextDocument;   
            }
            if(_uiTypeChart.Checked)
            {
                return TypeProvider.PresentationType.Chart;
            }
            if(_uiTypeExcel.Checked)
            {
                return TypeProvider.PresentationType.Excel;
            }
            if(_uiTypeExcelMacro.Checked)
            {
                return TypeProvider.PresentationType.ExcelXlsm;
            }
            if (_uiTypeFile.Checked)
            {
                return TypeProvider.PresentationType.File;
            }
            if (_uiTypeSharpShutter2.Checked)
            {
                return TypeProvider.PresentationType.Report2;
            }
            return TypeProvider.PresentationType.Unknown;
        }

        /// <summary>
        /// Same tests as getReportType, except that the first Dokument button yields Report2;
        /// saveReport calls it only when the checked type is Report.
        /// </summary>
        private TypeProvider.PresentationType getReportTypeToSave()
        {
            if (_uiTypeGrid.Checked)
            {
                return TypeProvider.PresentationType.Grid;
            }
            if (_uiTypeSharpShutter.Checked)
            {
                return TypeProvider.PresentationType.Report2;
            }
            if (_uiTypeFastReport.Checked)
            {
                return TypeProvider.PresentationType.FastReport;
            }
            if (_uiTypeFastReportWithCache.Checked)
            {
                return TypeProvider.PresentationType.FastReportWithCache;
            }
            if (_uiTypeFastReportX64.Checked)
            {
                return TypeProvider.PresentationType.FastReportX64;
            }
            if (_uiTypeOlap.Checked)
            {
                return TypeProvider.PresentationType.OLAP;
            }
            if (_uiTypeMap.Checked)
            {
                return TypeProvider.PresentationType.Map;
            }
            if (_uiTypeTX.Checked)
            {
                return TypeProvider.PresentationType.TextDocument;
            }
            if (_uiTypeChart.Checked)
            {
                return TypeProvider.PresentationType.Chart;
            }
            if (_uiTypeExcel.Checked)
            {
                return TypeProvider.PresentationType.Excel;
            }
            if (_uiTypeFile.Checked)
            {
                return TypeProvider.PresentationType.File;
            }
            if (_uiTypeSharpShutter2.Checked)
            {
                return TypeProvider.PresentationType.Report2;
            }
            return TypeProvider.PresentationType.Unknown;
        }

        /// <summary>
        /// Folds the cached and x64 FastReport types into plain FastReport so that saveReport
        /// treats them as one presentation; every other type maps to itself.
        /// </summary>
        private TypeProvider.PresentationType getBaseCompatiblePresentationType(TypeProvider.PresentationType type)
        {
            if (type == TypeProvider.PresentationType.FastReportWithCache)
            {
                return TypeProvider.PresentationType.FastReport;
            }
            if (type == TypeProvider.PresentationType.FastReportX64)
            {
                return TypeProvider.PresentationType.FastReport;
            }
            return type;
        }

        /// <summary>
        /// Overload used when the conversion box is checked. Only the Report case differs, passing
        /// the flag to the first designer's UpdateSave. Grid, Map, Chart and File store XML text,
        /// the text designer stores its content, and the others store bytes.
        /// </summary>
        private void savePresentationData(TypeProvider.PresentationType type, Report report, bool updateReport)
        {            
            switch (type)
            {
                case TypeProvider.PresentationType.Grid:                   
                    report.PresentationDataAsString = _grid.WriteXml();
                    break;
                case TypeProvider.PresentationType.Report:
                    report.PresentationData = _uiSharpShooterDesigner.UpdateSave(updateReport);
                    break;
                case TypeProvider.PresentationType.Report2:
                    report.PresentationData = _uiSharpShooterDesigner2.Save();
                    break;
                case TypeProvider.PresentationType.FastReport:
                case TypeProvider.PresentationType.FastReportWithCache:
                case TypeProvider.PresentationType.FastReportX64:
                    report.PresentationData = _uiFastReportDesigner.Save();
                    break;
                case TypeProvider.PresentationType.OLAP:
                    byte[] cube = _uiOlap.SaveCube();
                    report.PresentationData = cube;
                    break;
                case TypeProvider.PresentationType.Map:
                    report.PresentationDataAsString = _uiMapDesigner.Map.WriteXml();
                    break;
                case TypeProvider.PresentationType.TextDocument:
                    report.PresentationDataAsString = _uiTXDesigner.Content;
                    break;
                case TypeProvider.PresentationType.Chart:
                    // SaveModel runs first so that the Chart object holds the designer's latest
                    // settings before it is written as XML.
                    _uiChartDesigner.SaveModel();
                    report.PresentationDataAsString = _uiChartDesigner.Chart.WriteXml();
                    break;
                case TypeProvider.PresentationType.Excel:
                case TypeProvider.PresentationType.ExcelXlsm:
                    // A null workbook means nothing was designed; the exception aborts the save,
                    // and saveReport's catch shows its message.
                    byte[] workbook = _uiExcelDesigner.SaveWorkBook();
                    if (workbook == null)
                        throw new ApplicationException("Nie określono prezentacji w postaci Excela.");
                    report.PresentationData = workbook;
                    break;
                case TypeProvider.PresentationType.File:
                    report.PresentationDataAsString = _uiFileDesigner.WriteXml();
                    break;
            }            
        }

        /// <summary>
        /// Writes the current designer's output into the Report for the given type. Reading a
        /// designer property here builds that designer if it does not exist yet.
        /// </summary>
        private void savePresentationData(TypeProvider.PresentationType type, Report report)
        {
            switch (type)
            {
                case TypeProvider.PresentationType.Grid:
                    report.PresentationDataAsString = _grid.WriteXml();
                    break;
                case TypeProvider.PresentationType.Report:
                    report.PresentationData = _uiSharpShooterDesigner.Save();
                    break;                
                case TypeProvider.PresentationType.Report2:
                    report.PresentationData = _uiSharpShooterDesigner2.Save();
                    break;
                case TypeProvider.PresentationType.FastReport:
                case TypeProvider.PresentationType.FastReportWithCache:
                case TypeProvider.PresentationType.FastReportX64:
                    report.PresentationData = _uiFastReportDesigner.Save();
                    break;
                case TypeProvider.PresentationType.OLAP:
                    byte[] cube = _uiOlap.SaveCube();
                    report.PresentationData = cube;
                    break;
                case TypeProvider.PresentationType.Map:
                    report.PresentationDataAsString = _uiMapDesigner.Map.WriteXml();
                    break;
                case TypeProvider.PresentationType.TextDocument:
                    report.PresentationDataAsString = _uiTXDesigner.Content;
                    break;
                case TypeProvider.PresentationType.Chart:
                    _uiChartDesigner.SaveModel();
                    report.PresentationDataAsString = _uiChartDesigner.Chart.WriteXml();
                    break;
                case TypeProvider.PresentationType.Excel:
                    byte[] workbook = _uiExcelDesigner.SaveWorkBook();
                    if (workbook == null)
                        throw new ApplicationException("Nie określono prezentacji w postaci Excela.");
                    report.PresentationData = workbook;
                    break;
                case TypeProvider.PresentationType.ExcelXlsm:
                    byte[] workbook1 = _uiExcelDesigner.SaveWorkBook();
                    if (workbook1 == null)
                        throw new ApplicationException("Nie określono prezentacji w postaci Excela.");
                    report.PresentationData = workbook1;
                    break;
                case TypeProvider.PresentationType.File:
                    report.PresentationDataAsString = _uiFileDesigner.WriteXml();
                    break;
            }
        }

        #endregion

        #region Grid designer handling

        /// <summary>
        /// The grid asks for data through this event; it refreshes from the first data source's SQL
        /// and does nothing before a form is bound.
        /// </summary>
        private void grid_DataSourceRequested(object sender, EventArgs e)
        {
            if (_grid != null && _form != null)
            {
                _grid.RefreshFromDataSource(((ReportDataSource)_form.DataSources[0]).Sql);
            }
        }

        /// <summary>
        /// Created on first read and subscribed at the same moment, so each Grid instance gets the
        /// handler exactly once.
        /// </summary>
        private Grid _grid
        {
            get
            {
                if (__grid == null)
                {
                    __grid = new Grid();
                    __grid.DataSourceRequested += new EventHandler(grid_DataSourceRequested);
                }

                return __grid;
            }
        }

        /// <summary>
        /// Builds the grid designer on first use and docks it into the grid page; later reads
        /// return the same instance.
        /// </summary>
        private UiGridDesigner _uiGridDesignerCtr
        {
            get
            {
                if (__uiGridDesignerCtr == null)
                {
                    // 
                    // UiGridDesignerCtr
                    // 
                    __uiGridDesignerCtr = new UiGridDesigner();
                    _uiPresentationGrid.Controls.Add(__uiGridDesignerCtr);
                    __uiGridDesignerCtr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
                    __uiGridDesignerCtr.Dock = System.Windows.Forms.DockStyle.Fill;
                    __uiGridDesignerCtr.Location = new System.Drawing.Point(0, 0);
                    __uiGridDesignerCtr.Name = "_uiGridDesignerCtr";
                    __uiGridDesignerCtr.Size = new System.Drawing.Size(744, 387);
                    __uiGridDesignerCtr.TabIndex = 1;
                }

                return __uiGridDesignerCtr;
            }
        }

        #endregion

        #region SharpShooterRegion

        /// <summary>
        /// Builds the first Dokument designer on first use inside the shared page 4.
        /// </summary>
        private UiSharpShooterDesigner _uiSharpShooterDesigner
        {
            get
            {
                if (__uiSharpShooterDesigner == null)
                {
                    __uiSharpShooterDesigner = new UiSharpShooterDesigner();
                    _uiSharpShooter.Controls.Add(__uiSharpShooterDesigner);
                    __uiSharpShooterDesigner.Dock = System.Windows.Forms.DockStyle.Fill;
                    __uiSharpShooterDesigner.Location = new System.Drawing.Point(0, 0);
                    __uiSharpShooterDesigner.Name = "_uiSharpShooterDesigner";
                    __uiSharpShooterDesigner.Size = new System.Drawing.Size(744, 380);
                    __uiSharpShooterDesigner.TabIndex = 0;
                }

                return __uiSharpShooterDesigner;
            }
        }

        /// <summary>
        /// The second designer is added to the same page 4 that selectPresentationType opens for
        /// both Report and Report2.
        /// </summary>
        private UiSharpShooterDesigner2 _uiSharpShooterDesigner2
        {
            get
            {
                if (__uiSharpShooterDesigner2 == null)
                {
                    __uiSharpShooterDesigner2 = new UiSharpShooterDesigner2();
                    _uiSharpShooter.Controls.Add(__uiSharpShooterDesigner2);
                    __uiSharpShooterDesigner2.Dock = System.Windows.Forms.DockStyle.Fill;
                    __uiSharpShooterDesigner2.Location = new System.Drawing.Point(0, 0);
                    __uiSharpShooterDesigner2.Name = "_uiSharpShooterDesigner2";
                    __uiSharpShooterDesigner2.Size = new System.Drawing.Size(744, 380);
                    __uiSharpShooterDesigner2.TabIndex = 0;
                }

                return __uiSharpShooterDesigner2;
            }
        }
        #endregion

        #region OLAP

        /// <summary>
        /// Builds the OLAP designer on first use in the cube page, with ShowDesigner set before it
        /// is returned.
        /// </summary>
        private UiOlapDesigner _uiOlap
        {
            get
            {
                if (__uiOlap == null)
                {
                    // 
                    // _uiOlap
                    // 
                    __uiOlap = new UiOlapDesigner();
                    _uiCube.Controls.Add(__uiOlap);
                    __uiOlap.Dock = System.Windows.Forms.DockStyle.Fill;
                    __uiOlap.Location = new System.Drawing.Point(0, 0);
                    __uiOlap.Name = "_uiOlap";
                    __uiOlap.ShowDesigner = true;
                    __uiOlap.Size = new System.Drawing.Size(744, 380);
                    __uiOlap.TabIndex = 0;
                }

                return __uiOlap;
            }
        }

        #endregion

        #region Map designer

        /// <summary>
        /// AutoScroll with a minimum of 608 by 670 lets the map designer scroll when the page is
        /// smaller than that.
        /// </summary>
        private UiMapDesigner _uiMapDesigner
        {
            get
            {
                if (__uiMapDesigner == null)
                {
                    // 
                    // _uiMapDesigner
                    // 
                    __uiMapDesigner = new UiMapDesigner();
                    uiTabPage1.Controls.Add(__uiMapDesigner);
                    __uiMapDesigner.AutoScroll = true;
                    __uiMapDesigner.AutoScrollMinSize = new System.Drawing.Size(608, 670);
                    __uiMapDesigner.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
                    __uiMapDesigner.Dock = System.Windows.Forms.DockStyle.Fill;
                    __uiMapDesigner.Location = new System.Drawing.Point(0, 0);
                    __uiMapDesigner.Name = "_uiMapDesigner";
                    __uiMapDesigner.Size = new System.Drawing.Size(744, 387);
                    __uiMapDesigner.TabIndex = 0;
                }

                return __uiMapDesigner;
            }
        }

        #endregion

        #region Text designer
        /// <summary>
        /// Building this designer also clears ActiveControl, paints the new control at once and
        /// pumps the message queue with Application.DoEvents, so other queued events can run inside
        /// this getter before it returns.
        /// </summary>
        private UiTXDesigner _uiTXDesigner
        {
            get
            {
                if (__uiTXDesigner == null)
                {
                    // 
                    // uiTXDesignerCtr
                    // 
                    this.ActiveControl = null; //przeskakuje czasem na uiTXEditor i Invalidate nie działa prawidłowo

                    __uiTXDesigner = new UiTXDesigner();
                    uiTabPage2.Controls.Add(__uiTXDesigner);
                    __uiTXDesigner.Dock = System.Windows.Forms.DockStyle.Fill;
                    __uiTXDesigner.Location = new System.Drawing.Point(0, 0);
                    __uiTXDesigner.Name = "_uiTXDesigner";
                    __uiTXDesigner.Size = new System.Drawing.Size(744, 387);
                    __uiTXDesigner.TabIndex = 0;
                    __uiTXDesigner.ViewMode = UiTXDesigner.ViewModes.Designer;
                    __uiTXDesigner.Invalidate();
                    __uiTXDesigner.Refresh();
                    __uiTXDesigner.Show();
                    Application.DoEvents();
                }

                return __uiTXDesigner;
            }
        }

        #endregion

        #region Chart Designer

        /// <summary>
        /// Builds the chart designer on first use in the chart page; BindModel or
        /// selectPresentationType binds its model later.
        /// </summary>
        private UiChartDesigner _uiChartDesigner
        {
            get
            {
                if (__uiChartDesigner == null)
                {
                    // 
                    // uiChartDesignerCtr
                    // 
                    __uiChartDesigner = new UiChartDesigner();
                    uiTabPage3.Controls.Add(__uiChartDesigner);
                    __uiChartDesigner.Dock = System.Windows.Forms.DockStyle.Fill;
                    __uiChartDesigner.Location = new System.Drawing.Point(0, 0);
                    __uiChartDesigner.Name = "_uiChartDesigner";
                    __uiChartDesigner.Size = new System.Drawing.Size(744, 387);
                    __uiChartDesigner.TabIndex = 0;
                }

                return __uiChartDesigner;
            }
        }

        #endregion

        #region Excel designer

        /// <summary>
        /// Besides docking the spreadsheet designer, the first read wires its readiness event,
        /// installs its exit check as the only ExitingFromPresentatinDesigner handler and
        /// initializes the shared ExcelToolListener.
        /// </summary>
        private UiExcelDesigner _uiExcelDesigner
        {
            get
            {
                if (__uiExcelDesigner == null)
                {
                    // 
                    // _uiExcelDesigner
                    // 
                    __uiExcelDesigner = new UiExcelDesigner(_excelFormat);
                    uiExcelTab.Controls.Add(__uiExcelDesigner);
                    __uiExcelDesigner.Dock = System.Windows.Forms.DockStyle.Fill;
                    __uiExcelDesigner.Location = new System.Drawing.Point(0, 0);
                    __uiExcelDesigner.Name = "_uiExcelDesigner";
                    __uiExcelDesigner.Size = new System.Drawing.Size(744, 387);
                    __uiExcelDesigner.TabIndex = 0;
                    __uiExcelDesigner.PresentationReadyChanged += new EventHandler(__uiExcelDesigner_PresentationReadyChanged);
                    ExitingFromPresentatinDesigner = new CancelEventHandler(__uiExcelDesigner.ExitingFromPresentatinDesigner);
                    ExcelToolListener.Instance.Initialize();
                }

                return __uiExcelDesigner;
            }
        }

        /// <summary>
        /// When the designer reports a readiness change, Next is enabled, and Save too unless the
        /// report is new.
        /// </summary>
        void __uiExcelDesigner_PresentationReadyChanged(object sender, EventArgs e)
        {
            _uiNext.Enabled = true;
            if (!_isNewReport)
                _uiSave.Enabled = true;
        }

        #endregion

        #region File designer

        /// <summary>
        /// Lazily built file designer, created by _uiFileDesigner on the first File step or load.
        /// </summary>
        private UiFileDesigner __uiFileDesigner;
        /// <summary>
        /// Context menu of the data source tabs; each right-click disposes the previous menu before
        /// building a new one.
        /// </summary>
        private UIContextMenu _context;

        private UiFileDesigner _uiFileDesigner
        {
            get
            {
                if (__uiFileDesigner == null)
                {
                    // 
                    // _uiFileDesigner
                    // 
                    __uiFileDesigner = new UiFileDesigner();
                    uiFileTab.Controls.Add(__uiFileDesigner);
                    __uiFileDesigner.Dock = System.Windows.Forms.DockStyle.Fill;
                    __uiFileDesigner.Location = new System.Drawing.Point(0, 0);
                    __uiFileDesigner.Name = "_uiFileDesigner";
                    __uiFileDesigner.Size = new System.Drawing.Size(744, 387);
                    __uiFileDesigner.TabIndex = 0;
                }

                return __uiFileDesigner;
            }
        }
        #endregion

        #region Closing form and dispose resources

        /// <summary>
        /// Raised with null EventArgs just before the control disposes itself, after either a save
        /// or a cancel.
        /// </summary>
        public event EventHandler Close;

        /// <summary>
        /// Stabilize runs before Close is raised, and Dispose(true) is called directly, so once the
        /// Close handlers return the control is gone.
        /// </summary>
        private void onClose()
        {
            VersionStabilizer.Stabilize();
            if (this.Close != null)
            {
                this.Close(this, null);
            }
            this.Dispose(true);
        }

        #endregion

        #region Multiple data sources handling

        /// <summary>
        /// Copies the shared editor's text into the ReportDataSource of the selected data source
        /// tab, so a tab must be selected.
        /// </summary>
        private void saveCurrentDataSource()
        {
            ((ReportDataSource)this._uiDataSources.SelectedTab.Tag).Sql = this._uiSyntaxEditor.Sql;
        }

        /// <summary>
        /// Before the switch, the data source being left takes the editor's SQL and the editor
        /// loads the arriving tab's SQL, so one editor serves every data source. This is skipped
        /// before BindModel sets _form and while no tab is selected.
        /// </summary>
        private void _uiDataSources_ChangingSelectedTab(object sender, TabCancelEventArgs e)
        {
            if (this._form != null && this._uiDataSources.SelectedTab != null)
            {
                ((ReportDataSource)this._uiDataSources.SelectedTab.Tag).Sql = this._uiSyntaxEditor.Sql;
                this._uiSyntaxEditor.Sql = ((ReportDataSource)e.Page.Tag).Sql;
            }
        }

        /// <summary>
        /// A right-click builds a fresh context menu. Add always appears; Rename appears when the
        /// click hits a tab, and Delete too while more than one data source exists; Link appears
        /// behind a separator whenever there are at least two. Example: right-clicking the only tab
        /// gives Add and Rename.
        /// </summary>
        private void _uiDataSources_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Point p = this._uiDataSources.PointToClient(Cursor.Position);
                UITabPage page = this._uiDataSources.GetTabAt(p);

                if (_context != null)
                    _context.Dispose();
                _context = new UIContextMenu();
                UICommand menuItem;

                menuItem = new UICommand("add", "Dodaj źródło danych");
                menuItem.Click += new CommandEventHandler(add_Click);
                _context.Commands.Add(menuItem);

                if (page != null)
                {
                    // Selecting the clicked tab fires ChangingSelectedTab, which swaps the
                    // editor's SQL before the menu opens.
                    this._uiDataSources.SelectedTab = page;
                    menuItem = new UICommand("edit", "Zmień nazwę źródła danych");
                    menuItem.Tag = page;
                    menuItem.Click += new CommandEventHandler(edit_Click);
                    _context.Commands.Add(menuItem);

                    if (this._uiDataSources.TabPages.Count > 1)
                    {
                        menuItem = new UICommand("delete", "Usuń źródło danych");
                        menuItem.Tag = page;
                        menuItem.Click += new CommandEventHandler(delete_Click);
                        _context.Commands.Add(menuItem);
                    }
                }
                if (this._uiDataSources.TabPages.Count > 1)
                {
                    menuItem = new UICommand("link_separator");
                    menuItem.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
                    _context.Commands.Add(menuItem);

                    menuItem = new UICommand("link", "Połącz źródła danych");
                    menuItem.Tag = page;
                    menuItem.Click += new CommandEventHandler(link_Click);
                    _context.Commands.Add(menuItem);
                }

                // The menu is shown at the control that raised MouseDown.
                _context.Show(((Control)sender));
            }
        }

        /// <summary>
        /// Adds a data source with an empty query, named by the form, both to the form and as a new
        /// tab; the current tab stays selected.
        /// </summary>
        private void add_Click(object sender, CommandEventArgs e)
        {
            string name = this._form.GetNewDataSourceName();

            ReportDataSource ds = new ReportDataSource(name, "");
            this._form.DataSources.Add(ds);

            UITabPage page = new UITabPage(name);
            page.Tag = ds;
            this._uiDataSources.TabPages.Add(page);
        }

        /// <summary>
        /// Renames through a dialog that gets the form and the data source; on OK both the tab
        /// caption and the data source name change, which keeps them in step.
        /// </summary>
        private void edit_Click(object sender, CommandEventArgs e)
        {
            _context.Close();
            using (DataSourceNameDialog dlg = new DataSourceNameDialog(this._form, (ReportDataSource)((UITabPage)e.Command.Tag).Tag))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    ((UITabPage)e.Command.Tag).Text = dlg.DataSourceName;
                    ((ReportDataSource)((UITabPage)e.Command.Tag).Tag).Name = dlg.DataSourceName;
                }
            }
        }

        /// <summary>
        /// Deletion asks first with No as the default; the data source leaves the form and its tab
        /// leaves the strip.
        /// </summary>
        private void delete_Click(object sender, CommandEventArgs e)
        {
            _context.Close();
            if (MessageBox.Show("Czy na pewno usunąć źródło danych?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                this._form.DataSources.Remove((ReportDataSource)((UITabPage)e.Command.Tag).Tag);
                this._uiDataSources.TabPages.Remove((UITabPage)e.Command.Tag);
            }
        }

        /// <summary>
        /// Stores the editor's SQL first so that the relation dialog sees current queries, then
        /// hands it the form's data source and relations; on OK the dialog's relations replace the
        /// form's.
        /// </summary>
        private void link_Click(object sender, CommandEventArgs e)
        {
            _context.Close();
            saveCurrentDataSource();
            using (DataSourceRelationDialog dlg = new DataSourceRelationDialog())
            {
                dlg.DataSource = _form.GetDataSource(false);
                dlg.Relations = _form.DataRelations;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    _form.DataRelations = dlg.Relations;
                }
            }
        }

        #endregion
    }
}
