/*
 * Password-change panel: three masked edit boxes and a strength bar are bound in the constructor
 * to properties of a Haslo model. Typing a new password copies the text into the model and reads
 * its strength score back into the bar. InitializeComponent builds and styles the controls inside
 * a single explorer-bar group.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Model.Administracja;
using Janus.Windows.ExplorerBar;
using Widok.Common;

namespace Widok.Administracja {

	public class HasloContent : BestiaDetailedContentUI {

		private Widok.Common.BestiaExplorerBar explorerBar1;
		private ExplorerBarContainerControl explorerBarContainerControl1;
		private System.Windows.Forms.Label labelOldPassword;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.Label labelPasswordRepeat;
		private System.Windows.Forms.Label labelHasloSilne;
		private System.Windows.Forms.Label labelHasloSlabe;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxOldPassword;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxPassword;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxPasswordRepeat;
		private Janus.Windows.EditControls.UIProgressBar uiProgressBarSilaHasla;
		

		public HasloContent(Haslo haslo, PelveVia.Ui.AbstractContent parent) : base(haslo, parent) 
		{
			// Must run first, because it creates the controls that the binding calls below use.
			InitializeComponent();
			PrzypiszKlawiszF1(this);
			
			editBoxOldPassword.DataBindings.Add("Text", haslo, "StareHaslo");
			editBoxPassword.DataBindings.Add("Text", haslo, "NoweHaslo");
			editBoxPasswordRepeat.DataBindings.Add("Text", haslo, "PowtorzHaslo");
			uiProgressBarSilaHasla.DataBindings.Add("Value", haslo, "SilaHasla");
		}

		private void editBoxPassword_TextChanged(object sender, EventArgs e) 
		{
			((Haslo) _element).NoweHaslo = editBoxPassword.Text;
			// The text is stored in the model before SilaHasla is read, so the bar shows the
			// strength taken after this keystroke.
			uiProgressBarSilaHasla.Value = ((Haslo) _element).SilaHasla;
		}
		#region Windows.Forms designer generated code
		/// <summary> Required designer variable. </summary>
		private System.ComponentModel.Container components = null;
		
		/// <summary> Clean up any resources being used. </summary>
		protected override void Dispose( bool disposing ) {
			// Components are released only on an explicit Dispose, not from a finalizer.
			if ( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
			

		#region Initialize Component
		private void InitializeComponent() {
			Janus.Windows.ExplorerBar.ExplorerBarGroup group1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			this.explorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this.editBoxOldPassword = new Janus.Windows.GridEX.EditControls.EditBox();
			this.labelOldPassword = new System.Windows.Forms.Label();
			this.labelHasloSilne = new System.Windows.Forms.Label();
			this.labelHasloSlabe = new System.Windows.Forms.Label();
			this.uiProgressBarSilaHasla = new Janus.Windows.EditControls.UIProgressBar();
			this.editBoxPasswordRepeat = new Janus.Windows.GridEX.EditControls.EditBox();
			this.labelPasswordRepeat = new System.Windows.Forms.Label();
			this.editBoxPassword = new Janus.Windows.GridEX.EditControls.EditBox();
			this.labelPassword = new System.Windows.Forms.Label();
			this.explorerBar1 = new Widok.Common.BestiaExplorerBar();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
			this.explorerBarContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).BeginInit();
			this.explorerBar1.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiAnulujButton
			// 
			this.uiAnulujButton.Location = new System.Drawing.Point(547, 342);
			this.uiAnulujButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
			this.uiAnulujButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
			this.uiAnulujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Diagonal;
			this.uiAnulujButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiAnulujButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiAnulujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Diagonal;
			this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
			this.uiAnulujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Diagonal;
			this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
			this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
			this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Diagonal;
			// 
			// uiOKButton
			// 
			this.uiOKButton.Location = new System.Drawing.Point(409, 342);
			this.uiOKButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
			this.uiOKButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
			this.uiOKButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Diagonal;
			this.uiOKButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiOKButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiOKButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Diagonal;
			this.uiOKButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiOKButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
			this.uiOKButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Diagonal;
			this.uiOKButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
			this.uiOKButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
			this.uiOKButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Diagonal;
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.Size = new System.Drawing.Size(628, 48);
			// 
			// uiCommandBar1
			// 
			this.uiCommandBar1.Size = new System.Drawing.Size(632, 26);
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
			this.explorerBarContainerControl1.Controls.Add(this.editBoxOldPassword);
			this.explorerBarContainerControl1.Controls.Add(this.labelOldPassword);
			this.explorerBarContainerControl1.Controls.Add(this.labelHasloSilne);
			this.explorerBarContainerControl1.Controls.Add(this.labelHasloSlabe);
			this.explorerBarContainerControl1.Controls.Add(this.uiProgressBarSilaHasla);
			this.explorerBarContainerControl1.Controls.Add(this.editBoxPasswordRepeat);
			this.explorerBarContainerControl1.Controls.Add(this.labelPasswordRepeat);
			this.explorerBarContainerControl1.Controls.Add(this.editBoxPassword);
			this.explorerBarContainerControl1.Controls.Add(this.labelPassword);
			this.explorerBarContainerControl1.Location = new System.Drawing.Point(4, 27);
			this.explorerBarContainerControl1.Name = "explorerBarContainerControl1";
			this.explorerBarContainerControl1.Size = new System.Drawing.Size(624, 77);
			this.explorerBarContainerControl1.TabIndex = 1;
			// 
			// editBoxOldPassword
			// 
			this.editBoxOldPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editBoxOldPassword.Location = new System.Drawing.Point(112, 8);
			this.editBoxOldPassword.Name = "editBoxOldPassword";
			this.editBoxOldPassword.PasswordChar = '*';
			this.editBoxOldPassword.Size = new System.Drawing.Size(488, 20);
			this.editBoxOldPassword.TabIndex = 40;
			this.editBoxOldPassword.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
			this.editBoxOldPassword.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// labelOldPassword
			// 
			this.labelOldPassword.BackColor = System.Drawing.Color.Transparent;
			this.labelOldPassword.Location = new System.Drawing.Point(8, 8);
			this.labelOldPassword.Name = "labelOldPassword";
			this.labelOldPassword.Size = new System.Drawing.Size(104, 23);
			this.labelOldPassword.TabIndex = 47;
			this.labelOldPassword.Text = "Stare hasło";
			// 
			// labelHasloSilne
			// 
			this.labelHasloSilne.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelHasloSilne.BackColor = System.Drawing.Color.Transparent;
			this.labelHasloSilne.Location = new System.Drawing.Point(496, 56);
			this.labelHasloSilne.Name = "labelHasloSilne";
			this.labelHasloSilne.Size = new System.Drawing.Size(104, 23);
			this.labelHasloSilne.TabIndex = 46;
			this.labelHasloSilne.Text = "silne";
			this.labelHasloSilne.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelHasloSlabe
			// 
			this.labelHasloSlabe.BackColor = System.Drawing.Color.Transparent;
			this.labelHasloSlabe.Location = new System.Drawing.Point(328, 56);
			this.labelHasloSlabe.Name = "labelHasloSlabe";
			this.labelHasloSlabe.Size = new System.Drawing.Size(104, 23);
			this.labelHasloSlabe.TabIndex = 45;
			this.labelHasloSlabe.Text = "słabe";
			// 
			// uiProgressBarSilaHasla
			// 
			this.uiProgressBarSilaHasla.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.uiProgressBarSilaHasla.Location = new System.Drawing.Point(328, 32);
			this.uiProgressBarSilaHasla.Name = "uiProgressBarSilaHasla";
			this.uiProgressBarSilaHasla.Size = new System.Drawing.Size(272, 20);
			this.uiProgressBarSilaHasla.TabIndex = 44;
			this.uiProgressBarSilaHasla.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// editBoxPasswordRepeat
			// 
			this.editBoxPasswordRepeat.Location = new System.Drawing.Point(112, 56);
			this.editBoxPasswordRepeat.Name = "editBoxPasswordRepeat";
			this.editBoxPasswordRepeat.PasswordChar = '*';
			this.editBoxPasswordRepeat.Size = new System.Drawing.Size(192, 20);
			this.editBoxPasswordRepeat.TabIndex = 42;
			this.editBoxPasswordRepeat.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
			this.editBoxPasswordRepeat.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// labelPasswordRepeat
			// 
			this.labelPasswordRepeat.BackColor = System.Drawing.Color.Transparent;
			this.labelPasswordRepeat.Location = new System.Drawing.Point(8, 56);
			this.labelPasswordRepeat.Name = "labelPasswordRepeat";
			this.labelPasswordRepeat.Size = new System.Drawing.Size(104, 23);
			this.labelPasswordRepeat.TabIndex = 43;
			this.labelPasswordRepeat.Text = "Powtórz hasło";
			// 
			// editBoxPassword
			// 
			this.editBoxPassword.Location = new System.Drawing.Point(112, 32);
			this.editBoxPassword.Name = "editBoxPassword";
			this.editBoxPassword.PasswordChar = '*';
			this.editBoxPassword.Size = new System.Drawing.Size(192, 20);
			this.editBoxPassword.TabIndex = 41;
			this.editBoxPassword.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
			this.editBoxPassword.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.editBoxPassword.TextChanged += new System.EventHandler(this.editBoxPassword_TextChanged);
			// 
			// labelPassword
			// 
			this.labelPassword.BackColor = System.Drawing.Color.Transparent;
			this.labelPassword.Location = new System.Drawing.Point(8, 32);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(104, 23);
			this.labelPassword.TabIndex = 40;
			this.labelPassword.Text = "Nowe hasło";
			// 
			// explorerBar1
			// 
			this.explorerBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.explorerBar1.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
			this.explorerBar1.Controls.Add(this.explorerBarContainerControl1);
			this.explorerBar1.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
			group1.Container = true;
			group1.ContainerControl = this.explorerBarContainerControl1;
			group1.ContainerHeight = 78;
			group1.Key = "Group1";
			group1.TagString = "LOCKED";
			group1.Text = "Zmiana hasła";
			this.explorerBar1.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            group1});
			this.explorerBar1.GroupSeparation = 3;
			this.explorerBar1.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.HorizontalBeveled;
			this.explorerBar1.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
			this.explorerBar1.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
			this.explorerBar1.LeftMargin = 1;
			this.explorerBar1.Location = new System.Drawing.Point(0, 0);
			this.explorerBar1.Name = "explorerBar1";
			this.explorerBar1.RightMargin = 1;
			this.explorerBar1.Size = new System.Drawing.Size(632, 328);
			this.explorerBar1.TabIndex = 15;
			this.explorerBar1.Text = "explorerBar1";
			this.explorerBar1.TopMargin = 1;
			// 
			// HasloContent
			// 
			this.Caption = "Zmiana hasła";
			this.CaptionOnTab = "Zmiana hasła";
			this.Controls.Add(this.explorerBar1);
			this.Name = "HasloContent";
			this.Size = new System.Drawing.Size(632, 378);
			this.Controls.SetChildIndex(this.uiGroupBox1, 0);
			this.Controls.SetChildIndex(this.uiOKButton, 0);
			this.Controls.SetChildIndex(this.uiAnulujButton, 0);
			this.Controls.SetChildIndex(this.explorerBar1, 0);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
			this.explorerBarContainerControl1.ResumeLayout(false);
			this.explorerBarContainerControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).EndInit();
			this.explorerBar1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
