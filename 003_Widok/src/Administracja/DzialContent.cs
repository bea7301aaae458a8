/*
 * Shows one Dzial record as an editable detail panel. The constructor binds each field control
 * two-way to the model's properties and ties every editor's ReadOnly to the model's ReadOnly flag.
 * Closing the record is a round trip: the close button subscribes a date prompt to the model's
 * ZamkniecieSlownika event, calls ZamknijSlownik, and on success saves through the base class.
 * Opening and proposing changes go straight to the model, with the propose-changes command picked
 * out by key before other commands reach the base handler.
 */
namespace Widok.Administracja
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using ActiproSoftware.SyntaxEditor;
	using Janus.Windows.ExplorerBar;
	using Janus.Windows.GridEX.EditControls;
	using Janus.Windows.UI.CommandBars;

	public class DzialContent : Widok.Common.BestiaDetailedContentUI
	{
		private Widok.Common.BestiaExplorerBar explorerBar1;
		private ExplorerBarContainerControl explorerBarContainerControl1;
		private Widok.Common.Calendar uiDataDoCal;
		private Widok.Common.Calendar uiDataOdCal;
		private System.Windows.Forms.Label uiRozporzadzenieLabel;
		private Janus.Windows.EditControls.UIComboBox uiRozporzadzenieComboBox;
		private System.Windows.Forms.Label uiDataDoLabel;
		private System.Windows.Forms.Label uiDataOdLabel;
		private System.Windows.Forms.Label uiWersjaLabel;
		private System.Windows.Forms.Label uiTekstLabel;
		private EditBox uiTekstEditBox;
		private System.Windows.Forms.Label uiSymbolLabel;
		private MaskedEditBox uiSymbolEditBox;
		private MaskedEditBox uiWersjaEditBox;
		private ExplorerBarContainerControl explorerBarContainerControl2;
		private EditBox uiUwagiEditBox;
		private ExplorerBarContainerControl explorerBarContainerControl3;
		private AttributeViewer.AttributeViewerControl attributeViewerControl1;
		protected Widok.Common.BestiaUIButton uiZamknijDateButton;
		private System.ComponentModel.IContainer components;
		protected Widok.Common.BestiaUIButton uiPropozycjaZmianyButton;
		private Janus.Windows.UI.CommandBars.UICommand _uiZapisz3;
		private Janus.Windows.UI.CommandBars.UICommand _uiProponujZmiany;
		private Janus.Windows.UI.CommandBars.UICommand _uiProponujZmiany1;
		private ExplorerBarContainerControl explorerBarContainerControl4;
		private AttributeViewer.AttributeViewerControl WystepujeWTypieJednostkiAttributeViewerControl;
		protected Widok.Common.BestiaUIButton uiOtworzButton;

		/// <summary>
		/// Typed reference to the record given to the constructor, used to attach and detach the
		/// closing-date prompt and to call PropozycjaZmiany.
		/// </summary>
		private Model.Administracja.Dzial _dzial;

		public DzialContent(Model.Administracja.Dzial dzial, PelveVia.Ui.AbstractContent parent) : base(dzial, parent)
		{
			//
			// Required for Windows Form Designer support
			//
            
			InitializeComponent();

			PrzypiszKlawiszF1(this);
		    
			_dzial = dzial;
			
			// The close button starts enabled only with the edit right, and the DataDo check below
			// can still disable it, so it is clickable only for an editable record with no closing
			// date yet.
			uiZamknijDateButton.Enabled = dzial.PrawoEdytowanie;
			_uiProponujZmiany.Icon = Resources.IconManager.GetIcon(@"funkcja edytuj.ico");

			#region DataBinding

			this.uiSymbolEditBox.DataBindings.Add("Text", dzial, "Symbol");
			this.uiTekstEditBox.DataBindings.Add("Text", dzial, "Tekst");
			this.uiUwagiEditBox.DataBindings.Add("Text", dzial, "Uwagi");
			this.uiWersjaEditBox.DataBindings.Add("Text", dzial, "Wersja");
			this.uiDataOdCal.DataBindings.Add("Value", dzial, "DataOd");
			this.uiDataDoCal.DataBindings.Add("Value", dzial, "DataDo");
			// DataSource is set before DisplayMember and ValueMember, and the SelectedValue
			// binding comes after them, so the selection is matched against the ID column of
			// DostepneRozporzadzenia and written back to RozporzadzenieID.
			this.uiRozporzadzenieComboBox.DataSource = dzial.DostepneRozporzadzenia;
			
			this.uiRozporzadzenieComboBox.DisplayMember = DBWrapper.NameFactory.ad_Rozporzadzenie.DziennikUstaw;
			this.uiRozporzadzenieComboBox.ValueMember = DBWrapper.NameFactory.ad_Rozporzadzenie.ID;
			this.uiRozporzadzenieComboBox.DataBindings.Add("SelectedValue", dzial, "RozporzadzenieID");

			this.uiRozporzadzenieComboBox.DataBindings.Add("ReadOnly", dzial, "ReadOnly");
			this.uiSymbolEditBox.DataBindings.Add("ReadOnly", dzial, "ReadOnly");
			// This binding overrides the designer's ReadOnly = true on the version box, so the
			// version follows the model's ReadOnly flag like the other fields.
			this.uiWersjaEditBox.DataBindings.Add("ReadOnly", dzial, "ReadOnly");
			this.uiDataOdCal.DataBindings.Add("ReadOnly", dzial, "ReadOnly");
			this.uiDataDoCal.DataBindings.Add("ReadOnly", dzial, "ReadOnly");
			this.uiTekstEditBox.DataBindings.Add("ReadOnly", dzial, "ReadOnly");
			this.uiUwagiEditBox.DataBindings.Add("ReadOnly", dzial, "ReadOnly");
			
			// The viewer gets the dictionary of available attributes before its current value,
			// then the binding keeps Value and Atrybut in step both ways.
			this.attributeViewerControl1.Dictionary = dzial.DostepneAtrybuty;
			this.attributeViewerControl1.Value = dzial.Atrybut;
			this.attributeViewerControl1.DataBindings.Add("Value", dzial, "Atrybut");
			this.attributeViewerControl1.DataBindings.Add("ReadOnly", dzial, "ReadOnly");
			
			WystepujeWTypieJednostkiAttributeViewerControl.Dictionary = dzial.DostepneWystepujeWTypieJednostki;
			WystepujeWTypieJednostkiAttributeViewerControl.Value = dzial.WystepujeWTypieJednostki;
			WystepujeWTypieJednostkiAttributeViewerControl.DataBindings.Add("Value", dzial, "WystepujeWTypieJednostki");
			WystepujeWTypieJednostkiAttributeViewerControl.DataBindings.Add("ReadOnly", dzial, "ReadOnly");

			#endregion

			#region Proponuj zmiany

			// The propose-changes command stays hidden in the "SOLTENOR BeSTia" subsystem; elsewhere
			// its visibility is left as the designer set it.
			if(Model.Common.SubSystemFactory.Concrete.getNazwaDlaPoziomu() == "SOLTENOR BeSTia") 
				this._uiProponujZmiany.IsVisible = false;

			// A closing date counts as set when it is neither null nor DBNull, and a record that
			// already has one cannot be closed again from here.
			if(dzial.DataDo != null && DBNull.Value!=dzial.DataDo) 
				uiZamknijDateButton.Enabled = false;
			

			#endregion

			this.uiOtworzButton.Click += new EventHandler(uiOtworzButton_Click);
			// Enabled follows CzyMozliweOtwarcie, so the click handler does not check it again.
			this.uiOtworzButton.DataBindings.Add("Enabled", dzial, "CzyMozliweOtwarcie");
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup2 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup3 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup4 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            this.explorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.uiWersjaEditBox = new Janus.Windows.GridEX.EditControls.MaskedEditBox();
            this.uiRozporzadzenieLabel = new System.Windows.Forms.Label();
            this.uiRozporzadzenieComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.uiDataDoCal = new Widok.Common.Calendar();
            this.uiDataOdCal = new Widok.Common.Calendar();
            this.uiDataDoLabel = new System.Windows.Forms.Label();
            this.uiDataOdLabel = new System.Windows.Forms.Label();
            this.uiWersjaLabel = new System.Windows.Forms.Label();
            this.uiTekstLabel = new System.Windows.Forms.Label();
            this.uiTekstEditBox = new Janus.Windows.GridEX.EditControls.EditBox();
            this.uiSymbolLabel = new System.Windows.Forms.Label();
            this.uiSymbolEditBox = new Janus.Windows.GridEX.EditControls.MaskedEditBox();
            this.explorerBarContainerControl2 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.uiUwagiEditBox = new Janus.Windows.GridEX.EditControls.EditBox();
            this.explorerBarContainerControl3 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.attributeViewerControl1 = new AttributeViewer.AttributeViewerControl();
            this.explorerBarContainerControl4 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.WystepujeWTypieJednostkiAttributeViewerControl = new AttributeViewer.AttributeViewerControl();
            this.explorerBar1 = new Widok.Common.BestiaExplorerBar();
            this.uiZamknijDateButton = new Widok.Common.BestiaUIButton();
            this.uiPropozycjaZmianyButton = new Widok.Common.BestiaUIButton();
            this._uiZapisz3 = new Janus.Windows.UI.CommandBars.UICommand("_uiZapisz");
            this._uiProponujZmiany = new Janus.Windows.UI.CommandBars.UICommand("_uiProponujZmiany");
            this._uiProponujZmiany1 = new Janus.Windows.UI.CommandBars.UICommand("_uiProponujZmiany");
            this.uiOtworzButton = new Widok.Common.BestiaUIButton();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            this.explorerBarContainerControl1.SuspendLayout();
            this.explorerBarContainerControl2.SuspendLayout();
            this.explorerBarContainerControl3.SuspendLayout();
            this.explorerBarContainerControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).BeginInit();
            this.explorerBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiAnulujButton
            // 
            this.uiAnulujButton.Location = new System.Drawing.Point(451, 476);
            this.uiAnulujButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiAnulujButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiAnulujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
            // 
            // uiOKButton
            // 
            this.uiOKButton.Location = new System.Drawing.Point(316, 476);
            this.uiOKButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiOKButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiOKButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
            this.uiOKButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiOKButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiOKButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
            this.uiOKButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiOKButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiOKButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.uiOtworzButton);
            this.uiGroupBox1.Controls.Add(this.uiPropozycjaZmianyButton);
            this.uiGroupBox1.Controls.Add(this.uiZamknijDateButton);
            this.uiGroupBox1.Location = new System.Drawing.Point(3, 461);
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
            this.uiCommandBar3.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiProponujZmiany1});
            this.uiCommandBar3.Location = new System.Drawing.Point(156, 26);
            this.uiCommandBar3.Size = new System.Drawing.Size(291, 28);
            // 
            // uiCommandManager
            // 
            this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiProponujZmiany});
            // 
            // explorerBarContainerControl1
            // 
            this.explorerBarContainerControl1.Controls.Add(this.uiWersjaEditBox);
            this.explorerBarContainerControl1.Controls.Add(this.uiRozporzadzenieLabel);
            this.explorerBarContainerControl1.Controls.Add(this.uiRozporzadzenieComboBox);
            this.explorerBarContainerControl1.Controls.Add(this.uiDataDoCal);
            this.explorerBarContainerControl1.Controls.Add(this.uiDataOdCal);
            this.explorerBarContainerControl1.Controls.Add(this.uiDataDoLabel);
            this.explorerBarContainerControl1.Controls.Add(this.uiDataOdLabel);
            this.explorerBarContainerControl1.Controls.Add(this.uiWersjaLabel);
            this.explorerBarContainerControl1.Controls.Add(this.uiTekstLabel);
            this.explorerBarContainerControl1.Controls.Add(this.uiTekstEditBox);
            this.explorerBarContainerControl1.Controls.Add(this.uiSymbolLabel);
            this.explorerBarContainerControl1.Controls.Add(this.uiSymbolEditBox);
            this.explorerBarContainerControl1.Location = new System.Drawing.Point(4, 27);
            this.explorerBarContainerControl1.Name = "explorerBarContainerControl1";
            this.explorerBarContainerControl1.Size = new System.Drawing.Size(528, 182);
            this.explorerBarContainerControl1.TabIndex = 1;
            // 
            // uiWersjaEditBox
            // 
            this.uiWersjaEditBox.Location = new System.Drawing.Point(120, 32);
            this.uiWersjaEditBox.MaxLength = 4;
            this.uiWersjaEditBox.Name = "uiWersjaEditBox";
            this.uiWersjaEditBox.Numeric = true;
            this.uiWersjaEditBox.ReadOnly = true;
            this.uiWersjaEditBox.Size = new System.Drawing.Size(75, 20);
            this.uiWersjaEditBox.TabIndex = 67;
            this.uiWersjaEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            // 
            // uiRozporzadzenieLabel
            // 
            this.uiRozporzadzenieLabel.BackColor = System.Drawing.Color.Transparent;
            this.uiRozporzadzenieLabel.Location = new System.Drawing.Point(8, 104);
            this.uiRozporzadzenieLabel.Name = "uiRozporzadzenieLabel";
            this.uiRozporzadzenieLabel.Size = new System.Drawing.Size(104, 23);
            this.uiRozporzadzenieLabel.TabIndex = 66;
            this.uiRozporzadzenieLabel.Text = "Rozporządzenie";
            // 
            // uiRozporzadzenieComboBox
            // 
            this.uiRozporzadzenieComboBox.Location = new System.Drawing.Point(120, 104);
            this.uiRozporzadzenieComboBox.Name = "uiRozporzadzenieComboBox";
            this.uiRozporzadzenieComboBox.Size = new System.Drawing.Size(264, 20);
            this.uiRozporzadzenieComboBox.TabIndex = 65;
            this.uiRozporzadzenieComboBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // uiDataDoCal
            // 
            this.uiDataDoCal.Location = new System.Drawing.Point(120, 80);
            this.uiDataDoCal.Name = "uiDataDoCal";
            this.uiDataDoCal.ReadOnly = false;
            this.uiDataDoCal.Size = new System.Drawing.Size(152, 20);
            this.uiDataDoCal.TabIndex = 61;
            this.uiDataDoCal.Value = new System.DateTime(2005, 6, 15, 0, 0, 0, 0);
            // 
            // uiDataOdCal
            // 
            this.uiDataOdCal.Location = new System.Drawing.Point(120, 56);
            this.uiDataOdCal.Name = "uiDataOdCal";
            this.uiDataOdCal.ReadOnly = false;
            this.uiDataOdCal.Size = new System.Drawing.Size(152, 20);
            this.uiDataOdCal.TabIndex = 62;
            this.uiDataOdCal.Value = new System.DateTime(2005, 7, 12, 0, 0, 0, 0);
            // 
            // uiDataDoLabel
            // 
            this.uiDataDoLabel.BackColor = System.Drawing.Color.Transparent;
            this.uiDataDoLabel.Location = new System.Drawing.Point(8, 80);
            this.uiDataDoLabel.Name = "uiDataDoLabel";
            this.uiDataDoLabel.Size = new System.Drawing.Size(48, 23);
            this.uiDataDoLabel.TabIndex = 63;
            this.uiDataDoLabel.Text = "Data do";
            // 
            // uiDataOdLabel
            // 
            this.uiDataOdLabel.BackColor = System.Drawing.Color.Transparent;
            this.uiDataOdLabel.Location = new System.Drawing.Point(8, 56);
            this.uiDataOdLabel.Name = "uiDataOdLabel";
            this.uiDataOdLabel.Size = new System.Drawing.Size(48, 23);
            this.uiDataOdLabel.TabIndex = 64;
            this.uiDataOdLabel.Text = "Data od";
            // 
            // uiWersjaLabel
            // 
            this.uiWersjaLabel.BackColor = System.Drawing.Color.Transparent;
            this.uiWersjaLabel.Location = new System.Drawing.Point(8, 32);
            this.uiWersjaLabel.Name = "uiWersjaLabel";
            this.uiWersjaLabel.Size = new System.Drawing.Size(48, 20);
            this.uiWersjaLabel.TabIndex = 60;
            this.uiWersjaLabel.Text = "Wersja";
            // 
            // uiTekstLabel
            // 
            this.uiTekstLabel.BackColor = System.Drawing.Color.Transparent;
            this.uiTekstLabel.Location = new System.Drawing.Point(8, 128);
            this.uiTekstLabel.Name = "uiTekstLabel";
            this.uiTekstLabel.Size = new System.Drawing.Size(48, 20);
            this.uiTekstLabel.TabIndex = 56;
            this.uiTekstLabel.Text = "Tekst";
            // 
            // uiTekstEditBox
            // 
            this.uiTekstEditBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiTekstEditBox.Location = new System.Drawing.Point(120, 128);
            this.uiTekstEditBox.MaxLength = 500;
            this.uiTekstEditBox.Multiline = true;
            this.uiTekstEditBox.Name = "uiTekstEditBox";
            this.uiTekstEditBox.Size = new System.Drawing.Size(382, 48);
            this.uiTekstEditBox.TabIndex = 55;
            this.uiTekstEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            // 
            // uiSymbolLabel
            // 
            this.uiSymbolLabel.BackColor = System.Drawing.Color.Transparent;
            this.uiSymbolLabel.Location = new System.Drawing.Point(8, 8);
            this.uiSymbolLabel.Name = "uiSymbolLabel";
            this.uiSymbolLabel.Size = new System.Drawing.Size(56, 20);
            this.uiSymbolLabel.TabIndex = 54;
            this.uiSymbolLabel.Text = "Symbol";
            // 
            // uiSymbolEditBox
            // 
            this.uiSymbolEditBox.Location = new System.Drawing.Point(120, 8);
            this.uiSymbolEditBox.MaxLength = 3;
            this.uiSymbolEditBox.Mask = "000";
            this.uiSymbolEditBox.Name = "uiSymbolEditBox";
            this.uiSymbolEditBox.Size = new System.Drawing.Size(56, 20);
            this.uiSymbolEditBox.TabIndex = 53;
            this.uiSymbolEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            // 
            // explorerBarContainerControl2
            // 
            this.explorerBarContainerControl2.Controls.Add(this.uiUwagiEditBox);
            this.explorerBarContainerControl2.Location = new System.Drawing.Point(4, 237);
            this.explorerBarContainerControl2.Name = "explorerBarContainerControl2";
            this.explorerBarContainerControl2.Size = new System.Drawing.Size(528, 56);
            this.explorerBarContainerControl2.TabIndex = 2;
            // 
            // uiUwagiEditBox
            // 
            this.uiUwagiEditBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiUwagiEditBox.Location = new System.Drawing.Point(0, 0);
            this.uiUwagiEditBox.Multiline = true;
            this.uiUwagiEditBox.Name = "uiUwagiEditBox";
            this.uiUwagiEditBox.Size = new System.Drawing.Size(528, 56);
            this.uiUwagiEditBox.TabIndex = 59;
            this.uiUwagiEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.uiUwagiEditBox.Leave += new System.EventHandler(this.uiUwagiEditBox_Leave);
            this.uiUwagiEditBox.Validating += new System.ComponentModel.CancelEventHandler(this.uiUwagiEditBox_Validating);
            this.uiUwagiEditBox.Validated += new System.EventHandler(this.uiUwagiEditBox_Validated);
            // 
            // explorerBarContainerControl3
            // 
            this.explorerBarContainerControl3.Controls.Add(this.attributeViewerControl1);
            this.explorerBarContainerControl3.Location = new System.Drawing.Point(4, 321);
            this.explorerBarContainerControl3.Name = "explorerBarContainerControl3";
            this.explorerBarContainerControl3.Size = new System.Drawing.Size(528, 56);
            this.explorerBarContainerControl3.TabIndex = 3;
            // 
            // attributeViewerControl1
            // 
            this.attributeViewerControl1.AttributeColName = null;
            this.attributeViewerControl1.BitValueColName = null;
            this.attributeViewerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.attributeViewerControl1.Location = new System.Drawing.Point(0, 0);
            this.attributeViewerControl1.Name = "attributeViewerControl1";
            this.attributeViewerControl1.ReadOnly = false;
            this.attributeViewerControl1.Size = new System.Drawing.Size(528, 56);
            this.attributeViewerControl1.TabIndex = 0;
            this.attributeViewerControl1.Value = ((long)(0));
            // 
            // explorerBarContainerControl4
            // 
            this.explorerBarContainerControl4.Controls.Add(this.WystepujeWTypieJednostkiAttributeViewerControl);
            this.explorerBarContainerControl4.Location = new System.Drawing.Point(4, 405);
            this.explorerBarContainerControl4.Name = "explorerBarContainerControl4";
            this.explorerBarContainerControl4.Size = new System.Drawing.Size(528, 56);
            this.explorerBarContainerControl4.TabIndex = 4;
            // 
            // WystepujeWTypieJednostkiAttributeViewerControl
            // 
            this.WystepujeWTypieJednostkiAttributeViewerControl.AttributeColName = null;
            this.WystepujeWTypieJednostkiAttributeViewerControl.BitValueColName = null;
            this.WystepujeWTypieJednostkiAttributeViewerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WystepujeWTypieJednostkiAttributeViewerControl.Location = new System.Drawing.Point(0, 0);
            this.WystepujeWTypieJednostkiAttributeViewerControl.Name = "WystepujeWTypieJednostkiAttributeViewerControl";
            this.WystepujeWTypieJednostkiAttributeViewerControl.ReadOnly = false;
            this.WystepujeWTypieJednostkiAttributeViewerControl.Size = new System.Drawing.Size(528, 56);
            this.WystepujeWTypieJednostkiAttributeViewerControl.TabIndex = 1;
            this.WystepujeWTypieJednostkiAttributeViewerControl.Value = ((long)(0));
            // 
            // explorerBar1
            // 
            this.explorerBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerBar1.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
            this.explorerBar1.Controls.Add(this.explorerBarContainerControl1);
            this.explorerBar1.Controls.Add(this.explorerBarContainerControl2);
            this.explorerBar1.Controls.Add(this.explorerBarContainerControl3);
            this.explorerBar1.Controls.Add(this.explorerBarContainerControl4);
            this.explorerBar1.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
            explorerBarGroup1.Container = true;
            explorerBarGroup1.ContainerControl = this.explorerBarContainerControl1;
            explorerBarGroup1.ContainerHeight = 183;
            explorerBarGroup1.Expandable = false;
            explorerBarGroup1.Key = "Group1";
            explorerBarGroup1.TagString = "LOCKED";
            explorerBarGroup1.Text = "Dział";
            explorerBarGroup2.Container = true;
            explorerBarGroup2.ContainerControl = this.explorerBarContainerControl2;
            explorerBarGroup2.ContainerHeight = 57;
            explorerBarGroup2.Key = "Group2";
            explorerBarGroup2.Text = "Uwagi";
            explorerBarGroup3.Container = true;
            explorerBarGroup3.ContainerControl = this.explorerBarContainerControl3;
            explorerBarGroup3.ContainerHeight = 57;
            explorerBarGroup3.Key = "Group3";
            explorerBarGroup3.Text = "Atrybuty";
            explorerBarGroup4.Container = true;
            explorerBarGroup4.ContainerControl = this.explorerBarContainerControl4;
            explorerBarGroup4.ContainerHeight = 57;
            explorerBarGroup4.Key = "Group4";
            explorerBarGroup4.Text = "Występuje w typie jednostki";
            this.explorerBar1.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            explorerBarGroup1,
            explorerBarGroup2,
            explorerBarGroup3,
            explorerBarGroup4});
            this.explorerBar1.GroupSeparation = 3;
            this.explorerBar1.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Upward;
            this.explorerBar1.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
            this.explorerBar1.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
            this.explorerBar1.LeftMargin = 1;
            this.explorerBar1.Location = new System.Drawing.Point(0, 0);
            this.explorerBar1.Name = "explorerBar1";
            this.explorerBar1.RightMargin = 1;
            this.explorerBar1.Size = new System.Drawing.Size(536, 464);
            this.explorerBar1.TabIndex = 53;
            this.explorerBar1.Text = "explorerBar1";
            this.explorerBar1.TopMargin = 1;
            // 
            // uiZamknijDateButton
            // 
            this.uiZamknijDateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiZamknijDateButton.Appearance = Janus.Windows.UI.Appearance.Office2007;
            this.uiZamknijDateButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiZamknijDateButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this.uiZamknijDateButton.Location = new System.Drawing.Point(176, 15);
            this.uiZamknijDateButton.Name = "uiZamknijDateButton";
            this.uiZamknijDateButton.ShowFocusRectangle = false;
            this.uiZamknijDateButton.Size = new System.Drawing.Size(126, 23);
            this.uiZamknijDateButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiZamknijDateButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiZamknijDateButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
            this.uiZamknijDateButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiZamknijDateButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiZamknijDateButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
            this.uiZamknijDateButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiZamknijDateButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiZamknijDateButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
            this.uiZamknijDateButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiZamknijDateButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiZamknijDateButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
            this.uiZamknijDateButton.TabIndex = 8;
            this.uiZamknijDateButton.Text = "Zamknij dział";
            this.uiZamknijDateButton.UseThemes = false;
            this.uiZamknijDateButton.Click += new System.EventHandler(this.uiZamknijDateButton_Click);
            // 
            // uiPropozycjaZmianyButton
            // 
            this.uiPropozycjaZmianyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiPropozycjaZmianyButton.Appearance = Janus.Windows.UI.Appearance.Office2007;
            this.uiPropozycjaZmianyButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiPropozycjaZmianyButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this.uiPropozycjaZmianyButton.Location = new System.Drawing.Point(40, 15);
            this.uiPropozycjaZmianyButton.Name = "uiPropozycjaZmianyButton";
            this.uiPropozycjaZmianyButton.ShowFocusRectangle = false;
            this.uiPropozycjaZmianyButton.Size = new System.Drawing.Size(126, 24);
            this.uiPropozycjaZmianyButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiPropozycjaZmianyButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiPropozycjaZmianyButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
            this.uiPropozycjaZmianyButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiPropozycjaZmianyButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiPropozycjaZmianyButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
            this.uiPropozycjaZmianyButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiPropozycjaZmianyButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiPropozycjaZmianyButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
            this.uiPropozycjaZmianyButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiPropozycjaZmianyButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiPropozycjaZmianyButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
            this.uiPropozycjaZmianyButton.TabIndex = 9;
            this.uiPropozycjaZmianyButton.Text = "Propozycja zmiany";
            this.uiPropozycjaZmianyButton.UseThemes = false;
            this.uiPropozycjaZmianyButton.Visible = false;
            this.uiPropozycjaZmianyButton.Click += new System.EventHandler(this.uiPropozycjaZmianyButton_Click);
            // 
            // _uiZapisz3
            // 
            this._uiZapisz3.Key = "_uiZapisz";
            this._uiZapisz3.Name = "_uiZapisz3";
            // 
            // _uiProponujZmiany
            // 
            this._uiProponujZmiany.Key = "_uiProponujZmiany";
            this._uiProponujZmiany.Name = "_uiProponujZmiany";
            this._uiProponujZmiany.Text = "Proponuj zmiany";
            this._uiProponujZmiany.Visible = Janus.Windows.UI.InheritableBoolean.False;
            // 
            // _uiProponujZmiany1
            // 
            this._uiProponujZmiany1.Key = "_uiProponujZmiany";
            this._uiProponujZmiany1.Name = "_uiProponujZmiany1";
            // 
            // uiOtworzButton
            // 
            this.uiOtworzButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiOtworzButton.Appearance = Janus.Windows.UI.Appearance.Office2007;
            this.uiOtworzButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiOtworzButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this.uiOtworzButton.Location = new System.Drawing.Point(40, 15);
            this.uiOtworzButton.Name = "uiOtworzButton";
            this.uiOtworzButton.ShowFocusRectangle = false;
            this.uiOtworzButton.Size = new System.Drawing.Size(126, 23);
            this.uiOtworzButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiOtworzButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiOtworzButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
            this.uiOtworzButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiOtworzButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiOtworzButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
            this.uiOtworzButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiOtworzButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiOtworzButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
            this.uiOtworzButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiOtworzButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiOtworzButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
            this.uiOtworzButton.TabIndex = 10;
            this.uiOtworzButton.Text = "Otwórz dział";
            this.uiOtworzButton.UseThemes = false;
            // 
            // DzialContent
            // 
            this.Caption = "Dział";
            this.CaptionOnTab = "Dział";
            this.Controls.Add(this.explorerBar1);
            this.Name = "DzialContent";
            this.Size = new System.Drawing.Size(536, 512);
            this.Controls.SetChildIndex(this.uiGroupBox1, 0);
            this.Controls.SetChildIndex(this.uiOKButton, 0);
            this.Controls.SetChildIndex(this.uiAnulujButton, 0);
            this.Controls.SetChildIndex(this.explorerBar1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            this.explorerBarContainerControl1.ResumeLayout(false);
            this.explorerBarContainerControl1.PerformLayout();
            this.explorerBarContainerControl2.ResumeLayout(false);
            this.explorerBarContainerControl2.PerformLayout();
            this.explorerBarContainerControl3.ResumeLayout(false);
            this.explorerBarContainerControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).EndInit();
            this.explorerBar1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
 
		private void uiZamknijDateButton_Click(object sender, System.EventArgs e)
		{
			// The prompt handler removes itself after it runs once, so subscribing on each click
			// does not stack prompts once the event has fired.
			_dzial.ZamkniecieSlownika+=new Model.Administracja.SelectDateEventHandler(_dzial_ZamkniecieSlownika);

			// The content is saved and closed only when ZamknijSlownik returns true; a cancelled
			// date dialog sets e.Cancel, which the model can use to refuse. The closing date goes to
			// its field first, since saving writes the fields back to the object.
			if (((Model.Administracja.Dzial)_element).ZamknijSlownik())
			{
				uiDataDoCal.DataBindings["Value"].ReadValue();
				base.ZapisziZamknij();
			}
		}

		private void uiUwagiEditBox_Leave(object sender, System.EventArgs e)
		{
			
		}

		private void uiUwagiEditBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			
		}

		private void uiUwagiEditBox_Validated(object sender, System.EventArgs e)
		{
			
		}

		private void _dzial_ZamkniecieSlownika(object sender, Model.Administracja.DateEventArgs e)
		{
			DateMessageBox dfrm = new DateMessageBox();
			dfrm.ShowDialog();
			if(dfrm.DialogResult==DialogResult.OK) 
			{
				e.Cancel=false;
				// The dialog yields a year, and the closing date is the last day of that year: for
				// example, 2010 gives 2010-12-31.
				e.Data=new DateTime(dfrm.Value,12,31);
			}
			else
				e.Cancel = true;
			// The dialog is disposed only after its Value has been read.
			dfrm.Dispose();
			// Removing a new delegate for the same method and target detaches the one added in the
			// click handler.
			_dzial.ZamkniecieSlownika-=new Model.Administracja.SelectDateEventHandler(_dzial_ZamkniecieSlownika);
		}

		/// <summary>
		/// The designer hides this button, and the propose-changes command reaches the same model
		/// call through the command handler below.
		/// </summary>
		private void uiPropozycjaZmianyButton_Click(object sender, System.EventArgs e)
		{
			_dzial.PropozycjaZmiany();
		}

		/// <summary>
		/// Ponowne zachowanie tego eventhandlera bo wylaczenie/wlaczenie flag ReadOnly
		/// powoduje wywolanie keyClick a zapisanie znaczenie utrudnia i przekazanie contentu,ktorego ręcznie zapisujemy
		/// W tym przypadku nie wiem czy da sie napisac tak ogolnego handlera.
		/// </summary>
		protected override void uiCommandManager_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			// Both command instances carry the key _uiProponujZmiany, so a click on the
			// command-bar copy matches here too, and every other command falls through to the base
			// handling.
			if (e.Command.Key==_uiProponujZmiany.Key) 
				_dzial.PropozycjaZmiany();
			else
				base.uiCommandManager_CommandClick (sender, e);
		}

		/// <summary>
		/// This runs only while the binding keeps the button enabled, that is, while
		/// CzyMozliweOtwarcie is true.
		/// </summary>
		private void uiOtworzButton_Click(object sender, EventArgs e)
		{
			((Model.Administracja.Dzial)_element).OtworzSlownik();
		}
	}
}
