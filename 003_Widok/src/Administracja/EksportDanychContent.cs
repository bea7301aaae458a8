/*
 * Edits an EksportDanych export request and runs the export. The constructor binds the year, date,
 * folder, period and report checkboxes to model properties, copies the mode radio buttons from the
 * model by hand, and shows the extra option groups only for the consolidated-budget target. The
 * Eksport button and the "_uiEksport" command both call one method. That method writes the folder
 * and format back to the model, calls WeryfikujDane and then Eksportuj, and shows the resulting
 * Raport table in the grid. Two "Zaznacz"/"Odznacz" buttons flip whole checkbox groups and then
 * call commitBinding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.ExplorerBar;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Model.Administracja;
using Widok.Common;

namespace Widok.Administracja {
    /// <summary>
    /// Screen content hosted by the BestiaDetailedContentUI base, which supplies _element,
    /// uiCommandManager and the OK/Anuluj buttons used here.
    /// </summary>
    public class EksportDanychContent : BestiaDetailedContentUI {
        /// <summary>
        /// The same model instance passed to the base constructor. The mode handlers write to this
        /// field, while the export method casts _element instead.
        /// </summary>
        private EksportDanych eksportDanych;
        private BestiaExplorerBar explorerBar;
        private ExplorerBarContainerControl explorerBarContainerControl1;
        private Label labelRok;
        private Label labelData;
        private IntegerUpDown integerUpDownRok;
        private Janus.Windows.CalendarCombo.CalendarCombo calendarComboData;
        private BestiaUIButton uiButtonEksport;
        private EditBox editBoxKatalog;
        private Label labelKatalog;
        private BestiaUIButton bestiaUIButtonKatalog;
        private FolderBrowserDialog folderBrowserDialog;
        private ExplorerBarContainerControl explorerBarContainerControl2;
        private Velletec.Library.Grid.Grid uiRaportGrid;
        private Janus.Windows.UI.CommandBars.UICommand _uiEksport;
        private Janus.Windows.UI.CommandBars.UICommand _uiEksport1;
        private ExplorerBarContainerControl explorerBarContainerControl3;
        private Janus.Windows.EditControls.UICheckBox chkRb34;
        private Janus.Windows.EditControls.UICheckBox chkRb33;
        private Janus.Windows.EditControls.UICheckBox chkRb32;
        private Janus.Windows.EditControls.UICheckBox chkRb31;
        private Janus.Windows.EditControls.UICheckBox chkRb30;
        private Janus.Windows.EditControls.UICheckBox chkRbPDP;
        private Janus.Windows.EditControls.UICheckBox chkRbNDS;
        private Janus.Windows.EditControls.UICheckBox chkRbN;
        private Janus.Windows.EditControls.UICheckBox chkRbZkp;
        private Janus.Windows.EditControls.UICheckBox chkRbZzu;
        private Janus.Windows.EditControls.UICheckBox chkRbZpw;
        private Janus.Windows.EditControls.UICheckBox chkRbZkz;
        private Janus.Windows.EditControls.UICheckBox chkRbZ;
        private Janus.Windows.EditControls.UICheckBox chkRb27s;
        private Janus.Windows.EditControls.UICheckBox chkRbZpg;
        private Janus.Windows.EditControls.UICheckBox chkRb28sd;
        private Janus.Windows.EditControls.UICheckBox chkRbN4;
        private Janus.Windows.EditControls.UICheckBox chkRbNpg;
        private ExplorerBarContainerControl explorerBarContainerControl4;
        private Janus.Windows.EditControls.UICheckBox chkRbUN;
        private Janus.Windows.EditControls.UICheckBox chkRbUZ;
        private Janus.Windows.EditControls.UICheckBox chkRbUZsw;
        private Janus.Windows.EditControls.UICheckBox chkRbUZc1;
        private Janus.Windows.EditControls.UICheckBox chkRbUZc2;
        private Janus.Windows.EditControls.UICheckBox chkRbUZc3;
        private Janus.Windows.EditControls.UICheckBox chkRbUZc4;
        private Janus.Windows.EditControls.UICheckBox chkRb34s;
        private Janus.Windows.EditControls.UICheckBox chkRb30s;
        private ExplorerBarContainerControl explorerBarContainerControl5;
        private Janus.Windows.EditControls.UICheckBox chkWPFUchwaly;
        private Janus.Windows.EditControls.UICheckBox chkWPFProjekty;
        private Janus.Windows.EditControls.UICheckBox chkPrzedsWPFUchwaly;
        private Janus.Windows.EditControls.UICheckBox chkPrzedsWPFProjekty;
        private BestiaUIButton uiZaznaczZalPlanButton;
        private BestiaUIButton uiZaznaczSprawButton;
        private Janus.Windows.EditControls.UICheckBox chkRbZdu;
        private Janus.Windows.EditControls.UICheckBox chkRbZzk;
        private Janus.Windows.EditControls.UICheckBox chkRb28nws;
        private Janus.Windows.EditControls.UICheckBox chkRb28s;
        private Janus.Windows.EditControls.UICheckBox chkRbndsfd;
        private Janus.Windows.EditControls.UICheckBox chkRbndsdu;
        private Janus.Windows.EditControls.UIComboBox _uiOkresComboBox;
        private Label _uiOkresLabel;
        private Janus.Windows.EditControls.UICheckBox chkBskonPasywa;
        private Janus.Windows.EditControls.UICheckBox chkBskonAktywa;
        private Label labelBskon;
        private Janus.Windows.EditControls.UICheckBox chkRbndskz;
        private Janus.Windows.EditControls.UICheckBox chkRbndspr;
        private Janus.Windows.EditControls.UICheckBox uiCheckBoxRowniezNiepotwierdzonePrzezRIO;
        private ExplorerBarContainerControl explorerBarContainerControl6;
        private Janus.Windows.EditControls.UIRadioButton uiCSVRadioButton;
        private Janus.Windows.EditControls.UIRadioButton uiDBFRadioButton;
        private Janus.Windows.EditControls.UICheckBox chkRbZtk;
        private GroupBox groupBox2;
        private Janus.Windows.EditControls.UIRadioButton uiRadioButtonSprJOP;
        private Janus.Windows.EditControls.UIRadioButton uiRadioButtonSprJST;
        private GroupBox groupBox1;
        private Janus.Windows.EditControls.UIRadioButton uiRadioButtonWgDatyWyslaniaJST;
        private Janus.Windows.EditControls.UIRadioButton uiRadioWgDatyStatusu;
        /// <summary>
        /// Starts false even though the designer pre-checks all four WPF boxes. So the first click
        /// sets it to true, labels the button "Odznacz" and checks boxes that are already checked.
        /// Only the second click clears them.
        /// </summary>
        private bool cbZalPlanZaznaczone;
        /// <summary>
        /// Works the same way as cbZalPlanZaznaczone, but for the report checkboxes toggled by
        /// uiZaznaczSprawButton.
        /// </summary>
        private bool cbSprawZaznaczone;
        private System.ComponentModel.Container components;

        public EksportDanychContent(EksportDanych eksportDanych, PelveVia.Ui.AbstractContent parent)
        : base(eksportDanych, parent) {
            this.InitializeComponent();

            // This is a compile-time true, so the WPF checkbox bindings below are always added and
            // the later check never hides Group5.
            const bool showZalPlan = true;
            this.eksportDanych = eksportDanych;
            // These bindings use property names as strings, so renaming a model property is not
            // caught at compile time. The binding only fails when the screen runs.
            this.integerUpDownRok.DataBindings.Add("Value", eksportDanych, "Rok");
            this.calendarComboData.DataBindings.Add("Value", eksportDanych, "Data");
            this.editBoxKatalog.DataBindings.Add("Text", eksportDanych, "Katalog");
            // DataSource is set before DisplayMember, ValueMember and the SelectedValue binding.
            // This order lets OkresSpr be matched against the slo_ID column of OkresyDataView.
            this._uiOkresComboBox.DataSource = eksportDanych.OkresyDataView;
            this._uiOkresComboBox.DisplayMember = "slo_Nazwa";
            this._uiOkresComboBox.ValueMember = "slo_ID";
            this._uiOkresComboBox.DataBindings.Add("SelectedValue", eksportDanych, "OkresSpr");
            // The radio buttons and the RIO checkbox are not data-bound. They are copied from the
            // model once here and kept in sync by the handlers attached just below. Because those
            // handlers are attached after these assignments, this setup does not write back
            // through them. Only the DBF button is set from FormatDBF. Export later treats "DBF
            // not checked" as CSV.
            this.uiDBFRadioButton.Checked = eksportDanych.FormatDBF;
            this.uiRadioWgDatyStatusu.Checked = !eksportDanych.Tryb;
            this.uiRadioButtonWgDatyWyslaniaJST.Checked = eksportDanych.Tryb;
            this.uiCheckBoxRowniezNiepotwierdzonePrzezRIO.Checked = eksportDanych.RowniezNieZatwPrzezRIO;
            this.uiRadioButtonSprJST.Checked = !eksportDanych.CzySprawozdaniaJOP;
            this.uiRadioButtonSprJOP.Checked = eksportDanych.CzySprawozdaniaJOP;
            this.uiRadioButtonWgDatyWyslaniaJST.CheckedChanged += this.uiRadioButtonWgDatyWyslaniaJST_CheckedChanged;
            // The RIO checkbox also fires the Tryb handler, so toggling it rewrites Tryb from the
            // radio state. The designer-wired handler updates RowniezNieZatwPrzezRIO on the same
            // event.
            this.uiCheckBoxRowniezNiepotwierdzonePrzezRIO.CheckedChanged += this.uiRadioButtonWgDatyWyslaniaJST_CheckedChanged;
            this.uiRadioButtonSprJST.CheckedChanged += this.uiRadioButtonSprJSTJOP_CheckedChanged;
            this.uiRadioButtonSprJOP.CheckedChanged += this.uiRadioButtonSprJSTJOP_CheckedChanged;

            // Every report checkbox is bound to a bool of the same name on the model. The model's
            // values replace the designer's default of Checked = true. The toggle methods set
            // Checked in code and then call commitBinding, so that the change reaches these
            // properties.
            this.chkRb27s.DataBindings.Add("Checked", eksportDanych, "Rb27s");
            this.chkRb28s.DataBindings.Add("Checked", eksportDanych, "Rb28s");
            this.chkRb28sd.DataBindings.Add("Checked", eksportDanych, "Rb28sd");
            this.chkRb28nws.DataBindings.Add("Checked", eksportDanych, "Rb28nws");
            this.chkRb30.DataBindings.Add("Checked", eksportDanych, "Rb30");
            this.chkRb30s.DataBindings.Add("Checked", eksportDanych, "Rb30s");
            this.chkRb31.DataBindings.Add("Checked", eksportDanych, "Rb31");
            this.chkRb32.DataBindings.Add("Checked", eksportDanych, "Rb32");
            this.chkRb33.DataBindings.Add("Checked", eksportDanych, "Rb33");
            this.chkRb34.DataBindings.Add("Checked", eksportDanych, "Rb34");
            this.chkRb34s.DataBindings.Add("Checked", eksportDanych, "Rb34s");
            this.chkRbN.DataBindings.Add("Checked", eksportDanych, "RbN");
            this.chkRbN4.DataBindings.Add("Checked", eksportDanych, "RbN4");
            this.chkRbNpg.DataBindings.Add("Checked", eksportDanych, "RbNpg");
            this.chkRbNDS.DataBindings.Add("Checked", eksportDanych, "RbNDS");
            this.chkRbndsfd.DataBindings.Add("Checked", eksportDanych, "RbNDSfd");
            this.chkRbndsdu.DataBindings.Add("Checked", eksportDanych, "RbNDSdu");
            this.chkRbndspr.DataBindings.Add("Checked", eksportDanych, "RbNDSpr");
            this.chkRbndskz.DataBindings.Add("Checked", eksportDanych, "RbNDSkz");
            this.chkRbPDP.DataBindings.Add("Checked", eksportDanych, "RbPDP");
            this.chkRbZ.DataBindings.Add("Checked", eksportDanych, "RbZ");
            this.chkRbZpg.DataBindings.Add("Checked", eksportDanych, "RbZpg");
            this.chkRbZkp.DataBindings.Add("Checked", eksportDanych, "RbZkp");
            this.chkRbZkz.DataBindings.Add("Checked", eksportDanych, "RbZkz");
            this.chkRbZpw.DataBindings.Add("Checked", eksportDanych, "RbZpw");
            this.chkRbZzu.DataBindings.Add("Checked", eksportDanych, "RbZzu");
            this.chkRbZdu.DataBindings.Add("Checked", eksportDanych, "RbZdu");
            this.chkRbZzk.DataBindings.Add("Checked", eksportDanych, "RbZzk");
            this.chkRbZtk.DataBindings.Add("Checked", eksportDanych, "RbZtk");
            this.chkRbUN.DataBindings.Add("Checked", eksportDanych, "RbUN");
            this.chkRbUZ.DataBindings.Add("Checked", eksportDanych, "RbUZ");
            this.chkRbUZsw.DataBindings.Add("Checked", eksportDanych, "RbUZsw");
            this.chkRbUZc1.DataBindings.Add("Checked", eksportDanych, "RbUZc1");
            this.chkRbUZc2.DataBindings.Add("Checked", eksportDanych, "RbUZc2");
            this.chkRbUZc3.DataBindings.Add("Checked", eksportDanych, "RbUZc3");
            this.chkRbUZc4.DataBindings.Add("Checked", eksportDanych, "RbUZc4");
            this.chkBskonAktywa.DataBindings.Add("Checked", eksportDanych, "BskonAktywa");
            this.chkBskonPasywa.DataBindings.Add("Checked", eksportDanych, "BskonPasywa");

            if (showZalPlan) {
                this.chkWPFProjekty.DataBindings.Add("Checked", eksportDanych, "WPFProjekt");
                this.chkWPFUchwaly.DataBindings.Add("Checked", eksportDanych, "WPFUchwala");
                this.chkPrzedsWPFProjekty.DataBindings.Add("Checked", eksportDanych, "PrzedsWPFProjekt");
                this.chkPrzedsWPFUchwaly.DataBindings.Add("Checked", eksportDanych, "PrzedsWPFUchwala");
            }

            // Only the SkonsolidowaneBudzety target shows the report list (Group3), the mode
            // options (Group4), the WPF attachments (Group5) and the format choice. The first
            // three start collapsed and Format starts expanded. For any other target, only the
            // Eksport group with folder, date, year and period stays visible. Note that the key
            // "Group4" holds explorerBarContainerControl4, the "Tryb" group, and "Group3" holds
            // explorerBarContainerControl3.
            if (eksportDanych.EksportDo == EksportDanychDo.SkonsolidowaneBudzety) {
                this.explorerBar.Groups["Group3"].Visible = true;
                this.explorerBar.Groups["Group3"].Expanded = false;
                this.explorerBar.Groups["Group4"].Visible = true;
                this.explorerBar.Groups["Group4"].Expanded = false;
                this.explorerBar.Groups["Group5"].Visible = true;
                this.explorerBar.Groups["Group5"].Expanded = false;
                this.explorerBar.Groups["FormatGroup"].Visible = true;
                this.explorerBar.Groups["FormatGroup"].Expanded = true;
            } else {
                this.explorerBar.Groups["Group3"].Visible = false;
                this.explorerBar.Groups["Group4"].Visible = false;
                this.explorerBar.Groups["Group5"].Visible = false;
                this.explorerBar.Groups["FormatGroup"].Visible = false;
            }

            // The report group stays hidden until an export finishes successfully.
            this.explorerBar.GroupHide("RaportGroup");
            if (!showZalPlan) {
                this.explorerBar.GroupHide("Group5");
            }

            // Icons are looked up by file name. The export button and the toolbar command share
            // one icon.
            this.bestiaUIButtonKatalog.Icon = Resources.IconManager.GetIcon("WSKAZ.ICO");
            this.uiButtonEksport.Icon = Resources.IconManager.GetIcon("ustawienia 2.ico");
            this.uiCommandManager.Commands["_uiEksport"].Icon = Resources.IconManager.GetIcon("ustawienia 2.ico");
        }

        /// <summary>
        /// Copies the chosen folder into the text box only when the dialog returns OK. WriteValue
        /// then runs on every path. So even after Cancel, any text typed by hand is pushed into
        /// Katalog.
        /// </summary>
        private void bestiaUIButtonKatalog_Click(object sender, EventArgs e) {
            if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK) {
                this.editBoxKatalog.Text = this.folderBrowserDialog.SelectedPath;
            }

            this.editBoxKatalog.DataBindings["Text"].WriteValue();
        }

        /// <summary>
        /// Runs the export. This path is reached both from the button and from the "_uiEksport"
        /// command. The wait cursor is set on this screen and on the main form, and both are reset
        /// at the end on every path, including when WeryfikujDane or Eksportuj throws.
        /// </summary>
        private void uiButtonEksport_Click(object sender, EventArgs e) {
            this.Cursor = Cursors.WaitCursor;
            PelveVia.Ui.AbstractMainForm.MainForm.Cursor = Cursors.WaitCursor;
            try {
                // The report from a previous run is collapsed first. If this run fails or
                // validation rejects it, the old grid stays collapsed rather than presented as
                // current.
                this.explorerBar.Groups["RaportGroup"].Expanded = false;
                // Katalog and Format are assigned before validation, so WeryfikujDane sees the
                // latest text typed in the folder box and the selected format.
                ((EksportDanych)this._element).Katalog = this.editBoxKatalog.Text;
                ((EksportDanych)this._element).Format = this.uiDBFRadioButton.Checked
                                           ? EksportDanychFormat.FormatDBF
                                           : EksportDanychFormat.FormatCSV;
                // WeryfikujDane is called on the base element. When it returns false nothing is
                // exported, and the report group keeps its previous visibility.
                if (_element.WeryfikujDane()) {
                    // Eksportuj returns a flag. The Raport table is read only when this flag is
                    // true.
                    var eksportZakonczony = ((EksportDanych)this._element).Eksportuj();
                    if (eksportZakonczony) {
                        // The report group is shown after any completed export. It expands only
                        // when Raport has at least one row, so an empty result leaves a visible
                        // but collapsed header.
                        this.explorerBar.GroupShow("RaportGroup");
                        var tb = ((EksportDanych)this._element).Raport;
                        // The Raport table is handed to the grid along with the name "id".
                        this.uiRaportGrid.SetDataSource("id", tb);
                        if (tb.Rows.Count > 0) {
                            this.explorerBar.Groups["RaportGroup"].Expanded = true;
                        }
                    }
                }
            } finally {
                PelveVia.Ui.AbstractMainForm.MainForm.Cursor = Cursors.Default;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Disposes the designer component container, if one was created, before the base control
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (this.components != null) {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The base handler runs first for the common commands. Both UICommand instances use the
        /// key "_uiEksport", so the command from either the manager or uiCommandBar3 routes to the
        /// same export method as the button.
        /// </summary>
        protected override void uiCommandManager_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e) {
            base.uiCommandManager_CommandClick(sender, e);
            if (e.Command.Key.Equals("_uiEksport")) {
                this.uiButtonEksport_Click(this, EventArgs.Empty);
            }
        }

        #region Designer generated code

        /// <summary>
        /// Designer layout. All report and WPF checkboxes default to checked, and the year spinner
        /// is limited to 2000–3000 with a starting value of 2000. Six explorer groups are created:
        /// EksportGroup, FormatGroup, Group4 (Tryb), Group3 (reports), Group5 (WPF) and
        /// RaportGroup. The uiRaportGrid layout string is loaded from the resource file.
        /// </summary>
        private void InitializeComponent() {
            Janus.Windows.GridEX.GridEXLayout uiRaportGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EksportDanychContent));
            Velletec.Library.Grid.DefaultLayoutProvider uiRaportGridLayoutProvider = new Velletec.Library.Grid.DefaultLayoutProvider();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup2 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup3 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup4 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup5 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup6 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            this.explorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiOkresComboBox = new Janus.Windows.EditControls.UIComboBox();
            this._uiOkresLabel = new System.Windows.Forms.Label();
            this.bestiaUIButtonKatalog = new Widok.Common.BestiaUIButton();
            this.editBoxKatalog = new Janus.Windows.GridEX.EditControls.EditBox();
            this.labelKatalog = new System.Windows.Forms.Label();
            this.calendarComboData = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.labelData = new System.Windows.Forms.Label();
            this.labelRok = new System.Windows.Forms.Label();
            this.integerUpDownRok = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.explorerBarContainerControl6 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.uiCSVRadioButton = new Janus.Windows.EditControls.UIRadioButton();
            this.uiDBFRadioButton = new Janus.Windows.EditControls.UIRadioButton();
            this.explorerBarContainerControl4 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.uiRadioButtonSprJOP = new Janus.Windows.EditControls.UIRadioButton();
            this.uiRadioButtonSprJST = new Janus.Windows.EditControls.UIRadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.uiRadioButtonWgDatyWyslaniaJST = new Janus.Windows.EditControls.UIRadioButton();
            this.uiRadioWgDatyStatusu = new Janus.Windows.EditControls.UIRadioButton();
            this.uiCheckBoxRowniezNiepotwierdzonePrzezRIO = new Janus.Windows.EditControls.UICheckBox();
            this.explorerBarContainerControl3 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.chkRbZtk = new Janus.Windows.EditControls.UICheckBox();
            this.chkRbndskz = new Janus.Windows.EditControls.UICheckBox();
            this.chkRbndspr = new Janus.Windows.EditControls.UICheckBox();
            this.labelBskon = new System.Windows.Forms.Label();
            this.chkBskonPasywa = new Janus.Windows.EditControls.UICheckBox();
            this.chkBskonAktywa = new Janus.Windows.EditControls.UICheckBox();
            this.chkRbndsdu = new Janus.Windows.EditControls.UICheckBox();
            this.chkRbndsfd = new Janus.Windows.EditControls.UICheckBox();
            this.chkRb28nws = new Janus.Windows.EditControls.UICheckBox();
            this.chkRbZzk = new Janus.Windows.EditControls.UICheckBox();
            this.chkRbZdu = new Janus.Windows.EditControls.UICheckBox();
            this.uiZaznaczSprawButton = new Widok.Common.BestiaUIButton();
            this.chkRb34s = new Janus.Windows.EditControls.UICheckBox();
            this.chkRb30s = new Janus.Windows.EditControls.UICheckBox();
            this.chkRbUZc4 = new Janus.Windows.EditControls.UICheckBox();
            this.chkRbUZc3 = new Janus.Windows.EditControls.UICheckBox();
            this.chkRbUZc2 = new Janus.Windows.EditControls.UICheckBox();
            this.chkRbUZc1 = new Janus.Windows.EditControls.UICheckBox();
            this.chkRbUZsw = new Janus.Windows.EditControls.UICheckBox();
            this.chkRbUZ = new Janus.Windows.EditControls.UICheckBox();
            this.chkRbUN = new Janus.Windows.EditControls.UICheckBox();
            this.chkRbNpg = new Janus.Windows.EditControls.UICheckBox();
            this.chkRbN4 = new Janus.Windows.EditControls.UICheckBox();
            this.chkRb28sd = new Janus.Windows.EditControls.UICheckBox();
            this.chkRbZpg = new Janus.Windows.EditControls.UICheckBox();
            this.chkRb34 = new Janus.Windows.EditControls.UICheckBox();
            this.chkRb33 = new Janus.Windows.EditControls.UICheckBox();
            this.chkRb32 = new Janus.Windows.EditControls.UICheckBox();
            this.chkRb31 = new Janus.Windows.EditControls.UICheckBox();
            this.chkRb30 = new Janus.Windows.EditControls.UICheckBox();
            this.chkRbPDP = new Janus.Windows.EditControls.UICheckBox();
            this.chkRbNDS = new Janus.Windows.EditControls.UICheckBox();
            this.chkRbN = new Janus.Windows.EditControls.UICheckBox();
            this.chkRbZkp = new Janus.Windows.EditControls.UICheckBox();
            this.chkRbZzu = new Janus.Windows.EditControls.UICheckBox();
            this.chkRbZpw = new Janus.Windows.EditControls.UICheckBox();
            this.chkRbZkz = new Janus.Windows.EditControls.UICheckBox();
            this.chkRbZ = new Janus.Windows.EditControls.UICheckBox();
            this.chkRb28s = new Janus.Windows.EditControls.UICheckBox();
            this.chkRb27s = new Janus.Windows.EditControls.UICheckBox();
            this.explorerBarContainerControl5 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.uiZaznaczZalPlanButton = new Widok.Common.BestiaUIButton();
            this.chkPrzedsWPFUchwaly = new Janus.Windows.EditControls.UICheckBox();
            this.chkPrzedsWPFProjekty = new Janus.Windows.EditControls.UICheckBox();
            this.chkWPFUchwaly = new Janus.Windows.EditControls.UICheckBox();
            this.chkWPFProjekty = new Janus.Windows.EditControls.UICheckBox();
            this.explorerBarContainerControl2 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.uiRaportGrid = new Velletec.Library.Grid.Grid();
            this.explorerBar = new Widok.Common.BestiaExplorerBar();
            this.uiButtonEksport = new Widok.Common.BestiaUIButton();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this._uiEksport = new Janus.Windows.UI.CommandBars.UICommand("_uiEksport");
            this._uiEksport1 = new Janus.Windows.UI.CommandBars.UICommand("_uiEksport");
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            this.explorerBarContainerControl1.SuspendLayout();
            this.explorerBarContainerControl6.SuspendLayout();
            this.explorerBarContainerControl4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.explorerBarContainerControl3.SuspendLayout();
            this.explorerBarContainerControl5.SuspendLayout();
            this.explorerBarContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiRaportGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
            this.explorerBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiAnulujButton
            // 
            this.uiAnulujButton.Location = new System.Drawing.Point(563, 460);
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
            this.uiOKButton.Location = new System.Drawing.Point(432, 460);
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
            this.uiOKButton.Visible = false;
            // 
            // uiGroupBox1.Container
            // 
            this.uiGroupBox1.Controls.Add(this.uiButtonEksport);
            this.uiGroupBox1.Location = new System.Drawing.Point(3, 445);
            this.uiGroupBox1.Size = new System.Drawing.Size(644, 48);
            // 
            // uiCommandBar1
            // 
            this.uiCommandBar1.Size = new System.Drawing.Size(648, 26);
            // 
            // uiCommandBar2
            // 
            this.uiCommandBar2.Size = new System.Drawing.Size(41, 28);
            // 
            // uiCommandBar3
            // 
            this.uiCommandBar3.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiEksport1});
            this.uiCommandBar3.Size = new System.Drawing.Size(338, 28);
            // 
            // uiCommandManager
            // 
            this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiEksport});
            // 
            // explorerBarContainerControl1
            // 
            this.explorerBarContainerControl1.Controls.Add(this._uiOkresComboBox);
            this.explorerBarContainerControl1.Controls.Add(this._uiOkresLabel);
            this.explorerBarContainerControl1.Controls.Add(this.bestiaUIButtonKatalog);
            this.explorerBarContainerControl1.Controls.Add(this.editBoxKatalog);
            this.explorerBarContainerControl1.Controls.Add(this.labelKatalog);
            this.explorerBarContainerControl1.Controls.Add(this.calendarComboData);
            this.explorerBarContainerControl1.Controls.Add(this.labelData);
            this.explorerBarContainerControl1.Controls.Add(this.labelRok);
            this.explorerBarContainerControl1.Controls.Add(this.integerUpDownRok);
            this.explorerBarContainerControl1.Location = new System.Drawing.Point(4, 27);
            this.explorerBarContainerControl1.Name = "explorerBarContainerControl1";
            this.explorerBarContainerControl1.Size = new System.Drawing.Size(640, 77);
            this.explorerBarContainerControl1.TabIndex = 1;
            // 
            // _uiOkresComboBox
            // 
            this._uiOkresComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiOkresComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._uiOkresComboBox.Location = new System.Drawing.Point(351, 56);
            this._uiOkresComboBox.Name = "_uiOkresComboBox";
            this._uiOkresComboBox.Size = new System.Drawing.Size(266, 20);
            this._uiOkresComboBox.TabIndex = 13;
            this._uiOkresComboBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            // 
            // _uiOkresLabel
            // 
            this._uiOkresLabel.BackColor = System.Drawing.Color.Transparent;
            this._uiOkresLabel.Location = new System.Drawing.Point(310, 56);
            this._uiOkresLabel.Name = "_uiOkresLabel";
            this._uiOkresLabel.Size = new System.Drawing.Size(35, 16);
            this._uiOkresLabel.TabIndex = 12;
            this._uiOkresLabel.Text = "Okres";
            // 
            // bestiaUIButtonKatalog
            // 
            this.bestiaUIButtonKatalog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bestiaUIButtonKatalog.Appearance = Janus.Windows.UI.Appearance.Flat;
            this.bestiaUIButtonKatalog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bestiaUIButtonKatalog.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this.bestiaUIButtonKatalog.Location = new System.Drawing.Point(529, 8);
            this.bestiaUIButtonKatalog.Name = "bestiaUIButtonKatalog";
            this.bestiaUIButtonKatalog.ShowFocusRectangle = false;
            this.bestiaUIButtonKatalog.Size = new System.Drawing.Size(88, 20);
            this.bestiaUIButtonKatalog.UseThemes = false;
            this.bestiaUIButtonKatalog.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.bestiaUIButtonKatalog.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.bestiaUIButtonKatalog.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.bestiaUIButtonKatalog.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.bestiaUIButtonKatalog.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.bestiaUIButtonKatalog.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.bestiaUIButtonKatalog.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.bestiaUIButtonKatalog.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.bestiaUIButtonKatalog.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.bestiaUIButtonKatalog.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.bestiaUIButtonKatalog.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.bestiaUIButtonKatalog.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.bestiaUIButtonKatalog.TabIndex = 2;
            this.bestiaUIButtonKatalog.Text = "Wybierz";
            this.bestiaUIButtonKatalog.Click += new System.EventHandler(this.bestiaUIButtonKatalog_Click);
            // 
            // editBoxKatalog
            // 
            this.editBoxKatalog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editBoxKatalog.Location = new System.Drawing.Point(112, 8);
            this.editBoxKatalog.Name = "editBoxKatalog";
            this.editBoxKatalog.Size = new System.Drawing.Size(640, 20);
            this.editBoxKatalog.TabIndex = 1;
            this.editBoxKatalog.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            this.editBoxKatalog.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // labelKatalog
            // 
            this.labelKatalog.BackColor = System.Drawing.Color.Transparent;
            this.labelKatalog.Location = new System.Drawing.Point(8, 8);
            this.labelKatalog.Name = "labelKatalog";
            this.labelKatalog.Size = new System.Drawing.Size(100, 23);
            this.labelKatalog.TabIndex = 0;
            this.labelKatalog.Text = "Folder";
            // 
            // calendarComboData
            // 
            this.calendarComboData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.calendarComboData.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.calendarComboData.Location = new System.Drawing.Point(112, 32);
            this.calendarComboData.Name = "calendarComboData";
            this.calendarComboData.Size = new System.Drawing.Size(640, 20);
            this.calendarComboData.TabIndex = 4;
            this.calendarComboData.TodayButtonText = "Dziś";
            this.calendarComboData.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // labelData
            // 
            this.labelData.BackColor = System.Drawing.Color.Transparent;
            this.labelData.Location = new System.Drawing.Point(8, 32);
            this.labelData.Name = "labelData";
            this.labelData.Size = new System.Drawing.Size(100, 23);
            this.labelData.TabIndex = 3;
            this.labelData.Text = "Stan na";
            // 
            // labelRok
            // 
            this.labelRok.BackColor = System.Drawing.Color.Transparent;
            this.labelRok.Location = new System.Drawing.Point(8, 56);
            this.labelRok.Name = "labelRok";
            this.labelRok.Size = new System.Drawing.Size(100, 23);
            this.labelRok.TabIndex = 5;
            this.labelRok.Text = "Rok";
            // 
            // integerUpDownRok
            // 
            this.integerUpDownRok.Location = new System.Drawing.Point(112, 56);
            this.integerUpDownRok.Maximum = 3000;
            this.integerUpDownRok.Minimum = 2000;
            this.integerUpDownRok.Name = "integerUpDownRok";
            this.integerUpDownRok.Size = new System.Drawing.Size(192, 20);
            this.integerUpDownRok.TabIndex = 6;
            this.integerUpDownRok.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            this.integerUpDownRok.Value = 2000;
            this.integerUpDownRok.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // explorerBarContainerControl6
            // 
            this.explorerBarContainerControl6.Controls.Add(this.uiCSVRadioButton);
            this.explorerBarContainerControl6.Controls.Add(this.uiDBFRadioButton);
            this.explorerBarContainerControl6.Location = new System.Drawing.Point(4, 132);
            this.explorerBarContainerControl6.Name = "explorerBarContainerControl6";
            this.explorerBarContainerControl6.Size = new System.Drawing.Size(640, 31);
            this.explorerBarContainerControl6.TabIndex = 7;
            // 
            // uiCSVRadioButton
            // 
            this.uiCSVRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.uiCSVRadioButton.Location = new System.Drawing.Point(126, 3);
            this.uiCSVRadioButton.Name = "uiCSVRadioButton";
            this.uiCSVRadioButton.Size = new System.Drawing.Size(104, 23);
            this.uiCSVRadioButton.TabIndex = 1;
            this.uiCSVRadioButton.Text = "CSV";
            // 
            // uiDBFRadioButton
            // 
            this.uiDBFRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.uiDBFRadioButton.Location = new System.Drawing.Point(16, 3);
            this.uiDBFRadioButton.Name = "uiDBFRadioButton";
            this.uiDBFRadioButton.Size = new System.Drawing.Size(104, 23);
            this.uiDBFRadioButton.TabIndex = 0;
            this.uiDBFRadioButton.Text = "DBF";
            // 
            // explorerBarContainerControl4
            // 
            this.explorerBarContainerControl4.Controls.Add(this.groupBox2);
            this.explorerBarContainerControl4.Controls.Add(this.groupBox1);
            this.explorerBarContainerControl4.Controls.Add(this.uiCheckBoxRowniezNiepotwierdzonePrzezRIO);
            this.explorerBarContainerControl4.Location = new System.Drawing.Point(4, 191);
            this.explorerBarContainerControl4.Name = "explorerBarContainerControl4";
            this.explorerBarContainerControl4.Size = new System.Drawing.Size(640, 85);
            this.explorerBarContainerControl4.TabIndex = 4;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.uiRadioButtonSprJOP);
            this.groupBox2.Controls.Add(this.uiRadioButtonSprJST);
            this.groupBox2.Location = new System.Drawing.Point(354, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(290, 42);
            this.groupBox2.TabIndex = 24;
            this.groupBox2.TabStop = false;
            // 
            // uiRadioButtonSprJOP
            // 
            this.uiRadioButtonSprJOP.BackColor = System.Drawing.Color.Transparent;
            this.uiRadioButtonSprJOP.Location = new System.Drawing.Point(137, 5);
            this.uiRadioButtonSprJOP.Name = "uiRadioButtonSprJOP";
            this.uiRadioButtonSprJOP.Size = new System.Drawing.Size(147, 23);
            this.uiRadioButtonSprJOP.TabIndex = 24;
            this.uiRadioButtonSprJOP.Text = "sprawozdania JOP";
            // 
            // uiRadioButtonSprJST
            // 
            this.uiRadioButtonSprJST.BackColor = System.Drawing.Color.Transparent;
            this.uiRadioButtonSprJST.Location = new System.Drawing.Point(6, 5);
            this.uiRadioButtonSprJST.Name = "uiRadioButtonSprJST";
            this.uiRadioButtonSprJST.Size = new System.Drawing.Size(126, 23);
            this.uiRadioButtonSprJST.TabIndex = 23;
            this.uiRadioButtonSprJST.Text = "sprawozdania JST";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.uiRadioButtonWgDatyWyslaniaJST);
            this.groupBox1.Controls.Add(this.uiRadioWgDatyStatusu);
            this.groupBox1.Location = new System.Drawing.Point(11, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(334, 42);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            // 
            // uiRadioButtonWgDatyWyslaniaJST
            // 
            this.uiRadioButtonWgDatyWyslaniaJST.BackColor = System.Drawing.Color.Transparent;
            this.uiRadioButtonWgDatyWyslaniaJST.Location = new System.Drawing.Point(137, 8);
            this.uiRadioButtonWgDatyWyslaniaJST.Name = "uiRadioButtonWgDatyWyslaniaJST";
            this.uiRadioButtonWgDatyWyslaniaJST.Size = new System.Drawing.Size(183, 23);
            this.uiRadioButtonWgDatyWyslaniaJST.TabIndex = 4;
            this.uiRadioButtonWgDatyWyslaniaJST.Text = "według daty wysłania przez JST";
            // 
            // uiRadioWgDatyStatusu
            // 
            this.uiRadioWgDatyStatusu.BackColor = System.Drawing.Color.Transparent;
            this.uiRadioWgDatyStatusu.Location = new System.Drawing.Point(6, 6);
            this.uiRadioWgDatyStatusu.Name = "uiRadioWgDatyStatusu";
            this.uiRadioWgDatyStatusu.Size = new System.Drawing.Size(145, 23);
            this.uiRadioWgDatyStatusu.TabIndex = 3;
            this.uiRadioWgDatyStatusu.Text = "według daty statusu";
            // 
            // uiCheckBoxRowniezNiepotwierdzonePrzezRIO
            // 
            this.uiCheckBoxRowniezNiepotwierdzonePrzezRIO.BackColor = System.Drawing.Color.Transparent;
            this.uiCheckBoxRowniezNiepotwierdzonePrzezRIO.Checked = true;
            this.uiCheckBoxRowniezNiepotwierdzonePrzezRIO.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiCheckBoxRowniezNiepotwierdzonePrzezRIO.Location = new System.Drawing.Point(16, 48);
            this.uiCheckBoxRowniezNiepotwierdzonePrzezRIO.Name = "uiCheckBoxRowniezNiepotwierdzonePrzezRIO";
            this.uiCheckBoxRowniezNiepotwierdzonePrzezRIO.Size = new System.Drawing.Size(329, 33);
            this.uiCheckBoxRowniezNiepotwierdzonePrzezRIO.TabIndex = 20;
            this.uiCheckBoxRowniezNiepotwierdzonePrzezRIO.Text = "Uwzględniaj również dokumenty niezatwierdzone przez RIO";
            this.uiCheckBoxRowniezNiepotwierdzonePrzezRIO.CheckedChanged += new System.EventHandler(this.UiCheckBoxRowniezNiepotwierdzonePrzezRIO_CheckedChanged);
            // 
            // explorerBarContainerControl3
            // 
            this.explorerBarContainerControl3.Controls.Add(this.chkRbZtk);
            this.explorerBarContainerControl3.Controls.Add(this.chkRbndskz);
            this.explorerBarContainerControl3.Controls.Add(this.chkRbndspr);
            this.explorerBarContainerControl3.Controls.Add(this.labelBskon);
            this.explorerBarContainerControl3.Controls.Add(this.chkBskonPasywa);
            this.explorerBarContainerControl3.Controls.Add(this.chkBskonAktywa);
            this.explorerBarContainerControl3.Controls.Add(this.chkRbndsdu);
            this.explorerBarContainerControl3.Controls.Add(this.chkRbndsfd);
            this.explorerBarContainerControl3.Controls.Add(this.chkRb28nws);
            this.explorerBarContainerControl3.Controls.Add(this.chkRbZzk);
            this.explorerBarContainerControl3.Controls.Add(this.chkRbZdu);
            this.explorerBarContainerControl3.Controls.Add(this.uiZaznaczSprawButton);
            this.explorerBarContainerControl3.Controls.Add(this.chkRb34s);
            this.explorerBarContainerControl3.Controls.Add(this.chkRb30s);
            this.explorerBarContainerControl3.Controls.Add(this.chkRbUZc4);
            this.explorerBarContainerControl3.Controls.Add(this.chkRbUZc3);
            this.explorerBarContainerControl3.Controls.Add(this.chkRbUZc2);
            this.explorerBarContainerControl3.Controls.Add(this.chkRbUZc1);
            this.explorerBarContainerControl3.Controls.Add(this.chkRbUZsw);
            this.explorerBarContainerControl3.Controls.Add(this.chkRbUZ);
            this.explorerBarContainerControl3.Controls.Add(this.chkRbUN);
            this.explorerBarContainerControl3.Controls.Add(this.chkRbNpg);
            this.explorerBarContainerControl3.Controls.Add(this.chkRbN4);
            this.explorerBarContainerControl3.Controls.Add(this.chkRb28sd);
            this.explorerBarContainerControl3.Controls.Add(this.chkRbZpg);
            this.explorerBarContainerControl3.Controls.Add(this.chkRb34);
            this.explorerBarContainerControl3.Controls.Add(this.chkRb33);
            this.explorerBarContainerControl3.Controls.Add(this.chkRb32);
            this.explorerBarContainerControl3.Controls.Add(this.chkRb31);
            this.explorerBarContainerControl3.Controls.Add(this.chkRb30);
            this.explorerBarContainerControl3.Controls.Add(this.chkRbPDP);
            this.explorerBarContainerControl3.Controls.Add(this.chkRbNDS);
            this.explorerBarContainerControl3.Controls.Add(this.chkRbN);
            this.explorerBarContainerControl3.Controls.Add(this.chkRbZkp);
            this.explorerBarContainerControl3.Controls.Add(this.chkRbZzu);
            this.explorerBarContainerControl3.Controls.Add(this.chkRbZpw);
            this.explorerBarContainerControl3.Controls.Add(this.chkRbZkz);
            this.explorerBarContainerControl3.Controls.Add(this.chkRbZ);
            this.explorerBarContainerControl3.Controls.Add(this.chkRb28s);
            this.explorerBarContainerControl3.Controls.Add(this.chkRb27s);
            this.explorerBarContainerControl3.Location = new System.Drawing.Point(4, 255);
            this.explorerBarContainerControl3.Name = "explorerBarContainerControl3";
            this.explorerBarContainerControl3.Size = new System.Drawing.Size(640, 137);
            this.explorerBarContainerControl3.TabIndex = 3;
            // 
            // chkRbZtk
            // 
            this.chkRbZtk.BackColor = System.Drawing.Color.Transparent;
            this.chkRbZtk.Checked = true;
            this.chkRbZtk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRbZtk.Location = new System.Drawing.Point(152, 199);
            this.chkRbZtk.Name = "chkRbZtk";
            this.chkRbZtk.Size = new System.Drawing.Size(104, 23);
            this.chkRbZtk.TabIndex = 44;
            this.chkRbZtk.Text = "Rb-Ztk";
            // 
            // chkRbndskz
            // 
            this.chkRbndskz.BackColor = System.Drawing.Color.Transparent;
            this.chkRbndskz.Checked = true;
            this.chkRbndskz.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRbndskz.Location = new System.Drawing.Point(32, 256);
            this.chkRbndskz.Name = "chkRbndskz";
            this.chkRbndskz.Size = new System.Drawing.Size(104, 23);
            this.chkRbndskz.TabIndex = 43;
            this.chkRbndskz.Text = "Rb-NDSkz";
            // 
            // chkRbndspr
            // 
            this.chkRbndspr.BackColor = System.Drawing.Color.Transparent;
            this.chkRbndspr.Checked = true;
            this.chkRbndspr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRbndspr.Location = new System.Drawing.Point(32, 236);
            this.chkRbndspr.Name = "chkRbndspr";
            this.chkRbndspr.Size = new System.Drawing.Size(104, 23);
            this.chkRbndspr.TabIndex = 42;
            this.chkRbndspr.Text = "Rb-NDSpr";
            // 
            // labelBskon
            // 
            this.labelBskon.BackColor = System.Drawing.Color.Transparent;
            this.labelBskon.Location = new System.Drawing.Point(365, 182);
            this.labelBskon.Name = "labelBskon";
            this.labelBskon.Size = new System.Drawing.Size(142, 17);
            this.labelBskon.TabIndex = 14;
            this.labelBskon.Text = "Bilans skonsolidowany";
            // 
            // chkBskonPasywa
            // 
            this.chkBskonPasywa.BackColor = System.Drawing.Color.Transparent;
            this.chkBskonPasywa.Checked = true;
            this.chkBskonPasywa.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBskonPasywa.Location = new System.Drawing.Point(384, 216);
            this.chkBskonPasywa.Name = "chkBskonPasywa";
            this.chkBskonPasywa.Size = new System.Drawing.Size(166, 23);
            this.chkBskonPasywa.TabIndex = 41;
            this.chkBskonPasywa.Text = "Pasywa";
            // 
            // chkBskonAktywa
            // 
            this.chkBskonAktywa.BackColor = System.Drawing.Color.Transparent;
            this.chkBskonAktywa.Checked = true;
            this.chkBskonAktywa.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBskonAktywa.Location = new System.Drawing.Point(384, 196);
            this.chkBskonAktywa.Name = "chkBskonAktywa";
            this.chkBskonAktywa.Size = new System.Drawing.Size(236, 23);
            this.chkBskonAktywa.TabIndex = 40;
            this.chkBskonAktywa.Text = "Aktywa";
            // 
            // chkRbndsdu
            // 
            this.chkRbndsdu.BackColor = System.Drawing.Color.Transparent;
            this.chkRbndsdu.Checked = true;
            this.chkRbndsdu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRbndsdu.Location = new System.Drawing.Point(32, 216);
            this.chkRbndsdu.Name = "chkRbndsdu";
            this.chkRbndsdu.Size = new System.Drawing.Size(104, 23);
            this.chkRbndsdu.TabIndex = 38;
            this.chkRbndsdu.Text = "Rb-NDSdu";
            // 
            // chkRbndsfd
            // 
            this.chkRbndsfd.BackColor = System.Drawing.Color.Transparent;
            this.chkRbndsfd.Checked = true;
            this.chkRbndsfd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRbndsfd.Location = new System.Drawing.Point(32, 196);
            this.chkRbndsfd.Name = "chkRbndsfd";
            this.chkRbndsfd.Size = new System.Drawing.Size(104, 23);
            this.chkRbndsfd.TabIndex = 37;
            this.chkRbndsfd.Text = "Rb-NDSfd";
            // 
            // chkRb28nws
            // 
            this.chkRb28nws.BackColor = System.Drawing.Color.Transparent;
            this.chkRb28nws.Checked = true;
            this.chkRb28nws.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRb28nws.Location = new System.Drawing.Point(24, 80);
            this.chkRb28nws.Name = "chkRb28nws";
            this.chkRb28nws.Size = new System.Drawing.Size(104, 23);
            this.chkRb28nws.TabIndex = 36;
            this.chkRb28nws.Text = "Rb-28nws";
            // 
            // chkRbZzk
            // 
            this.chkRbZzk.BackColor = System.Drawing.Color.Transparent;
            this.chkRbZzk.Checked = true;
            this.chkRbZzk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRbZzk.Location = new System.Drawing.Point(152, 176);
            this.chkRbZzk.Name = "chkRbZzk";
            this.chkRbZzk.Size = new System.Drawing.Size(104, 23);
            this.chkRbZzk.TabIndex = 35;
            this.chkRbZzk.Text = "Rb-Zzk";
            // 
            // chkRbZdu
            // 
            this.chkRbZdu.BackColor = System.Drawing.Color.Transparent;
            this.chkRbZdu.Checked = true;
            this.chkRbZdu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRbZdu.Location = new System.Drawing.Point(152, 152);
            this.chkRbZdu.Name = "chkRbZdu";
            this.chkRbZdu.Size = new System.Drawing.Size(104, 23);
            this.chkRbZdu.TabIndex = 34;
            this.chkRbZdu.Text = "Rb-Zdu";
            // 
            // uiZaznaczSprawButton
            // 
            this.uiZaznaczSprawButton.Appearance = Janus.Windows.UI.Appearance.Flat;
            this.uiZaznaczSprawButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiZaznaczSprawButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this.uiZaznaczSprawButton.Location = new System.Drawing.Point(479, 8);
            this.uiZaznaczSprawButton.Name = "uiZaznaczSprawButton";
            this.uiZaznaczSprawButton.ShowFocusRectangle = false;
            this.uiZaznaczSprawButton.Size = new System.Drawing.Size(75, 23);
            this.uiZaznaczSprawButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiZaznaczSprawButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiZaznaczSprawButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZaznaczSprawButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiZaznaczSprawButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiZaznaczSprawButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZaznaczSprawButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiZaznaczSprawButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiZaznaczSprawButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZaznaczSprawButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiZaznaczSprawButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiZaznaczSprawButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZaznaczSprawButton.TabIndex = 33;
            this.uiZaznaczSprawButton.Text = "Zaznacz";
            this.uiZaznaczSprawButton.UseThemes = false;
            this.uiZaznaczSprawButton.Click += new System.EventHandler(this.uiZaznaczSprawButton_Click);
            // 
            // chkRb34s
            // 
            this.chkRb34s.BackColor = System.Drawing.Color.Transparent;
            this.chkRb34s.Checked = true;
            this.chkRb34s.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRb34s.Location = new System.Drawing.Point(262, 152);
            this.chkRb34s.Name = "chkRb34s";
            this.chkRb34s.Size = new System.Drawing.Size(104, 23);
            this.chkRb34s.TabIndex = 27;
            this.chkRb34s.Text = "Rb-34s";
            // 
            // chkRb30s
            // 
            this.chkRb30s.BackColor = System.Drawing.Color.Transparent;
            this.chkRb30s.Checked = true;
            this.chkRb30s.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRb30s.Location = new System.Drawing.Point(262, 32);
            this.chkRb30s.Name = "chkRb30s";
            this.chkRb30s.Size = new System.Drawing.Size(104, 23);
            this.chkRb30s.TabIndex = 26;
            this.chkRb30s.Text = "Rb-30s";
            // 
            // chkRbUZc4
            // 
            this.chkRbUZc4.BackColor = System.Drawing.Color.Transparent;
            this.chkRbUZc4.Checked = true;
            this.chkRbUZc4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRbUZc4.Location = new System.Drawing.Point(384, 152);
            this.chkRbUZc4.Name = "chkRbUZc4";
            this.chkRbUZc4.Size = new System.Drawing.Size(104, 23);
            this.chkRbUZc4.TabIndex = 25;
            this.chkRbUZc4.Text = "Rb-UZc4";
            // 
            // chkRbUZc3
            // 
            this.chkRbUZc3.BackColor = System.Drawing.Color.Transparent;
            this.chkRbUZc3.Checked = true;
            this.chkRbUZc3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRbUZc3.Location = new System.Drawing.Point(384, 128);
            this.chkRbUZc3.Name = "chkRbUZc3";
            this.chkRbUZc3.Size = new System.Drawing.Size(104, 23);
            this.chkRbUZc3.TabIndex = 24;
            this.chkRbUZc3.Text = "Rb-UZc3";
            // 
            // chkRbUZc2
            // 
            this.chkRbUZc2.BackColor = System.Drawing.Color.Transparent;
            this.chkRbUZc2.Checked = true;
            this.chkRbUZc2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRbUZc2.Location = new System.Drawing.Point(384, 104);
            this.chkRbUZc2.Name = "chkRbUZc2";
            this.chkRbUZc2.Size = new System.Drawing.Size(104, 23);
            this.chkRbUZc2.TabIndex = 23;
            this.chkRbUZc2.Text = "Rb-UZc2";
            // 
            // chkRbUZc1
            // 
            this.chkRbUZc1.BackColor = System.Drawing.Color.Transparent;
            this.chkRbUZc1.Checked = true;
            this.chkRbUZc1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRbUZc1.Location = new System.Drawing.Point(384, 80);
            this.chkRbUZc1.Name = "chkRbUZc1";
            this.chkRbUZc1.Size = new System.Drawing.Size(104, 23);
            this.chkRbUZc1.TabIndex = 22;
            this.chkRbUZc1.Text = "Rb-UZc1";
            // 
            // chkRbUZsw
            // 
            this.chkRbUZsw.BackColor = System.Drawing.Color.Transparent;
            this.chkRbUZsw.Checked = true;
            this.chkRbUZsw.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRbUZsw.Location = new System.Drawing.Point(384, 56);
            this.chkRbUZsw.Name = "chkRbUZsw";
            this.chkRbUZsw.Size = new System.Drawing.Size(104, 23);
            this.chkRbUZsw.TabIndex = 21;
            this.chkRbUZsw.Text = "Rb-UZsw";
            // 
            // chkRbUZ
            // 
            this.chkRbUZ.BackColor = System.Drawing.Color.Transparent;
            this.chkRbUZ.Checked = true;
            this.chkRbUZ.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRbUZ.Location = new System.Drawing.Point(368, 32);
            this.chkRbUZ.Name = "chkRbUZ";
            this.chkRbUZ.Size = new System.Drawing.Size(104, 23);
            this.chkRbUZ.TabIndex = 20;
            this.chkRbUZ.Text = "Rb-UZ";
            // 
            // chkRbUN
            // 
            this.chkRbUN.BackColor = System.Drawing.Color.Transparent;
            this.chkRbUN.Checked = true;
            this.chkRbUN.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRbUN.Location = new System.Drawing.Point(368, 8);
            this.chkRbUN.Name = "chkRbUN";
            this.chkRbUN.Size = new System.Drawing.Size(104, 23);
            this.chkRbUN.TabIndex = 19;
            this.chkRbUN.Text = "Rb-UN";
            // 
            // chkRbNpg
            // 
            this.chkRbNpg.BackColor = System.Drawing.Color.Transparent;
            this.chkRbNpg.Checked = true;
            this.chkRbNpg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRbNpg.Location = new System.Drawing.Point(40, 152);
            this.chkRbNpg.Name = "chkRbNpg";
            this.chkRbNpg.Size = new System.Drawing.Size(104, 23);
            this.chkRbNpg.TabIndex = 18;
            this.chkRbNpg.Text = "Rb-Npg";
            // 
            // chkRbN4
            // 
            this.chkRbN4.BackColor = System.Drawing.Color.Transparent;
            this.chkRbN4.Checked = true;
            this.chkRbN4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRbN4.Location = new System.Drawing.Point(40, 128);
            this.chkRbN4.Name = "chkRbN4";
            this.chkRbN4.Size = new System.Drawing.Size(104, 23);
            this.chkRbN4.TabIndex = 17;
            this.chkRbN4.Text = "Rb-N4";
            // 
            // chkRb28sd
            // 
            this.chkRb28sd.BackColor = System.Drawing.Color.Transparent;
            this.chkRb28sd.Checked = true;
            this.chkRb28sd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRb28sd.Location = new System.Drawing.Point(32, 56);
            this.chkRb28sd.Name = "chkRb28sd";
            this.chkRb28sd.Size = new System.Drawing.Size(104, 23);
            this.chkRb28sd.TabIndex = 16;
            this.chkRb28sd.Text = "Rb-28sd";
            // 
            // chkRbZpg
            // 
            this.chkRbZpg.BackColor = System.Drawing.Color.Transparent;
            this.chkRbZpg.Checked = true;
            this.chkRbZpg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRbZpg.Location = new System.Drawing.Point(152, 32);
            this.chkRbZpg.Name = "chkRbZpg";
            this.chkRbZpg.Size = new System.Drawing.Size(104, 23);
            this.chkRbZpg.TabIndex = 15;
            this.chkRbZpg.Text = "Rb-Zpg";
            // 
            // chkRb34
            // 
            this.chkRb34.BackColor = System.Drawing.Color.Transparent;
            this.chkRb34.Checked = true;
            this.chkRb34.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRb34.Location = new System.Drawing.Point(262, 128);
            this.chkRb34.Name = "chkRb34";
            this.chkRb34.Size = new System.Drawing.Size(104, 23);
            this.chkRb34.TabIndex = 14;
            this.chkRb34.Text = "Rb-34";
            // 
            // chkRb33
            // 
            this.chkRb33.BackColor = System.Drawing.Color.Transparent;
            this.chkRb33.Checked = true;
            this.chkRb33.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRb33.Location = new System.Drawing.Point(262, 104);
            this.chkRb33.Name = "chkRb33";
            this.chkRb33.Size = new System.Drawing.Size(104, 23);
            this.chkRb33.TabIndex = 13;
            this.chkRb33.Text = "Rb-33";
            // 
            // chkRb32
            // 
            this.chkRb32.BackColor = System.Drawing.Color.Transparent;
            this.chkRb32.Checked = true;
            this.chkRb32.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRb32.Location = new System.Drawing.Point(262, 80);
            this.chkRb32.Name = "chkRb32";
            this.chkRb32.Size = new System.Drawing.Size(104, 23);
            this.chkRb32.TabIndex = 12;
            this.chkRb32.Text = "Rb-32";
            // 
            // chkRb31
            // 
            this.chkRb31.BackColor = System.Drawing.Color.Transparent;
            this.chkRb31.Checked = true;
            this.chkRb31.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRb31.Location = new System.Drawing.Point(262, 56);
            this.chkRb31.Name = "chkRb31";
            this.chkRb31.Size = new System.Drawing.Size(104, 23);
            this.chkRb31.TabIndex = 11;
            this.chkRb31.Text = "Rb-31";
            // 
            // chkRb30
            // 
            this.chkRb30.BackColor = System.Drawing.Color.Transparent;
            this.chkRb30.Checked = true;
            this.chkRb30.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRb30.Location = new System.Drawing.Point(262, 8);
            this.chkRb30.Name = "chkRb30";
            this.chkRb30.Size = new System.Drawing.Size(104, 23);
            this.chkRb30.TabIndex = 10;
            this.chkRb30.Text = "Rb-30";
            // 
            // chkRbPDP
            // 
            this.chkRbPDP.BackColor = System.Drawing.Color.Transparent;
            this.chkRbPDP.Checked = true;
            this.chkRbPDP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRbPDP.Location = new System.Drawing.Point(262, 176);
            this.chkRbPDP.Name = "chkRbPDP";
            this.chkRbPDP.Size = new System.Drawing.Size(104, 23);
            this.chkRbPDP.TabIndex = 9;
            this.chkRbPDP.Text = "Rb-PDP";
            // 
            // chkRbNDS
            // 
            this.chkRbNDS.BackColor = System.Drawing.Color.Transparent;
            this.chkRbNDS.Checked = true;
            this.chkRbNDS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRbNDS.Location = new System.Drawing.Point(24, 176);
            this.chkRbNDS.Name = "chkRbNDS";
            this.chkRbNDS.Size = new System.Drawing.Size(104, 23);
            this.chkRbNDS.TabIndex = 8;
            this.chkRbNDS.Text = "Rb-NDS";
            // 
            // chkRbN
            // 
            this.chkRbN.BackColor = System.Drawing.Color.Transparent;
            this.chkRbN.Checked = true;
            this.chkRbN.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRbN.Location = new System.Drawing.Point(24, 104);
            this.chkRbN.Name = "chkRbN";
            this.chkRbN.Size = new System.Drawing.Size(104, 23);
            this.chkRbN.TabIndex = 7;
            this.chkRbN.Text = "Rb-N";
            // 
            // chkRbZkp
            // 
            this.chkRbZkp.BackColor = System.Drawing.Color.Transparent;
            this.chkRbZkp.Checked = true;
            this.chkRbZkp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRbZkp.Location = new System.Drawing.Point(152, 128);
            this.chkRbZkp.Name = "chkRbZkp";
            this.chkRbZkp.Size = new System.Drawing.Size(104, 23);
            this.chkRbZkp.TabIndex = 6;
            this.chkRbZkp.Text = "Rb-Zkp";
            // 
            // chkRbZzu
            // 
            this.chkRbZzu.BackColor = System.Drawing.Color.Transparent;
            this.chkRbZzu.Checked = true;
            this.chkRbZzu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRbZzu.Location = new System.Drawing.Point(152, 104);
            this.chkRbZzu.Name = "chkRbZzu";
            this.chkRbZzu.Size = new System.Drawing.Size(104, 23);
            this.chkRbZzu.TabIndex = 5;
            this.chkRbZzu.Text = "Rb-Zzu";
            // 
            // chkRbZpw
            // 
            this.chkRbZpw.BackColor = System.Drawing.Color.Transparent;
            this.chkRbZpw.Checked = true;
            this.chkRbZpw.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRbZpw.Location = new System.Drawing.Point(152, 80);
            this.chkRbZpw.Name = "chkRbZpw";
            this.chkRbZpw.Size = new System.Drawing.Size(104, 23);
            this.chkRbZpw.TabIndex = 4;
            this.chkRbZpw.Text = "Rb-Zpw";
            // 
            // chkRbZkz
            // 
            this.chkRbZkz.BackColor = System.Drawing.Color.Transparent;
            this.chkRbZkz.Checked = true;
            this.chkRbZkz.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRbZkz.Location = new System.Drawing.Point(152, 56);
            this.chkRbZkz.Name = "chkRbZkz";
            this.chkRbZkz.Size = new System.Drawing.Size(104, 23);
            this.chkRbZkz.TabIndex = 3;
            this.chkRbZkz.Text = "Rb-Zkz";
            // 
            // chkRbZ
            // 
            this.chkRbZ.BackColor = System.Drawing.Color.Transparent;
            this.chkRbZ.Checked = true;
            this.chkRbZ.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRbZ.Location = new System.Drawing.Point(144, 8);
            this.chkRbZ.Name = "chkRbZ";
            this.chkRbZ.Size = new System.Drawing.Size(104, 23);
            this.chkRbZ.TabIndex = 2;
            this.chkRbZ.Text = "Rb-Z";
            // 
            // chkRb28s
            // 
            this.chkRb28s.BackColor = System.Drawing.Color.Transparent;
            this.chkRb28s.Checked = true;
            this.chkRb28s.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRb28s.Location = new System.Drawing.Point(24, 32);
            this.chkRb28s.Name = "chkRb28s";
            this.chkRb28s.Size = new System.Drawing.Size(104, 23);
            this.chkRb28s.TabIndex = 1;
            this.chkRb28s.Text = "Rb-28s";
            // 
            // chkRb27s
            // 
            this.chkRb27s.BackColor = System.Drawing.Color.Transparent;
            this.chkRb27s.Checked = true;
            this.chkRb27s.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRb27s.Location = new System.Drawing.Point(24, 8);
            this.chkRb27s.Name = "chkRb27s";
            this.chkRb27s.Size = new System.Drawing.Size(104, 23);
            this.chkRb27s.TabIndex = 0;
            this.chkRb27s.Text = "Rb-27s";
            // 
            // explorerBarContainerControl5
            // 
            this.explorerBarContainerControl5.Controls.Add(this.uiZaznaczZalPlanButton);
            this.explorerBarContainerControl5.Controls.Add(this.chkPrzedsWPFUchwaly);
            this.explorerBarContainerControl5.Controls.Add(this.chkPrzedsWPFProjekty);
            this.explorerBarContainerControl5.Controls.Add(this.chkWPFUchwaly);
            this.explorerBarContainerControl5.Controls.Add(this.chkWPFProjekty);
            this.explorerBarContainerControl5.Location = new System.Drawing.Point(4, 282);
            this.explorerBarContainerControl5.Name = "explorerBarContainerControl5";
            this.explorerBarContainerControl5.Size = new System.Drawing.Size(640, 137);
            this.explorerBarContainerControl5.TabIndex = 5;
            // 
            // uiZaznaczZalPlanButton
            // 
            this.uiZaznaczZalPlanButton.Appearance = Janus.Windows.UI.Appearance.Flat;
            this.uiZaznaczZalPlanButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiZaznaczZalPlanButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this.uiZaznaczZalPlanButton.Location = new System.Drawing.Point(479, 12);
            this.uiZaznaczZalPlanButton.Name = "uiZaznaczZalPlanButton";
            this.uiZaznaczZalPlanButton.ShowFocusRectangle = false;
            this.uiZaznaczZalPlanButton.Size = new System.Drawing.Size(75, 23);
            this.uiZaznaczZalPlanButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiZaznaczZalPlanButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiZaznaczZalPlanButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZaznaczZalPlanButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiZaznaczZalPlanButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiZaznaczZalPlanButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZaznaczZalPlanButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiZaznaczZalPlanButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiZaznaczZalPlanButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZaznaczZalPlanButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiZaznaczZalPlanButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiZaznaczZalPlanButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZaznaczZalPlanButton.TabIndex = 32;
            this.uiZaznaczZalPlanButton.Text = "Zaznacz";
            this.uiZaznaczZalPlanButton.UseThemes = false;
            this.uiZaznaczZalPlanButton.Click += new System.EventHandler(this.uiZaznaczZalPlanButton_Click);
            // 
            // chkPrzedsWPFUchwaly
            // 
            this.chkPrzedsWPFUchwaly.BackColor = System.Drawing.Color.Transparent;
            this.chkPrzedsWPFUchwaly.Checked = true;
            this.chkPrzedsWPFUchwaly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPrzedsWPFUchwaly.Location = new System.Drawing.Point(150, 29);
            this.chkPrzedsWPFUchwaly.Name = "chkPrzedsWPFUchwaly";
            this.chkPrzedsWPFUchwaly.Size = new System.Drawing.Size(201, 23);
            this.chkPrzedsWPFUchwaly.TabIndex = 31;
            this.chkPrzedsWPFUchwaly.Text = "Przedsięwzięcia WPF (Uchwały)";
            // 
            // chkPrzedsWPFProjekty
            // 
            this.chkPrzedsWPFProjekty.BackColor = System.Drawing.Color.Transparent;
            this.chkPrzedsWPFProjekty.Checked = true;
            this.chkPrzedsWPFProjekty.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPrzedsWPFProjekty.Location = new System.Drawing.Point(150, 0);
            this.chkPrzedsWPFProjekty.Name = "chkPrzedsWPFProjekty";
            this.chkPrzedsWPFProjekty.Size = new System.Drawing.Size(201, 23);
            this.chkPrzedsWPFProjekty.TabIndex = 30;
            this.chkPrzedsWPFProjekty.Text = "Przedsięwzięcia WPF (Projekty) ";
            // 
            // chkWPFUchwaly
            // 
            this.chkWPFUchwaly.BackColor = System.Drawing.Color.Transparent;
            this.chkWPFUchwaly.Checked = true;
            this.chkWPFUchwaly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWPFUchwaly.Location = new System.Drawing.Point(24, 32);
            this.chkWPFUchwaly.Name = "chkWPFUchwaly";
            this.chkWPFUchwaly.Size = new System.Drawing.Size(104, 23);
            this.chkWPFUchwaly.TabIndex = 10;
            this.chkWPFUchwaly.Text = "WPF (Uchwały)";
            // 
            // chkWPFProjekty
            // 
            this.chkWPFProjekty.BackColor = System.Drawing.Color.Transparent;
            this.chkWPFProjekty.Checked = true;
            this.chkWPFProjekty.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWPFProjekty.Location = new System.Drawing.Point(24, 3);
            this.chkWPFProjekty.Name = "chkWPFProjekty";
            this.chkWPFProjekty.Size = new System.Drawing.Size(104, 23);
            this.chkWPFProjekty.TabIndex = 9;
            this.chkWPFProjekty.Text = "WPF (Projekty)";
            // 
            // explorerBarContainerControl2
            // 
            this.explorerBarContainerControl2.Controls.Add(this.uiRaportGrid);
            this.explorerBarContainerControl2.Location = new System.Drawing.Point(4, 309);
            this.explorerBarContainerControl2.Name = "explorerBarContainerControl2";
            this.explorerBarContainerControl2.Size = new System.Drawing.Size(640, 137);
            this.explorerBarContainerControl2.TabIndex = 2;
            // 
            // uiRaportGrid
            // 
            this.uiRaportGrid.AddRecordContextMenuEnable = true;
            this.uiRaportGrid.AllowAddNewBoolean = false;
            this.uiRaportGrid.AllowDeleteBoolean = false;
            this.uiRaportGrid.AllowEditBoolean = true;
            this.uiRaportGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><RecordNavigatorErro" +
    "r>Nie można przejść do wybranego wiersza</RecordNavigatorError></LocalizableData" +
    ">";
            this.uiRaportGrid.ColumnAutoResize = true;
            this.uiRaportGrid.DataSourceID = null;
            this.uiRaportGrid.DefaultLayoutName = "";
            this.uiRaportGrid.DeleteRecordContextMenuEnable = false;
            uiRaportGrid_DesignTimeLayout.LayoutString = resources.GetString("uiRaportGrid_DesignTimeLayout.LayoutString");
            this.uiRaportGrid.DesignTimeLayout = uiRaportGrid_DesignTimeLayout;
            this.uiRaportGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiRaportGrid.EditRecordContextMenuEnable = true;
            this.uiRaportGrid.ExcelPath = null;
            this.uiRaportGrid.ExportToExcelContextMenuEnabled = true;
            this.uiRaportGrid.FindContextMenuEnable = true;
            this.uiRaportGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
            this.uiRaportGrid.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.uiRaportGrid.LayoutProvider = uiRaportGridLayoutProvider;
            this.uiRaportGrid.Location = new System.Drawing.Point(0, 0);
            this.uiRaportGrid.Name = "uiRaportGrid";
            this.uiRaportGrid.OpenInExcelImmidiatly = false;
            this.uiRaportGrid.PLUSSignAlwaysInHierarchical = false;
            this.uiRaportGrid.PrimaryKeyColumn = "";
            this.uiRaportGrid.PrintPreviewContextMenuEnabled = true;
            this.uiRaportGrid.QuickFilterContextMenuEnabled = true;
            this.uiRaportGrid.SaveResourcesInLayout = true;
            this.uiRaportGrid.ShowColumnsContextMenuEnable = true;
            this.uiRaportGrid.Size = new System.Drawing.Size(640, 137);
            this.uiRaportGrid.TabIndex = 0;
            this.uiRaportGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // explorerBar
            // 
            this.explorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.WindowsLunaNoncommandBar;
            this.explorerBar.Controls.Add(this.explorerBarContainerControl1);
            this.explorerBar.Controls.Add(this.explorerBarContainerControl2);
            this.explorerBar.Controls.Add(this.explorerBarContainerControl3);
            this.explorerBar.Controls.Add(this.explorerBarContainerControl4);
            this.explorerBar.Controls.Add(this.explorerBarContainerControl5);
            this.explorerBar.Controls.Add(this.explorerBarContainerControl6);
            this.explorerBar.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
            explorerBarGroup1.Container = true;
            explorerBarGroup1.ContainerControl = this.explorerBarContainerControl1;
            explorerBarGroup1.ContainerHeight = 78;
            explorerBarGroup1.Key = "EksportGroup";
            explorerBarGroup1.TagString = "LOCKED";
            explorerBarGroup1.Text = "Eksport";
            explorerBarGroup2.Container = true;
            explorerBarGroup2.ContainerControl = this.explorerBarContainerControl6;
            explorerBarGroup2.ContainerHeight = 32;
            explorerBarGroup2.Key = "FormatGroup";
            explorerBarGroup2.TagString = "LOCKED";
            explorerBarGroup2.Text = "Format";
            explorerBarGroup3.Container = true;
            explorerBarGroup3.ContainerControl = this.explorerBarContainerControl4;
            explorerBarGroup3.ContainerHeight = 86;
            explorerBarGroup3.Key = "Group4";
            explorerBarGroup3.TagString = "LOCKED";
            explorerBarGroup3.Text = "Tryb";
            explorerBarGroup4.Container = true;
            explorerBarGroup4.ContainerControl = this.explorerBarContainerControl3;
            explorerBarGroup4.ContainerHeight = 138;
            explorerBarGroup4.Expanded = false;
            explorerBarGroup4.Key = "Group3";
            explorerBarGroup4.SpecialGroup = true;
            explorerBarGroup4.Text = "Sprawozdania do eksportu";
            explorerBarGroup5.Container = true;
            explorerBarGroup5.ContainerControl = this.explorerBarContainerControl5;
            explorerBarGroup5.ContainerHeight = 138;
            explorerBarGroup5.Expanded = false;
            explorerBarGroup5.Key = "Group5";
            explorerBarGroup5.SpecialGroup = true;
            explorerBarGroup5.Text = "Załączniki dokumentów planistycznych do eksportu";
            explorerBarGroup6.Container = true;
            explorerBarGroup6.ContainerControl = this.explorerBarContainerControl2;
            explorerBarGroup6.ContainerHeight = 138;
            explorerBarGroup6.Expanded = false;
            explorerBarGroup6.Key = "RaportGroup";
            explorerBarGroup6.SpecialGroup = true;
            explorerBarGroup6.Text = "Raport:";
            this.explorerBar.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            explorerBarGroup1,
            explorerBarGroup2,
            explorerBarGroup3,
            explorerBarGroup4,
            explorerBarGroup5,
            explorerBarGroup6});
            this.explorerBar.GroupSeparation = 3;
            this.explorerBar.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
            this.explorerBar.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.WindowsLunaNoncommandBar;
            this.explorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
            this.explorerBar.LeftMargin = 1;
            this.explorerBar.Location = new System.Drawing.Point(0, 0);
            this.explorerBar.Name = "explorerBar";
            this.explorerBar.RightMargin = 1;
            this.explorerBar.Size = new System.Drawing.Size(648, 448);
            this.explorerBar.TabIndex = 15;
            this.explorerBar.Text = "explorerBar1";
            this.explorerBar.TopMargin = 1;
            // 
            // uiButtonEksport
            // 
            this.uiButtonEksport.Appearance = Janus.Windows.UI.Appearance.Flat;
            this.uiButtonEksport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButtonEksport.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this.uiButtonEksport.Location = new System.Drawing.Point(8, 16);
            this.uiButtonEksport.Name = "uiButtonEksport";
            this.uiButtonEksport.ShowFocusRectangle = false;
            this.uiButtonEksport.Size = new System.Drawing.Size(75, 23);
            this.uiButtonEksport.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiButtonEksport.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiButtonEksport.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiButtonEksport.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiButtonEksport.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiButtonEksport.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiButtonEksport.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiButtonEksport.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiButtonEksport.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiButtonEksport.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiButtonEksport.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiButtonEksport.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiButtonEksport.TabIndex = 0;
            this.uiButtonEksport.Text = "Eksport";
            this.uiButtonEksport.UseThemes = false;
            this.uiButtonEksport.Click += new System.EventHandler(this.uiButtonEksport_Click);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = "Wybierz folder do którego zapisane zostaną eksportowane pliki. UWAGA! Pliki w folder" +
    "ze, których nazwy pokrywają się z plikami eksportowanymi zostaną nadpisane.";
            // 
            // _uiEksport
            // 
            this._uiEksport.Key = "_uiEksport";
            this._uiEksport.MergeType = Janus.Windows.UI.CommandBars.CommandMergeType.Remove;
            this._uiEksport.Name = "_uiEksport";
            this._uiEksport.Text = "Eksport";
            // 
            // _uiEksport1
            // 
            this._uiEksport1.Key = "_uiEksport";
            this._uiEksport1.Name = "_uiEksport1";
            // 
            // EksportDanychContent
            // 
            this.Controls.Add(this.explorerBar);
            this.Name = "EksportDanychContent";
            this.Size = new System.Drawing.Size(648, 496);
            this.Controls.SetChildIndex(this.explorerBar, 0);
            this.Controls.SetChildIndex(this.uiGroupBox1, 0);
            this.Controls.SetChildIndex(this.uiOKButton, 0);
            this.Controls.SetChildIndex(this.uiAnulujButton, 0);
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            this.explorerBarContainerControl1.ResumeLayout(false);
            this.explorerBarContainerControl1.PerformLayout();
            this.explorerBarContainerControl6.ResumeLayout(false);
            this.explorerBarContainerControl4.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.explorerBarContainerControl3.ResumeLayout(false);
            this.explorerBarContainerControl5.ResumeLayout(false);
            this.explorerBarContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiRaportGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
            this.explorerBar.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// The two date-mode radios share groupBox1, so reading this one button is enough. Tryb is
        /// true for "by JST send date" and false for "by status date". This handler is also
        /// attached to the RIO checkbox.
        /// </summary>
        private void uiRadioButtonWgDatyWyslaniaJST_CheckedChanged(object sender, EventArgs e) {
            this.eksportDanych.Tryb = this.uiRadioButtonWgDatyWyslaniaJST.Checked;
        }

        /// <summary>
        /// Attached to both the JST and JOP radios, so one switch fires this handler twice, once
        /// for the button being cleared and once for the one being set. Both calls read the JOP
        /// button, so the model ends with the same value either way.
        /// </summary>
        private void uiRadioButtonSprJSTJOP_CheckedChanged(object sender, EventArgs e) {
            this.eksportDanych.CzySprawozdaniaJOP = this.uiRadioButtonSprJOP.Checked;
        }

        /// <summary>
        /// Forwards to the WPF group toggle.
        /// </summary>
        private void uiZaznaczZalPlanButton_Click(object sender, EventArgs e) {
            this.ZaznaczOdznaczZalPlan();
        }

        /// <summary>
        /// Flips the flag, relabels the button and sets all four WPF checkboxes to the new flag.
        /// For example, when the flag is true, the next click makes it false, shows "Zaznacz" and
        /// unchecks all four. commitBinding follows because Checked changes made in code are not
        /// otherwise guaranteed to reach the bound model.
        /// </summary>
        private void ZaznaczOdznaczZalPlan() {
            this.cbZalPlanZaznaczone = !this.cbZalPlanZaznaczone;
            this.uiZaznaczZalPlanButton.Text = this.cbZalPlanZaznaczone ? "Odznacz" : "Zaznacz";
            this.chkWPFProjekty.Checked = this.cbZalPlanZaznaczone;
            this.chkWPFUchwaly.Checked = this.cbZalPlanZaznaczone;
            this.chkPrzedsWPFProjekty.Checked = this.cbZalPlanZaznaczone;
            this.chkPrzedsWPFUchwaly.Checked = this.cbZalPlanZaznaczone;
            this.commitBinding(this);
        }

        /// <summary>
        /// Forwards to the report group toggle.
        /// </summary>
        private void uiZaznaczSprawButton_Click(object sender, EventArgs e) {
            this.ZaznaczOdznaczSpraw();
        }

        /// <summary>
        /// Works the same way as the WPF toggle, but over the same set of report and Bskon
        /// checkboxes that the constructor binds. A checkbox added to the form or bindings must
        /// also be added here, or "Zaznacz"/"Odznacz" will skip it.
        /// </summary>
        private void ZaznaczOdznaczSpraw() {
            this.cbSprawZaznaczone = !this.cbSprawZaznaczone;
            this.uiZaznaczSprawButton.Text = this.cbSprawZaznaczone ? "Odznacz" : "Zaznacz";
            this.chkRb27s.Checked = this.cbSprawZaznaczone;
            this.chkRb28s.Checked = this.cbSprawZaznaczone;
            this.chkRb28sd.Checked = this.cbSprawZaznaczone;
            this.chkRb28nws.Checked = this.cbSprawZaznaczone;
            this.chkRb30.Checked = this.cbSprawZaznaczone;
            this.chkRb30s.Checked = this.cbSprawZaznaczone;
            this.chkRb31.Checked = this.cbSprawZaznaczone;
            this.chkRb32.Checked = this.cbSprawZaznaczone;
            this.chkRb33.Checked = this.cbSprawZaznaczone;
            this.chkRb34.Checked = this.cbSprawZaznaczone;
            this.chkRb34s.Checked = this.cbSprawZaznaczone;
            this.chkRbN.Checked = this.cbSprawZaznaczone;
            this.chkRbN4.Checked = this.cbSprawZaznaczone;
            this.chkRbNpg.Checked = this.cbSprawZaznaczone;
            this.chkRbNDS.Checked = this.cbSprawZaznaczone;
            this.chkRbndsfd.Checked = this.cbSprawZaznaczone;
            this.chkRbndsdu.Checked = this.cbSprawZaznaczone;
            this.chkRbndspr.Checked = this.cbSprawZaznaczone;
            this.chkRbndskz.Checked = this.cbSprawZaznaczone;
            this.chkRbPDP.Checked = this.cbSprawZaznaczone;
            this.chkRbZ.Checked = this.cbSprawZaznaczone;
            this.chkRbZpg.Checked = this.cbSprawZaznaczone;
            this.chkRbZkp.Checked = this.cbSprawZaznaczone;
            this.chkRbZkz.Checked = this.cbSprawZaznaczone;
            this.chkRbZpw.Checked = this.cbSprawZaznaczone;
            this.chkRbZzu.Checked = this.cbSprawZaznaczone;
            this.chkRbZdu.Checked = this.cbSprawZaznaczone;
            this.chkRbZzk.Checked = this.cbSprawZaznaczone;
            this.chkRbZtk.Checked = this.cbSprawZaznaczone;
            this.chkRbUN.Checked = this.cbSprawZaznaczone;
            this.chkRbUZ.Checked = this.cbSprawZaznaczone;
            this.chkRbUZsw.Checked = this.cbSprawZaznaczone;
            this.chkRbUZc1.Checked = this.cbSprawZaznaczone;
            this.chkRbUZc2.Checked = this.cbSprawZaznaczone;
            this.chkRbUZc3.Checked = this.cbSprawZaznaczone;
            this.chkRbUZc4.Checked = this.cbSprawZaznaczone;
            this.chkBskonAktywa.Checked = this.cbSprawZaznaczone;
            this.chkBskonPasywa.Checked = this.cbSprawZaznaczone;
            this.commitBinding(this);
        }

        /// <summary>
        /// Wired in the designer. It writes the checkbox state straight to the model instead of
        /// using a data binding, matching the one-time copy made in the constructor.
        /// </summary>
        private void UiCheckBoxRowniezNiepotwierdzonePrzezRIO_CheckedChanged(object sender, EventArgs e) {
            this.eksportDanych.RowniezNieZatwPrzezRIO = this.uiCheckBoxRowniezNiepotwierdzonePrzezRIO.Checked;
        }
    }
}
