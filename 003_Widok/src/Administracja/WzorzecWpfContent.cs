/*
 * A Windows Forms detail view that edits the data of one WzorzecWpf model object through five
 * grids, each placed in a group of an explorer bar. The constructor loads regulations, links,
 * patterns and pattern transitions from the model. Selecting a pattern row reloads the positions
 * grid for that pattern. Clicking the pattern grid or the positions grid makes it the active grid.
 * The copy button and the save button pass the active grid's name and its selected row to the
 * model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Model.Administracja;
using PelveVia.Ui;
using Velletec.Library.Commons;
using Velletec.Library.Grid;
using Widok.Common;

namespace Widok.Administracja
{
    public class WzorzecWpfContent : BestiaDetailedContentUI
    {
        /// <summary>
        /// The model object is set once in the constructor. It supplies every grid's data and
        /// receives the copy and update calls.
        /// </summary>
        private Model.Administracja.WzorzecWpf _wzorzec;
        private Velletec.Library.Grid.Grid uiWzorzecPozycjeGrid;
        private Widok.Common.BestiaExplorerBar bestiaExplorerBar1;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl1;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl2;
        private Widok.Common.BestiaUIButton uiKopiujIDodaj;
        private Velletec.Library.Grid.Grid uiWzorzecGrid;
        private Widok.Common.BestiaUIButton uiZapiszBtn;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl3;
        private Velletec.Library.Grid.Grid uiRozporzadzeniaGrid;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl4;
        private Velletec.Library.Grid.Grid uiPowiazaniaGrid;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl5;
        private Velletec.Library.Grid.Grid uiPrzejsciaWzorca;

        /// <summary>
        /// Stays null until the user clicks the pattern grid or the positions grid, because only
        /// those two are wired to UstawAktywnyGrid. Its Name tells the model which data the row
        /// belongs to.
        /// </summary>
        private Velletec.Library.Grid.Grid AktywnyGrid { get; set; }

        public WzorzecWpfContent(Model.Administracja.WzorzecWpf wzorzec, AbstractContent parent) : base(parent)
        {
            // Must run first, because the grids used below are created here.
            InitializeComponent();

            _wzorzec = wzorzec;
            UstawZrodloDanychRozporzadzenie();
            UstawZrodloDanychPowiazania();

            UstawZrodloDanychWzorca();
            UstawZrodloDanychPrzejsciaWzorca();

            // The pattern grid's dropdown gets its own GetRozporzadzenia result, separate from the
            // one the regulations grid received above.
            this.uiWzorzecGrid.DropDowns["Rozporzadzenia"].DataSource = _wzorzec.GetRozporzadzenia();

            // The positions grid is filled only from here, so it stays empty until a pattern row
            // becomes selected.
            this.uiWzorzecGrid.SelectedDataRowChanged += (sender, args) =>
            {
                UstawZrodloDanychPozycjiWzorca();
            };

            this.uiKopiujIDodaj.Click += (sender, args) =>
            {
                // Nothing happens until a grid has been clicked.
                if (AktywnyGrid == null)
                    return;

                _wzorzec.CopyAndInsertRow(AktywnyGrid.Name, (DataRow)AktywnyGrid.SelectedDataRow);

                // Only the copied grid is refreshed. The positions grid is reloaded for the
                // currently selected pattern.
                if(AktywnyGrid.Name == "uiWzorzecGrid")
                    UstawZrodloDanychWzorca();
                else
                    UstawZrodloDanychPozycjiWzorca();
            };

            this.uiWzorzecGrid.Click += UstawAktywnyGrid;
            this.uiWzorzecPozycjeGrid.Click += UstawAktywnyGrid;

            this.uiZapiszBtn.Click += (sender, args) =>
            {
                // If no grid has been clicked yet, the click is ignored without any message.
                if(AktywnyGrid != null)
                    _wzorzec.UpdateRow(AktywnyGrid.Name, (DataRow)AktywnyGrid.SelectedDataRow);
            };
        }

        /// <summary>
        /// Ustawienie wybranego gridu
        /// </summary>
        private void UstawAktywnyGrid(object sender, EventArgs args)
        {
            // A sender that is not a grid leaves the current active grid unchanged.
            var grid = sender as Velletec.Library.Grid.Grid;

            if (grid != null)
                AktywnyGrid = grid;
        }

        /// <summary>
        /// Gridy z rekodami z bazy
        /// </summary>
        private void UstawZrodloDanychRozporzadzenie()
        {
            this.uiRozporzadzeniaGrid.SetDataSource("rozporzedznieGrid", _wzorzec.GetRozporzadzenia(), false);
        }
        private void UstawZrodloDanychPowiazania()
        {
            this.uiPowiazaniaGrid.SetDataSource("powiazaniaGrid", _wzorzec.GetPowiazania(), false);
        }
        private void UstawZrodloDanychPrzejsciaWzorca()
        {
            this.uiPrzejsciaWzorca.SetDataSource("przejsciaWzorcaGrid", _wzorzec.GetPrzejsciaWzorca(), false);
        }
        private void UstawZrodloDanychWzorca()
        {
            this.uiWzorzecGrid.SetDataSource("wzorzecGrid", _wzorzec.GetWzorzec(), false);
        }
        private void UstawZrodloDanychPozycjiWzorca()
        {
            // With no pattern selected, the positions grid keeps its previous rows. Column 0 of
            // the selected row must hold text in Guid format, or new Guid throws FormatException.
            if (uiWzorzecGrid.SelectedDataRow != null)
                this.uiWzorzecPozycjeGrid.SetDataSource("pozycje", _wzorzec.GetPozycje(new Guid(((DataRow)uiWzorzecGrid.SelectedDataRow)[0].ToString())), false);
        }

        #region IDisposable Members

        private IContainer components = null;

        /// <summary>
        /// Releases the unmanaged resources used by the WzorzecWpfContent and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing"><b>true</b> to release both managed and unmanaged resources; <b>false</b> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose, not from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion IDisposable Members

        #region InitializeComponent

        /// <summary>
        /// The order of Groups.AddRange sets the on-screen order: regulations, links, patterns,
        /// transitions, positions. The transitions group starts collapsed.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout uiRozporzadzeniaGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WzorzecWpfContent));
            Velletec.Library.Grid.DefaultLayoutProvider uiRozporzadzeniaGrid_LayoutProvider = new Velletec.Library.Grid.DefaultLayoutProvider();
            Janus.Windows.GridEX.GridEXLayout uiPowiazaniaGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Velletec.Library.Grid.DefaultLayoutProvider uiPowiazaniaGrid_LayoutProvider = new Velletec.Library.Grid.DefaultLayoutProvider();
            Janus.Windows.GridEX.GridEXLayout uiWzorzecGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Velletec.Library.Grid.DefaultLayoutProvider uiWzorzecGrid_LayoutProvider = new Velletec.Library.Grid.DefaultLayoutProvider();
            Janus.Windows.GridEX.GridEXLayout uiPrzejsciaWzorca_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Velletec.Library.Grid.DefaultLayoutProvider uiPrzejsciaWzorca_LayoutProvider = new Velletec.Library.Grid.DefaultLayoutProvider();
            Janus.Windows.GridEX.GridEXLayout uiWzorzecPozycjeGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Velletec.Library.Grid.DefaultLayoutProvider uiWzorzecPozycjeGrid_LayoutProvider = new Velletec.Library.Grid.DefaultLayoutProvider();
            Janus.Windows.ExplorerBar.ExplorerBarGroup Group3 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup Group4 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup Group1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup Group5 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup Group2 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            this.explorerBarContainerControl3 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.uiRozporzadzeniaGrid = new Velletec.Library.Grid.Grid();
            this.explorerBarContainerControl4 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.uiPowiazaniaGrid = new Velletec.Library.Grid.Grid();
            this.explorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.uiWzorzecGrid = new Velletec.Library.Grid.Grid();
            this.explorerBarContainerControl5 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.uiPrzejsciaWzorca = new Velletec.Library.Grid.Grid();
            this.explorerBarContainerControl2 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.uiWzorzecPozycjeGrid = new Velletec.Library.Grid.Grid();
            this.bestiaExplorerBar1 = new Widok.Common.BestiaExplorerBar();
            this.uiKopiujIDodaj = new Widok.Common.BestiaUIButton();
            this.uiZapiszBtn = new Widok.Common.BestiaUIButton();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            this.explorerBarContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiRozporzadzeniaGrid)).BeginInit();
            this.explorerBarContainerControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPowiazaniaGrid)).BeginInit();
            this.explorerBarContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiWzorzecGrid)).BeginInit();
            this.explorerBarContainerControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPrzejsciaWzorca)).BeginInit();
            this.explorerBarContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiWzorzecPozycjeGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bestiaExplorerBar1)).BeginInit();
            this.bestiaExplorerBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiAnulujButton
            // 
            this.uiAnulujButton.Location = new System.Drawing.Point(457, 516);
            this.uiAnulujButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
            this.uiAnulujButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
            this.uiAnulujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            // 
            // uiOKButton
            // 
            this.uiOKButton.Location = new System.Drawing.Point(325, 516);
            this.uiOKButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
            this.uiOKButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
            this.uiOKButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiOKButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiOKButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiOKButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiOKButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiOKButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
            this.uiOKButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.uiGroupBox1.Controls.Add(this.uiZapiszBtn);
            this.uiGroupBox1.Controls.Add(this.uiKopiujIDodaj);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 502);
            this.uiGroupBox1.Size = new System.Drawing.Size(546, 49);
            // 
            // uiCommandBar1
            // 
            this.uiCommandBar1.Size = new System.Drawing.Size(546, 26);
            // 
            // uiCommandBar2
            // 
            this.uiCommandBar2.Size = new System.Drawing.Size(41, 28);
            // 
            // uiCommandBar3
            // 
            this.uiCommandBar3.Size = new System.Drawing.Size(291, 28);
            // 
            // explorerBarContainerControl3
            // 
            this.explorerBarContainerControl3.Controls.Add(this.uiRozporzadzeniaGrid);
            this.explorerBarContainerControl3.Location = new System.Drawing.Point(4, 27);
            this.explorerBarContainerControl3.Name = "explorerBarContainerControl3";
            this.explorerBarContainerControl3.Size = new System.Drawing.Size(538, 149);
            this.explorerBarContainerControl3.TabIndex = 5;
            // 
            // uiRozporzadzeniaGrid
            // 
            this.uiRozporzadzeniaGrid.AddRecordContextMenuEnable = false;
            this.uiRozporzadzeniaGrid.AllowAddNewBoolean = false;
            this.uiRozporzadzeniaGrid.AllowDeleteBoolean = false;
            this.uiRozporzadzeniaGrid.AllowEditBoolean = true;
            this.uiRozporzadzeniaGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuś" +
                "ć nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
            this.uiRozporzadzeniaGrid.DataSourceID = null;
            this.uiRozporzadzeniaGrid.DefaultLayoutName = "";
            this.uiRozporzadzeniaGrid.DeleteRecordContextMenuEnable = false;
            uiRozporzadzeniaGrid_DesignTimeLayout.LayoutString = resources.GetString("uiRozporzadzeniaGrid_DesignTimeLayout.LayoutString");
            this.uiRozporzadzeniaGrid.DesignTimeLayout = uiRozporzadzeniaGrid_DesignTimeLayout;
            this.uiRozporzadzeniaGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiRozporzadzeniaGrid.EditRecordContextMenuEnable = false;
            this.uiRozporzadzeniaGrid.ExcelPath = null;
            this.uiRozporzadzeniaGrid.ExportToExcelContextMenuEnabled = true;
            this.uiRozporzadzeniaGrid.FindContextMenuEnable = true;
            this.uiRozporzadzeniaGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.uiRozporzadzeniaGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
            this.uiRozporzadzeniaGrid.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.uiRozporzadzeniaGrid.LayoutProvider = uiRozporzadzeniaGrid_LayoutProvider;
            this.uiRozporzadzeniaGrid.Location = new System.Drawing.Point(0, 0);
            this.uiRozporzadzeniaGrid.Name = "uiRozporzadzeniaGrid";
            this.uiRozporzadzeniaGrid.OpenInExcelImmidiatly = false;
            this.uiRozporzadzeniaGrid.PLUSSignAlwaysInHierarchical = false;
            this.uiRozporzadzeniaGrid.PrimaryKeyColumn = "";
            this.uiRozporzadzeniaGrid.PrintPreviewContextMenuEnabled = true;
            this.uiRozporzadzeniaGrid.QuickFilterContextMenuEnabled = true;
            this.uiRozporzadzeniaGrid.SaveResourcesInLayout = true;
            this.uiRozporzadzeniaGrid.ShowColumnsContextMenuEnable = true;
            this.uiRozporzadzeniaGrid.Size = new System.Drawing.Size(538, 149);
            this.uiRozporzadzeniaGrid.TabIndex = 4;
            this.uiRozporzadzeniaGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // explorerBarContainerControl4
            // 
            this.explorerBarContainerControl4.Controls.Add(this.uiPowiazaniaGrid);
            this.explorerBarContainerControl4.Location = new System.Drawing.Point(4, 204);
            this.explorerBarContainerControl4.Name = "explorerBarContainerControl4";
            this.explorerBarContainerControl4.Size = new System.Drawing.Size(538, 53);
            this.explorerBarContainerControl4.TabIndex = 7;
            // 
            // uiPowiazaniaGrid
            // 
            this.uiPowiazaniaGrid.AddRecordContextMenuEnable = false;
            this.uiPowiazaniaGrid.AllowAddNewBoolean = false;
            this.uiPowiazaniaGrid.AllowDeleteBoolean = false;
            this.uiPowiazaniaGrid.AllowEditBoolean = true;
            this.uiPowiazaniaGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuś" +
                "ć nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
            this.uiPowiazaniaGrid.DataSourceID = null;
            this.uiPowiazaniaGrid.DefaultLayoutName = "";
            this.uiPowiazaniaGrid.DeleteRecordContextMenuEnable = false;
            uiPowiazaniaGrid_DesignTimeLayout.LayoutString = resources.GetString("uiPowiazaniaGrid_DesignTimeLayout.LayoutString");
            this.uiPowiazaniaGrid.DesignTimeLayout = uiPowiazaniaGrid_DesignTimeLayout;
            this.uiPowiazaniaGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPowiazaniaGrid.EditRecordContextMenuEnable = false;
            this.uiPowiazaniaGrid.ExcelPath = null;
            this.uiPowiazaniaGrid.ExportToExcelContextMenuEnabled = true;
            this.uiPowiazaniaGrid.FindContextMenuEnable = true;
            this.uiPowiazaniaGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.uiPowiazaniaGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
            this.uiPowiazaniaGrid.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.uiPowiazaniaGrid.LayoutProvider = uiPowiazaniaGrid_LayoutProvider;
            this.uiPowiazaniaGrid.Location = new System.Drawing.Point(0, 0);
            this.uiPowiazaniaGrid.Name = "uiPowiazaniaGrid";
            this.uiPowiazaniaGrid.OpenInExcelImmidiatly = false;
            this.uiPowiazaniaGrid.PLUSSignAlwaysInHierarchical = false;
            this.uiPowiazaniaGrid.PrimaryKeyColumn = "";
            this.uiPowiazaniaGrid.PrintPreviewContextMenuEnabled = true;
            this.uiPowiazaniaGrid.QuickFilterContextMenuEnabled = true;
            this.uiPowiazaniaGrid.SaveResourcesInLayout = true;
            this.uiPowiazaniaGrid.ShowColumnsContextMenuEnable = true;
            this.uiPowiazaniaGrid.Size = new System.Drawing.Size(538, 53);
            this.uiPowiazaniaGrid.TabIndex = 5;
            this.uiPowiazaniaGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // explorerBarContainerControl1
            // 
            this.explorerBarContainerControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerBarContainerControl1.AutoSize = true;
            this.explorerBarContainerControl1.Controls.Add(this.uiWzorzecGrid);
            this.explorerBarContainerControl1.Location = new System.Drawing.Point(4, 285);
            this.explorerBarContainerControl1.Name = "explorerBarContainerControl1";
            this.explorerBarContainerControl1.Size = new System.Drawing.Size(538, 53);
            this.explorerBarContainerControl1.TabIndex = 2;
            // 
            // uiWzorzecGrid
            // 
            this.uiWzorzecGrid.AddRecordContextMenuEnable = false;
            this.uiWzorzecGrid.AllowAddNewBoolean = false;
            this.uiWzorzecGrid.AllowDeleteBoolean = false;
            this.uiWzorzecGrid.AllowEditBoolean = true;
            this.uiWzorzecGrid.DataSourceID = null;
            this.uiWzorzecGrid.DefaultLayoutName = "";
            this.uiWzorzecGrid.DeleteRecordContextMenuEnable = false;
            uiWzorzecGrid_DesignTimeLayout.LayoutString = resources.GetString("uiWzorzecGrid_DesignTimeLayout.LayoutString");
            this.uiWzorzecGrid.DesignTimeLayout = uiWzorzecGrid_DesignTimeLayout;
            this.uiWzorzecGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiWzorzecGrid.EditRecordContextMenuEnable = false;
            this.uiWzorzecGrid.ExcelPath = null;
            this.uiWzorzecGrid.ExportToExcelContextMenuEnabled = true;
            this.uiWzorzecGrid.FindContextMenuEnable = true;
            this.uiWzorzecGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.uiWzorzecGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
            this.uiWzorzecGrid.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.uiWzorzecGrid.LayoutProvider = uiWzorzecGrid_LayoutProvider;
            this.uiWzorzecGrid.Location = new System.Drawing.Point(0, 0);
            this.uiWzorzecGrid.Name = "uiWzorzecGrid";
            this.uiWzorzecGrid.OpenInExcelImmidiatly = false;
            this.uiWzorzecGrid.PLUSSignAlwaysInHierarchical = false;
            this.uiWzorzecGrid.PrimaryKeyColumn = "";
            this.uiWzorzecGrid.PrintPreviewContextMenuEnabled = true;
            this.uiWzorzecGrid.QuickFilterContextMenuEnabled = true;
            this.uiWzorzecGrid.SaveResourcesInLayout = true;
            this.uiWzorzecGrid.ShowColumnsContextMenuEnable = true;
            this.uiWzorzecGrid.Size = new System.Drawing.Size(538, 53);
            this.uiWzorzecGrid.TabIndex = 3;
            this.uiWzorzecGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // explorerBarContainerControl5
            // 
            this.explorerBarContainerControl5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerBarContainerControl5.AutoSize = true;
            this.explorerBarContainerControl5.Controls.Add(this.uiPrzejsciaWzorca);
            this.explorerBarContainerControl5.Location = new System.Drawing.Point(4, 312);
            this.explorerBarContainerControl5.Name = "explorerBarContainerControl5";
            this.explorerBarContainerControl5.Size = new System.Drawing.Size(538, 53);
            this.explorerBarContainerControl5.TabIndex = 9;
            // 
            // uiPrzejsciaWzorca
            // 
            this.uiPrzejsciaWzorca.AddRecordContextMenuEnable = false;
            this.uiPrzejsciaWzorca.AllowAddNewBoolean = false;
            this.uiPrzejsciaWzorca.AllowDeleteBoolean = false;
            this.uiPrzejsciaWzorca.AllowEditBoolean = true;
            this.uiPrzejsciaWzorca.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uiPrzejsciaWzorca.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuś" +
                "ć nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
            this.uiPrzejsciaWzorca.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWidth;
            this.uiPrzejsciaWzorca.DataSourceID = null;
            this.uiPrzejsciaWzorca.DefaultLayoutName = "";
            this.uiPrzejsciaWzorca.DeleteRecordContextMenuEnable = false;
            uiPrzejsciaWzorca_DesignTimeLayout.LayoutString = resources.GetString("uiPrzejsciaWzorca_DesignTimeLayout.LayoutString");
            this.uiPrzejsciaWzorca.DesignTimeLayout = uiPrzejsciaWzorca_DesignTimeLayout;
            this.uiPrzejsciaWzorca.EditRecordContextMenuEnable = false;
            this.uiPrzejsciaWzorca.ExcelPath = null;
            this.uiPrzejsciaWzorca.ExportToExcelContextMenuEnabled = true;
            this.uiPrzejsciaWzorca.FindContextMenuEnable = true;
            this.uiPrzejsciaWzorca.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.uiPrzejsciaWzorca.FoundCellColor = System.Drawing.Color.YellowGreen;
            this.uiPrzejsciaWzorca.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.uiPrzejsciaWzorca.LayoutProvider = uiPrzejsciaWzorca_LayoutProvider;
            this.uiPrzejsciaWzorca.Location = new System.Drawing.Point(0, 0);
            this.uiPrzejsciaWzorca.Name = "uiPrzejsciaWzorca";
            this.uiPrzejsciaWzorca.OpenInExcelImmidiatly = false;
            this.uiPrzejsciaWzorca.PLUSSignAlwaysInHierarchical = false;
            this.uiPrzejsciaWzorca.PrimaryKeyColumn = "";
            this.uiPrzejsciaWzorca.PrintPreviewContextMenuEnabled = true;
            this.uiPrzejsciaWzorca.QuickFilterContextMenuEnabled = true;
            this.uiPrzejsciaWzorca.SaveResourcesInLayout = true;
            this.uiPrzejsciaWzorca.ShowColumnsContextMenuEnable = true;
            this.uiPrzejsciaWzorca.Size = new System.Drawing.Size(535, 50);
            this.uiPrzejsciaWzorca.TabIndex = 6;
            this.uiPrzejsciaWzorca.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // explorerBarContainerControl2
            // 
            this.explorerBarContainerControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerBarContainerControl2.Controls.Add(this.uiWzorzecPozycjeGrid);
            this.explorerBarContainerControl2.Location = new System.Drawing.Point(4, 393);
            this.explorerBarContainerControl2.Name = "explorerBarContainerControl2";
            this.explorerBarContainerControl2.Size = new System.Drawing.Size(538, 53);
            this.explorerBarContainerControl2.TabIndex = 3;
            // 
            // uiWzorzecPozycjeGrid
            // 
            this.uiWzorzecPozycjeGrid.AddRecordContextMenuEnable = false;
            this.uiWzorzecPozycjeGrid.AllowAddNewBoolean = false;
            this.uiWzorzecPozycjeGrid.AllowDeleteBoolean = false;
            this.uiWzorzecPozycjeGrid.AllowEditBoolean = true;
            this.uiWzorzecPozycjeGrid.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWidth;
            this.uiWzorzecPozycjeGrid.DataSourceID = null;
            this.uiWzorzecPozycjeGrid.DefaultLayoutName = "";
            this.uiWzorzecPozycjeGrid.DeleteRecordContextMenuEnable = false;
            uiWzorzecPozycjeGrid_DesignTimeLayout.LayoutString = resources.GetString("uiWzorzecPozycjeGrid_DesignTimeLayout.LayoutString");
            this.uiWzorzecPozycjeGrid.DesignTimeLayout = uiWzorzecPozycjeGrid_DesignTimeLayout;
            this.uiWzorzecPozycjeGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiWzorzecPozycjeGrid.EditRecordContextMenuEnable = false;
            this.uiWzorzecPozycjeGrid.ExcelPath = null;
            this.uiWzorzecPozycjeGrid.ExportToExcelContextMenuEnabled = true;
            this.uiWzorzecPozycjeGrid.FindContextMenuEnable = true;
            this.uiWzorzecPozycjeGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.uiWzorzecPozycjeGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
            this.uiWzorzecPozycjeGrid.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.uiWzorzecPozycjeGrid.LayoutProvider = uiWzorzecPozycjeGrid_LayoutProvider;
            this.uiWzorzecPozycjeGrid.Location = new System.Drawing.Point(0, 0);
            this.uiWzorzecPozycjeGrid.Name = "uiWzorzecPozycjeGrid";
            this.uiWzorzecPozycjeGrid.OpenInExcelImmidiatly = false;
            this.uiWzorzecPozycjeGrid.PLUSSignAlwaysInHierarchical = false;
            this.uiWzorzecPozycjeGrid.PrimaryKeyColumn = "";
            this.uiWzorzecPozycjeGrid.PrintPreviewContextMenuEnabled = true;
            this.uiWzorzecPozycjeGrid.QuickFilterContextMenuEnabled = true;
            this.uiWzorzecPozycjeGrid.SaveResourcesInLayout = true;
            this.uiWzorzecPozycjeGrid.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.uiWzorzecPozycjeGrid.ShowColumnsContextMenuEnable = true;
            this.uiWzorzecPozycjeGrid.Size = new System.Drawing.Size(538, 53);
            this.uiWzorzecPozycjeGrid.TabIndex = 15;
            this.uiWzorzecPozycjeGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // bestiaExplorerBar1
            // 
            this.bestiaExplorerBar1.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
            this.bestiaExplorerBar1.Controls.Add(this.explorerBarContainerControl1);
            this.bestiaExplorerBar1.Controls.Add(this.explorerBarContainerControl2);
            this.bestiaExplorerBar1.Controls.Add(this.explorerBarContainerControl3);
            this.bestiaExplorerBar1.Controls.Add(this.explorerBarContainerControl4);
            this.bestiaExplorerBar1.Controls.Add(this.explorerBarContainerControl5);
            this.bestiaExplorerBar1.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
            this.bestiaExplorerBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            Group3.Container = true;
            Group3.ContainerControl = this.explorerBarContainerControl3;
            Group3.ContainerHeight = 150;
            Group3.Key = "Group3";
            Group3.TagString = "LOCKED";
            Group3.Text = "Rozporządzenia";
            Group4.Container = true;
            Group4.ContainerControl = this.explorerBarContainerControl4;
            Group4.ContainerHeight = 54;
            Group4.Key = "Group4";
            Group4.Text = "Powiazania";
            Group1.Container = true;
            Group1.ContainerControl = this.explorerBarContainerControl1;
            Group1.ContainerHeight = 150;
            Group1.Key = "Group1";
            Group1.Text = "Wzorce";
            Group5.Container = true;
            Group5.ContainerControl = this.explorerBarContainerControl5;
            Group5.ContainerHeight = 54;
            Group5.Expanded = false;
            Group5.Key = "Group5";
            Group5.SpecialGroup = true;
            Group5.Text = "Przejścia wzorca";
            Group2.Container = true;
            Group2.ContainerControl = this.explorerBarContainerControl2;
            Group2.ContainerHeight = 150;
            Group2.Key = "Group2";
            Group2.Text = "Pozycje Wzorca";
            this.bestiaExplorerBar1.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            Group3,
            Group4,
            Group1,
            Group5,
            Group2});
            this.bestiaExplorerBar1.GroupSeparation = 3;
            this.bestiaExplorerBar1.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
            this.bestiaExplorerBar1.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
            this.bestiaExplorerBar1.LeftMargin = 1;
            this.bestiaExplorerBar1.Location = new System.Drawing.Point(0, 54);
            this.bestiaExplorerBar1.Margin = new System.Windows.Forms.Padding(0);
            this.bestiaExplorerBar1.Name = "bestiaExplorerBar1";
            this.bestiaExplorerBar1.RightMargin = 1;
            this.bestiaExplorerBar1.Size = new System.Drawing.Size(546, 448);
            this.bestiaExplorerBar1.TabIndex = 17;
            this.bestiaExplorerBar1.Tag = "";
            this.bestiaExplorerBar1.TopMargin = 1;
            // 
            // uiKopiujIDodaj
            // 
            this.uiKopiujIDodaj.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.uiKopiujIDodaj.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiKopiujIDodaj.FlatBorderColor = System.Drawing.Color.FromArgb(90, 106, 116);
            this.uiKopiujIDodaj.Location = new System.Drawing.Point(6, 14);
            this.uiKopiujIDodaj.Name = "uiKopiujIDodaj";
            this.uiKopiujIDodaj.ShowFocusRectangle = false;
            this.uiKopiujIDodaj.Size = new System.Drawing.Size(91, 23);
            this.uiKopiujIDodaj.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
            this.uiKopiujIDodaj.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
            this.uiKopiujIDodaj.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiKopiujIDodaj.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiKopiujIDodaj.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiKopiujIDodaj.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiKopiujIDodaj.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiKopiujIDodaj.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
            this.uiKopiujIDodaj.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiKopiujIDodaj.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
            this.uiKopiujIDodaj.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
            this.uiKopiujIDodaj.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiKopiujIDodaj.TabIndex = 1;
            this.uiKopiujIDodaj.Text = "Kopiuj wiersz";
            this.uiKopiujIDodaj.UseThemes = false;
            // 
            // uiZapiszBtn
            // 
            this.uiZapiszBtn.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.uiZapiszBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiZapiszBtn.FlatBorderColor = System.Drawing.Color.FromArgb(90, 106, 116);
            this.uiZapiszBtn.Location = new System.Drawing.Point(103, 14);
            this.uiZapiszBtn.Name = "uiZapiszBtn";
            this.uiZapiszBtn.ShowFocusRectangle = false;
            this.uiZapiszBtn.Size = new System.Drawing.Size(84, 23);
            this.uiZapiszBtn.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
            this.uiZapiszBtn.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
            this.uiZapiszBtn.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZapiszBtn.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiZapiszBtn.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiZapiszBtn.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZapiszBtn.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiZapiszBtn.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
            this.uiZapiszBtn.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZapiszBtn.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
            this.uiZapiszBtn.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
            this.uiZapiszBtn.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZapiszBtn.TabIndex = 2;
            this.uiZapiszBtn.Text = "Zapisz wiersz";
            this.uiZapiszBtn.UseThemes = false;
            // 
            // WzorzecWpfContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bestiaExplorerBar1);
            this.Name = "WzorzecWpfContent";
            this.Size = new System.Drawing.Size(546, 551);
            this.Controls.SetChildIndex(this.uiGroupBox1, 0);
            this.Controls.SetChildIndex(this.uiOKButton, 0);
            this.Controls.SetChildIndex(this.uiAnulujButton, 0);
            this.Controls.SetChildIndex(this.bestiaExplorerBar1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            this.explorerBarContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiRozporzadzeniaGrid)).EndInit();
            this.explorerBarContainerControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPowiazaniaGrid)).EndInit();
            this.explorerBarContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiWzorzecGrid)).EndInit();
            this.explorerBarContainerControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPrzejsciaWzorca)).EndInit();
            this.explorerBarContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiWzorzecPozycjeGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bestiaExplorerBar1)).EndInit();
            this.bestiaExplorerBar1.ResumeLayout(false);
            this.bestiaExplorerBar1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
