/*
 * Provides a WinForms detail view for editing a PolitykaHasel password-policy element, driven by
 * data binding rather than by save logic in this class. The constructor binds each control's
 * Checked or Text to a policy property, and binds its Enabled state to the property that gates it.
 * That makes a two-level cascade: the Wymuszaj checkbox enables the group checkboxes, and each
 * group's "…Enabled" model property enables that group's fields. The CheckedChanged handlers write
 * the control's value back into the element and then call onPropertyChanged on it.
 * InitializeComponent must run before any binding, because it creates every control.
 */
#region

using System;
using System.Windows.Forms;
using BestiaGlobalConfiguration;
using Model.Administracja;
using Model.Common;
using Model.Common.Exceptions;
using Model.Common.Message;
using PelveVia;
using PelveVia.Ui;
using Widok.Common;

#endregion

namespace Widok.Administracja
{
	/// <summary>
	/// Members such as uiOKButton, uiAnulujButton, uiGroupBox1 and the uiCommandBar controls are
	/// not declared here, so they are inherited from BestiaDetailedContentUI; InitializeComponent
	/// only resizes and repositions them.
	/// </summary>
	public class PolitykaHaselContent : BestiaDetailedContentUI
	{
		#region Declarations

		private BestiaExplorerBar _uiExplorerBar;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl1;
		private Janus.Windows.EditControls.UIGroupBox _uiGroupBoxSerw;
		/// <summary>
		/// This is the same object as the inherited _element, cast once in the constructor and used
		/// as the source of every binding; the handlers cast _element again instead of using this
		/// field.
		/// </summary>
		private PolitykaHasel _ph;
		private GroupBox _uiZlozonoscHaslaGroupBox;
		/// <summary>
		/// Its Value is a long, set to 0 by the designer, and is bound to Zlozonosc; the entries it
		/// shows come from SlownikGrupZlozonosci.
		/// </summary>
		private AttributeViewer.AttributeViewerControl attributeViewerControlZlozonosc;
		private Label label4;
		private Label label3;
		private Janus.Windows.GridEX.EditControls.MaskedEditBox _uiMinDlugoscEditBox;
		private GroupBox groupBox1;
		private Label label9;
		/// <summary>
		/// Only uiBlokadaCzasowaRadioButton gets a CheckedChanged handler, wired in
		/// InitializeComponent; this button relies on its binding to BlokadaStala alone.
		/// </summary>
		private Janus.Windows.EditControls.UIRadioButton uiBlokadaStalaRadioButton;
		private Janus.Windows.EditControls.UIRadioButton uiBlokadaCzasowaRadioButton;
		private Janus.Windows.GridEX.EditControls.MaskedEditBox _uiLiczbaMinutOpoznNieudLogowanEditBox;
		private Janus.Windows.GridEX.EditControls.MaskedEditBox _uiLiczbaMinutBlokadyKontaEditBox;
		private Janus.Windows.GridEX.EditControls.MaskedEditBox _uiProgBlokadyKontaEditBox;
		private Label label1;
		private Janus.Windows.EditControls.UICheckBox _uiWymuszajCheckBox;
		private Label label8;
		private Label label7;
		private Janus.Windows.EditControls.UICheckBox _uiCzyGrupaBlokadyCheckBox;
		private Janus.Windows.EditControls.UICheckBox _uiCzyGrupaZlozonosciCheckBox;
		private Janus.Windows.EditControls.UICheckBox _uiLiczbaDniOstrzPrzedWygasnieciemCheckBox;
		private Janus.Windows.GridEX.EditControls.MaskedEditBox _uiLiczbaDniOstrzPrzedWygasnieciemEditBox;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Janus.Windows.EditControls.UICheckBox _uiBlokujTozsamoscLoginuiIHaslaCheckBox;

		private GroupBox groupBox2;
		private Label label6;
		private Label label5;
		private Label label2;
		private Janus.Windows.EditControls.UICheckBox _uiCzyGrupaHistoriiCheckBox;
		private Janus.Windows.GridEX.EditControls.MaskedEditBox _uiMinLiczbaDniWaznoscEditBox;
		private Janus.Windows.GridEX.EditControls.MaskedEditBox _uiMaksLiczbaDniWaznoscEditBox;
		private Janus.Windows.GridEX.EditControls.MaskedEditBox _uiDlugoscHistoriiEditBox;
		private Janus.Windows.EditControls.UICheckBox _uiBlokujZawieranieHaslaWLoginieCheckBox;

		#endregion Declarations

		#region Constructors & Destructor

