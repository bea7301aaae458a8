#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Velletec.Library.Grid;
using Janus.Windows.GridEX;
using System.Xml.Serialization;
using Velletec.Library.Commons;
using PelveVia.Ui;
using Janus.Windows.UI.Dock;
using Janus.Windows.Common;
using Janus.Windows.ButtonBar;
using Janus.Windows.GridEX.EditControls;
using Widok.Common;
using Janus.Windows.CalendarCombo;
using Janus.Windows.ExplorerBar;

#endregion

namespace Widok.Administracja
{
	public class SprawozdanieKolumnaContent : BestiaDetailedContentUI
	{
		private Widok.Common.BestiaExplorerBar _uiExplorerBar;
		private Label _uiTypSprawozdaniaLabel;
		private MultiColumnCombo _uiTypSprawozdaniaMultiColumnCombo;
		private Label _uiDataOdLabel;
		private Widok.Common.Calendar _uiDataOdCalendar;
		private Label _uiDataDoLabel;
		private Widok.Common.Calendar _uiDataDoCalendar;
		private ExplorerBarContainerControl _uiDanePodstawoweExplorerBarContainerControl;
		private Label _uiCzescSprawozdaniaLabel;
		private MultiColumnCombo _uiCzescSprawozdaniaMultiColumnCombo;
		private Label _uiKodLabel;
		private EditBox _uiNazwaEditBox;
		private Label _uiOpisLabel;
		private EditBox _uiOpisEditBox;
		private Label _uiKolejnoscLabel;
		private IntegerUpDown _uiKolejnoscIntegerUpDown;
		private EditBox _uiDBFEditBox;
		private Label label1;
		private ExplorerBarContainerControl _UIKolymnyDBFExplorerBarContainerControl;
		private Grid gridPozycje;
		protected BestiaUIButton uiWypelnijWierszeButton;
		private System.ComponentModel.Container components = null;

		private Model.Common.Element _elem;

		public SprawozdanieKolumnaContent(Model.Common.Element elem, AbstractContent parentContent)
			: base(elem, parentContent)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			_elem = elem;

			this.PrzypiszKlawiszF1(this);

			_uiTypSprawozdaniaMultiColumnCombo.DataSource = ((Model.Administracja.SprawozdanieKolumna)elem).TypSprawozdaniaDataView;
			_uiTypSprawozdaniaMultiColumnCombo.DataBindings.Add("Value", this._element, "TypSprawozdania");

