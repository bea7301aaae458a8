using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Dock;
using Janus.Windows.ExplorerBar;
using System.ComponentModel;
using Janus.Windows.GridEX.EditControls;
using Widok.Uchwaly.Controls;
using System.Data;

namespace Widok.Uchwaly
{
    public class PozycjePlaskieContent : ZalacznikContent
    {
        protected PozycjeViewer uiPozycjeGrid;
    
        protected ExplorerBarContainerControl explorerBarContainerControl2;
        protected ExplorerBarContainerControl explorerBarContainerControl1;
        protected ExplorerBarContainerControl explorerBarContainerControl3;
        protected ExplorerBarGroup explorerBarGroup1;
        protected ExplorerBarGroup explorerBarGroup2;
        protected ExplorerBarGroup explorerBarGroup3;
        protected Widok.Common.BestiaExplorerBar _uiExplorerBar;
        private Widok.Common.BestiaUIButton _uiWeryfikujButton;
        private Janus.Windows.EditControls.UICheckBox _uiWeryfikacjaOnlineCheckBox;
        protected Widok.Common.BestiaBledyGrid _uiBledyGrid;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl4;
        private Velletec.Library.Grid.Grid _uiInformatorGrid;
        protected Janus.Windows.EditControls.UICheckBox _uiPokazTylkoBledneWiersze;
        private System.ComponentModel.IContainer components;

         public PozycjePlaskieContent() {
            InitializeComponent() ;
        }  
 
