/*
 * Builds and binds a WinForms detail panel for editing one report-row element. The constructor
 * first creates the controls through InitializeComponent and then binds each editor to a property
 * of the element. It casts the element to SprawozdanieWiersz to get the DataViews that fill the
 * two combos and the four attribute viewers. The controls sit in six collapsible explorer-bar
 * groups, and the help-text editor is one of them. Dispose releases the designer container before
 * the base class cleans up.
 */
using System;
using System.Windows.Forms;
using PelveVia.Ui;
using Model.Common;
using Model.Administracja;
using Model.Commons;
using Model.Common.Interfaces;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.EditControls;
using Janus.Windows.ExplorerBar;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using AttributeViewer;
using Widok.Common;
using ActiproSoftware.SyntaxEditor;

namespace Widok.Administracja
{
	/// <summary>
	/// The OK and Cancel buttons, command bars and group box come from BestiaDetailedContentUI;
	/// InitializeComponent here only moves, resizes and recolours them.
	/// </summary>
	public class SprawozdanieWierszContent : BestiaDetailedContentUI
	{
		/// <summary>
		/// Hosts all six groups and is anchored on all sides, so it resizes with the panel.
		/// </summary>
		private BestiaExplorerBar _uiExplorerBar;
		private Label _uiTypSprawozdaniaLabel;
		private MultiColumnCombo _uiTypSprawozdaniaMultiColumnCombo;
		private Label _uiDataOdLabel;
		private Calendar _uiDataOdCalendar;
		private Label _uiDataDoLabel;
		private Calendar _uiDataDoCalendar;
		private ExplorerBarContainerControl _uiDanePodstawoweExplorerBarContainerControl;
		private ExplorerBarContainerControl _uiJednostkiExplorerBarContainerControl;
		private Label _uiCzescSprawozdaniaLabel;
		private MultiColumnCombo _uiCzescSprawozdaniaMultiColumnCombo;
		private Label _uiKodLabel;
		private EditBox _uiKodEditBox;
		private EditBox _uiSymbolEditBox;
		private Label _uiSymbolLabel;
		private Label _uiOpisLabel;
		private EditBox _uiOpisEditBox;
		private Label _uiKolejnoscLabel;
		/// <summary>
		/// The designer caps this at 1000.
		/// </summary>
		private IntegerUpDown _uiKolejnoscIntegerUpDown;
		private AttributeViewerControl _uiTypJednostkiAttributeViewerControl;
		private AttributeViewerControl _uiNiedostepneKomorkiAttributeViewerControl;
		private ExplorerBarContainerControl _uiOkresyExplorerBarContainerControl;
		private AttributeViewerControl _uiOkresyAttributeViewerControl;
		private ExplorerBarContainerControl _uiNiedostepneKomorkiExplorerBarContainerControl;
		private ExplorerBarContainerControl _uiKomorkiTylkoDoOdczytuExplorerBarContainerControl1;
		private AttributeViewerControl _uiKomorkiTylkoDoOdczytuAttributeViewerControl;
		private UICheckBox uiCheckBoxMoznaUszczeg;
		private ExplorerBarContainerControl explorerBarContainerControl1;
		/// <summary>
		/// A syntax editor bound to TrescPomocy, shown in the collapsed "Treść pomocy" group.
		/// </summary>
		private BestiaSyntaxEditor textBox1;
		private EditBox _uiDBFEditBox;
		private Label label1;
		private Label label3;
		private Label label2;
		private EditBox _uiMaskaEditBox;
		private EditBox _uiFormatEditBox;
		private Label label4;
		private EditBox _uiJednMiaryEditBox;
		private UICheckBox _uiCheckBoxCzySprawozdanieJOP;
		private UICheckBox _uiCheckBoxCzySprawozdanieJednostkowe;
		/// <summary>
		/// Designer container released by Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SprawozdanieWierszContent(Model.Common.Element elem, AbstractContent parentContent)
			: base(elem, parentContent)
		{
			// Must run before any binding, because every control field stays null until it is
			// created here.
			InitializeComponent();

			PrzypiszKlawiszF1(this);

			// The row source is set before the Value binding so the bound id can be matched
			// against the slo_ID column, while the combo displays slo_Kod. A
			// non-SprawozdanieWiersz element makes this cast throw InvalidCastException.
			_uiTypSprawozdaniaMultiColumnCombo.DataSource = ((Model.Administracja.SprawozdanieWiersz)elem).TypSprawozdaniaDataView;
			_uiTypSprawozdaniaMultiColumnCombo.DataBindings.Add("Value", _element, "TypSprawozdania");
			_uiCzescSprawozdaniaMultiColumnCombo.DataSource = ((Model.Administracja.SprawozdanieWiersz)elem).CzescSprawozdaniaDataView;
			_uiCzescSprawozdaniaMultiColumnCombo.DataBindings.Add("Value", _element, "CzescSprawozdania");
			_uiKodEditBox.DataBindings.Add("Text", _element, "Kod");
			_uiSymbolEditBox.DataBindings.Add("Text", _element, "Symbol");
			_uiOpisEditBox.DataBindings.Add("Text", _element, "Opis");
			_uiKolejnoscIntegerUpDown.DataBindings.Add("Value", _element, "Kolejnosc");
			_uiDataOdCalendar.DataBindings.Add("Value", _element, "DataOd");
			_uiDataDoCalendar.DataBindings.Add("Value", _element, "DataDo");
			uiCheckBoxMoznaUszczeg.DataBindings.Add("Checked", _element, "MoznaUszczeg");
			textBox1.DataBindings.Add("Text", _element, "TrescPomocy");
			_uiDBFEditBox.DataBindings.Add("Text", _element, "DBF");
			_uiFormatEditBox.DataBindings.Add("Text", _element, "Format");
			_uiMaskaEditBox.DataBindings.Add("Text", _element, "Maska");
			_uiJednMiaryEditBox.DataBindings.Add("Text", _element, "JednMiary");

			// Each attribute viewer gets its Dictionary before its Value binding; the designer
			// starts every Value at 0 as a long.
			_uiTypJednostkiAttributeViewerControl.Dictionary = ((Model.Administracja.SprawozdanieWiersz)_element).TypJednostkiDataView;
			_uiTypJednostkiAttributeViewerControl.DataBindings.Add("Value", _element, "TypJednostkiAtrybut");
			_uiNiedostepneKomorkiAttributeViewerControl.Dictionary = ((Model.Administracja.SprawozdanieWiersz)_element).NiedostepneKomorkiDataView;
			_uiNiedostepneKomorkiAttributeViewerControl.DataBindings.Add("Value", _element, "NiedostepneKomorkiAtrybut");
			_uiKomorkiTylkoDoOdczytuAttributeViewerControl.Dictionary = ((Model.Administracja.SprawozdanieWiersz)_element).KomorkiTylkoDoOdczytuDataView;
			_uiKomorkiTylkoDoOdczytuAttributeViewerControl.DataBindings.Add("Value", _element, "KomorkiTylkoDoOdczytuAtrybut");
			_uiOkresyAttributeViewerControl.Dictionary = ((Model.Administracja.SprawozdanieWiersz)_element).OkresDataView;
			_uiOkresyAttributeViewerControl.DataBindings.Add("Value", _element, "OkresAtrybut");

			// These two check boxes are three-state in the designer and are bound through
			// BindableValue, unlike uiCheckBoxMoznaUszczeg, which binds Checked.
			_uiCheckBoxCzySprawozdanieJOP.DataBindings.Add("BindableValue", (SprawozdanieWiersz)_element, "CzySprawozdanieJOP");
			_uiCheckBoxCzySprawozdanieJednostkowe.DataBindings.Add("BindableValue", (SprawozdanieWiersz)_element, "CzySprawozdanieJednostkowe");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			// Runs whether or not disposing is true, so the base class always releases its own
			// resources.
			base.Dispose(disposing);
		}
		/// <summary>
		/// Layout is suspended on every container before setup and resumed at the end, so positions
		/// are applied in one pass; both combos load their column layouts from the resource file.
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout _uiCzescSprawozdaniaMultiColumnCombo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SprawozdanieWierszContent));
			Janus.Windows.GridEX.GridEXLayout _uiTypSprawozdaniaMultiColumnCombo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			ActiproSoftware.SyntaxEditor.Document document1 = new ActiproSoftware.SyntaxEditor.Document();
			Janus.Windows.ExplorerBar.ExplorerBarGroup _uiExplorerBarGroup_DanePodstawowe = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			Janus.Windows.ExplorerBar.ExplorerBarGroup _uiExplorerBarGroup_Jednostki = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			Janus.Windows.ExplorerBar.ExplorerBarGroup _uiExplorerBarGroup_KomorkiTylkoDoOdczytu = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			Janus.Windows.ExplorerBar.ExplorerBarGroup _uiExplorerBarGroup_NiedostepneKomorki = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			Janus.Windows.ExplorerBar.ExplorerBarGroup _uiExplorerBarGroup_Okresy = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			this._uiDanePodstawoweExplorerBarContainerControl = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this._uiCheckBoxCzySprawozdanieJOP = new Janus.Windows.EditControls.UICheckBox();
			this._uiJednMiaryEditBox = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this._uiMaskaEditBox = new Janus.Windows.GridEX.EditControls.EditBox();
			this._uiFormatEditBox = new Janus.Windows.GridEX.EditControls.EditBox();
			this._uiDBFEditBox = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label1 = new System.Windows.Forms.Label();
			this.uiCheckBoxMoznaUszczeg = new Janus.Windows.EditControls.UICheckBox();
			this._uiKolejnoscIntegerUpDown = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
			this._uiKolejnoscLabel = new System.Windows.Forms.Label();
			this._uiOpisEditBox = new Janus.Windows.GridEX.EditControls.EditBox();
			this._uiOpisLabel = new System.Windows.Forms.Label();
			this._uiSymbolEditBox = new Janus.Windows.GridEX.EditControls.EditBox();
			this._uiSymbolLabel = new System.Windows.Forms.Label();
			this._uiKodEditBox = new Janus.Windows.GridEX.EditControls.EditBox();
			this._uiKodLabel = new System.Windows.Forms.Label();
			this._uiDataDoCalendar = new Widok.Common.Calendar();
			this._uiDataDoLabel = new System.Windows.Forms.Label();
			this._uiDataOdCalendar = new Widok.Common.Calendar();
			this._uiDataOdLabel = new System.Windows.Forms.Label();
			this._uiCzescSprawozdaniaMultiColumnCombo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this._uiCzescSprawozdaniaLabel = new System.Windows.Forms.Label();
			this._uiTypSprawozdaniaMultiColumnCombo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this._uiTypSprawozdaniaLabel = new System.Windows.Forms.Label();
			this._uiJednostkiExplorerBarContainerControl = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this._uiTypJednostkiAttributeViewerControl = new AttributeViewer.AttributeViewerControl();
			this._uiKomorkiTylkoDoOdczytuExplorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this._uiKomorkiTylkoDoOdczytuAttributeViewerControl = new AttributeViewer.AttributeViewerControl();
			this._uiNiedostepneKomorkiExplorerBarContainerControl = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this._uiNiedostepneKomorkiAttributeViewerControl = new AttributeViewer.AttributeViewerControl();
			this._uiOkresyExplorerBarContainerControl = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this._uiOkresyAttributeViewerControl = new AttributeViewer.AttributeViewerControl();
			this.explorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this.textBox1 = new Widok.Common.BestiaSyntaxEditor();
			this._uiExplorerBar = new Widok.Common.BestiaExplorerBar();
			this._uiCheckBoxCzySprawozdanieJednostkowe = new Janus.Windows.EditControls.UICheckBox();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
			this._uiDanePodstawoweExplorerBarContainerControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._uiCzescSprawozdaniaMultiColumnCombo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._uiTypSprawozdaniaMultiColumnCombo)).BeginInit();
			this._uiJednostkiExplorerBarContainerControl.SuspendLayout();
			this._uiKomorkiTylkoDoOdczytuExplorerBarContainerControl1.SuspendLayout();
			this._uiNiedostepneKomorkiExplorerBarContainerControl.SuspendLayout();
			this._uiOkresyExplorerBarContainerControl.SuspendLayout();
			this.explorerBarContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._uiExplorerBar)).BeginInit();
			this._uiExplorerBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiAnulujButton
			// 
			this.uiAnulujButton.Location = new System.Drawing.Point(451, 572);
			// 
			// uiAnulujButton.Office2007ColorScheme.FormatStyle
			// 
			this.uiAnulujButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
			this.uiAnulujButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
			this.uiAnulujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
			// 
			// uiAnulujButton.Office2007ColorScheme.HotFormatStyle
			// 
			this.uiAnulujButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiAnulujButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiAnulujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
			// 
			// uiAnulujButton.Office2007ColorScheme.PressedFormatStyle
			// 
			this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
			this.uiAnulujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
			// 
			// uiAnulujButton.Office2007ColorScheme.SelectedFormatStyle
			// 
			this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
			this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
			this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
			// 
			// uiOKButton
			// 
			this.uiOKButton.Location = new System.Drawing.Point(350, 572);
			// 
			// uiOKButton.Office2007ColorScheme.FormatStyle
			// 
			this.uiOKButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
			this.uiOKButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
			this.uiOKButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
			// 
			// uiOKButton.Office2007ColorScheme.HotFormatStyle
			// 
			this.uiOKButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiOKButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiOKButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
			// 
			// uiOKButton.Office2007ColorScheme.PressedFormatStyle
			// 
			this.uiOKButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiOKButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
			this.uiOKButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
			// 
			// uiOKButton.Office2007ColorScheme.SelectedFormatStyle
			// 
			this.uiOKButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
			this.uiOKButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
			this.uiOKButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.Location = new System.Drawing.Point(3, 557);
			this.uiGroupBox1.Size = new System.Drawing.Size(532, 48);
			// 
			// uiCommandBar1
			// 
			this.uiCommandBar1.Size = new System.Drawing.Size(536, 26);
			// 
			// uiCommandBar2
			// 
			this.uiCommandBar2.Size = new System.Drawing.Size(41, 28);
			// 
			// uiCommandBar3
			// 
			this.uiCommandBar3.Size = new System.Drawing.Size(291, 28);
			// 
			// _uiDanePodstawoweExplorerBarContainerControl
			// 
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiCheckBoxCzySprawozdanieJednostkowe);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiCheckBoxCzySprawozdanieJOP);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiJednMiaryEditBox);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this.label4);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this.label3);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this.label2);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiMaskaEditBox);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiFormatEditBox);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiDBFEditBox);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this.label1);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this.uiCheckBoxMoznaUszczeg);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiKolejnoscIntegerUpDown);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiKolejnoscLabel);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiOpisEditBox);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiOpisLabel);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiSymbolEditBox);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiSymbolLabel);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiKodEditBox);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiKodLabel);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiDataDoCalendar);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiDataDoLabel);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiDataOdCalendar);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiDataOdLabel);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiCzescSprawozdaniaMultiColumnCombo);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiCzescSprawozdaniaLabel);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiTypSprawozdaniaMultiColumnCombo);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiTypSprawozdaniaLabel);
			this._uiDanePodstawoweExplorerBarContainerControl.Location = new System.Drawing.Point(4, 27);
			this._uiDanePodstawoweExplorerBarContainerControl.Name = "_uiDanePodstawoweExplorerBarContainerControl";
			this._uiDanePodstawoweExplorerBarContainerControl.Size = new System.Drawing.Size(510, 268);
			this._uiDanePodstawoweExplorerBarContainerControl.TabIndex = 1;
			// 
			// _uiCheckBoxCzySprawozdanieJOP
			// 
			this._uiCheckBoxCzySprawozdanieJOP.Checked = true;
			this._uiCheckBoxCzySprawozdanieJOP.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this._uiCheckBoxCzySprawozdanieJOP.Location = new System.Drawing.Point(11, 235);
			this._uiCheckBoxCzySprawozdanieJOP.Name = "_uiCheckBoxCzySprawozdanieJOP";
			this._uiCheckBoxCzySprawozdanieJOP.Size = new System.Drawing.Size(137, 19);
			this._uiCheckBoxCzySprawozdanieJOP.TabIndex = 48;
			this._uiCheckBoxCzySprawozdanieJOP.Text = "czy sprawozdanie JOP";
			this._uiCheckBoxCzySprawozdanieJOP.ThreeState = true;
			this._uiCheckBoxCzySprawozdanieJOP.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// _uiJednMiaryEditBox
			// 
			this._uiJednMiaryEditBox.Location = new System.Drawing.Point(78, 196);
			this._uiJednMiaryEditBox.Multiline = true;
			this._uiJednMiaryEditBox.Name = "_uiJednMiaryEditBox";
			this._uiJednMiaryEditBox.Size = new System.Drawing.Size(262, 33);
			this._uiJednMiaryEditBox.TabIndex = 47;
			this._uiJednMiaryEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this._uiJednMiaryEditBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(8, 194);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 25);
			this.label4.TabIndex = 46;
			this.label4.Text = "Jedn. miary";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(8, 170);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 16);
			this.label3.TabIndex = 44;
			this.label3.Text = "Format";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(240, 165);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(53, 25);
			this.label2.TabIndex = 43;
			this.label2.Text = "Maska";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _uiMaskaEditBox
			// 
			this._uiMaskaEditBox.Location = new System.Drawing.Point(299, 170);
			this._uiMaskaEditBox.Name = "_uiMaskaEditBox";
			this._uiMaskaEditBox.Size = new System.Drawing.Size(157, 20);
			this._uiMaskaEditBox.TabIndex = 42;
			this._uiMaskaEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this._uiMaskaEditBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _uiFormatEditBox
			// 
			this._uiFormatEditBox.Location = new System.Drawing.Point(78, 170);
			this._uiFormatEditBox.Name = "_uiFormatEditBox";
			this._uiFormatEditBox.Size = new System.Drawing.Size(146, 20);
			this._uiFormatEditBox.TabIndex = 40;
			this._uiFormatEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this._uiFormatEditBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _uiDBFEditBox
			// 
			this._uiDBFEditBox.Location = new System.Drawing.Point(379, 196);
			this._uiDBFEditBox.Name = "_uiDBFEditBox";
			this._uiDBFEditBox.Size = new System.Drawing.Size(77, 20);
			this._uiDBFEditBox.TabIndex = 39;
			this._uiDBFEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this._uiDBFEditBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(342, 193);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(31, 25);
			this.label1.TabIndex = 38;
			this.label1.Text = "DBF";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// uiCheckBoxMoznaUszczeg
			// 
			this.uiCheckBoxMoznaUszczeg.BackColor = System.Drawing.Color.Transparent;
			this.uiCheckBoxMoznaUszczeg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.uiCheckBoxMoznaUszczeg.Location = new System.Drawing.Point(240, 120);
			this.uiCheckBoxMoznaUszczeg.Name = "uiCheckBoxMoznaUszczeg";
			this.uiCheckBoxMoznaUszczeg.Size = new System.Drawing.Size(192, 23);
			this.uiCheckBoxMoznaUszczeg.TabIndex = 37;
			this.uiCheckBoxMoznaUszczeg.Text = "można uszczegóławiać";
			this.uiCheckBoxMoznaUszczeg.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// _uiKolejnoscIntegerUpDown
			// 
			this._uiKolejnoscIntegerUpDown.Location = new System.Drawing.Point(120, 120);
			this._uiKolejnoscIntegerUpDown.Maximum = 1000;
			this._uiKolejnoscIntegerUpDown.Name = "_uiKolejnoscIntegerUpDown";
			this._uiKolejnoscIntegerUpDown.Size = new System.Drawing.Size(114, 20);
			this._uiKolejnoscIntegerUpDown.TabIndex = 15;
			this._uiKolejnoscIntegerUpDown.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this._uiKolejnoscIntegerUpDown.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _uiKolejnoscLabel
			// 
			this._uiKolejnoscLabel.BackColor = System.Drawing.Color.Transparent;
			this._uiKolejnoscLabel.Location = new System.Drawing.Point(8, 124);
			this._uiKolejnoscLabel.Name = "_uiKolejnoscLabel";
			this._uiKolejnoscLabel.Size = new System.Drawing.Size(100, 16);
			this._uiKolejnoscLabel.TabIndex = 14;
			this._uiKolejnoscLabel.Text = "Kolejność";
			this._uiKolejnoscLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _uiOpisEditBox
			// 
			this._uiOpisEditBox.Location = new System.Drawing.Point(120, 58);
			this._uiOpisEditBox.Multiline = true;
			this._uiOpisEditBox.Name = "_uiOpisEditBox";
			this._uiOpisEditBox.Size = new System.Drawing.Size(336, 60);
			this._uiOpisEditBox.TabIndex = 13;
			this._uiOpisEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this._uiOpisEditBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _uiOpisLabel
			// 
			this._uiOpisLabel.BackColor = System.Drawing.Color.Transparent;
			this._uiOpisLabel.Location = new System.Drawing.Point(8, 64);
			this._uiOpisLabel.Name = "_uiOpisLabel";
			this._uiOpisLabel.Size = new System.Drawing.Size(100, 16);
			this._uiOpisLabel.TabIndex = 12;
			this._uiOpisLabel.Text = "Opis";
			this._uiOpisLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _uiSymbolEditBox
			// 
			this._uiSymbolEditBox.Location = new System.Drawing.Point(352, 32);
			this._uiSymbolEditBox.Name = "_uiSymbolEditBox";
			this._uiSymbolEditBox.Size = new System.Drawing.Size(104, 20);
			this._uiSymbolEditBox.TabIndex = 11;
			this._uiSymbolEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this._uiSymbolEditBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _uiSymbolLabel
			// 
			this._uiSymbolLabel.BackColor = System.Drawing.Color.Transparent;
			this._uiSymbolLabel.Location = new System.Drawing.Point(240, 36);
			this._uiSymbolLabel.Name = "_uiSymbolLabel";
			this._uiSymbolLabel.Size = new System.Drawing.Size(100, 16);
			this._uiSymbolLabel.TabIndex = 10;
			this._uiSymbolLabel.Text = "Symbol";
			this._uiSymbolLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _uiKodEditBox
			// 
			this._uiKodEditBox.Location = new System.Drawing.Point(120, 32);
			this._uiKodEditBox.Name = "_uiKodEditBox";
			this._uiKodEditBox.Size = new System.Drawing.Size(104, 20);
			this._uiKodEditBox.TabIndex = 9;
			this._uiKodEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this._uiKodEditBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _uiKodLabel
			// 
			this._uiKodLabel.BackColor = System.Drawing.Color.Transparent;
			this._uiKodLabel.Location = new System.Drawing.Point(8, 40);
			this._uiKodLabel.Name = "_uiKodLabel";
			this._uiKodLabel.Size = new System.Drawing.Size(100, 16);
			this._uiKodLabel.TabIndex = 8;
			this._uiKodLabel.Text = "Kod";
			this._uiKodLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _uiDataDoCalendar
			// 
			this._uiDataDoCalendar.Location = new System.Drawing.Point(346, 144);
			this._uiDataDoCalendar.Name = "_uiDataDoCalendar";
			this._uiDataDoCalendar.ReadOnly = false;
			this._uiDataDoCalendar.Size = new System.Drawing.Size(110, 20);
			this._uiDataDoCalendar.TabIndex = 7;
			this._uiDataDoCalendar.Value = new System.DateTime(2005, 8, 22, 0, 0, 0, 0);
			// 
			// _uiDataDoLabel
			// 
			this._uiDataDoLabel.BackColor = System.Drawing.Color.Transparent;
			this._uiDataDoLabel.Location = new System.Drawing.Point(240, 148);
			this._uiDataDoLabel.Name = "_uiDataDoLabel";
			this._uiDataDoLabel.Size = new System.Drawing.Size(100, 16);
			this._uiDataDoLabel.TabIndex = 6;
			this._uiDataDoLabel.Text = "Data do";
			this._uiDataDoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _uiDataOdCalendar
			// 
			this._uiDataOdCalendar.Location = new System.Drawing.Point(120, 144);
			this._uiDataOdCalendar.Name = "_uiDataOdCalendar";
			this._uiDataOdCalendar.ReadOnly = false;
			this._uiDataOdCalendar.Size = new System.Drawing.Size(114, 20);
			this._uiDataOdCalendar.TabIndex = 5;
			this._uiDataOdCalendar.Value = new System.DateTime(2005, 8, 22, 0, 0, 0, 0);
			// 
			// _uiDataOdLabel
			// 
			this._uiDataOdLabel.BackColor = System.Drawing.Color.Transparent;
			this._uiDataOdLabel.Location = new System.Drawing.Point(8, 148);
			this._uiDataOdLabel.Name = "_uiDataOdLabel";
			this._uiDataOdLabel.Size = new System.Drawing.Size(100, 16);
			this._uiDataOdLabel.TabIndex = 4;
			this._uiDataOdLabel.Text = "Data od";
			this._uiDataOdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _uiCzescSprawozdaniaMultiColumnCombo
			// 
			_uiCzescSprawozdaniaMultiColumnCombo_DesignTimeLayout.LayoutString = resources.GetString("_uiCzescSprawozdaniaMultiColumnCombo_DesignTimeLayout.LayoutString");
			this._uiCzescSprawozdaniaMultiColumnCombo.DesignTimeLayout = _uiCzescSprawozdaniaMultiColumnCombo_DesignTimeLayout;
			this._uiCzescSprawozdaniaMultiColumnCombo.DisplayMember = "slo_Kod";
			this._uiCzescSprawozdaniaMultiColumnCombo.Location = new System.Drawing.Point(352, 8);
			this._uiCzescSprawozdaniaMultiColumnCombo.Name = "_uiCzescSprawozdaniaMultiColumnCombo";
			this._uiCzescSprawozdaniaMultiColumnCombo.SelectedIndex = -1;
			this._uiCzescSprawozdaniaMultiColumnCombo.SelectedItem = null;
			this._uiCzescSprawozdaniaMultiColumnCombo.Size = new System.Drawing.Size(104, 20);
			this._uiCzescSprawozdaniaMultiColumnCombo.TabIndex = 3;
			this._uiCzescSprawozdaniaMultiColumnCombo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this._uiCzescSprawozdaniaMultiColumnCombo.ValueMember = "slo_ID";
			this._uiCzescSprawozdaniaMultiColumnCombo.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _uiCzescSprawozdaniaLabel
			// 
			this._uiCzescSprawozdaniaLabel.BackColor = System.Drawing.Color.Transparent;
			this._uiCzescSprawozdaniaLabel.Location = new System.Drawing.Point(240, 12);
			this._uiCzescSprawozdaniaLabel.Name = "_uiCzescSprawozdaniaLabel";
			this._uiCzescSprawozdaniaLabel.Size = new System.Drawing.Size(112, 16);
			this._uiCzescSprawozdaniaLabel.TabIndex = 2;
			this._uiCzescSprawozdaniaLabel.Text = "Część sprawozdania";
			this._uiCzescSprawozdaniaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _uiTypSprawozdaniaMultiColumnCombo
			// 
			_uiTypSprawozdaniaMultiColumnCombo_DesignTimeLayout.LayoutString = resources.GetString("_uiTypSprawozdaniaMultiColumnCombo_DesignTimeLayout.LayoutString");
			this._uiTypSprawozdaniaMultiColumnCombo.DesignTimeLayout = _uiTypSprawozdaniaMultiColumnCombo_DesignTimeLayout;
			this._uiTypSprawozdaniaMultiColumnCombo.DisplayMember = "slo_Kod";
			this._uiTypSprawozdaniaMultiColumnCombo.Location = new System.Drawing.Point(120, 8);
			this._uiTypSprawozdaniaMultiColumnCombo.Name = "_uiTypSprawozdaniaMultiColumnCombo";
			this._uiTypSprawozdaniaMultiColumnCombo.SelectedIndex = -1;
			this._uiTypSprawozdaniaMultiColumnCombo.SelectedItem = null;
			this._uiTypSprawozdaniaMultiColumnCombo.Size = new System.Drawing.Size(104, 20);
			this._uiTypSprawozdaniaMultiColumnCombo.TabIndex = 1;
			this._uiTypSprawozdaniaMultiColumnCombo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this._uiTypSprawozdaniaMultiColumnCombo.ValueMember = "slo_ID";
			this._uiTypSprawozdaniaMultiColumnCombo.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _uiTypSprawozdaniaLabel
			// 
			this._uiTypSprawozdaniaLabel.BackColor = System.Drawing.Color.Transparent;
			this._uiTypSprawozdaniaLabel.Location = new System.Drawing.Point(8, 12);
			this._uiTypSprawozdaniaLabel.Name = "_uiTypSprawozdaniaLabel";
			this._uiTypSprawozdaniaLabel.Size = new System.Drawing.Size(100, 16);
			this._uiTypSprawozdaniaLabel.TabIndex = 0;
			this._uiTypSprawozdaniaLabel.Text = "Typ sprawozdania";
			this._uiTypSprawozdaniaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _uiJednostkiExplorerBarContainerControl
			// 
			this._uiJednostkiExplorerBarContainerControl.Controls.Add(this._uiTypJednostkiAttributeViewerControl);
			this._uiJednostkiExplorerBarContainerControl.Location = new System.Drawing.Point(1, 0);
			this._uiJednostkiExplorerBarContainerControl.Name = "_uiJednostkiExplorerBarContainerControl";
			this._uiJednostkiExplorerBarContainerControl.Size = new System.Drawing.Size(0, 0);
			this._uiJednostkiExplorerBarContainerControl.TabIndex = 2;
			// 
			// _uiTypJednostkiAttributeViewerControl
			// 
			this._uiTypJednostkiAttributeViewerControl.AttributeColName = null;
			this._uiTypJednostkiAttributeViewerControl.BitValueColName = null;
			this._uiTypJednostkiAttributeViewerControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._uiTypJednostkiAttributeViewerControl.Location = new System.Drawing.Point(0, 0);
			this._uiTypJednostkiAttributeViewerControl.Name = "_uiTypJednostkiAttributeViewerControl";
			this._uiTypJednostkiAttributeViewerControl.ReadOnly = false;
			this._uiTypJednostkiAttributeViewerControl.Size = new System.Drawing.Size(0, 0);
			this._uiTypJednostkiAttributeViewerControl.TabIndex = 0;
			this._uiTypJednostkiAttributeViewerControl.Value = ((long)(0));
			// 
			// _uiKomorkiTylkoDoOdczytuExplorerBarContainerControl1
			// 
			this._uiKomorkiTylkoDoOdczytuExplorerBarContainerControl1.Controls.Add(this._uiKomorkiTylkoDoOdczytuAttributeViewerControl);
			this._uiKomorkiTylkoDoOdczytuExplorerBarContainerControl1.Location = new System.Drawing.Point(1, 0);
			this._uiKomorkiTylkoDoOdczytuExplorerBarContainerControl1.Name = "_uiKomorkiTylkoDoOdczytuExplorerBarContainerControl1";
			this._uiKomorkiTylkoDoOdczytuExplorerBarContainerControl1.Size = new System.Drawing.Size(0, 0);
			this._uiKomorkiTylkoDoOdczytuExplorerBarContainerControl1.TabIndex = 5;
			// 
			// _uiKomorkiTylkoDoOdczytuAttributeViewerControl
			// 
			this._uiKomorkiTylkoDoOdczytuAttributeViewerControl.AttributeColName = null;
			this._uiKomorkiTylkoDoOdczytuAttributeViewerControl.BitValueColName = null;
			this._uiKomorkiTylkoDoOdczytuAttributeViewerControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._uiKomorkiTylkoDoOdczytuAttributeViewerControl.Location = new System.Drawing.Point(0, 0);
			this._uiKomorkiTylkoDoOdczytuAttributeViewerControl.Name = "_uiKomorkiTylkoDoOdczytuAttributeViewerControl";
			this._uiKomorkiTylkoDoOdczytuAttributeViewerControl.ReadOnly = false;
			this._uiKomorkiTylkoDoOdczytuAttributeViewerControl.Size = new System.Drawing.Size(0, 0);
			this._uiKomorkiTylkoDoOdczytuAttributeViewerControl.TabIndex = 1;
			this._uiKomorkiTylkoDoOdczytuAttributeViewerControl.Value = ((long)(0));
			// 
			// _uiNiedostepneKomorkiExplorerBarContainerControl
			// 
			this._uiNiedostepneKomorkiExplorerBarContainerControl.Controls.Add(this._uiNiedostepneKomorkiAttributeViewerControl);
			this._uiNiedostepneKomorkiExplorerBarContainerControl.Location = new System.Drawing.Point(1, 0);
			this._uiNiedostepneKomorkiExplorerBarContainerControl.Name = "_uiNiedostepneKomorkiExplorerBarContainerControl";
			this._uiNiedostepneKomorkiExplorerBarContainerControl.Size = new System.Drawing.Size(0, 0);
			this._uiNiedostepneKomorkiExplorerBarContainerControl.TabIndex = 3;
			// 
			// _uiNiedostepneKomorkiAttributeViewerControl
			// 
			this._uiNiedostepneKomorkiAttributeViewerControl.AttributeColName = null;
			this._uiNiedostepneKomorkiAttributeViewerControl.BitValueColName = null;
			this._uiNiedostepneKomorkiAttributeViewerControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._uiNiedostepneKomorkiAttributeViewerControl.Location = new System.Drawing.Point(0, 0);
			this._uiNiedostepneKomorkiAttributeViewerControl.Name = "_uiNiedostepneKomorkiAttributeViewerControl";
			this._uiNiedostepneKomorkiAttributeViewerControl.ReadOnly = false;
			this._uiNiedostepneKomorkiAttributeViewerControl.Size = new System.Drawing.Size(0, 0);
			this._uiNiedostepneKomorkiAttributeViewerControl.TabIndex = 0;
			this._uiNiedostepneKomorkiAttributeViewerControl.Value = ((long)(0));
			// 
			// _uiOkresyExplorerBarContainerControl
			// 
			this._uiOkresyExplorerBarContainerControl.Controls.Add(this._uiOkresyAttributeViewerControl);
			this._uiOkresyExplorerBarContainerControl.Location = new System.Drawing.Point(4, 404);
			this._uiOkresyExplorerBarContainerControl.Name = "_uiOkresyExplorerBarContainerControl";
			this._uiOkresyExplorerBarContainerControl.Size = new System.Drawing.Size(510, 122);
			this._uiOkresyExplorerBarContainerControl.TabIndex = 4;
			// 
			// _uiOkresyAttributeViewerControl
			// 
			this._uiOkresyAttributeViewerControl.AttributeColName = null;
			this._uiOkresyAttributeViewerControl.BitValueColName = null;
			this._uiOkresyAttributeViewerControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._uiOkresyAttributeViewerControl.Location = new System.Drawing.Point(0, 0);
			this._uiOkresyAttributeViewerControl.Name = "_uiOkresyAttributeViewerControl";
			this._uiOkresyAttributeViewerControl.ReadOnly = false;
			this._uiOkresyAttributeViewerControl.Size = new System.Drawing.Size(510, 122);
			this._uiOkresyAttributeViewerControl.TabIndex = 1;
			this._uiOkresyAttributeViewerControl.Value = ((long)(0));
			// 
			// explorerBarContainerControl1
			// 
			this.explorerBarContainerControl1.Controls.Add(this.textBox1);
			this.explorerBarContainerControl1.Location = new System.Drawing.Point(1, 0);
			this.explorerBarContainerControl1.Name = "explorerBarContainerControl1";
			this.explorerBarContainerControl1.Size = new System.Drawing.Size(0, 0);
			this.explorerBarContainerControl1.TabIndex = 6;
			// 
			// textBox1
			// 
			this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			document1.Outlining.Mode = ActiproSoftware.SyntaxEditor.OutliningMode.Manual;
			this.textBox1.Document = document1;
			this.textBox1.Location = new System.Drawing.Point(0, 0);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(0, 0);
			this.textBox1.TabAgregacji = null;
			this.textBox1.TabFunkcji = null;
			this.textBox1.TabIndex = 10;
			this.textBox1.TabParametrow = null;
			this.textBox1.TabRodzajSzczegol = null;
			// 
			// _uiExplorerBar
			// 
			this._uiExplorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.GradientWide;
            this._uiExplorerBar.Controls.Add(this._uiDanePodstawoweExplorerBarContainerControl);
            this._uiExplorerBar.Controls.Add(this._uiJednostkiExplorerBarContainerControl);
            this._uiExplorerBar.Controls.Add(this._uiNiedostepneKomorkiExplorerBarContainerControl);
            this._uiExplorerBar.Controls.Add(this._uiOkresyExplorerBarContainerControl);
            this._uiExplorerBar.Controls.Add(this._uiKomorkiTylkoDoOdczytuExplorerBarContainerControl1);
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl1);
            this._uiExplorerBar.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
            _uiExplorerBarGroup_DanePodstawowe.Container = true;
            _uiExplorerBarGroup_DanePodstawowe.ContainerControl = this._uiDanePodstawoweExplorerBarContainerControl;
            _uiExplorerBarGroup_DanePodstawowe.ContainerHeight = 269;
            _uiExplorerBarGroup_DanePodstawowe.Key = "DanePodstawowe";
            _uiExplorerBarGroup_DanePodstawowe.TagString = "LOCKED";
            _uiExplorerBarGroup_DanePodstawowe.Text = "Dane podstawowe";
            _uiExplorerBarGroup_Jednostki.Container = true;
            _uiExplorerBarGroup_Jednostki.ContainerControl = this._uiJednostkiExplorerBarContainerControl;
            _uiExplorerBarGroup_Jednostki.ContainerHeight = 43;
            _uiExplorerBarGroup_Jednostki.Expanded = false;
            _uiExplorerBarGroup_Jednostki.Key = "Jednostki";
            _uiExplorerBarGroup_Jednostki.SpecialGroup = true;
            _uiExplorerBarGroup_Jednostki.Text = "Jednostki";
            _uiExplorerBarGroup_KomorkiTylkoDoOdczytu.Container = true;
            _uiExplorerBarGroup_KomorkiTylkoDoOdczytu.ContainerControl = this._uiKomorkiTylkoDoOdczytuExplorerBarContainerControl1;
            _uiExplorerBarGroup_KomorkiTylkoDoOdczytu.ContainerHeight = 43;
            _uiExplorerBarGroup_KomorkiTylkoDoOdczytu.Expanded = false;
            _uiExplorerBarGroup_KomorkiTylkoDoOdczytu.Key = "KomorkiTylkoDoOdczytu";
            _uiExplorerBarGroup_KomorkiTylkoDoOdczytu.SpecialGroup = true;
            _uiExplorerBarGroup_KomorkiTylkoDoOdczytu.Text = "Komórki tylko do odczytu";
            _uiExplorerBarGroup_NiedostepneKomorki.Container = true;
            _uiExplorerBarGroup_NiedostepneKomorki.ContainerControl = this._uiNiedostepneKomorkiExplorerBarContainerControl;
            _uiExplorerBarGroup_NiedostepneKomorki.ContainerHeight = 43;
            _uiExplorerBarGroup_NiedostepneKomorki.Expanded = false;
            _uiExplorerBarGroup_NiedostepneKomorki.Key = "NiedostepneKomorki";
            _uiExplorerBarGroup_NiedostepneKomorki.SpecialGroup = true;
            _uiExplorerBarGroup_NiedostepneKomorki.Text = "Niedostępne komórki";
            _uiExplorerBarGroup_Okresy.Container = true;
            _uiExplorerBarGroup_Okresy.ContainerControl = this._uiOkresyExplorerBarContainerControl;
            _uiExplorerBarGroup_Okresy.ContainerHeight = 123;
            _uiExplorerBarGroup_Okresy.Key = "Okresy";
            _uiExplorerBarGroup_Okresy.Text = "Okresy sprawozdawcze";
            explorerBarGroup1.Container = true;
            explorerBarGroup1.ContainerControl = this.explorerBarContainerControl1;
            explorerBarGroup1.ContainerHeight = 218;
            explorerBarGroup1.Expanded = false;
            explorerBarGroup1.Key = "Group1";
            explorerBarGroup1.SpecialGroup = true;
            explorerBarGroup1.Text = "Treść pomocy";
            this._uiExplorerBar.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            _uiExplorerBarGroup_DanePodstawowe,
            _uiExplorerBarGroup_Jednostki,
            _uiExplorerBarGroup_KomorkiTylkoDoOdczytu,
            _uiExplorerBarGroup_NiedostepneKomorki,
            _uiExplorerBarGroup_Okresy,
            explorerBarGroup1});
            this._uiExplorerBar.GroupSeparation = 3;
            this._uiExplorerBar.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Upward;
            this._uiExplorerBar.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.GradientWide;
            this._uiExplorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
            this._uiExplorerBar.LeftMargin = 1;
            this._uiExplorerBar.Location = new System.Drawing.Point(0, 0);
            this._uiExplorerBar.Name = "_uiExplorerBar";
            this._uiExplorerBar.RightMargin = 1;
            this._uiExplorerBar.Size = new System.Drawing.Size(535, 555);
            this._uiExplorerBar.TabIndex = 10;
            this._uiExplorerBar.Text = "explorerBar1";
            this._uiExplorerBar.TopMargin = 1;
            // 
            // _uiCheckBoxCzySprawozdanieJednostkowe
            // 
            this._uiCheckBoxCzySprawozdanieJednostkowe.Checked = true;
            this._uiCheckBoxCzySprawozdanieJednostkowe.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this._uiCheckBoxCzySprawozdanieJednostkowe.Location = new System.Drawing.Point(156, 235);
            this._uiCheckBoxCzySprawozdanieJednostkowe.Name = "_uiCheckBoxCzySprawozdanieJednostkowe";
            this._uiCheckBoxCzySprawozdanieJednostkowe.Size = new System.Drawing.Size(217, 19);
            this._uiCheckBoxCzySprawozdanieJednostkowe.TabIndex = 49;
            this._uiCheckBoxCzySprawozdanieJednostkowe.Text = "czy sprawozdanie jednostkowe";
            this._uiCheckBoxCzySprawozdanieJednostkowe.ThreeState = true;
            this._uiCheckBoxCzySprawozdanieJednostkowe.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // SprawozdanieWierszContent
            // 
            this.Caption = "Sprawozdanie-Wiersz";
            this.CaptionOnTab = "Sprawozdanie-Wiersz";
            this.Controls.Add(this._uiExplorerBar);
            this.Name = "SprawozdanieWierszContent";
            this.Size = new System.Drawing.Size(536, 608);
            this.Controls.SetChildIndex(this._uiExplorerBar, 0);
            this.Controls.SetChildIndex(this.uiGroupBox1, 0);
            this.Controls.SetChildIndex(this.uiOKButton, 0);
            this.Controls.SetChildIndex(this.uiAnulujButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            this._uiDanePodstawoweExplorerBarContainerControl.ResumeLayout(false);
            this._uiDanePodstawoweExplorerBarContainerControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiCzescSprawozdaniaMultiColumnCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiTypSprawozdaniaMultiColumnCombo)).EndInit();
            this._uiJednostkiExplorerBarContainerControl.ResumeLayout(false);
            this._uiKomorkiTylkoDoOdczytuExplorerBarContainerControl1.ResumeLayout(false);
            this._uiNiedostepneKomorkiExplorerBarContainerControl.ResumeLayout(false);
            this._uiOkresyExplorerBarContainerControl.ResumeLayout(false);
            this.explorerBarContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiExplorerBar)).EndInit();
            this._uiExplorerBar.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
