/*
 * Builds an edit panel for a SprawozdanieCzesc element. InitializeComponent creates two lookup
 * combos, two edit boxes, an integer spinner and two calendars inside one explorer-bar group, and
 * repositions the OK, Cancel and group-box controls inherited from the base class. The constructor
 * then fills the combos' row lists from the element's data views and binds every control to a
 * property of the base's _element, so edits flow back through WinForms data binding.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Janus.Windows.GridEX;
using Widok.Common;
using Janus.Windows.EditControls;
using Janus.Windows.ExplorerBar;
using Janus.Windows.GridEX.EditControls;
using Model.Administracja;

namespace Widok.Administracja
{
	public class SprawozdanieCzescContent : BestiaDetailedContentUI
	{
		private BestiaExplorerBar _uiExplorerBar;
		private Label _uiTypSprawozdaniaLabel;
		private MultiColumnCombo _uiTypSprawozdaniaMultiColumnCombo;
		private Label _uiDataOdLabel;
		private Calendar _uiDataOdCalendar;
		private Label _uiDataDoLabel;
		private Calendar _uiDataDoCalendar;
		private ExplorerBarContainerControl _uiDanePodstawoweExplorerBarContainerControl;
		private Label _uiCzescSprawozdaniaLabel;
		private MultiColumnCombo _uiCzescSprawozdaniaMultiColumnCombo;
		private Label _uiKodLabel;
		private EditBox _uiKodEditBox;
		private Label _uiOpisLabel;
		private EditBox _uiOpisEditBox;
		private Label _uiKolejnoscLabel;
		private IntegerUpDown _uiKolejnoscIntegerUpDown;
		protected BestiaUIButton uiWypelnijWierszeButton;
		private System.ComponentModel.Container components = null;
		private Model.Common.Element _elem = null;

		public SprawozdanieCzescContent( Model.Common.Element elem, PelveVia.Ui.AbstractContent parentContent ) : base( elem, parentContent )
		{
			// InitializeComponent must run first: the control fields are null until it creates
			// them, and every binding line below dereferences them.
			InitializeComponent();
			_elem = elem;
			PrzypiszKlawiszF1( this );
			// The cast throws InvalidCastException if elem is not a SprawozdanieCzesc. DataSource
			// is set before the Value binding so the combo has rows to match. With ValueMember
			// slo_ID and DisplayMember slo_Kod, the bound property holds an slo_ID while the box
			// shows the slo_Kod.
			this._uiTypSprawozdaniaMultiColumnCombo.DataSource = ((SprawozdanieCzesc)elem).TypSprawozdaniaDataView;
			this._uiTypSprawozdaniaMultiColumnCombo.DataBindings.Add( "Value", _element, "TypSprawozdania" );
			this._uiCzescSprawozdaniaMultiColumnCombo.DataSource = ((SprawozdanieCzesc)elem).CzescSprawozdaniaDataView;
			this._uiCzescSprawozdaniaMultiColumnCombo.DataBindings.Add( "Value", _element, "CzescSprawozdania" );
			this._uiKodEditBox.DataBindings.Add( "Text", _element, "Kod" );
			this._uiOpisEditBox.DataBindings.Add( "Text", _element, "Opis" );
			// The spinner's Maximum of 10000 limits what the user can enter for Kolejnosc.
			this._uiKolejnoscIntegerUpDown.DataBindings.Add( "Value", _element, "Kolejnosc" );
			this._uiDataOdCalendar.DataBindings.Add( "Value", _element, "DataOd" );
			this._uiDataDoCalendar.DataBindings.Add( "Value", _element, "DataDo" );
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose; base.Dispose runs in
			// both cases.
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout _uiCzescSprawozdaniaMultiColumnCombo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout _uiTypSprawozdaniaMultiColumnCombo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.ExplorerBar.ExplorerBarGroup _uiDanePodstawoweExplorerBarContainerControl_Group = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SprawozdanieCzescContent ) );
			this._uiDanePodstawoweExplorerBarContainerControl = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this._uiKolejnoscIntegerUpDown = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
			this._uiKolejnoscLabel = new System.Windows.Forms.Label();
			this._uiOpisEditBox = new Janus.Windows.GridEX.EditControls.EditBox();
			this._uiOpisLabel = new System.Windows.Forms.Label();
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
			this._uiExplorerBar = new Widok.Common.BestiaExplorerBar();
			this.uiWypelnijWierszeButton = new Widok.Common.BestiaUIButton();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
			this._uiDanePodstawoweExplorerBarContainerControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._uiCzescSprawozdaniaMultiColumnCombo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._uiTypSprawozdaniaMultiColumnCombo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._uiExplorerBar)).BeginInit();
			this._uiExplorerBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiAnulujButton
			// 
			this.uiAnulujButton.Location = new System.Drawing.Point( 451, 572 );
			this.uiAnulujButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb( ( ( System.Byte )( 242 ) ), ( ( System.Byte )( 244 ) ), ( ( System.Byte )( 247 ) ) );
			this.uiAnulujButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb( ( ( System.Byte )( 225 ) ), ( ( System.Byte )( 232 ) ), ( ( System.Byte )( 236 ) ) );
			this.uiAnulujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiAnulujButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb( ( ( System.Byte )( 192 ) ), ( ( System.Byte )( 206 ) ), ( ( System.Byte )( 214 ) ) );
			this.uiAnulujButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb( ( ( System.Byte )( 192 ) ), ( ( System.Byte )( 206 ) ), ( ( System.Byte )( 214 ) ) );
			this.uiAnulujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb( ( ( System.Byte )( 192 ) ), ( ( System.Byte )( 206 ) ), ( ( System.Byte )( 214 ) ) );
			this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb( ( ( System.Byte )( 154 ) ), ( ( System.Byte )( 176 ) ), ( ( System.Byte )( 190 ) ) );
			this.uiAnulujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb( ( ( System.Byte )( 217 ) ), ( ( System.Byte )( 227 ) ), ( ( System.Byte )( 234 ) ) );
			this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb( ( ( System.Byte )( 173 ) ), ( ( System.Byte )( 188 ) ), ( ( System.Byte )( 197 ) ) );
			this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			// 
			// uiOKButton
			// 
			this.uiOKButton.Location = new System.Drawing.Point( 321, 572 );
			this.uiOKButton.Size = new System.Drawing.Size( 124, 23 );
			this.uiOKButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb( ( ( System.Byte )( 242 ) ), ( ( System.Byte )( 244 ) ), ( ( System.Byte )( 247 ) ) );
			this.uiOKButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb( ( ( System.Byte )( 225 ) ), ( ( System.Byte )( 232 ) ), ( ( System.Byte )( 236 ) ) );
			this.uiOKButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiOKButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb( ( ( System.Byte )( 192 ) ), ( ( System.Byte )( 206 ) ), ( ( System.Byte )( 214 ) ) );
			this.uiOKButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb( ( ( System.Byte )( 192 ) ), ( ( System.Byte )( 206 ) ), ( ( System.Byte )( 214 ) ) );
			this.uiOKButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiOKButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb( ( ( System.Byte )( 192 ) ), ( ( System.Byte )( 206 ) ), ( ( System.Byte )( 214 ) ) );
			this.uiOKButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb( ( ( System.Byte )( 154 ) ), ( ( System.Byte )( 176 ) ), ( ( System.Byte )( 190 ) ) );
			this.uiOKButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiOKButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb( ( ( System.Byte )( 217 ) ), ( ( System.Byte )( 227 ) ), ( ( System.Byte )( 234 ) ) );
			this.uiOKButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb( ( ( System.Byte )( 173 ) ), ( ( System.Byte )( 188 ) ), ( ( System.Byte )( 197 ) ) );
			this.uiOKButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.Controls.Add( this.uiWypelnijWierszeButton );
			this.uiGroupBox1.Location = new System.Drawing.Point( 3, 557 );
			this.uiGroupBox1.Size = new System.Drawing.Size( 532, 48 );
			// 
			// uiCommandBar1
			// 
			this.uiCommandBar1.Size = new System.Drawing.Size( 536, 26 );
			// 
			// uiCommandBar2
			// 
			this.uiCommandBar2.Size = new System.Drawing.Size( 41, 28 );
			// 
			// uiCommandBar3
			// 
			this.uiCommandBar3.Size = new System.Drawing.Size( 291, 28 );
			// 
			// _uiDanePodstawoweExplorerBarContainerControl
			// 
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add( this._uiKolejnoscIntegerUpDown );
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add( this._uiKolejnoscLabel );
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add( this._uiOpisEditBox );
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add( this._uiOpisLabel );
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add( this._uiKodEditBox );
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add( this._uiKodLabel );
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add( this._uiDataDoCalendar );
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add( this._uiDataDoLabel );
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add( this._uiDataOdCalendar );
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add( this._uiDataOdLabel );
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add( this._uiCzescSprawozdaniaMultiColumnCombo );
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add( this._uiCzescSprawozdaniaLabel );
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add( this._uiTypSprawozdaniaMultiColumnCombo );
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add( this._uiTypSprawozdaniaLabel );
			this._uiDanePodstawoweExplorerBarContainerControl.Location = new System.Drawing.Point( 4, 27 );
			this._uiDanePodstawoweExplorerBarContainerControl.Name = "_uiDanePodstawoweExplorerBarContainerControl";
			this._uiDanePodstawoweExplorerBarContainerControl.Size = new System.Drawing.Size( 527, 173 );
			this._uiDanePodstawoweExplorerBarContainerControl.TabIndex = 1;
			// 
			// _uiKolejnoscIntegerUpDown
			// 
			this._uiKolejnoscIntegerUpDown.Location = new System.Drawing.Point( 120, 120 );
			this._uiKolejnoscIntegerUpDown.Maximum = 10000;
			this._uiKolejnoscIntegerUpDown.Name = "_uiKolejnoscIntegerUpDown";
			this._uiKolejnoscIntegerUpDown.Size = new System.Drawing.Size( 120, 20 );
			this._uiKolejnoscIntegerUpDown.TabIndex = 15;
			this._uiKolejnoscIntegerUpDown.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this._uiKolejnoscIntegerUpDown.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// _uiKolejnoscLabel
			// 
			this._uiKolejnoscLabel.BackColor = System.Drawing.Color.Transparent;
			this._uiKolejnoscLabel.Location = new System.Drawing.Point( 8, 124 );
			this._uiKolejnoscLabel.Name = "_uiKolejnoscLabel";
			this._uiKolejnoscLabel.Size = new System.Drawing.Size( 100, 16 );
			this._uiKolejnoscLabel.TabIndex = 14;
			this._uiKolejnoscLabel.Text = "Kolejność";
			this._uiKolejnoscLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _uiOpisEditBox
			// 
			this._uiOpisEditBox.Location = new System.Drawing.Point( 120, 56 );
			this._uiOpisEditBox.Multiline = true;
			this._uiOpisEditBox.Name = "_uiOpisEditBox";
			this._uiOpisEditBox.Size = new System.Drawing.Size( 336, 60 );
			this._uiOpisEditBox.TabIndex = 13;
			this._uiOpisEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this._uiOpisEditBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// _uiOpisLabel
			// 
			this._uiOpisLabel.BackColor = System.Drawing.Color.Transparent;
			this._uiOpisLabel.Location = new System.Drawing.Point( 8, 64 );
			this._uiOpisLabel.Name = "_uiOpisLabel";
			this._uiOpisLabel.Size = new System.Drawing.Size( 100, 16 );
			this._uiOpisLabel.TabIndex = 12;
			this._uiOpisLabel.Text = "Opis";
			this._uiOpisLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _uiKodEditBox
			// 
			this._uiKodEditBox.Location = new System.Drawing.Point( 120, 32 );
			this._uiKodEditBox.Name = "_uiKodEditBox";
			this._uiKodEditBox.Size = new System.Drawing.Size( 104, 20 );
			this._uiKodEditBox.TabIndex = 9;
			this._uiKodEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this._uiKodEditBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// _uiKodLabel
			// 
			this._uiKodLabel.BackColor = System.Drawing.Color.Transparent;
			this._uiKodLabel.Location = new System.Drawing.Point( 8, 34 );
			this._uiKodLabel.Name = "_uiKodLabel";
			this._uiKodLabel.Size = new System.Drawing.Size( 100, 16 );
			this._uiKodLabel.TabIndex = 8;
			this._uiKodLabel.Text = "Kod";
			this._uiKodLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _uiDataDoCalendar
			// 
			this._uiDataDoCalendar.Location = new System.Drawing.Point( 346, 144 );
			this._uiDataDoCalendar.Name = "_uiDataDoCalendar";
			this._uiDataDoCalendar.ReadOnly = false;
			this._uiDataDoCalendar.Size = new System.Drawing.Size( 110, 20 );
			this._uiDataDoCalendar.TabIndex = 7;
			this._uiDataDoCalendar.Value = new System.DateTime( 2005, 8, 22, 0, 0, 0, 0 );
			// 
			// _uiDataDoLabel
			// 
			this._uiDataDoLabel.BackColor = System.Drawing.Color.Transparent;
			this._uiDataDoLabel.Location = new System.Drawing.Point( 240, 148 );
			this._uiDataDoLabel.Name = "_uiDataDoLabel";
			this._uiDataDoLabel.Size = new System.Drawing.Size( 100, 16 );
			this._uiDataDoLabel.TabIndex = 6;
			this._uiDataDoLabel.Text = "Data do";
			this._uiDataDoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _uiDataOdCalendar
			// 
			this._uiDataOdCalendar.Location = new System.Drawing.Point( 120, 144 );
			this._uiDataOdCalendar.Name = "_uiDataOdCalendar";
			this._uiDataOdCalendar.ReadOnly = false;
			this._uiDataOdCalendar.Size = new System.Drawing.Size( 114, 20 );
			this._uiDataOdCalendar.TabIndex = 5;
			this._uiDataOdCalendar.Value = new System.DateTime( 2005, 8, 22, 0, 0, 0, 0 );
			// 
			// _uiDataOdLabel
			// 
			this._uiDataOdLabel.BackColor = System.Drawing.Color.Transparent;
			this._uiDataOdLabel.Location = new System.Drawing.Point( 8, 148 );
			this._uiDataOdLabel.Name = "_uiDataOdLabel";
			this._uiDataOdLabel.Size = new System.Drawing.Size( 100, 16 );
			this._uiDataOdLabel.TabIndex = 4;
			this._uiDataOdLabel.Text = "Data od";
			this._uiDataOdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _uiCzescSprawozdaniaMultiColumnCombo
			// 
			_uiCzescSprawozdaniaMultiColumnCombo_DesignTimeLayout.LayoutString = resources.GetString( "_uiCzescSprawozdaniaMultiColumnCombo_DesignTimeLayout.LayoutString" );
			this._uiCzescSprawozdaniaMultiColumnCombo.DesignTimeLayout = _uiCzescSprawozdaniaMultiColumnCombo_DesignTimeLayout;
			this._uiCzescSprawozdaniaMultiColumnCombo.DisplayMember = "slo_Kod";
			this._uiCzescSprawozdaniaMultiColumnCombo.Location = new System.Drawing.Point( 352, 8 );
			this._uiCzescSprawozdaniaMultiColumnCombo.Name = "_uiCzescSprawozdaniaMultiColumnCombo";
			this._uiCzescSprawozdaniaMultiColumnCombo.SelectedIndex = -1;
			this._uiCzescSprawozdaniaMultiColumnCombo.SelectedItem = null;
			this._uiCzescSprawozdaniaMultiColumnCombo.Size = new System.Drawing.Size( 104, 20 );
			this._uiCzescSprawozdaniaMultiColumnCombo.TabIndex = 3;
			this._uiCzescSprawozdaniaMultiColumnCombo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this._uiCzescSprawozdaniaMultiColumnCombo.ValueMember = "slo_ID";
			this._uiCzescSprawozdaniaMultiColumnCombo.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// _uiCzescSprawozdaniaLabel
			// 
			this._uiCzescSprawozdaniaLabel.BackColor = System.Drawing.Color.Transparent;
			this._uiCzescSprawozdaniaLabel.Location = new System.Drawing.Point( 240, 12 );
			this._uiCzescSprawozdaniaLabel.Name = "_uiCzescSprawozdaniaLabel";
			this._uiCzescSprawozdaniaLabel.Size = new System.Drawing.Size( 112, 16 );
			this._uiCzescSprawozdaniaLabel.TabIndex = 2;
			this._uiCzescSprawozdaniaLabel.Text = "Część sprawozdania";
			this._uiCzescSprawozdaniaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _uiTypSprawozdaniaMultiColumnCombo
			// 
			_uiTypSprawozdaniaMultiColumnCombo_DesignTimeLayout.LayoutString = resources.GetString( "_uiTypSprawozdaniaMultiColumnCombo_DesignTimeLayout.LayoutString" );
			this._uiTypSprawozdaniaMultiColumnCombo.DesignTimeLayout = _uiTypSprawozdaniaMultiColumnCombo_DesignTimeLayout;
			this._uiTypSprawozdaniaMultiColumnCombo.DisplayMember = "slo_Kod";
			this._uiTypSprawozdaniaMultiColumnCombo.Location = new System.Drawing.Point( 120, 8 );
			this._uiTypSprawozdaniaMultiColumnCombo.Name = "_uiTypSprawozdaniaMultiColumnCombo";
			this._uiTypSprawozdaniaMultiColumnCombo.SelectedIndex = -1;
			this._uiTypSprawozdaniaMultiColumnCombo.SelectedItem = null;
			this._uiTypSprawozdaniaMultiColumnCombo.Size = new System.Drawing.Size( 104, 20 );
			this._uiTypSprawozdaniaMultiColumnCombo.TabIndex = 1;
			this._uiTypSprawozdaniaMultiColumnCombo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this._uiTypSprawozdaniaMultiColumnCombo.ValueMember = "slo_ID";
			this._uiTypSprawozdaniaMultiColumnCombo.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// _uiTypSprawozdaniaLabel
			// 
			this._uiTypSprawozdaniaLabel.BackColor = System.Drawing.Color.Transparent;
			this._uiTypSprawozdaniaLabel.Location = new System.Drawing.Point( 8, 12 );
			this._uiTypSprawozdaniaLabel.Name = "_uiTypSprawozdaniaLabel";
			this._uiTypSprawozdaniaLabel.Size = new System.Drawing.Size( 100, 16 );
			this._uiTypSprawozdaniaLabel.TabIndex = 0;
			this._uiTypSprawozdaniaLabel.Text = "Typ sprawozdania";
			this._uiTypSprawozdaniaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _uiExplorerBar
			// 
			this._uiExplorerBar.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this._uiExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
			this._uiExplorerBar.Controls.Add( this._uiDanePodstawoweExplorerBarContainerControl );
			this._uiExplorerBar.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
			_uiDanePodstawoweExplorerBarContainerControl_Group.Container = true;
			_uiDanePodstawoweExplorerBarContainerControl_Group.ContainerControl = this._uiDanePodstawoweExplorerBarContainerControl;
			_uiDanePodstawoweExplorerBarContainerControl_Group.ContainerHeight = 174;
			_uiDanePodstawoweExplorerBarContainerControl_Group.Key = "DanePodstawowe";
			_uiDanePodstawoweExplorerBarContainerControl_Group.TagString = "LOCKED";
			_uiDanePodstawoweExplorerBarContainerControl_Group.Text = "Dane podstawowe";
			this._uiExplorerBar.Groups.AddRange( new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
                                                                                                   _uiDanePodstawoweExplorerBarContainerControl_Group} );
			this._uiExplorerBar.GroupSeparation = 3;
			this._uiExplorerBar.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
			this._uiExplorerBar.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
			this._uiExplorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
			this._uiExplorerBar.LeftMargin = 1;
			this._uiExplorerBar.Location = new System.Drawing.Point( 0, 0 );
			this._uiExplorerBar.Name = "_uiExplorerBar";
			this._uiExplorerBar.RightMargin = 1;
			this._uiExplorerBar.Size = new System.Drawing.Size( 535, 555 );
			this._uiExplorerBar.TabIndex = 10;
			this._uiExplorerBar.Text = "explorerBar1";
			this._uiExplorerBar.TopMargin = 1;
			// 
			// uiWypelnijWierszeButton
			// 
			this.uiWypelnijWierszeButton.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.uiWypelnijWierszeButton.Appearance = Janus.Windows.UI.Appearance.Flat;
			this.uiWypelnijWierszeButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.uiWypelnijWierszeButton.FlatBorderColor = System.Drawing.Color.FromArgb( ( ( System.Byte )( 90 ) ), ( ( System.Byte )( 106 ) ), ( ( System.Byte )( 116 ) ) );
			this.uiWypelnijWierszeButton.Icon = ( ( System.Drawing.Icon )( resources.GetObject( "uiWypelnijWierszeButton.Icon" ) ) );
			this.uiWypelnijWierszeButton.Location = new System.Drawing.Point( 12, 15 );
			this.uiWypelnijWierszeButton.Name = "uiWypelnijWierszeButton";
			this.uiWypelnijWierszeButton.ShowFocusRectangle = false;
			this.uiWypelnijWierszeButton.Size = new System.Drawing.Size( 131, 23 );
			this.uiWypelnijWierszeButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb( ( ( System.Byte )( 242 ) ), ( ( System.Byte )( 244 ) ), ( ( System.Byte )( 247 ) ) );
			this.uiWypelnijWierszeButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb( ( ( System.Byte )( 225 ) ), ( ( System.Byte )( 232 ) ), ( ( System.Byte )( 236 ) ) );
			this.uiWypelnijWierszeButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiWypelnijWierszeButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb( ( ( System.Byte )( 192 ) ), ( ( System.Byte )( 206 ) ), ( ( System.Byte )( 214 ) ) );
			this.uiWypelnijWierszeButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb( ( ( System.Byte )( 192 ) ), ( ( System.Byte )( 206 ) ), ( ( System.Byte )( 214 ) ) );
			this.uiWypelnijWierszeButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiWypelnijWierszeButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb( ( ( System.Byte )( 192 ) ), ( ( System.Byte )( 206 ) ), ( ( System.Byte )( 214 ) ) );
			this.uiWypelnijWierszeButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb( ( ( System.Byte )( 154 ) ), ( ( System.Byte )( 176 ) ), ( ( System.Byte )( 190 ) ) );
			this.uiWypelnijWierszeButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiWypelnijWierszeButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb( ( ( System.Byte )( 217 ) ), ( ( System.Byte )( 227 ) ), ( ( System.Byte )( 234 ) ) );
			this.uiWypelnijWierszeButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb( ( ( System.Byte )( 173 ) ), ( ( System.Byte )( 188 ) ), ( ( System.Byte )( 197 ) ) );
			this.uiWypelnijWierszeButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiWypelnijWierszeButton.TabIndex = 39;
			this.uiWypelnijWierszeButton.Text = "Wypełnij wiersze";
			this.uiWypelnijWierszeButton.UseThemes = false;
			// 
			// SprawozdanieCzescContent
			// 
			this.Caption = "Sprawozdanie-Wiersz";
			this.CaptionOnTab = "Sprawozdanie-Wiersz";
			this.Controls.Add( this._uiExplorerBar );
			this.Name = "SprawozdanieCzescContent";
			this.Size = new System.Drawing.Size( 536, 608 );
			this.Controls.SetChildIndex( this._uiExplorerBar, 0 );
			this.Controls.SetChildIndex( this.uiGroupBox1, 0 );
			this.Controls.SetChildIndex( this.uiOKButton, 0 );
			this.Controls.SetChildIndex( this.uiAnulujButton, 0 );
			( ( System.ComponentModel.ISupportInitialize )( this.uiGroupBox1 ) ).EndInit();
			this.uiGroupBox1.ResumeLayout( false );
			( ( System.ComponentModel.ISupportInitialize )( this.uiCommandBar1 ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize )( this.uiCommandBar2 ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize )( this.uiCommandBar3 ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize )( this.uiCommandManager ) ).EndInit();
			this._uiDanePodstawoweExplorerBarContainerControl.ResumeLayout( false );
			this._uiDanePodstawoweExplorerBarContainerControl.PerformLayout();
			( ( System.ComponentModel.ISupportInitialize )( this._uiCzescSprawozdaniaMultiColumnCombo ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize )( this._uiTypSprawozdaniaMultiColumnCombo ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize )( this._uiExplorerBar ) ).EndInit();
			this._uiExplorerBar.ResumeLayout( false );
			this.ResumeLayout( false );

		}
		#endregion
	}
}
