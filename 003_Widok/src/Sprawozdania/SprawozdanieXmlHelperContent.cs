/*
 * Shows the periods, units and reports held in a SprawozdanieXmlHelper's DataSet as a three-level
 * grid, and either just previews them or lets the user pick one report. The constructor binds the
 * grid, sets a key per level, hides the id columns and expands every row. It then removes the save
 * commands and chooses its buttons by the helper's Tryb. In picking mode, the Wybierz button
 * accepts one report row and stores its key in WybraneSprawozdanie.
 */
#region    usings

using System;
using System.Windows.Forms;
using Janus.Windows.ExplorerBar;
using Janus.Windows.GridEX;
using Model.Common;
using Model.Sprawozdania;
using PelveVia.Ui;
using Velletec.Library.Grid;
using Widok.Common;

#endregion usings

namespace Widok.Sprawozdania
{
    public class SprawozdanieXmlHelperContent : BestiaDetailedContentUI
    {
        #region ui's

        private BestiaExplorerBar _uiExplorerBar;
        private ExplorerBarContainerControl explorerBarContainerControl1;
        private Grid _uiGrid;
        protected BestiaUIButton _uiWybierzBtn;

        #endregion ui's

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #region defaults

        public SprawozdanieXmlHelperContent()
        {
            InitializeComponent();
        }

        #endregion defaults

        public SprawozdanieXmlHelperContent(Element elem, AbstractContent parentContent)
            : base(elem, parentContent)
        {
            InitializeComponent();
            PrzypiszKlawiszF1(this);

            // The table names passed here and used below must match the DataSet's tables, because
            // child tables and columns are looked up by those literal names.
            _uiGrid.SetDataSource(ToString(), ((SprawozdanieXmlHelper) elem).DataSet, "Okresy", false);
            // A key is set for each level so that SelectedRowsPrimaryKeys in the click handler
            // yields the SprawozdanieId of a chosen report row.
            _uiGrid.SetTablePrimaryKeyColumn("Okresy", "OkresId");
            _uiGrid.SetTablePrimaryKeyColumn("Jednostki", "JednostkaId");
            _uiGrid.SetTablePrimaryKeyColumn("Sprawozdania", "SprawozdanieId");

            // These hide the id and link columns at every level, even where the design-time layout
            // already marks them invisible.
            _uiGrid.InvisibleColumns.Add(_uiGrid.RootTable.Columns["OkresId"]);
            _uiGrid.InvisibleColumns.Add(_uiGrid.RootTable.ChildTables["Jednostki"].Columns["JednostkaId"]);
            _uiGrid.InvisibleColumns.Add(_uiGrid.RootTable.ChildTables["Jednostki"].Columns["OkresId"]);
            _uiGrid.InvisibleColumns.Add(
                _uiGrid.RootTable.ChildTables["Jednostki"].ChildTables["Sprawozdania"].Columns["SprawozdanieId"]);
            _uiGrid.InvisibleColumns.Add(
                _uiGrid.RootTable.ChildTables["Jednostki"].ChildTables["Sprawozdania"].Columns["JednostkaId"]);
            _uiGrid.ExpandRecords();

            // Both save commands are removed because this screen only reads and selects, never
            // edits.
            uiCommandManager.Commands.Remove(uiCommandManager.Commands["_uiZapisziZamknij"]);
            uiCommandManager.Commands.Remove(uiCommandManager.Commands["_uiZapisz"]);

            uiOKButton.Visible = false;

            // In preview mode the user can only look at the rows and close.
            if (((SprawozdanieXmlHelper) elem).Tryb == SprawozdanieXmlHelper.TrybHelpera.PodgladZawartociPliku)
            {
                _uiWybierzBtn.Visible = false;
            }
            else
            {
                // In picking mode Cancel and the close command are removed, so Wybierz is the way
                // to leave.
                uiAnulujButton.Visible = false;
                uiCommandManager.Commands.Remove(uiCommandManager.Commands["_uiZamknij"]);
            }
        }

