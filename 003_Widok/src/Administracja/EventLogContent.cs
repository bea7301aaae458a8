/*
 * Shows event log entries in a grid and lets the user filter them by start and end date and time,
 * by domain and by type. The constructor fills both combo boxes with a "[Wszystko]" entry followed
 * by names from the EventLog model. It then binds the date, time and combo selections to model
 * properties, so the filter values live on the model. The grid is refilled from the model's
 * Pozycje when the model raises DataSourceChanged, and also when the refresh button first calls
 * OdswiezPozycje. Dispose removes the model subscription.
 */
namespace Widok.Administracja
{
    using System;
    using System.Windows.Forms;
    using Widok.Common;
    using Model.Administracja;

    /// <summary>
    /// Dziennik zdarzeń
    /// </summary>
    public class EventLogContent : BestiaDetailedContent
    {
        private Janus.Windows.EditControls.UIGroupBox uiBottomGroupBox;
        private Janus.Windows.EditControls.UIButton uiZamknijButton;
        private Janus.Windows.EditControls.UIGroupBox uiFiltryGroupBox;
        private Widok.Common.Calendar uiWpisOdCalendar;
        private System.Windows.Forms.Label uiWipsOdLabel;
        private System.Windows.Forms.Label uiWpisDoLabel;
        private Widok.Common.Calendar uiWpisDoCalendar;
        private Janus.Windows.EditControls.UIComboBox uiDziedzinaComboBox;
        private Janus.Windows.EditControls.UIComboBox uiTypComboBox;
        private System.Windows.Forms.Label uiDziedzinaLabel;
        private System.Windows.Forms.Label uiTypLabel;
        private System.ComponentModel.Container components = null;
        private Velletec.Library.Grid.Grid uiWpisyGrid;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar2;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar2;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar2;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar2;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar3;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar3;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar3;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar3;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar4;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar4;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar4;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar4;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar5;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar5;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar5;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar5;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar6;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar6;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar6;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar6;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar7;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar7;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar7;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar7;
        private BestiaExplorerBar uiExplorerBar;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar8;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar8;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar8;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar8;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl1;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar9;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar9;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar9;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar9;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar10;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar10;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar10;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar10;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar11;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar11;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar11;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar11;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar12;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar12;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar12;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar12;
        private Janus.Windows.CalendarCombo.CalendarCombo uiWpisDoCzas;
        private Janus.Windows.CalendarCombo.CalendarCombo uiWpisOdCzas;
        private Janus.Windows.EditControls.UIButton uiOdswiez;
        /// <summary>
        /// Model taken from the element passed to the constructor; it holds the filter values
        /// through data bindings and supplies the Pozycje shown in the grid.
        /// </summary>
        private EventLog _eventLog;

        //---------------------------------------------------------------------
        public EventLogContent(Model.Common.Element element, PelveVia.Ui.AbstractDetailedContent parentContent)
            : base(element, parentContent)
        {
            // Must run first, because every line below uses controls created here.
            InitializeComponent();

            // An element that is not an EventLog throws InvalidCastException here; a null element
            // passes the cast and then fails on the first member access below.
            _eventLog = (EventLog)element;

            // The "[Wszystko]" entry takes index 0, so model names shift up by one: with domains
            // ["A", "B"], index 2 selects "B".
            uiDziedzinaComboBox.Items.Add("[Wszystko]");
            foreach (string nazwa in _eventLog.EventDomainsNames)
            {
                uiDziedzinaComboBox.Items.Add(nazwa);
            }
            // The selection is set before the bindings are added, so each combo already has a
            // valid index when its binding is created.
            uiDziedzinaComboBox.SelectedIndex = 0;

            uiTypComboBox.Items.Add("[Wszystko]");
            foreach (string nazwa in _eventLog.EventTypesNames)
            {
                uiTypComboBox.Items.Add(nazwa);
            }
            uiTypComboBox.SelectedIndex = 0;

            // Clears the fixed date set by the designer; the bindings added below then load DataOd
            // and DataDo from the model into these controls.
            uiWpisDoCalendar.Value = null;
            uiWpisOdCalendar.Value = null;

            this.uiZamknijButton.Icon = global::Resources.IconManager.GetIcon("ZAMKNIJ.ICO");

            uiWpisOdCalendar.DataBindings.Add("Value", _eventLog, "DataOd");
            uiWpisDoCalendar.DataBindings.Add("Value", _eventLog, "DataDo");
            uiWpisOdCzas.DataBindings.Add("Value", _eventLog, "CzasOd");
            uiWpisDoCzas.DataBindings.Add("Value", _eventLog, "CzasDo");
            // Bound by index rather than text, so Dziedzina and Typ on the model hold the list
            // position including the "[Wszystko]" offset; the items must be filled before this
            // binding is made.
            uiDziedzinaComboBox.DataBindings.Add("SelectedIndex", _eventLog, "Dziedzina");
            uiTypComboBox.DataBindings.Add("SelectedIndex", _eventLog, "Typ");

            // The model keeps a reference to this view through this handler until Dispose removes
            // it.
            _eventLog.DataSourceChanged += new EventHandler(OnDataSourceChanged);

            // Hides the log_ID column, which must exist in the grid's root table from the
            // design-time layout, or the indexer lookup fails.
            uiWpisyGrid.InvisibleColumns.Add(uiWpisyGrid.RootTable.Columns["log_ID"]);
        }