        public PozycjePlaskieContent(Model.Uchwaly.Pozycje pozycje, PelveVia.Ui.AbstractContent parent)
            : base(pozycje, parent)
        {
            InitializeComponent();
            try
            {
                BasePozycjeViewer = uiPozycjeGrid;
                baseBledyGrid = _uiBledyGrid;

                baseBledyGrid.GridControl.SetDataSource("", ((Model.Uchwaly.Pozycje)_element).Dokument.Weryfikator.PodajBledyWgMiejscaWystapienia(Model.Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika(pozycje.Typ).Nazwa), false);

                uiPozycjeGrid.MouseDown+= new MouseEventHandler(On_MouseDown);
                uiPozycjeGrid.PodlaczPozycje(pozycje);
                uiPozycjeGrid.RootTable.FormatConditions["PozycjeNowe"].FormatStyle.ForeColor = DBWrapper.ACL.Manager.OpcjeUzytkownika.KolorNowejPozycji;
                uiPozycjeGrid.RootTable.FormatConditions["PozycjeStareZmienione"].FormatStyle.ForeColor = DBWrapper.ACL.Manager.OpcjeUzytkownika.KolorZmienionejPozycji;

                Color kol = DBWrapper.ACL.Manager.OpcjeUzytkownika.KolorNiezmienionejPozycji;
                if (kol.Equals(Color.FromArgb(0, 0, 0, 0)))
                    uiPozycjeGrid.RootTable.FormatConditions["PozycjeStareNiezmienione"].FormatStyle.ForeColor = Color.DarkGray; 
                else
                    uiPozycjeGrid.RootTable.FormatConditions["PozycjeStareNiezmienione"].FormatStyle.ForeColor = kol;
                uiPozycjeGrid.Refresh();

                if (!pozycje.DodawajTeSamePozycje && !pozycje.ZastepujTeSamePozycje)
                {
                    uiCommandManager.Commands["_uiDodawajWartosci"].IsChecked = false;
                    uiCommandManager.Commands["_uiZastepujWartosci"].IsChecked = false;
                    uiCommandManager.Commands["_uiNiePozwalaj"].IsChecked = true;
                    (_element as Model.Uchwaly.Pozycje).ZastepujTeSamePozycje = false;
                    (_element as Model.Uchwaly.Pozycje).DodawajTeSamePozycje = false;
                }
                else if (!pozycje.DodawajTeSamePozycje && pozycje.ZastepujTeSamePozycje)
                {
                    uiCommandManager.Commands["_uiDodawajWartosci"].IsChecked = false;
                    uiCommandManager.Commands["_uiZastepujWartosci"].IsChecked = true;
                    uiCommandManager.Commands["_uiNiePozwalaj"].IsChecked = false;
                    (_element as Model.Uchwaly.Pozycje).ZastepujTeSamePozycje = true;
                }
                else if (pozycje.DodawajTeSamePozycje && !pozycje.ZastepujTeSamePozycje)
                {
                    uiCommandManager.Commands["_uiDodawajWartosci"].IsChecked = true;
                    uiCommandManager.Commands["_uiZastepujWartosci"].IsChecked = false;
                    uiCommandManager.Commands["_uiNiePozwalaj"].IsChecked = false;
                    (_element as Model.Uchwaly.Pozycje).DodawajTeSamePozycje = true;
                }

                uiCommandManager.Commands["_uiPokazPoprzednie"].IsChecked = (_element as Model.Uchwaly.Pozycje).PokazujPoprzednie;

                _uiExplorerBar.Groups["InformatorGroup"].Visible = (_element as Model.Uchwaly.Pozycje).InformatorDostepny;
                _uiExplorerBar.GroupExpanding += new GroupCancelEventHandler(_uiExplorerBar_GroupExpanding);
                if (pozycje.Dokument.RokBudzetowy >= 2017)
                {
                    _uiExplorerBar.Groups["InformatorGroup"].ContainerHeight = 330;
                }

                for (Int32 i = uiPozycjeGrid.RootTable.Groups.Count - 1; i >= 0; i--)
                { 
                    if((this._element as Model.Uchwaly.Pozycje).EdytowalneKolumny.IndexOf(uiPozycjeGrid.RootTable.Groups[i].Column.Key) == -1)
                    {
                        uiPozycjeGrid.RootTable.Groups.RemoveAt(i);
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            PrzypiszKlawiszF1(this);
        }

        protected void wykonajPoInitializeComponents()
        {
            this.uiPozycjeGrid.PodlaczPozycje(this._element as Model.Uchwaly.Pozycje);
        }

        private void InitializeComponent() {
            Janus.Windows.GridEX.GridEXLayout uiPozycjeGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PozycjePlaskieContent));
            Velletec.Library.Grid.DefaultLayoutProvider defaultLayoutProvider1 = new Velletec.Library.Grid.DefaultLayoutProvider();
            Janus.Windows.GridEX.GridEXLayout _uiInformatorGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Velletec.Library.Grid.DefaultLayoutProvider defaultLayoutProvider2 = new Velletec.Library.Grid.DefaultLayoutProvider();
            Janus.Windows.ExplorerBar.ExplorerBarGroup _uiExplorerBarGroup2 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup _uiExplorerBarGroup1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup _uiExplorerBarGroup3 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup informatorGroup = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            this.explorerBarContainerControl2 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.explorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.uiPozycjeGrid = new Widok.Uchwaly.Controls.PozycjeViewer();
            this.explorerBarContainerControl3 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiBledyGrid = new Widok.Common.BestiaBledyGrid();
            this._uiWeryfikacjaOnlineCheckBox = new Janus.Windows.EditControls.UICheckBox();
            this._uiWeryfikujButton = new Widok.Common.BestiaUIButton();
            this.explorerBarContainerControl4 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiInformatorGrid = new Velletec.Library.Grid.Grid();
            this._uiExplorerBar = new Widok.Common.BestiaExplorerBar();
            this._uiPokazTylkoBledneWiersze = new Janus.Windows.EditControls.UICheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            this.explorerBarContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPozycjeGrid)).BeginInit();
            this.explorerBarContainerControl3.SuspendLayout();
            this.explorerBarContainerControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiInformatorGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiExplorerBar)).BeginInit();
            this._uiExplorerBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiAnulujButton
            //
            this.uiAnulujButton.Location = new System.Drawing.Point(860, 620);
            this.uiAnulujButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
            this.uiAnulujButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
            this.uiAnulujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;

            // 
            // uiOKButton
            //
            this.uiOKButton.Location = new System.Drawing.Point(728, 620);
            this.uiOKButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
            this.uiOKButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
            this.uiOKButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.uiOKButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiOKButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiOKButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.uiOKButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiOKButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
            this.uiOKButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;

            this.uiGroupBox1.Controls.Add(this._uiPokazTylkoBledneWiersze);

            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Location = new System.Drawing.Point(3, 604);
            this.uiGroupBox1.Size = new System.Drawing.Size(941, 48);
            this.uiCommandBar1.Size = new System.Drawing.Size(948, 26);
            this.uiCommandBar2.Size = new System.Drawing.Size(41, 28);
            this.uiCommandBar3.Size = new System.Drawing.Size(534, 28);
            // 
            //explorerBarContainerControl2
            // 
            this.explorerBarContainerControl2.Location = new System.Drawing.Point(3, 26);
            this.explorerBarContainerControl2.Name = "explorerBarContainerControl2";
            this.explorerBarContainerControl2.Size = new System.Drawing.Size(925, 58);
            this.explorerBarContainerControl2.TabIndex = 2;

            // 
            // explorerBarContainerControl1
            // 
            this.explorerBarContainerControl1.Controls.Add(this.uiPozycjeGrid);
            this.explorerBarContainerControl1.Location = new System.Drawing.Point(3, 26);
            this.explorerBarContainerControl1.Name = "explorerBarContainerControl1";
            this.explorerBarContainerControl1.Size = new System.Drawing.Size(942, 521);
            this.explorerBarContainerControl1.TabIndex = 1;

            // 
            // uiPozycjeGrid
            // 
            this.uiPozycjeGrid.AddRecordContextMenuEnable = true;
            this.uiPozycjeGrid.AllowAddNew = Janus.Windows.GridEX.InheritableBoolean.True;
            this.uiPozycjeGrid.AllowAddNewBoolean = true;
            this.uiPozycjeGrid.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            this.uiPozycjeGrid.AllowDeleteBoolean = true;
            this.uiPozycjeGrid.AllowEditBoolean = true;
            this.uiPozycjeGrid.AnulujJesliBrakKlasyfikacji = true;
            this.uiPozycjeGrid.AutoEdit = true;
            this.uiPozycjeGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuś" +
                "ć nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
            this.uiPozycjeGrid.DataSourceID = null;
            this.uiPozycjeGrid.DefaultLayoutName = "";
            this.uiPozycjeGrid.DeleteRecordContextMenuEnable = false;
            uiPozycjeGrid_DesignTimeLayout.LayoutString = resources.GetString("uiPozycjeGrid_DesignTimeLayout.LayoutString");
            this.uiPozycjeGrid.DesignTimeLayout = uiPozycjeGrid_DesignTimeLayout;
            this.uiPozycjeGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPozycjeGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Default;
            this.uiPozycjeGrid.EditRecordContextMenuEnable = true;
            this.uiPozycjeGrid.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.MoveToNextCell;
            this.uiPozycjeGrid.ExcelPath = null;
            this.uiPozycjeGrid.ExportToExcelContextMenuEnabled = true;
            this.uiPozycjeGrid.FindContextMenuEnable = true;
            this.uiPozycjeGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.uiPozycjeGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
            this.uiPozycjeGrid.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.uiPozycjeGrid.LayoutProvider = defaultLayoutProvider1;
            this.uiPozycjeGrid.Location = new System.Drawing.Point(0, 0);
            this.uiPozycjeGrid.Name = "uiPozycjeGrid";
            this.uiPozycjeGrid.OpenInExcelImmidiatly = false;
            this.uiPozycjeGrid.PLUSSignAlwaysInHierarchical = false;
            this.uiPozycjeGrid.PopowiadajWartosciDomyslne = false;
            this.uiPozycjeGrid.PrimaryKeyColumn = "";
            this.uiPozycjeGrid.PrintPreviewContextMenuEnabled = true;
            this.uiPozycjeGrid.QuickFilterContextMenuEnabled = true;
            this.uiPozycjeGrid.RepeatHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            this.uiPozycjeGrid.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.uiPozycjeGrid.SaveResourcesInLayout = true;
            this.uiPozycjeGrid.ShowColumnsContextMenuEnable = true;
            this.uiPozycjeGrid.Size = new System.Drawing.Size(942, 521);
            this.uiPozycjeGrid.TabIndex = 18;
            this.uiPozycjeGrid.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.uiPozycjeGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.uiPozycjeGrid.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.uiPozycjeGrid_FormattingRow);
            this.uiPozycjeGrid.EditingCell += new Janus.Windows.GridEX.EditingCellEventHandler(this.uiPozycjeGrid_EditingCell);
 
            //
            // explorerBarContainerControl3
            //
            this.explorerBarContainerControl3.Controls.Add(this._uiBledyGrid);
            this.explorerBarContainerControl3.Controls.Add(this._uiWeryfikacjaOnlineCheckBox);
            this.explorerBarContainerControl3.Controls.Add(this._uiWeryfikujButton);
            this.explorerBarContainerControl3.Location = new System.Drawing.Point(3, 241);
            this.explorerBarContainerControl3.Name = "explorerBarContainerControl3";
            this.explorerBarContainerControl3.Size = new System.Drawing.Size(942, 187);
            this.explorerBarContainerControl3.TabIndex = 3;
            
            // 
            // _uiBledyGrid
            //
            this._uiBledyGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._uiBledyGrid.Location = new System.Drawing.Point(0, 0);
            this._uiBledyGrid.Name = "_uiBledyGrid";
            this._uiBledyGrid.Size = new System.Drawing.Size(944, 187);
            this._uiBledyGrid.TabIndex = 4;

            //
            // _uiWeryfikacjaOnlineCheckBox
            //
            this._uiWeryfikacjaOnlineCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this._uiWeryfikacjaOnlineCheckBox.BackColor = System.Drawing.Color.Transparent;
            this._uiWeryfikacjaOnlineCheckBox.Location = new System.Drawing.Point(94, 160);
            this._uiWeryfikacjaOnlineCheckBox.Name = "_uiWeryfikacjaOnlineCheckBox";
            this._uiWeryfikacjaOnlineCheckBox.Size = new System.Drawing.Size(186, 23);
            this._uiWeryfikacjaOnlineCheckBox.TabIndex = 3;
            this._uiWeryfikacjaOnlineCheckBox.Text = "Weryfikuj w czasie rzeczywistym";

            //
            // _uiWeryfikujButton
            //
            this._uiWeryfikujButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this._uiWeryfikujButton.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._uiWeryfikujButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiWeryfikujButton.FlatBorderColor = System.Drawing.Color.FromArgb(90, 106, 116);
            this._uiWeryfikujButton.Location = new System.Drawing.Point(4, 159);
            this._uiWeryfikujButton.Name = "_uiWeryfikujButton";
            this._uiWeryfikujButton.ShowFocusRectangle = false;
            this._uiWeryfikujButton.Size = new System.Drawing.Size(75, 23);
            this._uiWeryfikujButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
            this._uiWeryfikujButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
            this._uiWeryfikujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this._uiWeryfikujButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this._uiWeryfikujButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
            this._uiWeryfikujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this._uiWeryfikujButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this._uiWeryfikujButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
            this._uiWeryfikujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this._uiWeryfikujButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
            this._uiWeryfikujButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
            this._uiWeryfikujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this._uiWeryfikujButton.TabIndex = 2;
            this._uiWeryfikujButton.Text = "Weryfikuj";
            this._uiWeryfikujButton.UseThemes = false;
 
            // 
            // explorerBarContainerControl4
            //
            this.explorerBarContainerControl4.Controls.Add(this._uiInformatorGrid);
            this.explorerBarContainerControl4.Location = new System.Drawing.Point(3, 456);
            this.explorerBarContainerControl4.Name = "explorerBarContainerControl4";
            this.explorerBarContainerControl4.Size = new System.Drawing.Size(942, 147);
            this.explorerBarContainerControl4.TabIndex = 4;

            //
            // _uiInformatorGrid
            //
            this._uiInformatorGrid.AddRecordContextMenuEnable = false;
            this._uiInformatorGrid.AllowAddNewBoolean = false;
            this._uiInformatorGrid.AllowDeleteBoolean = false;
            this._uiInformatorGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this._uiInformatorGrid.AllowEditBoolean = false;
            this._uiInformatorGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuś" +
                "ć nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
            this._uiInformatorGrid.DataSourceID = null;
            this._uiInformatorGrid.DefaultLayoutName = "";
            this._uiInformatorGrid.DeleteRecordContextMenuEnable = false;
            _uiInformatorGrid_DesignTimeLayout.LayoutString = resources.GetString("_uiInformatorGrid_DesignTimeLayout.LayoutString");
            this._uiInformatorGrid.DesignTimeLayout = _uiInformatorGrid_DesignTimeLayout;
            this._uiInformatorGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._uiInformatorGrid.EditRecordContextMenuEnable = false;
            this._uiInformatorGrid.ExcelPath = null;
            this._uiInformatorGrid.ExportToExcelContextMenuEnabled = true;
            this._uiInformatorGrid.FindContextMenuEnable = true;
            this._uiInformatorGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._uiInformatorGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
            this._uiInformatorGrid.GroupByBoxVisible = false;
            this._uiInformatorGrid.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this._uiInformatorGrid.LayoutProvider = defaultLayoutProvider2;
            this._uiInformatorGrid.Location = new System.Drawing.Point(0, 0);
            this._uiInformatorGrid.Name = "_uiInformatorGrid";
            this._uiInformatorGrid.OpenInExcelImmidiatly = false;
            this._uiInformatorGrid.PLUSSignAlwaysInHierarchical = false;
            this._uiInformatorGrid.PrimaryKeyColumn = "";
            this._uiInformatorGrid.PrintPreviewContextMenuEnabled = true;
            this._uiInformatorGrid.QuickFilterContextMenuEnabled = true;
            this._uiInformatorGrid.SaveResourcesInLayout = true;
            this._uiInformatorGrid.ShowColumnsContextMenuEnable = true;
            this._uiInformatorGrid.Size = new System.Drawing.Size(942, 147);
            this._uiInformatorGrid.TabIndex = 0;
            this._uiInformatorGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this._uiInformatorGrid.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this._uiInformatorGrid_FormattingRow);
            
            // 
            // _uiExplorerBar
            //
            this._uiExplorerBar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._uiExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl1);
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl2);
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl3);
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl4);
            this._uiExplorerBar.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
            _uiExplorerBarGroup2.Container = true;
            _uiExplorerBarGroup2.ContainerControl = this.explorerBarContainerControl2;
            _uiExplorerBarGroup2.ContainerHeight = 59;
            _uiExplorerBarGroup2.Key = "Group2";
            _uiExplorerBarGroup2.TagString = "LOCKED";
            _uiExplorerBarGroup2.Text = "Opcje wprowadzania";
            _uiExplorerBarGroup2.Visible = false;
            _uiExplorerBarGroup1.Container = true;
            _uiExplorerBarGroup1.ContainerControl = this.explorerBarContainerControl1;
            _uiExplorerBarGroup1.ContainerHeight = 522;
            _uiExplorerBarGroup1.Expandable = false;
            _uiExplorerBarGroup1.Key = "Group1";
            _uiExplorerBarGroup1.Text = "Pozycje";
            _uiExplorerBarGroup3.Container = true;
            _uiExplorerBarGroup3.ContainerControl = this.explorerBarContainerControl3;
            _uiExplorerBarGroup3.ContainerHeight = 188;
            _uiExplorerBarGroup3.Expanded = false;
            _uiExplorerBarGroup3.Key = "Group3";
            _uiExplorerBarGroup3.SpecialGroup = true;
            _uiExplorerBarGroup3.Text = "Wyniki weryfikacji";
  
            //informatorGroup
            informatorGroup.Container = true;
            informatorGroup.ContainerControl = this.explorerBarContainerControl4;
            informatorGroup.ContainerHeight = 148;
            informatorGroup.Expanded = false;
            informatorGroup.Key = "InformatorGroup";
            informatorGroup.SpecialGroup = true;
            informatorGroup.TagString = "LOCKED";
            informatorGroup.Text = "Informator";

            this._uiExplorerBar.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            _uiExplorerBarGroup2,
            _uiExplorerBarGroup1,
            _uiExplorerBarGroup3,
            informatorGroup});
            this._uiExplorerBar.GroupSeparation = 3;
            this._uiExplorerBar.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Horizontal;
            this._uiExplorerBar.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
            this._uiExplorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
            this._uiExplorerBar.LeftMargin = 0;
            this._uiExplorerBar.Location = new System.Drawing.Point(0, 0);
            this._uiExplorerBar.Name = "_uiExplorerBar";
            this._uiExplorerBar.RightMargin = 0;
            this._uiExplorerBar.Size = new System.Drawing.Size(948, 604);
            this._uiExplorerBar.TabIndex = 19;
            this._uiExplorerBar.Text = "explorerBar1";
            this._uiExplorerBar.TopMargin = 0;
            // _uiPokazTylkoBledneWiersze
            this._uiPokazTylkoBledneWiersze.BackColor = System.Drawing.Color.Transparent;
            this._uiPokazTylkoBledneWiersze.Location = new System.Drawing.Point(12, 16);
            this._uiPokazTylkoBledneWiersze.Name = "_uiPokazTylkoBledneWiersze";
            this._uiPokazTylkoBledneWiersze.Size = new System.Drawing.Size(216, 23);
            this._uiPokazTylkoBledneWiersze.TabIndex = 23;
            this._uiPokazTylkoBledneWiersze.Text = "Pokaż tylko błędne wiersze";
            this._uiPokazTylkoBledneWiersze.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this._uiPokazTylkoBledneWiersze.CheckedChanged += new System.EventHandler(this._uiPokazTylkoBledneWiersze_CheckedChanged);
            // 
            // PozycjePlaskieContent
            // 
            this.Controls.Add(this._uiExplorerBar);
            this.Name = "PozycjePlaskieContent";
            this.Size = new System.Drawing.Size(948, 656);
            this.Controls.SetChildIndex(this.uiGroupBox1, 0);
            this.Controls.SetChildIndex(this._uiExplorerBar, 0);
            this.Controls.SetChildIndex(this.uiOKButton, 0);
            this.Controls.SetChildIndex(this.uiAnulujButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            this.explorerBarContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPozycjeGrid)).EndInit();
            this.explorerBarContainerControl3.ResumeLayout(false);
            this.explorerBarContainerControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiInformatorGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiExplorerBar)).EndInit();
            this._uiExplorerBar.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        

    #region Obsluga wprowadzania

        private void uiPozycjeGrid_EditingCell(object sender, EditingCellEventArgs e)
        {
            if (e.Column.Key != DBWrapper.NameFactory.uch_Pozycja.Wartosc &&
                e.Column.Key != "PoZmianie" &&
                uiPozycjeGrid.GetRow().Cells["WynikaZPoprzedniego"].Value != null &&
                uiPozycjeGrid.GetRow().Cells["WynikaZPoprzedniego"].Value != DBNull.Value &&
                (Boolean)uiPozycjeGrid.GetRow().Cells["WynikaZPoprzedniego"].Value )
            {
                e.Cancel = true;
            }
        }

        void _uiExplorerBar_GroupExpanding(object sender, GroupCancelEventArgs e)
        {
            if (e.Group.Key == "InformatorGroup")
            {
                if (this._uiInformatorGrid.DataSource == null)
                {
                    this._uiInformatorGrid.SetDataSource("", (this._element as Model.Uchwaly.Pozycje).Dokument.Informator.InformatorTable, false);
                }
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void uiPozycjeGrid_FormattingRow(object sender, RowLoadEventArgs e)
        {
        }

    #endregion

        private void _uiPokazTylkoBledneWiersze_CheckedChanged(object sender, EventArgs e)
        {
            (this._element as Model.Uchwaly.Pozycje).FiltrPozycjeTylkoBledneWlaczony = this._uiPokazTylkoBledneWiersze.Checked;
        }

        protected override void InicjujListeRaportow()
        { 
            DataView dtv1 = Widok.Common.BestiaObjectViewer.AvailableReports(this._element.ToString(), this._element.StanSlownikaNaDzien, this._element.Tag);
            DataView dtv2 = Widok.Common.BestiaObjectViewer.AvailableReports(this._element.ToString(), this._element.StanSlownikaNaDzien, null, "PorownanieZPlanem");
            if (dtv1.Count > 0)
            {
                this.uiCommandManager.Commands["_uiDrukuj"].Visible = Janus.Windows.UI.InheritableBoolean.True;
                foreach (DataRowView drv in dtv1)
                {
                    Janus.Windows.UI.CommandBars.UICommand com = new UICommand("_uiDrukuj," + drv["ReportGuid"].ToString(), (String)drv["ReportName"]);
                    this.uiCommandManager.Commands["_uiDrukuj"].Commands.Add(com);
                }
            }
            if ((this._element as Model.Uchwaly.Zalacznik).Dokument.CzyDostepnaFunkcjonalnoscPorownaniaZPlanemFinansowym)
            {
                if (dtv2.Count > 0)
                {
                    UICommand porownaunieZPlanem = new UICommand("_uiPorownanieZPlanem", "Porównanie budżetu z planami finansowymi");
                    this.uiCommandManager.Commands["_uiDrukuj"].Commands.Add(porownaunieZPlanem);
                    foreach (DataRowView drv in dtv2)
                    {
                        Janus.Windows.UI.CommandBars.UICommand com = new UICommand("_uiPorownanieZPlanem," + drv["ReportGuid"].ToString(), (String)drv["ReportName"]);
                        this.uiCommandManager.Commands["_uiDrukuj"].Commands["_uiPorownanieZPlanem"].Commands.Add(com);
                    }  
                }
            }
            if (dtv1.Count == 0 && dtv2.Count == 0)
            {
                this.uiCommandManager.Commands["_uiDrukuj"].Visible = Janus.Windows.UI.InheritableBoolean.False;
            }
        }

        protected override void BestiaDetailedContentUI_Load(object sender, EventArgs e)
        {
            if (this._element.ToString() == "Model.Uchwaly.PozycjeDochod")
            {
                Model.Administracja.ListaBlokadDokumentowPl.DodajBlokadeDokZal(_element, _element.ID, new Guid("89EA5D4C-829E-4488-9C32-136D20C53357"));
                base.BestiaDetailedContentUI_Load(sender, e);
            }
            if (this._element.ToString() == "Model.Uchwaly.PozycjeWydatek")
            {
                Model.Administracja.ListaBlokadDokumentowPl.DodajBlokadeDokZal(_element, _element.ID, new Guid("107023AC-0248-4577-95E7-5CC83F75278F"));
                base.BestiaDetailedContentUI_Load(sender, e);
            }
        }

        protected override void BestiaDetailedContentUI_Closing(object sender, CancelEventArgs e)
        {
            if (this._element.ToString() == "Model.Uchwaly.PozycjeWydatek")
            {
                Model.Administracja.ListaBlokadDokumentowPl.UsunBlokadeDokumentuZalacznik(_element.ID, new Guid("107023AC-0248-4577-95E7-5CC83F75278F"));
                base.BestiaDetailedContentUI_Closing(sender, e);
            }
            if (this._element.ToString() == "Model.Uchwaly.PozycjeDochod")
            {
                Model.Administracja.ListaBlokadDokumentowPl.UsunBlokadeDokumentuZalacznik(_element.ID, new Guid("89EA5D4C-829E-4488-9C32-136D20C53357"));
                base.BestiaDetailedContentUI_Closing(sender, e);
            }
        }

        private void _uiInformatorGrid_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (e.Row.Table == e.Row.GridEX.RootTable)
            {
                foreach (GridEXCell c in e.Row.Cells)
                {
                    if (c.Value is Decimal && e.Row.Cells["Format"].Value != DBNull.Value)
                        c.Text = ((Decimal)c.Value).ToString(e.Row.Cells["Format"].Value.ToString());
                    if (c.Value is Decimal && (Boolean)e.Row.Cells["X"].Value)
                    {
                        c.FormatStyle = new GridEXFormatStyle();
                        c.Image = Resources.IconManager.GetIcon("OPCJA_2.ICO", 16, 16).ToBitmap();
                        c.FormatStyle.ImageHorizontalAlignment = ImageHorizontalAlignment.Center;
                        c.FormatStyle.ImageVerticalAlignment = ImageVerticalAlignment.Center;
                        c.Text = string.Empty;
                    }
                }
            }
        }

    }
}
