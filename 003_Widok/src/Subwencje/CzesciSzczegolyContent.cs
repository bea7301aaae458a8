/*
 * Shows one CzescSubwencji in a WinForms detail view for editing, and hands every action to that
 * model object. The constructor calls BeginEdit on the model. It binds edit boxes and a date
 * picker to model properties, fills up to three grids from model tables, and picks which
 * explorer-bar groups and buttons to show from model flags. The button handlers call model
 * methods, then open child views or close this one. Anuluj and Zamknij call CancelEdit before
 * Close, while OK closes only when ZapiszDane returns true. The Zwiekszenia grid's selection
 * handler writes the chosen key back into the model's SelectedRezerwa.
 */
using System;
using System.Data;
using System.Drawing;

using System.ComponentModel;
using Velletec.DbWrapper;
using PelveVia.Ui;
using Model.Subwencje;

namespace Widok.Subwencje {
  public class CzesciSzczegolyContent : Widok.Common.BestiaDetailedContent {
    private Janus.Windows.GridEX.EditControls.EditBox _uieditKwoty;
    private Janus.Windows.GridEX.EditControls.EditBox _uieditUwagi;
    private System.Windows.Forms.Label _uilblKwoty;
    private Velletec.Library.Grid.Grid _uigridListaKwot;
    private Widok.Common.BestiaUIButton _uibtnEdytuj;
    private Widok.Common.BestiaUIButton _uibtnPrzelicz;
    /// <summary>
    /// Wymagana zmienna projektanta.
    /// </summary>
    private System.ComponentModel.Container components;
    private Velletec.Library.Grid.Grid _uigridRaty;
    private Widok.Common.BestiaUIButton _uibtnPrzeliczRaty;
    private Widok.Common.BestiaExplorerBar explorerBar1;
    private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl1;
    private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl2;
    private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl3;
    private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl4;
    private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl5;
    private Widok.Subwencje.Controls.DaneKwoty daneKwoty1;
    protected Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
    private System.Windows.Forms.Label label1;
    private Janus.Windows.CalendarCombo.CalendarCombo _uiDataUtowrzenia;
    private Widok.Common.BestiaUIButton _uiAnulujBtn;
    private Widok.Common.BestiaUIButton _uiZapiszBtn;
    private Widok.Common.BestiaUIButton _uiZamknijBtn;
    private System.Windows.Forms.Label label2;
    private Janus.Windows.GridEX.EditControls.EditBox _uiKwotaZwrotu;
    private Widok.Common.BestiaUIButton bestiaUIButton1;
    private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
    private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
    private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
    private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
    private Janus.Windows.UI.CommandBars.UIRebar TopRebar2;
    private Janus.Windows.UI.CommandBars.UIRebar BottomRebar2;
    private Janus.Windows.UI.CommandBars.UIRebar LeftRebar2;
    private Janus.Windows.UI.CommandBars.UIRebar RightRebar2;
    private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl6;
    private Velletec.Library.Grid.Grid _uiZwiekszeniaGrid;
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
    private Janus.Windows.UI.CommandBars.UIRebar TopRebar8;
    private Janus.Windows.UI.CommandBars.UIRebar BottomRebar8;
    private Janus.Windows.UI.CommandBars.UIRebar LeftRebar8;
    private Janus.Windows.UI.CommandBars.UIRebar RightRebar8;
    private Widok.Common.BestiaUIButton _uiEdytujRezerwe;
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
    /// <summary>
    /// The model this view edits. Only the two-argument constructor sets it, so with the
    /// parameterless constructor every handler that reads it would hit a null reference.
    /// </summary>
    private CzescSubwencji _czescSubwencji;
    /// <summary>
    /// Builds only the controls: no model, no bindings, no group or button setup.
    /// </summary>
    public CzesciSzczegolyContent() {
      InitializeComponent();
    }

    /// <summary>
    /// Initializes a new instance of the CzesciSzczegolyContent class.
    /// </summary>
    public CzesciSzczegolyContent(CzescSubwencji czesc, AbstractContent parent)
      : base(czesc, parent) {
      // Must run first, because every control used below is created inside InitializeComponent.
      InitializeComponent();
      _czescSubwencji = czesc;
      // Opens the edit that the Anuluj and Zamknij handlers end with CancelEdit.
      _czescSubwencji.BeginEdit();

      explorerBar1.Groups["DanePodstawowe"].Text += " - " + _czescSubwencji.NazwaCzesci;
      // Standard WinForms bindings, so text typed into the boxes is written back to the model's
      // properties. The Kwota box is ReadOnly in the designer, so it only displays.
      _uieditUwagi.DataBindings.Add("Text", _czescSubwencji, "Uwagi");
      _uieditKwoty.DataBindings.Add("Text", _czescSubwencji, "Kwota");
      _uiKwotaZwrotu.DataBindings.Add("Text", _czescSubwencji, "KwotaDobrowolnegoZwrotu");
      _uiDataUtowrzenia.DataBindings.Add("Value", _czescSubwencji, "DataUtworzenia");


      // When this flag is set, the Kwota group takes over from DanePodstawowe: it hides that group
      // and takes its title, e.g. "Dane podstawowe - " plus the part name.
      explorerBar1.Groups["Kwota"].Visible = _czescSubwencji.CzyIstniejeNiewidocznaKwota;

      if (explorerBar1.Groups["Kwota"].Visible) {
        // AbstractContent and BackColor are set before KwotaSubwencji is handed to the control.
        daneKwoty1.AbstractContent = this;
        daneKwoty1.BackColor = explorerBar1.ItemsFormatStyle.BackColor;
        daneKwoty1.KwotaSubwencji = _czescSubwencji.EdytujNiewidocznaKwoteSubwencji();
        explorerBar1.Groups["DanePodstawowe"].Visible = false;
        explorerBar1.Groups["Kwota"].Text = "Dane podstawowe - " + _czescSubwencji.NazwaCzesci;
      }

      // Kwoty reads its own flag, separate from the one for Kwota, so each group's visibility
      // follows its own model property.
      explorerBar1.Groups["Kwoty"].Visible = _czescSubwencji.CzyNieIstniejeNiewidocznaKwota;

      if (explorerBar1.Groups["Kwoty"].Visible) {
        _uigridListaKwot.SetDataSource("ListaKwotWCzesci", _czescSubwencji.TableKwoty, false);
        // The kwr_ID column is hidden but stays in the bound row, so the Edytuj handler still
        // receives the whole row.
        _uigridListaKwot.InvisibleColumnsSet = "kwr_ID";
      }


      // The rates grid is bound every time, whichever of the groups above are shown.
      _uigridRaty.SetDataSource("ListaRatWCzesci", _czescSubwencji.TableRata, false);
      _uigridRaty.InvisibleColumnsSet = "rat_ID";


      // For example, part "A" in unit "B" with code "123" gives the caption "A - (B - 123)"; the
      // tab shows only "A".
      Caption = String.Format("{0} - ({1} - {2})", _czescSubwencji.NazwaCzesci, _czescSubwencji.Jednostka.Nazwa, _czescSubwencji.Jednostka.KodGus);
      CaptionOnTab = _czescSubwencji.NazwaCzesci;

      CzyPytacOZapisanieDanych = _czescSubwencji.CzyWidokZapisujeDoBazy;

      // In read-only or non-saving mode, OK and Anuluj are hidden. Zamknij, hidden in the designer
      // and placed where Anuluj sits, is shown instead.
      if (_czescSubwencji.ReadOnly || !_czescSubwencji.CzyWidokZapisujeDoBazy) {
        _uiAnulujBtn.Visible = false;
        _uiZapiszBtn.Visible = false;
        _uiZamknijBtn.Visible = true;
      }

      // jesli w bazie nie istnieje zwiekszeni rezerwy, chowam grupe
      if (_czescSubwencji.TableRezerwa.Rows.Count > 0) {
        explorerBar1.GroupShow("Zwiekszenia");
        // The key column is set before binding, so SelectedRowsPrimaryKeys returns rer_ID values.
        _uiZwiekszeniaGrid.PrimaryKeyColumn = "rer_ID";
        // The selection handler is attached only in this branch, before the rows are bound, so the
        // row selected first is the one edited. With no rows, SelectedRezerwa is never set from the grid.
        _uiZwiekszeniaGrid.SelectedDataRowsChanged += _uiZwiekszeniaGrid_SelectedDataRowsChanged;
        _uiZwiekszeniaGrid.SetDataSource("ZwiekszenieRezerwy", _czescSubwencji.TableRezerwa, false);
        _uiZwiekszeniaGrid.InvisibleColumnsSet = "rer_ID";
      }
      else {
        explorerBar1.GroupHide("Zwiekszenia");
      }

      _uiEdytujRezerwe.Icon = Resources.IconManager.GetIcon("Edytuj.ico");
    }

