/*
 * Edits one reporting period held in the Okres element through Windows Forms data bindings that
 * the constructor sets up once InitializeComponent has built the year spinner, the period combo
 * box and the closing-date calendar inside one explorer-bar group. The bindings carry values both
 * ways, so the form keeps no copy of the period. When the element's ToString() gives the
 * OkresSOLTENOR type name, picking a period also looks up a dictionary GUID and writes it to
 * TypOkresu.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PelveVia.Ui;

using Model;
using Model.Common;
using Model.Administracja;
using Model.Sprawozdania;


using DBWrapper;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

using Velletec.Library.Grid;

using Widok.Common;

namespace Widok.Sprawozdania
{
	/// <summary>
	/// Edit form for a reporting period: year, period and closing date are bound to the Okres
	/// element, and for OkresSOLTENOR the chosen period also sets TypOkresu.
	/// </summary>
	public class OkresContent : BestiaDetailedContentUI
	{
		private Janus.Windows.GridEX.EditControls.IntegerUpDown _uiRokIntegerUpDown;
		private Janus.Windows.EditControls.UIComboBox _uiOkresComboBox;
		private System.Windows.Forms.Label _uiRokLabel;
		private System.Windows.Forms.Label _uiOkresLabel;
		private Widok.Common.BestiaExplorerBar _uiExplorerBar;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl 
			_uiExplorerBarContainerControl1;
		protected Widok.Common.Calendar _uiDataZamknieciaCalendar;
		protected System.Windows.Forms.Label _uiDataZamknieciaLabel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// InitializeComponent must run first, because the controls the bindings attach to are
		/// created there.
		/// </summary>
		public OkresContent(Element okres, AbstractContent parent):base(okres,parent)
		{			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// 
			//	dane sprawozdania wybranego
			//

			_uiRokIntegerUpDown.DataBindings.Add("Maximum",_element as Okres,"RokMaksymalny");
			// Maximum is bound before Value and comes from RokMaksymalny in place of the
			// designer's 2020; the designer's Minimum of 2000 stays.
			_uiRokIntegerUpDown.DataBindings.Add("Value",_element as Okres,"Rok");
			_uiRokIntegerUpDown.DataBindings.Add("Enabled",_element as Okres,"RokEnabled");

			// The combo lists the rows of OkresyDataView by slo_Nazwa and stores their slo_ID, so
			// OkresSpr holds the chosen row's slo_ID.
			_uiOkresComboBox.DataSource = (_element as Okres).OkresyDataView;
			_uiOkresComboBox.DisplayMember = "slo_Nazwa";
			_uiOkresComboBox.ValueMember = "slo_ID";
			_uiOkresComboBox.DataBindings.Add("SelectedValue",_element,"OkresSpr");
			_uiOkresComboBox.DataBindings.Add	("Enabled",_element,"OkresSprEnabled");
			// The label and the calendar share one visibility flag, so they show or hide together.
			_uiDataZamknieciaLabel.DataBindings.Add("Visible",_element,"DataZamknieciaVisible");
			_uiDataZamknieciaCalendar.DataBindings.Add("Visible",_element,"DataZamknieciaVisible");
			_uiDataZamknieciaCalendar.DataBindings.Add("Value",_element,"DataZamkniecia");
			// Set after the bindings, and only when the period has no closing date of its own, so
			// a stored closing date is kept.
			if ((_element as Okres).CzyNull((_element as Okres).DataZamkniecia))
				_uiDataZamknieciaCalendar.Value = (_element as Okres).DataZamknieciaDomyslna;			
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null ) components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>

		private void InitializeComponent()
		{
			Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			this._uiExplorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this._uiDataZamknieciaCalendar = new Widok.Common.Calendar();
			this._uiDataZamknieciaLabel = new System.Windows.Forms.Label();
			this._uiRokIntegerUpDown = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
			this._uiOkresComboBox = new Janus.Windows.EditControls.UIComboBox();
			this._uiRokLabel = new System.Windows.Forms.Label();
			this._uiOkresLabel = new System.Windows.Forms.Label();
			this._uiExplorerBar = new Widok.Common.BestiaExplorerBar();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
			this._uiExplorerBarContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._uiExplorerBar)).BeginInit();
			this._uiExplorerBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiAnulujButton
			// 
			this.uiAnulujButton.Location = new System.Drawing.Point(240, 208);
			this.uiAnulujButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
			this.uiAnulujButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
			this.uiAnulujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Diagonal;
			this.uiAnulujButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiAnulujButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiAnulujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Diagonal;
			this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
			this.uiAnulujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Diagonal;
			this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
			this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
			this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Diagonal;
			// 
			// uiOKButton
			// 
			this.uiOKButton.Location = new System.Drawing.Point(112, 208);
			this.uiOKButton.Size = new System.Drawing.Size(112, 23);
			this.uiOKButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
			this.uiOKButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
			this.uiOKButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Diagonal;
			this.uiOKButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiOKButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiOKButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Diagonal;
			this.uiOKButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiOKButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
			this.uiOKButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Diagonal;
			this.uiOKButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
			this.uiOKButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
			this.uiOKButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Diagonal;
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.Location = new System.Drawing.Point(8, 192);
			this.uiGroupBox1.Size = new System.Drawing.Size(320, 48);
			// 
			// uiCommandBar1
			// 
			this.uiCommandBar1.Size = new System.Drawing.Size(336, 26);
			// 
			// uiCommandBar2
			// 
			this.uiCommandBar2.Size = new System.Drawing.Size(41, 28);
			// 
			// uiCommandBar3
			// 
			this.uiCommandBar3.Location = new System.Drawing.Point(45, 26);
			this.uiCommandBar3.Size = new System.Drawing.Size(291, 28);
			// 
			// _uiExplorerBarContainerControl1
			// 
			this._uiExplorerBarContainerControl1.Controls.Add(this._uiDataZamknieciaCalendar);
			this._uiExplorerBarContainerControl1.Controls.Add(this._uiDataZamknieciaLabel);
			this._uiExplorerBarContainerControl1.Controls.Add(this._uiRokIntegerUpDown);
			this._uiExplorerBarContainerControl1.Controls.Add(this._uiOkresComboBox);
			this._uiExplorerBarContainerControl1.Controls.Add(this._uiRokLabel);
			this._uiExplorerBarContainerControl1.Controls.Add(this._uiOkresLabel);
			this._uiExplorerBarContainerControl1.Location = new System.Drawing.Point(4, 27);
			this._uiExplorerBarContainerControl1.Name = "_uiExplorerBarContainerControl1";
			this._uiExplorerBarContainerControl1.Size = new System.Drawing.Size(328, 163);
			this._uiExplorerBarContainerControl1.TabIndex = 1;
			// 
			// _uiDataZamknieciaCalendar
			// 
			this._uiDataZamknieciaCalendar.Location = new System.Drawing.Point(175, 56);
			this._uiDataZamknieciaCalendar.Name = "_uiDataZamknieciaCalendar";
			this._uiDataZamknieciaCalendar.ReadOnly = false;
			this._uiDataZamknieciaCalendar.Size = new System.Drawing.Size(128, 20);
			this._uiDataZamknieciaCalendar.TabIndex = 13;
			this._uiDataZamknieciaCalendar.Value = new System.DateTime(2005, 6, 9, 0, 0, 0, 0);
			// 
			// _uiDataZamknieciaLabel
			// 
			this._uiDataZamknieciaLabel.BackColor = System.Drawing.Color.Transparent;
			this._uiDataZamknieciaLabel.Location = new System.Drawing.Point(16, 60);
			this._uiDataZamknieciaLabel.Name = "_uiDataZamknieciaLabel";
			this._uiDataZamknieciaLabel.Size = new System.Drawing.Size(136, 16);
			this._uiDataZamknieciaLabel.TabIndex = 12;
			this._uiDataZamknieciaLabel.Text = "Data zamknięcia okresu";
			// 
			// _uiRokIntegerUpDown
			// 
			this._uiRokIntegerUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._uiRokIntegerUpDown.Location = new System.Drawing.Point(64, 8);
			this._uiRokIntegerUpDown.Maximum = 2020;
			this._uiRokIntegerUpDown.MaxLength = 4;
			this._uiRokIntegerUpDown.Minimum = 2000;
			this._uiRokIntegerUpDown.Name = "_uiRokIntegerUpDown";
			this._uiRokIntegerUpDown.NullBehavior = Janus.Windows.GridEX.NumericEditNullBehavior.Value0;
			this._uiRokIntegerUpDown.Size = new System.Drawing.Size(240, 20);
			this._uiRokIntegerUpDown.TabIndex = 7;
			this._uiRokIntegerUpDown.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
			this._uiRokIntegerUpDown.Value = 2000;
			this._uiRokIntegerUpDown.VisualStyle = Janus.Windows.GridEX.VisualStyle.Standard;
			// 
			// _uiOkresComboBox
			// 
			this._uiOkresComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._uiOkresComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this._uiOkresComboBox.Location = new System.Drawing.Point(64, 32);
			this._uiOkresComboBox.Name = "_uiOkresComboBox";
			this._uiOkresComboBox.Size = new System.Drawing.Size(240, 20);
			this._uiOkresComboBox.TabIndex = 11;
			this._uiOkresComboBox.VisualStyle = Janus.Windows.UI.VisualStyle.Standard;
			this._uiOkresComboBox.SelectedItemChanged += new System.EventHandler(this._uiOkresComboBox_SelectedItemChanged);
			// 
			// _uiRokLabel
			// 
			this._uiRokLabel.BackColor = System.Drawing.Color.Transparent;
			this._uiRokLabel.Location = new System.Drawing.Point(16, 16);
			this._uiRokLabel.Name = "_uiRokLabel";
			this._uiRokLabel.Size = new System.Drawing.Size(32, 16);
			this._uiRokLabel.TabIndex = 6;
			this._uiRokLabel.Text = "Rok";
			// 
			// _uiOkresLabel
			// 
			this._uiOkresLabel.BackColor = System.Drawing.Color.Transparent;
			this._uiOkresLabel.Location = new System.Drawing.Point(16, 38);
			this._uiOkresLabel.Name = "_uiOkresLabel";
			this._uiOkresLabel.Size = new System.Drawing.Size(40, 16);
			this._uiOkresLabel.TabIndex = 10;
			this._uiOkresLabel.Text = "Okres";
			// 
			// _uiExplorerBar
			// 
			this._uiExplorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._uiExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
			this._uiExplorerBar.Controls.Add(this._uiExplorerBarContainerControl1);
			this._uiExplorerBar.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
			explorerBarGroup1.Container = true;
			explorerBarGroup1.ContainerControl = this._uiExplorerBarContainerControl1;
			explorerBarGroup1.ContainerHeight = 164;
			explorerBarGroup1.Expandable = false;
			explorerBarGroup1.Key = "Group1";
			explorerBarGroup1.Text = "Dane";
			this._uiExplorerBar.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
																									  explorerBarGroup1});
			this._uiExplorerBar.GroupSeparation = 3;
			this._uiExplorerBar.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Diagonal;
			this._uiExplorerBar.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
			this._uiExplorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
			this._uiExplorerBar.LeftMargin = 1;
			this._uiExplorerBar.Location = new System.Drawing.Point(0, 0);
			this._uiExplorerBar.Name = "_uiExplorerBar";
			this._uiExplorerBar.RightMargin = 1;
			this._uiExplorerBar.Size = new System.Drawing.Size(336, 192);
			this._uiExplorerBar.TabIndex = 12;
			this._uiExplorerBar.Text = "explorerBar1";
			this._uiExplorerBar.TopMargin = 1;
			// 
			// OkresContent
			// 
			this.Caption = "Okres sprawozdawczy";
			this.CaptionOnTab = "Okres sprawozdawczy";
			this.Controls.Add(this._uiExplorerBar);
			this.Name = "OkresContent";
			this.Size = new System.Drawing.Size(336, 248);
			this.Controls.SetChildIndex(this.uiGroupBox1, 0);
			this.Controls.SetChildIndex(this._uiExplorerBar, 0);
			this.Controls.SetChildIndex(this.uiOKButton, 0);
			this.Controls.SetChildIndex(this.uiAnulujButton, 0);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
			this._uiExplorerBarContainerControl1.ResumeLayout(false);
			this._uiExplorerBarContainerControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._uiExplorerBar)).EndInit();
			this._uiExplorerBar.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Runs on every selection change and does nothing unless the element's ToString() text
		/// equals the full OkresSOLTENOR type name. The branch is chosen by the displayed text, so
		/// renaming an entry in the period list moves it from one branch to the other.
		/// </summary>
		private void _uiOkresComboBox_SelectedItemChanged(object sender, System.EventArgs e)
		{
			if((_element as Okres).ToString()=="Model.Sprawozdania.OkresSOLTENOR")
			{
			
				// For example, "II Kwartał" sets TypOkresu to the OkresMF item, and any text not
				// in this list falls to the else branch and sets the Miesiac item.
				if (_uiOkresComboBox.Text=="I Kwartał" || _uiOkresComboBox.Text=="II Kwartał" || 				
					_uiOkresComboBox.Text=="III Kwartał" || _uiOkresComboBox.Text=="IV Kwartał" || 
					_uiOkresComboBox.Text=="Grudzień MF" || _uiOkresComboBox.Text=="Styczeń MF" || 
					_uiOkresComboBox.Text=="Listopad MF" || _uiOkresComboBox.Text=="Zlikwidowane")
				{
            
					Guid pozycjaID = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOkresowSprawozdawczych, "OkresMF");
					(_element as Okres).TypOkresu =  pozycjaID;

				}
				else
				{
					Guid pozycjaID = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOkresowSprawozdawczych ,"Miesiac");
					(_element as Okres).TypOkresu =  pozycjaID;
				}
			}
		}
	}
}
