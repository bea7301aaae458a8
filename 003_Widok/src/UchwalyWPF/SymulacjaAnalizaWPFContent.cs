/*
 * Binds a SymulacjaAnalizaWPF model element to a tabbed form of grids, combo boxes, check boxes
 * and text boxes through WinForms data binding. The main constructor calls InitializeComponent,
 * then asks the element to prepare its data, then gives each grid its data source, edit
 * permissions and one forecast column per year from Dokument.RokBudzetowy through
 * OstRokPrognozyDlugu. After that it attaches shared event handlers and hides some tabs, groups
 * and check boxes. User actions flow back into the element: either through two-way bindings, or
 * through small handlers that set element properties or call element methods.
 */
#region directives

using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

using Janus.Windows.GridEX;

using DBWrapper;
using PelveVia;
using PelveVia.Ui;
using Model;
using Model.Administracja;
using Model.Common;
using Model.Util;
using Model.Uchwaly;
using Model.Report;

using Resources;
using BestiaShared;
using Widok.Exceptions;
using Widok.Common;
using Windows.Util;
using Widok.WydrukPrognozyDluguPublicznego_O;
using Widok.Wdrozeniowe_Synchronizator;
using Model.UtilInterfaces;
using Model.SyntheticElements;

using Janus.Windows.UI.Tab;
using Janus.Windows.UI.Dock;
using SPackage = Velletec.Libraries.Client.Update.SPackage;

using Model.ExportImport_O;

using scpn = Velletec.ProgressDialog.Client.CustomProgressManager;
using sil1api = Velletec.IProgressMonitorAPI1;
using bSO = Biblioteka.SystemObjects;
using bDU = Biblioteka.DataUtils;
using Widok.WPF_WydrukERem;
using BestiaBLToolsForModel;
using Model.RemTool;
using Widok.Administracja;
using Model.Jdbc;
using Janus.Windows.ExplorerBar;
using Widok.UchwalyWPF.WPF_Helper;
using Model.UchwalyWPF;
using Velletec.Library.Grid;
using Janus.Windows.EditControls;
using TextAlignment = Janus.Windows.GridEX.TextAlignment;
using System.Xml.Serialization;
using Model.DBObjects;

