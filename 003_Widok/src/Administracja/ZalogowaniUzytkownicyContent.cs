/*
 * Shows the users named in the element passed in, in a read-only grid inside a single fixed
 * explorer-bar group. The constructor binds the grid to the element's user table. The refresh
 * button reloads the data through the model and reports failures. The close button closes the
 * view.
 */
using System;
using System.Windows.Forms;
using Widok.Common;

namespace Widok.Administracja
{
public class ZalogowaniUzytkownicyContent : BestiaDetailedContent
{	
    private Janus.Windows.EditControls.UIGroupBox uiBottomGroupBox;
    private Janus.Windows.EditControls.UIButton uiZamknijButton;
    private System.ComponentModel.Container components = null;
    private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
    private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
    private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
    private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
    private BestiaExplorerBar uiExplorerBar;
    private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl1;
    private Janus.Windows.EditControls.UIButton uiOdswiez;
	private Velletec.Library.Grid.Grid _uiZalogowaniUzytkownicyGrid;
    
    /// <summary>
    /// This is the element passed to the constructor, cast to its concrete type. The grid shows its
    /// TableUzytkownicy table.
    /// </summary>
    private Model.Administracja.ZalogowaniUzytkownicy _zalogowaniUzytkownicy;

    public ZalogowaniUzytkownicyContent(Model.Common.Element element, PelveVia.Ui.AbstractDetailedContent parentContent) : base(element, parentContent)
	{
		// This must run first, because the icon and data-source lines below use controls created
		// here.
		InitializeComponent();
        // An element of any other type throws InvalidCastException here.
        _zalogowaniUzytkownicy = (Model.Administracja.ZalogowaniUzytkownicy)element;
 
        uiZamknijButton.Icon = global::Resources.IconManager.GetIcon("ZAMKNIJ.ICO");
            
        _uiZalogowaniUzytkownicyGrid.SetDataSource("zalogowaniUzytkownicy", _zalogowaniUzytkownicy.TableUzytkownicy, false);
    }

    protected override void Dispose( bool disposing )
    {
        if (disposing && (components != null))
            components.Dispose();
        
        base.Dispose(disposing);
    }
    
    #region Kod generowany przez Windows Form Designer
    