		public PolitykaHaselContent( Element elem, AbstractContent parentContent )
			: base( elem, parentContent )
		{
			// Every control field is null until this call creates it, so all DataBindings.Add
			// calls below must come after it.
			InitializeComponent();

			PrzypiszKlawiszF1( this );

			// The cast throws InvalidCastException if the element passed in is not a
			// PolitykaHasel.
			_ph = (PolitykaHasel)_element;

			// The checkbox is both bound and handled: the binding loads the value, and the handler
			// writes it back explicitly and notifies the model.
			_uiWymuszajCheckBox.DataBindings.Add( "Checked", _ph, "Wymuszaj" );
			_uiWymuszajCheckBox.CheckedChanged += _uiWymuszajCheckBox_CheckedChanged;

			_uiCzyGrupaHistoriiCheckBox.DataBindings.Add( "Checked", _ph, "CzyGrupaHistorii" );
			// Group checkboxes take Enabled from Wymuszaj, while the fields inside a group take it
			// from a separate model property such as CzyGrupaHistoriiEnabled, so turning off the
			// master switch can disable whole groups.
			_uiCzyGrupaHistoriiCheckBox.DataBindings.Add( "Enabled", _ph, "Wymuszaj" );
			_uiDlugoscHistoriiEditBox.DataBindings.Add( "Text", _ph, "DlugoscHistorii" );
			_uiDlugoscHistoriiEditBox.DataBindings.Add( "Enabled", _ph, "CzyGrupaHistoriiEnabled" );
			_uiCzyGrupaHistoriiCheckBox.CheckedChanged += _uiCzyGrupaHistoriiCheckBox_CheckedChanged;
			_uiMaksLiczbaDniWaznoscEditBox.DataBindings.Add( "Text", _ph, "MaksLiczbaDniWaznosc" );
			// The maximum and minimum validity-day fields sit in the history group and share its
			// CzyGrupaHistoriiEnabled gate, not a gate of their own.
			_uiMaksLiczbaDniWaznoscEditBox.DataBindings.Add( "Enabled", _ph, "CzyGrupaHistoriiEnabled" );
			_uiMinLiczbaDniWaznoscEditBox.DataBindings.Add( "Text", _ph, "MinLiczbaDniWaznosc" );
			_uiMinLiczbaDniWaznoscEditBox.DataBindings.Add( "Enabled", _ph, "CzyGrupaHistoriiEnabled" );

			_uiCzyGrupaZlozonosciCheckBox.DataBindings.Add( "Checked", _ph, "CzyGrupaZlozonosci" );
			_uiCzyGrupaZlozonosciCheckBox.DataBindings.Add( "Enabled", _ph, "Wymuszaj" );
			_uiCzyGrupaZlozonosciCheckBox.CheckedChanged += _uiCzyGrupaZlozonosciCheckBox_CheckedChanged;
			_uiMinDlugoscEditBox.DataBindings.Add( "Text", _ph, "MinDlugosc" );
			_uiMinDlugoscEditBox.DataBindings.Add( "Enabled", _ph, "CzyGrupaZlozonosciEnabled" );
			// The dictionary is assigned directly, not bound, and is set before the Value binding
			// is added.
			attributeViewerControlZlozonosc.Dictionary = _ph.SlownikGrupZlozonosci;
			attributeViewerControlZlozonosc.DataBindings.Add( "Value", _ph, "Zlozonosc" );
			attributeViewerControlZlozonosc.DataBindings.Add( "Enabled", _ph, "CzyGrupaZlozonosciEnabled" );
			_uiBlokujTozsamoscLoginuiIHaslaCheckBox.DataBindings.Add( "Checked", _ph, "BlokujTozsamoscLoginuiIHasla" );
			_uiBlokujTozsamoscLoginuiIHaslaCheckBox.DataBindings.Add( "Enabled", _ph, "Wymuszaj" );
			_uiBlokujZawieranieHaslaWLoginieCheckBox.DataBindings.Add( "Checked", _ph, "BlokujZawieranieHaslaWLoginie" );
			_uiBlokujZawieranieHaslaWLoginieCheckBox.DataBindings.Add( "Enabled", _ph, "Wymuszaj" );


			_uiCzyGrupaBlokadyCheckBox.DataBindings.Add( "Checked", _ph, "CzyGrupaBlokady" );
			_uiCzyGrupaBlokadyCheckBox.DataBindings.Add( "Enabled", _ph, "Wymuszaj" );
			_uiProgBlokadyKontaEditBox.DataBindings.Add( "Text", _ph, "ProgBlokadyKonta" );
			_uiProgBlokadyKontaEditBox.DataBindings.Add( "Enabled", _ph, "CzyGrupaBlokadyEnabled" );
			_uiCzyGrupaBlokadyCheckBox.CheckedChanged += _uiCzyGrupaBlokadyCheckBox_CheckedChanged;
			// The two radio buttons are bound to separate properties, BlokadaCzasowa and
			// BlokadaStala, and both share the blocking group's Enabled gate.
			uiBlokadaCzasowaRadioButton.DataBindings.Add( "Checked", _ph, "BlokadaCzasowa" );
			uiBlokadaCzasowaRadioButton.DataBindings.Add( "Enabled", _ph, "CzyGrupaBlokadyEnabled" );
			uiBlokadaStalaRadioButton.DataBindings.Add( "Checked", _ph, "BlokadaStala" );
			uiBlokadaStalaRadioButton.DataBindings.Add( "Enabled", _ph, "CzyGrupaBlokadyEnabled" );
			_uiLiczbaMinutBlokadyKontaEditBox.DataBindings.Add( "Text", _ph, "LiczbaMinutBlokadyKonta" );
			// Unlike the threshold box, the two minute fields each have their own Enabled
			// property, so the model decides their state apart from CzyGrupaBlokadyEnabled.
			_uiLiczbaMinutBlokadyKontaEditBox.DataBindings.Add( "Enabled", _ph, "LiczbaMinutBlokadyKontaEnabled" );
			_uiLiczbaMinutOpoznNieudLogowanEditBox.DataBindings.Add( "Text", _ph, "LiczbaMinutOpoznNieudLogowan" );
			_uiLiczbaMinutOpoznNieudLogowanEditBox.DataBindings.Add( "Enabled", _ph, "LiczbaMinutOpoznNieudLogowanEnabled" );

			// The reminder option has no group box: its checkbox is gated by Wymuszaj, and its day
			// count by LiczbaDniOstrzPrzedWygasnieciemEnabled.
			_uiLiczbaDniOstrzPrzedWygasnieciemCheckBox.DataBindings.Add( "Checked", _ph, "CzyAktywna_LiczbaDniOstrzPrzedWygasnieciem" );
			_uiLiczbaDniOstrzPrzedWygasnieciemCheckBox.DataBindings.Add( "Enabled", _ph, "Wymuszaj" );
			_uiLiczbaDniOstrzPrzedWygasnieciemEditBox.DataBindings.Add( "Text", _ph, "LiczbaDniOstrzPrzedWygasnieciem" );
			_uiLiczbaDniOstrzPrzedWygasnieciemEditBox.DataBindings.Add( "Enabled", _ph, "LiczbaDniOstrzPrzedWygasnieciemEnabled" );
			_uiLiczbaDniOstrzPrzedWygasnieciemCheckBox.CheckedChanged += _uiLiczbaDniOstrzPrzedWygasnieciemCheckBox_CheckedChanged;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit Dispose; base.Dispose runs in
			// both cases.
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion Constructors & Destructor

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.ExplorerBar.ExplorerBarGroup SK = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			this.explorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this._uiGroupBoxSerw = new Janus.Windows.EditControls.UIGroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this._uiCzyGrupaHistoriiCheckBox = new Janus.Windows.EditControls.UICheckBox();
			this._uiMinLiczbaDniWaznoscEditBox = new Janus.Windows.GridEX.EditControls.MaskedEditBox();
			this._uiMaksLiczbaDniWaznoscEditBox = new Janus.Windows.GridEX.EditControls.MaskedEditBox();
			this._uiDlugoscHistoriiEditBox = new Janus.Windows.GridEX.EditControls.MaskedEditBox();
			this._uiLiczbaDniOstrzPrzedWygasnieciemCheckBox = new Janus.Windows.EditControls.UICheckBox();
			this._uiLiczbaDniOstrzPrzedWygasnieciemEditBox = new Janus.Windows.GridEX.EditControls.MaskedEditBox();
			this._uiWymuszajCheckBox = new Janus.Windows.EditControls.UICheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this._uiCzyGrupaBlokadyCheckBox = new Janus.Windows.EditControls.UICheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.uiBlokadaStalaRadioButton = new Janus.Windows.EditControls.UIRadioButton();
			this.uiBlokadaCzasowaRadioButton = new Janus.Windows.EditControls.UIRadioButton();
			this._uiLiczbaMinutOpoznNieudLogowanEditBox = new Janus.Windows.GridEX.EditControls.MaskedEditBox();
			this._uiLiczbaMinutBlokadyKontaEditBox = new Janus.Windows.GridEX.EditControls.MaskedEditBox();
			this._uiProgBlokadyKontaEditBox = new Janus.Windows.GridEX.EditControls.MaskedEditBox();
			this._uiZlozonoscHaslaGroupBox = new System.Windows.Forms.GroupBox();
			this._uiCzyGrupaZlozonosciCheckBox = new Janus.Windows.EditControls.UICheckBox();
			this.attributeViewerControlZlozonosc = new AttributeViewer.AttributeViewerControl();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this._uiMinDlugoscEditBox = new Janus.Windows.GridEX.EditControls.MaskedEditBox();
			this._uiExplorerBar = new Widok.Common.BestiaExplorerBar();
			this._uiBlokujZawieranieHaslaWLoginieCheckBox = new Janus.Windows.EditControls.UICheckBox();
			this._uiBlokujTozsamoscLoginuiIHaslaCheckBox = new Janus.Windows.EditControls.UICheckBox();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
			this.explorerBarContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._uiGroupBoxSerw)).BeginInit();
			this._uiGroupBoxSerw.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this._uiZlozonoscHaslaGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._uiExplorerBar)).BeginInit();
			this._uiExplorerBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiAnulujButton
			// 
			this.uiAnulujButton.Location = new System.Drawing.Point(684, 662);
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
			this.uiOKButton.Location = new System.Drawing.Point(553, 662);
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
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.Location = new System.Drawing.Point(3, 647);
            this.uiGroupBox1.Size = new System.Drawing.Size(765, 8);
            // 
            // uiCommandBar1
            // 
            this.uiCommandBar1.Size = new System.Drawing.Size(769, 26);
            // 
            // uiCommandBar2
            // 
            this.uiCommandBar2.Size = new System.Drawing.Size(41, 28);
            // 
            // uiCommandBar3
            // 
            this.uiCommandBar3.Size = new System.Drawing.Size(291, 28);
            // 
            // explorerBarContainerControl1
            // 
            this.explorerBarContainerControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerBarContainerControl1.Controls.Add(this._uiGroupBoxSerw);
            this.explorerBarContainerControl1.Location = new System.Drawing.Point(4, 11);
            this.explorerBarContainerControl1.Name = "explorerBarContainerControl1";
            this.explorerBarContainerControl1.Size = new System.Drawing.Size(736, 604);
            this.explorerBarContainerControl1.TabIndex = 1;
            // 
            // _uiGroupBoxSerw
            // 
            this._uiGroupBoxSerw.BackColor = System.Drawing.Color.Transparent;
            this._uiGroupBoxSerw.BorderColor = System.Drawing.Color.Transparent;
			this._uiGroupBoxSerw.Controls.Add( this._uiBlokujZawieranieHaslaWLoginieCheckBox );
			this._uiGroupBoxSerw.Controls.Add( this._uiBlokujTozsamoscLoginuiIHaslaCheckBox );
			this._uiGroupBoxSerw.Controls.Add( this.groupBox2 );
			this._uiGroupBoxSerw.Controls.Add( this._uiLiczbaDniOstrzPrzedWygasnieciemCheckBox );
			this._uiGroupBoxSerw.Controls.Add( this._uiLiczbaDniOstrzPrzedWygasnieciemEditBox );
			this._uiGroupBoxSerw.Controls.Add( this._uiWymuszajCheckBox );
			this._uiGroupBoxSerw.Controls.Add( this.groupBox1 );
			this._uiGroupBoxSerw.Controls.Add( this._uiZlozonoscHaslaGroupBox );
            this._uiGroupBoxSerw.Location = new System.Drawing.Point(0, 0);
            this._uiGroupBoxSerw.Name = "_uiGroupBoxSerw";
            this._uiGroupBoxSerw.Size = new System.Drawing.Size(736, 771);
            this._uiGroupBoxSerw.TabIndex = 6;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this._uiCzyGrupaHistoriiCheckBox);
			this.groupBox2.Controls.Add(this._uiMinLiczbaDniWaznoscEditBox);
			this.groupBox2.Controls.Add(this._uiMaksLiczbaDniWaznoscEditBox);
			this.groupBox2.Controls.Add(this._uiDlugoscHistoriiEditBox);
			this.groupBox2.Location = new System.Drawing.Point(6, 42);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(720, 120);
			this.groupBox2.TabIndex = 52;
			this.groupBox2.TabStop = false;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Location = new System.Drawing.Point(30, 94);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(182, 13);
			this.label6.TabIndex = 47;
			this.label6.Text = "Minimalny okres ważności hasła (dni)";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Location = new System.Drawing.Point(30, 70);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(194, 13);
			this.label5.TabIndex = 46;
			this.label5.Text = "Maksymalny okres ważności hasła (dni)";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(30, 46);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(225, 13);
			this.label2.TabIndex = 45;
			this.label2.Text = "Wymuszaj tworzenie historii haseł (ilość haseł)";
			// 
			// _uiCzyGrupaHistoriiCheckBox
			// 
			this._uiCzyGrupaHistoriiCheckBox.Location = new System.Drawing.Point(18, 12);
			this._uiCzyGrupaHistoriiCheckBox.Name = "_uiCzyGrupaHistoriiCheckBox";
			this._uiCzyGrupaHistoriiCheckBox.Size = new System.Drawing.Size(320, 23);
			this._uiCzyGrupaHistoriiCheckBox.TabIndex = 44;
			this._uiCzyGrupaHistoriiCheckBox.Text = " Hasła";
			this._uiCzyGrupaHistoriiCheckBox.VisualStyle = Janus.Windows.UI.VisualStyle.TabControl;
			// 
			// _uiMinLiczbaDniWaznoscEditBox
			// 
			this._uiMinLiczbaDniWaznoscEditBox.Location = new System.Drawing.Point(390, 92);
			this._uiMinLiczbaDniWaznoscEditBox.Name = "_uiMinLiczbaDniWaznoscEditBox";
			this._uiMinLiczbaDniWaznoscEditBox.Numeric = true;
			this._uiMinLiczbaDniWaznoscEditBox.Size = new System.Drawing.Size(75, 20);
			this._uiMinLiczbaDniWaznoscEditBox.TabIndex = 43;
			this._uiMinLiczbaDniWaznoscEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this._uiMinLiczbaDniWaznoscEditBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _uiMaksLiczbaDniWaznoscEditBox
			// 
			this._uiMaksLiczbaDniWaznoscEditBox.Location = new System.Drawing.Point(390, 66);
			this._uiMaksLiczbaDniWaznoscEditBox.Name = "_uiMaksLiczbaDniWaznoscEditBox";
			this._uiMaksLiczbaDniWaznoscEditBox.Numeric = true;
			this._uiMaksLiczbaDniWaznoscEditBox.Size = new System.Drawing.Size(75, 20);
			this._uiMaksLiczbaDniWaznoscEditBox.TabIndex = 42;
			this._uiMaksLiczbaDniWaznoscEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this._uiMaksLiczbaDniWaznoscEditBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _uiDlugoscHistoriiEditBox
			// 
			this._uiDlugoscHistoriiEditBox.Location = new System.Drawing.Point(390, 40);
			this._uiDlugoscHistoriiEditBox.Name = "_uiDlugoscHistoriiEditBox";
			this._uiDlugoscHistoriiEditBox.Numeric = true;
			this._uiDlugoscHistoriiEditBox.Size = new System.Drawing.Size(75, 20);
			this._uiDlugoscHistoriiEditBox.TabIndex = 41;
			this._uiDlugoscHistoriiEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this._uiDlugoscHistoriiEditBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _uiLiczbaDniOstrzPrzedWygasnieciemCheckBox
			// 
			this._uiLiczbaDniOstrzPrzedWygasnieciemCheckBox.Location = new System.Drawing.Point(23, 572);
			this._uiLiczbaDniOstrzPrzedWygasnieciemCheckBox.Name = "_uiLiczbaDniOstrzPrzedWygasnieciemCheckBox";
			this._uiLiczbaDniOstrzPrzedWygasnieciemCheckBox.Size = new System.Drawing.Size(350, 24);
			this._uiLiczbaDniOstrzPrzedWygasnieciemCheckBox.TabIndex = 51;
			this._uiLiczbaDniOstrzPrzedWygasnieciemCheckBox.Text = "Monituj użytkownika o zmianę hasła przed jego wygaśnięciem (dni)";
			this._uiLiczbaDniOstrzPrzedWygasnieciemCheckBox.VisualStyle = Janus.Windows.UI.VisualStyle.TabControl;
			// 
			// _uiLiczbaDniOstrzPrzedWygasnieciemEditBox
			// 
			this._uiLiczbaDniOstrzPrzedWygasnieciemEditBox.Location = new System.Drawing.Point(396, 576);
			this._uiLiczbaDniOstrzPrzedWygasnieciemEditBox.Name = "_uiLiczbaDniOstrzPrzedWygasnieciemEditBox";
			this._uiLiczbaDniOstrzPrzedWygasnieciemEditBox.Numeric = true;
			this._uiLiczbaDniOstrzPrzedWygasnieciemEditBox.Size = new System.Drawing.Size(75, 20);
			this._uiLiczbaDniOstrzPrzedWygasnieciemEditBox.TabIndex = 50;
			this._uiLiczbaDniOstrzPrzedWygasnieciemEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this._uiLiczbaDniOstrzPrzedWygasnieciemEditBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _uiWymuszajCheckBox
			// 
			this._uiWymuszajCheckBox.Location = new System.Drawing.Point(16, 16);
			this._uiWymuszajCheckBox.Name = "_uiWymuszajCheckBox";
			this._uiWymuszajCheckBox.Size = new System.Drawing.Size(320, 23);
			this._uiWymuszajCheckBox.TabIndex = 12;
			this._uiWymuszajCheckBox.Text = "Wymuszaj politykę bezpieczeństwa haseł";
			this._uiWymuszajCheckBox.VisualStyle = Janus.Windows.UI.VisualStyle.TabControl;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this._uiCzyGrupaBlokadyCheckBox);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.uiBlokadaStalaRadioButton);
			this.groupBox1.Controls.Add(this.uiBlokadaCzasowaRadioButton);
			this.groupBox1.Controls.Add(this._uiLiczbaMinutOpoznNieudLogowanEditBox);
			this.groupBox1.Controls.Add(this._uiLiczbaMinutBlokadyKontaEditBox);
			this.groupBox1.Controls.Add(this._uiProgBlokadyKontaEditBox);
			this.groupBox1.Location = new System.Drawing.Point(6, 427);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(720, 142);
			this.groupBox1.TabIndex = 11;
			this.groupBox1.TabStop = false;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Location = new System.Drawing.Point(30, 116);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(218, 13);
			this.label8.TabIndex = 53;
			this.label8.Text = "Wyzerowanie licznika blokady konta (minuty)";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Location = new System.Drawing.Point(30, 44);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(153, 13);
			this.label7.TabIndex = 52;
			this.label7.Text = "Próg blokady konta (ilość prób)";
			// 
			// _uiCzyGrupaBlokadyCheckBox
			// 
			this._uiCzyGrupaBlokadyCheckBox.Location = new System.Drawing.Point(18, 10);
			this._uiCzyGrupaBlokadyCheckBox.Name = "_uiCzyGrupaBlokadyCheckBox";
			this._uiCzyGrupaBlokadyCheckBox.Size = new System.Drawing.Size(124, 23);
			this._uiCzyGrupaBlokadyCheckBox.TabIndex = 51;
			this._uiCzyGrupaBlokadyCheckBox.Text = "Blokady";
			this._uiCzyGrupaBlokadyCheckBox.VisualStyle = Janus.Windows.UI.VisualStyle.TabControl;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(30, 92);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(176, 13);
			this.label1.TabIndex = 50;
			this.label1.Text = "Czas trwania blokady konta (minuty)";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Location = new System.Drawing.Point(30, 68);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(46, 13);
			this.label9.TabIndex = 45;
			this.label9.Text = "Blokada";
			// 
			// uiBlokadaStalaRadioButton
			// 
			this.uiBlokadaStalaRadioButton.BackColor = System.Drawing.Color.Transparent;
			this.uiBlokadaStalaRadioButton.Location = new System.Drawing.Point(350, 58);
			this.uiBlokadaStalaRadioButton.Name = "uiBlokadaStalaRadioButton";
			this.uiBlokadaStalaRadioButton.Size = new System.Drawing.Size(104, 23);
			this.uiBlokadaStalaRadioButton.TabIndex = 44;
			this.uiBlokadaStalaRadioButton.Text = "stała";
			// 
			// uiBlokadaCzasowaRadioButton
			// 
			this.uiBlokadaCzasowaRadioButton.BackColor = System.Drawing.Color.Transparent;
			this.uiBlokadaCzasowaRadioButton.Location = new System.Drawing.Point(238, 58);
			this.uiBlokadaCzasowaRadioButton.Name = "uiBlokadaCzasowaRadioButton";
			this.uiBlokadaCzasowaRadioButton.Size = new System.Drawing.Size(104, 23);
			this.uiBlokadaCzasowaRadioButton.TabIndex = 43;
			this.uiBlokadaCzasowaRadioButton.Text = "czasowa";
			this.uiBlokadaCzasowaRadioButton.CheckedChanged += new System.EventHandler(this.uiBlokadaCzasowaRadioButton_CheckedChanged);
			// 
			// _uiLiczbaMinutOpoznNieudLogowanEditBox
			// 
			this._uiLiczbaMinutOpoznNieudLogowanEditBox.Location = new System.Drawing.Point(390, 109);
			this._uiLiczbaMinutOpoznNieudLogowanEditBox.Name = "_uiLiczbaMinutOpoznNieudLogowanEditBox";
			this._uiLiczbaMinutOpoznNieudLogowanEditBox.Numeric = true;
			this._uiLiczbaMinutOpoznNieudLogowanEditBox.Size = new System.Drawing.Size(75, 20);
			this._uiLiczbaMinutOpoznNieudLogowanEditBox.TabIndex = 40;
			this._uiLiczbaMinutOpoznNieudLogowanEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this._uiLiczbaMinutOpoznNieudLogowanEditBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _uiLiczbaMinutBlokadyKontaEditBox
			// 
			this._uiLiczbaMinutBlokadyKontaEditBox.Location = new System.Drawing.Point(390, 85);
			this._uiLiczbaMinutBlokadyKontaEditBox.Name = "_uiLiczbaMinutBlokadyKontaEditBox";
			this._uiLiczbaMinutBlokadyKontaEditBox.Numeric = true;
			this._uiLiczbaMinutBlokadyKontaEditBox.Size = new System.Drawing.Size(75, 20);
			this._uiLiczbaMinutBlokadyKontaEditBox.TabIndex = 38;
			this._uiLiczbaMinutBlokadyKontaEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this._uiLiczbaMinutBlokadyKontaEditBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _uiProgBlokadyKontaEditBox
			// 
			this._uiProgBlokadyKontaEditBox.Location = new System.Drawing.Point(390, 37);
			this._uiProgBlokadyKontaEditBox.Name = "_uiProgBlokadyKontaEditBox";
			this._uiProgBlokadyKontaEditBox.Numeric = true;
			this._uiProgBlokadyKontaEditBox.Size = new System.Drawing.Size(75, 20);
			this._uiProgBlokadyKontaEditBox.TabIndex = 36;
			this._uiProgBlokadyKontaEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this._uiProgBlokadyKontaEditBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _uiZlozonoscHaslaGroupBox
			// 
			this._uiZlozonoscHaslaGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiZlozonoscHaslaGroupBox.Controls.Add(this._uiCzyGrupaZlozonosciCheckBox);
            this._uiZlozonoscHaslaGroupBox.Controls.Add(this.attributeViewerControlZlozonosc);
			this._uiZlozonoscHaslaGroupBox.Controls.Add(this.label4);
			this._uiZlozonoscHaslaGroupBox.Controls.Add(this.label3);
			this._uiZlozonoscHaslaGroupBox.Controls.Add(this._uiMinDlugoscEditBox);
			this._uiZlozonoscHaslaGroupBox.Location = new System.Drawing.Point(6, 164);
			this._uiZlozonoscHaslaGroupBox.Name = "_uiZlozonoscHaslaGroupBox";
			this._uiZlozonoscHaslaGroupBox.Size = new System.Drawing.Size(720, 214);
			this._uiZlozonoscHaslaGroupBox.TabIndex = 10;
			this._uiZlozonoscHaslaGroupBox.TabStop = false;
			this._uiZlozonoscHaslaGroupBox.Text = "Złożoność hasła";
			// 
			// _uiCzyGrupaZlozonosciCheckBox
			// 
			this._uiCzyGrupaZlozonosciCheckBox.Location = new System.Drawing.Point(18, 20);
			this._uiCzyGrupaZlozonosciCheckBox.Name = "_uiCzyGrupaZlozonosciCheckBox";
			this._uiCzyGrupaZlozonosciCheckBox.Size = new System.Drawing.Size(124, 23);
			this._uiCzyGrupaZlozonosciCheckBox.TabIndex = 38;
			this._uiCzyGrupaZlozonosciCheckBox.Text = "Żłożoność";
			this._uiCzyGrupaZlozonosciCheckBox.VisualStyle = Janus.Windows.UI.VisualStyle.TabControl;
			// 
			// attributeViewerControlZlozonosc
			// 
			this.attributeViewerControlZlozonosc.AttributeColName = null;
			this.attributeViewerControlZlozonosc.BitValueColName = null;
			this.attributeViewerControlZlozonosc.Location = new System.Drawing.Point(30, 84);
			this.attributeViewerControlZlozonosc.Name = "attributeViewerControlZlozonosc";
			this.attributeViewerControlZlozonosc.ReadOnly = false;
			this.attributeViewerControlZlozonosc.Size = new System.Drawing.Size(436, 124);
			this.attributeViewerControlZlozonosc.TabIndex = 35;
			this.attributeViewerControlZlozonosc.Value = ((long)(0));
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(30, 66);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(75, 13);
			this.label4.TabIndex = 34;
			this.label4.Text = "Grupy znaków";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(30, 46);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(160, 13);
			this.label3.TabIndex = 17;
			this.label3.Text = "Minimalna długość hasła (znaki)";
			// 
			// _uiMinDlugoscEditBox
			// 
			this._uiMinDlugoscEditBox.Location = new System.Drawing.Point(390, 42);
			this._uiMinDlugoscEditBox.Name = "_uiMinDlugoscEditBox";
			this._uiMinDlugoscEditBox.Numeric = true;
			this._uiMinDlugoscEditBox.Size = new System.Drawing.Size(75, 20);
			this._uiMinDlugoscEditBox.TabIndex = 18;
			this._uiMinDlugoscEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this._uiMinDlugoscEditBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _uiExplorerBar
			// 
			this._uiExplorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl1);
            this._uiExplorerBar.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
            SK.Container = true;
            SK.ContainerControl = this.explorerBarContainerControl1;
            SK.ContainerHeight = 605;
            SK.Expandable = false;
            SK.Key = "SK";
            SK.Text = "Polityka haseł";
            this._uiExplorerBar.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            SK});
            this._uiExplorerBar.GroupSeparation = 3;
            this._uiExplorerBar.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Horizontal;
            this._uiExplorerBar.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
            this._uiExplorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.False;
            this._uiExplorerBar.LeftMargin = 1;
            this._uiExplorerBar.Location = new System.Drawing.Point(2, 8);
            this._uiExplorerBar.Name = "_uiExplorerBar";
            this._uiExplorerBar.RightMargin = 1;
            this._uiExplorerBar.Size = new System.Drawing.Size(761, 633);
            this._uiExplorerBar.TabIndex = 11;
            this._uiExplorerBar.Text = "explorerBar1";
            this._uiExplorerBar.TopMargin = 1;
            this._uiExplorerBar.VerticalScrollPosition = 2;
            // 
            // _uiBlokujZawieranieHaslaWLoginieCheckBox
            // 
            this._uiBlokujZawieranieHaslaWLoginieCheckBox.Location = new System.Drawing.Point(24, 408);
            this._uiBlokujZawieranieHaslaWLoginieCheckBox.Name = "_uiBlokujZawieranieHaslaWLoginieCheckBox";
            this._uiBlokujZawieranieHaslaWLoginieCheckBox.Size = new System.Drawing.Size(320, 23);
            this._uiBlokujZawieranieHaslaWLoginieCheckBox.TabIndex = 54;
            this._uiBlokujZawieranieHaslaWLoginieCheckBox.Text = "W haśle nie może zostać zawarty login";
            this._uiBlokujZawieranieHaslaWLoginieCheckBox.VisualStyle = Janus.Windows.UI.VisualStyle.TabControl;
            // 
            // _uiBlokujTozsamoscLoginuiIHaslaCheckBox
            // 
            this._uiBlokujTozsamoscLoginuiIHaslaCheckBox.Location = new System.Drawing.Point(24, 382);
            this._uiBlokujTozsamoscLoginuiIHaslaCheckBox.Name = "_uiBlokujTozsamoscLoginuiIHaslaCheckBox";
            this._uiBlokujTozsamoscLoginuiIHaslaCheckBox.Size = new System.Drawing.Size(320, 23);
            this._uiBlokujTozsamoscLoginuiIHaslaCheckBox.TabIndex = 53;
            this._uiBlokujTozsamoscLoginuiIHaslaCheckBox.Text = "Hasło nie może być identyczne z loginem";
            this._uiBlokujTozsamoscLoginuiIHaslaCheckBox.VisualStyle = Janus.Windows.UI.VisualStyle.TabControl;
            // 
            // PolitykaHaselContent
            // 
			this.CaptionOnTab = "Polityka haseł";
			this.Controls.Add(this._uiExplorerBar);
			this.Name = "PolitykaHaselContent";
			this.Size = new System.Drawing.Size(769, 698);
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
			((System.ComponentModel.ISupportInitialize)(this._uiGroupBoxSerw)).EndInit();
			this._uiGroupBoxSerw.ResumeLayout(false);
			this._uiGroupBoxSerw.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this._uiZlozonoscHaslaGroupBox.ResumeLayout(false);
			this._uiZlozonoscHaslaGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._uiExplorerBar)).EndInit();
			this._uiExplorerBar.ResumeLayout(false);
			this.ResumeLayout(false);

        }

		#endregion Component Designer generated code

		#region EventHandlers

		/// <summary>
		/// Each handler copies the new checked state into the model and then calls
		/// onPropertyChanged, so the change is reported even though a Checked binding already
		/// exists.
		/// </summary>
		private void _uiWymuszajCheckBox_CheckedChanged( object sender, EventArgs e )
		{
			((PolitykaHasel)_element).Wymuszaj = _uiWymuszajCheckBox.Checked;
			((PolitykaHasel)_element).onPropertyChanged();
		}

		private void _uiCzyGrupaHistoriiCheckBox_CheckedChanged( object sender, EventArgs e )
		{
			((PolitykaHasel)_element).CzyGrupaHistorii = _uiCzyGrupaHistoriiCheckBox.Checked;
			((PolitykaHasel)_element).onPropertyChanged();
		}

		private void _uiCzyGrupaZlozonosciCheckBox_CheckedChanged( object sender, EventArgs e )
		{
			((PolitykaHasel)_element).CzyGrupaZlozonosci = _uiCzyGrupaZlozonosciCheckBox.Checked;
			((PolitykaHasel)_element).onPropertyChanged();
		}

		private void _uiCzyGrupaBlokadyCheckBox_CheckedChanged( object sender, EventArgs e )
		{
			((PolitykaHasel)_element).CzyGrupaBlokady = _uiCzyGrupaBlokadyCheckBox.Checked;
			((PolitykaHasel)_element).onPropertyChanged();
		}

		private void _uiLiczbaDniOstrzPrzedWygasnieciemCheckBox_CheckedChanged( object sender, EventArgs e )
		{
			((PolitykaHasel)_element).CzyAktywna_LiczbaDniOstrzPrzedWygasnieciem = _uiLiczbaDniOstrzPrzedWygasnieciemCheckBox.Checked;
			((PolitykaHasel)_element).onPropertyChanged();
		}

		/// <summary>
		/// Wired in InitializeComponent, not in the constructor; selecting "stała" unchecks this
		/// button, so that case also runs here and writes false to BlokadaCzasowa.
		/// </summary>
		private void uiBlokadaCzasowaRadioButton_CheckedChanged( object sender, EventArgs e )
		{
			((PolitykaHasel)_element).BlokadaCzasowa = uiBlokadaCzasowaRadioButton.Checked;
			((PolitykaHasel)_element).onPropertyChanged();
		}

		#endregion EventHandlers
	}
}
