namespace Widok.Common
{
    public class BestiaAgregacjeGrid : System.Windows.Forms.UserControl
    {
        private Velletec.Library.Grid.Grid _uiAgregacjeGrid;
        private System.ComponentModel.Container components = null;

        public BestiaAgregacjeGrid()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public Velletec.Library.Grid.Grid GridControl
        {
            get { return _uiAgregacjeGrid; }
        }

        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout _uiAgregacjeGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BestiaAgregacjeGrid));
            Velletec.Library.Grid.DefaultLayoutProvider _uiAgregacjeGrid_LayoutProvider = new Velletec.Library.Grid.DefaultLayoutProvider();
            _uiAgregacjeGrid = new Velletec.Library.Grid.Grid();
            ((System.ComponentModel.ISupportInitialize)(_uiAgregacjeGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // _uiAgregacjeGrid
            // 
            this._uiAgregacjeGrid.AddRecordContextMenuEnable = false;
            this._uiAgregacjeGrid.AllowAddNewBoolean = false;
            this._uiAgregacjeGrid.AllowDeleteBoolean = false;
            this._uiAgregacjeGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this._uiAgregacjeGrid.AllowEditBoolean = false;
            this._uiAgregacjeGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upu" +
                "ść nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
            this._uiAgregacjeGrid.DataSourceID = null;
            this._uiAgregacjeGrid.DefaultLayoutName = "";
            this._uiAgregacjeGrid.DeleteRecordContextMenuEnable = false;
            _uiAgregacjeGrid_DesignTimeLayout.LayoutString = resources.GetString("_uiAgregacjeGrid_DesignTimeLayout.LayoutString");
            this._uiAgregacjeGrid.DesignTimeLayout = _uiAgregacjeGrid_DesignTimeLayout;
            this._uiAgregacjeGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._uiAgregacjeGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this._uiAgregacjeGrid.EditRecordContextMenuEnable = true;
            this._uiAgregacjeGrid.ExcelPath = null;
            this._uiAgregacjeGrid.ExportToExcelContextMenuEnabled = true;
            this._uiAgregacjeGrid.FindContextMenuEnable = true;
            this._uiAgregacjeGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._uiAgregacjeGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
            this._uiAgregacjeGrid.GroupByBoxVisible = false;
            this._uiAgregacjeGrid.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this._uiAgregacjeGrid.ImageSource = Janus.Windows.GridEX.ImageSource.DefaultImage;
            this._uiAgregacjeGrid.LayoutProvider = _uiAgregacjeGrid_LayoutProvider;
            this._uiAgregacjeGrid.Location = new System.Drawing.Point(0, 0);
            this._uiAgregacjeGrid.Name = "_uiAgregacjeGrid";
            this._uiAgregacjeGrid.OpenInExcelImmidiatly = false;
            this._uiAgregacjeGrid.PLUSSignAlwaysInHierarchical = false;
            this._uiAgregacjeGrid.PrimaryKeyColumn = "";
            this._uiAgregacjeGrid.PrintPreviewContextMenuEnabled = true;
            this._uiAgregacjeGrid.QuickFilterContextMenuEnabled = true;
            this._uiAgregacjeGrid.SaveResourcesInLayout = true;
            this._uiAgregacjeGrid.ShowColumnsContextMenuEnable = true;
            this._uiAgregacjeGrid.Size = new System.Drawing.Size(712, 352);
            this._uiAgregacjeGrid.TabIndex = 4;
            this._uiAgregacjeGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // BestiaAgregacjeGrid
            // 
            this.Controls.Add(this._uiAgregacjeGrid);
            this.Name = "BestiaAgregacjeGrid";
            this.Size = new System.Drawing.Size(712, 352);
            ((System.ComponentModel.ISupportInitialize)(_uiAgregacjeGrid)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