			_uiCzescSprawozdaniaMultiColumnCombo.DataSource = ((Model.Administracja.SprawozdanieKolumna)elem).CzescSprawozdaniaDataView;
			_uiCzescSprawozdaniaMultiColumnCombo.DataBindings.Add ("Value",_element,"CzescSprawozdania");
			_uiNazwaEditBox.DataBindings.Add ("Text",_element ,"Nazwa");
			_uiOpisEditBox.DataBindings.Add ("Text",_element,"Opis");
			_uiKolejnoscIntegerUpDown.DataBindings.Add ("Value",_element,"Kolejnosc");
			_uiDataOdCalendar.DataBindings.Add ("Value",_element ,"DataOd");
			_uiDataDoCalendar.DataBindings.Add ("Value",_element ,"DataDo");
			_uiDBFEditBox.DataBindings.Add ("Text",_element ,"DBF");
			gridPozycje.SetDataSource(this.ToString(), ((Model.Administracja.SprawozdanieKolumna)elem).KolumnyDBF, false);
		}		
	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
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
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Widok.Administracja.SprawozdanieKolumnaContent));
			Janus.Windows.GridEX.GridEXLayout _uiCzescSprawozdaniaMultiColumnCombo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout _uiTypSprawozdaniaMultiColumnCombo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridPozycje_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Velletec.Library.Grid.DefaultLayoutProvider defaultLayoutProvider1 = new Velletec.Library.Grid.DefaultLayoutProvider();
			Janus.Windows.ExplorerBar.ExplorerBarGroup _uiDanePodstawoweExploeBarGroup = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			Janus.Windows.ExplorerBar.ExplorerBarGroup _uiDBFExploerBarGroup = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			this._uiDanePodstawoweExplorerBarContainerControl = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this._uiDBFEditBox = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label1 = new System.Windows.Forms.Label();
			this._uiKolejnoscIntegerUpDown = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
			this._uiKolejnoscLabel = new System.Windows.Forms.Label();
			this._uiOpisEditBox = new Janus.Windows.GridEX.EditControls.EditBox();
			this._uiOpisLabel = new System.Windows.Forms.Label();
			this._uiNazwaEditBox = new Janus.Windows.GridEX.EditControls.EditBox();
			this._uiKodLabel = new System.Windows.Forms.Label();
			this._uiDataDoCalendar = new Widok.Common.Calendar();
			this._uiDataDoLabel = new System.Windows.Forms.Label();
			this._uiDataOdCalendar = new Widok.Common.Calendar();
			this._uiDataOdLabel = new System.Windows.Forms.Label();
			this._uiCzescSprawozdaniaMultiColumnCombo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this._uiCzescSprawozdaniaLabel = new System.Windows.Forms.Label();
			this._uiTypSprawozdaniaMultiColumnCombo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this._uiTypSprawozdaniaLabel = new System.Windows.Forms.Label();
			this._UIKolymnyDBFExplorerBarContainerControl = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this.gridPozycje = new Velletec.Library.Grid.Grid();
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
			this._UIKolymnyDBFExplorerBarContainerControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridPozycje)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._uiExplorerBar)).BeginInit();
			this._uiExplorerBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// ActionBestiaContentUI.uiAnulujButton
			// 
			this.uiAnulujButton.Location = new System.Drawing.Point(451, 572);
			this.uiAnulujButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
			this.uiAnulujButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
			this.uiAnulujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiAnulujButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiAnulujButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiAnulujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
			this.uiAnulujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
			this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
			this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			// 
			// ActionBestiaContentUI.uiOKButton
			// 
			this.uiOKButton.Location = new System.Drawing.Point(321, 572);
			this.uiOKButton.Size = new System.Drawing.Size(124, 23);
			this.uiOKButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
			this.uiOKButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
			this.uiOKButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiOKButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiOKButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiOKButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiOKButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiOKButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
			this.uiOKButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiOKButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
			this.uiOKButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
			this.uiOKButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			// 
			// ActionBestiaContentUI.uiGroupBox1
			// 
			this.uiGroupBox1.Controls.Add(this.uiWypelnijWierszeButton);
			this.uiGroupBox1.Location = new System.Drawing.Point(3, 557);
			this.uiGroupBox1.Size = new System.Drawing.Size(532, 48);
			// 
			// ActionBestiaContentUI.uiCommandBar1
			// 
			this.uiCommandBar1.Size = new System.Drawing.Size(536, 26);
			// 
			// ActionBestiaContentUI.uiCommandBar2
			// 
			this.uiCommandBar2.Size = new System.Drawing.Size(41, 28);
			// 
			// ActionBestiaContentUI.uiCommandBar3
			// 
			this.uiCommandBar3.Size = new System.Drawing.Size(291, 28);
			// 
			// _uiDanePodstawoweExplorerBarContainerControl
			// 
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiDBFEditBox);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this.label1);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiKolejnoscIntegerUpDown);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiKolejnoscLabel);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiOpisEditBox);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiOpisLabel);
			this._uiDanePodstawoweExplorerBarContainerControl.Controls.Add(this._uiNazwaEditBox);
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
			this._uiDanePodstawoweExplorerBarContainerControl.Size = new System.Drawing.Size(510, 173);
			this._uiDanePodstawoweExplorerBarContainerControl.TabIndex = 1;
			// 
			// _uiDBFEditBox
			// 
			this._uiDBFEditBox.Location = new System.Drawing.Point(346, 118);
			this._uiDBFEditBox.Name = "_uiDBFEditBox";
			this._uiDBFEditBox.Size = new System.Drawing.Size(110, 20);
			this._uiDBFEditBox.TabIndex = 17;
			this._uiDBFEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this._uiDBFEditBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(246, 122);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.TabIndex = 16;
			this.label1.Text = "DBF/CSV";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _uiKolejnoscIntegerUpDown
			// 
			this._uiKolejnoscIntegerUpDown.Location = new System.Drawing.Point(120, 120);
			this._uiKolejnoscIntegerUpDown.Name = "_uiKolejnoscIntegerUpDown";
			this._uiKolejnoscIntegerUpDown.Size = new System.Drawing.Size(120, 20);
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
			this._uiOpisEditBox.Location = new System.Drawing.Point(120, 56);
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
			// _uiNazwaEditBox
			// 
			this._uiNazwaEditBox.Location = new System.Drawing.Point(120, 32);
			this._uiNazwaEditBox.Name = "_uiNazwaEditBox";
			this._uiNazwaEditBox.Size = new System.Drawing.Size(104, 20);
			this._uiNazwaEditBox.TabIndex = 9;
			this._uiNazwaEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this._uiNazwaEditBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _uiKodLabel
			// 
			this._uiKodLabel.BackColor = System.Drawing.Color.Transparent;
			this._uiKodLabel.Location = new System.Drawing.Point(8, 34);
			this._uiKodLabel.Name = "_uiKodLabel";
			this._uiKodLabel.Size = new System.Drawing.Size(100, 16);
			this._uiKodLabel.TabIndex = 8;
			this._uiKodLabel.Text = "Nazwa";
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
			// _UIKolymnyDBFExplorerBarContainerControl
			// 
			this._UIKolymnyDBFExplorerBarContainerControl.Controls.Add(this.gridPozycje);
			this._UIKolymnyDBFExplorerBarContainerControl.Location = new System.Drawing.Point(4, 228);
			this._UIKolymnyDBFExplorerBarContainerControl.Name = "_UIKolymnyDBFExplorerBarContainerControl";
			this._UIKolymnyDBFExplorerBarContainerControl.Size = new System.Drawing.Size(510, 499);
			this._UIKolymnyDBFExplorerBarContainerControl.TabIndex = 3;
			// 
			// gridPozycje
			// 
			this.gridPozycje.AddRecordContextMenuEnable = false;
			this.gridPozycje.AllowAddNewBoolean = false;
			this.gridPozycje.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
			this.gridPozycje.AllowDeleteBoolean = true;
			this.gridPozycje.AllowEditBoolean = true;
			this.gridPozycje.BuiltInTextsData = resources.GetString("gridPozycje.BuiltInTextsData");
			this.gridPozycje.DataSourceID = null;
			this.gridPozycje.DefaultLayoutName = "";
			this.gridPozycje.DeleteRecordContextMenuEnable = false;
			gridPozycje_DesignTimeLayout.LayoutString = resources.GetString("gridPozycje_DesignTimeLayout.LayoutString");
			this.gridPozycje.DesignTimeLayout = gridPozycje_DesignTimeLayout;
			this.gridPozycje.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridPozycje.DynamicFiltering = true;
			this.gridPozycje.EditRecordContextMenuEnable = true;
			this.gridPozycje.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.MoveToNewRecord;
			this.gridPozycje.ExcelPath = null;
			this.gridPozycje.ExportToExcelContextMenuEnabled = true;
			this.gridPozycje.FilterMode = Janus.Windows.GridEX.FilterMode.Excel2007;
			this.gridPozycje.FindContextMenuEnable = true;
			this.gridPozycje.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.gridPozycje.FoundCellColor = System.Drawing.Color.YellowGreen;
			this.gridPozycje.GroupTotals = Janus.Windows.GridEX.GroupTotals.Auto;
			this.gridPozycje.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this.gridPozycje.LayoutProvider = defaultLayoutProvider1;
			this.gridPozycje.Location = new System.Drawing.Point(0, 0);
			this.gridPozycje.Name = "gridPozycje";
			this.gridPozycje.OpenInExcelImmidiatly = false;
			this.gridPozycje.PLUSSignAlwaysInHierarchical = false;
			this.gridPozycje.PrimaryKeyColumn = "";
			this.gridPozycje.PrintPreviewContextMenuEnabled = true;
			this.gridPozycje.QuickFilterContextMenuEnabled = true;
			this.gridPozycje.RecordNavigator = true;
			this.gridPozycje.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			this.gridPozycje.SaveResourcesInLayout = true;
			this.gridPozycje.ShowColumnsContextMenuEnable = true;
			this.gridPozycje.Size = new System.Drawing.Size(510, 499);
			this.gridPozycje.TabIndex = 1;
			this.gridPozycje.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _uiExplorerBar
			// 
			this._uiExplorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._uiExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.WindowsXP;
			this._uiExplorerBar.Controls.Add(this._uiDanePodstawoweExplorerBarContainerControl);
			this._uiExplorerBar.Controls.Add(this._UIKolymnyDBFExplorerBarContainerControl);
			this._uiExplorerBar.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
			_uiDanePodstawoweExploeBarGroup.Container = true;
			_uiDanePodstawoweExploeBarGroup.ContainerControl = this._uiDanePodstawoweExplorerBarContainerControl;
			_uiDanePodstawoweExploeBarGroup.ContainerHeight = 174;
			_uiDanePodstawoweExploeBarGroup.Key = "DanePodstawowe";
			_uiDanePodstawoweExploeBarGroup.TagString = "LOCKED";
			_uiDanePodstawoweExploeBarGroup.Text = "Dane podstawowe";
			_uiDBFExploerBarGroup.Container = true;
			_uiDBFExploerBarGroup.ContainerControl = this._UIKolymnyDBFExplorerBarContainerControl;
			_uiDBFExploerBarGroup.ContainerHeight = 500;
			_uiDBFExploerBarGroup.Key = "KolumnyDBF";
			_uiDBFExploerBarGroup.TagString = "LOCKED";
			_uiDBFExploerBarGroup.Text = "Nazwy kolumn DBF/CSV";
			this._uiExplorerBar.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            _uiDanePodstawoweExploeBarGroup,
            _uiDBFExploerBarGroup});
			this._uiExplorerBar.GroupSeparation = 3;
			this._uiExplorerBar.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
			this._uiExplorerBar.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.WindowsXP;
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
			// uiWypelnijWierszeButton
			// 
			this.uiWypelnijWierszeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.uiWypelnijWierszeButton.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
			this.uiWypelnijWierszeButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.uiWypelnijWierszeButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
			this.uiWypelnijWierszeButton.Icon = ((System.Drawing.Icon)(resources.GetObject("uiWypelnijWierszeButton.Icon")));
			this.uiWypelnijWierszeButton.Location = new System.Drawing.Point(12, 15);
			this.uiWypelnijWierszeButton.Name = "uiWypelnijWierszeButton";
			this.uiWypelnijWierszeButton.ShowFocusRectangle = false;
			this.uiWypelnijWierszeButton.Size = new System.Drawing.Size(131, 23);
			this.uiWypelnijWierszeButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
			this.uiWypelnijWierszeButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
			this.uiWypelnijWierszeButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiWypelnijWierszeButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiWypelnijWierszeButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiWypelnijWierszeButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiWypelnijWierszeButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiWypelnijWierszeButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
			this.uiWypelnijWierszeButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiWypelnijWierszeButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
			this.uiWypelnijWierszeButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
			this.uiWypelnijWierszeButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiWypelnijWierszeButton.TabIndex = 39;
			this.uiWypelnijWierszeButton.Text = "Wypełnij wiersze";
			this.uiWypelnijWierszeButton.UseThemes = false;
			this.uiWypelnijWierszeButton.Click += new System.EventHandler(this.uiWypelnijWierszeButton_Click);
			// 
			// SprawozdanieKolumnaContent
			// 
			this.Caption = "Sprawozdanie-Wiersz";
			this.CaptionOnTab = "Sprawozdanie-Wiersz";
			this.Controls.Add(this._uiExplorerBar);
			this.Name = "SprawozdanieKolumnaContent";
			this.Size = new System.Drawing.Size(536, 608);
			this.Controls.SetChildIndex(this._uiExplorerBar, 0);
			this.Controls.SetChildIndex(this.uiGroupBox1, 0);
			this.Controls.SetChildIndex(this.uiOKButton, 0);
			this.Controls.SetChildIndex(this.uiAnulujButton, 0);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
			this._uiDanePodstawoweExplorerBarContainerControl.ResumeLayout(false);
			this._uiDanePodstawoweExplorerBarContainerControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._uiCzescSprawozdaniaMultiColumnCombo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._uiTypSprawozdaniaMultiColumnCombo)).EndInit();
			this._UIKolymnyDBFExplorerBarContainerControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridPozycje)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._uiExplorerBar)).EndInit();
			this._uiExplorerBar.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion	
		#region Procedury uzytkownika
		private void uiWypelnijWierszeButton_Click(object sender, EventArgs e)
		{
			((Model.Administracja.SprawozdanieKolumna)this._elem).WypelnijWiersze();
		}
		#endregion
	}
}