#endregion
namespace Widok.UchwalyWPF
{
    public partial class SymulacjaAnalizaWPFContent :
                        WPFAbstractContent
    {

        /// <summary>
        /// Typed view of Element; the explicit cast throws InvalidCastException if the content was
        /// built for an element of another type, so every use of ElementK assumes a
        /// SymulacjaAnalizaWPF.
        /// </summary>
        SymulacjaAnalizaWPF ElementK
        {
            get { return (SymulacjaAnalizaWPF)Element; }
        }

        #region Properties
        #region AktywnyGrid
        /// <summary>
        /// aktualnie otwarty grid w I czesci WPF
        /// </summary>
        protected Grid _aktualnyGrid;
        /// <summary>
        /// The setter stores the new grid before calling ZmienionoAktywnegoGrida, so that method
        /// already sees the new value through AktywnyGrid; the getter has no side effects.
        /// </summary>
        public Grid AktywnyGrid
        {
            get
            {
                return _aktualnyGrid;
            }
            set
            {
                _aktualnyGrid = value;
                ZmienionoAktywnegoGrida();
            }
        }

        private object _aktualnyPrzDataRow;
        /// <summary>
        /// Plain storage typed as object, with no conversion or notification when it changes.
        /// </summary>
        public object AktualnyPrzDataRow
        {
            get { return _aktualnyPrzDataRow; }
            set { _aktualnyPrzDataRow = value; }
        }
        #endregion AktywnyGrid

        #endregion Properties

        private Widok.Common.BestiaExplorerBar _uiExplorerBar;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl1;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl2;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox;
        private Velletec.Library.Grid.Grid _uiPozycjeGrid;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl3;
        private Widok.Common.BestiaUIButton _uiWeryfikujButton;
        private Janus.Windows.EditControls.UICheckBox _uiWeryfikacjaOnlineCheckBox;
        /// <summary>
        /// Created in its own initializer, unlike the other control fields, so it is not null even
        /// before any control setup runs.
        /// </summary>
        private ErrorProvider _uiErrorProvider = new ErrorProvider();
        private Widok.Common.BestiaBledyGrid _uiBledyGrid;
        private Janus.Windows.UI.CommandBars.UICommand _uiWeryfikuj1;
        private Janus.Windows.UI.CommandBars.UICommand _uiWeryfikuj;
        /// <summary>
        /// Janus tab control
        /// </summary>
        protected BestiaTab _uiTab;
        protected UITabPage _uiNaglowekTabPage;
        protected UITabPage _uiAnalizaSymulacjiTabPage;
        private Janus.Windows.UI.Tab.UITabPage _uiSymulacjaOgolnaTabPage;
        private Janus.Windows.UI.Tab.UITabPage _uiNowePrzTabPage;
        private Janus.Windows.UI.Tab.UITabPage _uiWPFTabPage;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl4;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl5;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl6;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl7;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl8;
        private System.ComponentModel.IContainer components;
        private Velletec.Library.Grid.Grid _uiPozycjePrzedsGrid;
        private UITabPage uiWPFTabPage;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
        private Janus.Windows.GridEX.EditControls.EditBox _uiOpisPrzTxt;
        private System.Windows.Forms.Label _uiPokazPozycjeLabel;
        private UIComboBox _uiTrybWidokuPozycjiAnalizySymulacjiWPFCombo;
        private ExplorerBarContainerControl explorerBarContainerControl9;
        private Grid _uiBazowyPozycjeGrid;
        private UITabPage uiTabPage3;
        private ExplorerBarContainerControl explorerBarContainerControl10;
        private Grid _uiPozycjePrzedsCaloscGrid;
        private UITabPage uiTabPage4;
        private Grid _uiSymulacjaOgolnaPozycjeGrid;
        private UICheckBox _uiPokazPozycjeHierarchicznie;
        private Grid _uiAnalizaSymulacjiPozycjeGrid;
        private Grid _uiInformatorSymulacjiPozycjeGrid;
        private UICheckBox _uiPokazPozycjeHierarchicznieWInformatorze;
        private UICheckBox _uiPokazDodatkoweKolumny;
        private UIButton _uiWyczyscDaneSymulacjiOgolnej;
        private UICheckBox _uiPokazWierszeTechniczne;
        private ExplorerBarContainerControl explorerBarContainerControl11;
        private UIGroupBox uiGroupBox4;
        private Janus.Windows.GridEX.EditControls.EditBox _uiOpisBazowyTxt;
         private UIComboBox _uiRodzajKwotPozycjiAnalizySymulacjiWPFCombo;
         private UITabPage _uiEdytorPrzTabPage;
         private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl12;
         private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl13;
         private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl14;
         private Grid _uiSymulacjaPrzedsiewziecPozycjeGrid;
         private Janus.Windows.GridEX.EditControls.IntegerUpDown uiRokDo;
         private Janus.Windows.GridEX.EditControls.IntegerUpDown uiRokOd;
         private Label labelRokDo;
         private Label labelRokOd;
         private Label labelJO;
         private BestiaJSTCombo uiJoCombo;
         private Label label2;
         private Janus.Windows.GridEX.EditControls.EditBox uiNazwaCel;
         private Grid _uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid;
         protected BestiaUIButton uiCancelButton;
         protected BestiaUIButton uiVerifyButton;
         protected BestiaUIButton uiSaveButton;
         private BestiaUIButton _uiNowePrz;
         private UIComboBox uiKategoriaCombo;
         private Label labelKategoria;
         private UICheckBox uiCheckBoxCzyNowe;
         private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl15;
         protected Grid _uiNakladyLimityGrid;
         private UIButton _uiWyczyscDaneEdytoraPrzedsiewziec;
         private UIButton _uiPrzeliczDaneSymulacjiPrzedsiewziec;
         private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl16;
         private Janus.Windows.GridEX.EditControls.EditBox _uiOpisTxt;
         private BestiaBledyGrid _uiBledyEdytoraGrid;

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="element"></param>
        /// <param name="parent"></param>
        public SymulacjaAnalizaWPFContent(Element element, AbstractContent parent) : base (element, parent)
        {
            // Must come before everything else in the constructor, because each later line reads
            // the control fields and command manager that are prepared here.
            InitializeComponent();

            // metoda moze wykonywac sie tylko, gdy utworzono już modele dla pradaw i wykonano SynchronizujPrzedsiewziecia
            ((SymulacjaAnalizaWPF) _element).InicjujWPFDlaFormatki(false);
            ((SymulacjaAnalizaWPF)_element).InicjujPrzDlaFormatki(false);

            // Subscribes the close handler once per instance of this content.
            Closed += new CloseContentEventHandler(SymulacjaAnalizaWPFContent_Closed);
            // Looks the verify command up by its key, so the key must match a command registered
            // in uiCommandManager.
            uiCommandManager.Commands["_uiWeryfikuj"].Icon = IconManager.GetIcon("weryfikuj.ico");
            // The editable WPF grid reads from a DataView on the element, so sorting or filtering
            // on that view shows up here.
            _uiPozycjeGrid.SetDataSource("", ((SymulacjaAnalizaWPF)_element).DetailWPFDataView, false);
            
            // Description text and its read-only state are two separate bindings on one control,
            // both driven by properties of the element.
            _uiOpisTxt.DataBindings.Add("Text", _element, "Opis");
            _uiOpisTxt.DataBindings.Add("ReadOnly", _element, "ReadOnly");
            
            _uiPozycjeGrid.AllowAddNewBoolean = false;
            _uiPozycjeGrid.AllowDeleteBoolean = false;
            // Adding and deleting rows stay off, but editing follows CzyMozliwaEdycjaPozycjiWPF
            // through the binding, so the element can switch editing on and off at run time.
            _uiPozycjeGrid.DataBindings.Add("AllowEditBoolean", this.Element, "CzyMozliwaEdycjaPozycjiWPF");
           
            // The base WPF grid is fully read-only: add, delete and edit are all disabled.
            _uiBazowyPozycjeGrid.SetDataSource("", ((SymulacjaAnalizaWPF)_element).DetailBazowyWPFDataTable, false);
            _uiBazowyPozycjeGrid.AllowAddNewBoolean = false;
            _uiBazowyPozycjeGrid.AllowDeleteBoolean = false;
            _uiBazowyPozycjeGrid.AllowEditBoolean = false;
            // Binds through the nested path WpfBazowy.OpisWPF, so the text reflects the
            // description of the element's WpfBazowy object.
            _uiOpisBazowyTxt.DataBindings.Add("Text", _element, "WpfBazowy.OpisWPF");

            _uiSymulacjaOgolnaPozycjeGrid.SetDataSource("", ((SymulacjaAnalizaWPF)_element).DetailSymulacjaOgolnaDataTable, false);
            _uiSymulacjaOgolnaPozycjeGrid.AllowAddNewBoolean = false;
            _uiSymulacjaOgolnaPozycjeGrid.AllowDeleteBoolean = false;
            // Editing of the general-simulation grid follows the element's AllowEdit flag, while
            // add and delete are fixed off.
            _uiSymulacjaOgolnaPozycjeGrid.DataBindings.Add("AllowEditBoolean", (SymulacjaAnalizaWPF)Element, "AllowEdit"); ;

            _uiAnalizaSymulacjiPozycjeGrid.SetDataSource("", ((SymulacjaAnalizaWPF)_element).DetailAnalizaWPFDataView, false);
            _uiAnalizaSymulacjiPozycjeGrid.AllowAddNewBoolean = false;
            _uiAnalizaSymulacjiPozycjeGrid.AllowDeleteBoolean = false;
            _uiAnalizaSymulacjiPozycjeGrid.AllowEditBoolean = false;

            _uiSymulacjaPrzedsiewziecPozycjeGrid.SetDataSource("", ((SymulacjaAnalizaWPF)_element).DetailSymulacjaPrzedsiewziecDataTable, false);
            _uiSymulacjaPrzedsiewziecPozycjeGrid.AllowAddNewBoolean = false;
            _uiSymulacjaPrzedsiewziecPozycjeGrid.AllowDeleteBoolean = false;
            _uiSymulacjaPrzedsiewziecPozycjeGrid.AllowEditBoolean = false;

            // Unlike the surrounding grids, the project editor grid gets no AllowEditBoolean
            // setting here, so its cells keep the grid's own edit setting.
            _uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.SetDataSource("", ((SymulacjaAnalizaWPF)_element).DetailSymulacjaPrzedsiewziecEdytorDataTable, false);
            _uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.AllowAddNewBoolean = false;
            _uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.AllowDeleteBoolean = false;

            _uiInformatorSymulacjiPozycjeGrid.SetDataSource("", ((SymulacjaAnalizaWPF)_element).DetailInfomatorSymulacjiDataView, false);
            _uiInformatorSymulacjiPozycjeGrid.AllowAddNewBoolean = false;
            _uiInformatorSymulacjiPozycjeGrid.AllowDeleteBoolean = false;
            _uiInformatorSymulacjiPozycjeGrid.AllowEditBoolean = false;

            #region stwórz dane do TypyWidokowPozycjiAnalizySymulacjiWPF

            //stworzenie table z danymi do comboboxa
            _uiTrybWidokuPozycjiAnalizySymulacjiWPFCombo.DataSource = ((SymulacjaAnalizaWPF)Element).Podaj_TypyWidokowPozycjiAnalizySymulacji();

            // The dictionary table returned by Podaj_TypyWidokowPozycjiAnalizySymulacji must
            // contain slo_ID and slo_Nazwa columns: ids are stored, names are shown.
            _uiTrybWidokuPozycjiAnalizySymulacjiWPFCombo.ValueMember = "slo_ID";
            _uiTrybWidokuPozycjiAnalizySymulacjiWPFCombo.DisplayMember = "slo_Nazwa";

            // Two-way binding: choosing an item writes its slo_ID into
            // TrybWidokuPozycjiAnalizySymulacji, and changes on the element move the selection.
            _uiTrybWidokuPozycjiAnalizySymulacjiWPFCombo.DataBindings.Add("SelectedValue", (SymulacjaAnalizaWPF)Element, "TrybWidokuPozycjiAnalizySymulacji");

            // The handler is attached after the binding is added, so the selection set while the
            // binding first reads the element does not reach it.
            _uiTrybWidokuPozycjiAnalizySymulacjiWPFCombo.SelectedValueChanged += new EventHandler(_uiTrybWidokuPozycjiWPFCombo_SelectedValueChanged);          

            #endregion stwórz dane do TypyWidokowPozycjiAnalizySymulacjiWPF

            #region stwórz dane do RodzajeKwotPozycjiAnalizySymulacji

            //stworzenie table z danymi do comboboxa
            _uiRodzajKwotPozycjiAnalizySymulacjiWPFCombo.DataSource = ((SymulacjaAnalizaWPF)Element).Podaj_RodzajeKwotPozycjiAnalizySymulacji();

            // Same dictionary layout as the view-type combo: slo_ID is the stored value and
            // slo_Nazwa the displayed text.
            _uiRodzajKwotPozycjiAnalizySymulacjiWPFCombo.ValueMember = "slo_ID";
            _uiRodzajKwotPozycjiAnalizySymulacjiWPFCombo.DisplayMember = "slo_Nazwa";

            // Two-way binding of the selected amount type to RodzajKwotyPozycjiAnalizySymulacji.
            _uiRodzajKwotPozycjiAnalizySymulacjiWPFCombo.DataBindings.Add("SelectedValue", (SymulacjaAnalizaWPF)Element, "RodzajKwotyPozycjiAnalizySymulacji");

            _uiRodzajKwotPozycjiAnalizySymulacjiWPFCombo.SelectedValueChanged += new EventHandler(_uiRodzajKwotPozycjiAnalizySymulacjiWPFCombo_SelectedValueChanged);

            #endregion stwórz dane do RodzajeKwotPozycjiAnalizySymulacji

            // Takes the initial layout from the element; the per-grid loop below sets Hierarchical
            // to false on this grid again before the constructor ends.
            _uiPozycjeGrid.Hierarchical = ElementK.PokazPozycjeWPFRoznicowo;
            _uiPokazPozycjeHierarchicznie.CheckedChanged += new EventHandler(_uiPokazPozycjeHierarchicznie_CheckedChanged);
            
            _uiInformatorSymulacjiPozycjeGrid.Hierarchical = ElementK.PokazPozycjeInformatoraRoznicowo;
            _uiPokazPozycjeHierarchicznieWInformatorze.CheckedChanged += new EventHandler(_uiPokazPozycjeHierarchicznieInformatorze_CheckedChanged);
            // The handler stays attached, but the check box is hidden, so users cannot reach it
            // from this form.
            _uiPokazPozycjeHierarchicznieWInformatorze.Visible = false;

            // Double-clicking an error row jumps to the position it refers to; the editor's error
            // grid reuses the same handler.
            _uiBledyGrid.GridControl.RowDoubleClick += new RowActionEventHandler(GridControl_RowDoubleClick);

            // The model value is copied into the check box before the handler is attached, so this
            // first sync does not write back into the element.
            _uiPokazWierszeTechniczne.Checked = ((SymulacjaAnalizaWPF)_element).PokazWierszeTechniczne;
            _uiPokazWierszeTechniczne.CheckedChanged += new EventHandler(_uiPokazWierszeTechniczne_CheckedChanged);

            // Applies one setup to all seven analysis grids: a flat layout, column titles, year
            // columns in the root table and in one child table, shared formatting and editing
            // handlers, and row formatting.
            foreach (Velletec.Library.Grid.Grid grid in new Velletec.Library.Grid.Grid[] { _uiBazowyPozycjeGrid, _uiPozycjeGrid, _uiSymulacjaOgolnaPozycjeGrid, _uiAnalizaSymulacjiPozycjeGrid, _uiInformatorSymulacjiPozycjeGrid, _uiSymulacjaPrzedsiewziecPozycjeGrid, _uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid })
            {
                // Overrides the Hierarchical values set earlier, so every grid in this array
                // starts flat.
                grid.Hierarchical = false;
                UstawTytulyKolumn(grid);
                // Adds one column per year, both ends included; for example, a budget year of 2024
                // and a last debt-forecast year of 2027 give four columns, for 2024, 2025, 2026
                // and 2027. If the last year is before the budget year, no columns are added.
                for (int i = ((SymulacjaAnalizaWPF)Element).Dokument.RokBudzetowy; i <= ((SymulacjaAnalizaWPF)Element).OstRokPrognozyDlugu; i++)
                {//dodajemy nowe kolumny
                    GridEXColumn kolumnaPrognozy = new GridEXColumn();
                    // Key and DataMember are both the name from NazwaKolumnyPrognoza(i), so the
                    // column shows the data column with that exact name.
                    kolumnaPrognozy.Key = ElementK.NazwaKolumnyPrognoza(i);
                    
                    // The two project grids show the bare year, for example "2025"; all other
                    // grids show "Prognoza 2025".
                    if(grid == _uiSymulacjaPrzedsiewziecPozycjeGrid || grid == _uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid)
                    {
                        kolumnaPrognozy.Caption = i.ToString();
                    }
                    else
                    {
                        kolumnaPrognozy.Caption = "Prognoza " + i.ToString();
                    }

                    kolumnaPrognozy.DataMember = kolumnaPrognozy.Key;

                    kolumnaPrognozy.Width = 120;
                    // Groups thousands and keeps two decimals, using the current culture's
                    // separators; for example, 1234567.5 is shown as 1,234,567.50 in an English
                    // culture.
                    kolumnaPrognozy.FormatString = "#,##0.00";
                    kolumnaPrognozy.InputMask = "Number";
                    kolumnaPrognozy.TextAlignment = TextAlignment.Far;

                    //dodajemy kolumny do rootTable detail_analizy
                    grid.RootTable.Columns.Add(kolumnaPrognozy);

                    // The header style is chosen after the column is added. Years up to
                    // OstRokLimituWydatkowWPF get "NaglowekLimit" and later years get
                    // "NaglowekPrognoza"; for example, with a limit year of 2026 and years 2024 to
                    // 2029, the limit style covers 2024 to 2026 and the forecast style covers 2027
                    // to 2029. Both style keys must exist in grid.FormatStyles.
                    kolumnaPrognozy.HeaderStyle = i <= ((SymulacjaAnalizaWPF)Element).OstRokLimituWydatkowWPF ? grid.FormatStyles["NaglowekLimit"] : grid.FormatStyles["NaglowekPrognoza"];

                }

                // Repeats the same year range for the child table named by
                // NazwaRelacjiDoPozycjaRozn, which must exist in grid.Tables. Here every caption
                // is "Prognoza " plus the year, and no header style is set.
                for (int i = ((SymulacjaAnalizaWPF)Element).Dokument.RokBudzetowy; i <= ((SymulacjaAnalizaWPF)Element).OstRokPrognozyDlugu; i++)
                {//dodajemy nowe kolumny
                    GridEXColumn kolumnaPrognozy = new GridEXColumn();
                    kolumnaPrognozy.Key = ElementK.NazwaKolumnyPrognoza(i);
                    kolumnaPrognozy.Caption = "Prognoza " + i.ToString();
                    kolumnaPrognozy.DataMember = kolumnaPrognozy.Key;

                    kolumnaPrognozy.Width = 120;
                    kolumnaPrognozy.FormatString = "#,##0.00";
                    kolumnaPrognozy.TextAlignment = TextAlignment.Far;
                    kolumnaPrognozy.InputMask = "Number";

                    //dodajemy kolumny do table danych detail pozycji uchwaly                 
                    grid.Tables[ElementK.NazwaRelacjiDoPozycjaRozn].Columns.Add(kolumnaPrognozy);

                }
                // All seven grids share one row-formatting handler and one cell-editing handler,
                // so these handlers must cope with the columns and tables of any of them.
                grid.FormattingRow += new RowLoadEventHandler(_uiPozycjeGridWPF_FormattingRow);

                grid.EditingCell += new EditingCellEventHandler(_uiPozycjeGridWPF_EditingCell);


                ((SymulacjaAnalizaWPF)_element).Dokument.WeryfikatorLoaded += new EventHandler(Dokument_WeryfikatorLoaded);
                // Fills the error grid with the verifier's errors whose place of occurrence
                // matches the name of the dictionary entry under code WPF and key "WPF".
                _uiBledyGrid.GridControl.SetDataSource("", ((SymulacjaAnalizaWPF)_element).Dokument.Weryfikator.PodajBledyWgMiejscaWystapienia(SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.WPF, "WPF").Nazwa), false);

                //formatuje wiersze sumtowe WPF
                foreach (GridEXRow gridExRow in grid.GetRows())
                {
                    // Formats the rows already loaded, after the year columns exist, so the
                    // formatting can reach those columns.
                    _setWPFRowFormat(gridExRow);
                }

            }

            // Column visibility is bound only after the year columns were added. The base grid and
            // the main grid share VisibleColumnsWPF, and the informator grid shares
            // VisibleColumnsAnalizaSymulacji with the analysis grid.
            _uiBazowyPozycjeGrid.DataBindings.Add("VisibleColumnsSet", _element, "VisibleColumnsWPF");
            _uiPozycjeGrid.DataBindings.Add("VisibleColumnsSet", _element, "VisibleColumnsWPF");
            _uiSymulacjaOgolnaPozycjeGrid.DataBindings.Add("VisibleColumnsSet", _element, "VisibleColumnsSymulacjaOgolna");
            _uiAnalizaSymulacjiPozycjeGrid.DataBindings.Add("VisibleColumnsSet", _element, "VisibleColumnsAnalizaSymulacji");
            _uiInformatorSymulacjiPozycjeGrid.DataBindings.Add("VisibleColumnsSet", _element, "VisibleColumnsAnalizaSymulacji");
            _uiSymulacjaPrzedsiewziecPozycjeGrid.DataBindings.Add("VisibleColumnsSet", _element, "VisibleColumnsSymulacjaPrzedsiewziec");
            _uiSymulacjaPrzedsiewziecPozycjeEdytoraGrid.DataBindings.Add("VisibleColumnsSet", _element, "VisibleColumnsEdytorPrzedsiewziec");


            // Binds the project description text to the element's OpisPrz.
            _uiOpisPrzTxt.DataBindings.Add("Text", _element, "OpisPrz");

            PopulateValueLists();

            // The two project grids share their setup. Adding and editing follow AllowEdit,
            // deleting follows CzyMozliwaEdycjaPozycjiWCzesci1_2, and limit columns go into the
            // root table and both child relations before any data source is set.
            Grid[] grids4 = new Grid[] {_uiPozycjePrzedsGrid, _uiPozycjePrzedsCaloscGrid};
            foreach (Grid gridToProcess in grids4)
            {
                gridToProcess.DataBindings.Add("AllowAddNewBoolean", _element, "AllowEdit");
                gridToProcess.DataBindings.Add("AllowDeleteBoolean", _element, "CzyMozliwaEdycjaPozycjiWCzesci1_2");
                gridToProcess.DataBindings.Add("AllowEditBoolean", _element, "AllowEdit");
                DodajKolumnyLimitow(gridToProcess, ((GridEX)gridToProcess).RootTable.Key);
                DodajKolumnyLimitowPrzedsiewziec(gridToProcess);
                DodajKolumnyWartosciPozycjiSymulacji(gridToProcess);
                DodajKolumnyLimitow(gridToProcess, ((SymulacjaAnalizaWPF)_element).NazwaRelacjiDoPozycjaRozn);
                DodajKolumnyLimitow(gridToProcess, ((SymulacjaAnalizaWPF)_element).NazwaRelacjiDoPrzedsiewziecieRozn);
            }

            // The data sources are attached after the columns exist, under the names dvPrz and
            // dvCalosc, each backed by its own DataView on the element.
            _uiPozycjePrzedsGrid.SetDataSource("dvPrz", ((SymulacjaAnalizaWPF)_element).DetailPrzDataView, false);
            _uiPozycjePrzedsGrid.DataBindings.Add("VisibleColumnsSet", _element, "VisibleColumnsPrz");
            
            _uiPozycjePrzedsCaloscGrid.SetDataSource("dvCalosc", ((SymulacjaAnalizaWPF)_element).DetailPrzCaloscDataView, false);
            _uiPozycjePrzedsCaloscGrid.DataBindings.Add("VisibleColumnsSet", _element, "VisibleColumnsPrzCalosc");

            // Only the whole-project grid handles column button clicks, and it has its own
            // cell-editing handler.
            _uiPozycjePrzedsCaloscGrid.ColumnButtonClick += _uiPozycjePrzedsCaloscGrid_ColumnButtonClick;
            _uiPozycjePrzedsCaloscGrid.EditingCell += _uiPozycjePrzedsCaloscGrid_EditingCell;

            // A second pass, run after the data sources are set. It attaches the edit-commit and
            // delete handlers and formats the rows the grids now contain.
            foreach (Grid gridToProcess in grids4)
            {
                GridEX grid = (GridEX)gridToProcess;

                // Both project grids report committed cell edits to one shared handler, and row
                // deletions pass through _uiPozycjeGrid_DeletingRecord, which receives a
                // cancellable event.
                grid.CellEdited += new ColumnActionEventHandler(_uiPozycjeGridPrz_CellEdited);
                grid.DeletingRecord += new RowActionCancelEventHandler(_uiPozycjeGrid_DeletingRecord);
                foreach (GridEXRow gridExRow in grid.GetRows())
                {
                    _setPrzRowFormat(gridExRow);
                }
            }

            // Only the project grid shows child rows, and new rows cannot be added in its child
            // table, whatever its root table allows through the binding.
            _uiPozycjePrzedsGrid.Hierarchical = true;

            ((GridEX)_uiPozycjePrzedsGrid).Tables[((SymulacjaAnalizaWPF)_element).NazwaRelacjiDoPrzedsiewziec].AllowAddNew = InheritableBoolean.False;
            ((GridEX)_uiPozycjePrzedsCaloscGrid).Hierarchical = false;

            // Hides three root-table columns of the whole-project grid; the column keys must exist
            // in that table, or the indexer has nothing to add.
            _uiPozycjePrzedsCaloscGrid.InvisibleColumns.Add(((GridEX)_uiPozycjePrzedsCaloscGrid).RootTable.Columns["NowePrz"]);
            _uiPozycjePrzedsCaloscGrid.InvisibleColumns.Add(((GridEX)_uiPozycjePrzedsCaloscGrid).RootTable.Columns["Edytowane"]);
            _uiPozycjePrzedsCaloscGrid.InvisibleColumns.Add(((GridEX)_uiPozycjePrzedsCaloscGrid).RootTable.Columns[NameFactory.uch_WPFPrzedsiewziecieWPF.UjeteWSymulacji]);

            // Expand and collapse of explorer bar groups are handled here. After that, two tabs
            // are hidden by key and the informator group starts collapsed.
            _uiExplorerBar.GroupExpanded += new GroupEventHandler(_uiExplorerBar_GroupExpanded);
            _uiExplorerBar.GroupCollapsed += new GroupEventHandler(_uiExplorerBar_GroupCollapsed);
            _uiTab.TabPages["czescWykazPrz"].TabVisible = false;
            _uiExplorerBar.Groups["GroupInformatorSymulacji"].Expanded = false;
            _uiTab.TabPages["czescNowePrz"].TabVisible = false;

            _uiPokazDodatkoweKolumny.CheckedChanged += new EventHandler(_uiPokazDodatkoweKolumny_CheckedChanged);
            // The handler stays attached, but the extra-columns check box is hidden.
            _uiPokazDodatkoweKolumny.Visible = false;

            //przypisuje wszystkim formatkom obs³ugê klawisza F1
            PrzypiszKlawiszF1(this);
            
            // The main WPF grid and the informator grid share one tooltip handler.
            _uiPozycjeGrid.FetchCellToolTipText += new FetchCellToolTipTextEventHandler(_uiPozycjeGrid_FetchCellToolTipText);
            _uiInformatorSymulacjiPozycjeGrid.FetchCellToolTipText += new FetchCellToolTipTextEventHandler(_uiPozycjeGrid_FetchCellToolTipText);

            // The category combo stores slo_ID into EdytowanePrzedsiewziecie.Kategoria_slo_ID and
            // shows slo_Nazwa from the element's category dictionary.
            uiKategoriaCombo.DataSource = ElementK.SlownikKategoriiPrzedsiewziec;
            uiKategoriaCombo.DisplayMember = "slo_Nazwa";
            uiKategoriaCombo.ValueMember = "slo_ID";
            uiKategoriaCombo.DataBindings.Add("SelectedValue", _element, "EdytowanePrzedsiewziecie.Kategoria_slo_ID");
            // These editor fields bind through paths starting at EdytowanePrzedsiewziecie, so they
            // show and edit the properties of the project currently held in that property.
            uiNazwaCel.DataBindings.Add("Text", _element, "EdytowanePrzedsiewziecie.Nazwa");

            uiRokOd.DataBindings.Add("Value", _element, "EdytowanePrzedsiewziecie.RokOd");
            uiRokDo.DataBindings.Add("Value", _element, "EdytowanePrzedsiewziecie.RokDo");

            // The unit combo lists ElementK.JednostkiDoWyboru and binds its JstConstID to the
            // edited project's JOConstID.
            uiJoCombo.JSTDataView = ElementK.JednostkiDoWyboru;
            uiJoCombo.DataBindings.Add("JstConstID", _element, "EdytowanePrzedsiewziecie.JOConstID");
            
            uiCheckBoxCzyNowe.DataBindings.Add("Checked", _element, "EdytowanePrzedsiewziecie.CzyToNowePrz");


            // The limits grid gets its own row-formatting handler, separate from the one shared by
            // the analysis grids.
            _uiNakladyLimityGrid.FormattingRow += new RowLoadEventHandler(_uiNakladyLimityGrid_FormattingRow);
            _uiWyczyscDaneEdytoraPrzedsiewziec.Visible = false;


            _uiBledyEdytoraGrid.GridControl.RowDoubleClick += new RowActionEventHandler(GridControl_RowDoubleClick);

            // The project editor tab starts hidden.
            _uiEdytorPrzTabPage.TabVisible = false;

        }
        /// <summary>
        /// Serves both error grids. DBNull.ToString() returns an empty string, so rows without a
        /// position id are ignored; otherwise the cell value is unboxed as a Guid and passed to
        /// WierszZbledem together with this content.
        /// </summary>
        private void GridControl_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            if (e.Row.Cells["ww_IdPozycji"].Value.ToString() != "")
            {
                WierszZbledem((Guid)e.Row.Cells["ww_IdPozycji"].Value, this);
            }
           
        }

        // contructor
        public SymulacjaAnalizaWPFContent(Element element)
            : this(element, null)
        {
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public SymulacjaAnalizaWPFContent()
        {
            // Only builds the controls. No element is set, so no data source, binding or handler
            // from the main constructor is attached.
            InitializeComponent();
        }
        #endregion Constructor

        /// <summary>
        /// Writes the check box state straight into the element's PokazWierszeTechniczne.
        /// </summary>
        private void _uiPokazWierszeTechniczne_CheckedChanged(object sender, EventArgs e)
        {
            ((SymulacjaAnalizaWPF)_element).PokazWierszeTechniczne = _uiPokazWierszeTechniczne.Checked;
        }

        /// <summary>
        /// Hands the clearing of general-simulation data to the element; this form keeps no copy of
        /// that data.
        /// </summary>
        private void _uiWyczyscDaneSymulacjiOgolnejButton_Click(object sender, EventArgs e)
        {
            ((SymulacjaAnalizaWPF)_element).WyczyscDaneSymulacjiOgolnej();
        }

    }
}
