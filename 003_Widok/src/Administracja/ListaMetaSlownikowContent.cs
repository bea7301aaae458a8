/*
 * Shows the meta-dictionary list in a grid and adds a "prepare for distribution" menu on top of
 * the shared list view. The constructor runs the designer setup first, then adjusts it. The menu
 * stays only when the list's MoznaDystrybuowac is true, delete is disabled, and four identifier
 * columns are hidden. Clicks on either child command pass the list's preparation result to
 * BestiaObjectViewer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PelveVia.Ui;
using DBWrapper.Connection;
using Janus.Windows.UI.CommandBars;
using DBWrapper;
using DBWrapper.Model;
using DBWrapper.Model.Enumeracje;
using DBWrapper.Connection.Registry;

using Model.Administracja;

using Widok.Common;

using PelveVia;
using Janus.Windows.UI;
using Janus.Windows.EditControls;




namespace Widok.Administracja {
  public class ListaMetaSlownikowContent : BestiaListContentUI {
        private UICommand _uiPrzygotujDoWyslania;
        private UICommand _uiPrzygotujDoWyslaniaWszystkie;
        private UICommand _uiPrzygotujDoWyslaniaZaznaczony;
        /// <summary>
        /// The "1" fields share Key strings with the unnumbered fields. They are the entries nested
        /// under the parent command and the command bar, while the unnumbered ones are registered
        /// in uiCommandManager.
        /// </summary>
        private UICommand _uiPrzygotujDoWyslaniaWszystkie1;
        private UICommand _uiPrzygotujDoWyslaniaZaznaczony1;

    private UICommand _uiPrzygotujDoWyslania1;
    private System.ComponentModel.IContainer components;
    #region [ Konstruktory ]

    public ListaMetaSlownikowContent( ListaMetaSlownikow lista, AbstractContent parent )
      : base( lista, parent ) {
      InitializeComponent();
      // This looks the command up by key in uiCommandManager, so it must run after
      // InitializeComponent has registered it.
      this.uiCommandManager.Commands[_uiPrzygotujDoWyslania.Key].Icon = Resources.IconManager.GetIcon("przygotuj_do_wyslania.ico");

      // When distribution is not allowed, the parent command is removed from the manager rather
      // than just hidden.
      if (((ListaMetaSlownikow)_lista).MoznaDystrybuowac)
        uiCommandManager.Commands[_uiPrzygotujDoWyslania.Key].Visible = Janus.Windows.UI.InheritableBoolean.True;
      else
        this.uiCommandManager.Commands.Remove(((Janus.Windows.UI.CommandBars.UICommand)(uiCommandManager.Commands[_uiPrzygotujDoWyslania.Key])));
      this.uiCommandManager.Commands["_uiUsun"].Enabled = Janus.Windows.UI.InheritableBoolean.False;
      // These columns are looked up through NameFactory names, so they must match the column keys
      // in the designer layout.
      this.uiGrid.InvisibleColumns.Add(this.uiGrid.RootTable.Columns[DBWrapper.NameFactory.ad_MetaSlownik.ID]);
      this.uiGrid.InvisibleColumns.Add(this.uiGrid.RootTable.Columns[DBWrapper.NameFactory.ad_MetaSlownik.TypSlownika_slo_ID]);
      this.uiGrid.InvisibleColumns.Add(this.uiGrid.RootTable.Columns[DBWrapper.NameFactory.ad_MetaSlownik.Atrybut_mslo_ID]);
      this.uiGrid.InvisibleColumns.Add(this.uiGrid.RootTable.Columns[DBWrapper.NameFactory.ad_MetaSlownik.Atrybut2_mslo_ID]);
      
      this.PrzypiszKlawiszF1(this);
    }

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }
    #endregion // [ Konstruktory ]

    #region [ Actions ]

    protected override void uiCommandManager_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e) {
      // The base handler sees every click first, so inherited commands keep working; keys other
      // than the two below fall through.
      base.uiCommandManager_CommandClick(sender, e);
      switch (e.Command.Key) {
        // These literals must match the Key values set in InitializeComponent.
        case "_uiPrzygotujDoWyslaniaWszystkie":
          Widok.Common.BestiaObjectViewer.DisplayObject(((ListaMetaSlownikow)_lista).PrzygotujWszysktieSlownikiDoWysylki(), this);
          break;
        case "_uiPrzygotujDoWyslaniaZaznaczony":
          Widok.Common.BestiaObjectViewer.DisplayObject(((ListaMetaSlownikow)_lista).PrzygotujZaznaczonySlownikDoWysylki(), this);
          break;

      }
    }
    #endregion [ Actions ]
    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      Janus.Windows.GridEX.GridEXLayout uiGrid_DesignTimeLayout_Reference_0 = new Janus.Windows.GridEX.GridEXLayout();
      this._uiPrzygotujDoWyslania = new Janus.Windows.UI.CommandBars.UICommand("_uiPrzygotujDoWyslania");
      this._uiPrzygotujDoWyslaniaWszystkie1 = new Janus.Windows.UI.CommandBars.UICommand("_uiPrzygotujDoWyslaniaWszystkie");
      this._uiPrzygotujDoWyslaniaZaznaczony1 = new Janus.Windows.UI.CommandBars.UICommand("_uiPrzygotujDoWyslaniaZaznaczony");
      this._uiPrzygotujDoWyslaniaWszystkie = new Janus.Windows.UI.CommandBars.UICommand("_uiPrzygotujDoWyslaniaWszystkie");
      this._uiPrzygotujDoWyslaniaZaznaczony = new Janus.Windows.UI.CommandBars.UICommand("_uiPrzygotujDoWyslaniaZaznaczony");
      this._uiPrzygotujDoWyslania1 = new Janus.Windows.UI.CommandBars.UICommand("_uiPrzygotujDoWyslania");
      ((System.ComponentModel.ISupportInitialize)(this.uiGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._uiMenu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._uiToolBar)).BeginInit();
      this.SuspendLayout();
      // 
      // uiUsunButton
      // 
      this.uiUsunButton.Name = "uiUsunButton";
      this.uiUsunButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
      this.uiUsunButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
      this.uiUsunButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
      this.uiUsunButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this.uiUsunButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this.uiUsunButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
      this.uiUsunButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this.uiUsunButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
      this.uiUsunButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
      this.uiUsunButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
      this.uiUsunButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
      this.uiUsunButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
      this.uiUsunButton.Visible = false;
      // 
      // uiEdytujButton
      // 
      this.uiEdytujButton.Name = "uiEdytujButton";
      this.uiEdytujButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
      this.uiEdytujButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
      this.uiEdytujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
      this.uiEdytujButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this.uiEdytujButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this.uiEdytujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
      this.uiEdytujButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this.uiEdytujButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
      this.uiEdytujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
      this.uiEdytujButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
      this.uiEdytujButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
      this.uiEdytujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
      // 
      // uiDodajButton
      // 
      this.uiDodajButton.Name = "uiDodajButton";
      this.uiDodajButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
      this.uiDodajButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
      this.uiDodajButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
      this.uiDodajButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this.uiDodajButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this.uiDodajButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
      this.uiDodajButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this.uiDodajButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
      this.uiDodajButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
      this.uiDodajButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
      this.uiDodajButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
      this.uiDodajButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
      // 
      // uiZamknijButton
      // 
      this.uiZamknijButton.Name = "uiZamknijButton";
      this.uiZamknijButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
      this.uiZamknijButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
      this.uiZamknijButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
      this.uiZamknijButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this.uiZamknijButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this.uiZamknijButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
      this.uiZamknijButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this.uiZamknijButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
      this.uiZamknijButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
      this.uiZamknijButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
      this.uiZamknijButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
      this.uiZamknijButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
      // 
      // uiGrid
      // 
      this.uiGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
      this.uiGrid.AllowEditBoolean = false;
      this.uiGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upu" +
    "ść nagłówek kolumny aby pogrupować</GroupByBoxInfo><RecordNavigator>Wiersz:|z</R" +
    "ecordNavigator><RecordNavigatorError>Nie można przejść do wybranego wiersza</Rec" +
    "ordNavigatorError></LocalizableData>";
      uiGrid_DesignTimeLayout_Reference_0.LayoutString = "<GridEXLayoutData><RootTable><Caption>sourceDataTable</Caption><Columns Collection=\"true\">" +
    "<Column0 ID=\"mslo_ID\"><Caption>mslo_ID</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>mslo_ID</DataMember><Key>mslo_ID</Key><Position>0</Position><Visible>False</Visible></Column0>" +
    "<Column1 ID=\"mslo_Nazwa\"><Caption>Nazwa</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>mslo_Nazwa</DataMember><Key>mslo_Nazwa</Key><MaxLength>250</MaxLength><Position>1</Position><Width>302</Width></Column1>" +
    "<Column2 ID=\"mslo_TypSlownika_slo_ID\"><Caption>mslo_TypSlownika_slo_ID</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>mslo_TypSlownika_slo_ID</DataMember><Key>mslo_TypSlownika_slo_ID</Key><Position>2</Position><Visible>False</Visible></Column2>" +
    "<Column3 ID=\"mslo_Kod\"><Caption>Kod</Caption><DataMember>mslo_Kod</DataMember><Key>mslo_Kod</Key><MaxLength>250</MaxLength><Position>3</Position></Column3>" +
    "<Column4 ID=\"mslo_Tabela\"><Caption>mslo_Tabela</Caption><DataMember>mslo_Tabela</DataMember><Key>mslo_Tabela</Key><MaxLength>500</MaxLength><Position>4</Position><Visible>False</Visible></Column4>" +
    "<Column5 ID=\"mslo_Atrybut_mslo_ID\"><Caption>mslo_Atrybut_mslo_ID</Caption><DataMember>mslo_Atrybut_mslo_ID</DataMember><Key>mslo_Atrybut_mslo_ID</Key><Position>5</Position><Visible>False</Visible></Column5>" +
    "<Column6 ID=\"mslo_Atrybut2_mslo_ID\"><Caption>mslo_Atrybut2_mslo_ID</Caption><DataMember>mslo_Atrybut2_mslo_ID</DataMember><Key>mslo_Atrybut2_mslo_ID</Key><Position>6</Position><Visible>False</Visible></Column6>" +
    "<Column7 ID=\"mslo_OpisAtrybutu\"><Caption>mslo_OpisAtrybutu</Caption><DataMember>mslo_OpisAtrybutu</DataMember><Key>mslo_OpisAtrybutu</Key><MaxLength>250</MaxLength><Position>7</Position><Visible>False</Visible></Column7>" +
    "<Column8 ID=\"mslo_OpisAtrybutu2\"><Caption>mslo_OpisAtrybutu2</Caption><DataMember>mslo_OpisAtrybutu2</DataMember><Key>mslo_OpisAtrybutu2</Key><MaxLength>250</MaxLength><Position>8</Position><Visible>False</Visible></Column8>" +
    "<Column9 ID=\"mslo_DodawanieDozwolone\"><Caption>mslo_DodawanieDozwolone</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><ColumnType>CheckBox</ColumnType><DataMember>mslo_DodawanieDozwolone</DataMember><EditType>CheckBox</EditType><Key>mslo_DodawanieDozwolone</Key><Position>9</Position><Visible>False</Visible></Column9>" +
    "<Column10 ID=\"mslo_UsuwanieDozwolone\"><Caption>mslo_UsuwanieDozwolone</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><ColumnType>CheckBox</ColumnType><DataMember>mslo_UsuwanieDozwolone</DataMember><EditType>CheckBox</EditType><Key>mslo_UsuwanieDozwolone</Key><Position>10</Position><Visible>False</Visible></Column10>" +
    "<Column11 ID=\"mslo_EdycjaDozwolona\"><Caption>mslo_EdycjaDozwolona</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><ColumnType>CheckBox</ColumnType><DataMember>mslo_EdycjaDozwolona</DataMember><EditType>CheckBox</EditType><Key>mslo_EdycjaDozwolona</Key><Position>11</Position><Visible>False</Visible></Column11>" +
    "<Column12 ID=\"mslo_DostepnyJakoAtrybutowy\"><Caption>Dostepny jako atrybutowy</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><ColumnType>CheckBox</ColumnType><DataMember>mslo_DostepnyJakoAtrybutowy</DataMember><EditType>CheckBox</EditType><Key>mslo_DostepnyJakoAtrybutowy</Key><Position>12</Position><Width>177</Width></Column12>" +
    "<Column13 ID=\"mslo_SlownikStatusowy\"><Caption>mslo_SlownikStatusowy</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><ColumnType>CheckBox</ColumnType><DataMember>mslo_SlownikStatusowy</DataMember><EditType>CheckBox</EditType><Key>mslo_SlownikStatusowy</Key><Position>13</Position><Visible>False</Visible></Column13>" +
    "</Columns><GroupCondition ID=\"\" /><Key>sourceDataTable</Key></RootTable></GridEXLayoutData>";
      this.uiGrid.DesignTimeLayout = uiGrid_DesignTimeLayout_Reference_0;
      this.uiGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
      this.uiGrid.Name = "uiGrid";
      // 
      // _uiWybierzBtn
      // 
      this._uiWybierzBtn.Name = "_uiWybierzBtn";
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
      // 
      // uiGroupBox1
      // 
      this.uiGroupBox1.Name = "uiGroupBox1";
      // 
      // uiCommandBar1
      // 
      this.uiCommandBar1.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiPrzygotujDoWyslania1});
      this.uiCommandBar1.Name = "uiCommandBar1";
      this.uiCommandBar1.Size = new System.Drawing.Size(269, 26);
      // 
      // uiCommandManager
      // 
      this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiPrzygotujDoWyslania,
            this._uiPrzygotujDoWyslaniaWszystkie,
            this._uiPrzygotujDoWyslaniaZaznaczony});
      // 
      // _uiMenu
      // 
      this._uiMenu.Name = "_uiMenu";
      // 
      // _uiToolBar
      // 
      this._uiToolBar.Name = "_uiToolBar";
      // 
      // _uiPrzygotujDoWyslania
      // 
      this._uiPrzygotujDoWyslania.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiPrzygotujDoWyslaniaWszystkie1,
            this._uiPrzygotujDoWyslaniaZaznaczony1});
      this._uiPrzygotujDoWyslania.Key = "_uiPrzygotujDoWyslania";
      this._uiPrzygotujDoWyslania.Name = "_uiPrzygotujDoWyslania";
      this._uiPrzygotujDoWyslania.Text = "Przygotuj do dystrybucji";
      // 
      // _uiPrzygotujDoWyslaniaWszystkie1
      // 
      this._uiPrzygotujDoWyslaniaWszystkie1.Key = "_uiPrzygotujDoWyslaniaWszystkie";
      this._uiPrzygotujDoWyslaniaWszystkie1.Name = "_uiPrzygotujDoWyslaniaWszystkie1";
      // 
      // _uiPrzygotujDoWyslaniaZaznaczony1
      // 
      this._uiPrzygotujDoWyslaniaZaznaczony1.Key = "_uiPrzygotujDoWyslaniaZaznaczony";
      this._uiPrzygotujDoWyslaniaZaznaczony1.Name = "_uiPrzygotujDoWyslaniaZaznaczony1";
      // 
      // _uiPrzygotujDoWyslaniaWszystkie
      // 
      this._uiPrzygotujDoWyslaniaWszystkie.Key = "_uiPrzygotujDoWyslaniaWszystkie";
      this._uiPrzygotujDoWyslaniaWszystkie.Name = "_uiPrzygotujDoWyslaniaWszystkie";
      this._uiPrzygotujDoWyslaniaWszystkie.Text = "Wszystkie słowniki";
      // 
      // _uiPrzygotujDoWyslaniaZaznaczony
      // 
      this._uiPrzygotujDoWyslaniaZaznaczony.Key = "_uiPrzygotujDoWyslaniaZaznaczony";
      this._uiPrzygotujDoWyslaniaZaznaczony.Name = "_uiPrzygotujDoWyslaniaZaznaczony";
      this._uiPrzygotujDoWyslaniaZaznaczony.Text = "Zaznaczony słownik";
      // 
      // _uiPrzygotujDoWyslania1
      // 
      this._uiPrzygotujDoWyslania1.Key = "_uiPrzygotujDoWyslania";
      this._uiPrzygotujDoWyslania1.Name = "_uiPrzygotujDoWyslania1";
      // 
      // ListaMetaSlownikowContent
      // 
      this.Name = "ListaMetaSlownikowContent";
      ((System.ComponentModel.ISupportInitialize)(this.uiGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._uiMenu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._uiToolBar)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