    private void InitializeComponent()
    {
        Janus.Windows.GridEX.GridEXLayout _uiZalogowaniUzytkownicyGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZalogowaniUzytkownicyContent));
        Velletec.Library.Grid.DefaultLayoutProvider _uiZalogowaniUzytkownicyGrid_LayoutProvider = new Velletec.Library.Grid.DefaultLayoutProvider();
        Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
        this.explorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
        this._uiZalogowaniUzytkownicyGrid = new Velletec.Library.Grid.Grid();
        this.uiOdswiez = new Janus.Windows.EditControls.UIButton();
        this.uiBottomGroupBox = new Janus.Windows.EditControls.UIGroupBox();
        this.uiZamknijButton = new Janus.Windows.EditControls.UIButton();
        this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
        this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
        this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
        this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
        this.uiExplorerBar = new Widok.Common.BestiaExplorerBar();
        ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
        this.explorerBarContainerControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this._uiZalogowaniUzytkownicyGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.uiBottomGroupBox)).BeginInit();
        this.uiBottomGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.uiExplorerBar)).BeginInit();
        this.uiExplorerBar.SuspendLayout();
        this.SuspendLayout();
        // 
        // explorerBarContainerControl1
        // 
        this.explorerBarContainerControl1.Controls.Add(this._uiZalogowaniUzytkownicyGrid);
        this.explorerBarContainerControl1.Location = new System.Drawing.Point(4, 27);
        this.explorerBarContainerControl1.Name = "explorerBarContainerControl1";
        this.explorerBarContainerControl1.Size = new System.Drawing.Size(696, 427);
        this.explorerBarContainerControl1.TabIndex = 1;
        // 
        // _uiZalogowaniUzytkownicyGrid
        // 
        this._uiZalogowaniUzytkownicyGrid.AddRecordContextMenuEnable = true;
        this._uiZalogowaniUzytkownicyGrid.AllowAddNewBoolean = false;
        this._uiZalogowaniUzytkownicyGrid.AllowDeleteBoolean = false;
        this._uiZalogowaniUzytkownicyGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
        this._uiZalogowaniUzytkownicyGrid.AllowEditBoolean = false;
        this._uiZalogowaniUzytkownicyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        _uiZalogowaniUzytkownicyGrid_DesignTimeLayout.LayoutString = resources.GetString("_uiZalogowaniUzytkownicyGrid_DesignTimeLayout.LayoutString");
        this._uiZalogowaniUzytkownicyGrid.DesignTimeLayout = _uiZalogowaniUzytkownicyGrid_DesignTimeLayout;
        this._uiZalogowaniUzytkownicyGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
        this._uiZalogowaniUzytkownicyGrid.EditRecordContextMenuEnable = true;
        this._uiZalogowaniUzytkownicyGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this._uiZalogowaniUzytkownicyGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
        this._uiZalogowaniUzytkownicyGrid.GroupByBoxVisible = false;
        this._uiZalogowaniUzytkownicyGrid.HideSelection = Janus.Windows.GridEX.HideSelection.WithoutFocus;
        this._uiZalogowaniUzytkownicyGrid.LayoutProvider = _uiZalogowaniUzytkownicyGrid_LayoutProvider;
        this._uiZalogowaniUzytkownicyGrid.Location = new System.Drawing.Point(0, 4);
        this._uiZalogowaniUzytkownicyGrid.Name = "_uiZalogowaniUzytkownicyGrid";
        this._uiZalogowaniUzytkownicyGrid.PrintPreviewContextMenuEnabled = true;
        this._uiZalogowaniUzytkownicyGrid.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
        this._uiZalogowaniUzytkownicyGrid.ShowColumnsContextMenuEnable = true;
        this._uiZalogowaniUzytkownicyGrid.Size = new System.Drawing.Size(694, 422);
        this._uiZalogowaniUzytkownicyGrid.TabIndex = 18;
        this._uiZalogowaniUzytkownicyGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
        this._uiZalogowaniUzytkownicyGrid.ExcelPath = null;
        this._uiZalogowaniUzytkownicyGrid.QuickFilterContextMenuEnabled = true;
        this._uiZalogowaniUzytkownicyGrid.ExportToExcelContextMenuEnabled = true;
        this._uiZalogowaniUzytkownicyGrid.FindContextMenuEnable = true;
        this._uiZalogowaniUzytkownicyGrid.OpenInExcelImmidiatly = false;
        this._uiZalogowaniUzytkownicyGrid.PLUSSignAlwaysInHierarchical = false;
        this._uiZalogowaniUzytkownicyGrid.PrimaryKeyColumn = "";
        this._uiZalogowaniUzytkownicyGrid.SaveResourcesInLayout = true;
        this._uiZalogowaniUzytkownicyGrid.DefaultLayoutName = "";
        this._uiZalogowaniUzytkownicyGrid.DeleteRecordContextMenuEnable = false;
        this._uiZalogowaniUzytkownicyGrid.DataSourceID = null;
        this._uiZalogowaniUzytkownicyGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuść n" +
            "agłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
        // 
        // uiOdswiez
        // 
        this.uiOdswiez.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.uiOdswiez.Location = new System.Drawing.Point(504, 11);
        this.uiOdswiez.Name = "uiOdswiez";
        this.uiOdswiez.Size = new System.Drawing.Size(75, 23);
        this.uiOdswiez.TabIndex = 6;
        this.uiOdswiez.Text = "Odswież";
        this.uiOdswiez.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
        this.uiOdswiez.Click += new System.EventHandler(this.uiOdswiez_Click);
        // 
        // uiBottomGroupBox
        // 
        this.uiBottomGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.uiBottomGroupBox.BackColor = System.Drawing.Color.Transparent;
        this.uiBottomGroupBox.Controls.Add(this.uiOdswiez);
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
        // uiExplorerBar
        // 
        this.uiExplorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.uiExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
        this.uiExplorerBar.Controls.Add(this.explorerBarContainerControl1);
        this.uiExplorerBar.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
        explorerBarGroup1.Container = true;
        explorerBarGroup1.ContainerControl = this.explorerBarContainerControl1;
        explorerBarGroup1.ContainerHeight = 428;
        explorerBarGroup1.Expandable = false;
        explorerBarGroup1.Key = "Group1";
        explorerBarGroup1.Text = "Zalogowani użytkownicy";
        this.uiExplorerBar.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            explorerBarGroup1});
        this.uiExplorerBar.GroupSeparation = 3;
        this.uiExplorerBar.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
        this.uiExplorerBar.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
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
        // ZalogowaniUzytkownicyContent
        // 
        this.Caption = "Zalogowani użytkownicy";
        this.CaptionOnTab = "Zalogowani użytkownicy";
        this.Controls.Add(this.uiExplorerBar);
        this.Controls.Add(this.uiBottomGroupBox);
        this.Name = "ZalogowaniUzytkownicyContent";
        this.Size = new System.Drawing.Size(704, 504);
        this.Controls.SetChildIndex(this.uiBottomGroupBox, 0);
        this.Controls.SetChildIndex(this.uiExplorerBar, 0);
        ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
        this.explorerBarContainerControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this._uiZalogowaniUzytkownicyGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.uiBottomGroupBox)).EndInit();
        this.uiBottomGroupBox.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.uiExplorerBar)).EndInit();
        this.uiExplorerBar.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    #endregion
    
    private void uiZamknijButton_Click(object sender, EventArgs e)
    {
        Close();
    }
    
    private void Odswiez()
    {
        // The button stays disabled while the call runs, so it cannot be clicked again meanwhile.
        // The finally block re-enables it on success and on failure.
        uiOdswiez.Enabled = false;
        try
        {
            _zalogowaniUzytkownicy.PodajIloscZalogowanychAplikacji(true);

        }
        catch (Exception exception)
        {
            // Only one inner level is appended, with no separator. For example, "Treść błędu: " +
            // "A" + "B".
            string opisBledu = "Treść błędu: " + exception.Message;
            if (exception.InnerException != null)
            {
                opisBledu += exception.InnerException.Message;
            }

            // The full text goes to the log, and the user sees only a generic message.
            Model.Administracja.EventLog.Instance.LogEvent(opisBledu, Model.Administracja.EventType.Error);

            MessageBox.Show("Wystąpił błąd podczas pobierania informacji o zalogowanych użytkownikach");

        }
        finally
        {
            uiOdswiez.Enabled = true;
        }
    }

    
    private void uiOdswiez_Click(object sender, EventArgs e)
    {
        Odswiez();
    }
    
    
}
}
