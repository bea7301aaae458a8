namespace Widok.UchwalyWPF
{
    public partial class SymulacjaAnalizaWPFContent
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout _uiBazowyPozycjeGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Velletec.Library.Grid.DefaultLayoutProvider _uiBazowyPozycjeGrid_LayoutProvider = new Velletec.Library.Grid.DefaultLayoutProvider();
            Janus.Windows.GridEX.GridEXLayout _uiPozycjeGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Velletec.Library.Grid.DefaultLayoutProvider _uiPozycjeGrid_LayoutProvider = new Velletec.Library.Grid.DefaultLayoutProvider();
            Janus.Windows.GridEX.GridEXLayout _uiPozycjePrzedsCaloscGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Velletec.Library.Grid.DefaultLayoutProvider _uiPozycjePrzedsCaloscGrid_LayoutProvider = new Velletec.Library.Grid.DefaultLayoutProvider();
            Janus.Windows.GridEX.GridEXLayout _uiPozycjePrzedsGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Velletec.Library.Grid.DefaultLayoutProvider _uiPozycjePrzedsGrid_LayoutProvider = new Velletec.Library.Grid.DefaultLayoutProvider();
            Janus.Windows.GridEX.GridEXLayout _uiSymulacjaOgolnaPozycjeGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Velletec.Library.Grid.DefaultLayoutProvider _uiSymulacjaOgolnaPozycjeGrid_LayoutProvider = new Velletec.Library.Grid.DefaultLayoutProvider();
            Janus.Windows.GridEX.GridEXLayout _uiAnalizaSymulacjiPozycjeGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Velletec.Library.Grid.DefaultLayoutProvider _uiAnalizaSymulacjiPozycjeGrid_LayoutProvider = new Velletec.Library.Grid.DefaultLayoutProvider();
            Janus.Windows.GridEX.GridEXLayout _uiSymulacjaPrzedsiewziecPozycjeGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Velletec.Library.Grid.DefaultLayoutProvider _uiSymulacjaPrzedsiewziecPozycjeGrid_LayoutProvider = new Velletec.Library.Grid.DefaultLayoutProvider();
            Janus.Windows.GridEX.GridEXLayout _uiNakladyLimityGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Velletec.Library.Grid.DefaultLayoutProvider _uiNakladyLimityGrid_LayoutProvider = new Velletec.Library.Grid.DefaultLayoutProvider();
            Janus.Windows.GridEX.GridEXLayout _uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Velletec.Library.Grid.DefaultLayoutProvider _uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid_LayoutProvider = new Velletec.Library.Grid.DefaultLayoutProvider();
            Janus.Windows.GridEX.GridEXLayout _uiInformatorSymulacjiPozycjeGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Velletec.Library.Grid.DefaultLayoutProvider _uiInformatorSymulacjiPozycjeGrid_LayoutProvider = new Velletec.Library.Grid.DefaultLayoutProvider();
            Janus.Windows.ExplorerBar.ExplorerBarGroup grupaBazowyWPFOpis = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup grupaBazowyWPF = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup grupaWPFOpis = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup grupaWPF = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup grupaNaglowek = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup grupaWykazPrzCalosc = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup grupaWykazPrz = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup grupaSymOgolna = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup grupaAnalizaSymulacji = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup grupaNowePrz = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup grupaEdytorPrzNazwa = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup grupaEdytorPrzNakladyLimity = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup grupaEdytorPrz = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup grupaEdytorBledy = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup grupaInformatorSymulacji = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup grupaBledy = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SymulacjaAnalizaWPFContent));
            this.explorerBarContainerControl11 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.uiGroupBox4 = new Janus.Windows.EditControls.UIGroupBox();
            this._uiOpisBazowyTxt = new Janus.Windows.GridEX.EditControls.EditBox();
            this.explorerBarContainerControl9 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiBazowyPozycjeGrid = new Velletec.Library.Grid.Grid();
            this.explorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.uiGroupBox = new Janus.Windows.EditControls.UIGroupBox();
            this._uiOpisTxt = new Janus.Windows.GridEX.EditControls.EditBox();
            this.explorerBarContainerControl2 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiPozycjeGrid = new Velletec.Library.Grid.Grid();
            this.explorerBarContainerControl4 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
            this._uiOpisPrzTxt = new Janus.Windows.GridEX.EditControls.EditBox();
            this.explorerBarContainerControl10 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiPozycjePrzedsCaloscGrid = new Velletec.Library.Grid.Grid();
            this.explorerBarContainerControl5 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiPozycjePrzedsGrid = new Velletec.Library.Grid.Grid();
            this.explorerBarContainerControl6 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiSymulacjaOgolnaPozycjeGrid = new Velletec.Library.Grid.Grid();
            this.explorerBarContainerControl7 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiAnalizaSymulacjiPozycjeGrid = new Velletec.Library.Grid.Grid();
            this.explorerBarContainerControl12 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiSymulacjaPrzedsiewziecPozycjeGrid = new Velletec.Library.Grid.Grid();
            this.explorerBarContainerControl14 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiPrzeliczDaneSymulacjiPrzedsiewziec = new Janus.Windows.EditControls.UIButton();
            this._uiWyczyscDaneEdytoraPrzedsiewziec = new Janus.Windows.EditControls.UIButton();
            this.uiCheckBoxCzyNowe = new Janus.Windows.EditControls.UICheckBox();
            this.uiKategoriaCombo = new Janus.Windows.EditControls.UIComboBox();
            this.labelKategoria = new System.Windows.Forms.Label();
            this.uiCancelButton = new Widok.Common.BestiaUIButton();
            this.uiVerifyButton = new Widok.Common.BestiaUIButton();
            this.uiSaveButton = new Widok.Common.BestiaUIButton();
            this.uiRokDo = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.uiRokOd = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.labelRokDo = new System.Windows.Forms.Label();
            this.labelRokOd = new System.Windows.Forms.Label();
            this.labelJO = new System.Windows.Forms.Label();
            this.uiJoCombo = new Widok.Common.BestiaJSTCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.uiNazwaCel = new Janus.Windows.GridEX.EditControls.EditBox();
            this.explorerBarContainerControl15 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiNakladyLimityGrid = new Velletec.Library.Grid.Grid();
            this.explorerBarContainerControl13 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid = new Velletec.Library.Grid.Grid();
            this.explorerBarContainerControl16 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiBledyEdytoraGrid = new Widok.Common.BestiaBledyGrid();
            this.explorerBarContainerControl8 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiInformatorSymulacjiPozycjeGrid = new Velletec.Library.Grid.Grid();
            this.explorerBarContainerControl3 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiBledyGrid = new Widok.Common.BestiaBledyGrid();
            this._uiWeryfikacjaOnlineCheckBox = new Janus.Windows.EditControls.UICheckBox();
            this._uiWeryfikujButton = new Widok.Common.BestiaUIButton();
            this._uiExplorerBar = new Widok.Common.BestiaExplorerBar();
            this._uiTab = new Widok.Common.BestiaTab();
            this.uiTabPage3 = new Janus.Windows.UI.Tab.UITabPage();
            this.uiWPFTabPage = new Janus.Windows.UI.Tab.UITabPage();
            this.uiTabPage4 = new Janus.Windows.UI.Tab.UITabPage();
            this._uiNaglowekTabPage = new Janus.Windows.UI.Tab.UITabPage();
            this._uiSymulacjaOgolnaTabPage = new Janus.Windows.UI.Tab.UITabPage();
            this._uiAnalizaSymulacjiTabPage = new Janus.Windows.UI.Tab.UITabPage();
            this._uiNowePrzTabPage = new Janus.Windows.UI.Tab.UITabPage();
            this._uiEdytorPrzTabPage = new Janus.Windows.UI.Tab.UITabPage();
            this._uiWPFTabPage = new Janus.Windows.UI.Tab.UITabPage();
            this._uiWeryfikuj = new Janus.Windows.UI.CommandBars.UICommand("_uiWeryfikuj");
            this._uiWeryfikuj1 = new Janus.Windows.UI.CommandBars.UICommand("_uiWeryfikuj");
            this._uiPokazPozycjeLabel = new System.Windows.Forms.Label();
            this._uiTrybWidokuPozycjiAnalizySymulacjiWPFCombo = new Janus.Windows.EditControls.UIComboBox();
            this._uiPokazPozycjeHierarchicznie = new Janus.Windows.EditControls.UICheckBox();
            this._uiPokazPozycjeHierarchicznieWInformatorze = new Janus.Windows.EditControls.UICheckBox();
            this._uiPokazDodatkoweKolumny = new Janus.Windows.EditControls.UICheckBox();
            this._uiWyczyscDaneSymulacjiOgolnej = new Janus.Windows.EditControls.UIButton();
            this._uiPokazWierszeTechniczne = new Janus.Windows.EditControls.UICheckBox();
            this._uiRodzajKwotPozycjiAnalizySymulacjiWPFCombo = new Janus.Windows.EditControls.UIComboBox();
            this._uiNowePrz = new Widok.Common.BestiaUIButton();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            this.explorerBarContainerControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox4)).BeginInit();
            this.uiGroupBox4.SuspendLayout();
            this.explorerBarContainerControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiBazowyPozycjeGrid)).BeginInit();
            this.explorerBarContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox)).BeginInit();
            this.uiGroupBox.SuspendLayout();
            this.explorerBarContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiPozycjeGrid)).BeginInit();
            this.explorerBarContainerControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
            this.uiGroupBox3.SuspendLayout();
            this.explorerBarContainerControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiPozycjePrzedsCaloscGrid)).BeginInit();
            this.explorerBarContainerControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiPozycjePrzedsGrid)).BeginInit();
            this.explorerBarContainerControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiSymulacjaOgolnaPozycjeGrid)).BeginInit();
            this.explorerBarContainerControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiAnalizaSymulacjiPozycjeGrid)).BeginInit();
            this.explorerBarContainerControl12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiSymulacjaPrzedsiewziecPozycjeGrid)).BeginInit();
            this.explorerBarContainerControl14.SuspendLayout();
            this.explorerBarContainerControl15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiNakladyLimityGrid)).BeginInit();
            this.explorerBarContainerControl13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid)).BeginInit();
            this.explorerBarContainerControl16.SuspendLayout();
            this.explorerBarContainerControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiInformatorSymulacjiPozycjeGrid)).BeginInit();
            this.explorerBarContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiExplorerBar)).BeginInit();
            this._uiExplorerBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiTab)).BeginInit();
            this._uiTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiAnulujButton
            // 
            this.uiAnulujButton.Location = new System.Drawing.Point(904, 584);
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
            this.uiOKButton.Location = new System.Drawing.Point(772, 584);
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
            this.uiGroupBox1.Controls.Add(this._uiWyczyscDaneSymulacjiOgolnej);
            this.uiGroupBox1.Controls.Add(this._uiPokazDodatkoweKolumny);
            this.uiGroupBox1.Controls.Add(this._uiPokazPozycjeHierarchicznieWInformatorze);
            this.uiGroupBox1.Controls.Add(this._uiPokazPozycjeLabel);
            this.uiGroupBox1.Controls.Add(this._uiTrybWidokuPozycjiAnalizySymulacjiWPFCombo);
            this.uiGroupBox1.Controls.Add(this._uiRodzajKwotPozycjiAnalizySymulacjiWPFCombo);
            this.uiGroupBox1.Controls.Add(this._uiNowePrz);
            this.uiGroupBox1.Controls.Add(this._uiPokazWierszeTechniczne);
            this.uiGroupBox1.Controls.Add(this._uiPokazPozycjeHierarchicznie);
            this.uiGroupBox1.Location = new System.Drawing.Point(4, 572);
            this.uiGroupBox1.Size = new System.Drawing.Size(984, 40);
            // 
            // uiCommandBar1
            // 
            this.uiCommandBar1.Size = new System.Drawing.Size(992, 26);
            // 
            // uiCommandBar2
            // 
            this.uiCommandBar2.Size = new System.Drawing.Size(41, 28);
            // 
            // uiCommandBar3
            // 
            this.uiCommandBar3.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiWeryfikuj1});
            this.uiCommandBar3.Size = new System.Drawing.Size(346, 28);
            // 
            // uiCommandManager
            // 
            this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiWeryfikuj});
            // 
            // explorerBarContainerControl11
            // 
            this.explorerBarContainerControl11.Controls.Add(this.uiGroupBox4);
            this.explorerBarContainerControl11.Location = new System.Drawing.Point(4, 27);
            this.explorerBarContainerControl11.Name = "explorerBarContainerControl11";
            this.explorerBarContainerControl11.Size = new System.Drawing.Size(984, 100);
            this.explorerBarContainerControl11.TabIndex = 40;
            // 
            // uiGroupBox4
            // 
            this.uiGroupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox4.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox4.Controls.Add(this._uiOpisBazowyTxt);
            this.uiGroupBox4.Location = new System.Drawing.Point(1, 3);
            this.uiGroupBox4.Name = "uiGroupBox4";
            this.uiGroupBox4.Size = new System.Drawing.Size(984, 97);
            this.uiGroupBox4.TabIndex = 7;
            this.uiGroupBox4.Text = "Opis";
            this.uiGroupBox4.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // _uiOpisBazowyTxt
            // 
            this._uiOpisBazowyTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiOpisBazowyTxt.Location = new System.Drawing.Point(4, 16);
            this._uiOpisBazowyTxt.MaxLength = 500;
            this._uiOpisBazowyTxt.Multiline = true;
            this._uiOpisBazowyTxt.Name = "_uiOpisBazowyTxt";
            this._uiOpisBazowyTxt.ReadOnly = true;
            this._uiOpisBazowyTxt.Size = new System.Drawing.Size(976, 75);
            this._uiOpisBazowyTxt.TabIndex = 8;
            this._uiOpisBazowyTxt.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this._uiOpisBazowyTxt.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // explorerBarContainerControl9
            // 
            this.explorerBarContainerControl9.Controls.Add(this._uiBazowyPozycjeGrid);
            this.explorerBarContainerControl9.Location = new System.Drawing.Point(4, 54);
            this.explorerBarContainerControl9.Name = "explorerBarContainerControl9";
            this.explorerBarContainerControl9.Size = new System.Drawing.Size(984, 35);
            this.explorerBarContainerControl9.TabIndex = 36;
            // 
            // _uiBazowyPozycjeGrid
            // 
            this._uiBazowyPozycjeGrid.AddRecordContextMenuEnable = true;
            this._uiBazowyPozycjeGrid.AllowAddNewBoolean = false;
            this._uiBazowyPozycjeGrid.AllowDeleteBoolean = false;
            this._uiBazowyPozycjeGrid.AllowEditBoolean = true;
            this._uiBazowyPozycjeGrid.AutomaticSort = false;
            this._uiBazowyPozycjeGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuść " +
    "nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
            this._uiBazowyPozycjeGrid.CellToolTip = Janus.Windows.GridEX.CellToolTip.DoubleLineValueDescriptorToolTip;
            this._uiBazowyPozycjeGrid.DataSourceID = null;
            this._uiBazowyPozycjeGrid.DefaultLayoutName = "";
            this._uiBazowyPozycjeGrid.DeleteRecordContextMenuEnable = false;
            _uiBazowyPozycjeGrid_DesignTimeLayout.LayoutString = resources.GetString("_uiBazowyPozycjeGrid_DesignTimeLayout.LayoutString");
            this._uiBazowyPozycjeGrid.DesignTimeLayout = _uiBazowyPozycjeGrid_DesignTimeLayout;
            this._uiBazowyPozycjeGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._uiBazowyPozycjeGrid.EditRecordContextMenuEnable = true;
            this._uiBazowyPozycjeGrid.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.None;
            this._uiBazowyPozycjeGrid.ExcelPath = null;
            this._uiBazowyPozycjeGrid.ExportToExcelContextMenuEnabled = true;
            this._uiBazowyPozycjeGrid.FindContextMenuEnable = true;
            this._uiBazowyPozycjeGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._uiBazowyPozycjeGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
            this._uiBazowyPozycjeGrid.FrozenColumns = 8;
            this._uiBazowyPozycjeGrid.GroupByBoxVisible = false;
            this._uiBazowyPozycjeGrid.GroupTotals = Janus.Windows.GridEX.GroupTotals.ExpandedGroup;
            this._uiBazowyPozycjeGrid.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this._uiBazowyPozycjeGrid.Hierarchical = true;
            this._uiBazowyPozycjeGrid.LayoutProvider = _uiBazowyPozycjeGrid_LayoutProvider;
            this._uiBazowyPozycjeGrid.Location = new System.Drawing.Point(0, 0);
            this._uiBazowyPozycjeGrid.Name = "_uiBazowyPozycjeGrid";
            this._uiBazowyPozycjeGrid.OpenInExcelImmidiatly = false;
            this._uiBazowyPozycjeGrid.PLUSSignAlwaysInHierarchical = false;
            this._uiBazowyPozycjeGrid.PrimaryKeyColumn = "";
            this._uiBazowyPozycjeGrid.PrintPreviewContextMenuEnabled = true;
            this._uiBazowyPozycjeGrid.QuickFilterContextMenuEnabled = true;
            this._uiBazowyPozycjeGrid.SaveResourcesInLayout = true;
            this._uiBazowyPozycjeGrid.ShowColumnsContextMenuEnable = true;
            this._uiBazowyPozycjeGrid.Size = new System.Drawing.Size(984, 35);
            this._uiBazowyPozycjeGrid.TabIndex = 1;
            this._uiBazowyPozycjeGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // explorerBarContainerControl1
            // 
            this.explorerBarContainerControl1.Controls.Add(this.uiGroupBox);
            this.explorerBarContainerControl1.Location = new System.Drawing.Point(4, 81);
            this.explorerBarContainerControl1.Name = "explorerBarContainerControl1";
            this.explorerBarContainerControl1.Size = new System.Drawing.Size(984, 100);
            this.explorerBarContainerControl1.TabIndex = 1;
            // 
            // uiGroupBox
            // 
            this.uiGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox.Controls.Add(this._uiOpisTxt);
            this.uiGroupBox.Location = new System.Drawing.Point(1, 3);
            this.uiGroupBox.Name = "uiGroupBox";
            this.uiGroupBox.Size = new System.Drawing.Size(984, 94);
            this.uiGroupBox.TabIndex = 6;
            this.uiGroupBox.Text = "Opis";
            this.uiGroupBox.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // _uiOpisTxt
            // 
            this._uiOpisTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiOpisTxt.Location = new System.Drawing.Point(11, 13);
            this._uiOpisTxt.MaxLength = 500;
            this._uiOpisTxt.Multiline = true;
            this._uiOpisTxt.Name = "_uiOpisTxt";
            this._uiOpisTxt.Size = new System.Drawing.Size(963, 69);
            this._uiOpisTxt.TabIndex = 9;
            this._uiOpisTxt.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this._uiOpisTxt.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // explorerBarContainerControl2
            // 
            this.explorerBarContainerControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerBarContainerControl2.Controls.Add(this._uiPozycjeGrid);
            this.explorerBarContainerControl2.Location = new System.Drawing.Point(4, 132);
            this.explorerBarContainerControl2.Name = "explorerBarContainerControl2";
            this.explorerBarContainerControl2.Size = new System.Drawing.Size(984, 23);
            this.explorerBarContainerControl2.TabIndex = 2;
            // 
            // _uiPozycjeGrid
            // 
            this._uiPozycjeGrid.AddRecordContextMenuEnable = true;
            this._uiPozycjeGrid.AllowAddNewBoolean = false;
            this._uiPozycjeGrid.AllowDeleteBoolean = false;
            this._uiPozycjeGrid.AllowEditBoolean = true;
            this._uiPozycjeGrid.AutomaticSort = false;
            this._uiPozycjeGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuść" +
    " nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
            this._uiPozycjeGrid.CellToolTip = Janus.Windows.GridEX.CellToolTip.DoubleLineValueDescriptorToolTip;
            this._uiPozycjeGrid.DataSourceID = null;
            this._uiPozycjeGrid.DefaultLayoutName = "";
            this._uiPozycjeGrid.DeleteRecordContextMenuEnable = false;
            _uiPozycjeGrid_DesignTimeLayout.LayoutString = resources.GetString("_uiPozycjeGrid_DesignTimeLayout.LayoutString");
            this._uiPozycjeGrid.DesignTimeLayout = _uiPozycjeGrid_DesignTimeLayout;
            this._uiPozycjeGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._uiPozycjeGrid.EditRecordContextMenuEnable = true;
            this._uiPozycjeGrid.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.None;
            this._uiPozycjeGrid.ExcelPath = null;
            this._uiPozycjeGrid.ExportToExcelContextMenuEnabled = true;
            this._uiPozycjeGrid.FindContextMenuEnable = true;
            this._uiPozycjeGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._uiPozycjeGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
            this._uiPozycjeGrid.FrozenColumns = 8;
            this._uiPozycjeGrid.GroupByBoxVisible = false;
            this._uiPozycjeGrid.GroupTotals = Janus.Windows.GridEX.GroupTotals.ExpandedGroup;
            this._uiPozycjeGrid.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this._uiPozycjeGrid.Hierarchical = true;
            this._uiPozycjeGrid.LayoutProvider = _uiPozycjeGrid_LayoutProvider;
            this._uiPozycjeGrid.Location = new System.Drawing.Point(0, 0);
            this._uiPozycjeGrid.Name = "_uiPozycjeGrid";
            this._uiPozycjeGrid.OpenInExcelImmidiatly = false;
            this._uiPozycjeGrid.PLUSSignAlwaysInHierarchical = false;
            this._uiPozycjeGrid.PrimaryKeyColumn = "";
            this._uiPozycjeGrid.PrintPreviewContextMenuEnabled = true;
            this._uiPozycjeGrid.QuickFilterContextMenuEnabled = true;
            this._uiPozycjeGrid.SaveResourcesInLayout = true;
            this._uiPozycjeGrid.ShowColumnsContextMenuEnable = true;
            this._uiPozycjeGrid.Size = new System.Drawing.Size(984, 23);
            this._uiPozycjeGrid.TabIndex = 0;
            this._uiPozycjeGrid.Tag = "czescWPF";
            this._uiPozycjeGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // explorerBarContainerControl4
            // 
            this.explorerBarContainerControl4.Controls.Add(this.uiGroupBox2);
            this.explorerBarContainerControl4.Location = new System.Drawing.Point(4, 149);
            this.explorerBarContainerControl4.Name = "explorerBarContainerControl4";
            this.explorerBarContainerControl4.Size = new System.Drawing.Size(984, 100);
            this.explorerBarContainerControl4.TabIndex = 30;
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox2.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox2.Controls.Add(this.uiGroupBox3);
            this.uiGroupBox2.Location = new System.Drawing.Point(-6, -19);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(997, 137);
            this.uiGroupBox2.TabIndex = 7;
            this.uiGroupBox2.Text = "Opis";
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox3.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox3.Controls.Add(this._uiOpisPrzTxt);
            this.uiGroupBox3.Location = new System.Drawing.Point(13, 22);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(971, 93);
            this.uiGroupBox3.TabIndex = 7;
            this.uiGroupBox3.Text = "Opis";
            this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // _uiOpisPrzTxt
            // 
            this._uiOpisPrzTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiOpisPrzTxt.Location = new System.Drawing.Point(4, 16);
            this._uiOpisPrzTxt.MaxLength = 500;
            this._uiOpisPrzTxt.Multiline = true;
            this._uiOpisPrzTxt.Name = "_uiOpisPrzTxt";
            this._uiOpisPrzTxt.Size = new System.Drawing.Size(963, 69);
            this._uiOpisPrzTxt.TabIndex = 8;
            this._uiOpisPrzTxt.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this._uiOpisPrzTxt.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // explorerBarContainerControl10
            // 
            this.explorerBarContainerControl10.Controls.Add(this._uiPozycjePrzedsCaloscGrid);
            this.explorerBarContainerControl10.Location = new System.Drawing.Point(4, 135);
            this.explorerBarContainerControl10.Name = "explorerBarContainerControl10";
            this.explorerBarContainerControl10.Size = new System.Drawing.Size(984, 44);
            this.explorerBarContainerControl10.TabIndex = 38;
            // 
            // _uiPozycjePrzedsCaloscGrid
            // 
            this._uiPozycjePrzedsCaloscGrid.AddRecordContextMenuEnable = false;
            this._uiPozycjePrzedsCaloscGrid.AllowAddNewBoolean = false;
            this._uiPozycjePrzedsCaloscGrid.AllowDeleteBoolean = false;
            this._uiPozycjePrzedsCaloscGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this._uiPozycjePrzedsCaloscGrid.AllowEditBoolean = false;
            this._uiPozycjePrzedsCaloscGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuść" +
    " nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
            this._uiPozycjePrzedsCaloscGrid.DataSourceID = null;
            this._uiPozycjePrzedsCaloscGrid.DefaultLayoutName = "";
            this._uiPozycjePrzedsCaloscGrid.DeleteRecordContextMenuEnable = false;
            _uiPozycjePrzedsCaloscGrid_DesignTimeLayout.LayoutString = resources.GetString("_uiPozycjePrzedsCaloscGrid_DesignTimeLayout.LayoutString");
            this._uiPozycjePrzedsCaloscGrid.DesignTimeLayout = _uiPozycjePrzedsCaloscGrid_DesignTimeLayout;
            this._uiPozycjePrzedsCaloscGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._uiPozycjePrzedsCaloscGrid.EditRecordContextMenuEnable = true;
            this._uiPozycjePrzedsCaloscGrid.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.None;
            this._uiPozycjePrzedsCaloscGrid.ExcelPath = null;
            this._uiPozycjePrzedsCaloscGrid.ExportToExcelContextMenuEnabled = true;
            this._uiPozycjePrzedsCaloscGrid.FilterMode = Janus.Windows.GridEX.FilterMode.Manual;
            this._uiPozycjePrzedsCaloscGrid.FindContextMenuEnable = true;
            this._uiPozycjePrzedsCaloscGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._uiPozycjePrzedsCaloscGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
            this._uiPozycjePrzedsCaloscGrid.FrozenColumns = 4;
            this._uiPozycjePrzedsCaloscGrid.GroupTotals = Janus.Windows.GridEX.GroupTotals.Always;
            this._uiPozycjePrzedsCaloscGrid.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this._uiPozycjePrzedsCaloscGrid.Hierarchical = true;
            this._uiPozycjePrzedsCaloscGrid.LayoutProvider = _uiPozycjePrzedsCaloscGrid_LayoutProvider;
            this._uiPozycjePrzedsCaloscGrid.Location = new System.Drawing.Point(0, 0);
            this._uiPozycjePrzedsCaloscGrid.Name = "_uiPozycjePrzedsCaloscGrid";
            this._uiPozycjePrzedsCaloscGrid.OpenInExcelImmidiatly = false;
            this._uiPozycjePrzedsCaloscGrid.PLUSSignAlwaysInHierarchical = false;
            this._uiPozycjePrzedsCaloscGrid.PrimaryKeyColumn = "";
            this._uiPozycjePrzedsCaloscGrid.PrintPreviewContextMenuEnabled = true;
            this._uiPozycjePrzedsCaloscGrid.QuickFilterContextMenuEnabled = true;
            this._uiPozycjePrzedsCaloscGrid.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this._uiPozycjePrzedsCaloscGrid.SaveResourcesInLayout = true;
            this._uiPozycjePrzedsCaloscGrid.SettingsKey = "_uiPozycjePrzedsCaloscGrid";
            this._uiPozycjePrzedsCaloscGrid.ShowColumnsContextMenuEnable = true;
            this._uiPozycjePrzedsCaloscGrid.Size = new System.Drawing.Size(984, 44);
            this._uiPozycjePrzedsCaloscGrid.TabIndex = 4;
            this._uiPozycjePrzedsCaloscGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // explorerBarContainerControl5
            // 
            this.explorerBarContainerControl5.Controls.Add(this._uiPozycjePrzedsGrid);
            this.explorerBarContainerControl5.Location = new System.Drawing.Point(4, 162);
            this.explorerBarContainerControl5.Name = "explorerBarContainerControl5";
            this.explorerBarContainerControl5.Size = new System.Drawing.Size(984, 67);
            this.explorerBarContainerControl5.TabIndex = 31;
            // 
            // _uiPozycjePrzedsGrid
            // 
            this._uiPozycjePrzedsGrid.AddRecordContextMenuEnable = true;
            this._uiPozycjePrzedsGrid.AllowAddNewBoolean = false;
            this._uiPozycjePrzedsGrid.AllowDeleteBoolean = false;
            this._uiPozycjePrzedsGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this._uiPozycjePrzedsGrid.AllowEditBoolean = false;
            this._uiPozycjePrzedsGrid.AutomaticSort = false;
            this._uiPozycjePrzedsGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuść" +
    " nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
            this._uiPozycjePrzedsGrid.DataSourceID = null;
            this._uiPozycjePrzedsGrid.DefaultLayoutName = "";
            this._uiPozycjePrzedsGrid.DeleteRecordContextMenuEnable = false;
            _uiPozycjePrzedsGrid_DesignTimeLayout.LayoutString = resources.GetString("_uiPozycjePrzedsGrid_DesignTimeLayout.LayoutString");
            this._uiPozycjePrzedsGrid.DesignTimeLayout = _uiPozycjePrzedsGrid_DesignTimeLayout;
            this._uiPozycjePrzedsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._uiPozycjePrzedsGrid.EditRecordContextMenuEnable = true;
            this._uiPozycjePrzedsGrid.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.None;
            this._uiPozycjePrzedsGrid.ExcelPath = null;
            this._uiPozycjePrzedsGrid.ExportToExcelContextMenuEnabled = true;
            this._uiPozycjePrzedsGrid.FindContextMenuEnable = true;
            this._uiPozycjePrzedsGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._uiPozycjePrzedsGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
            this._uiPozycjePrzedsGrid.FrozenColumns = 4;
            this._uiPozycjePrzedsGrid.GroupByBoxVisible = false;
            this._uiPozycjePrzedsGrid.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this._uiPozycjePrzedsGrid.Hierarchical = true;
            this._uiPozycjePrzedsGrid.LayoutProvider = _uiPozycjePrzedsGrid_LayoutProvider;
            this._uiPozycjePrzedsGrid.Location = new System.Drawing.Point(0, 0);
            this._uiPozycjePrzedsGrid.Name = "_uiPozycjePrzedsGrid";
            this._uiPozycjePrzedsGrid.OpenInExcelImmidiatly = false;
            this._uiPozycjePrzedsGrid.PLUSSignAlwaysInHierarchical = false;
            this._uiPozycjePrzedsGrid.PrimaryKeyColumn = "";
            this._uiPozycjePrzedsGrid.PrintPreviewContextMenuEnabled = true;
            this._uiPozycjePrzedsGrid.QuickFilterContextMenuEnabled = true;
            this._uiPozycjePrzedsGrid.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this._uiPozycjePrzedsGrid.SaveResourcesInLayout = true;
            this._uiPozycjePrzedsGrid.ShowColumnsContextMenuEnable = true;
            this._uiPozycjePrzedsGrid.Size = new System.Drawing.Size(984, 67);
            this._uiPozycjePrzedsGrid.TabIndex = 3;
            this._uiPozycjePrzedsGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // explorerBarContainerControl6
            // 
            this.explorerBarContainerControl6.Controls.Add(this._uiSymulacjaOgolnaPozycjeGrid);
            this.explorerBarContainerControl6.Location = new System.Drawing.Point(4, 189);
            this.explorerBarContainerControl6.Name = "explorerBarContainerControl6";
            this.explorerBarContainerControl6.Size = new System.Drawing.Size(984, 67);
            this.explorerBarContainerControl6.TabIndex = 32;
            // 
            // _uiSymulacjaOgolnaPozycjeGrid
            // 
            this._uiSymulacjaOgolnaPozycjeGrid.AddRecordContextMenuEnable = true;
            this._uiSymulacjaOgolnaPozycjeGrid.AllowAddNewBoolean = false;
            this._uiSymulacjaOgolnaPozycjeGrid.AllowDeleteBoolean = false;
            this._uiSymulacjaOgolnaPozycjeGrid.AllowEditBoolean = true;
            this._uiSymulacjaOgolnaPozycjeGrid.AutomaticSort = false;
            this._uiSymulacjaOgolnaPozycjeGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuść" +
    " nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
            this._uiSymulacjaOgolnaPozycjeGrid.CellToolTip = Janus.Windows.GridEX.CellToolTip.DoubleLineValueDescriptorToolTip;
            this._uiSymulacjaOgolnaPozycjeGrid.DataSourceID = null;
            this._uiSymulacjaOgolnaPozycjeGrid.DefaultLayoutName = "";
            this._uiSymulacjaOgolnaPozycjeGrid.DeleteRecordContextMenuEnable = false;
            _uiSymulacjaOgolnaPozycjeGrid_DesignTimeLayout.LayoutString = resources.GetString("_uiSymulacjaOgolnaPozycjeGrid_DesignTimeLayout.LayoutString");
            this._uiSymulacjaOgolnaPozycjeGrid.DesignTimeLayout = _uiSymulacjaOgolnaPozycjeGrid_DesignTimeLayout;
            this._uiSymulacjaOgolnaPozycjeGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._uiSymulacjaOgolnaPozycjeGrid.EditRecordContextMenuEnable = true;
            this._uiSymulacjaOgolnaPozycjeGrid.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.None;
            this._uiSymulacjaOgolnaPozycjeGrid.ExcelPath = null;
            this._uiSymulacjaOgolnaPozycjeGrid.ExportToExcelContextMenuEnabled = true;
            this._uiSymulacjaOgolnaPozycjeGrid.FindContextMenuEnable = true;
            this._uiSymulacjaOgolnaPozycjeGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._uiSymulacjaOgolnaPozycjeGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
            this._uiSymulacjaOgolnaPozycjeGrid.FrozenColumns = 8;
            this._uiSymulacjaOgolnaPozycjeGrid.GroupByBoxVisible = false;
            this._uiSymulacjaOgolnaPozycjeGrid.GroupTotals = Janus.Windows.GridEX.GroupTotals.ExpandedGroup;
            this._uiSymulacjaOgolnaPozycjeGrid.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this._uiSymulacjaOgolnaPozycjeGrid.Hierarchical = true;
            this._uiSymulacjaOgolnaPozycjeGrid.LayoutProvider = _uiSymulacjaOgolnaPozycjeGrid_LayoutProvider;
            this._uiSymulacjaOgolnaPozycjeGrid.Location = new System.Drawing.Point(0, 0);
            this._uiSymulacjaOgolnaPozycjeGrid.Name = "_uiSymulacjaOgolnaPozycjeGrid";
            this._uiSymulacjaOgolnaPozycjeGrid.OpenInExcelImmidiatly = false;
            this._uiSymulacjaOgolnaPozycjeGrid.PLUSSignAlwaysInHierarchical = false;
            this._uiSymulacjaOgolnaPozycjeGrid.PrimaryKeyColumn = "";
            this._uiSymulacjaOgolnaPozycjeGrid.PrintPreviewContextMenuEnabled = true;
            this._uiSymulacjaOgolnaPozycjeGrid.QuickFilterContextMenuEnabled = true;
            this._uiSymulacjaOgolnaPozycjeGrid.SaveResourcesInLayout = true;
            this._uiSymulacjaOgolnaPozycjeGrid.ShowColumnsContextMenuEnable = true;
            this._uiSymulacjaOgolnaPozycjeGrid.Size = new System.Drawing.Size(984, 67);
            this._uiSymulacjaOgolnaPozycjeGrid.TabIndex = 2;
            this._uiSymulacjaOgolnaPozycjeGrid.Tag = "czescSymulacjaOgolna";
            this._uiSymulacjaOgolnaPozycjeGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // explorerBarContainerControl7
            // 
            this.explorerBarContainerControl7.Controls.Add(this._uiAnalizaSymulacjiPozycjeGrid);
            this.explorerBarContainerControl7.Location = new System.Drawing.Point(4, 244);
            this.explorerBarContainerControl7.Name = "explorerBarContainerControl7";
            this.explorerBarContainerControl7.Size = new System.Drawing.Size(984, 13);
            this.explorerBarContainerControl7.TabIndex = 33;
            // 
            // _uiAnalizaSymulacjiPozycjeGrid
            // 
            this._uiAnalizaSymulacjiPozycjeGrid.AddRecordContextMenuEnable = true;
            this._uiAnalizaSymulacjiPozycjeGrid.AllowAddNewBoolean = false;
            this._uiAnalizaSymulacjiPozycjeGrid.AllowDeleteBoolean = false;
            this._uiAnalizaSymulacjiPozycjeGrid.AllowEditBoolean = true;
            this._uiAnalizaSymulacjiPozycjeGrid.AutomaticSort = false;
            this._uiAnalizaSymulacjiPozycjeGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuść" +
    " nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
            this._uiAnalizaSymulacjiPozycjeGrid.CellToolTip = Janus.Windows.GridEX.CellToolTip.DoubleLineValueDescriptorToolTip;
            this._uiAnalizaSymulacjiPozycjeGrid.DataSourceID = null;
            this._uiAnalizaSymulacjiPozycjeGrid.DefaultLayoutName = "";
            this._uiAnalizaSymulacjiPozycjeGrid.DeleteRecordContextMenuEnable = false;
            _uiAnalizaSymulacjiPozycjeGrid_DesignTimeLayout.LayoutString = resources.GetString("_uiAnalizaSymulacjiPozycjeGrid_DesignTimeLayout.LayoutString");
            this._uiAnalizaSymulacjiPozycjeGrid.DesignTimeLayout = _uiAnalizaSymulacjiPozycjeGrid_DesignTimeLayout;
            this._uiAnalizaSymulacjiPozycjeGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._uiAnalizaSymulacjiPozycjeGrid.EditRecordContextMenuEnable = true;
            this._uiAnalizaSymulacjiPozycjeGrid.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.None;
            this._uiAnalizaSymulacjiPozycjeGrid.ExcelPath = null;
            this._uiAnalizaSymulacjiPozycjeGrid.ExportToExcelContextMenuEnabled = true;
            this._uiAnalizaSymulacjiPozycjeGrid.FindContextMenuEnable = true;
            this._uiAnalizaSymulacjiPozycjeGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._uiAnalizaSymulacjiPozycjeGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
            this._uiAnalizaSymulacjiPozycjeGrid.FrozenColumns = 8;
            this._uiAnalizaSymulacjiPozycjeGrid.GroupByBoxVisible = false;
            this._uiAnalizaSymulacjiPozycjeGrid.GroupTotals = Janus.Windows.GridEX.GroupTotals.ExpandedGroup;
            this._uiAnalizaSymulacjiPozycjeGrid.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this._uiAnalizaSymulacjiPozycjeGrid.Hierarchical = true;
            this._uiAnalizaSymulacjiPozycjeGrid.LayoutProvider = _uiAnalizaSymulacjiPozycjeGrid_LayoutProvider;
            this._uiAnalizaSymulacjiPozycjeGrid.Location = new System.Drawing.Point(0, 0);
            this._uiAnalizaSymulacjiPozycjeGrid.Name = "_uiAnalizaSymulacjiPozycjeGrid";
            this._uiAnalizaSymulacjiPozycjeGrid.OpenInExcelImmidiatly = false;
            this._uiAnalizaSymulacjiPozycjeGrid.PLUSSignAlwaysInHierarchical = false;
            this._uiAnalizaSymulacjiPozycjeGrid.PrimaryKeyColumn = "";
            this._uiAnalizaSymulacjiPozycjeGrid.PrintPreviewContextMenuEnabled = true;
            this._uiAnalizaSymulacjiPozycjeGrid.QuickFilterContextMenuEnabled = true;
            this._uiAnalizaSymulacjiPozycjeGrid.SaveResourcesInLayout = true;
            this._uiAnalizaSymulacjiPozycjeGrid.ShowColumnsContextMenuEnable = true;
            this._uiAnalizaSymulacjiPozycjeGrid.Size = new System.Drawing.Size(984, 13);
            this._uiAnalizaSymulacjiPozycjeGrid.TabIndex = 1;
            this._uiAnalizaSymulacjiPozycjeGrid.Tag = "czescAnalizaSymulacji";
            this._uiAnalizaSymulacjiPozycjeGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // explorerBarContainerControl12
            // 
            this.explorerBarContainerControl12.Controls.Add(this._uiSymulacjaPrzedsiewziecPozycjeGrid);
            this.explorerBarContainerControl12.Location = new System.Drawing.Point(4, 279);
            this.explorerBarContainerControl12.Name = "explorerBarContainerControl12";
            this.explorerBarContainerControl12.Size = new System.Drawing.Size(984, 17);
            this.explorerBarContainerControl12.TabIndex = 42;
            // 
            // _uiSymulacjaPrzedsiewziecPozycjeGrid
            // 
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.AddRecordContextMenuEnable = true;
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.AllowAddNewBoolean = false;
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.AllowDeleteBoolean = false;
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.AllowEditBoolean = true;
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.AutomaticSort = false;
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuść" +
    " nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.CellToolTip = Janus.Windows.GridEX.CellToolTip.DoubleLineValueDescriptorToolTip;
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.DataSourceID = null;
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.DefaultLayoutName = "";
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.DeleteRecordContextMenuEnable = false;
            _uiSymulacjaPrzedsiewziecPozycjeGrid_DesignTimeLayout.LayoutString = resources.GetString("_uiSymulacjaPrzedsiewziecPozycjeGrid_DesignTimeLayout.LayoutString");
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.DesignTimeLayout = _uiSymulacjaPrzedsiewziecPozycjeGrid_DesignTimeLayout;
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.EditRecordContextMenuEnable = true;
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.None;
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.ExcelPath = null;
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.ExportToExcelContextMenuEnabled = true;
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.FindContextMenuEnable = true;
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.FrozenColumns = 8;
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.GroupByBoxVisible = false;
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.GroupTotals = Janus.Windows.GridEX.GroupTotals.ExpandedGroup;
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.Hierarchical = true;
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.LayoutProvider = _uiSymulacjaPrzedsiewziecPozycjeGrid_LayoutProvider;
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.Location = new System.Drawing.Point(0, 0);
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.Name = "_uiSymulacjaPrzedsiewziecPozycjeGrid";
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.OpenInExcelImmidiatly = false;
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.PLUSSignAlwaysInHierarchical = false;
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.PrimaryKeyColumn = "";
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.PrintPreviewContextMenuEnabled = true;
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.QuickFilterContextMenuEnabled = true;
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.SaveResourcesInLayout = true;
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.ShowColumnsContextMenuEnable = true;
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.Size = new System.Drawing.Size(984, 17);
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.TabIndex = 3;
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.Tag = "";
            this._uiSymulacjaPrzedsiewziecPozycjeGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // explorerBarContainerControl14
            // 
            this.explorerBarContainerControl14.Controls.Add(this._uiPrzeliczDaneSymulacjiPrzedsiewziec);
            this.explorerBarContainerControl14.Controls.Add(this._uiWyczyscDaneEdytoraPrzedsiewziec);
            this.explorerBarContainerControl14.Controls.Add(this.uiCheckBoxCzyNowe);
            this.explorerBarContainerControl14.Controls.Add(this.uiKategoriaCombo);
            this.explorerBarContainerControl14.Controls.Add(this.labelKategoria);
            this.explorerBarContainerControl14.Controls.Add(this.uiCancelButton);
            this.explorerBarContainerControl14.Controls.Add(this.uiVerifyButton);
            this.explorerBarContainerControl14.Controls.Add(this.uiSaveButton);
            this.explorerBarContainerControl14.Controls.Add(this.uiRokDo);
            this.explorerBarContainerControl14.Controls.Add(this.uiRokOd);
            this.explorerBarContainerControl14.Controls.Add(this.labelRokDo);
            this.explorerBarContainerControl14.Controls.Add(this.labelRokOd);
            this.explorerBarContainerControl14.Controls.Add(this.labelJO);
            this.explorerBarContainerControl14.Controls.Add(this.uiJoCombo);
            this.explorerBarContainerControl14.Controls.Add(this.label2);
            this.explorerBarContainerControl14.Controls.Add(this.uiNazwaCel);
            this.explorerBarContainerControl14.Location = new System.Drawing.Point(3, 270);
            this.explorerBarContainerControl14.Name = "explorerBarContainerControl14";
            this.explorerBarContainerControl14.Size = new System.Drawing.Size(986, 107);
            this.explorerBarContainerControl14.TabIndex = 44;
            // 
            // _uiPrzeliczDaneSymulacjiPrzedsiewziec
            // 
            this._uiPrzeliczDaneSymulacjiPrzedsiewziec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._uiPrzeliczDaneSymulacjiPrzedsiewziec.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._uiPrzeliczDaneSymulacjiPrzedsiewziec.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._uiPrzeliczDaneSymulacjiPrzedsiewziec.Location = new System.Drawing.Point(819, 55);
            this._uiPrzeliczDaneSymulacjiPrzedsiewziec.Name = "_uiPrzeliczDaneSymulacjiPrzedsiewziec";
            this._uiPrzeliczDaneSymulacjiPrzedsiewziec.Size = new System.Drawing.Size(96, 23);
            this._uiPrzeliczDaneSymulacjiPrzedsiewziec.TabIndex = 71;
            this._uiPrzeliczDaneSymulacjiPrzedsiewziec.Text = "Przelicz dane";
            this._uiPrzeliczDaneSymulacjiPrzedsiewziec.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this._uiPrzeliczDaneSymulacjiPrzedsiewziec.Click += new System.EventHandler(this._uiPrzeliczDaneSymulacjiPrzedsiewziec_Click);
            // 
            // _uiWyczyscDaneEdytoraPrzedsiewziec
            // 
            this._uiWyczyscDaneEdytoraPrzedsiewziec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._uiWyczyscDaneEdytoraPrzedsiewziec.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._uiWyczyscDaneEdytoraPrzedsiewziec.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._uiWyczyscDaneEdytoraPrzedsiewziec.Location = new System.Drawing.Point(819, 81);
            this._uiWyczyscDaneEdytoraPrzedsiewziec.Name = "_uiWyczyscDaneEdytoraPrzedsiewziec";
            this._uiWyczyscDaneEdytoraPrzedsiewziec.Size = new System.Drawing.Size(96, 23);
            this._uiWyczyscDaneEdytoraPrzedsiewziec.TabIndex = 41;
            this._uiWyczyscDaneEdytoraPrzedsiewziec.Text = "Wyczyść dane";
            this._uiWyczyscDaneEdytoraPrzedsiewziec.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this._uiWyczyscDaneEdytoraPrzedsiewziec.Click += new System.EventHandler(this._uiWyczyscDaneEdytoraPrzedsiewziec_Click);
            // 
            // uiCheckBoxCzyNowe
            // 
            this.uiCheckBoxCzyNowe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uiCheckBoxCzyNowe.Enabled = false;
            this.uiCheckBoxCzyNowe.Location = new System.Drawing.Point(8, 78);
            this.uiCheckBoxCzyNowe.Name = "uiCheckBoxCzyNowe";
            this.uiCheckBoxCzyNowe.Size = new System.Drawing.Size(148, 19);
            this.uiCheckBoxCzyNowe.TabIndex = 70;
            this.uiCheckBoxCzyNowe.Text = "Nowe";
            // 
            // uiKategoriaCombo
            // 
            this.uiKategoriaCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiKategoriaCombo.Location = new System.Drawing.Point(98, 3);
            this.uiKategoriaCombo.Name = "uiKategoriaCombo";
            this.uiKategoriaCombo.Size = new System.Drawing.Size(986, 20);
            this.uiKategoriaCombo.TabIndex = 68;
            this.uiKategoriaCombo.Tag = "";
            this.uiKategoriaCombo.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // labelKategoria
            // 
            this.labelKategoria.BackColor = System.Drawing.Color.Transparent;
            this.labelKategoria.Location = new System.Drawing.Point(5, 6);
            this.labelKategoria.Name = "labelKategoria";
            this.labelKategoria.Size = new System.Drawing.Size(69, 16);
            this.labelKategoria.TabIndex = 69;
            this.labelKategoria.Text = "Kategoria";
            // 
            // uiCancelButton
            // 
            this.uiCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uiCancelButton.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.uiCancelButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCancelButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this.uiCancelButton.Icon = ((System.Drawing.Icon)(resources.GetObject("uiCancelButton.Icon")));
            this.uiCancelButton.Location = new System.Drawing.Point(721, 81);
            this.uiCancelButton.Name = "uiCancelButton";
            this.uiCancelButton.ShowFocusRectangle = false;
            this.uiCancelButton.Size = new System.Drawing.Size(75, 23);
            this.uiCancelButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiCancelButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiCancelButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiCancelButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiCancelButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiCancelButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiCancelButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiCancelButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiCancelButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiCancelButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiCancelButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiCancelButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiCancelButton.TabIndex = 67;
            this.uiCancelButton.Text = "Anuluj";
            this.uiCancelButton.UseThemes = false;
            this.uiCancelButton.Click += new System.EventHandler(this.uiCancelButton_Click);
            // 
            // uiVerifyButton
            // 
            this.uiVerifyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uiVerifyButton.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.uiVerifyButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiVerifyButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this.uiVerifyButton.Icon = ((System.Drawing.Icon)(resources.GetObject("uiVerifyButton.Icon")));
            this.uiVerifyButton.Location = new System.Drawing.Point(640, 81);
            this.uiVerifyButton.Name = "uiVerifyButton";
            this.uiVerifyButton.ShowFocusRectangle = false;
            this.uiVerifyButton.Size = new System.Drawing.Size(75, 23);
            this.uiVerifyButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiVerifyButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiVerifyButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiVerifyButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiVerifyButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiVerifyButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiVerifyButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiVerifyButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiVerifyButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiVerifyButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiVerifyButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiVerifyButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiVerifyButton.TabIndex = 66;
            this.uiVerifyButton.Text = "Weryfikuj";
            this.uiVerifyButton.UseThemes = false;
            this.uiVerifyButton.Click += new System.EventHandler(this.uiVerifyButton_Click);
            // 
            // uiSaveButton
            // 
            this.uiSaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uiSaveButton.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.uiSaveButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSaveButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this.uiSaveButton.Icon = ((System.Drawing.Icon)(resources.GetObject("uiSaveButton.Icon")));
            this.uiSaveButton.Location = new System.Drawing.Point(559, 81);
            this.uiSaveButton.Name = "uiSaveButton";
            this.uiSaveButton.ShowFocusRectangle = false;
            this.uiSaveButton.Size = new System.Drawing.Size(75, 23);
            this.uiSaveButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiSaveButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiSaveButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiSaveButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiSaveButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiSaveButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiSaveButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiSaveButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiSaveButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiSaveButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiSaveButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiSaveButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiSaveButton.TabIndex = 65;
            this.uiSaveButton.Text = "Zapisz";
            this.uiSaveButton.UseThemes = false;
            this.uiSaveButton.Click += new System.EventHandler(this.uiSaveButton_Click);
            // 
            // uiRokDo
            // 
            this.uiRokDo.Location = new System.Drawing.Point(721, 55);
            this.uiRokDo.Maximum = 3000;
            this.uiRokDo.Minimum = 2000;
            this.uiRokDo.Name = "uiRokDo";
            this.uiRokDo.NullBehavior = Janus.Windows.GridEX.NumericEditNullBehavior.MinValue;
            this.uiRokDo.Size = new System.Drawing.Size(65, 20);
            this.uiRokDo.TabIndex = 64;
            this.uiRokDo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.uiRokDo.Value = 2000;
            this.uiRokDo.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // uiRokOd
            // 
            this.uiRokOd.Location = new System.Drawing.Point(618, 55);
            this.uiRokOd.Maximum = 3000;
            this.uiRokOd.Minimum = 2000;
            this.uiRokOd.Name = "uiRokOd";
            this.uiRokOd.NullBehavior = Janus.Windows.GridEX.NumericEditNullBehavior.MinValue;
            this.uiRokOd.Size = new System.Drawing.Size(52, 20);
            this.uiRokOd.TabIndex = 63;
            this.uiRokOd.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.uiRokOd.Value = 2000;
            this.uiRokOd.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // labelRokDo
            // 
            this.labelRokDo.BackColor = System.Drawing.Color.Transparent;
            this.labelRokDo.Location = new System.Drawing.Point(676, 59);
            this.labelRokDo.Name = "labelRokDo";
            this.labelRokDo.Size = new System.Drawing.Size(53, 16);
            this.labelRokDo.TabIndex = 62;
            this.labelRokDo.Text = "Rok do";
            // 
            // labelRokOd
            // 
            this.labelRokOd.BackColor = System.Drawing.Color.Transparent;
            this.labelRokOd.Location = new System.Drawing.Point(567, 59);
            this.labelRokOd.Name = "labelRokOd";
            this.labelRokOd.Size = new System.Drawing.Size(45, 16);
            this.labelRokOd.TabIndex = 61;
            this.labelRokOd.Text = "Rok od";
            // 
            // labelJO
            // 
            this.labelJO.BackColor = System.Drawing.Color.Transparent;
            this.labelJO.Location = new System.Drawing.Point(5, 49);
            this.labelJO.Name = "labelJO";
            this.labelJO.Size = new System.Drawing.Size(87, 29);
            this.labelJO.TabIndex = 60;
            this.labelJO.Text = "Jedn. organizac. (koordynująca)";
            // 
            // uiJoCombo
            // 
            this.uiJoCombo.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.uiJoCombo.BackColor = System.Drawing.Color.Transparent;
            this.uiJoCombo.ExtendedViewVisible = false;
            this.uiJoCombo.JstConstID = null;
            this.uiJoCombo.JSTDataView = null;
            this.uiJoCombo.JstID = null;
            this.uiJoCombo.Location = new System.Drawing.Point(98, 55);
            this.uiJoCombo.Name = "uiJoCombo";
            this.uiJoCombo.Size = new System.Drawing.Size(390, 20);
            this.uiJoCombo.TabIndex = 59;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(4, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 16);
            this.label2.TabIndex = 58;
            this.label2.Text = "Nazwa i cel";
            // 
            // uiNazwaCel
            // 
            this.uiNazwaCel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiNazwaCel.Location = new System.Drawing.Point(98, 29);
            this.uiNazwaCel.Name = "uiNazwaCel";
            this.uiNazwaCel.Size = new System.Drawing.Size(986, 20);
            this.uiNazwaCel.TabIndex = 57;
            this.uiNazwaCel.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.uiNazwaCel.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // explorerBarContainerControl15
            // 
            this.explorerBarContainerControl15.Controls.Add(this._uiNakladyLimityGrid);
            this.explorerBarContainerControl15.Location = new System.Drawing.Point(4, 297);
            this.explorerBarContainerControl15.Name = "explorerBarContainerControl15";
            this.explorerBarContainerControl15.Size = new System.Drawing.Size(984, 63);
            this.explorerBarContainerControl15.TabIndex = 46;
            // 
            // _uiNakladyLimityGrid
            // 
            this._uiNakladyLimityGrid.AddRecordContextMenuEnable = true;
            this._uiNakladyLimityGrid.AllowAddNewBoolean = false;
            this._uiNakladyLimityGrid.AllowDeleteBoolean = false;
            this._uiNakladyLimityGrid.AllowEditBoolean = true;
            this._uiNakladyLimityGrid.AutomaticSort = false;
            this._uiNakladyLimityGrid.CellToolTip = Janus.Windows.GridEX.CellToolTip.DoubleLineValueDescriptorToolTip;
            this._uiNakladyLimityGrid.DataSourceID = null;
            this._uiNakladyLimityGrid.DefaultLayoutName = "";
            this._uiNakladyLimityGrid.DeleteRecordContextMenuEnable = false;
            _uiNakladyLimityGrid_DesignTimeLayout.LayoutString = resources.GetString("_uiNakladyLimityGrid_DesignTimeLayout.LayoutString");
            this._uiNakladyLimityGrid.DesignTimeLayout = _uiNakladyLimityGrid_DesignTimeLayout;
            this._uiNakladyLimityGrid.EditRecordContextMenuEnable = false;
            this._uiNakladyLimityGrid.ExcelPath = null;
            this._uiNakladyLimityGrid.ExportToExcelContextMenuEnabled = true;
            this._uiNakladyLimityGrid.FindContextMenuEnable = true;
            this._uiNakladyLimityGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._uiNakladyLimityGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
            this._uiNakladyLimityGrid.FrozenColumns = 4;
            this._uiNakladyLimityGrid.GroupByBoxVisible = false;
            this._uiNakladyLimityGrid.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this._uiNakladyLimityGrid.LayoutProvider = _uiNakladyLimityGrid_LayoutProvider;
            this._uiNakladyLimityGrid.Location = new System.Drawing.Point(0, 0);
            this._uiNakladyLimityGrid.Name = "_uiNakladyLimityGrid";
            this._uiNakladyLimityGrid.OpenInExcelImmidiatly = false;
            this._uiNakladyLimityGrid.PLUSSignAlwaysInHierarchical = false;
            this._uiNakladyLimityGrid.PrimaryKeyColumn = "";
            this._uiNakladyLimityGrid.PrintPreviewContextMenuEnabled = true;
            this._uiNakladyLimityGrid.QuickFilterContextMenuEnabled = true;
            this._uiNakladyLimityGrid.SaveResourcesInLayout = true;
            this._uiNakladyLimityGrid.ShowColumnsContextMenuEnable = true;
            this._uiNakladyLimityGrid.Size = new System.Drawing.Size(779, 63);
            this._uiNakladyLimityGrid.TabIndex = 53;
            this._uiNakladyLimityGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // explorerBarContainerControl13
            // 
            this.explorerBarContainerControl13.Controls.Add(this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid);
            this.explorerBarContainerControl13.Location = new System.Drawing.Point(4, 324);
            this.explorerBarContainerControl13.Name = "explorerBarContainerControl13";
            this.explorerBarContainerControl13.Size = new System.Drawing.Size(984, 136);
            this.explorerBarContainerControl13.TabIndex = 43;
            // 
            // _uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid
            // 
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.AddRecordContextMenuEnable = true;
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.AllowAddNewBoolean = false;
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.AllowDeleteBoolean = false;
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.AllowEditBoolean = true;
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.AutomaticSort = false;
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuść" +
    " nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.CellToolTip = Janus.Windows.GridEX.CellToolTip.DoubleLineValueDescriptorToolTip;
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.DataSourceID = null;
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.DefaultLayoutName = "";
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.DeleteRecordContextMenuEnable = false;
            _uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid_DesignTimeLayout.LayoutString = resources.GetString("_uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid_DesignTimeLayout.LayoutString");
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.DesignTimeLayout = _uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid_DesignTimeLayout;
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.EditRecordContextMenuEnable = true;
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.None;
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.ExcelPath = null;
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.ExportToExcelContextMenuEnabled = true;
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.FindContextMenuEnable = true;
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.FrozenColumns = 8;
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.GroupByBoxVisible = false;
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.GroupTotals = Janus.Windows.GridEX.GroupTotals.ExpandedGroup;
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.Hierarchical = true;
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.LayoutProvider = _uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid_LayoutProvider;
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.Location = new System.Drawing.Point(0, 0);
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.Name = "_uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid";
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.OpenInExcelImmidiatly = false;
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.PLUSSignAlwaysInHierarchical = false;
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.PrimaryKeyColumn = "";
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.PrintPreviewContextMenuEnabled = true;
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.QuickFilterContextMenuEnabled = true;
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.SaveResourcesInLayout = true;
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.ShowColumnsContextMenuEnable = true;
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.Size = new System.Drawing.Size(984, 136);
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.TabIndex = 3;
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.Tag = "czescEdytorPrz";
            this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // explorerBarContainerControl16
            // 
            this.explorerBarContainerControl16.Controls.Add(this._uiBledyEdytoraGrid);
            this.explorerBarContainerControl16.Location = new System.Drawing.Point(1, 0);
            this.explorerBarContainerControl16.Name = "explorerBarContainerControl16";
            this.explorerBarContainerControl16.Size = new System.Drawing.Size(0, 0);
            this.explorerBarContainerControl16.TabIndex = 48;
            // 
            // _uiBledyEdytoraGrid
            // 
            this._uiBledyEdytoraGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiBledyEdytoraGrid.Location = new System.Drawing.Point(0, 3);
            this._uiBledyEdytoraGrid.Name = "_uiBledyEdytoraGrid";
            this._uiBledyEdytoraGrid.Size = new System.Drawing.Size(0, 0);
            this._uiBledyEdytoraGrid.TabIndex = 9;
            // 
            // explorerBarContainerControl8
            // 
            this.explorerBarContainerControl8.Controls.Add(this._uiInformatorSymulacjiPozycjeGrid);
            this.explorerBarContainerControl8.Location = new System.Drawing.Point(4, 381);
            this.explorerBarContainerControl8.Name = "explorerBarContainerControl8";
            this.explorerBarContainerControl8.Size = new System.Drawing.Size(984, 299);
            this.explorerBarContainerControl8.TabIndex = 34;
            // 
            // _uiInformatorSymulacjiPozycjeGrid
            // 
            this._uiInformatorSymulacjiPozycjeGrid.AddRecordContextMenuEnable = true;
            this._uiInformatorSymulacjiPozycjeGrid.AllowAddNewBoolean = false;
            this._uiInformatorSymulacjiPozycjeGrid.AllowDeleteBoolean = false;
            this._uiInformatorSymulacjiPozycjeGrid.AllowEditBoolean = true;
            this._uiInformatorSymulacjiPozycjeGrid.AutomaticSort = false;
            this._uiInformatorSymulacjiPozycjeGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuść" +
    " nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
            this._uiInformatorSymulacjiPozycjeGrid.CellToolTip = Janus.Windows.GridEX.CellToolTip.DoubleLineValueDescriptorToolTip;
            this._uiInformatorSymulacjiPozycjeGrid.DataSourceID = null;
            this._uiInformatorSymulacjiPozycjeGrid.DefaultLayoutName = "";
            this._uiInformatorSymulacjiPozycjeGrid.DeleteRecordContextMenuEnable = false;
            _uiInformatorSymulacjiPozycjeGrid_DesignTimeLayout.LayoutString = resources.GetString("_uiInformatorSymulacjiPozycjeGrid_DesignTimeLayout.LayoutString");
            this._uiInformatorSymulacjiPozycjeGrid.DesignTimeLayout = _uiInformatorSymulacjiPozycjeGrid_DesignTimeLayout;
            this._uiInformatorSymulacjiPozycjeGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._uiInformatorSymulacjiPozycjeGrid.EditRecordContextMenuEnable = true;
            this._uiInformatorSymulacjiPozycjeGrid.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.None;
            this._uiInformatorSymulacjiPozycjeGrid.ExcelPath = null;
            this._uiInformatorSymulacjiPozycjeGrid.ExportToExcelContextMenuEnabled = true;
            this._uiInformatorSymulacjiPozycjeGrid.FindContextMenuEnable = true;
            this._uiInformatorSymulacjiPozycjeGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._uiInformatorSymulacjiPozycjeGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
            this._uiInformatorSymulacjiPozycjeGrid.FrozenColumns = 8;
            this._uiInformatorSymulacjiPozycjeGrid.GroupByBoxVisible = false;
            this._uiInformatorSymulacjiPozycjeGrid.GroupTotals = Janus.Windows.GridEX.GroupTotals.ExpandedGroup;
            this._uiInformatorSymulacjiPozycjeGrid.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this._uiInformatorSymulacjiPozycjeGrid.Hierarchical = true;
            this._uiInformatorSymulacjiPozycjeGrid.LayoutProvider = _uiInformatorSymulacjiPozycjeGrid_LayoutProvider;
            this._uiInformatorSymulacjiPozycjeGrid.Location = new System.Drawing.Point(0, 0);
            this._uiInformatorSymulacjiPozycjeGrid.Name = "_uiInformatorSymulacjiPozycjeGrid";
            this._uiInformatorSymulacjiPozycjeGrid.OpenInExcelImmidiatly = false;
            this._uiInformatorSymulacjiPozycjeGrid.PLUSSignAlwaysInHierarchical = false;
            this._uiInformatorSymulacjiPozycjeGrid.PrimaryKeyColumn = "";
            this._uiInformatorSymulacjiPozycjeGrid.PrintPreviewContextMenuEnabled = true;
            this._uiInformatorSymulacjiPozycjeGrid.QuickFilterContextMenuEnabled = true;
            this._uiInformatorSymulacjiPozycjeGrid.SaveResourcesInLayout = true;
            this._uiInformatorSymulacjiPozycjeGrid.ShowColumnsContextMenuEnable = true;
            this._uiInformatorSymulacjiPozycjeGrid.Size = new System.Drawing.Size(984, 299);
            this._uiInformatorSymulacjiPozycjeGrid.TabIndex = 2;
            this._uiInformatorSymulacjiPozycjeGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // explorerBarContainerControl3
            // 
            this.explorerBarContainerControl3.Controls.Add(this._uiBledyGrid);
            this.explorerBarContainerControl3.Controls.Add(this._uiWeryfikacjaOnlineCheckBox);
            this.explorerBarContainerControl3.Controls.Add(this._uiWeryfikujButton);
            this.explorerBarContainerControl3.Location = new System.Drawing.Point(1, 0);
            this.explorerBarContainerControl3.Name = "explorerBarContainerControl3";
            this.explorerBarContainerControl3.Size = new System.Drawing.Size(0, 0);
            this.explorerBarContainerControl3.TabIndex = 3;
            // 
            // _uiBledyGrid
            // 
            this._uiBledyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiBledyGrid.Location = new System.Drawing.Point(0, 0);
            this._uiBledyGrid.Name = "_uiBledyGrid";
            this._uiBledyGrid.Size = new System.Drawing.Size(0, 0);
            this._uiBledyGrid.TabIndex = 8;
            // 
            // _uiWeryfikacjaOnlineCheckBox
            // 
            this._uiWeryfikacjaOnlineCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._uiWeryfikacjaOnlineCheckBox.BackColor = System.Drawing.Color.Transparent;
            this._uiWeryfikacjaOnlineCheckBox.Location = new System.Drawing.Point(88, -27);
            this._uiWeryfikacjaOnlineCheckBox.Name = "_uiWeryfikacjaOnlineCheckBox";
            this._uiWeryfikacjaOnlineCheckBox.Size = new System.Drawing.Size(186, 23);
            this._uiWeryfikacjaOnlineCheckBox.TabIndex = 7;
            this._uiWeryfikacjaOnlineCheckBox.Text = "Weryfikuj w czasie rzeczywistym";
            // 
            // _uiWeryfikujButton
            // 
            this._uiWeryfikujButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._uiWeryfikujButton.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._uiWeryfikujButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiWeryfikujButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this._uiWeryfikujButton.Location = new System.Drawing.Point(4, -27);
            this._uiWeryfikujButton.Name = "_uiWeryfikujButton";
            this._uiWeryfikujButton.ShowFocusRectangle = false;
            this._uiWeryfikujButton.Size = new System.Drawing.Size(75, 23);
            this._uiWeryfikujButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this._uiWeryfikujButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this._uiWeryfikujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWeryfikujButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiWeryfikujButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiWeryfikujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWeryfikujButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiWeryfikujButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this._uiWeryfikujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWeryfikujButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this._uiWeryfikujButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this._uiWeryfikujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWeryfikujButton.TabIndex = 5;
            this._uiWeryfikujButton.Text = "Weryfikuj";
            this._uiWeryfikujButton.UseThemes = false;
            this._uiWeryfikujButton.Click += new System.EventHandler(this._uiWeryfikujButton_Click);
            // 
            // _uiExplorerBar
            // 
            this._uiExplorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Horizontal;
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl1);
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl2);
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl3);
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl4);
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl5);
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl6);
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl7);
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl8);
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl9);
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl10);
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl11);
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl12);
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl13);
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl14);
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl15);
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl16);
            this._uiExplorerBar.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
            grupaBazowyWPFOpis.Container = true;
            grupaBazowyWPFOpis.ContainerControl = this.explorerBarContainerControl11;
            grupaBazowyWPFOpis.ContainerHeight = 101;
            grupaBazowyWPFOpis.Expanded = false;
            grupaBazowyWPFOpis.Key = "GroupBazowyWPFOpis";
            grupaBazowyWPFOpis.SpecialGroup = true;
            grupaBazowyWPFOpis.TagString = "LOCKED";
            grupaBazowyWPFOpis.Text = "Dane podstawowe";
            grupaBazowyWPF.Container = true;
            grupaBazowyWPF.ContainerControl = this.explorerBarContainerControl9;
            grupaBazowyWPF.ContainerHeight = 36;
            grupaBazowyWPF.Expanded = false;
            grupaBazowyWPF.Key = "GroupBazowyWPF";
            grupaBazowyWPF.SpecialGroup = true;
            grupaBazowyWPF.Text = "Szczegóły";
            grupaWPFOpis.Container = true;
            grupaWPFOpis.ContainerControl = this.explorerBarContainerControl1;
            grupaWPFOpis.ContainerHeight = 101;
            grupaWPFOpis.Expanded = false;
            grupaWPFOpis.Key = "GroupWPFOpis";
            grupaWPFOpis.SpecialGroup = true;
            grupaWPFOpis.TagString = "LOCKED";
            grupaWPFOpis.Text = "Dane podstawowe";
            grupaWPF.Container = true;
            grupaWPF.ContainerControl = this.explorerBarContainerControl2;
            grupaWPF.ContainerHeight = 24;
            grupaWPF.Expanded = false;
            grupaWPF.Key = "GroupWPF";
            grupaWPF.SpecialGroup = true;
            grupaWPF.Text = "Szczegóły";
            grupaNaglowek.Container = true;
            grupaNaglowek.ContainerControl = this.explorerBarContainerControl4;
            grupaNaglowek.ContainerHeight = 101;
            grupaNaglowek.Expanded = false;
            grupaNaglowek.Key = "GroupNaglowek";
            grupaNaglowek.SpecialGroup = true;
            grupaNaglowek.TagString = "LOCKED";
            grupaNaglowek.Text = "Dane podstawowe";
            grupaNaglowek.Visible = false;
            grupaWykazPrzCalosc.Container = true;
            grupaWykazPrzCalosc.ContainerControl = this.explorerBarContainerControl10;
            grupaWykazPrzCalosc.ContainerHeight = 45;
            grupaWykazPrzCalosc.Expanded = false;
            grupaWykazPrzCalosc.Key = "GroupWykazPrzCalosc";
            grupaWykazPrzCalosc.SpecialGroup = true;
            grupaWykazPrzCalosc.Text = "Wykaz przedsięwzięć";
            grupaWykazPrz.Container = true;
            grupaWykazPrz.ContainerControl = this.explorerBarContainerControl5;
            grupaWykazPrz.ContainerHeight = 68;
            grupaWykazPrz.Expanded = false;
            grupaWykazPrz.Key = "GroupWykazPrz";
            grupaWykazPrz.SpecialGroup = true;
            grupaWykazPrz.Text = "Wykaz przedsięwzięć (hierarchiczny)";
            grupaSymOgolna.Container = true;
            grupaSymOgolna.ContainerControl = this.explorerBarContainerControl6;
            grupaSymOgolna.ContainerHeight = 68;
            grupaSymOgolna.Expanded = false;
            grupaSymOgolna.Key = "GroupSymOgolna";
            grupaSymOgolna.SpecialGroup = true;
            grupaSymOgolna.Text = "Symulacja Ogólna";
            grupaAnalizaSymulacji.Container = true;
            grupaAnalizaSymulacji.ContainerControl = this.explorerBarContainerControl7;
            grupaAnalizaSymulacji.ContainerHeight = 14;
            grupaAnalizaSymulacji.Expanded = false;
            grupaAnalizaSymulacji.Key = "GroupAnalizaSymulacji";
            grupaAnalizaSymulacji.SpecialGroup = true;
            grupaAnalizaSymulacji.Text = "Analiza symulacji";
            grupaNowePrz.Container = true;
            grupaNowePrz.ContainerControl = this.explorerBarContainerControl12;
            grupaNowePrz.ContainerHeight = 18;
            grupaNowePrz.Expanded = false;
            grupaNowePrz.Key = "GroupNowePrz";
            grupaNowePrz.SpecialGroup = true;
            grupaNowePrz.Text = "Symulacja Przedsięwzięcia";
            grupaEdytorPrzNazwa.Container = true;
            grupaEdytorPrzNazwa.ContainerControl = this.explorerBarContainerControl14;
            grupaEdytorPrzNazwa.ContainerHeight = 107;
            grupaEdytorPrzNazwa.Expanded = false;
            grupaEdytorPrzNazwa.Key = "GroupEdytorPrzNazwa";
            grupaEdytorPrzNazwa.ShowGroupBorder = Janus.Windows.ExplorerBar.TriState.True;
            grupaEdytorPrzNazwa.SpecialGroup = true;
            grupaEdytorPrzNazwa.TagString = "LOCKED";
            grupaEdytorPrzNazwa.Text = "Edytor przedsięwzięcia - Nazwa";
            grupaEdytorPrzNakladyLimity.Container = true;
            grupaEdytorPrzNakladyLimity.ContainerControl = this.explorerBarContainerControl15;
            grupaEdytorPrzNakladyLimity.ContainerHeight = 64;
            grupaEdytorPrzNakladyLimity.Expanded = false;
            grupaEdytorPrzNakladyLimity.Key = "GroupEdytorPrzNakladyLimity";
            grupaEdytorPrzNakladyLimity.SpecialGroup = true;
            grupaEdytorPrzNakladyLimity.TagString = "LOCKED";
            grupaEdytorPrzNakladyLimity.Text = "Edytor przedsięwzięcia - Nakłady finansowe i limit zobowązań";
            grupaEdytorPrz.Container = true;
            grupaEdytorPrz.ContainerControl = this.explorerBarContainerControl13;
            grupaEdytorPrz.ContainerHeight = 137;
            grupaEdytorPrz.Expanded = false;
            grupaEdytorPrz.Key = "GroupEdytorPrz";
            grupaEdytorPrz.SpecialGroup = true;
            grupaEdytorPrz.Text = "Edytor przedsięwzięcia - Pozycje";
            grupaEdytorBledy.Container = true;
            grupaEdytorBledy.ContainerControl = this.explorerBarContainerControl16;
            grupaEdytorBledy.ContainerHeight = 68;
            grupaEdytorBledy.Expanded = false;
            grupaEdytorBledy.Key = "GroupEdytorBledy";
            grupaEdytorBledy.SpecialGroup = true;
            grupaEdytorBledy.Text = "Edytor przedsięwzięcia - Wyniki weryfikacji";
            grupaInformatorSymulacji.Container = true;
            grupaInformatorSymulacji.ContainerControl = this.explorerBarContainerControl8;
            grupaInformatorSymulacji.ContainerHeight = 300;
            grupaInformatorSymulacji.Expanded = false;
            grupaInformatorSymulacji.Key = "GroupInformatorSymulacji";
            grupaInformatorSymulacji.SpecialGroup = true;
            grupaInformatorSymulacji.TagString = "LOCKED";
            grupaInformatorSymulacji.Text = "Informator symulacji";
            grupaBledy.Container = true;
            grupaBledy.ContainerControl = this.explorerBarContainerControl3;
            grupaBledy.ContainerHeight = 137;
            grupaBledy.Expanded = false;
            grupaBledy.Key = "Bledy";
            grupaBledy.SpecialGroup = true;
            grupaBledy.Text = "Wyniki weryfikacji";
            this._uiExplorerBar.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            grupaBazowyWPFOpis,
            grupaBazowyWPF,
            grupaWPFOpis,
            grupaWPF,
            grupaNaglowek,
            grupaWykazPrzCalosc,
            grupaWykazPrz,
            grupaSymOgolna,
            grupaAnalizaSymulacji,
            grupaNowePrz,
            grupaEdytorPrzNazwa,
            grupaEdytorPrzNakladyLimity,
            grupaEdytorPrz,
            grupaEdytorBledy,
            grupaInformatorSymulacji,
            grupaBledy});
            this._uiExplorerBar.GroupSeparation = 3;
            this._uiExplorerBar.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
            this._uiExplorerBar.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Horizontal;
            this._uiExplorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.False;
            this._uiExplorerBar.LeftMargin = 1;
            this._uiExplorerBar.Location = new System.Drawing.Point(0, 23);
            this._uiExplorerBar.Name = "_uiExplorerBar";
            this._uiExplorerBar.RightMargin = 1;
            this._uiExplorerBar.Size = new System.Drawing.Size(992, 543);
            this._uiExplorerBar.TabIndex = 9;
            this._uiExplorerBar.Text = "explorerBar1";
            this._uiExplorerBar.TopMargin = 1;
            // 
            // _uiTab
            // 
            this._uiTab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiTab.BackColor = System.Drawing.Color.Transparent;
            this._uiTab.Location = new System.Drawing.Point(0, 2);
            this._uiTab.Name = "_uiTab";
            this._uiTab.Size = new System.Drawing.Size(961, 21);
            this._uiTab.TabIndex = 27;
            this._uiTab.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.uiTabPage3,
            this.uiWPFTabPage,
            this.uiTabPage4,
            this._uiNaglowekTabPage,
            this._uiSymulacjaOgolnaTabPage,
            this._uiAnalizaSymulacjiTabPage,
            this._uiNowePrzTabPage,
            this._uiEdytorPrzTabPage});
            this._uiTab.UseThemes = false;
            this._uiTab.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.Office2003;
            this._uiTab.SelectedTabChanged += new Janus.Windows.UI.Tab.TabEventHandler(this._uiTab_SelectedTabChanged);
            // 
            // uiTabPage3
            // 
            this.uiTabPage3.Key = "czescBazowyWPF";
            this.uiTabPage3.Location = new System.Drawing.Point(1, 21);
            this.uiTabPage3.Name = "uiTabPage3";
            this.uiTabPage3.Size = new System.Drawing.Size(959, 0);
            this.uiTabPage3.TabStop = true;
            this.uiTabPage3.Text = "WPF Bazowy";
            // 
            // uiWPFTabPage
            // 
            this.uiWPFTabPage.Key = "czescWPF";
            this.uiWPFTabPage.Location = new System.Drawing.Point(1, 21);
            this.uiWPFTabPage.Name = "uiWPFTabPage";
            this.uiWPFTabPage.Size = new System.Drawing.Size(959, 0);
            this.uiWPFTabPage.TabStop = true;
            this.uiWPFTabPage.Text = "WPF Analiza";
            // 
            // uiTabPage4
            // 
            this.uiTabPage4.Key = "czescWykazPrzCalosc";
            this.uiTabPage4.Location = new System.Drawing.Point(0, 0);
            this.uiTabPage4.Name = "uiTabPage4";
            this.uiTabPage4.Size = new System.Drawing.Size(0, 0);
            this.uiTabPage4.TabStop = true;
            this.uiTabPage4.Text = "Wykaz przedsięwzięć";
            // 
            // _uiNaglowekTabPage
            // 
            this._uiNaglowekTabPage.Key = "czescWykazPrz";
            this._uiNaglowekTabPage.Location = new System.Drawing.Point(1, 21);
            this._uiNaglowekTabPage.Name = "_uiNaglowekTabPage";
            this._uiNaglowekTabPage.Size = new System.Drawing.Size(959, 0);
            this._uiNaglowekTabPage.TabStop = true;
            this._uiNaglowekTabPage.Text = "Wykaz przedsięwzięć (hierarchiczny)";
            // 
            // _uiSymulacjaOgolnaTabPage
            // 
            this._uiSymulacjaOgolnaTabPage.Key = "czescSymulacjaOgolna";
            this._uiSymulacjaOgolnaTabPage.Location = new System.Drawing.Point(0, 0);
            this._uiSymulacjaOgolnaTabPage.Name = "_uiSymulacjaOgolnaTabPage";
            this._uiSymulacjaOgolnaTabPage.Size = new System.Drawing.Size(0, 0);
            this._uiSymulacjaOgolnaTabPage.TabStop = true;
            this._uiSymulacjaOgolnaTabPage.Text = "Symulacja ogólna";
            // 
            // _uiAnalizaSymulacjiTabPage
            // 
            this._uiAnalizaSymulacjiTabPage.Key = "czescAnalizaSymulacji";
            this._uiAnalizaSymulacjiTabPage.Location = new System.Drawing.Point(1, 21);
            this._uiAnalizaSymulacjiTabPage.Name = "_uiAnalizaSymulacjiTabPage";
            this._uiAnalizaSymulacjiTabPage.Size = new System.Drawing.Size(959, 0);
            this._uiAnalizaSymulacjiTabPage.TabStop = true;
            this._uiAnalizaSymulacjiTabPage.Text = "Analiza symulacji";
            this._uiAnalizaSymulacjiTabPage.Visible = false;
            // 
            // _uiNowePrzTabPage
            // 
            this._uiNowePrzTabPage.Key = "czescNowePrz";
            this._uiNowePrzTabPage.Location = new System.Drawing.Point(1, 21);
            this._uiNowePrzTabPage.Name = "_uiNowePrzTabPage";
            this._uiNowePrzTabPage.Size = new System.Drawing.Size(959, 0);
            this._uiNowePrzTabPage.TabStop = true;
            this._uiNowePrzTabPage.Text = "Symulacja Przedsięwzięcia";
            // 
            // _uiEdytorPrzTabPage
            // 
            this._uiEdytorPrzTabPage.Key = "czescEdytorPrz";
            this._uiEdytorPrzTabPage.Location = new System.Drawing.Point(1, 21);
            this._uiEdytorPrzTabPage.Name = "_uiEdytorPrzTabPage";
            this._uiEdytorPrzTabPage.Size = new System.Drawing.Size(959, 0);
            this._uiEdytorPrzTabPage.TabStop = true;
            this._uiEdytorPrzTabPage.Text = "Edytor przedsięwzięcia";
            // 
            // _uiWPFTabPage
            // 
            this._uiWPFTabPage.Key = "czescWPF";
            this._uiWPFTabPage.Location = new System.Drawing.Point(1, 21);
            this._uiWPFTabPage.Name = "_uiWPFTabPage";
            this._uiWPFTabPage.Size = new System.Drawing.Size(959, 0);
            this._uiWPFTabPage.TabStop = true;
            this._uiWPFTabPage.Text = "WPF";
            // 
            // _uiWeryfikuj
            // 
            this._uiWeryfikuj.Key = "_uiWeryfikuj";
            this._uiWeryfikuj.Name = "_uiWeryfikuj";
            this._uiWeryfikuj.Text = "Weryfikuj";
            // 
            // _uiWeryfikuj1
            // 
            this._uiWeryfikuj1.Key = "_uiWeryfikuj";
            this._uiWeryfikuj1.Name = "_uiWeryfikuj1";
            // 
            // _uiPokazPozycjeLabel
            // 
            this._uiPokazPozycjeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._uiPokazPozycjeLabel.BackColor = System.Drawing.Color.Transparent;
            this._uiPokazPozycjeLabel.Location = new System.Drawing.Point(6, 13);
            this._uiPokazPozycjeLabel.Name = "_uiPokazPozycjeLabel";
            this._uiPokazPozycjeLabel.Size = new System.Drawing.Size(147, 20);
            this._uiPokazPozycjeLabel.TabIndex = 28;
            this._uiPokazPozycjeLabel.Text = "Pokaż w Analizie Symulacji:";
            // 
            // _uiTrybWidokuPozycjiAnalizySymulacjiWPFCombo
            // 
            this._uiTrybWidokuPozycjiAnalizySymulacjiWPFCombo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._uiTrybWidokuPozycjiAnalizySymulacjiWPFCombo.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._uiTrybWidokuPozycjiAnalizySymulacjiWPFCombo.Location = new System.Drawing.Point(159, 11);
            this._uiTrybWidokuPozycjiAnalizySymulacjiWPFCombo.Name = "_uiTrybWidokuPozycjiAnalizySymulacjiWPFCombo";
            this._uiTrybWidokuPozycjiAnalizySymulacjiWPFCombo.Size = new System.Drawing.Size(183, 20);
            this._uiTrybWidokuPozycjiAnalizySymulacjiWPFCombo.TabIndex = 27;
            this._uiTrybWidokuPozycjiAnalizySymulacjiWPFCombo.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // _uiPokazPozycjeHierarchicznie
            // 
            this._uiPokazPozycjeHierarchicznie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._uiPokazPozycjeHierarchicznie.Location = new System.Drawing.Point(250, 11);
            this._uiPokazPozycjeHierarchicznie.Name = "_uiPokazPozycjeHierarchicznie";
            this._uiPokazPozycjeHierarchicznie.Size = new System.Drawing.Size(148, 19);
            this._uiPokazPozycjeHierarchicznie.TabIndex = 33;
            this._uiPokazPozycjeHierarchicznie.Text = "Pokaż wiersze różnicowe";
            // 
            // _uiPokazPozycjeHierarchicznieWInformatorze
            // 
            this._uiPokazPozycjeHierarchicznieWInformatorze.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._uiPokazPozycjeHierarchicznieWInformatorze.Location = new System.Drawing.Point(498, 12);
            this._uiPokazPozycjeHierarchicznieWInformatorze.Name = "_uiPokazPozycjeHierarchicznieWInformatorze";
            this._uiPokazPozycjeHierarchicznieWInformatorze.Size = new System.Drawing.Size(230, 19);
            this._uiPokazPozycjeHierarchicznieWInformatorze.TabIndex = 34;
            this._uiPokazPozycjeHierarchicznieWInformatorze.Text = "Pokaż wiersze różnicowe w informatorze";
            // 
            // _uiPokazDodatkoweKolumny
            // 
            this._uiPokazDodatkoweKolumny.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._uiPokazDodatkoweKolumny.Location = new System.Drawing.Point(618, 11);
            this._uiPokazDodatkoweKolumny.Name = "_uiPokazDodatkoweKolumny";
            this._uiPokazDodatkoweKolumny.Size = new System.Drawing.Size(264, 19);
            this._uiPokazDodatkoweKolumny.TabIndex = 36;
            this._uiPokazDodatkoweKolumny.Text = "Pokaż dodatkowe kolumny (DEBUG)";
            // 
            // _uiWyczyscDaneSymulacjiOgolnej
            // 
            this._uiWyczyscDaneSymulacjiOgolnej.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._uiWyczyscDaneSymulacjiOgolnej.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._uiWyczyscDaneSymulacjiOgolnej.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._uiWyczyscDaneSymulacjiOgolnej.Location = new System.Drawing.Point(666, 12);
            this._uiWyczyscDaneSymulacjiOgolnej.Name = "_uiWyczyscDaneSymulacjiOgolnej";
            this._uiWyczyscDaneSymulacjiOgolnej.Size = new System.Drawing.Size(96, 23);
            this._uiWyczyscDaneSymulacjiOgolnej.TabIndex = 37;
            this._uiWyczyscDaneSymulacjiOgolnej.Text = "Wyczyść dane";
            this._uiWyczyscDaneSymulacjiOgolnej.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this._uiWyczyscDaneSymulacjiOgolnej.Click += new System.EventHandler(this._uiWyczyscDaneSymulacjiOgolnejButton_Click);
            // 
            // _uiPokazWierszeTechniczne
            // 
            this._uiPokazWierszeTechniczne.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._uiPokazWierszeTechniczne.Location = new System.Drawing.Point(13, 11);
            this._uiPokazWierszeTechniczne.Name = "_uiPokazWierszeTechniczne";
            this._uiPokazWierszeTechniczne.Size = new System.Drawing.Size(158, 19);
            this._uiPokazWierszeTechniczne.TabIndex = 38;
            this._uiPokazWierszeTechniczne.Text = "Pokaż wiersze techniczne";
            // 
            // _uiRodzajKwotPozycjiAnalizySymulacjiWPFCombo
            // 
            this._uiRodzajKwotPozycjiAnalizySymulacjiWPFCombo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._uiRodzajKwotPozycjiAnalizySymulacjiWPFCombo.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._uiRodzajKwotPozycjiAnalizySymulacjiWPFCombo.Location = new System.Drawing.Point(348, 11);
            this._uiRodzajKwotPozycjiAnalizySymulacjiWPFCombo.Name = "_uiRodzajKwotPozycjiAnalizySymulacjiWPFCombo";
            this._uiRodzajKwotPozycjiAnalizySymulacjiWPFCombo.Size = new System.Drawing.Size(134, 20);
            this._uiRodzajKwotPozycjiAnalizySymulacjiWPFCombo.TabIndex = 39;
            this._uiRodzajKwotPozycjiAnalizySymulacjiWPFCombo.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // _uiNowePrz
            // 
            this._uiNowePrz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._uiNowePrz.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._uiNowePrz.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiNowePrz.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this._uiNowePrz.Icon = ((System.Drawing.Icon)(resources.GetObject("_uiNowePrz.Icon")));
            this._uiNowePrz.Location = new System.Drawing.Point(12, 11);
            this._uiNowePrz.Name = "_uiNowePrz";
            this._uiNowePrz.ShowFocusRectangle = false;
            this._uiNowePrz.Size = new System.Drawing.Size(138, 23);
            this._uiNowePrz.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this._uiNowePrz.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this._uiNowePrz.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiNowePrz.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiNowePrz.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiNowePrz.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiNowePrz.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiNowePrz.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this._uiNowePrz.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiNowePrz.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this._uiNowePrz.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this._uiNowePrz.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiNowePrz.TabIndex = 40;
            this._uiNowePrz.Text = "Nowe przedsięwzięcie";
            this._uiNowePrz.UseThemes = false;
            this._uiNowePrz.Click += new System.EventHandler(this._uiNowePrz_Click_1);
            // 
            // SymulacjaAnalizaWPFContent
            // 
            this.Controls.Add(this._uiTab);
            this.Controls.Add(this._uiExplorerBar);
            this.Name = "SymulacjaAnalizaWPFContent";
            this.Size = new System.Drawing.Size(992, 616);
            this.Controls.SetChildIndex(this._uiExplorerBar, 0);
            this.Controls.SetChildIndex(this._uiTab, 0);
            this.Controls.SetChildIndex(this.uiGroupBox1, 0);
            this.Controls.SetChildIndex(this.uiOKButton, 0);
            this.Controls.SetChildIndex(this.uiAnulujButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            this.explorerBarContainerControl11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox4)).EndInit();
            this.uiGroupBox4.ResumeLayout(false);
            this.uiGroupBox4.PerformLayout();
            this.explorerBarContainerControl9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiBazowyPozycjeGrid)).EndInit();
            this.explorerBarContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox)).EndInit();
            this.uiGroupBox.ResumeLayout(false);
            this.uiGroupBox.PerformLayout();
            this.explorerBarContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiPozycjeGrid)).EndInit();
            this.explorerBarContainerControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
            this.uiGroupBox3.ResumeLayout(false);
            this.uiGroupBox3.PerformLayout();
            this.explorerBarContainerControl10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiPozycjePrzedsCaloscGrid)).EndInit();
            this.explorerBarContainerControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiPozycjePrzedsGrid)).EndInit();
            this.explorerBarContainerControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiSymulacjaOgolnaPozycjeGrid)).EndInit();
            this.explorerBarContainerControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiAnalizaSymulacjiPozycjeGrid)).EndInit();
            this.explorerBarContainerControl12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiSymulacjaPrzedsiewziecPozycjeGrid)).EndInit();
            this.explorerBarContainerControl14.ResumeLayout(false);
            this.explorerBarContainerControl14.PerformLayout();
            this.explorerBarContainerControl15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiNakladyLimityGrid)).EndInit();
            this.explorerBarContainerControl13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid)).EndInit();
            this.explorerBarContainerControl16.ResumeLayout(false);
            this.explorerBarContainerControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiInformatorSymulacjiPozycjeGrid)).EndInit();
            this.explorerBarContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiExplorerBar)).EndInit();
            this._uiExplorerBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiTab)).EndInit();
            this._uiTab.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
