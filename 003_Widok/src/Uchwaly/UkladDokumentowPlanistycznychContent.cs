/*
 * Builds a WinForms editor panel for a UkladDokumentowPlanistycznych element and wires its
 * controls to that model. The main constructor casts the passed element and binds each control to
 * a model property. It also fills the attachment grid and its lookup lists, and subscribes to the
 * model's PropertyChanged so the columns section follows the model. Event handlers push user edits
 * of the detail checkbox, the grouping radio and the financial-plan combo into the model. Wizard
 * commands built from the model's list run a wizard and then reload the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.CalendarCombo;
using Janus.Windows.EditControls;
using Janus.Windows.ExplorerBar;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.UI;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Dock;
using Model;
using Model.Common;
using Model.Uchwaly;
using Velletec.Library.Commons;
using Velletec.Library.Grid;
using Widok.Bindings;
using Widok.Common;
using DBWrapper;
using AttributeViewer;

namespace Widok.Uchwaly
{
	public class UkladDokumentowPlanistycznychContent : BestiaDetailedContentUI
	{
		/// <summary>
		/// Model element edited by this panel; set only by the two-argument constructor, and read
		/// by every binding and handler below.
		/// </summary>
		private UkladDokumentowPlanistycznych udp;

		#region Kod automatycznie wygenerowany przez SmartDevLib

		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl1;
		private BestiaExplorerBar _uiExplorerBar;
		private BestiaJSTCombo _uiJstCombo;
		private Label label9;
		private Calendar _uiDataDoCalendar;
		private Janus.Windows.CalendarCombo.CalendarCombo _uiDataOdCalendar;
		private Label label5;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl2;
		private Grid _uiZalacznikiGrid;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl3;
		private AttributeViewerControl _uiKolumnyAtrybutViewer;
		public MaskedEditBox _uiRokOd;
		private Janus.Windows.GridEX.EditControls.MaskedEditBox _uiRokDo;
		private Janus.Windows.EditControls.UIGroupBox _uiGrupowanieParagrafowGroupBox;
		private Janus.Windows.EditControls.UIRadioButton _uiUzywajGrupUzytkownikaRadio;
		private Janus.Windows.EditControls.UIRadioButton _uiUzywajGrupSystemowychRadio;
		private Janus.Windows.EditControls.UICheckBox _uiUchwalyPelnaSzczegolowoscCheckBox;
		private System.ComponentModel.Container components;
		private UIButton uiKopiujDoSchowkaSQL;
		private Label label4;
		private Janus.Windows.EditControls.UIComboBox uiTypUkladuCombo;
		private Janus.Windows.EditControls.UIGroupBox _uiGrupyWPlanachFinansowychGroupBox;
		public Janus.Windows.EditControls.UIComboBox _uiGrupyWPlanachFinansowych;
		private Janus.Windows.UI.CommandBars.UICommand _uiKreatory1;
		private Janus.Windows.UI.CommandBars.UICommand _uiKreatory;

		public UkladDokumentowPlanistycznychContent(Model.Common.Element elem, PelveVia.Ui.AbstractContent parentContent)
			: base(elem, parentContent)
		{
			InitializeComponent();

			PrzypiszKlawiszF1(this);
			// A direct cast, so an element of any other type throws InvalidCastException here,
			// before any binding is made.
			udp = (UkladDokumentowPlanistycznych)elem;
			_uiJstCombo.JSTDataView = udp.SloZaznaczoneJednostki;
			_uiJstCombo.DataBindings.Add("JstConstID", udp, "jstConstId");
			_uiJstCombo.BackColor = _uiExplorerBar.ItemsFormatStyle.BackColor;
			
			_uiDataDoCalendar.DataBindings.Add("Value", udp, "DataDo");
			_uiDataOdCalendar.DataBindings.Add("Value", udp, "DataOd");

			_uiRokDo.DataBindings.Add("Text", udp, "RokDo");
			_uiRokOd.DataBindings.Add("Text", udp, "RokOd");

			uiTypUkladuCombo.DataSource = udp.SloTypuUkladu;
			uiTypUkladuCombo.DisplayMember = "slo_Nazwa";
			uiTypUkladuCombo.ValueMember = "slo_ID";
			uiTypUkladuCombo.DataBindings.Add("SelectedValue", udp, "TypUkladu");

			// Odswiez repeats this call later, but it refills only the Zalacznik value list, not
			// the Nadkategoria one.
			_uiZalacznikiGrid.SetDataSource("", udp.SzczegolowoscZalacznikowDataView, false);
			_uiZalacznikiGrid.PrimaryKeyColumn = NameFactory.uch_SzczegolowoscZalacznikow.ID;

			// Both lookup columns show dictionary names in place of stored IDs, through value
			// lists filled from the ad_Slownik ID and Nazwa columns.
			_uiZalacznikiGrid.RootTable.Columns[NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID].HasValueList = true;
			_uiZalacznikiGrid.RootTable.Columns[NameFactory.uch_SzczegolowoscZalacznikow.Nadkategoria_slo_ID].ValueList.PopulateValueList(udp.SloNadkategorie, NameFactory.ad_Slownik.ID, NameFactory.ad_Slownik.Nazwa);
			_uiZalacznikiGrid.RootTable.Columns[NameFactory.uch_SzczegolowoscZalacznikow.Zalacznik_slo_ID].HasValueList = true;
			_uiZalacznikiGrid.RootTable.Columns[NameFactory.uch_SzczegolowoscZalacznikow.Zalacznik_slo_ID].ValueList.PopulateValueList(udp.SloZalaczniki, NameFactory.ad_Slownik.ID, NameFactory.ad_Slownik.Nazwa);
			BestiaListContentUI.UkryjKlucze(_uiZalacznikiGrid);

			// Links the grid's selected rows to the model's selected-attachment property; the
			// column viewer and group title below are refreshed in udp_PropertyChanged.
			BindingManager.Add(new JanusGridRowsPrimaryKeysBinder(_uiZalacznikiGrid, udp.BindowalneWlasciwosci_ZaznaczonyZalacznik));

			_uiKolumnyAtrybutViewer.Dictionary = udp.SloKolumny;
			_uiKolumnyAtrybutViewer.DataBindings.Add("Value", udp, "KolmnyZaznaczonegoZalacznika");

			_uiZalacznikiGrid.Refresh();

			// Set once here for the initial state; udp_PropertyChanged repeats it on each later
			// model change.
			_uiExplorerBar.Groups["Kolumny"].Text = udp.NazwaSekcjiKolumnDlaZaznaczonegoZalacznika;
			udp.PropertyChanged += udp_PropertyChanged;

			// Initial values are assigned before the CheckedChanged handlers are attached, so
			// these assignments neither write back to the model nor trigger Odswiez.
			_uiUchwalyPelnaSzczegolowoscCheckBox.Checked = udp.UchwalyPelnaSzczegolowosc;

			_uiUzywajGrupSystemowychRadio.Checked = udp.UzyjGrupSystemowych;
			_uiUzywajGrupUzytkownikaRadio.Checked = !udp.UzyjGrupSystemowych;

			_uiUzywajGrupSystemowychRadio.CheckedChanged += _uiUzywajGrupSystemowychRadio_CheckedChanged;
			// Only the system-groups radio stays visible; its handler stores its Checked state, so
			// unchecking it selects user groups.
			_uiUzywajGrupUzytkownikaRadio.Visible = false;

			_uiUchwalyPelnaSzczegolowoscCheckBox.CheckedChanged += _uiUchwalyPelnaSzczegolowoscCheckBox_CheckedChanged;
			// The checkbox is both data-bound and handled in CheckedChanged; only the handler also
			// calls Odswiez.
			_uiUchwalyPelnaSzczegolowoscCheckBox.DataBindings.Add("Checked", udp, "UchwalyPelnaSzczegolowosc");

			_uiKolumnyAtrybutViewer.ReadOnly = udp.ReadOnly;

			_uiGrupyWPlanachFinansowychGroupBox.DataBindings.Add("Visible", udp, "GrupyWPlanachFinansowychMozliwe");
			_uiGrupyWPlanachFinansowych.DataBindings.Add("Enabled", udp, "GrupyWPlanachFinansowychEnabled");
			_uiGrupyWPlanachFinansowych.DataBindings.Add("Visible", udp, "GrupyWPlanachFinansowychMozliwe");
			_uiGrupyWPlanachFinansowych.DataBindings.Add("SelectedValue", udp, "GrupyWPlanachFinansowych");
			// When the model holds no choice, the combo shows its first item, which has no Value
			// assigned. This runs before the SelectedValueChanged handler is attached, so it is
			// not written back.
			if (udp.GrupyWPlanachFinansowych == DBNull.Value)
			{
				_uiGrupyWPlanachFinansowych.SelectedIndex = 0;
			}
			_uiGrupyWPlanachFinansowych.SelectedValueChanged += _uiGrupyWPlanachFinansowych_SelectedValueChanged;

			// Called only here, so the wizard submenu is built once per panel.
			UaktualnijMenuKreatorow();

			//ukryj grupę 'Dane ogólne':
			_uiExplorerBar.Groups["group1"].Visible = false;

			// Hidden after all bindings are made; these commands and the OK button come from the
			// base class.
			uiCommandManager.Commands["_uiZapisz"].IsVisible = false;
			uiCommandManager.Commands["_uiZapisziZamknij"].IsVisible = false;
			uiOKButton.Visible = false;
			uiKopiujDoSchowkaSQL.Visible = false;
		}

		#endregion

		#region Constructor, Dispose
		/// <summary>
		/// Leaves udp null and attaches no bindings or model handlers; only the designer layout is
		/// built.
		/// </summary>
		public UkladDokumentowPlanistycznychContent()
		{
			InitializeComponent();
		}
		#endregion

		#region Dispose
		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region InitializeComponent
		/// <summary>
		/// The constructor looks up the explorer bar group keys 'group1' and 'Kolumny' by name.
		/// Combo item order matters: index 0 is selected for DBNull, the second item maps to true
		/// and the third to false.
		/// </summary>
		private void InitializeComponent()
		{
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem1 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem2 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem3 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.GridEX.GridEXLayout _uiZalacznikiGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UkladDokumentowPlanistycznychContent));
            Velletec.Library.Grid.DefaultLayoutProvider defaultLayoutProvider1 = new Velletec.Library.Grid.DefaultLayoutProvider();
            Janus.Windows.ExplorerBar.ExplorerBarGroup _uiExplorerBar_Group0 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup _uiExplorerBar_Group1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup _uiExplorerBar_Group2 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            this.explorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiGrupyWPlanachFinansowychGroupBox = new Janus.Windows.EditControls.UIGroupBox();
            this._uiGrupyWPlanachFinansowych = new Janus.Windows.EditControls.UIComboBox();
            this.uiTypUkladuCombo = new Janus.Windows.EditControls.UIComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this._uiGrupowanieParagrafowGroupBox = new Janus.Windows.EditControls.UIGroupBox();
            this._uiUzywajGrupSystemowychRadio = new Janus.Windows.EditControls.UIRadioButton();
            this._uiUzywajGrupUzytkownikaRadio = new Janus.Windows.EditControls.UIRadioButton();
            this._uiUchwalyPelnaSzczegolowoscCheckBox = new Janus.Windows.EditControls.UICheckBox();
            this._uiRokDo = new Janus.Windows.GridEX.EditControls.MaskedEditBox();
            this._uiRokOd = new Janus.Windows.GridEX.EditControls.MaskedEditBox();
            this._uiDataDoCalendar = new Widok.Common.Calendar();
            this._uiDataOdCalendar = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.label5 = new System.Windows.Forms.Label();
            this._uiJstCombo = new Widok.Common.BestiaJSTCombo();
            this.label9 = new System.Windows.Forms.Label();
            this.explorerBarContainerControl2 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiZalacznikiGrid = new Velletec.Library.Grid.Grid();
            this.explorerBarContainerControl3 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiKolumnyAtrybutViewer = new AttributeViewer.AttributeViewerControl();
            this.uiKopiujDoSchowkaSQL = new Janus.Windows.EditControls.UIButton();
            this._uiExplorerBar = new Widok.Common.BestiaExplorerBar();
            this._uiKreatory = new Janus.Windows.UI.CommandBars.UICommand("_uiKreatory");
            this._uiKreatory1 = new Janus.Windows.UI.CommandBars.UICommand("_uiKreatory");
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            this.explorerBarContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiGrupyWPlanachFinansowychGroupBox)).BeginInit();
            this._uiGrupyWPlanachFinansowychGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiGrupowanieParagrafowGroupBox)).BeginInit();
            this._uiGrupowanieParagrafowGroupBox.SuspendLayout();
            this.explorerBarContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiZalacznikiGrid)).BeginInit();
            this.explorerBarContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiExplorerBar)).BeginInit();
            this._uiExplorerBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiAnulujButton
            // 
            this.uiAnulujButton.Location = new System.Drawing.Point(687, 572);
            this.uiAnulujButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiAnulujButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiAnulujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            // 
            // uiOKButton
            // 
            this.uiOKButton.Location = new System.Drawing.Point(556, 572);
            this.uiOKButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiOKButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiOKButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.uiOKButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiOKButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiOKButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.uiOKButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiOKButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiOKButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Location = new System.Drawing.Point(3, 557);
            this.uiGroupBox1.Size = new System.Drawing.Size(768, 48);
            // 
            // uiCommandBar1
            // 
            this.uiCommandBar1.Size = new System.Drawing.Size(772, 26);
            // 
            // uiCommandBar2
            // 
            this.uiCommandBar2.Size = new System.Drawing.Size(41, 28);
            // 
            // uiCommandBar3
            // 
            this.uiCommandBar3.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiKreatory1});
            this.uiCommandBar3.Size = new System.Drawing.Size(341, 28);
            // 
            // uiCommandManager
            // 
            this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiKreatory});
            // 
            // explorerBarContainerControl1
            // 
            this.explorerBarContainerControl1.Controls.Add(this._uiGrupyWPlanachFinansowychGroupBox);
            this.explorerBarContainerControl1.Controls.Add(this.uiTypUkladuCombo);
            this.explorerBarContainerControl1.Controls.Add(this.label4);
            this.explorerBarContainerControl1.Controls.Add(this._uiGrupowanieParagrafowGroupBox);
            this.explorerBarContainerControl1.Controls.Add(this._uiUchwalyPelnaSzczegolowoscCheckBox);
            this.explorerBarContainerControl1.Controls.Add(this._uiRokDo);
            this.explorerBarContainerControl1.Controls.Add(this._uiRokOd);
            this.explorerBarContainerControl1.Controls.Add(this._uiDataDoCalendar);
            this.explorerBarContainerControl1.Controls.Add(this._uiDataOdCalendar);
            this.explorerBarContainerControl1.Controls.Add(this.label5);
            this.explorerBarContainerControl1.Controls.Add(this._uiJstCombo);
            this.explorerBarContainerControl1.Controls.Add(this.label9);
            this.explorerBarContainerControl1.Location = new System.Drawing.Point(4, 27);
            this.explorerBarContainerControl1.Name = "explorerBarContainerControl1";
            this.explorerBarContainerControl1.Size = new System.Drawing.Size(763, 149);
            this.explorerBarContainerControl1.TabIndex = 1;
            // 
            // _uiGrupyWPlanachFinansowychGroupBox
            // 
            this._uiGrupyWPlanachFinansowychGroupBox.BackColor = System.Drawing.Color.Transparent;
            this._uiGrupyWPlanachFinansowychGroupBox.Controls.Add(this._uiGrupyWPlanachFinansowych);
            this._uiGrupyWPlanachFinansowychGroupBox.Location = new System.Drawing.Point(374, 76);
            this._uiGrupyWPlanachFinansowychGroupBox.Name = "_uiGrupyWPlanachFinansowychGroupBox";
            this._uiGrupyWPlanachFinansowychGroupBox.Size = new System.Drawing.Size(272, 60);
            this._uiGrupyWPlanachFinansowychGroupBox.TabIndex = 42;
            this._uiGrupyWPlanachFinansowychGroupBox.Text = "Szczegółowość wydatków w planach finansowych";
            this._uiGrupyWPlanachFinansowychGroupBox.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // _uiGrupyWPlanachFinansowych
            // 
            this._uiGrupyWPlanachFinansowych.AccessibleDescription = "";
            this._uiGrupyWPlanachFinansowych.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            uiComboBoxItem1.FormatStyle.Alpha = 0;
            uiComboBoxItem1.IsSeparator = false;
            uiComboBoxItem1.Text = "nie wybrano";
            uiComboBoxItem2.FormatStyle.Alpha = 0;
            uiComboBoxItem2.IsSeparator = false;
            uiComboBoxItem2.Text = "dział/rozdział/grupa";
            uiComboBoxItem2.Value = true;
            uiComboBoxItem3.FormatStyle.Alpha = 0;
            uiComboBoxItem3.IsSeparator = false;
            uiComboBoxItem3.Text = "dział/rozdział/paragraf";
            uiComboBoxItem3.Value = false;
            this._uiGrupyWPlanachFinansowych.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
            uiComboBoxItem1,
            uiComboBoxItem2,
            uiComboBoxItem3});
            this._uiGrupyWPlanachFinansowych.Location = new System.Drawing.Point(17, 24);
            this._uiGrupyWPlanachFinansowych.Name = "_uiGrupyWPlanachFinansowych";
            this._uiGrupyWPlanachFinansowych.Size = new System.Drawing.Size(229, 20);
            this._uiGrupyWPlanachFinansowych.TabIndex = 50;
            this._uiGrupyWPlanachFinansowych.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // uiTypUkladuCombo
            // 
            this.uiTypUkladuCombo.Location = new System.Drawing.Point(580, 44);
            this.uiTypUkladuCombo.Name = "uiTypUkladuCombo";
            this.uiTypUkladuCombo.ReadOnly = true;
            this.uiTypUkladuCombo.Size = new System.Drawing.Size(128, 20);
            this.uiTypUkladuCombo.TabIndex = 44;
            this.uiTypUkladuCombo.Tag = "Typu układu dokumentów planistycznych  nie można zmieniać";
            this.uiTypUkladuCombo.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(536, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 16);
            this.label4.TabIndex = 43;
            this.label4.Text = "Typ";
            // 
            // _uiGrupowanieParagrafowGroupBox
            // 
            this._uiGrupowanieParagrafowGroupBox.BackColor = System.Drawing.Color.Transparent;
            this._uiGrupowanieParagrafowGroupBox.Controls.Add(this._uiUzywajGrupSystemowychRadio);
            this._uiGrupowanieParagrafowGroupBox.Controls.Add(this._uiUzywajGrupUzytkownikaRadio);
            this._uiGrupowanieParagrafowGroupBox.Location = new System.Drawing.Point(4, 76);
            this._uiGrupowanieParagrafowGroupBox.Name = "_uiGrupowanieParagrafowGroupBox";
            this._uiGrupowanieParagrafowGroupBox.Size = new System.Drawing.Size(364, 60);
            this._uiGrupowanieParagrafowGroupBox.TabIndex = 41;
            this._uiGrupowanieParagrafowGroupBox.Text = "Grupuj paragrafy używając grup:";
            this._uiGrupowanieParagrafowGroupBox.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // _uiUzywajGrupSystemowychRadio
            // 
            this._uiUzywajGrupSystemowychRadio.Location = new System.Drawing.Point(12, 24);
            this._uiUzywajGrupSystemowychRadio.Name = "_uiUzywajGrupSystemowychRadio";
            this._uiUzywajGrupSystemowychRadio.Size = new System.Drawing.Size(104, 23);
            this._uiUzywajGrupSystemowychRadio.TabIndex = 1;
            this._uiUzywajGrupSystemowychRadio.Text = "Systemowych";
            this._uiUzywajGrupSystemowychRadio.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // _uiUzywajGrupUzytkownikaRadio
            // 
            this._uiUzywajGrupUzytkownikaRadio.Location = new System.Drawing.Point(128, 24);
            this._uiUzywajGrupUzytkownikaRadio.Name = "_uiUzywajGrupUzytkownikaRadio";
            this._uiUzywajGrupUzytkownikaRadio.Size = new System.Drawing.Size(224, 23);
            this._uiUzywajGrupUzytkownikaRadio.TabIndex = 0;
            this._uiUzywajGrupUzytkownikaRadio.Text = "Użytkownika (zdefiniowanych w module administracyjnym)";
            this._uiUzywajGrupUzytkownikaRadio.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // _uiUchwalyPelnaSzczegolowoscCheckBox
            // 
            this._uiUchwalyPelnaSzczegolowoscCheckBox.BackColor = System.Drawing.Color.Transparent;
            this._uiUchwalyPelnaSzczegolowoscCheckBox.Location = new System.Drawing.Point(4, 44);
            this._uiUchwalyPelnaSzczegolowoscCheckBox.Name = "_uiUchwalyPelnaSzczegolowoscCheckBox";
            this._uiUchwalyPelnaSzczegolowoscCheckBox.Size = new System.Drawing.Size(444, 23);
            this._uiUchwalyPelnaSzczegolowoscCheckBox.TabIndex = 40;
            this._uiUchwalyPelnaSzczegolowoscCheckBox.Text = "Plan dochodów i wydatków w uchwałach prowadzony jest w pełnej szczegółowości";
            this._uiUchwalyPelnaSzczegolowoscCheckBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // _uiRokDo
            // 
            this._uiRokDo.Location = new System.Drawing.Point(677, 70);
            this._uiRokDo.Mask = "0000";
            this._uiRokDo.Name = "_uiRokDo";
            this._uiRokDo.PromptChar = '\0';
            this._uiRokDo.ReadOnly = true;
            this._uiRokDo.Size = new System.Drawing.Size(75, 20);
            this._uiRokDo.TabIndex = 39;
            this._uiRokDo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this._uiRokDo.Visible = false;
            // 
            // _uiRokOd
            // 
            this._uiRokOd.Location = new System.Drawing.Point(644, 8);
            this._uiRokOd.Mask = "0000";
            this._uiRokOd.MaxLength = 4;
            this._uiRokOd.Name = "_uiRokOd";
            this._uiRokOd.PromptChar = '\0';
            this._uiRokOd.ReadOnly = true;
            this._uiRokOd.Size = new System.Drawing.Size(64, 20);
            this._uiRokOd.TabIndex = 38;
            this._uiRokOd.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this._uiRokOd.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _uiDataDoCalendar
            // 
            this._uiDataDoCalendar.Location = new System.Drawing.Point(652, 116);
            this._uiDataDoCalendar.Name = "_uiDataDoCalendar";
            this._uiDataDoCalendar.ReadOnly = false;
            this._uiDataDoCalendar.Size = new System.Drawing.Size(108, 20);
            this._uiDataDoCalendar.TabIndex = 34;
            this._uiDataDoCalendar.Value = new System.DateTime(2005, 9, 5, 0, 0, 0, 0);
            this._uiDataDoCalendar.Visible = false;
            // 
            // _uiDataOdCalendar
            // 
            this._uiDataOdCalendar.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this._uiDataOdCalendar.Location = new System.Drawing.Point(668, 94);
            this._uiDataOdCalendar.Name = "_uiDataOdCalendar";
            this._uiDataOdCalendar.Size = new System.Drawing.Size(92, 20);
            this._uiDataOdCalendar.TabIndex = 33;
            this._uiDataOdCalendar.Visible = false;
            this._uiDataOdCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(548, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 16);
            this.label5.TabIndex = 31;
            this.label5.Text = "Rok budżetowy";
            // 
            // _uiJstCombo
            // 
            this._uiJstCombo.BackColor = System.Drawing.SystemColors.Control;
            this._uiJstCombo.JstConstID = null;
            this._uiJstCombo.JSTDataView = null;
            this._uiJstCombo.JstID = null;
            this._uiJstCombo.Location = new System.Drawing.Point(120, 8);
            this._uiJstCombo.Name = "_uiJstCombo";
            this._uiJstCombo.ReadOnly = true;
            this._uiJstCombo.Size = new System.Drawing.Size(404, 20);
            this._uiJstCombo.TabIndex = 29;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(4, 12);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(104, 16);
            this.label9.TabIndex = 30;
            this.label9.Text = "Jednostka";
            // 
            // explorerBarContainerControl2
            // 
            this.explorerBarContainerControl2.Controls.Add(this._uiZalacznikiGrid);
            this.explorerBarContainerControl2.Location = new System.Drawing.Point(4, 204);
            this.explorerBarContainerControl2.Name = "explorerBarContainerControl2";
            this.explorerBarContainerControl2.Size = new System.Drawing.Size(763, 162);
            this.explorerBarContainerControl2.TabIndex = 2;
            // 
            // _uiZalacznikiGrid
            // 
            this._uiZalacznikiGrid.AddRecordContextMenuEnable = true;
            this._uiZalacznikiGrid.AllowAddNewBoolean = false;
            this._uiZalacznikiGrid.AllowDeleteBoolean = false;
            this._uiZalacznikiGrid.AllowEditBoolean = true;
            this._uiZalacznikiGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._uiZalacznikiGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upu" +
    "ść nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
            this._uiZalacznikiGrid.ColumnAutoResize = true;
            this._uiZalacznikiGrid.DataSourceID = null;
            this._uiZalacznikiGrid.DefaultLayoutName = "";
            this._uiZalacznikiGrid.DeleteRecordContextMenuEnable = false;
            _uiZalacznikiGrid_DesignTimeLayout.LayoutString = resources.GetString("_uiZalacznikiGrid_DesignTimeLayout.LayoutString");
            this._uiZalacznikiGrid.DesignTimeLayout = _uiZalacznikiGrid_DesignTimeLayout;
            this._uiZalacznikiGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this._uiZalacznikiGrid.EditRecordContextMenuEnable = true;
            this._uiZalacznikiGrid.ExcelPath = null;
            this._uiZalacznikiGrid.ExportToExcelContextMenuEnabled = true;
            this._uiZalacznikiGrid.FindContextMenuEnable = true;
            this._uiZalacznikiGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._uiZalacznikiGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
            this._uiZalacznikiGrid.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this._uiZalacznikiGrid.LayoutProvider = defaultLayoutProvider1;
            this._uiZalacznikiGrid.Location = new System.Drawing.Point(0, 0);
            this._uiZalacznikiGrid.Name = "_uiZalacznikiGrid";
            this._uiZalacznikiGrid.OpenInExcelImmidiatly = false;
            this._uiZalacznikiGrid.PLUSSignAlwaysInHierarchical = false;
            this._uiZalacznikiGrid.PrimaryKeyColumn = "";
            this._uiZalacznikiGrid.PrintPreviewContextMenuEnabled = true;
            this._uiZalacznikiGrid.QuickFilterContextMenuEnabled = true;
            this._uiZalacznikiGrid.SaveResourcesInLayout = true;
            this._uiZalacznikiGrid.ShowColumnsContextMenuEnable = true;
            this._uiZalacznikiGrid.Size = new System.Drawing.Size(763, 162);
            this._uiZalacznikiGrid.TabIndex = 0;
            this._uiZalacznikiGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // explorerBarContainerControl3
            // 
            this.explorerBarContainerControl3.Controls.Add(this._uiKolumnyAtrybutViewer);
            this.explorerBarContainerControl3.Location = new System.Drawing.Point(4, 394);
            this.explorerBarContainerControl3.Name = "explorerBarContainerControl3";
            this.explorerBarContainerControl3.Size = new System.Drawing.Size(763, 162);
            this.explorerBarContainerControl3.TabIndex = 3;
            // 
            // _uiKolumnyAtrybutViewer
            // 
            this._uiKolumnyAtrybutViewer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._uiKolumnyAtrybutViewer.AttributeColName = null;
            this._uiKolumnyAtrybutViewer.BitValueColName = null;
            this._uiKolumnyAtrybutViewer.Location = new System.Drawing.Point(0, 0);
            this._uiKolumnyAtrybutViewer.Name = "_uiKolumnyAtrybutViewer";
            this._uiKolumnyAtrybutViewer.ReadOnly = false;
            this._uiKolumnyAtrybutViewer.Size = new System.Drawing.Size(764, 168);
            this._uiKolumnyAtrybutViewer.TabIndex = 0;
            this._uiKolumnyAtrybutViewer.Value = ((long)(0));
            // 
            // uiKopiujDoSchowkaSQL
            // 
            this.uiKopiujDoSchowkaSQL.Location = new System.Drawing.Point(533, 5);
            this.uiKopiujDoSchowkaSQL.Name = "uiKopiujDoSchowkaSQL";
            this.uiKopiujDoSchowkaSQL.Size = new System.Drawing.Size(136, 24);
            this.uiKopiujDoSchowkaSQL.TabIndex = 42;
            this.uiKopiujDoSchowkaSQL.Text = "Kopiuj SQL do schowka";
            this.uiKopiujDoSchowkaSQL.ToolTipText = "Kopiowanie do schowka komendy SQL, ustalającej zaznaczony układ kolumn w danym z" +
    "ałączniku";
            this.uiKopiujDoSchowkaSQL.Click += new System.EventHandler(this.uiKopiujDoSchowkaSQL_Click);
            // 
            // _uiExplorerBar
            // 
            this._uiExplorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._uiExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
            this._uiExplorerBar.Controls.Add(this.uiKopiujDoSchowkaSQL);
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl1);
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl2);
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl3);
            this._uiExplorerBar.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
            _uiExplorerBar_Group0.Container = true;
            _uiExplorerBar_Group0.ContainerControl = this.explorerBarContainerControl1;
            _uiExplorerBar_Group0.ContainerHeight = 150;
            _uiExplorerBar_Group0.Key = "group1";
            _uiExplorerBar_Group0.TagString = "LOCKED";
            _uiExplorerBar_Group0.Text = "Dane ogólne";
            _uiExplorerBar_Group1.Container = true;
            _uiExplorerBar_Group1.ContainerControl = this.explorerBarContainerControl2;
            _uiExplorerBar_Group1.ContainerHeight = 163;
            _uiExplorerBar_Group1.Key = "Group2";
            _uiExplorerBar_Group1.Text = "Konfiguracja szczegółowości załączników";
            _uiExplorerBar_Group2.Container = true;
            _uiExplorerBar_Group2.ContainerControl = this.explorerBarContainerControl3;
            _uiExplorerBar_Group2.ContainerHeight = 163;
            _uiExplorerBar_Group2.Key = "Kolumny";
            _uiExplorerBar_Group2.Text = "Kolumny";
            this._uiExplorerBar.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            _uiExplorerBar_Group0,
            _uiExplorerBar_Group1,
            _uiExplorerBar_Group2});
            this._uiExplorerBar.GroupSeparation = 3;
            this._uiExplorerBar.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Horizontal;
            this._uiExplorerBar.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
            this._uiExplorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
            this._uiExplorerBar.LeftMargin = 1;
            this._uiExplorerBar.Location = new System.Drawing.Point(0, 0);
            this._uiExplorerBar.Name = "_uiExplorerBar";
            this._uiExplorerBar.RightMargin = 1;
            this._uiExplorerBar.Size = new System.Drawing.Size(771, 558);
            this._uiExplorerBar.TabIndex = 22;
            this._uiExplorerBar.Text = "explorerBar1";
            this._uiExplorerBar.TopMargin = 1;
            // 
            // _uiKreatory
            // 
            this._uiKreatory.Key = "_uiKreatory";
            this._uiKreatory.Name = "_uiKreatory";
            this._uiKreatory.Text = "Kreatory";
            // 
            // _uiKreatory1
            // 
            this._uiKreatory1.Key = "_uiKreatory";
            this._uiKreatory1.Name = "_uiKreatory1";
            // 
            // UkladDokumentowPlanistycznychContent
            // 
            this.Controls.Add(this._uiExplorerBar);
            this.Name = "UkladDokumentowPlanistycznychContent";
            this.Size = new System.Drawing.Size(772, 608);
            this.Controls.SetChildIndex(this._uiExplorerBar, 0);
            this.Controls.SetChildIndex(this.uiGroupBox1, 0);
            this.Controls.SetChildIndex(this.uiOKButton, 0);
            this.Controls.SetChildIndex(this.uiAnulujButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            this.explorerBarContainerControl1.ResumeLayout(false);
            this.explorerBarContainerControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiGrupyWPlanachFinansowychGroupBox)).EndInit();
            this._uiGrupyWPlanachFinansowychGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiGrupowanieParagrafowGroupBox)).EndInit();
            this._uiGrupowanieParagrafowGroupBox.ResumeLayout(false);
            this.explorerBarContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiZalacznikiGrid)).EndInit();
            this.explorerBarContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiExplorerBar)).EndInit();
            this._uiExplorerBar.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region Kreatory
		/// <summary>
		/// Rebuilds the wizard submenu from udp.Kreatory. Each subcommand key is '_uiKreatory,'
		/// plus the wizard's ToString(), which uiCommandManager_CommandClick splits to find the
		/// wizard again, and each caption comes from PodajNazwe().
		/// </summary>
		private void UaktualnijMenuKreatorow()
		{
			
			if (udp.CzyDostepneKreatory)
			{
				uiCommandManager.Commands["_uiKreatory"].Icon = Resources.IconManager.GetIcon("kreator.ico");
				uiCommandManager.Commands["_uiKreatory"].Visible = Janus.Windows.UI.InheritableBoolean.True;
				uiCommandManager.Commands["_uiKreatory"].Commands.Clear();

				foreach (AbstractKreator kreator in udp.Kreatory)uiCommandManager.Commands["_uiKreatory"].Commands.Add(new Janus.Windows.UI.CommandBars.UICommand("_uiKreatory," + kreator.ToString(), kreator.PodajNazwe()));
				// An available but empty wizard list leaves the menu visible but disabled.
				if (uiCommandManager.Commands["_uiKreatory"].Commands.Count == 0) uiCommandManager.Commands["_uiKreatory"].Enabled = Janus.Windows.UI.InheritableBoolean.False;
			}
			else
			{
				uiCommandManager.Commands["_uiKreatory"].Visible = Janus.Windows.UI.InheritableBoolean.False;
			}
		}

		/// <summary>
		/// Base handling runs first. A key such as '_uiKreatory,ABC' splits into two parts and runs
		/// wizard 'ABC'. The parent's bare key '_uiKreatory' has one part and does nothing. Only
		/// the text between the first and second comma is passed on.
		/// </summary>
		protected override void uiCommandManager_CommandClick(object sender, CommandEventArgs e)
		{
			base.uiCommandManager_CommandClick(sender, e);
			if (e.Command.Key.Split(',')[0] == "_uiKreatory")
			{
				if (e.Command.Key.Split(',').Length > 1)
				{
					udp.WykonajKreator(e.Command.Key.Split(',')[1]);
					// Reloads the grid and its attachment list after the wizard has run against
					// the model.
					Odswiez();
				}
			}
		}
		#endregion

		/// <summary>
		/// Re-reads SzczegolowoscZalacznikowDataView into the grid and refills only the Zalacznik
		/// value list; the Nadkategoria list set in the constructor is kept.
		/// </summary>
		private void Odswiez()
		{
			_uiZalacznikiGrid.SetDataSource("", udp.SzczegolowoscZalacznikowDataView, false);
			_uiZalacznikiGrid.RootTable.Columns[NameFactory.uch_SzczegolowoscZalacznikow.Zalacznik_slo_ID].ValueList.PopulateValueList(udp.SloZalaczniki, NameFactory.ad_Slownik.ID, NameFactory.ad_Slownik.Nazwa);

		}

		/// <summary>
		/// Any model property change refreshes the columns group title and re-reads the viewer's
		/// Value binding from the model.
		/// </summary>
		void udp_PropertyChanged(object sender, EventArgs e)
		{
			_uiExplorerBar.Groups["Kolumny"].Text = ((UkladDokumentowPlanistycznych)sender).NazwaSekcjiKolumnDlaZaznaczonegoZalacznika;
			_uiKolumnyAtrybutViewer.DataBindings["Value"].ReadValue();
		}

		private void _uiUchwalyPelnaSzczegolowoscCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			udp.UchwalyPelnaSzczegolowosc = _uiUchwalyPelnaSzczegolowoscCheckBox.Checked;
			// Reload after the model change so the grid shows data for the new detail setting.
			Odswiez();
		}

		private void _uiUzywajGrupSystemowychRadio_CheckedChanged(object sender, EventArgs e)
		{
			udp.UzyjGrupSystemowych = _uiUzywajGrupSystemowychRadio.Checked;
		}

		private void uiKopiujDoSchowkaSQL_Click(object sender, EventArgs e)
		{
			udp.KopiujSqlDoSchowka();
		}

		/// <summary>
		/// Ignored while udp.TrwaKopiowanie is true. A null SelectedValue is stored as
		/// DBNull.Value, then PoprawZaznaczenieKolumn runs on the model.
		/// </summary>
		private void _uiGrupyWPlanachFinansowych_SelectedValueChanged(object sender, EventArgs e)
		{
			if (!udp.TrwaKopiowanie)
			{
				udp.GrupyWPlanachFinansowych = _uiGrupyWPlanachFinansowych.SelectedValue != null ? _uiGrupyWPlanachFinansowych.SelectedValue : DBNull.Value;
				udp.PoprawZaznaczenieKolumn();
			}
		}
	}
}
