namespace Widok.Administracja
{
    partial class EksportDanychStatisticaContent
    {
        private System.ComponentModel.Container components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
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
            Janus.Windows.GridEX.GridEXLayout gridLata_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout multiColumnComboGrupaDochodowa_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridParagrafyDochodowe_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout multiColumnComboGrupaWydatkowa_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridParagrafyWydatkowe_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridAgregacja_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridKolumny_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout uiRaportGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup5 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup6 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup2 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup3 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup4 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            this.explorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.bestiaUIButtonKatalog = new Widok.Common.BestiaUIButton();
            this.editBoxKatalog = new Janus.Windows.GridEX.EditControls.EditBox();
            this.labelKatalog = new System.Windows.Forms.Label();
            this.gridLata = new Velletec.Library.Grid.Grid();
            this.calendarComboData = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.uiComboBoxSprawozdanie = new Janus.Windows.EditControls.UIComboBox();
            this.integerUpDownKwartal = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.labelData = new System.Windows.Forms.Label();
            this.labelSprawozdanie = new System.Windows.Forms.Label();
            this.labelKwartał = new System.Windows.Forms.Label();
            this.labelLata = new System.Windows.Forms.Label();
            this.explorerBarContainerControl5 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.linkLabelGrupaDochodowa = new System.Windows.Forms.LinkLabel();
            this.multiColumnComboGrupaDochodowa = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.linkLabelOdznaczDochodowe = new System.Windows.Forms.LinkLabel();
            this.linkLabelZaznaczDochodowe = new System.Windows.Forms.LinkLabel();
            this.labelParagrafyDochodowe = new System.Windows.Forms.Label();
            this.gridParagrafyDochodowe = new Velletec.Library.Grid.Grid();
            this.explorerBarContainerControl6 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.linkLabelGrupaWydatkowa = new System.Windows.Forms.LinkLabel();
            this.linkLabelOdznaczWydatkowe = new System.Windows.Forms.LinkLabel();
            this.linkLabelZaznaczWydatkowe = new System.Windows.Forms.LinkLabel();
            this.multiColumnComboGrupaWydatkowa = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.labelParagrafyWydatkowe = new System.Windows.Forms.Label();
            this.gridParagrafyWydatkowe = new Velletec.Library.Grid.Grid();
            this.explorerBarContainerControl2 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.gridAgregacja = new Velletec.Library.Grid.Grid();
            this.explorerBarContainerControl3 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.gridKolumny = new Velletec.Library.Grid.Grid();
            this.explorerBarContainerControl4 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.uiRaportGrid = new Velletec.Library.Grid.Grid();
            this.explorerBar = new Widok.Common.BestiaExplorerBar();
            this.uiButtonEksport = new Widok.Common.BestiaUIButton();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            this.explorerBarContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLata)).BeginInit();
            this.explorerBarContainerControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridParagrafyDochodowe)).BeginInit();
            this.explorerBarContainerControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridParagrafyWydatkowe)).BeginInit();
            this.explorerBarContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAgregacja)).BeginInit();
            this.explorerBarContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridKolumny)).BeginInit();
            this.explorerBarContainerControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiRaportGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
            this.explorerBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiAnulujButton
            // 
            this.uiAnulujButton.Location = new System.Drawing.Point(587, 724);
            this.uiAnulujButton.Name = "uiAnulujButton";
            this.uiAnulujButton.StateStyles.FormatStyle.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiAnulujButton.StateStyles.FormatStyle.BackColorGradient = global::System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiAnulujButton.StateStyles.FormatStyle.BackgroundGradientMode = global::Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackColorGradient = global::System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = global::Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColorGradient = global::System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = global::Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColorGradient = global::System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = global::Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            // 
            // uiOKButton
            // 
            this.uiOKButton.Location = new System.Drawing.Point(456, 724);
            this.uiOKButton.Name = "uiOKButton";
            this.uiOKButton.StateStyles.FormatStyle.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiOKButton.StateStyles.FormatStyle.BackColorGradient = global::System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiOKButton.StateStyles.FormatStyle.BackgroundGradientMode = global::Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.uiOKButton.StateStyles.HotFormatStyle.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiOKButton.StateStyles.HotFormatStyle.BackColorGradient = global::System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiOKButton.StateStyles.HotFormatStyle.BackgroundGradientMode = global::Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.uiOKButton.StateStyles.PressedFormatStyle.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiOKButton.StateStyles.PressedFormatStyle.BackColorGradient = global::System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiOKButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = global::Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackColorGradient = global::System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = global::Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.uiOKButton.Visible = false;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.uiButtonEksport);
            this.uiGroupBox1.Location = new System.Drawing.Point(3, 709);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(668, 48);
            // 
            // uiCommandBar1
            // 
            this.uiCommandBar1.Name = "uiCommandBar1";
            this.uiCommandBar1.Size = new System.Drawing.Size(672, 24);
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
            this.explorerBarContainerControl1.Controls.Add(this.bestiaUIButtonKatalog);
            this.explorerBarContainerControl1.Controls.Add(this.editBoxKatalog);
            this.explorerBarContainerControl1.Controls.Add(this.labelKatalog);
            this.explorerBarContainerControl1.Controls.Add(this.gridLata);
            this.explorerBarContainerControl1.Controls.Add(this.calendarComboData);
            this.explorerBarContainerControl1.Controls.Add(this.uiComboBoxSprawozdanie);
            this.explorerBarContainerControl1.Controls.Add(this.integerUpDownKwartal);
            this.explorerBarContainerControl1.Controls.Add(this.labelData);
            this.explorerBarContainerControl1.Controls.Add(this.labelSprawozdanie);
            this.explorerBarContainerControl1.Controls.Add(this.labelKwartał);
            this.explorerBarContainerControl1.Controls.Add(this.labelLata);
            this.explorerBarContainerControl1.Location = new System.Drawing.Point(4, 27);
            this.explorerBarContainerControl1.Name = "explorerBarContainerControl1";
            this.explorerBarContainerControl1.Size = new System.Drawing.Size(664, 273);
            this.explorerBarContainerControl1.TabIndex = 1;
            // 
            // bestiaUIButtonKatalog
            // 
            this.bestiaUIButtonKatalog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bestiaUIButtonKatalog.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.bestiaUIButtonKatalog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bestiaUIButtonKatalog.FlatBorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this.bestiaUIButtonKatalog.Location = new System.Drawing.Point(553, 8);
            this.bestiaUIButtonKatalog.Name = "bestiaUIButtonKatalog";
            this.bestiaUIButtonKatalog.ShowFocusRectangle = false;
            this.bestiaUIButtonKatalog.Size = new System.Drawing.Size(88, 20);
            this.bestiaUIButtonKatalog.StateStyles.FormatStyle.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.bestiaUIButtonKatalog.StateStyles.FormatStyle.BackColorGradient = global::System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.bestiaUIButtonKatalog.StateStyles.FormatStyle.BackgroundGradientMode = global::Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.bestiaUIButtonKatalog.StateStyles.HotFormatStyle.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.bestiaUIButtonKatalog.StateStyles.HotFormatStyle.BackColorGradient = global::System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.bestiaUIButtonKatalog.StateStyles.HotFormatStyle.BackgroundGradientMode = global::Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.bestiaUIButtonKatalog.StateStyles.PressedFormatStyle.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.bestiaUIButtonKatalog.StateStyles.PressedFormatStyle.BackColorGradient = global::System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.bestiaUIButtonKatalog.StateStyles.PressedFormatStyle.BackgroundGradientMode = global::Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.bestiaUIButtonKatalog.StateStyles.SelectedFormatStyle.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.bestiaUIButtonKatalog.StateStyles.SelectedFormatStyle.BackColorGradient = global::System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.bestiaUIButtonKatalog.StateStyles.SelectedFormatStyle.BackgroundGradientMode = global::Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.bestiaUIButtonKatalog.TabIndex = 2;
            this.bestiaUIButtonKatalog.Text = "Wybierz";
            this.bestiaUIButtonKatalog.UseThemes = false;
            this.bestiaUIButtonKatalog.Click += new System.EventHandler(this.bestiaUIButtonKatalog_Click);
            // 
            // editBoxKatalog
            // 
            this.editBoxKatalog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editBoxKatalog.AutoScrollMargin = new global::System.Drawing.Size(0, 0);
            this.editBoxKatalog.AutoScrollMinSize = new global::System.Drawing.Size(0, 0);
            this.editBoxKatalog.Location = new System.Drawing.Point(112, 8);
            this.editBoxKatalog.Name = "editBoxKatalog";
            this.editBoxKatalog.Size = new System.Drawing.Size(440, 20);
            this.editBoxKatalog.TabIndex = 1;
            this.editBoxKatalog.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.editBoxKatalog.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // labelKatalog
            // 
            this.labelKatalog.BackColor = global::System.Drawing.Color.Transparent;
            this.labelKatalog.Location = new System.Drawing.Point(8, 8);
            this.labelKatalog.Name = "labelKatalog";
            this.labelKatalog.TabIndex = 0;
            this.labelKatalog.Text = "Folder";
            // 
            // gridLata
            // 
            this.gridLata.AddRecordContextMenuEnable = true;
            this.gridLata.AllowAddNewBoolean = false;
            this.gridLata.AllowDeleteBoolean = false;
            this.gridLata.AllowEditBoolean = true;
            this.gridLata.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridLata.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuść" +
    " nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
            this.gridLata.ColumnAutoResize = true;
            this.gridLata.DataSourceID = null;
            this.gridLata.DefaultLayoutName = "";
            this.gridLata.DeleteRecordContextMenuEnable = false;
            gridLata_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"Zaznacz\"><Caption>Zaznacz</Caption><ColumnType>CheckBox</ColumnType><DataMember>Zaznacz</DataMember><EditType>CheckBox</EditType><Key>Zaznacz</Key><Position>0</Position><Width>53</Width></Column0><Column1 ID=\"oks_Rok\"><Caption>Rok</Caption><DataMember>oks_Rok</DataMember><Key>oks_Rok</Key><Position>1</Position><Width>473</Width></Column1></Columns><GroupCondition ID=\"\" /><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>1</ColIndex></SortKey0></SortKeys></RootTable></GridEXLayoutData>";
            this.gridLata.DesignTimeLayout = gridLata_DesignTimeLayout;
            this.gridLata.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridLata.EditRecordContextMenuEnable = true;
            this.gridLata.ExportToExcelContextMenuEnabled = true;
            this.gridLata.FindContextMenuEnable = true;
            this.gridLata.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridLata.FoundCellColor = global::System.Drawing.Color.YellowGreen;
            this.gridLata.GroupByBoxVisible = false;
            this.gridLata.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gridLata.Location = new System.Drawing.Point(112, 104);
            this.gridLata.Name = "gridLata";
            this.gridLata.PLUSSignAlwaysInHierarchical = false;
            this.gridLata.PrimaryKeyColumn = "";
            this.gridLata.PrintPreviewContextMenuEnabled = true;
            this.gridLata.SaveResourcesInLayout = true;
            this.gridLata.ShowColumnsContextMenuEnable = true;
            this.gridLata.Size = new System.Drawing.Size(528, 164);
            this.gridLata.TabIndex = 10;
            this.gridLata.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // calendarComboData
            // 
            this.calendarComboData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.calendarComboData.DropDownCalendar.Location = new global::System.Drawing.Point(0, 0);
            this.calendarComboData.DropDownCalendar.Name = "";
            this.calendarComboData.DropDownCalendar.Size = new global::System.Drawing.Size(170, 173);
            this.calendarComboData.DropDownCalendar.TabIndex = 0;
            this.calendarComboData.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.calendarComboData.Location = new System.Drawing.Point(112, 56);
            this.calendarComboData.Name = "calendarComboData";
            this.calendarComboData.Size = new System.Drawing.Size(528, 20);
            this.calendarComboData.TabIndex = 6;
            this.calendarComboData.TodayButtonText = "Dziś";
            this.calendarComboData.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // uiComboBoxSprawozdanie
            // 
            this.uiComboBoxSprawozdanie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiComboBoxSprawozdanie.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.uiComboBoxSprawozdanie.Location = new System.Drawing.Point(112, 32);
            this.uiComboBoxSprawozdanie.Name = "uiComboBoxSprawozdanie";
            this.uiComboBoxSprawozdanie.Size = new System.Drawing.Size(528, 20);
            this.uiComboBoxSprawozdanie.TabIndex = 4;
            this.uiComboBoxSprawozdanie.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.uiComboBoxSprawozdanie.TextChanged += new System.EventHandler(this.uiComboBoxSprawozdanie_TextChanged);
            // 
            // integerUpDownKwartal
            // 
            this.integerUpDownKwartal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.integerUpDownKwartal.AutoScrollMargin = new global::System.Drawing.Size(0, 0);
            this.integerUpDownKwartal.AutoScrollMinSize = new global::System.Drawing.Size(0, 0);
            this.integerUpDownKwartal.Location = new System.Drawing.Point(112, 80);
            this.integerUpDownKwartal.Maximum = 5;
            this.integerUpDownKwartal.Minimum = 1;
            this.integerUpDownKwartal.Name = "integerUpDownKwartal";
            this.integerUpDownKwartal.Size = new System.Drawing.Size(528, 20);
            this.integerUpDownKwartal.TabIndex = 8;
            this.integerUpDownKwartal.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.integerUpDownKwartal.Value = 1;
            this.integerUpDownKwartal.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // labelData
            // 
            this.labelData.BackColor = global::System.Drawing.Color.Transparent;
            this.labelData.Location = new System.Drawing.Point(8, 56);
            this.labelData.Name = "labelData";
            this.labelData.TabIndex = 5;
            this.labelData.Text = "Stan na";
            // 
            // labelSprawozdanie
            // 
            this.labelSprawozdanie.BackColor = global::System.Drawing.Color.Transparent;
            this.labelSprawozdanie.Location = new System.Drawing.Point(8, 32);
            this.labelSprawozdanie.Name = "labelSprawozdanie";
            this.labelSprawozdanie.TabIndex = 3;
            this.labelSprawozdanie.Text = "Sprawozdanie";
            // 
            // labelKwartał
            // 
            this.labelKwartał.BackColor = global::System.Drawing.Color.Transparent;
            this.labelKwartał.Location = new System.Drawing.Point(8, 80);
            this.labelKwartał.Name = "labelKwartał";
            this.labelKwartał.TabIndex = 7;
            this.labelKwartał.Text = "Kwartał";
            // 
            // labelLata
            // 
            this.labelLata.BackColor = global::System.Drawing.Color.Transparent;
            this.labelLata.Location = new System.Drawing.Point(8, 104);
            this.labelLata.Name = "labelLata";
            this.labelLata.TabIndex = 9;
            this.labelLata.Text = "Lata";
            // 
            // explorerBarContainerControl5
            // 
            this.explorerBarContainerControl5.Controls.Add(this.linkLabelGrupaDochodowa);
            this.explorerBarContainerControl5.Controls.Add(this.multiColumnComboGrupaDochodowa);
            this.explorerBarContainerControl5.Controls.Add(this.linkLabelOdznaczDochodowe);
            this.explorerBarContainerControl5.Controls.Add(this.linkLabelZaznaczDochodowe);
            this.explorerBarContainerControl5.Controls.Add(this.labelParagrafyDochodowe);
            this.explorerBarContainerControl5.Controls.Add(this.gridParagrafyDochodowe);
            this.explorerBarContainerControl5.Location = new System.Drawing.Point(4, 204);
            this.explorerBarContainerControl5.Name = "explorerBarContainerControl5";
            this.explorerBarContainerControl5.Size = new System.Drawing.Size(664, 98);
            this.explorerBarContainerControl5.TabIndex = 5;
            // 
            // linkLabelGrupaDochodowa
            // 
            this.linkLabelGrupaDochodowa.BackColor = global::System.Drawing.Color.Transparent;
            this.linkLabelGrupaDochodowa.Location = new System.Drawing.Point(8, 8);
            this.linkLabelGrupaDochodowa.Name = "linkLabelGrupaDochodowa";
            this.linkLabelGrupaDochodowa.TabIndex = 17;
            this.linkLabelGrupaDochodowa.TabStop = true;
            this.linkLabelGrupaDochodowa.Text = "Zaznacz grupę";
            this.linkLabelGrupaDochodowa.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGrupaDochodowa_LinkClicked);
            // 
            // multiColumnComboGrupaDochodowa
            // 
            this.multiColumnComboGrupaDochodowa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.multiColumnComboGrupaDochodowa.AutoScrollMargin = new global::System.Drawing.Size(0, 0);
            this.multiColumnComboGrupaDochodowa.AutoScrollMinSize = new global::System.Drawing.Size(0, 0);
            multiColumnComboGrupaDochodowa_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"slo_ID\"><Caption>ID</Caption><DataMember>slo_ID</DataMember><Key>slo_ID</Key><Position>0</Position><Visible>False</Visible></Column0><Column1 ID=\"slo_Nazwa\"><Caption>Nazwa</Caption><DataMember>slo_Nazwa</DataMember><Key>slo_Nazwa</Key><Position>1</Position></Column1></Columns><GroupCondition ID=\"\" /></RootTable><RowWithErrorsFormatStyle><PredefinedStyle>RowWithErrorsFormatStyle</PredefinedStyle></RowWithErrorsFormatStyle><LinkFormatStyle><PredefinedStyle>LinkFormatStyle</PredefinedStyle></LinkFormatStyle><CardCaptionFormatStyle><PredefinedStyle>CardCaptionFormatStyle</PredefinedStyle></CardCaptionFormatStyle><GroupByBoxFormatStyle><PredefinedStyle>GroupByBoxFormatStyle</PredefinedStyle></GroupByBoxFormatStyle><GroupByBoxInfoFormatStyle><PredefinedStyle>GroupByBoxInfoFormatStyle</PredefinedStyle></GroupByBoxInfoFormatStyle><GroupRowFormatStyle><PredefinedStyle>GroupRowFormatStyle</PredefinedStyle></GroupRowFormatStyle><HeaderFormatStyle><PredefinedStyle>HeaderFormatStyle</PredefinedStyle></HeaderFormatStyle><PreviewRowFormatStyle><PredefinedStyle>PreviewRowFormatStyle</PredefinedStyle></PreviewRowFormatStyle><RowFormatStyle><PredefinedStyle>RowFormatStyle</PredefinedStyle></RowFormatStyle><SelectedFormatStyle><PredefinedStyle>SelectedFormatStyle</PredefinedStyle></SelectedFormatStyle><SelectedInactiveFormatStyle><PredefinedStyle>SelectedInactiveFormatStyle</PredefinedStyle></SelectedInactiveFormatStyle><WatermarkImage /><ControlStyle /><VisualStyle>Standard</VisualStyle><AllowEdit>False</AllowEdit><ColumnAutoResize>True</ColumnAutoResize><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>slo_Nazwa</DisplayMember><ValueMember>slo_ID</ValueMember></GridEXLayoutData>";
            this.multiColumnComboGrupaDochodowa.DesignTimeLayout = multiColumnComboGrupaDochodowa_DesignTimeLayout;
            this.multiColumnComboGrupaDochodowa.DisplayMember = "slo_Nazwa";
            this.multiColumnComboGrupaDochodowa.Location = new System.Drawing.Point(112, 8);
            this.multiColumnComboGrupaDochodowa.Name = "multiColumnComboGrupaDochodowa";
            this.multiColumnComboGrupaDochodowa.SelectedItem = null;
            this.multiColumnComboGrupaDochodowa.Size = new System.Drawing.Size(528, 20);
            this.multiColumnComboGrupaDochodowa.TabIndex = 16;
            this.multiColumnComboGrupaDochodowa.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.multiColumnComboGrupaDochodowa.Value = null;
            this.multiColumnComboGrupaDochodowa.ValueMember = "slo_ID";
            // 
            // linkLabelOdznaczDochodowe
            // 
            this.linkLabelOdznaczDochodowe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelOdznaczDochodowe.BackColor = global::System.Drawing.Color.Transparent;
            this.linkLabelOdznaczDochodowe.Location = new System.Drawing.Point(216, 78);
            this.linkLabelOdznaczDochodowe.Name = "linkLabelOdznaczDochodowe";
            this.linkLabelOdznaczDochodowe.Size = new System.Drawing.Size(104, 16);
            this.linkLabelOdznaczDochodowe.TabIndex = 14;
            this.linkLabelOdznaczDochodowe.TabStop = true;
            this.linkLabelOdznaczDochodowe.Text = "Odznacz wszystkie";
            this.linkLabelOdznaczDochodowe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelOdznaczDochodowe_LinkClicked);
            // 
            // linkLabelZaznaczDochodowe
            // 
            this.linkLabelZaznaczDochodowe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelZaznaczDochodowe.BackColor = global::System.Drawing.Color.Transparent;
            this.linkLabelZaznaczDochodowe.Location = new System.Drawing.Point(112, 78);
            this.linkLabelZaznaczDochodowe.Name = "linkLabelZaznaczDochodowe";
            this.linkLabelZaznaczDochodowe.Size = new System.Drawing.Size(104, 16);
            this.linkLabelZaznaczDochodowe.TabIndex = 13;
            this.linkLabelZaznaczDochodowe.TabStop = true;
            this.linkLabelZaznaczDochodowe.Text = "Zaznacz wszystkie";
            this.linkLabelZaznaczDochodowe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelZaznaczDochodowe_LinkClicked);
            // 
            // labelParagrafyDochodowe
            // 
            this.labelParagrafyDochodowe.BackColor = global::System.Drawing.Color.Transparent;
            this.labelParagrafyDochodowe.Location = new System.Drawing.Point(8, 32);
            this.labelParagrafyDochodowe.Name = "labelParagrafyDochodowe";
            this.labelParagrafyDochodowe.TabIndex = 10;
            this.labelParagrafyDochodowe.Text = "Paragrafy";
            // 
            // gridParagrafyDochodowe
            // 
            this.gridParagrafyDochodowe.AddRecordContextMenuEnable = false;
            this.gridParagrafyDochodowe.AllowAddNewBoolean = false;
            this.gridParagrafyDochodowe.AllowDeleteBoolean = false;
            this.gridParagrafyDochodowe.AllowEditBoolean = true;
            this.gridParagrafyDochodowe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridParagrafyDochodowe.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuść" +
    " nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
            this.gridParagrafyDochodowe.ColumnAutoResize = true;
            this.gridParagrafyDochodowe.DataSourceID = null;
            this.gridParagrafyDochodowe.DefaultLayoutName = "";
            this.gridParagrafyDochodowe.DeleteRecordContextMenuEnable = false;
            gridParagrafyDochodowe_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"Zaznacz\"><Caption>Zaznacz</Caption><ColumnType>CheckBox</ColumnType><DataMember>Zaznacz</DataMember><EditType>CheckBox</EditType><Key>Zaznacz</Key><Position>0</Position><Width>58</Width></Column0><Column1 ID=\"par_ID\"><Caption>ID</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>par_ID</DataMember><EditType>NoEdit</EditType><Key>par_ID</Key><Position>1</Position><Visible>False</Visible></Column1><Column2 ID=\"par_ConstID\"><Caption>StałeID</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>par_ConstID</DataMember><EditType>NoEdit</EditType><Key>par_ConstID</Key><Position>2</Position><Visible>False</Visible></Column2><Column3 ID=\"par_Symbol\"><Caption>Symbol</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>par_Symbol</DataMember><EditType>NoEdit</EditType><Key>par_Symbol</Key><MaxLength>3</MaxLength><Position>3</Position><Width>74</Width></Column3><Column4 ID=\"par_Tekst\"><Caption>Tekst</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>par_Tekst</DataMember><EditType>NoEdit</EditType><Key>par_Tekst</Key><MaxLength>500</MaxLength><Position>4</Position><Width>378</Width></Column4><Column5 ID=\"par_Uwagi\"><Caption>Uwagi</Caption><DataMember>par_Uwagi</DataMember><EditType>NoEdit</EditType><Key>par_Uwagi</Key><MaxLength>1073741823</MaxLength><Position>5</Position><Visible>False</Visible></Column5><Column6 ID=\"par_Wersja\"><Caption>Wersja</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>par_Wersja</DataMember><EditType>NoEdit</EditType><Key>par_Wersja</Key><Position>6</Position><Visible>False</Visible></Column6><Column7 ID=\"par_DataOd\"><Caption>Data od</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>par_DataOd</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>NoEdit</EditType><FormatString>d</FormatString><Key>par_DataOd</Key><Position>7</Position><Visible>False</Visible></Column7><Column8 ID=\"par_DataDo\"><Caption>Data do</Caption><DataMember>par_DataDo</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>NoEdit</EditType><FormatString>d</FormatString><Key>par_DataDo</Key><Position>8</Position><Visible>False</Visible></Column8><Column9 ID=\"par_Atrybut\"><Caption>Atrybut</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>par_Atrybut</DataMember><EditType>NoEdit</EditType><Key>par_Atrybut</Key><Position>9</Position><Visible>False</Visible></Column9><Column10 ID=\"par_rozp_ID\"><Caption>par_rozp_ID</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>par_rozp_ID</DataMember><EditType>NoEdit</EditType><Key>par_rozp_ID</Key><Position>10</Position><Visible>False</Visible></Column10><Column11 ID=\"par_Typ_slo_ID\"><Caption>par_Typ_slo_ID</Caption><DataMember>par_Typ_slo_ID</DataMember><EditType>NoEdit</EditType><Key>par_Typ_slo_ID</Key><Position>11</Position><Visible>False</Visible></Column11><Column12 ID=\"par_Kategoria\"><Caption>Kategoria</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>par_Kategoria</DataMember><EditType>NoEdit</EditType><Key>par_Kategoria</Key><Position>12</Position><Visible>False</Visible></Column12></Columns><GroupCondition ID=\"\" /><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>3</ColIndex></SortKey0></SortKeys></RootTable></GridEXLayoutData>";
            this.gridParagrafyDochodowe.DesignTimeLayout = gridParagrafyDochodowe_DesignTimeLayout;
            this.gridParagrafyDochodowe.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridParagrafyDochodowe.EditRecordContextMenuEnable = false;
            this.gridParagrafyDochodowe.ExportToExcelContextMenuEnabled = true;
            this.gridParagrafyDochodowe.FindContextMenuEnable = true;
            this.gridParagrafyDochodowe.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridParagrafyDochodowe.FoundCellColor = global::System.Drawing.Color.YellowGreen;
            this.gridParagrafyDochodowe.GroupByBoxVisible = false;
            this.gridParagrafyDochodowe.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gridParagrafyDochodowe.Location = new System.Drawing.Point(112, 32);
            this.gridParagrafyDochodowe.Name = "gridParagrafyDochodowe";
            this.gridParagrafyDochodowe.PLUSSignAlwaysInHierarchical = false;
            this.gridParagrafyDochodowe.PrimaryKeyColumn = "";
            this.gridParagrafyDochodowe.PrintPreviewContextMenuEnabled = true;
            this.gridParagrafyDochodowe.SaveResourcesInLayout = true;
            this.gridParagrafyDochodowe.ShowColumnsContextMenuEnable = true;
            this.gridParagrafyDochodowe.Size = new System.Drawing.Size(528, 46);
            this.gridParagrafyDochodowe.TabIndex = 0;
            this.gridParagrafyDochodowe.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // explorerBarContainerControl6
            // 
            this.explorerBarContainerControl6.Controls.Add(this.linkLabelGrupaWydatkowa);
            this.explorerBarContainerControl6.Controls.Add(this.linkLabelOdznaczWydatkowe);
            this.explorerBarContainerControl6.Controls.Add(this.linkLabelZaznaczWydatkowe);
            this.explorerBarContainerControl6.Controls.Add(this.multiColumnComboGrupaWydatkowa);
            this.explorerBarContainerControl6.Controls.Add(this.labelParagrafyWydatkowe);
            this.explorerBarContainerControl6.Controls.Add(this.gridParagrafyWydatkowe);
            this.explorerBarContainerControl6.Location = new System.Drawing.Point(4, 231);
            this.explorerBarContainerControl6.Name = "explorerBarContainerControl6";
            this.explorerBarContainerControl6.Size = new System.Drawing.Size(664, 132);
            this.explorerBarContainerControl6.TabIndex = 6;
            // 
            // linkLabelGrupaWydatkowa
            // 
            this.linkLabelGrupaWydatkowa.BackColor = global::System.Drawing.Color.Transparent;
            this.linkLabelGrupaWydatkowa.Location = new System.Drawing.Point(8, 8);
            this.linkLabelGrupaWydatkowa.Name = "linkLabelGrupaWydatkowa";
            this.linkLabelGrupaWydatkowa.TabIndex = 22;
            this.linkLabelGrupaWydatkowa.TabStop = true;
            this.linkLabelGrupaWydatkowa.Text = "Zaznacz grupę";
            this.linkLabelGrupaWydatkowa.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGrupaWydatkowa_LinkClicked);
            // 
            // linkLabelOdznaczWydatkowe
            // 
            this.linkLabelOdznaczWydatkowe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelOdznaczWydatkowe.BackColor = global::System.Drawing.Color.Transparent;
            this.linkLabelOdznaczWydatkowe.Location = new System.Drawing.Point(216, 114);
            this.linkLabelOdznaczWydatkowe.Name = "linkLabelOdznaczWydatkowe";
            this.linkLabelOdznaczWydatkowe.Size = new System.Drawing.Size(104, 16);
            this.linkLabelOdznaczWydatkowe.TabIndex = 21;
            this.linkLabelOdznaczWydatkowe.TabStop = true;
            this.linkLabelOdznaczWydatkowe.Text = "Odznacz wszystkie";
            this.linkLabelOdznaczWydatkowe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelOdznaczWydatkowe_LinkClicked);
            // 
            // linkLabelZaznaczWydatkowe
            // 
            this.linkLabelZaznaczWydatkowe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelZaznaczWydatkowe.BackColor = global::System.Drawing.Color.Transparent;
            this.linkLabelZaznaczWydatkowe.Location = new System.Drawing.Point(112, 114);
            this.linkLabelZaznaczWydatkowe.Name = "linkLabelZaznaczWydatkowe";
            this.linkLabelZaznaczWydatkowe.Size = new System.Drawing.Size(104, 16);
            this.linkLabelZaznaczWydatkowe.TabIndex = 20;
            this.linkLabelZaznaczWydatkowe.TabStop = true;
            this.linkLabelZaznaczWydatkowe.Text = "Zaznacz wszystkie";
            this.linkLabelZaznaczWydatkowe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelZaznaczWydatkowe_LinkClicked);
            // 
            // multiColumnComboGrupaWydatkowa
            // 
            this.multiColumnComboGrupaWydatkowa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.multiColumnComboGrupaWydatkowa.AutoScrollMargin = new global::System.Drawing.Size(0, 0);
            this.multiColumnComboGrupaWydatkowa.AutoScrollMinSize = new global::System.Drawing.Size(0, 0);
            multiColumnComboGrupaWydatkowa_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"slo_ID\"><Caption>ID</Caption><DataMember>slo_ID</DataMember><Key>slo_ID</Key><Position>0</Position><Visible>False</Visible></Column0><Column1 ID=\"slo_Nazwa\"><Caption>Nazwa</Caption><DataMember>slo_Nazwa</DataMember><Key>slo_Nazwa</Key><Position>1</Position></Column1></Columns><GroupCondition ID=\"\" /></RootTable><RowWithErrorsFormatStyle><PredefinedStyle>RowWithErrorsFormatStyle</PredefinedStyle></RowWithErrorsFormatStyle><LinkFormatStyle><PredefinedStyle>LinkFormatStyle</PredefinedStyle></LinkFormatStyle><CardCaptionFormatStyle><PredefinedStyle>CardCaptionFormatStyle</PredefinedStyle></CardCaptionFormatStyle><GroupByBoxFormatStyle><PredefinedStyle>GroupByBoxFormatStyle</PredefinedStyle></GroupByBoxFormatStyle><GroupByBoxInfoFormatStyle><PredefinedStyle>GroupByBoxInfoFormatStyle</PredefinedStyle></GroupByBoxInfoFormatStyle><GroupRowFormatStyle><PredefinedStyle>GroupRowFormatStyle</PredefinedStyle></GroupRowFormatStyle><HeaderFormatStyle><PredefinedStyle>HeaderFormatStyle</PredefinedStyle></HeaderFormatStyle><PreviewRowFormatStyle><PredefinedStyle>PreviewRowFormatStyle</PredefinedStyle></PreviewRowFormatStyle><RowFormatStyle><PredefinedStyle>RowFormatStyle</PredefinedStyle></RowFormatStyle><SelectedFormatStyle><PredefinedStyle>SelectedFormatStyle</PredefinedStyle></SelectedFormatStyle><SelectedInactiveFormatStyle><PredefinedStyle>SelectedInactiveFormatStyle</PredefinedStyle></SelectedInactiveFormatStyle><WatermarkImage /><ControlStyle /><VisualStyle>Standard</VisualStyle><AllowEdit>False</AllowEdit><ColumnAutoResize>True</ColumnAutoResize><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>slo_Nazwa</DisplayMember><ValueMember>slo_ID</ValueMember></GridEXLayoutData>";
            this.multiColumnComboGrupaWydatkowa.DesignTimeLayout = multiColumnComboGrupaWydatkowa_DesignTimeLayout;
            this.multiColumnComboGrupaWydatkowa.DisplayMember = "slo_Nazwa";
            this.multiColumnComboGrupaWydatkowa.Location = new System.Drawing.Point(112, 8);
            this.multiColumnComboGrupaWydatkowa.Name = "multiColumnComboGrupaWydatkowa";
            this.multiColumnComboGrupaWydatkowa.SelectedItem = null;
            this.multiColumnComboGrupaWydatkowa.Size = new System.Drawing.Size(528, 20);
            this.multiColumnComboGrupaWydatkowa.TabIndex = 19;
            this.multiColumnComboGrupaWydatkowa.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.multiColumnComboGrupaWydatkowa.Value = null;
            this.multiColumnComboGrupaWydatkowa.ValueMember = "slo_ID";
            // 
            // labelParagrafyWydatkowe
            // 
            this.labelParagrafyWydatkowe.BackColor = global::System.Drawing.Color.Transparent;
            this.labelParagrafyWydatkowe.Location = new System.Drawing.Point(8, 32);
            this.labelParagrafyWydatkowe.Name = "labelParagrafyWydatkowe";
            this.labelParagrafyWydatkowe.TabIndex = 13;
            this.labelParagrafyWydatkowe.Text = "Paragrafy";
            // 
            // gridParagrafyWydatkowe
            // 
            this.gridParagrafyWydatkowe.AddRecordContextMenuEnable = false;
            this.gridParagrafyWydatkowe.AllowAddNewBoolean = false;
            this.gridParagrafyWydatkowe.AllowDeleteBoolean = false;
            this.gridParagrafyWydatkowe.AllowEditBoolean = true;
            this.gridParagrafyWydatkowe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridParagrafyWydatkowe.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuść" +
    " nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
            this.gridParagrafyWydatkowe.ColumnAutoResize = true;
            this.gridParagrafyWydatkowe.DataSourceID = null;
            this.gridParagrafyWydatkowe.DefaultLayoutName = "";
            this.gridParagrafyWydatkowe.DeleteRecordContextMenuEnable = false;
            gridParagrafyWydatkowe_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"Zaznacz\"><Caption>Zaznacz</Caption><ColumnType>CheckBox</ColumnType><DataMember>Zaznacz</DataMember><EditType>CheckBox</EditType><Key>Zaznacz</Key><Position>0</Position><Width>60</Width></Column0><Column1 ID=\"par_ID\"><Caption>ID</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>par_ID</DataMember><EditType>NoEdit</EditType><Key>par_ID</Key><Position>1</Position><Visible>False</Visible><Width>159</Width></Column1><Column2 ID=\"par_ConstID\"><Caption>StałeID</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>par_ConstID</DataMember><EditType>NoEdit</EditType><Key>par_ConstID</Key><Position>2</Position><Visible>False</Visible><Width>122</Width></Column2><Column3 ID=\"par_Symbol\"><Caption>Symbol</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>par_Symbol</DataMember><EditType>NoEdit</EditType><Key>par_Symbol</Key><MaxLength>3</MaxLength><Position>3</Position><Width>77</Width></Column3><Column4 ID=\"par_Tekst\"><Caption>Tekst</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>par_Tekst</DataMember><EditType>NoEdit</EditType><Key>par_Tekst</Key><MaxLength>500</MaxLength><Position>4</Position><Width>389</Width></Column4><Column5 ID=\"par_Uwagi\"><Caption>Uwagi</Caption><DataMember>par_Uwagi</DataMember><EditType>NoEdit</EditType><Key>par_Uwagi</Key><MaxLength>1073741823</MaxLength><Position>5</Position><Visible>False</Visible><Width>107</Width></Column5><Column6 ID=\"par_Wersja\"><Caption>Wersja</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>par_Wersja</DataMember><EditType>NoEdit</EditType><Key>par_Wersja</Key><Position>6</Position><Visible>False</Visible><Width>88</Width></Column6><Column7 ID=\"par_DataOd\"><Caption>Data od</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>par_DataOd</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>NoEdit</EditType><FormatString>d</FormatString><Key>par_DataOd</Key><Position>7</Position><Visible>False</Visible><Width>75</Width></Column7><Column8 ID=\"par_DataDo\"><Caption>Data do</Caption><DataMember>par_DataDo</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>NoEdit</EditType><FormatString>d</FormatString><Key>par_DataDo</Key><Position>8</Position><Visible>False</Visible><Width>65</Width></Column8><Column9 ID=\"par_Atrybut\"><Caption>Atrybut</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>par_Atrybut</DataMember><EditType>NoEdit</EditType><Key>par_Atrybut</Key><Position>9</Position><Visible>False</Visible><Width>57</Width></Column9><Column10 ID=\"par_rozp_ID\"><Caption>par_rozp_ID</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>par_rozp_ID</DataMember><EditType>NoEdit</EditType><Key>par_rozp_ID</Key><Position>10</Position><Visible>False</Visible><Width>51</Width></Column10><Column11 ID=\"par_Typ_slo_ID\"><Caption>par_Typ_slo_ID</Caption><DataMember>par_Typ_slo_ID</DataMember><EditType>NoEdit</EditType><Key>par_Typ_slo_ID</Key><Position>11</Position><Visible>False</Visible><Width>46</Width></Column11><Column12 ID=\"par_Kategoria\"><Caption>Kategoria</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>par_Kategoria</DataMember><EditType>NoEdit</EditType><Key>par_Kategoria</Key><Position>12</Position><Visible>False</Visible><Width>42</Width></Column12></Columns><GroupCondition ID=\"\" /><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>3</ColIndex></SortKey0></SortKeys></RootTable></GridEXLayoutData>";
            this.gridParagrafyWydatkowe.DesignTimeLayout = gridParagrafyWydatkowe_DesignTimeLayout;
            this.gridParagrafyWydatkowe.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridParagrafyWydatkowe.EditRecordContextMenuEnable = false;
            this.gridParagrafyWydatkowe.ExportToExcelContextMenuEnabled = true;
            this.gridParagrafyWydatkowe.FindContextMenuEnable = true;
            this.gridParagrafyWydatkowe.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridParagrafyWydatkowe.FoundCellColor = global::System.Drawing.Color.YellowGreen;
            this.gridParagrafyWydatkowe.GroupByBoxVisible = false;
            this.gridParagrafyWydatkowe.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gridParagrafyWydatkowe.Location = new System.Drawing.Point(112, 32);
            this.gridParagrafyWydatkowe.Name = "gridParagrafyWydatkowe";
            this.gridParagrafyWydatkowe.PLUSSignAlwaysInHierarchical = false;
            this.gridParagrafyWydatkowe.PrimaryKeyColumn = "";
            this.gridParagrafyWydatkowe.PrintPreviewContextMenuEnabled = true;
            this.gridParagrafyWydatkowe.SaveResourcesInLayout = true;
            this.gridParagrafyWydatkowe.ShowColumnsContextMenuEnable = true;
            this.gridParagrafyWydatkowe.Size = new System.Drawing.Size(528, 82);
            this.gridParagrafyWydatkowe.TabIndex = 12;
            this.gridParagrafyWydatkowe.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // explorerBarContainerControl2
            // 
            this.explorerBarContainerControl2.Controls.Add(this.gridAgregacja);
            this.explorerBarContainerControl2.Location = new System.Drawing.Point(3, 290);
            this.explorerBarContainerControl2.Name = "explorerBarContainerControl2";
            this.explorerBarContainerControl2.Size = new System.Drawing.Size(666, 182);
            this.explorerBarContainerControl2.TabIndex = 2;
            // 
            // gridAgregacja
            // 
            this.gridAgregacja.AddRecordContextMenuEnable = true;
            this.gridAgregacja.AllowAddNewBoolean = false;
            this.gridAgregacja.AllowDeleteBoolean = false;
            this.gridAgregacja.AllowEditBoolean = true;
            this.gridAgregacja.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuść" +
    " nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
            this.gridAgregacja.ColumnAutoResize = true;
            this.gridAgregacja.DataSourceID = null;
            this.gridAgregacja.DefaultLayoutName = "";
            this.gridAgregacja.DeleteRecordContextMenuEnable = false;
            gridAgregacja_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>agregacja</Caption><Columns Collection=\"true\"><Column0 ID=\"Zaznacz\"><Caption>Zaznacz</Caption><ColumnType>CheckBox</ColumnType><DataMember>Zaznacz</DataMember><EditType>CheckBox</EditType><Key>Zaznacz</Key><Position>0</Position><Width>59</Width></Column0><Column1 ID=\"Symbol\"><Caption>Symbol</Caption><DataMember>Symbol</DataMember><EditType>NoEdit</EditType><Key>Symbol</Key><Position>1</Position><Visible>False</Visible></Column1><Column2 ID=\"Nazwa\"><Caption>Nazwa</Caption><DataMember>Nazwa</DataMember><EditType>NoEdit</EditType><Key>Nazwa</Key><Position>2</Position><Width>605</Width></Column2></Columns><GroupCondition ID=\"\" /><Key>agregacja</Key><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>2</ColIndex></SortKey0></SortKeys></RootTable></GridEXLayoutData>";
            this.gridAgregacja.DesignTimeLayout = gridAgregacja_DesignTimeLayout;
            this.gridAgregacja.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAgregacja.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridAgregacja.EditRecordContextMenuEnable = true;
            this.gridAgregacja.ExportToExcelContextMenuEnabled = true;
            this.gridAgregacja.FindContextMenuEnable = true;
            this.gridAgregacja.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.gridAgregacja.FoundCellColor = global::System.Drawing.Color.YellowGreen;
            this.gridAgregacja.GroupByBoxVisible = false;
            this.gridAgregacja.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gridAgregacja.Location = new System.Drawing.Point(0, 0);
            this.gridAgregacja.Name = "gridAgregacja";
            this.gridAgregacja.PLUSSignAlwaysInHierarchical = false;
            this.gridAgregacja.PrimaryKeyColumn = "";
            this.gridAgregacja.PrintPreviewContextMenuEnabled = true;
            this.gridAgregacja.SaveResourcesInLayout = true;
            this.gridAgregacja.ShowColumnsContextMenuEnable = true;
            this.gridAgregacja.Size = new System.Drawing.Size(666, 182);
            this.gridAgregacja.TabIndex = 0;
            this.gridAgregacja.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // explorerBarContainerControl3
            // 
            this.explorerBarContainerControl3.Controls.Add(this.gridKolumny);
            this.explorerBarContainerControl3.Location = new System.Drawing.Point(4, 409);
            this.explorerBarContainerControl3.Name = "explorerBarContainerControl3";
            this.explorerBarContainerControl3.Size = new System.Drawing.Size(664, 273);
            this.explorerBarContainerControl3.TabIndex = 3;
            // 
            // gridKolumny
            // 
            this.gridKolumny.AddRecordContextMenuEnable = true;
            this.gridKolumny.AllowAddNewBoolean = false;
            this.gridKolumny.AllowDeleteBoolean = false;
            this.gridKolumny.AllowEditBoolean = true;
            this.gridKolumny.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuść" +
    " nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
            this.gridKolumny.ColumnAutoResize = true;
            this.gridKolumny.DataSourceID = null;
            this.gridKolumny.DefaultLayoutName = "";
            this.gridKolumny.DeleteRecordContextMenuEnable = false;
            gridKolumny_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>kolumny</Caption><Columns Collection=\"true\"><Column0 ID=\"Zaznacz\"><Caption>Zaznacz</Caption><ColumnType>CheckBox</ColumnType><DataMember>Zaznacz</DataMember><EditType>CheckBox</EditType><Key>Zaznacz</Key><Position>0</Position><Width>51</Width></Column0><Column1 ID=\"Kolumna\"><Caption>Kolumna</Caption><DataMember>Kolumna</DataMember><EditType>NoEdit</EditType><Key>Kolumna</Key><Position>1</Position><Width>305</Width></Column1><Column2 ID=\"Agregacja\"><Caption>Agregacja</Caption><DataMember>Agregacja</DataMember><EditType>DropDownList</EditType><Key>Agregacja</Key><Position>2</Position><Width>306</Width><HasValueList>True</HasValueList><ValueList Collection=\"true\"><Item0 ID=\"0\"><Text>Suma</Text><Value>0</Value></Item0><Item1 ID=\"1\"><Text>Średnia</Text><Value>1</Value></Item1></ValueList></Column2></Columns><GroupCondition ID=\"\" /><Key>kolumny</Key><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>1</ColIndex></SortKey0></SortKeys></RootTable></GridEXLayoutData>";
            this.gridKolumny.DesignTimeLayout = gridKolumny_DesignTimeLayout;
            this.gridKolumny.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridKolumny.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridKolumny.EditRecordContextMenuEnable = true;
            this.gridKolumny.ExportToExcelContextMenuEnabled = true;
            this.gridKolumny.FindContextMenuEnable = true;
            this.gridKolumny.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.gridKolumny.FoundCellColor = global::System.Drawing.Color.YellowGreen;
            this.gridKolumny.GroupByBoxVisible = false;
            this.gridKolumny.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gridKolumny.Location = new System.Drawing.Point(0, 0);
            this.gridKolumny.Name = "gridKolumny";
            this.gridKolumny.PLUSSignAlwaysInHierarchical = false;
            this.gridKolumny.PrimaryKeyColumn = "";
            this.gridKolumny.PrintPreviewContextMenuEnabled = true;
            this.gridKolumny.SaveResourcesInLayout = true;
            this.gridKolumny.ShowColumnsContextMenuEnable = true;
            this.gridKolumny.Size = new System.Drawing.Size(664, 273);
            this.gridKolumny.TabIndex = 1;
            this.gridKolumny.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // explorerBarContainerControl4
            // 
            this.explorerBarContainerControl4.Controls.Add(this.uiRaportGrid);
            this.explorerBarContainerControl4.Location = new System.Drawing.Point(4, 628);
            this.explorerBarContainerControl4.Name = "explorerBarContainerControl4";
            this.explorerBarContainerControl4.Size = new System.Drawing.Size(664, 78);
            this.explorerBarContainerControl4.TabIndex = 4;
            // 
            // uiRaportGrid
            // 
            this.uiRaportGrid.AddRecordContextMenuEnable = true;
            this.uiRaportGrid.AllowAddNewBoolean = false;
            this.uiRaportGrid.AllowDeleteBoolean = false;
            this.uiRaportGrid.AllowEditBoolean = true;
            this.uiRaportGrid.ColumnAutoResize = true;
            this.uiRaportGrid.DataSourceID = null;
            this.uiRaportGrid.DefaultLayoutName = "";
            this.uiRaportGrid.DeleteRecordContextMenuEnable = false;
            uiRaportGrid_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"Plik\"><Caption>Plik</Caption><DataMember>Plik</DataMember><Key>Plik</Key><Position>0</Position><Width>339</Width></Column0><Column1 ID=\"Status\"><Caption>Status</Caption><DataMember>Status</DataMember><Key>Status</Key><Position>1</Position><Width>307</Width></Column1></Columns><GroupCondition ID=\"\" /><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>0</ColIndex></SortKey0></SortKeys></RootTable></GridEXLayoutData>";
            this.uiRaportGrid.DesignTimeLayout = uiRaportGrid_DesignTimeLayout;
            this.uiRaportGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiRaportGrid.EditRecordContextMenuEnable = true;
            this.uiRaportGrid.ExportToExcelContextMenuEnabled = true;
            this.uiRaportGrid.FindContextMenuEnable = true;
            this.uiRaportGrid.FoundCellColor = global::System.Drawing.Color.YellowGreen;
            this.uiRaportGrid.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.uiRaportGrid.Location = new System.Drawing.Point(0, 0);
            this.uiRaportGrid.Name = "uiRaportGrid";
            this.uiRaportGrid.PLUSSignAlwaysInHierarchical = false;
            this.uiRaportGrid.PrimaryKeyColumn = "";
            this.uiRaportGrid.PrintPreviewContextMenuEnabled = true;
            this.uiRaportGrid.SaveResourcesInLayout = true;
            this.uiRaportGrid.ShowColumnsContextMenuEnable = true;
            this.uiRaportGrid.Size = new System.Drawing.Size(664, 78);
            this.uiRaportGrid.TabIndex = 1;
            this.uiRaportGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // explorerBar
            // 
            this.explorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Horizontal;
            this.explorerBar.Controls.Add(this.explorerBarContainerControl1);
            this.explorerBar.Controls.Add(this.explorerBarContainerControl2);
            this.explorerBar.Controls.Add(this.explorerBarContainerControl3);
            this.explorerBar.Controls.Add(this.explorerBarContainerControl4);
            this.explorerBar.Controls.Add(this.explorerBarContainerControl5);
            this.explorerBar.Controls.Add(this.explorerBarContainerControl6);
            this.explorerBar.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
            explorerBarGroup1.Container = true;
            explorerBarGroup1.ContainerControl = this.explorerBarContainerControl1;
            explorerBarGroup1.ContainerHeight = 274;
            explorerBarGroup1.Key = "Group1";
            explorerBarGroup1.TagString = "150";
            explorerBarGroup1.Text = "Filtr";
            explorerBarGroup5.Container = true;
            explorerBarGroup5.ContainerControl = this.explorerBarContainerControl5;
            explorerBarGroup5.ContainerHeight = 99;
            explorerBarGroup5.Expanded = false;
            explorerBarGroup5.Key = "Group5";
            explorerBarGroup5.SpecialGroup = true;
            explorerBarGroup5.Text = "Paragrafy dochodowe";
            explorerBarGroup6.Container = true;
            explorerBarGroup6.ContainerControl = this.explorerBarContainerControl6;
            explorerBarGroup6.ContainerHeight = 133;
            explorerBarGroup6.Expanded = false;
            explorerBarGroup6.Key = "Group6";
            explorerBarGroup6.SpecialGroup = true;
            explorerBarGroup6.Text = "Paragrafy wydatkowe";
            explorerBarGroup2.Container = true;
            explorerBarGroup2.ContainerControl = this.explorerBarContainerControl2;
            explorerBarGroup2.ContainerHeight = 183;
            explorerBarGroup2.Expanded = false;
            explorerBarGroup2.Key = "Group2";
            explorerBarGroup2.SpecialGroup = true;
            explorerBarGroup2.Text = "Agragacja";
            explorerBarGroup3.Container = true;
            explorerBarGroup3.ContainerControl = this.explorerBarContainerControl3;
            explorerBarGroup3.ContainerHeight = 274;
            explorerBarGroup3.Key = "Group3";
            explorerBarGroup3.Text = "Kolumny";
            explorerBarGroup4.Container = true;
            explorerBarGroup4.ContainerControl = this.explorerBarContainerControl4;
            explorerBarGroup4.ContainerHeight = 79;
            explorerBarGroup4.Expanded = false;
            explorerBarGroup4.Key = "Group4";
            explorerBarGroup4.SpecialGroup = true;
            explorerBarGroup4.Text = "Raport";
            this.explorerBar.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            explorerBarGroup1,
            explorerBarGroup5,
            explorerBarGroup6,
            explorerBarGroup2,
            explorerBarGroup3,
            explorerBarGroup4});
            this.explorerBar.GroupSeparation = 3;
            this.explorerBar.GroupsFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Solid;
            this.explorerBar.HoverItemFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
            this.explorerBar.ItemsFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Horizontal;
            this.explorerBar.LeftMargin = 1;
            this.explorerBar.Location = new System.Drawing.Point(0, 0);
            this.explorerBar.Name = "explorerBar";
            this.explorerBar.RightMargin = 1;
            this.explorerBar.Size = new System.Drawing.Size(672, 712);
            this.explorerBar.TabIndex = 15;
            this.explorerBar.Text = "explorerBar1";
            this.explorerBar.TopMargin = 1;
            // 
            // uiButtonEksport
            // 
            this.uiButtonEksport.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.uiButtonEksport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButtonEksport.FlatBorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this.uiButtonEksport.Location = new System.Drawing.Point(8, 16);
            this.uiButtonEksport.Name = "uiButtonEksport";
            this.uiButtonEksport.ShowFocusRectangle = false;
            this.uiButtonEksport.Size = new System.Drawing.Size(75, 23);
            this.uiButtonEksport.StateStyles.FormatStyle.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiButtonEksport.StateStyles.FormatStyle.BackColorGradient = global::System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiButtonEksport.StateStyles.FormatStyle.BackgroundGradientMode = global::Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.uiButtonEksport.StateStyles.HotFormatStyle.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiButtonEksport.StateStyles.HotFormatStyle.BackColorGradient = global::System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiButtonEksport.StateStyles.HotFormatStyle.BackgroundGradientMode = global::Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.uiButtonEksport.StateStyles.PressedFormatStyle.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiButtonEksport.StateStyles.PressedFormatStyle.BackColorGradient = global::System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiButtonEksport.StateStyles.PressedFormatStyle.BackgroundGradientMode = global::Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.uiButtonEksport.StateStyles.SelectedFormatStyle.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiButtonEksport.StateStyles.SelectedFormatStyle.BackColorGradient = global::System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiButtonEksport.StateStyles.SelectedFormatStyle.BackgroundGradientMode = global::Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.uiButtonEksport.TabIndex = 1;
            this.uiButtonEksport.Text = "Eksport";
            this.uiButtonEksport.UseThemes = false;
            this.uiButtonEksport.Click += new System.EventHandler(this.uiButtonEksport_Click);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = "Wybierz folder do którego zapisane zostaną eksportowane pliki. UWAGA! Pliki w fold" +
    "erze, których nazwy pokrywają się z plikami eksportowanymi zostaną nadpisane.";
            // 
            // EksportDanychStatisticaContent
            // 
            this.Controls.Add(this.explorerBar);
            this.Name = "EksportDanychStatisticaContent";
            this.Size = new System.Drawing.Size(672, 760);
            this.Controls.SetChildIndex(this.uiGroupBox1, 0);
            this.Controls.SetChildIndex(this.uiOKButton, 0);
            this.Controls.SetChildIndex(this.uiAnulujButton, 0);
            this.Controls.SetChildIndex(this.explorerBar, 0);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            this.explorerBarContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLata)).EndInit();
            this.explorerBarContainerControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridParagrafyDochodowe)).EndInit();
            this.explorerBarContainerControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridParagrafyWydatkowe)).EndInit();
            this.explorerBarContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAgregacja)).EndInit();
            this.explorerBarContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridKolumny)).EndInit();
            this.explorerBarContainerControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiRaportGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
            this.explorerBar.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private Widok.Common.BestiaExplorerBar explorerBar;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl1;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl2;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl3;
        private System.Windows.Forms.Label labelLata;
        private System.Windows.Forms.Label labelKwartał;
        private System.Windows.Forms.Label labelSprawozdanie;
        private System.Windows.Forms.Label labelData;
        private Janus.Windows.GridEX.EditControls.IntegerUpDown integerUpDownKwartal;
        private Janus.Windows.EditControls.UIComboBox uiComboBoxSprawozdanie;
        private Janus.Windows.CalendarCombo.CalendarCombo calendarComboData;
        private Velletec.Library.Grid.Grid gridAgregacja;
        private Velletec.Library.Grid.Grid gridKolumny;
        private Velletec.Library.Grid.Grid gridLata;
        private Widok.Common.BestiaUIButton uiButtonEksport;
        private Widok.Common.BestiaUIButton bestiaUIButtonKatalog;
        private Janus.Windows.GridEX.EditControls.EditBox editBoxKatalog;
        private System.Windows.Forms.Label labelKatalog;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl4;
        private Velletec.Library.Grid.Grid uiRaportGrid;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl5;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl6;
        private Velletec.Library.Grid.Grid gridParagrafyDochodowe;
        private System.Windows.Forms.Label labelParagrafyDochodowe;
        private System.Windows.Forms.Label labelParagrafyWydatkowe;
        private Velletec.Library.Grid.Grid gridParagrafyWydatkowe;
        private System.Windows.Forms.LinkLabel linkLabelZaznaczDochodowe;
        private System.Windows.Forms.LinkLabel linkLabelOdznaczDochodowe;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo multiColumnComboGrupaWydatkowa;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo multiColumnComboGrupaDochodowa;
        private System.Windows.Forms.LinkLabel linkLabelOdznaczWydatkowe;
        private System.Windows.Forms.LinkLabel linkLabelZaznaczWydatkowe;
        private System.Windows.Forms.LinkLabel linkLabelGrupaDochodowa;
        private System.Windows.Forms.LinkLabel linkLabelGrupaWydatkowa;
    }
}