        //---------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_eventLog != null)
                {
                    // A new delegate instance still removes the handler, because delegates compare
                    // equal when their target and method match. Without this, the model would keep
                    // the disposed view alive and call into its grid.
                    _eventLog.DataSourceChanged -= new EventHandler(OnDataSourceChanged);
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //---------------------------------------------------------------------
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout uiWpisyGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventLogContent));
            Velletec.Library.Grid.DefaultLayoutProvider defaultLayoutProvider1 = new Velletec.Library.Grid.DefaultLayoutProvider();
            Janus.Windows.ExplorerBar.ExplorerBarGroup uiExplorerBar_Group1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            this.explorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.uiWpisyGrid = new Velletec.Library.Grid.Grid();
            this.uiFiltryGroupBox = new Janus.Windows.EditControls.UIGroupBox();
            this.uiOdswiez = new Janus.Windows.EditControls.UIButton();
            this.uiWpisDoCzas = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.uiWpisOdCzas = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.uiTypLabel = new System.Windows.Forms.Label();
            this.uiWpisDoCalendar = new Widok.Common.Calendar();
            this.uiDziedzinaLabel = new System.Windows.Forms.Label();
            this.uiTypComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.uiDziedzinaComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.uiWpisDoLabel = new System.Windows.Forms.Label();
            this.uiWipsOdLabel = new System.Windows.Forms.Label();
            this.uiWpisOdCalendar = new Widok.Common.Calendar();
            this.uiBottomGroupBox = new Janus.Windows.EditControls.UIGroupBox();
            this.uiZamknijButton = new Janus.Windows.EditControls.UIButton();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar2 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.BottomRebar2 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.LeftRebar2 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar2 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar3 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.BottomRebar3 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.LeftRebar3 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar3 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar4 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.BottomRebar4 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.LeftRebar4 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar4 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar5 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.BottomRebar5 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.LeftRebar5 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar5 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar6 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.BottomRebar6 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.LeftRebar6 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar6 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar7 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.BottomRebar7 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.LeftRebar7 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar7 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.uiExplorerBar = new Widok.Common.BestiaExplorerBar();
            this.TopRebar8 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.BottomRebar8 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.LeftRebar8 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar8 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar9 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.BottomRebar9 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.LeftRebar9 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar9 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar10 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.BottomRebar10 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.LeftRebar10 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar10 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar11 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.BottomRebar11 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.LeftRebar11 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar11 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar12 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.BottomRebar12 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.LeftRebar12 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar12 = new Janus.Windows.UI.CommandBars.UIRebar();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            this.explorerBarContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiWpisyGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiFiltryGroupBox)).BeginInit();
            this.uiFiltryGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiBottomGroupBox)).BeginInit();
            this.uiBottomGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiExplorerBar)).BeginInit();
            this.uiExplorerBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar12)).BeginInit();
            this.SuspendLayout();
            // 
            // explorerBarContainerControl1
            // 
            this.explorerBarContainerControl1.Controls.Add(this.uiWpisyGrid);
            this.explorerBarContainerControl1.Controls.Add(this.uiFiltryGroupBox);
            this.explorerBarContainerControl1.Location = new System.Drawing.Point(3, 26);
            this.explorerBarContainerControl1.Name = "explorerBarContainerControl1";
            this.explorerBarContainerControl1.Size = new System.Drawing.Size(698, 427);
            this.explorerBarContainerControl1.TabIndex = 1;
            // 
            // uiWpisyGrid
            // 
            this.uiWpisyGrid.AddRecordContextMenuEnable = true;
            this.uiWpisyGrid.AllowAddNewBoolean = false;
            this.uiWpisyGrid.AllowDeleteBoolean = false;
            this.uiWpisyGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.uiWpisyGrid.AllowEditBoolean = false;
            this.uiWpisyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiWpisyGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuś" +
                "ć nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
            this.uiWpisyGrid.DataSourceID = null;
            this.uiWpisyGrid.DefaultLayoutName = "";
            this.uiWpisyGrid.DeleteRecordContextMenuEnable = false;
            uiWpisyGrid_DesignTimeLayout.LayoutString = resources.GetString("uiWpisyGrid_DesignTimeLayout.LayoutString");
            this.uiWpisyGrid.DesignTimeLayout = uiWpisyGrid_DesignTimeLayout;
            this.uiWpisyGrid.EditRecordContextMenuEnable = true;
            this.uiWpisyGrid.ExcelPath = null;
            this.uiWpisyGrid.ExportToExcelContextMenuEnabled = true;
            this.uiWpisyGrid.FindContextMenuEnable = true;
            this.uiWpisyGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.uiWpisyGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
            this.uiWpisyGrid.GridLines = Janus.Windows.GridEX.GridLines.Both;
            this.uiWpisyGrid.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.uiWpisyGrid.LayoutProvider = defaultLayoutProvider1;
            this.uiWpisyGrid.Location = new System.Drawing.Point(6, 3);
            this.uiWpisyGrid.Name = "uiWpisyGrid";
            this.uiWpisyGrid.OpenInExcelImmidiatly = false;
            this.uiWpisyGrid.PLUSSignAlwaysInHierarchical = false;
            this.uiWpisyGrid.PrimaryKeyColumn = "";
            this.uiWpisyGrid.PrintPreviewContextMenuEnabled = true;
            this.uiWpisyGrid.QuickFilterContextMenuEnabled = true;
            this.uiWpisyGrid.SaveResourcesInLayout = true;
            this.uiWpisyGrid.ShowColumnsContextMenuEnable = true;
            this.uiWpisyGrid.Size = new System.Drawing.Size(688, 344);
            this.uiWpisyGrid.TabIndex = 0;
            this.uiWpisyGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.uiWpisyGrid.FetchCellToolTipText += new Janus.Windows.GridEX.FetchCellToolTipTextEventHandler(this.uiWpisyGrid_FetchCellToolTipText);
            // 
            // uiFiltryGroupBox
            // 
            this.uiFiltryGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiFiltryGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.uiFiltryGroupBox.Controls.Add(this.uiOdswiez);
            this.uiFiltryGroupBox.Controls.Add(this.uiWpisDoCzas);
            this.uiFiltryGroupBox.Controls.Add(this.uiWpisOdCzas);
            this.uiFiltryGroupBox.Controls.Add(this.uiTypLabel);
            this.uiFiltryGroupBox.Controls.Add(this.uiWpisDoCalendar);
            this.uiFiltryGroupBox.Controls.Add(this.uiDziedzinaLabel);
            this.uiFiltryGroupBox.Controls.Add(this.uiTypComboBox);
            this.uiFiltryGroupBox.Controls.Add(this.uiDziedzinaComboBox);
            this.uiFiltryGroupBox.Controls.Add(this.uiWpisDoLabel);
            this.uiFiltryGroupBox.Controls.Add(this.uiWipsOdLabel);
            this.uiFiltryGroupBox.Controls.Add(this.uiWpisOdCalendar);
            this.uiFiltryGroupBox.Location = new System.Drawing.Point(6, 352);
            this.uiFiltryGroupBox.Name = "uiFiltryGroupBox";
            this.uiFiltryGroupBox.Size = new System.Drawing.Size(688, 72);
            this.uiFiltryGroupBox.TabIndex = 2;
            // 
            // uiOdswiez
            // 
            this.uiOdswiez.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiOdswiez.Location = new System.Drawing.Point(599, 15);
            this.uiOdswiez.Name = "uiOdswiez";
            this.uiOdswiez.Size = new System.Drawing.Size(75, 23);
            this.uiOdswiez.TabIndex = 6;
            this.uiOdswiez.Text = "Odswież";
            this.uiOdswiez.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.uiOdswiez.Click += new System.EventHandler(this.uiOdswiez_Click);
            // 
            // uiWpisDoCzas
            // 
            this.uiWpisDoCzas.DateFormat = Janus.Windows.CalendarCombo.DateFormat.FullTime;
            this.uiWpisDoCzas.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.uiWpisDoCzas.Location = new System.Drawing.Point(478, 18);
            this.uiWpisDoCzas.Name = "uiWpisDoCzas";
            this.uiWpisDoCzas.ShowDropDown = false;
            this.uiWpisDoCzas.Size = new System.Drawing.Size(99, 20);
            this.uiWpisDoCzas.TabIndex = 3;
            this.uiWpisDoCzas.Value = new System.DateTime(2005, 11, 14, 0, 0, 0, 0);
            this.uiWpisDoCzas.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // uiWpisOdCzas
            // 
            this.uiWpisOdCzas.DateFormat = Janus.Windows.CalendarCombo.DateFormat.FullTime;
            this.uiWpisOdCzas.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.uiWpisOdCzas.Location = new System.Drawing.Point(184, 18);
            this.uiWpisOdCzas.Name = "uiWpisOdCzas";
            this.uiWpisOdCzas.ShowDropDown = false;
            this.uiWpisOdCzas.Size = new System.Drawing.Size(101, 20);
            this.uiWpisOdCzas.TabIndex = 1;
            this.uiWpisOdCzas.Value = new System.DateTime(2005, 11, 14, 0, 0, 0, 0);
            this.uiWpisOdCzas.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // uiTypLabel
            // 
            this.uiTypLabel.AutoSize = true;
            this.uiTypLabel.Location = new System.Drawing.Point(301, 48);
            this.uiTypLabel.Name = "uiTypLabel";
            this.uiTypLabel.Size = new System.Drawing.Size(28, 13);
            this.uiTypLabel.TabIndex = 7;
            this.uiTypLabel.Text = "Typ:";
            // 
            // uiWpisDoCalendar
            // 
            this.uiWpisDoCalendar.Location = new System.Drawing.Point(356, 18);
            this.uiWpisDoCalendar.Name = "uiWpisDoCalendar";
            this.uiWpisDoCalendar.ReadOnly = false;
            this.uiWpisDoCalendar.Size = new System.Drawing.Size(115, 20);
            this.uiWpisDoCalendar.TabIndex = 2;
            this.uiWpisDoCalendar.Value = new System.DateTime(2005, 11, 14, 0, 0, 0, 0);
            // 
            // uiDziedzinaLabel
            // 
            this.uiDziedzinaLabel.AutoSize = true;
            this.uiDziedzinaLabel.Location = new System.Drawing.Point(6, 48);
            this.uiDziedzinaLabel.Name = "uiDziedzinaLabel";
            this.uiDziedzinaLabel.Size = new System.Drawing.Size(56, 13);
            this.uiDziedzinaLabel.TabIndex = 6;
            this.uiDziedzinaLabel.Text = "Dziedzina:";
            // 
            // uiTypComboBox
            // 
            this.uiTypComboBox.Location = new System.Drawing.Point(356, 44);
            this.uiTypComboBox.Name = "uiTypComboBox";
            this.uiTypComboBox.Size = new System.Drawing.Size(221, 20);
            this.uiTypComboBox.TabIndex = 5;
            this.uiTypComboBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // uiDziedzinaComboBox
            // 
            this.uiDziedzinaComboBox.Location = new System.Drawing.Point(63, 44);
            this.uiDziedzinaComboBox.Name = "uiDziedzinaComboBox";
            this.uiDziedzinaComboBox.Size = new System.Drawing.Size(221, 20);
            this.uiDziedzinaComboBox.TabIndex = 4;
            this.uiDziedzinaComboBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // uiWpisDoLabel
            // 
            this.uiWpisDoLabel.AutoSize = true;
            this.uiWpisDoLabel.Location = new System.Drawing.Point(301, 20);
            this.uiWpisDoLabel.Name = "uiWpisDoLabel";
            this.uiWpisDoLabel.Size = new System.Drawing.Size(49, 13);
            this.uiWpisDoLabel.TabIndex = 3;
            this.uiWpisDoLabel.Text = "Wpis do:";
            // 
            // uiWipsOdLabel
            // 
            this.uiWipsOdLabel.AutoSize = true;
            this.uiWipsOdLabel.Location = new System.Drawing.Point(8, 20);
            this.uiWipsOdLabel.Name = "uiWipsOdLabel";
            this.uiWipsOdLabel.Size = new System.Drawing.Size(49, 13);
            this.uiWipsOdLabel.TabIndex = 1;
            this.uiWipsOdLabel.Text = "Wpis od:";
            // 
            // uiWpisOdCalendar
            // 
            this.uiWpisOdCalendar.Location = new System.Drawing.Point(63, 18);
            this.uiWpisOdCalendar.Name = "uiWpisOdCalendar";
            this.uiWpisOdCalendar.ReadOnly = false;
            this.uiWpisOdCalendar.Size = new System.Drawing.Size(115, 20);
            this.uiWpisOdCalendar.TabIndex = 0;
            this.uiWpisOdCalendar.Value = new System.DateTime(2005, 11, 14, 0, 0, 0, 0);
            // 
            // uiBottomGroupBox
            // 
            this.uiBottomGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiBottomGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.uiBottomGroupBox.Controls.Add(this.uiZamknijButton);
            this.uiBottomGroupBox.Location = new System.Drawing.Point(8, 456);
            this.uiBottomGroupBox.Name = "uiBottomGroupBox";
            this.uiBottomGroupBox.Size = new System.Drawing.Size(688, 40);
            this.uiBottomGroupBox.TabIndex = 1;
            // 
            // uiZamknijButton
            // 
            this.uiZamknijButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiZamknijButton.Location = new System.Drawing.Point(600, 12);
            this.uiZamknijButton.Name = "uiZamknijButton";
            this.uiZamknijButton.Size = new System.Drawing.Size(75, 23);
            this.uiZamknijButton.TabIndex = 7;
            this.uiZamknijButton.Text = "Zamknij";
            this.uiZamknijButton.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.uiZamknijButton.Click += new System.EventHandler(this.uiZamknijButton_Click);
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandManager = this.uiCommandManager;
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(704, 0);
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCommandManager;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandManager;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandManager;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(0, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // TopRebar2
            // 
            this.TopRebar2.CommandManager = this.uiCommandManager;
            this.TopRebar2.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar2.Location = new System.Drawing.Point(0, 0);
            this.TopRebar2.Name = "TopRebar2";
            this.TopRebar2.Size = new System.Drawing.Size(704, 0);
            // 
            // BottomRebar2
            // 
            this.BottomRebar2.CommandManager = this.uiCommandManager;
            this.BottomRebar2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar2.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar2.Name = "BottomRebar2";
            this.BottomRebar2.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftRebar2
            // 
            this.LeftRebar2.CommandManager = this.uiCommandManager;
            this.LeftRebar2.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar2.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar2.Name = "LeftRebar2";
            this.LeftRebar2.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar2
            // 
            this.RightRebar2.CommandManager = this.uiCommandManager;
            this.RightRebar2.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar2.Location = new System.Drawing.Point(0, 0);
            this.RightRebar2.Name = "RightRebar2";
            this.RightRebar2.Size = new System.Drawing.Size(0, 0);
            // 
            // TopRebar3
            // 
            this.TopRebar3.CommandManager = this.uiCommandManager;
            this.TopRebar3.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar3.Location = new System.Drawing.Point(0, 0);
            this.TopRebar3.Name = "TopRebar3";
            this.TopRebar3.Size = new System.Drawing.Size(704, 0);
            // 
            // BottomRebar3
            // 
            this.BottomRebar3.CommandManager = this.uiCommandManager;
            this.BottomRebar3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar3.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar3.Name = "BottomRebar3";
            this.BottomRebar3.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftRebar3
            // 
            this.LeftRebar3.CommandManager = this.uiCommandManager;
            this.LeftRebar3.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar3.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar3.Name = "LeftRebar3";
            this.LeftRebar3.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar3
            // 
            this.RightRebar3.CommandManager = this.uiCommandManager;
            this.RightRebar3.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar3.Location = new System.Drawing.Point(0, 0);
            this.RightRebar3.Name = "RightRebar3";
            this.RightRebar3.Size = new System.Drawing.Size(0, 0);
            // 
            // TopRebar4
            // 
            this.TopRebar4.CommandManager = this.uiCommandManager;
            this.TopRebar4.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar4.Location = new System.Drawing.Point(0, 0);
            this.TopRebar4.Name = "TopRebar4";
            this.TopRebar4.Size = new System.Drawing.Size(704, 0);
            // 
            // BottomRebar4
            // 
            this.BottomRebar4.CommandManager = this.uiCommandManager;
            this.BottomRebar4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar4.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar4.Name = "BottomRebar4";
            this.BottomRebar4.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftRebar4
            // 
            this.LeftRebar4.CommandManager = this.uiCommandManager;
            this.LeftRebar4.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar4.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar4.Name = "LeftRebar4";
            this.LeftRebar4.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar4
            // 
            this.RightRebar4.CommandManager = this.uiCommandManager;
            this.RightRebar4.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar4.Location = new System.Drawing.Point(0, 0);
            this.RightRebar4.Name = "RightRebar4";
            this.RightRebar4.Size = new System.Drawing.Size(0, 0);
            // 
            // TopRebar5
            // 
            this.TopRebar5.CommandManager = this.uiCommandManager;
            this.TopRebar5.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar5.Location = new System.Drawing.Point(0, 0);
            this.TopRebar5.Name = "TopRebar5";
            this.TopRebar5.Size = new System.Drawing.Size(704, 0);
            // 
            // BottomRebar5
            // 
            this.BottomRebar5.CommandManager = this.uiCommandManager;
            this.BottomRebar5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar5.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar5.Name = "BottomRebar5";
            this.BottomRebar5.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftRebar5
            // 
            this.LeftRebar5.CommandManager = this.uiCommandManager;
            this.LeftRebar5.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar5.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar5.Name = "LeftRebar5";
            this.LeftRebar5.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar5
            // 
            this.RightRebar5.CommandManager = this.uiCommandManager;
            this.RightRebar5.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar5.Location = new System.Drawing.Point(0, 0);
            this.RightRebar5.Name = "RightRebar5";
            this.RightRebar5.Size = new System.Drawing.Size(0, 0);
            // 
            // TopRebar6
            // 
            this.TopRebar6.CommandManager = this.uiCommandManager;
            this.TopRebar6.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar6.Location = new System.Drawing.Point(0, 0);
            this.TopRebar6.Name = "TopRebar6";
            this.TopRebar6.Size = new System.Drawing.Size(704, 0);
            // 
            // BottomRebar6
            // 
            this.BottomRebar6.CommandManager = this.uiCommandManager;
            this.BottomRebar6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar6.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar6.Name = "BottomRebar6";
            this.BottomRebar6.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftRebar6
            // 
            this.LeftRebar6.CommandManager = this.uiCommandManager;
            this.LeftRebar6.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar6.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar6.Name = "LeftRebar6";
            this.LeftRebar6.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar6
            // 
            this.RightRebar6.CommandManager = this.uiCommandManager;
            this.RightRebar6.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar6.Location = new System.Drawing.Point(0, 0);
            this.RightRebar6.Name = "RightRebar6";
            this.RightRebar6.Size = new System.Drawing.Size(0, 0);
            // 
            // TopRebar7
            // 
            this.TopRebar7.CommandManager = this.uiCommandManager;
            this.TopRebar7.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar7.Location = new System.Drawing.Point(0, 0);
            this.TopRebar7.Name = "TopRebar7";
            this.TopRebar7.Size = new System.Drawing.Size(704, 0);
            // 
            // BottomRebar7
            // 
            this.BottomRebar7.CommandManager = this.uiCommandManager;
            this.BottomRebar7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar7.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar7.Name = "BottomRebar7";
            this.BottomRebar7.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftRebar7
            // 
            this.LeftRebar7.CommandManager = this.uiCommandManager;
            this.LeftRebar7.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar7.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar7.Name = "LeftRebar7";
            this.LeftRebar7.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar7
            // 
            this.RightRebar7.CommandManager = this.uiCommandManager;
            this.RightRebar7.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar7.Location = new System.Drawing.Point(0, 0);
            this.RightRebar7.Name = "RightRebar7";
            this.RightRebar7.Size = new System.Drawing.Size(0, 0);
            // 
            // uiExplorerBar
            // 
            this.uiExplorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
            this.uiExplorerBar.Controls.Add(this.explorerBarContainerControl1);
            this.uiExplorerBar.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
            uiExplorerBar_Group1.Container = true;
            uiExplorerBar_Group1.ContainerControl = this.explorerBarContainerControl1;
            uiExplorerBar_Group1.ContainerHeight = 428;
            uiExplorerBar_Group1.Expandable = false;
            uiExplorerBar_Group1.Key = "Group1";
            uiExplorerBar_Group1.Text = "Dziennik zdarzeń";
            this.uiExplorerBar.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            uiExplorerBar_Group1});
            this.uiExplorerBar.GroupSeparation = 3;
            this.uiExplorerBar.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
            this.uiExplorerBar.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
            this.uiExplorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
            this.uiExplorerBar.LeftMargin = 1;
            this.uiExplorerBar.Location = new System.Drawing.Point(0, 0);
            this.uiExplorerBar.Name = "uiExplorerBar";
            this.uiExplorerBar.RightMargin = 1;
            this.uiExplorerBar.Size = new System.Drawing.Size(704, 456);
            this.uiExplorerBar.TabIndex = 3;
            this.uiExplorerBar.Text = "explorerBar1";
            this.uiExplorerBar.TopMargin = 1;
            // 
            // TopRebar8
            // 
            this.TopRebar8.CommandManager = this.uiCommandManager;
            this.TopRebar8.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar8.Location = new System.Drawing.Point(0, 0);
            this.TopRebar8.Name = "TopRebar8";
            this.TopRebar8.Size = new System.Drawing.Size(704, 0);
            // 
            // BottomRebar8
            // 
            this.BottomRebar8.CommandManager = this.uiCommandManager;
            this.BottomRebar8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar8.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar8.Name = "BottomRebar8";
            this.BottomRebar8.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftRebar8
            // 
            this.LeftRebar8.CommandManager = this.uiCommandManager;
            this.LeftRebar8.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar8.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar8.Name = "LeftRebar8";
            this.LeftRebar8.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar8
            // 
            this.RightRebar8.CommandManager = this.uiCommandManager;
            this.RightRebar8.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar8.Location = new System.Drawing.Point(0, 0);
            this.RightRebar8.Name = "RightRebar8";
            this.RightRebar8.Size = new System.Drawing.Size(0, 0);
            // 
            // TopRebar9
            // 
            this.TopRebar9.CommandManager = this.uiCommandManager;
            this.TopRebar9.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar9.Location = new System.Drawing.Point(0, 0);
            this.TopRebar9.Name = "TopRebar9";
            this.TopRebar9.Size = new System.Drawing.Size(704, 0);
            // 
            // BottomRebar9
            // 
            this.BottomRebar9.CommandManager = this.uiCommandManager;
            this.BottomRebar9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar9.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar9.Name = "BottomRebar9";
            this.BottomRebar9.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftRebar9
            // 
            this.LeftRebar9.CommandManager = this.uiCommandManager;
            this.LeftRebar9.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar9.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar9.Name = "LeftRebar9";
            this.LeftRebar9.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar9
            // 
            this.RightRebar9.CommandManager = this.uiCommandManager;
            this.RightRebar9.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar9.Location = new System.Drawing.Point(0, 0);
            this.RightRebar9.Name = "RightRebar9";
            this.RightRebar9.Size = new System.Drawing.Size(0, 0);
            // 
            // TopRebar10
            // 
            this.TopRebar10.CommandManager = this.uiCommandManager;
            this.TopRebar10.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar10.Location = new System.Drawing.Point(0, 0);
            this.TopRebar10.Name = "TopRebar10";
            this.TopRebar10.Size = new System.Drawing.Size(704, 0);
            // 
            // BottomRebar10
            // 
            this.BottomRebar10.CommandManager = this.uiCommandManager;
            this.BottomRebar10.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar10.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar10.Name = "BottomRebar10";
            this.BottomRebar10.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftRebar10
            // 
            this.LeftRebar10.CommandManager = this.uiCommandManager;
            this.LeftRebar10.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar10.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar10.Name = "LeftRebar10";
            this.LeftRebar10.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar10
            // 
            this.RightRebar10.CommandManager = this.uiCommandManager;
            this.RightRebar10.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar10.Location = new System.Drawing.Point(0, 0);
            this.RightRebar10.Name = "RightRebar10";
            this.RightRebar10.Size = new System.Drawing.Size(0, 0);
            // 
            // TopRebar11
            // 
            this.TopRebar11.CommandManager = this.uiCommandManager;
            this.TopRebar11.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar11.Location = new System.Drawing.Point(0, 0);
            this.TopRebar11.Name = "TopRebar11";
            this.TopRebar11.Size = new System.Drawing.Size(704, 0);
            // 
            // BottomRebar11
            // 
            this.BottomRebar11.CommandManager = this.uiCommandManager;
            this.BottomRebar11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar11.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar11.Name = "BottomRebar11";
            this.BottomRebar11.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftRebar11
            // 
            this.LeftRebar11.CommandManager = this.uiCommandManager;
            this.LeftRebar11.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar11.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar11.Name = "LeftRebar11";
            this.LeftRebar11.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar11
            // 
            this.RightRebar11.CommandManager = this.uiCommandManager;
            this.RightRebar11.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar11.Location = new System.Drawing.Point(0, 0);
            this.RightRebar11.Name = "RightRebar11";
            this.RightRebar11.Size = new System.Drawing.Size(0, 0);
            // 
            // TopRebar12
            // 
            this.TopRebar12.CommandManager = this.uiCommandManager;
            this.TopRebar12.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar12.Location = new System.Drawing.Point(0, 0);
            this.TopRebar12.Name = "TopRebar12";
            this.TopRebar12.Size = new System.Drawing.Size(704, 0);
            // 
            // BottomRebar12
            // 
            this.BottomRebar12.CommandManager = this.uiCommandManager;
            this.BottomRebar12.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar12.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar12.Name = "BottomRebar12";
            this.BottomRebar12.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftRebar12
            // 
            this.LeftRebar12.CommandManager = this.uiCommandManager;
            this.LeftRebar12.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar12.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar12.Name = "LeftRebar12";
            this.LeftRebar12.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar12
            // 
            this.RightRebar12.CommandManager = this.uiCommandManager;
            this.RightRebar12.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar12.Location = new System.Drawing.Point(0, 0);
            this.RightRebar12.Name = "RightRebar12";
            this.RightRebar12.Size = new System.Drawing.Size(0, 0);
            // 
            // EventLogContent
            //
            this.Caption = "Dziennik zdarzeń";
            this.CaptionOnTab = "Dziennik zdarzeń";
            this.Controls.Add(this.TopRebar12);
            this.Controls.Add(this.TopRebar11);
            this.Controls.Add(this.TopRebar10);
            this.Controls.Add(this.TopRebar9);
            this.Controls.Add(this.TopRebar8);
            this.Controls.Add(this.uiExplorerBar);
            this.Controls.Add(this.TopRebar7);
            this.Controls.Add(this.TopRebar6);
            this.Controls.Add(this.TopRebar5);
            this.Controls.Add(this.TopRebar4);
            this.Controls.Add(this.TopRebar3);
            this.Controls.Add(this.TopRebar2);
            this.Controls.Add(this.uiBottomGroupBox);
            this.Controls.Add(this.TopRebar1);
            this.Name = "EventLogContent";
            this.Size = new System.Drawing.Size(704, 504);
            this.Controls.SetChildIndex(this.TopRebar1, 0);
            this.Controls.SetChildIndex(this.uiBottomGroupBox, 0);
            this.Controls.SetChildIndex(this.TopRebar2, 0);
            this.Controls.SetChildIndex(this.TopRebar3, 0);
            this.Controls.SetChildIndex(this.TopRebar4, 0);
            this.Controls.SetChildIndex(this.TopRebar5, 0);
            this.Controls.SetChildIndex(this.TopRebar6, 0);
            this.Controls.SetChildIndex(this.TopRebar7, 0);
            this.Controls.SetChildIndex(this.uiExplorerBar, 0);
            this.Controls.SetChildIndex(this.TopRebar8, 0);
            this.Controls.SetChildIndex(this.TopRebar9, 0);
            this.Controls.SetChildIndex(this.TopRebar10, 0);
            this.Controls.SetChildIndex(this.TopRebar11, 0);
            this.Controls.SetChildIndex(this.TopRebar12, 0);
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            this.explorerBarContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiWpisyGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiFiltryGroupBox)).EndInit();
            this.uiFiltryGroupBox.ResumeLayout(false);
            this.uiFiltryGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiBottomGroupBox)).EndInit();
            this.uiBottomGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiExplorerBar)).EndInit();
            this.uiExplorerBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar12)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

        private void uiZamknijButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void uiOdswiez_Click(object sender, EventArgs e)
        {
            // Reloads the entries on the model first, so the grid is bound to the refreshed
            // Pozycje under the current filter values held by the bindings.
            _eventLog.OdswiezPozycje();
            uiWpisyGrid.SetDataSource("id", _eventLog.Pozycje, false);
        }

        private void OnDataSourceChanged(object sender, EventArgs e)
        {
            // Rebinds the grid whenever the model reports new data, so changes made outside this
            // view also appear here.
            uiWpisyGrid.SetDataSource("id", _eventLog.Pozycje, false);
        }

        private void uiWpisyGrid_FetchCellToolTipText(object sender, Janus.Windows.GridEX.FetchCellToolTipTextEventArgs e)
        {
            if (e.Column.DataMember == "log_Text")
            {                
            }
        }
    }
}