        private void _uiWybierzBtn_Click(object sender, EventArgs e)
        {
            var items = _uiGrid.SelectedItems;
            // The selection is accepted only for exactly one data row at the Sprawozdania level. A
            // period or unit row, a group row or several rows all fall through to the error
            // message.
            if (items.Count == 1 && (items[0].RowType == RowType.Record)
                && (items[0].Table == _uiGrid.RootTable.ChildTables["Jednostki"].ChildTables["Sprawozdania"]))
            {
                // Close runs first, and the chosen key is written to the element afterwards.
                Close();
                ((SprawozdanieXmlHelper) Element).WybraneSprawozdanie = _uiGrid.SelectedRowsPrimaryKeys[0];
            }
            else
            {
                MessageBox.Show("Nie zostało wybrane żadne sprawozdanie.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            var gridEXLayout1 = new GridEXLayout();
            var group1 = new ExplorerBarGroup();
            var resources = new System.Resources.ResourceManager(typeof(SprawozdanieXmlHelperContent));
            explorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            _uiGrid = new Velletec.Library.Grid.Grid();
            _uiExplorerBar = new Widok.Common.BestiaExplorerBar();
            _uiWybierzBtn = new Widok.Common.BestiaUIButton();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            this.explorerBarContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiExplorerBar)).BeginInit();
            this._uiExplorerBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiAnulujButton
            // 
            this.uiAnulujButton.Location = new System.Drawing.Point(635, 540);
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
            this.uiOKButton.Location = new System.Drawing.Point(408, 544);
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
            this.uiGroupBox1.Controls.Add(this._uiWybierzBtn);
            this.uiGroupBox1.Location = new System.Drawing.Point(3, 525);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(716, 48);
            // 
            // uiCommandBar1
            // 
            this.uiCommandBar1.Name = "uiCommandBar1";
            this.uiCommandBar1.Size = new System.Drawing.Size(720, 24);
            // 
            // uiCommandBar2
            // 
            this.uiCommandBar2.Name = "uiCommandBar2";
            // 
            // uiCommandBar3
            // 
            this.uiCommandBar3.Name = "uiCommandBar3";
            // 
            // explorerBarContainerControl1
            // 
            this.explorerBarContainerControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerBarContainerControl1.Controls.Add(this._uiGrid);
            this.explorerBarContainerControl1.Location = new System.Drawing.Point(4, 27);
            this.explorerBarContainerControl1.Name = "explorerBarContainerControl1";
            this.explorerBarContainerControl1.Size = new System.Drawing.Size(712, 499);
            this.explorerBarContainerControl1.TabIndex = 1;
            // 
            // _uiGrid
            // 
            this._uiGrid.AddRecordContextMenuEnable = false;
            this._uiGrid.AllowAddNewBoolean = false;
            this._uiGrid.AllowDeleteBoolean = false;
            this._uiGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this._uiGrid.AllowEditBoolean = false;
            this._uiGrid.DataSourceID = null;
            this._uiGrid.DeleteRecordContextMenuEnable = false;
            gridEXLayout1.LayoutString = "<GridEXLayoutData><RootTable><ChildTables Collection=\"true\"><Table0 ID=\"Jednostki\"><ChildTables Collection=\"true\"><Table0 ID=\"Sprawozdania\"><Columns Collection=\"true\"><Column0 ID=\"SprawozdanieId\"><Caption>SprawozdanieId</Caption><DataMember>SprawozdanieId</DataMember><Key>SprawozdanieId</Key><Position>0</Position><Visible>False</Visible></Column0><Column1 ID=\"JednostkaId\"><Caption>JednostkaId</Caption><DataMember>JednostkaId</DataMember><Key>JednostkaId</Key><Position>1</Position><Visible>False</Visible></Column1><Column2 ID=\"Typ\"><Caption>Typ</Caption><DataMember>Typ</DataMember><Key>Typ</Key><Position>2</Position><Width>60</Width></Column2><Column3 ID=\"Wersja\"><Caption>Wersja</Caption><DataMember>Wersja</DataMember><Key>Wersja</Key><Position>3</Position><Width>60</Width></Column3><Column4 ID=\"DataSprawozdania\"><Caption>Data</Caption><DataMember>DataSprawozdania</DataMember><Key>DataSprawozdania</Key><Position>4</Position><Width>70</Width></Column4><Column5 ID=\"SymbolPozabudzetowy\"><Caption>Symbol pozabudzetowy</Caption><DataMember>SymbolPozabudzetowy</DataMember><Key>SymbolPozabudzetowy</Key><Position>5</Position><Width>70</Width></Column5><Column6 ID=\"Dzial\"><Caption>Dział</Caption><DataMember>Dzial</DataMember><Key>Dzial</Key><Position>6</Position><Width>50</Width></Column6><Column7 ID=\"Rozdzial\"><Caption>Rozdział</Caption><DataMember>Rozdzial</DataMember><Key>Rozdzial</Key><Position>7</Position><Width>70</Width></Column7><Column8 ID=\"DysponentDotacji\"><Caption>Dysponent dotacji</Caption><DataMember>DysponentDotacji</DataMember><Key>DysponentDotacji</Key><Position>8</Position><Width>80</Width></Column8><Column9 ID=\"RodzajZadania\"><Caption>Rodzaj zadania</Caption><DataMember>RodzajZadania</DataMember><Key>RodzajZadania</Key><Position>9</Position></Column9><Column10 ID=\"BilansLacznyDla\"><Caption>Bilans łączny dla</Caption><DataMember>BilansLacznyDla</DataMember><Key>BilansLacznyDla</Key><Position>10</Position></Column10></Columns><DataMember>Sprawozdania</DataMember><GroupCondition ID=\"\" /><Key>Sprawozdania</Key><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>2</ColIndex></SortKey0><SortKey1 ID=\"SortKey1\"><ColIndex>3</ColIndex></SortKey1></SortKeys></Table0></ChildTables><Columns Collection=\"true\"><Column0 ID=\"JednostkaId\"><Caption>JednostkaId</Caption><DataMember>JednostkaId</DataMember><Key>JednostkaId</Key><Position>0</Position><Visible>False</Visible></Column0><Column1 ID=\"OkresId\"><Caption>OkresId</Caption><DataMember>OkresId</DataMember><Key>OkresId</Key><Position>1</Position><Visible>False</Visible></Column1><Column2 ID=\"Nazwa\"><Caption>Nazwa</Caption><DataMember>Nazwa</DataMember><Key>Nazwa</Key><Position>2</Position><Width>200</Width></Column2><Column3 ID=\"Typ\"><Caption>Typ</Caption><DataMember>Typ</DataMember><Key>Typ</Key><Position>3</Position><Width>50</Width></Column3><Column4 ID=\"Symbol\"><Caption>Symbol</Caption><DataMember>Symbol</DataMember><Key>Symbol</Key><Position>4</Position><Width>50</Width></Column4><Column5 ID=\"Regon\"><Caption>Regon</Caption><DataMember>Regon</DataMember><Key>Regon</Key><Position>5</Position></Column5><Column6 ID=\"WK\"><Caption>WK</Caption><DataMember>WK</DataMember><Key>WK</Key><Position>6</Position><Width>30</Width></Column6><Column7 ID=\"PK\"><Caption>PK</Caption><DataMember>PK</DataMember><Key>PK</Key><Position>7</Position><Width>30</Width></Column7><Column8 ID=\"GK\"><Caption>GK</Caption><DataMember>GK</DataMember><Key>GK</Key><Position>8</Position><Width>30</Width></Column8><Column9 ID=\"GT\"><Caption>GT</Caption><DataMember>GT</DataMember><Key>GT</Key><Position>9</Position><Width>25</Width></Column9><Column10 ID=\"PT\"><Caption>PT</Caption><DataMember>PT</DataMember><Key>PT</Key><Position>10</Position><Width>25</Width></Column10><Column11 ID=\"KodMSWiA\"><Caption>Kod MSWiA</Caption><DataMember>KodMSWiA</DataMember><Key>KodMSWiA</Key><Position>11</Position><Width>75</Width></Column11></Columns><DataMember>Jednostki</DataMember><GroupCondition ID=\"\" /><Key>Jednostki</Key><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>2</ColIndex></SortKey0></SortKeys><RowFormatStyle><FontBold>True</FontBold></RowFormatStyle></Table0></ChildTables><Columns Collection=\"true\"><Column0 ID=\"OkresId\"><Caption>OkresId</Caption><DataMember>OkresId</DataMember><Key>OkresId</Key><Position>0</Position><Visible>False</Visible></Column0><Column1 ID=\"Rok\"><Caption>Rok</Caption><DataMember>Rok</DataMember><Key>Rok</Key><Position>1</Position></Column1><Column2 ID=\"TypOkresu\"><Caption>Typ okresu</Caption><DataMember>TypOkresu</DataMember><Key>TypOkresu</Key><Position>2</Position></Column2><Column3 ID=\"Okres\"><Caption>Nr okresu</Caption><DataMember>Okres</DataMember><Key>Okres</Key><Position>3</Position></Column3></Columns><DataMember>Okresy</DataMember><GroupCondition ID=\"\" /><RowFormatStyle><FontBold>True</FontBold><FontItalic>True</FontItalic></RowFormatStyle></RootTable></GridEXLayoutData>";
            this._uiGrid.DesignTimeLayout = gridEXLayout1;
            this._uiGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._uiGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.FlatBorderless;
            this._uiGrid.EditRecordContextMenuEnable = false;
            this._uiGrid.ExportToExcelContextMenuEnabled = true;
            this._uiGrid.FindContextMenuEnable = true;
            this._uiGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._uiGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
            this._uiGrid.GroupByBoxVisible = false;
            this._uiGrid.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this._uiGrid.Hierarchical = true;
            this._uiGrid.Location = new System.Drawing.Point(0, 0);
            this._uiGrid.Name = "_uiGrid";
            this._uiGrid.PrimaryKeyColumn = "";
            this._uiGrid.PrintPreviewContextMenuEnabled = true;
            this._uiGrid.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this._uiGrid.SaveResourcesInLayout = true;
            this._uiGrid.ShowColumnsContextMenuEnable = true;
            this._uiGrid.Size = new System.Drawing.Size(712, 499);
            this._uiGrid.TabIndex = 0;
            this._uiGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _uiExplorerBar
            // 
            this._uiExplorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._uiExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.WindowsLiveMessenger64;
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl1);
            this._uiExplorerBar.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
            group1.Container = true;
            group1.ContainerControl = this.explorerBarContainerControl1;
            group1.ContainerHeight = 500;
            group1.Expandable = false;
            group1.Key = "Group1";
            group1.Text = "Lista sprawozdań";
            this._uiExplorerBar.Groups.AddRange(new ExplorerBarGroup[] {
            group1});
            this._uiExplorerBar.GroupSeparation = 3;
            this._uiExplorerBar.GroupsFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
            this._uiExplorerBar.HoverItemFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
            this._uiExplorerBar.ItemsFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.WindowsLiveMessenger64;
            this._uiExplorerBar.LeftMargin = 1;
            this._uiExplorerBar.Location = new System.Drawing.Point(0, 0);
            this._uiExplorerBar.Name = "_uiExplorerBar";
            this._uiExplorerBar.RightMargin = 1;
            this._uiExplorerBar.Size = new System.Drawing.Size(720, 528);
            this._uiExplorerBar.TabIndex = 16;
            this._uiExplorerBar.TopMargin = 1;
            // 
            // _uiWybierzBtn
            // 
            this._uiWybierzBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._uiWybierzBtn.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._uiWybierzBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiWybierzBtn.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this._uiWybierzBtn.Icon = ((System.Drawing.Icon)(resources.GetObject("_uiWybierzBtn.Icon")));
            this._uiWybierzBtn.Location = new System.Drawing.Point(552, 16);
            this._uiWybierzBtn.Name = "_uiWybierzBtn";
            this._uiWybierzBtn.ShowFocusRectangle = false;
            this._uiWybierzBtn.Size = new System.Drawing.Size(75, 23);
            this._uiWybierzBtn.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this._uiWybierzBtn.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this._uiWybierzBtn.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWybierzBtn.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiWybierzBtn.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiWybierzBtn.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWybierzBtn.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiWybierzBtn.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this._uiWybierzBtn.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWybierzBtn.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this._uiWybierzBtn.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this._uiWybierzBtn.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWybierzBtn.TabIndex = 11;
            this._uiWybierzBtn.Text = "Wybierz";
            this._uiWybierzBtn.UseThemes = false;
            this._uiWybierzBtn.Click += new System.EventHandler(this._uiWybierzBtn_Click);
            // 
            // SprawozdanieXmlHelperContent
            // 
            this.Controls.Add(this._uiExplorerBar);
            this.Name = "SprawozdanieXmlHelperContent";
            this.Size = new System.Drawing.Size(720, 576);
            this.Controls.SetChildIndex(this.uiGroupBox1, 0);
            this.Controls.SetChildIndex(this.uiOKButton, 0);
            this.Controls.SetChildIndex(this.uiAnulujButton, 0);
            this.Controls.SetChildIndex(this._uiExplorerBar, 0);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            this.explorerBarContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiExplorerBar)).EndInit();
            this._uiExplorerBar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code
    }
}