    /// <summary>
    /// Zdarzenie zmiany zaznaczonego wiersza w siatce zwiekszen
    /// </summary>
    void _uiZwiekszeniaGrid_SelectedDataRowsChanged(object sender, EventArgs e) {
      // A null or empty selection clears SelectedRezerwa. Otherwise only the first key counts,
      // e.g. selected keys [7, 9] give 7.
      if (_uiZwiekszeniaGrid.SelectedRowsPrimaryKeys != null && _uiZwiekszeniaGrid.SelectedRowsPrimaryKeys.Length != 0) {
        _czescSubwencji.SelectedRezerwa = _uiZwiekszeniaGrid.SelectedRowsPrimaryKeys[0];
      }
      else {
        _czescSubwencji.SelectedRezerwa = null;
      }

    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
  
  

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      Janus.Windows.GridEX.GridEXLayout _uigridListaKwot_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout _uigridRaty_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout _uiZwiekszeniaGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CzesciSzczegolyContent));
      Janus.Windows.ExplorerBar.ExplorerBarGroup DanePodstawoweExplorerBarGroup = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
      Janus.Windows.ExplorerBar.ExplorerBarGroup KwotyExplorerBarGroup = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
      Janus.Windows.ExplorerBar.ExplorerBarGroup KwotaExplorerBarGroup = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
      Janus.Windows.ExplorerBar.ExplorerBarGroup ZwiekszeniaExplorerBarGroup = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
      Janus.Windows.ExplorerBar.ExplorerBarGroup RatyExplorerBarGroup = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
      Janus.Windows.ExplorerBar.ExplorerBarGroup UwagiExplorerBarGroup = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
      this.explorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
      this._uiKwotaZwrotu = new Janus.Windows.GridEX.EditControls.EditBox();
      this.label2 = new System.Windows.Forms.Label();
      this._uiDataUtowrzenia = new Janus.Windows.CalendarCombo.CalendarCombo();
      this.label1 = new System.Windows.Forms.Label();
      this._uilblKwoty = new System.Windows.Forms.Label();
      this._uieditKwoty = new Janus.Windows.GridEX.EditControls.EditBox();
      this.explorerBarContainerControl2 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
      this._uigridListaKwot = new Velletec.Library.Grid.Grid();
      this._uibtnPrzelicz = new Widok.Common.BestiaUIButton();
      this._uibtnEdytuj = new Widok.Common.BestiaUIButton();
      this.explorerBarContainerControl5 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
      this.daneKwoty1 = new Widok.Subwencje.Controls.DaneKwoty();
      this.explorerBarContainerControl3 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
      this.bestiaUIButton1 = new Widok.Common.BestiaUIButton();
      this._uibtnPrzeliczRaty = new Widok.Common.BestiaUIButton();
      this._uigridRaty = new Velletec.Library.Grid.Grid();
      this.explorerBarContainerControl4 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
      this._uieditUwagi = new Janus.Windows.GridEX.EditControls.EditBox();
      this.explorerBarContainerControl6 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
      this._uiEdytujRezerwe = new Widok.Common.BestiaUIButton();
      this._uiZwiekszeniaGrid = new Velletec.Library.Grid.Grid();
      this._uiZapiszBtn = new Widok.Common.BestiaUIButton();
      this._uiAnulujBtn = new Widok.Common.BestiaUIButton();
      this.explorerBar1 = new Widok.Common.BestiaExplorerBar();
      this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
      this._uiZamknijBtn = new Widok.Common.BestiaUIButton();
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
      ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
      this.explorerBarContainerControl1.SuspendLayout();
      this.explorerBarContainerControl2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._uigridListaKwot)).BeginInit();
      this.explorerBarContainerControl5.SuspendLayout();
      this.explorerBarContainerControl3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._uigridRaty)).BeginInit();
      this.explorerBarContainerControl4.SuspendLayout();
      this.explorerBarContainerControl6.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._uiZwiekszeniaGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).BeginInit();
      this.explorerBar1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
      this.uiGroupBox1.SuspendLayout();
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
      this.SuspendLayout();
      // 
      // explorerBarContainerControl1
      // 
      this.explorerBarContainerControl1.Controls.Add(this._uiKwotaZwrotu);
      this.explorerBarContainerControl1.Controls.Add(this.label2);
      this.explorerBarContainerControl1.Controls.Add(this._uiDataUtowrzenia);
      this.explorerBarContainerControl1.Controls.Add(this.label1);
      this.explorerBarContainerControl1.Controls.Add(this._uilblKwoty);
      this.explorerBarContainerControl1.Controls.Add(this._uieditKwoty);
      this.explorerBarContainerControl1.Location = new System.Drawing.Point(4, 27);
      this.explorerBarContainerControl1.Name = "explorerBarContainerControl1";
      this.explorerBarContainerControl1.Size = new System.Drawing.Size(980, 69);
      this.explorerBarContainerControl1.TabIndex = 1;
      this.explorerBarContainerControl1.Paint += new System.Windows.Forms.PaintEventHandler(this.explorerBarContainerControl1_Paint);
      // 
      // _uiKwotaZwrotu
      // 
      this._uiKwotaZwrotu.AutoScroll = false;
      this._uiKwotaZwrotu.AutoScrollMargin = new System.Drawing.Size(0, 0);
      this._uiKwotaZwrotu.AutoScrollMinSize = new System.Drawing.Size(0, 0);
      this._uiKwotaZwrotu.AutoScrollPosition = new System.Drawing.Point(0, 0);
      this._uiKwotaZwrotu.Location = new System.Drawing.Point(96, 32);
      this._uiKwotaZwrotu.Name = "_uiKwotaZwrotu";
      this._uiKwotaZwrotu.Size = new System.Drawing.Size(152, 20);
      this._uiKwotaZwrotu.TabIndex = 12;
      this._uiKwotaZwrotu.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      // 
      // label2
      // 
      this.label2.BackColor = System.Drawing.Color.Transparent;
      this.label2.Location = new System.Drawing.Point(8, 32);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(80, 23);
      this.label2.TabIndex = 11;
      this.label2.Text = "Kwota zwrotu:";
      this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // _uiDataUtowrzenia
      // 
      this._uiDataUtowrzenia.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
      this._uiDataUtowrzenia.DropDownCalendar.Name = "";
      this._uiDataUtowrzenia.DropDownCalendar.Size = new System.Drawing.Size(164, 167);
      this._uiDataUtowrzenia.DropDownCalendar.TabIndex = 0;
      this._uiDataUtowrzenia.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
      this._uiDataUtowrzenia.Location = new System.Drawing.Point(352, 8);
      this._uiDataUtowrzenia.Name = "_uiDataUtowrzenia";
      this._uiDataUtowrzenia.Size = new System.Drawing.Size(152, 20);
      this._uiDataUtowrzenia.TabIndex = 10;
      // 
      // label1
      // 
      this.label1.BackColor = System.Drawing.Color.Transparent;
      this.label1.Location = new System.Drawing.Point(256, 8);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(88, 20);
      this.label1.TabIndex = 9;
      this.label1.Text = "Data utworzenia";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // _uilblKwoty
      // 
      this._uilblKwoty.BackColor = System.Drawing.Color.Transparent;
      this._uilblKwoty.Location = new System.Drawing.Point(40, 8);
      this._uilblKwoty.Name = "_uilblKwoty";
      this._uilblKwoty.Size = new System.Drawing.Size(40, 20);
      this._uilblKwoty.TabIndex = 8;
      this._uilblKwoty.Text = "Kwota";
      this._uilblKwoty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // _uieditKwoty
      // 
      this._uieditKwoty.AutoScroll = false;
      this._uieditKwoty.AutoScrollMargin = new System.Drawing.Size(0, 0);
      this._uieditKwoty.AutoScrollMinSize = new System.Drawing.Size(0, 0);
      this._uieditKwoty.AutoScrollPosition = new System.Drawing.Point(0, 0);
      this._uieditKwoty.Location = new System.Drawing.Point(96, 8);
      this._uieditKwoty.Name = "_uieditKwoty";
      this._uieditKwoty.ReadOnly = true;
      this._uieditKwoty.Size = new System.Drawing.Size(152, 20);
      this._uieditKwoty.TabIndex = 1;
      this._uieditKwoty.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      // 
      // explorerBarContainerControl2
      // 
      this.explorerBarContainerControl2.Controls.Add(this._uigridListaKwot);
      this.explorerBarContainerControl2.Controls.Add(this._uibtnPrzelicz);
      this.explorerBarContainerControl2.Controls.Add(this._uibtnEdytuj);
      this.explorerBarContainerControl2.Location = new System.Drawing.Point(1, 0);
      this.explorerBarContainerControl2.Name = "explorerBarContainerControl2";
      this.explorerBarContainerControl2.Size = new System.Drawing.Size(0, 0);
      this.explorerBarContainerControl2.TabIndex = 2;
      // 
      // _uigridListaKwot
      // 
      this._uigridListaKwot.AddRecordContextMenuEnable = true;
      this._uigridListaKwot.AllowAddNewBoolean = false;
      this._uigridListaKwot.AllowDeleteBoolean = false;
      this._uigridListaKwot.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
      this._uigridListaKwot.AllowEditBoolean = false;
      this._uigridListaKwot.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuść" +
        " nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
      this._uigridListaKwot.DataSourceID = null;
      this._uigridListaKwot.DeleteRecordContextMenuEnable = false;
      // 
      // _uigridListaKwot.DesignTimeLayout
      // 
      _uigridListaKwot_DesignTimeLayout.LayoutString = @"<GridEXLayoutData><RootTable><Caption>TableSubwencje</Caption><Columns Collection=""true""><Column0 ID=""kwr_ID""><Caption>kwr_ID</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>kwr_ID</DataMember><Key>kwr_ID</Key><Position>0</Position></Column0><Column1 ID=""kwr_DataWyliczenia""><Caption>Data wyliczenia</Caption><DataMember>kwr_DataWyliczenia</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>kwr_DataWyliczenia</Key><Position>1</Position></Column1><Column2 ID=""kwr_Autor""><Caption>Autor</Caption><DataMember>kwr_Autor</DataMember><Key>kwr_Autor</Key><Position>2</Position></Column2><Column3 ID=""kwr_Kwota""><Caption>Kwota</Caption><DataMember>kwr_Kwota</DataMember><FormatString>c</FormatString><Key>kwr_Kwota</Key><Position>3</Position><TextAlignment>Far</TextAlignment></Column3><Column4 ID=""ks_Nazwa""><Caption>Nazwa</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>ks_Nazwa</DataMember><Key>ks_Nazwa</Key><MaxLength>50</MaxLength><Position>4</Position></Column4></Columns><FormatConditions Collection=""true""><Condition0 ID=""FormatCondition1""><ColIndex>3</ColIndex><FormatStyle><FontBold>True</FontBold></FormatStyle><Key>FormatCondition1</Key><FilterCondition><ColumnIndex>3</ColumnIndex><ConditionOperator>IsNull</ConditionOperator></FilterCondition></Condition0></FormatConditions><GroupCondition ID="""" /><Key>TableSubwencje</Key></RootTable></GridEXLayoutData>";
      this._uigridListaKwot.DesignTimeLayout = _uigridListaKwot_DesignTimeLayout;
      this._uigridListaKwot.Dock = System.Windows.Forms.DockStyle.Top;
      this._uigridListaKwot.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Default;
      this._uigridListaKwot.EditRecordContextMenuEnable = true;
      this._uigridListaKwot.ExportToExcelContextMenuEnabled = true;
      this._uigridListaKwot.FindContextMenuEnable = true;
      this._uigridListaKwot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this._uigridListaKwot.FoundCellColor = System.Drawing.Color.YellowGreen;
      this._uigridListaKwot.GroupByBoxVisible = false;
      this._uigridListaKwot.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
      this._uigridListaKwot.Location = new System.Drawing.Point(0, 0);
      this._uigridListaKwot.Name = "_uigridListaKwot";
      this._uigridListaKwot.PrimaryKeyColumn = "";
      this._uigridListaKwot.PrintPreviewContextMenuEnabled = true;
      this._uigridListaKwot.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
      this._uigridListaKwot.SaveResourcesInLayout = true;
      this._uigridListaKwot.ShowColumnsContextMenuEnable = true;
      this._uigridListaKwot.Size = new System.Drawing.Size(0, 168);
      this._uigridListaKwot.TabIndex = 0;
      this._uigridListaKwot.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
      // 
      // _uibtnPrzelicz
      // 
      this._uibtnPrzelicz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this._uibtnPrzelicz.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
      this._uibtnPrzelicz.Cursor = System.Windows.Forms.Cursors.Hand;
      this._uibtnPrzelicz.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
      this._uibtnPrzelicz.Location = new System.Drawing.Point(112, -33);
      this._uibtnPrzelicz.Name = "_uibtnPrzelicz";
      this._uibtnPrzelicz.ShowFocusRectangle = false;
      this._uibtnPrzelicz.Size = new System.Drawing.Size(96, 23);
      this._uibtnPrzelicz.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
      this._uibtnPrzelicz.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
      this._uibtnPrzelicz.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this._uibtnPrzelicz.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this._uibtnPrzelicz.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this._uibtnPrzelicz.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this._uibtnPrzelicz.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this._uibtnPrzelicz.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
      this._uibtnPrzelicz.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this._uibtnPrzelicz.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
      this._uibtnPrzelicz.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
      this._uibtnPrzelicz.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this._uibtnPrzelicz.TabIndex = 4;
      this._uibtnPrzelicz.Text = "Przelicz";
      this._uibtnPrzelicz.UseThemes = false;
      this._uibtnPrzelicz.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
      this._uibtnPrzelicz.Click += new System.EventHandler(this._uibtnPrzelicz_Click);
      // 
      // _uibtnEdytuj
      // 
      this._uibtnEdytuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this._uibtnEdytuj.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
      this._uibtnEdytuj.Cursor = System.Windows.Forms.Cursors.Hand;
      this._uibtnEdytuj.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
      this._uibtnEdytuj.Location = new System.Drawing.Point(8, -33);
      this._uibtnEdytuj.Name = "_uibtnEdytuj";
      this._uibtnEdytuj.ShowFocusRectangle = false;
      this._uibtnEdytuj.Size = new System.Drawing.Size(96, 23);
      this._uibtnEdytuj.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
      this._uibtnEdytuj.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
      this._uibtnEdytuj.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this._uibtnEdytuj.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this._uibtnEdytuj.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this._uibtnEdytuj.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this._uibtnEdytuj.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this._uibtnEdytuj.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
      this._uibtnEdytuj.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this._uibtnEdytuj.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
      this._uibtnEdytuj.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
      this._uibtnEdytuj.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this._uibtnEdytuj.TabIndex = 3;
      this._uibtnEdytuj.Text = "Edytuj";
      this._uibtnEdytuj.UseThemes = false;
      this._uibtnEdytuj.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
      this._uibtnEdytuj.Click += new System.EventHandler(this._uibtnEdytuj_Click);
      // 
      // explorerBarContainerControl5
      // 
      this.explorerBarContainerControl5.Controls.Add(this.daneKwoty1);
      this.explorerBarContainerControl5.Location = new System.Drawing.Point(4, 151);
      this.explorerBarContainerControl5.Name = "explorerBarContainerControl5";
      this.explorerBarContainerControl5.Size = new System.Drawing.Size(980, 71);
      this.explorerBarContainerControl5.TabIndex = 5;
      // 
      // daneKwoty1
      // 
      this.daneKwoty1.AbstractContent = null;
      this.daneKwoty1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.daneKwoty1.KwotaSubwencji = null;
      this.daneKwoty1.Location = new System.Drawing.Point(0, 0);
      this.daneKwoty1.Name = "daneKwoty1";
      this.daneKwoty1.Size = new System.Drawing.Size(983, 160);
      this.daneKwoty1.TabIndex = 0;
      // 
      // explorerBarContainerControl3
      // 
      this.explorerBarContainerControl3.Controls.Add(this.bestiaUIButton1);
      this.explorerBarContainerControl3.Controls.Add(this._uibtnPrzeliczRaty);
      this.explorerBarContainerControl3.Controls.Add(this._uigridRaty);
      this.explorerBarContainerControl3.Location = new System.Drawing.Point(1, 0);
      this.explorerBarContainerControl3.Name = "explorerBarContainerControl3";
      this.explorerBarContainerControl3.Size = new System.Drawing.Size(0, 0);
      this.explorerBarContainerControl3.TabIndex = 3;
      this.explorerBarContainerControl3.Paint += new System.Windows.Forms.PaintEventHandler(this.explorerBarContainerControl3_Paint);
      // 
      // bestiaUIButton1
      // 
      this.bestiaUIButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.bestiaUIButton1.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
      this.bestiaUIButton1.Cursor = System.Windows.Forms.Cursors.Hand;
      this.bestiaUIButton1.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
      this.bestiaUIButton1.Location = new System.Drawing.Point(128, -31);
      this.bestiaUIButton1.Name = "bestiaUIButton1";
      this.bestiaUIButton1.ShowFocusRectangle = false;
      this.bestiaUIButton1.Size = new System.Drawing.Size(96, 23);
      this.bestiaUIButton1.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
      this.bestiaUIButton1.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
      this.bestiaUIButton1.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this.bestiaUIButton1.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this.bestiaUIButton1.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this.bestiaUIButton1.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this.bestiaUIButton1.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this.bestiaUIButton1.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
      this.bestiaUIButton1.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this.bestiaUIButton1.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
      this.bestiaUIButton1.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
      this.bestiaUIButton1.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this.bestiaUIButton1.TabIndex = 14;
      this.bestiaUIButton1.Text = "Odsetki";
      this.bestiaUIButton1.UseThemes = false;
      this.bestiaUIButton1.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
      this.bestiaUIButton1.Click += new System.EventHandler(this.bestiaUIButton1_Click);
      // 
      // _uibtnPrzeliczRaty
      // 
      this._uibtnPrzeliczRaty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this._uibtnPrzeliczRaty.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
      this._uibtnPrzeliczRaty.Cursor = System.Windows.Forms.Cursors.Hand;
      this._uibtnPrzeliczRaty.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
      this._uibtnPrzeliczRaty.Location = new System.Drawing.Point(8, -31);
      this._uibtnPrzeliczRaty.Name = "_uibtnPrzeliczRaty";
      this._uibtnPrzeliczRaty.ShowFocusRectangle = false;
      this._uibtnPrzeliczRaty.Size = new System.Drawing.Size(96, 23);
      this._uibtnPrzeliczRaty.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
      this._uibtnPrzeliczRaty.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
      this._uibtnPrzeliczRaty.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this._uibtnPrzeliczRaty.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this._uibtnPrzeliczRaty.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this._uibtnPrzeliczRaty.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this._uibtnPrzeliczRaty.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this._uibtnPrzeliczRaty.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
      this._uibtnPrzeliczRaty.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this._uibtnPrzeliczRaty.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
      this._uibtnPrzeliczRaty.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
      this._uibtnPrzeliczRaty.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this._uibtnPrzeliczRaty.TabIndex = 13;
      this._uibtnPrzeliczRaty.Text = "Przelicz raty";
      this._uibtnPrzeliczRaty.UseThemes = false;
      this._uibtnPrzeliczRaty.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
      this._uibtnPrzeliczRaty.Click += new System.EventHandler(this._uibtnPrzeliczRaty_Click);
      // 
      // _uigridRaty
      // 
      this._uigridRaty.AddRecordContextMenuEnable = true;
      this._uigridRaty.AllowAddNewBoolean = false;
      this._uigridRaty.AllowDeleteBoolean = false;
      this._uigridRaty.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
      this._uigridRaty.AllowEditBoolean = false;
      this._uigridRaty.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuść" +
        " nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
      this._uigridRaty.DataSourceID = null;
      this._uigridRaty.DeleteRecordContextMenuEnable = false;
      // 
      // _uigridRaty.DesignTimeLayout
      // 
      _uigridRaty_DesignTimeLayout.LayoutString = @"<GridEXLayoutData><RootTable><Columns Collection=""true""><Column0 ID=""rat_ID""><Caption>rat_ID</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>rat_ID</DataMember><Key>rat_ID</Key><Position>0</Position><Visible>False</Visible></Column0><Column1 ID=""rat_Kwota""><Caption>Kwota</Caption><DataMember>rat_Kwota</DataMember><FormatString>c</FormatString><Key>rat_Kwota</Key><Position>1</Position><TextAlignment>Far</TextAlignment></Column1><Column2 ID=""rat_DataWprowadzenia""><Caption>Data wprowadzenia</Caption><DataMember>rat_DataWprowadzenia</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>rat_DataWprowadzenia</Key><Position>2</Position></Column2><Column3 ID=""rat_DataPlanowanejRealizacji""><Caption>Data planowanej realizacji</Caption><DataMember>rat_DataPlanowanejRealizacji</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>rat_DataPlanowanejRealizacji</Key><Position>3</Position><Width>153</Width></Column3><Column4 ID=""rat_CzyWPaczce""><Caption>Czy w paczce</Caption><ColumnType>CheckBox</ColumnType><DataMember>rat_CzyWPaczce</DataMember><EditType>CheckBox</EditType><Key>rat_CzyWPaczce</Key><Position>4</Position></Column4><Column5 ID=""ppa_DataStemplaBankowego""><Caption>Data stempla bankowego</Caption><DataMember>ppa_DataStemplaBankowego</DataMember><DefaultGroupFormatString>q</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>ppa_DataStemplaBankowego</Key><Position>5</Position><Width>155</Width></Column5><Column6 ID=""rat_KwotaWlasciwa""><Caption>Kwota właściwa</Caption><DataMember>rat_KwotaWlasciwa</DataMember><FormatString>c</FormatString><Key>rat_KwotaWlasciwa</Key><Position>6</Position></Column6><Column7 ID=""rat_NumerRaty""><Caption>Nr</Caption><DataMember>rat_NumerRaty</DataMember><Key>rat_NumerRaty</Key><Position>7</Position></Column7></Columns><GroupCondition ID="""" /></RootTable></GridEXLayoutData>";
      this._uigridRaty.DesignTimeLayout = _uigridRaty_DesignTimeLayout;
      this._uigridRaty.Dock = System.Windows.Forms.DockStyle.Top;
      this._uigridRaty.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Default;
      this._uigridRaty.EditRecordContextMenuEnable = true;
      this._uigridRaty.ExportToExcelContextMenuEnabled = true;
      this._uigridRaty.FindContextMenuEnable = true;
      this._uigridRaty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this._uigridRaty.FoundCellColor = System.Drawing.Color.YellowGreen;
      this._uigridRaty.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
      this._uigridRaty.Location = new System.Drawing.Point(0, 0);
      this._uigridRaty.Name = "_uigridRaty";
      this._uigridRaty.PrimaryKeyColumn = "";
      this._uigridRaty.PrintPreviewContextMenuEnabled = true;
      this._uigridRaty.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
      this._uigridRaty.SaveResourcesInLayout = true;
      this._uigridRaty.ShowColumnsContextMenuEnable = true;
      this._uigridRaty.Size = new System.Drawing.Size(0, 264);
      this._uigridRaty.TabIndex = 11;
      this._uigridRaty.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
      // 
      // explorerBarContainerControl4
      // 
      this.explorerBarContainerControl4.Controls.Add(this._uieditUwagi);
      this.explorerBarContainerControl4.Location = new System.Drawing.Point(1, 0);
      this.explorerBarContainerControl4.Name = "explorerBarContainerControl4";
      this.explorerBarContainerControl4.Size = new System.Drawing.Size(0, 0);
      this.explorerBarContainerControl4.TabIndex = 4;
      // 
      // _uieditUwagi
      // 
      this._uieditUwagi.AutoScroll = false;
      this._uieditUwagi.AutoScrollMargin = new System.Drawing.Size(0, 0);
      this._uieditUwagi.AutoScrollMinSize = new System.Drawing.Size(0, 0);
      this._uieditUwagi.AutoScrollPosition = new System.Drawing.Point(0, 0);
      this._uieditUwagi.Dock = System.Windows.Forms.DockStyle.Fill;
      this._uieditUwagi.Location = new System.Drawing.Point(0, 0);
      this._uieditUwagi.Multiline = true;
      this._uieditUwagi.Name = "_uieditUwagi";
      this._uieditUwagi.Size = new System.Drawing.Size(0, 20);
      this._uieditUwagi.TabIndex = 2;
      this._uieditUwagi.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this._uieditUwagi.Click += new System.EventHandler(this._uieditUwagi_Click);
      // 
      // explorerBarContainerControl6
      // 
      this.explorerBarContainerControl6.Controls.Add(this._uiEdytujRezerwe);
      this.explorerBarContainerControl6.Controls.Add(this._uiZwiekszeniaGrid);
      this.explorerBarContainerControl6.Location = new System.Drawing.Point(4, 250);
      this.explorerBarContainerControl6.Name = "explorerBarContainerControl6";
      this.explorerBarContainerControl6.Size = new System.Drawing.Size(980, 342);
      this.explorerBarContainerControl6.TabIndex = 6;
      // 
      // _uiEdytujRezerwe
      // 
      this._uiEdytujRezerwe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this._uiEdytujRezerwe.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
      this._uiEdytujRezerwe.Cursor = System.Windows.Forms.Cursors.Hand;
      this._uiEdytujRezerwe.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
      this._uiEdytujRezerwe.Location = new System.Drawing.Point(8, 312);
      this._uiEdytujRezerwe.Name = "_uiEdytujRezerwe";
      this._uiEdytujRezerwe.ShowFocusRectangle = false;
      this._uiEdytujRezerwe.Size = new System.Drawing.Size(72, 23);
      this._uiEdytujRezerwe.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
      this._uiEdytujRezerwe.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
      this._uiEdytujRezerwe.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this._uiEdytujRezerwe.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this._uiEdytujRezerwe.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this._uiEdytujRezerwe.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this._uiEdytujRezerwe.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this._uiEdytujRezerwe.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
      this._uiEdytujRezerwe.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this._uiEdytujRezerwe.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
      this._uiEdytujRezerwe.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
      this._uiEdytujRezerwe.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this._uiEdytujRezerwe.TabIndex = 15;
      this._uiEdytujRezerwe.Text = "Edytuj";
      this._uiEdytujRezerwe.UseThemes = false;
      this._uiEdytujRezerwe.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
      this._uiEdytujRezerwe.Click += new System.EventHandler(this._uiEdytujRezerwe_Click);
      // 
      // _uiZwiekszeniaGrid
      // 
      this._uiZwiekszeniaGrid.AddRecordContextMenuEnable = true;
      this._uiZwiekszeniaGrid.AllowAddNewBoolean = false;
      this._uiZwiekszeniaGrid.AllowDeleteBoolean = false;
      this._uiZwiekszeniaGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
      this._uiZwiekszeniaGrid.AllowEditBoolean = false;
      this._uiZwiekszeniaGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this._uiZwiekszeniaGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuść" +
        " nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
      this._uiZwiekszeniaGrid.DataSourceID = null;
      this._uiZwiekszeniaGrid.DeleteRecordContextMenuEnable = false;
      // 
      // _uiZwiekszeniaGrid.DesignTimeLayout
      // 
      _uiZwiekszeniaGrid_DesignTimeLayout.LayoutString = @"<GridEXLayoutData><RootTable><Columns Collection=""true""><Column0 ID=""rep_Tytul""><Caption>Tytuł</Caption><DataMember>rep_Tytul</DataMember><Key>rep_Tytul</Key><Position>0</Position><Width>174</Width></Column0><Column1 ID=""rez_NazwaRezerwy""><Caption>Rezerwa</Caption><DataMember>rez_NazwaRezerwy</DataMember><Key>rez_NazwaRezerwy</Key><Position>1</Position><Width>142</Width></Column1><Column2 ID=""psm_Numer""><Caption>Decyzja</Caption><DataMember>psm_Numer</DataMember><Key>psm_Numer</Key><Position>2</Position><Width>178</Width></Column2><Column3 ID=""rer_Kwota""><AggregateFunction>Sum</AggregateFunction><Caption>Kwota</Caption><DataMember>rer_Kwota</DataMember><FormatString>c</FormatString><Key>rer_Kwota</Key><Position>3</Position><TextAlignment>Far</TextAlignment><Width>111</Width><TotalFormatString>c</TotalFormatString></Column3><Column4 ID=""rer_ID""><Caption>rer_ID</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>rer_ID</DataMember><Key>rer_ID</Key><Position>4</Position></Column4><Column5 ID=""rer_DataPrzyznania""><Caption>Data przyznania</Caption><DataMember>rer_DataPrzyznania</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>rer_DataPrzyznania</Key><Position>5</Position></Column5></Columns><GroupCondition ID="""" /><GroupTotals>Always</GroupTotals><SortKeys Collection=""true""><SortKey0 ID=""SortKey0""><ColIndex>2</ColIndex></SortKey0></SortKeys><TotalRow>True</TotalRow></RootTable></GridEXLayoutData>";
      this._uiZwiekszeniaGrid.DesignTimeLayout = _uiZwiekszeniaGrid_DesignTimeLayout;
      this._uiZwiekszeniaGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Default;
      this._uiZwiekszeniaGrid.EditRecordContextMenuEnable = true;
      this._uiZwiekszeniaGrid.ExportToExcelContextMenuEnabled = true;
      this._uiZwiekszeniaGrid.FindContextMenuEnable = true;
      this._uiZwiekszeniaGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this._uiZwiekszeniaGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
      this._uiZwiekszeniaGrid.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
      this._uiZwiekszeniaGrid.Location = new System.Drawing.Point(0, 0);
      this._uiZwiekszeniaGrid.Name = "_uiZwiekszeniaGrid";
      this._uiZwiekszeniaGrid.PrimaryKeyColumn = "";
      this._uiZwiekszeniaGrid.PrintPreviewContextMenuEnabled = true;
      this._uiZwiekszeniaGrid.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
      this._uiZwiekszeniaGrid.SaveResourcesInLayout = true;
      this._uiZwiekszeniaGrid.ShowColumnsContextMenuEnable = true;
      this._uiZwiekszeniaGrid.Size = new System.Drawing.Size(980, 298);
      this._uiZwiekszeniaGrid.TabIndex = 12;
      this._uiZwiekszeniaGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
      // 
      // _uiZapiszBtn
      // 
      this._uiZapiszBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this._uiZapiszBtn.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
      this._uiZapiszBtn.Cursor = System.Windows.Forms.Cursors.Hand;
      this._uiZapiszBtn.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
      this._uiZapiszBtn.Icon = ((System.Drawing.Icon)(resources.GetObject("_uiZapiszBtn.Icon")));
      this._uiZapiszBtn.Location = new System.Drawing.Point(840, 16);
      this._uiZapiszBtn.Name = "_uiZapiszBtn";
      this._uiZapiszBtn.ShowFocusRectangle = false;
      this._uiZapiszBtn.Size = new System.Drawing.Size(72, 24);
      this._uiZapiszBtn.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
      this._uiZapiszBtn.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
      this._uiZapiszBtn.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this._uiZapiszBtn.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this._uiZapiszBtn.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this._uiZapiszBtn.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this._uiZapiszBtn.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this._uiZapiszBtn.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
      this._uiZapiszBtn.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this._uiZapiszBtn.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
      this._uiZapiszBtn.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
      this._uiZapiszBtn.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this._uiZapiszBtn.TabIndex = 5;
      this._uiZapiszBtn.Text = "OK";
      this._uiZapiszBtn.UseThemes = false;
      this._uiZapiszBtn.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
      this._uiZapiszBtn.Click += new System.EventHandler(this._uibtnZapisz_Click);
      // 
      // _uiAnulujBtn
      // 
      this._uiAnulujBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this._uiAnulujBtn.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
      this._uiAnulujBtn.Cursor = System.Windows.Forms.Cursors.Hand;
      this._uiAnulujBtn.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
      this._uiAnulujBtn.Icon = ((System.Drawing.Icon)(resources.GetObject("_uiAnulujBtn.Icon")));
      this._uiAnulujBtn.Location = new System.Drawing.Point(920, 16);
      this._uiAnulujBtn.Name = "_uiAnulujBtn";
      this._uiAnulujBtn.ShowFocusRectangle = false;
      this._uiAnulujBtn.Size = new System.Drawing.Size(72, 24);
      this._uiAnulujBtn.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
      this._uiAnulujBtn.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
      this._uiAnulujBtn.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this._uiAnulujBtn.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this._uiAnulujBtn.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this._uiAnulujBtn.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this._uiAnulujBtn.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this._uiAnulujBtn.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
      this._uiAnulujBtn.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this._uiAnulujBtn.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
      this._uiAnulujBtn.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
      this._uiAnulujBtn.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this._uiAnulujBtn.TabIndex = 6;
      this._uiAnulujBtn.Text = "Anuluj";
      this._uiAnulujBtn.UseThemes = false;
      this._uiAnulujBtn.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
      this._uiAnulujBtn.Click += new System.EventHandler(this._uibtnAnuluj_Click);
      // 
      // explorerBar1
      // 
      this.explorerBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.explorerBar1.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
      this.explorerBar1.Controls.Add(this.explorerBarContainerControl1);
      this.explorerBar1.Controls.Add(this.explorerBarContainerControl2);
      this.explorerBar1.Controls.Add(this.explorerBarContainerControl3);
      this.explorerBar1.Controls.Add(this.explorerBarContainerControl4);
      this.explorerBar1.Controls.Add(this.explorerBarContainerControl5);
      this.explorerBar1.Controls.Add(this.explorerBarContainerControl6);
      this.explorerBar1.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
      DanePodstawoweExplorerBarGroup.Container = true;
      DanePodstawoweExplorerBarGroup.ContainerControl = this.explorerBarContainerControl1;
      DanePodstawoweExplorerBarGroup.ContainerHeight = 70;
      DanePodstawoweExplorerBarGroup.Key = "DanePodstawowe";
      DanePodstawoweExplorerBarGroup.TagString = "LOCKED";
      DanePodstawoweExplorerBarGroup.Text = "Dane podstawowe";
      KwotyExplorerBarGroup.Container = true;
      KwotyExplorerBarGroup.ContainerControl = this.explorerBarContainerControl2;
      KwotyExplorerBarGroup.ContainerHeight = 210;
      KwotyExplorerBarGroup.Expanded = false;
      KwotyExplorerBarGroup.Key = "Kwoty";
      KwotyExplorerBarGroup.SpecialGroup = true;
      KwotyExplorerBarGroup.TagString = "LOCKED";
      KwotyExplorerBarGroup.Text = "Kwoty";
      KwotaExplorerBarGroup.Container = true;
      KwotaExplorerBarGroup.ContainerControl = this.explorerBarContainerControl5;
      KwotaExplorerBarGroup.ContainerHeight = 72;
      KwotaExplorerBarGroup.Key = "Kwota";
      KwotaExplorerBarGroup.TagString = "LOCKED";
      KwotaExplorerBarGroup.Text = "Kwota";
      ZwiekszeniaExplorerBarGroup.Container = true;
      ZwiekszeniaExplorerBarGroup.ContainerControl = this.explorerBarContainerControl6;
      ZwiekszeniaExplorerBarGroup.ContainerHeight = 343;
      ZwiekszeniaExplorerBarGroup.Key = "Zwiekszenia";
      ZwiekszeniaExplorerBarGroup.TagString = "LOCKED";
      ZwiekszeniaExplorerBarGroup.Text = "Zwiększenia (Rezerwa)";
      RatyExplorerBarGroup.Container = true;
      RatyExplorerBarGroup.ContainerControl = this.explorerBarContainerControl3;
      RatyExplorerBarGroup.ContainerHeight = 308;
      RatyExplorerBarGroup.Expanded = false;
      RatyExplorerBarGroup.Key = "Raty";
      RatyExplorerBarGroup.SpecialGroup = true;
      RatyExplorerBarGroup.TagString = "LOCKED";
      RatyExplorerBarGroup.Text = "Raty";
      UwagiExplorerBarGroup.Container = true;
      UwagiExplorerBarGroup.ContainerControl = this.explorerBarContainerControl4;
      UwagiExplorerBarGroup.ContainerHeight = 118;
      UwagiExplorerBarGroup.Expanded = false;
      UwagiExplorerBarGroup.Key = "Uwagi";
      UwagiExplorerBarGroup.SpecialGroup = true;
      UwagiExplorerBarGroup.Text = "Uwagi";
      this.explorerBar1.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            DanePodstawoweExplorerBarGroup,
            KwotyExplorerBarGroup,
            KwotaExplorerBarGroup,
            ZwiekszeniaExplorerBarGroup,
            RatyExplorerBarGroup,
            UwagiExplorerBarGroup});
      this.explorerBar1.GroupSeparation = 3;
      this.explorerBar1.GroupsFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Forward;
      this.explorerBar1.HoverItemFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
      this.explorerBar1.ItemsFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
      this.explorerBar1.LeftMargin = 1;
      this.explorerBar1.Location = new System.Drawing.Point(0, 0);
      this.explorerBar1.Name = "explorerBar1";
      this.explorerBar1.RightMargin = 1;
      this.explorerBar1.Size = new System.Drawing.Size(1005, 624);
      this.explorerBar1.TabIndex = 14;
      this.explorerBar1.Text = "explorerBar1";
      this.explorerBar1.TopMargin = 1;
      this.explorerBar1.ItemClick += new Janus.Windows.ExplorerBar.ItemEventHandler(this.explorerBar1_ItemClick);
      // 
      // uiGroupBox1
      // 
      this.uiGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.uiGroupBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
      this.uiGroupBox1.Controls.Add(this._uiZamknijBtn);
      this.uiGroupBox1.Controls.Add(this._uiZapiszBtn);
      this.uiGroupBox1.Controls.Add(this._uiAnulujBtn);
      this.uiGroupBox1.Location = new System.Drawing.Point(3, 621);
      this.uiGroupBox1.Name = "uiGroupBox1";
      this.uiGroupBox1.Size = new System.Drawing.Size(999, 48);
      this.uiGroupBox1.TabIndex = 15;
      this.uiGroupBox1.UseThemes = false;
      // 
      // _uiZamknijBtn
      // 
      this._uiZamknijBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this._uiZamknijBtn.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
      this._uiZamknijBtn.Cursor = System.Windows.Forms.Cursors.Hand;
      this._uiZamknijBtn.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
      this._uiZamknijBtn.Icon = ((System.Drawing.Icon)(resources.GetObject("_uiZamknijBtn.Icon")));
      this._uiZamknijBtn.Location = new System.Drawing.Point(920, 16);
      this._uiZamknijBtn.Name = "_uiZamknijBtn";
      this._uiZamknijBtn.ShowFocusRectangle = false;
      this._uiZamknijBtn.Size = new System.Drawing.Size(72, 24);
      this._uiZamknijBtn.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
      this._uiZamknijBtn.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
      this._uiZamknijBtn.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this._uiZamknijBtn.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this._uiZamknijBtn.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this._uiZamknijBtn.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this._uiZamknijBtn.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
      this._uiZamknijBtn.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
      this._uiZamknijBtn.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this._uiZamknijBtn.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
      this._uiZamknijBtn.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
      this._uiZamknijBtn.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
      this._uiZamknijBtn.TabIndex = 17;
      this._uiZamknijBtn.Text = "Zamknij";
      this._uiZamknijBtn.UseThemes = false;
      this._uiZamknijBtn.Visible = false;
      this._uiZamknijBtn.Click += new System.EventHandler(this._uiZamknijBtn_Click);
      // 
      // TopRebar1
      // 
      this.TopRebar1.CommandManager = this.uiCommandManager;
      this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
      this.TopRebar1.Location = new System.Drawing.Point(0, 0);
      this.TopRebar1.Name = "TopRebar1";
      this.TopRebar1.Size = new System.Drawing.Size(1005, 0);
      this.TopRebar1.TabIndex = 0;
      // 
      // BottomRebar1
      // 
      this.BottomRebar1.CommandManager = this.uiCommandManager;
      this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.BottomRebar1.Location = new System.Drawing.Point(0, 0);
      this.BottomRebar1.Name = "BottomRebar1";
      this.BottomRebar1.TabIndex = 0;
      // 
      // LeftRebar1
      // 
      this.LeftRebar1.CommandManager = this.uiCommandManager;
      this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
      this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
      this.LeftRebar1.Name = "LeftRebar1";
      this.LeftRebar1.TabIndex = 0;
      // 
      // RightRebar1
      // 
      this.RightRebar1.CommandManager = this.uiCommandManager;
      this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
      this.RightRebar1.Location = new System.Drawing.Point(0, 0);
      this.RightRebar1.Name = "RightRebar1";
      this.RightRebar1.TabIndex = 0;
      // 
      // TopRebar2
      // 
      this.TopRebar2.CommandManager = this.uiCommandManager;
      this.TopRebar2.Dock = System.Windows.Forms.DockStyle.Top;
      this.TopRebar2.Location = new System.Drawing.Point(0, 0);
      this.TopRebar2.Name = "TopRebar2";
      this.TopRebar2.Size = new System.Drawing.Size(1005, 0);
      this.TopRebar2.TabIndex = 0;
      // 
      // BottomRebar2
      // 
      this.BottomRebar2.CommandManager = this.uiCommandManager;
      this.BottomRebar2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.BottomRebar2.Location = new System.Drawing.Point(0, 0);
      this.BottomRebar2.Name = "BottomRebar2";
      this.BottomRebar2.TabIndex = 0;
      // 
      // LeftRebar2
      // 
      this.LeftRebar2.CommandManager = this.uiCommandManager;
      this.LeftRebar2.Dock = System.Windows.Forms.DockStyle.Left;
      this.LeftRebar2.Location = new System.Drawing.Point(0, 0);
      this.LeftRebar2.Name = "LeftRebar2";
      this.LeftRebar2.TabIndex = 0;
      // 
      // RightRebar2
      // 
      this.RightRebar2.CommandManager = this.uiCommandManager;
      this.RightRebar2.Dock = System.Windows.Forms.DockStyle.Right;
      this.RightRebar2.Location = new System.Drawing.Point(0, 0);
      this.RightRebar2.Name = "RightRebar2";
      this.RightRebar2.TabIndex = 0;
      // 
      // TopRebar3
      // 
      this.TopRebar3.CommandManager = this.uiCommandManager;
      this.TopRebar3.Dock = System.Windows.Forms.DockStyle.Top;
      this.TopRebar3.Location = new System.Drawing.Point(0, 0);
      this.TopRebar3.Name = "TopRebar3";
      this.TopRebar3.Size = new System.Drawing.Size(1005, 0);
      this.TopRebar3.TabIndex = 0;
      // 
      // BottomRebar3
      // 
      this.BottomRebar3.CommandManager = this.uiCommandManager;
      this.BottomRebar3.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.BottomRebar3.Location = new System.Drawing.Point(0, 0);
      this.BottomRebar3.Name = "BottomRebar3";
      this.BottomRebar3.TabIndex = 0;
      // 
      // LeftRebar3
      // 
      this.LeftRebar3.CommandManager = this.uiCommandManager;
      this.LeftRebar3.Dock = System.Windows.Forms.DockStyle.Left;
      this.LeftRebar3.Location = new System.Drawing.Point(0, 0);
      this.LeftRebar3.Name = "LeftRebar3";
      this.LeftRebar3.TabIndex = 0;
      // 
      // RightRebar3
      // 
      this.RightRebar3.CommandManager = this.uiCommandManager;
      this.RightRebar3.Dock = System.Windows.Forms.DockStyle.Right;
      this.RightRebar3.Location = new System.Drawing.Point(0, 0);
      this.RightRebar3.Name = "RightRebar3";
      this.RightRebar3.TabIndex = 0;
      // 
      // TopRebar4
      // 
      this.TopRebar4.CommandManager = this.uiCommandManager;
      this.TopRebar4.Dock = System.Windows.Forms.DockStyle.Top;
      this.TopRebar4.Location = new System.Drawing.Point(0, 0);
      this.TopRebar4.Name = "TopRebar4";
      this.TopRebar4.Size = new System.Drawing.Size(1005, 0);
      this.TopRebar4.TabIndex = 0;
      // 
      // BottomRebar4
      // 
      this.BottomRebar4.CommandManager = this.uiCommandManager;
      this.BottomRebar4.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.BottomRebar4.Location = new System.Drawing.Point(0, 0);
      this.BottomRebar4.Name = "BottomRebar4";
      this.BottomRebar4.TabIndex = 0;
      // 
      // LeftRebar4
      // 
      this.LeftRebar4.CommandManager = this.uiCommandManager;
      this.LeftRebar4.Dock = System.Windows.Forms.DockStyle.Left;
      this.LeftRebar4.Location = new System.Drawing.Point(0, 0);
      this.LeftRebar4.Name = "LeftRebar4";
      this.LeftRebar4.TabIndex = 0;
      // 
      // RightRebar4
      // 
      this.RightRebar4.CommandManager = this.uiCommandManager;
      this.RightRebar4.Dock = System.Windows.Forms.DockStyle.Right;
      this.RightRebar4.Location = new System.Drawing.Point(0, 0);
      this.RightRebar4.Name = "RightRebar4";
      this.RightRebar4.TabIndex = 0;
      // 
      // TopRebar5
      // 
      this.TopRebar5.CommandManager = this.uiCommandManager;
      this.TopRebar5.Dock = System.Windows.Forms.DockStyle.Top;
      this.TopRebar5.Location = new System.Drawing.Point(0, 0);
      this.TopRebar5.Name = "TopRebar5";
      this.TopRebar5.Size = new System.Drawing.Size(1005, 0);
      this.TopRebar5.TabIndex = 0;
      // 
      // BottomRebar5
      // 
      this.BottomRebar5.CommandManager = this.uiCommandManager;
      this.BottomRebar5.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.BottomRebar5.Location = new System.Drawing.Point(0, 0);
      this.BottomRebar5.Name = "BottomRebar5";
      this.BottomRebar5.TabIndex = 0;
      // 
      // LeftRebar5
      // 
      this.LeftRebar5.CommandManager = this.uiCommandManager;
      this.LeftRebar5.Dock = System.Windows.Forms.DockStyle.Left;
      this.LeftRebar5.Location = new System.Drawing.Point(0, 0);
      this.LeftRebar5.Name = "LeftRebar5";
      this.LeftRebar5.TabIndex = 0;
      // 
      // RightRebar5
      // 
      this.RightRebar5.CommandManager = this.uiCommandManager;
      this.RightRebar5.Dock = System.Windows.Forms.DockStyle.Right;
      this.RightRebar5.Location = new System.Drawing.Point(0, 0);
      this.RightRebar5.Name = "RightRebar5";
      this.RightRebar5.TabIndex = 0;
      // 
      // TopRebar6
      // 
      this.TopRebar6.CommandManager = this.uiCommandManager;
      this.TopRebar6.Dock = System.Windows.Forms.DockStyle.Top;
      this.TopRebar6.Location = new System.Drawing.Point(0, 0);
      this.TopRebar6.Name = "TopRebar6";
      this.TopRebar6.Size = new System.Drawing.Size(1005, 0);
      this.TopRebar6.TabIndex = 0;
      // 
      // BottomRebar6
      // 
      this.BottomRebar6.CommandManager = this.uiCommandManager;
      this.BottomRebar6.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.BottomRebar6.Location = new System.Drawing.Point(0, 0);
      this.BottomRebar6.Name = "BottomRebar6";
      this.BottomRebar6.TabIndex = 0;
      // 
      // LeftRebar6
      // 
      this.LeftRebar6.CommandManager = this.uiCommandManager;
      this.LeftRebar6.Dock = System.Windows.Forms.DockStyle.Left;
      this.LeftRebar6.Location = new System.Drawing.Point(0, 0);
      this.LeftRebar6.Name = "LeftRebar6";
      this.LeftRebar6.TabIndex = 0;
      // 
      // RightRebar6
      // 
      this.RightRebar6.CommandManager = this.uiCommandManager;
      this.RightRebar6.Dock = System.Windows.Forms.DockStyle.Right;
      this.RightRebar6.Location = new System.Drawing.Point(0, 0);
      this.RightRebar6.Name = "RightRebar6";
      this.RightRebar6.TabIndex = 0;
      // 
      // TopRebar7
      // 
      this.TopRebar7.CommandManager = this.uiCommandManager;
      this.TopRebar7.Dock = System.Windows.Forms.DockStyle.Top;
      this.TopRebar7.Location = new System.Drawing.Point(0, 0);
      this.TopRebar7.Name = "TopRebar7";
      this.TopRebar7.Size = new System.Drawing.Size(1005, 0);
      this.TopRebar7.TabIndex = 0;
      // 
      // BottomRebar7
      // 
      this.BottomRebar7.CommandManager = this.uiCommandManager;
      this.BottomRebar7.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.BottomRebar7.Location = new System.Drawing.Point(0, 0);
      this.BottomRebar7.Name = "BottomRebar7";
      this.BottomRebar7.TabIndex = 0;
      // 
      // LeftRebar7
      // 
      this.LeftRebar7.CommandManager = this.uiCommandManager;
      this.LeftRebar7.Dock = System.Windows.Forms.DockStyle.Left;
      this.LeftRebar7.Location = new System.Drawing.Point(0, 0);
      this.LeftRebar7.Name = "LeftRebar7";
      this.LeftRebar7.TabIndex = 0;
      // 
      // RightRebar7
      // 
      this.RightRebar7.CommandManager = this.uiCommandManager;
      this.RightRebar7.Dock = System.Windows.Forms.DockStyle.Right;
      this.RightRebar7.Location = new System.Drawing.Point(0, 0);
      this.RightRebar7.Name = "RightRebar7";
      this.RightRebar7.TabIndex = 0;
      // 
      // TopRebar8
      // 
      this.TopRebar8.CommandManager = this.uiCommandManager;
      this.TopRebar8.Dock = System.Windows.Forms.DockStyle.Top;
      this.TopRebar8.Location = new System.Drawing.Point(0, 0);
      this.TopRebar8.Name = "TopRebar8";
      this.TopRebar8.Size = new System.Drawing.Size(1005, 0);
      this.TopRebar8.TabIndex = 0;
      // 
      // BottomRebar8
      // 
      this.BottomRebar8.CommandManager = this.uiCommandManager;
      this.BottomRebar8.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.BottomRebar8.Location = new System.Drawing.Point(0, 0);
      this.BottomRebar8.Name = "BottomRebar8";
      this.BottomRebar8.TabIndex = 0;
      // 
      // LeftRebar8
      // 
      this.LeftRebar8.CommandManager = this.uiCommandManager;
      this.LeftRebar8.Dock = System.Windows.Forms.DockStyle.Left;
      this.LeftRebar8.Location = new System.Drawing.Point(0, 0);
      this.LeftRebar8.Name = "LeftRebar8";
      this.LeftRebar8.TabIndex = 0;
      // 
      // RightRebar8
      // 
      this.RightRebar8.CommandManager = this.uiCommandManager;
      this.RightRebar8.Dock = System.Windows.Forms.DockStyle.Right;
      this.RightRebar8.Location = new System.Drawing.Point(0, 0);
      this.RightRebar8.Name = "RightRebar8";
      this.RightRebar8.TabIndex = 0;
      // 
      // TopRebar9
      // 
      this.TopRebar9.CommandManager = this.uiCommandManager;
      this.TopRebar9.Dock = System.Windows.Forms.DockStyle.Top;
      this.TopRebar9.Location = new System.Drawing.Point(0, 0);
      this.TopRebar9.Name = "TopRebar9";
      this.TopRebar9.Size = new System.Drawing.Size(1005, 0);
      this.TopRebar9.TabIndex = 0;
      // 
      // BottomRebar9
      // 
      this.BottomRebar9.CommandManager = this.uiCommandManager;
      this.BottomRebar9.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.BottomRebar9.Location = new System.Drawing.Point(0, 0);
      this.BottomRebar9.Name = "BottomRebar9";
      this.BottomRebar9.TabIndex = 0;
      // 
      // LeftRebar9
      // 
      this.LeftRebar9.CommandManager = this.uiCommandManager;
      this.LeftRebar9.Dock = System.Windows.Forms.DockStyle.Left;
      this.LeftRebar9.Location = new System.Drawing.Point(0, 0);
      this.LeftRebar9.Name = "LeftRebar9";
      this.LeftRebar9.TabIndex = 0;
      // 
      // RightRebar9
      // 
      this.RightRebar9.CommandManager = this.uiCommandManager;
      this.RightRebar9.Dock = System.Windows.Forms.DockStyle.Right;
      this.RightRebar9.Location = new System.Drawing.Point(0, 0);
      this.RightRebar9.Name = "RightRebar9";
      this.RightRebar9.TabIndex = 0;
      // 
      // TopRebar10
      // 
      this.TopRebar10.CommandManager = this.uiCommandManager;
      this.TopRebar10.Dock = System.Windows.Forms.DockStyle.Top;
      this.TopRebar10.Location = new System.Drawing.Point(0, 0);
      this.TopRebar10.Name = "TopRebar10";
      this.TopRebar10.Size = new System.Drawing.Size(360, 0);
      this.TopRebar10.TabIndex = 0;
      // 
      // BottomRebar10
      // 
      this.BottomRebar10.CommandManager = this.uiCommandManager;
      this.BottomRebar10.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.BottomRebar10.Location = new System.Drawing.Point(0, 0);
      this.BottomRebar10.Name = "BottomRebar10";
      this.BottomRebar10.TabIndex = 0;
      // 
      // LeftRebar10
      // 
      this.LeftRebar10.CommandManager = this.uiCommandManager;
      this.LeftRebar10.Dock = System.Windows.Forms.DockStyle.Left;
      this.LeftRebar10.Location = new System.Drawing.Point(0, 0);
      this.LeftRebar10.Name = "LeftRebar10";
      this.LeftRebar10.TabIndex = 0;
      // 
      // RightRebar10
      // 
      this.RightRebar10.CommandManager = this.uiCommandManager;
      this.RightRebar10.Dock = System.Windows.Forms.DockStyle.Right;
      this.RightRebar10.Location = new System.Drawing.Point(0, 0);
      this.RightRebar10.Name = "RightRebar10";
      this.RightRebar10.TabIndex = 0;
      // 
      // TopRebar11
      // 
      this.TopRebar11.CommandManager = this.uiCommandManager;
      this.TopRebar11.Dock = System.Windows.Forms.DockStyle.Top;
      this.TopRebar11.Location = new System.Drawing.Point(0, 0);
      this.TopRebar11.Name = "TopRebar11";
      this.TopRebar11.Size = new System.Drawing.Size(360, 0);
      this.TopRebar11.TabIndex = 0;
      // 
      // BottomRebar11
      // 
      this.BottomRebar11.CommandManager = this.uiCommandManager;
      this.BottomRebar11.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.BottomRebar11.Location = new System.Drawing.Point(0, 0);
      this.BottomRebar11.Name = "BottomRebar11";
      this.BottomRebar11.TabIndex = 0;
      // 
      // LeftRebar11
      // 
      this.LeftRebar11.CommandManager = this.uiCommandManager;
      this.LeftRebar11.Dock = System.Windows.Forms.DockStyle.Left;
      this.LeftRebar11.Location = new System.Drawing.Point(0, 0);
      this.LeftRebar11.Name = "LeftRebar11";
      this.LeftRebar11.TabIndex = 0;
      // 
      // RightRebar11
      // 
      this.RightRebar11.CommandManager = this.uiCommandManager;
      this.RightRebar11.Dock = System.Windows.Forms.DockStyle.Right;
      this.RightRebar11.Location = new System.Drawing.Point(0, 0);
      this.RightRebar11.Name = "RightRebar11";
      this.RightRebar11.TabIndex = 0;
      // 
      // CzesciSzczegolyContent
      // 
      this.Controls.Add(this.TopRebar11);
      this.Controls.Add(this.TopRebar10);
      this.Controls.Add(this.TopRebar9);
      this.Controls.Add(this.TopRebar8);
      this.Controls.Add(this.TopRebar7);
      this.Controls.Add(this.TopRebar6);
      this.Controls.Add(this.TopRebar5);
      this.Controls.Add(this.TopRebar4);
      this.Controls.Add(this.TopRebar3);
      this.Controls.Add(this.TopRebar2);
      this.Controls.Add(this.explorerBar1);
      this.Controls.Add(this.uiGroupBox1);
      this.Controls.Add(this.TopRebar1);
      this.Name = "CzesciSzczegolyContent";
      this.Size = new System.Drawing.Size(1005, 672);
      this.Load += new System.EventHandler(this.CzesciSzczegolyContent_Load);
      ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
      this.explorerBarContainerControl1.ResumeLayout(false);
      this.explorerBarContainerControl2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._uigridListaKwot)).EndInit();
      this.explorerBarContainerControl5.ResumeLayout(false);
      this.explorerBarContainerControl3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._uigridRaty)).EndInit();
      this.explorerBarContainerControl4.ResumeLayout(false);
      this.explorerBarContainerControl6.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._uiZwiekszeniaGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).EndInit();
      this.explorerBar1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
      this.uiGroupBox1.ResumeLayout(false);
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
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Edytuj kwotę subwencji
    /// </summary>
    private void _uibtnEdytuj_Click(object sender, System.EventArgs e) {
      // Returns without action when no row is current or the row has no data behind it, e.g. a
      // group or total row.
      if (_uigridListaKwot.GetRow() == null || _uigridListaKwot.GetRow().DataRow == null) {
        return;
      }
      // The row's DataRowView is unwrapped to its DataRow, and the model turns it into the object
      // that KwotySzczegolyContent edits, with this view as parent.
      KwotySzczegolyContent subWindow = new KwotySzczegolyContent(_czescSubwencji.EdytujKwoteSubwencji(((DataRowView)_uigridListaKwot.GetRow().DataRow).Row), this);
      subWindow.Show();

    }

    /// <summary>
    /// Ends the edit begun in the constructor, then closes.
    /// </summary>
    private void _uibtnAnuluj_Click(object sender, System.EventArgs e) {
      _czescSubwencji.CancelEdit();
      this.Close();
    }

    private void _uibtnZapisz_Click(object sender, System.EventArgs e) {

      // When ZapiszDane returns false, the view stays open and the entered values stay in place.
      if (_czescSubwencji.ZapiszDane()) {
        this.Close();
      }
    }

    /// <summary>
    /// Empty handler; the designer still subscribes it, so removing it means removing that
    /// subscription in InitializeComponent as well.
    /// </summary>
    private void _uieditUwagi_Click(object sender, System.EventArgs e) {

    }

    private void _uibtnPrzeliczRaty_Click(object sender, System.EventArgs e) {
      // The handler does not rebind _uigridRaty; the grid keeps showing the TableRata it was bound
      // to.
      _czescSubwencji.GenerujRaty();
    }

    private void _uibtnPrzelicz_Click(object sender, System.EventArgs e) {
      _czescSubwencji.PrzeliczKwoty();
    }

    /// <summary>
    /// Empty Load handler; all setup is done in the constructor.
    /// </summary>
    private void CzesciSzczegolyContent_Load(object sender, System.EventArgs e) {

    }

    private void explorerBarContainerControl1_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {

    }

    private void explorerBar1_ItemClick(object sender, Janus.Windows.ExplorerBar.ItemEventArgs e) {

    }

    private void explorerBarContainerControl3_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {

    }

    /// <summary>
    /// Only shown in read-only or non-saving mode. It does the same as Anuluj: CancelEdit, then
    /// Close.
    /// </summary>
    private void _uiZamknijBtn_Click(object sender, System.EventArgs e) {
      _czescSubwencji.CancelEdit();
      this.Close();
    }

    private void bestiaUIButton1_Click(object sender, System.EventArgs e) {
      // The "Odsetki" button: the model's KalkulujOdsetki result is shown in
      // KalkulatorOdsetekContent with this view as parent.
      KalkulatorOdsetekContent content = new KalkulatorOdsetekContent(_czescSubwencji.KalkulujOdsetki(), this);
      content.Show();      
    }

    private void _uiEdytujRezerwe_Click(object sender, EventArgs e) {
      // This button sits in the Zwiekszenia group, which the constructor hides when TableRezerwa
      // has no rows. The model's EdytujRezerwe result is passed to BestiaObjectViewer for display.
      Widok.Common.BestiaObjectViewer.DisplayObject(_czescSubwencji.EdytujRezerwe());
    }
  }
}
