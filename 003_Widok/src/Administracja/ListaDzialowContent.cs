/*
 * A list view that shows Dzial records in a two-level GridEX grid and hides their ID-type columns.
 * Add and Edit are switched off when the list's Rozporzadzenie has the approved status. The "Nowa
 * wersja" button makes a copy of the selected row through ListaDzialow.Kopiuj and opens it. It
 * records the source row's ID so that, once the copy is saved, an open-ended original gets its
 * DataDo set to the day before the copy's DataOd.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;

using PelveVia.Ui;
using DBWrapper;
using ModelResources = Model.Resources;
using Model.Common;
using Model.Exceptions;
using Model.Administracja;
using Janus.Windows.UI;
using Velletec.Library.Commons;
using Widok.Common;

namespace Widok.Administracja {
  public class ListaDzialowContent : BestiaListContentUI {
    private BestiaExplorerBar explorerBar1;
    private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl1;
    protected BestiaUIButton uiKopiujButton;
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Keyed by the copy instance, so the save handler finds the entry only because the event
    /// sender is that same object.
    /// </summary>
    private Dictionary<Dzial, Guid> oryginalyKopii = new Dictionary<Dzial, Guid>();

    #region Konstruktory

    public ListaDzialowContent()
      : base() {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      PrzypiszKlawiszF1(this);
    }

    public ListaDzialowContent(ListaDzialow lista, AbstractContent parent)
      : base((Lista)lista, parent) {
      // The copy and selection handlers read the selected rows' keys from this column.
      uiGrid.SetTablePrimaryKeyColumn("DzialyHierarchicznie", NameFactory.ad_Dzial.ID);

      InitializeComponent();
      // Must follow InitializeComponent, since the columns and ChildTables[0] exist only once the
      // designer layout is applied.
      uiGrid.RootTable.Columns[NameFactory.ad_Dzial.ID].Visible = false;
      uiGrid.RootTable.Columns[NameFactory.ad_Dzial.ConstID].Visible = false;
      uiGrid.RootTable.Columns[NameFactory.ad_Dzial.rozp_ID].Visible = false;
      uiGrid.RootTable.Columns[NameFactory.ad_Dzial.Atrybut].Visible = false;
      uiGrid.RootTable.ChildTables[0].Columns[NameFactory.ad_Dzial.ID].Visible = false;
      uiGrid.RootTable.ChildTables[0].Columns[NameFactory.ad_Dzial.ConstID].Visible = false;
      uiGrid.RootTable.ChildTables[0].Columns[NameFactory.ad_Dzial.rozp_ID].Visible = false;
      uiGrid.RootTable.ChildTables[0].Columns[NameFactory.ad_Dzial.Atrybut].Visible = false;

      DodajKolumnyCheckBoxow();

      // An empty RozporzadzenieID skips the check, and so does a null StatusID; Add and Edit stay
      // enabled then.
      if (!Guid.Empty.Equals(lista.RozporzadzenieID)) {
        Rozporzadzenie rozporzadzenie = new Rozporzadzenie(lista.RozporzadzenieID);
        if (rozporzadzenie.StatusID != null && Rozporzadzenie.GuidStatusuZatwierdzonego.Equals(rozporzadzenie.StatusID)) {
          uiDodajButton.Enabled = false;
          uiEdytujButton.Enabled = false;
        } 
      }

      // Stays disabled until a selection change enables it.
      uiKopiujButton.Enabled = false;
      uiKopiujButton.Icon = Resources.IconManager.GetIcon("documents.ico");

      // The delete command is turned off here, and the designer also hides its button.
      uiCommandManager.Commands["_uiUsun"].Enabled = Janus.Windows.UI.InheritableBoolean.False;

      PrzypiszKlawiszF1(this);
    }
    #endregion

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
            Janus.Windows.GridEX.GridEXLayout _ListaDzialowLayouts = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            this.explorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.explorerBar1 = new Widok.Common.BestiaExplorerBar();
            this.uiKopiujButton = new Widok.Common.BestiaUIButton();
            ((System.ComponentModel.ISupportInitialize)(this.uiGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiToolBar)).BeginInit();
            this.explorerBarContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).BeginInit();
            this.explorerBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiUsunButton
            // 
            this.uiUsunButton.Location = new System.Drawing.Point(180, 542);
            this.uiUsunButton.Name = "uiUsunButton";
            // 
            // uiUsunButton.StateStyles
            // 
            this.uiUsunButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
            this.uiUsunButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
            this.uiUsunButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiUsunButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiUsunButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiUsunButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiUsunButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiUsunButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
            this.uiUsunButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiUsunButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
            this.uiUsunButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
            this.uiUsunButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiUsunButton.Visible = false;
            // 
            // uiEdytujButton
            // 
            this.uiEdytujButton.Location = new System.Drawing.Point(93, 542);
            this.uiEdytujButton.Name = "uiEdytujButton";
            // 
            // uiEdytujButton.StateStyles
            // 
            this.uiEdytujButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
            this.uiEdytujButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
            this.uiEdytujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiEdytujButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiEdytujButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiEdytujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiEdytujButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiEdytujButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
            this.uiEdytujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiEdytujButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
            this.uiEdytujButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
            this.uiEdytujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            // 
            // uiDodajButton
            // 
            this.uiDodajButton.Location = new System.Drawing.Point(12, 542);
            this.uiDodajButton.Name = "uiDodajButton";
            // 
            // uiDodajButton.StateStyles
            // 
            this.uiDodajButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
            this.uiDodajButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
            this.uiDodajButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiDodajButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiDodajButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiDodajButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiDodajButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiDodajButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
            this.uiDodajButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiDodajButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
            this.uiDodajButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
            this.uiDodajButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            // 
            // uiZamknijButton
            // 
            this.uiZamknijButton.Location = new System.Drawing.Point(687, 542);
            this.uiZamknijButton.Name = "uiZamknijButton";
            // 
            // uiZamknijButton.StateStyles
            // 
            this.uiZamknijButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
            this.uiZamknijButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
            this.uiZamknijButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZamknijButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiZamknijButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiZamknijButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZamknijButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiZamknijButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
            this.uiZamknijButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZamknijButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
            this.uiZamknijButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
            this.uiZamknijButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            // 
            // uiGrid
            // 
            this.uiGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.uiGrid.AllowEditBoolean = false;
            this.uiGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.uiGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuść nagłówek kolumny aby pogrupować</GroupByBoxInfo><RecordNavigator>Wiersz:|z</RecordNavigator><RecordNavigatorError>Nie można przejść do wybranego wiersza</RecordNavigatorError></LocalizableData>";
            _ListaDzialowLayouts.LayoutString = "<GridEXLayoutData><RootTable><Caption>sourceDataTable</Caption><ChildTables Collection=\"true\"><Table0 ID=\"DzialyHierarchicznie\"><Caption>DzialyHierarchicznie</Caption><Columns Collection=\"true\"><Column0 ID=\"dz_ID\"><Caption>dz_ID</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>dz_ID</DataMember><Key>dz_ID</Key><Position>0</Position></Column0><Column1 ID=\"dz_ConstID\"><Caption>dz_ConstID</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>dz_ConstID</DataMember><Key>dz_ConstID</Key><Position>1</Position></Column1><Column2 ID=\"dz_Symbol\"><Caption>Symbol</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>dz_Symbol</DataMember><Key>dz_Symbol</Key><MaxLength>3</MaxLength><Position>2</Position></Column2><Column3 ID=\"dz_Tekst\"><Caption>Tekst</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>dz_Tekst</DataMember><Key>dz_Tekst</Key><MaxLength>500</MaxLength><Position>3</Position></Column3><Column4 ID=\"dz_Uwagi\"><Caption>Uwagi</Caption><DataMember>dz_Uwagi</DataMember><Key>dz_Uwagi</Key><MaxLength>1073741823</MaxLength><Position>4</Position></Column4><Column5 ID=\"dz_Wersja\"><Caption>Wersja</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>dz_Wersja</DataMember><Key>dz_Wersja</Key><Position>5</Position></Column5><Column6 ID=\"dz_DataOd\"><Caption>Data od</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>dz_DataOd</DataMember><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>dz_DataOd</Key><Position>6</Position></Column6><Column7 ID=\"dz_DataDo\"><Caption>Data do</Caption><DataMember>dz_DataDo</DataMember><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>dz_DataDo</Key><Position>7</Position></Column7><Column8 ID=\"dz_rozp_ID\"><Caption>dz_rozp_ID</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>dz_rozp_ID</DataMember><Key>dz_rozp_ID</Key><Position>8</Position></Column8><Column9 ID=\"dz_Atrybut\"><Caption>dz_Atrybut</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>dz_Atrybut</DataMember><Key>dz_Atrybut</Key><Position>9</Position></Column9><Column10 ID=\"rozp_DziennikUstaw\"><Caption>Rozporządzenie</Caption><DataMember>rozp_DziennikUstaw</DataMember><EditType>NoEdit</EditType><Key>rozp_DziennikUstaw</Key><Position>10</Position></Column10></Columns><DataMember>DzialyHierarchicznie</DataMember><GroupCondition ID=\"\" /><Key>DzialyHierarchicznie</Key></Table0></ChildTables><Columns Collection=\"true\"><Column0 ID=\"dz_ID\"><Caption>dz_ID</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>dz_ID</DataMember><Key>dz_ID</Key><Position>0</Position></Column0><Column1 ID=\"dz_ConstID\"><Caption>dz_ConstID</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>dz_ConstID</DataMember><Key>dz_ConstID</Key><Position>1</Position></Column1><Column2 ID=\"dz_Symbol\"><Caption>Symbol</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>dz_Symbol</DataMember><Key>dz_Symbol</Key><MaxLength>3</MaxLength><Position>2</Position></Column2><Column3 ID=\"dz_Tekst\"><Caption>Tekst</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>dz_Tekst</DataMember><Key>dz_Tekst</Key><MaxLength>500</MaxLength><Position>3</Position></Column3><Column4 ID=\"dz_Uwagi\"><Caption>Uwagi</Caption><DataMember>dz_Uwagi</DataMember><Key>dz_Uwagi</Key><MaxLength>1073741823</MaxLength><Position>4</Position></Column4><Column5 ID=\"dz_Wersja\"><Caption>Wersja</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>dz_Wersja</DataMember><Key>dz_Wersja</Key><Position>5</Position></Column5><Column6 ID=\"dz_DataOd\"><Caption>Data od</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>dz_DataOd</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>dz_DataOd</Key><Position>6</Position></Column6><Column7 ID=\"dz_DataDo\"><Caption>Data do</Caption><DataMember>dz_DataDo</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>dz_DataDo</Key><Position>7</Position></Column7><Column8 ID=\"dz_rozp_ID\"><Caption>dz_rozp_ID</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>dz_rozp_ID</DataMember><Key>dz_rozp_ID</Key><Position>8</Position></Column8><Column9 ID=\"dz_Atrybut\"><Caption>dz_Atrybut</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>dz_Atrybut</DataMember><Key>dz_Atrybut</Key><Position>9</Position></Column9><Column10 ID=\"rozp_DziennikUstaw\"><Caption>Rozporządzenie</Caption><DataMember>rozp_DziennikUstaw</DataMember><EditType>NoEdit</EditType><Key>rozp_DziennikUstaw</Key><Position>10</Position></Column10></Columns><GroupCondition ID=\"\" /><Key>sourceDataTable</Key></RootTable></GridEXLayoutData>";
            this.uiGrid.DesignTimeLayout = _ListaDzialowLayouts;
            this.uiGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.uiGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.uiGrid.Hierarchical = true;
            this.uiGrid.Location = new System.Drawing.Point(0, 0);
            this.uiGrid.Name = "uiGrid";
            this.uiGrid.Size = new System.Drawing.Size(760, 499);
            this.uiGrid.SelectedDataRowChanged += new System.EventHandler(this.uiGrid_SelectedDataRowChanged);
            // 
            // _uiWybierzBtn
            // 
            this._uiWybierzBtn.Location = new System.Drawing.Point(600, 542);
            this._uiWybierzBtn.Name = "_uiWybierzBtn";
            // 
            // _uiWybierzBtn.StateStyles
            // 
            this._uiWybierzBtn.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
            this._uiWybierzBtn.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
            this._uiWybierzBtn.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWybierzBtn.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this._uiWybierzBtn.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
            this._uiWybierzBtn.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWybierzBtn.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this._uiWybierzBtn.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
            this._uiWybierzBtn.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWybierzBtn.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
            this._uiWybierzBtn.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
            this._uiWybierzBtn.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.uiKopiujButton);
            this.uiGroupBox1.Location = new System.Drawing.Point(3, 527);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(764, 48);
            // 
            // uiCommandBar1
            // 
            this.uiCommandBar1.Name = "uiCommandBar1";
            // 
            // _uiMenu
            // 
            this._uiMenu.Name = "_uiMenu";
            this._uiMenu.Size = new System.Drawing.Size(768, 24);
            // 
            // _uiToolBar
            // 
            this._uiToolBar.Name = "_uiToolBar";
            this._uiToolBar.Size = new System.Drawing.Size(47, 26);
            // 
            // explorerBarContainerControl1
            // 
            this.explorerBarContainerControl1.Controls.Add(this.uiGrid);
            this.explorerBarContainerControl1.Location = new System.Drawing.Point(4, 27);
            this.explorerBarContainerControl1.Name = "explorerBarContainerControl1";
            this.explorerBarContainerControl1.Size = new System.Drawing.Size(760, 499);
            this.explorerBarContainerControl1.TabIndex = 1;
            // 
            // explorerBar1
            // 
            this.explorerBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerBar1.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
            this.explorerBar1.Controls.Add(this.explorerBarContainerControl1);
            this.explorerBar1.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
            explorerBarGroup1.Container = true;
            explorerBarGroup1.ContainerControl = this.explorerBarContainerControl1;
            explorerBarGroup1.ContainerHeight = 500;
            explorerBarGroup1.Expandable = false;
            explorerBarGroup1.Key = "Group1";
            explorerBarGroup1.Text = "Lista działów";
            this.explorerBar1.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            explorerBarGroup1});
            this.explorerBar1.GroupSeparation = 3;
            this.explorerBar1.GroupsFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
            this.explorerBar1.HoverItemFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
            this.explorerBar1.ItemsFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
            this.explorerBar1.LeftMargin = 1;
            this.explorerBar1.Location = new System.Drawing.Point(0, 0);
            this.explorerBar1.Name = "explorerBar1";
            this.explorerBar1.RightMargin = 1;
            this.explorerBar1.Size = new System.Drawing.Size(768, 528);
            this.explorerBar1.TabIndex = 72;
            this.explorerBar1.Text = "explorerBar1";
            this.explorerBar1.TopMargin = 1;
            // 
            // uiKopiujButton
            // 
            this.uiKopiujButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uiKopiujButton.Appearance = Janus.Windows.UI.Appearance.Flat;
            this.uiKopiujButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiKopiujButton.FlatBorderColor = System.Drawing.Color.FromArgb(90, 106, 116);
            this.uiKopiujButton.Location = new System.Drawing.Point(264, 15);
            this.uiKopiujButton.Name = "uiKopiujButton";
            this.uiKopiujButton.ShowFocusRectangle = false;
            this.uiKopiujButton.Size = new System.Drawing.Size(104, 23);
            // 
            // uiKopiujButton.StateStyles
            // 
            this.uiKopiujButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
            this.uiKopiujButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
            this.uiKopiujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiKopiujButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiKopiujButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiKopiujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiKopiujButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiKopiujButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
            this.uiKopiujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiKopiujButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
            this.uiKopiujButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
            this.uiKopiujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiKopiujButton.TabIndex = 10;
            this.uiKopiujButton.Text = "Nowa wersja";
            this.uiKopiujButton.UseThemes = false;
            this.uiKopiujButton.Click += new System.EventHandler(this.uiKopiujButton_Click);
            // 
            // ListaDzialowContent
            // 
            this.Caption = "Działy";
            this.CaptionOnTab = "Działy";
            this.Controls.Add(this.explorerBar1);
            this.DetailFormClassName = "";
            this.Name = "ListaDzialowContent";
            this.Size = new System.Drawing.Size(768, 576);
            this.Controls.SetChildIndex(this.explorerBar1, 0);
            this.Controls.SetChildIndex(this.uiGroupBox1, 0);
            this.Controls.SetChildIndex(this._uiWybierzBtn, 0);
            this.Controls.SetChildIndex(this.uiZamknijButton, 0);
            this.Controls.SetChildIndex(this.uiDodajButton, 0);
            this.Controls.SetChildIndex(this.uiEdytujButton, 0);
            this.Controls.SetChildIndex(this.uiUsunButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.uiGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiToolBar)).EndInit();
            this.explorerBarContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).EndInit();
            this.explorerBar1.ResumeLayout(false);
            this.ResumeLayout(false);
    }
    #endregion

    private void uiKopiujButton_Click(object sender, EventArgs e) {
      // Copies only when exactly one row is selected and its key is not Guid.Empty.
      if (uiGrid.SelectedRowsPrimaryKeys != null && uiGrid.SelectedRowsPrimaryKeys.Length == 1) {

        if (!Guid.Empty.Equals(uiGrid.SelectedRowsPrimaryKeys[0])) {
          Dzial dzial = ((Model.Administracja.ListaDzialow)_lista).Kopiuj(new Dzial(uiGrid.SelectedRowsPrimaryKeys[0]));
          // Stored before the viewer opens, so the entry exists by the time the copy can be saved.
          oryginalyKopii[dzial] = uiGrid.SelectedRowsPrimaryKeys[0];
          dzial.ZapisanoDoBazy += new EventHandler(dzial_ZapisanoDoBazy);
          Widok.Common.BestiaObjectViewer.DisplayObject(dzial);
        }
      }
    }

    /// <summary>
    /// Runs after the new version is saved. Reads the original whose ID was recorded when the copy
    /// was made, so the grid's current selection does not matter.
    /// </summary>
    private void dzial_ZapisanoDoBazy(object sender, EventArgs e) {
      Dzial oryginal = new Dzial(oryginalyKopii[(Dzial)sender]);
      // Only an original with no end date is changed. For example, a copy starting on the 10th
      // closes it on the 9th.
      if (oryginal.DataDo == DBNull.Value) {
        Dzial kopia = (Dzial)sender;
        oryginal.DataDo = kopia.DataOd.AddDays(-1);
        oryginal.ZapiszDane();
      }
    }

    private void uiGrid_SelectedDataRowChanged(object sender, EventArgs e) {
      if (uiGrid.SelectedDataRow != null) {
        Dzial oryginal = new Dzial(uiGrid.SelectedRowsPrimaryKeys[0]);
        // All three conditions must hold.
        this.uiKopiujButton.Enabled =  this.Lista.PrawoDodawanie && this.Lista.PrawoEdytowanie && oryginal.CzyMoznaDodacNowaWersje();
      }
    }
  }
}
