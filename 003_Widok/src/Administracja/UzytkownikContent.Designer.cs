using System;
using System.Windows.Forms;
using DBWrapper.ACL;
using Model.Administracja;
using Velletec;
using Velletec.Library.Commons;
using Velletec.Library.Grid;
using Widok.Common;

namespace Widok.Administracja
{
	partial class UzytkownikContent
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UzytkownikContent));
			Janus.Windows.GridEX.GridEXLayout gridRole_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			DefaultLayoutProvider layoutProvider_gridRole = new DefaultLayoutProvider();
			Janus.Windows.ExplorerBar.ExplorerBarGroup uiExplorerBarGroup1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			Janus.Windows.ExplorerBar.ExplorerBarGroup uiExplorerBarGroup2 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			Janus.Windows.ExplorerBar.ExplorerBarGroup uiExplorerBarGroup3 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			this.explorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this.labelOstNieUdaneLogBlokady = new System.Windows.Forms.Label();
			this.editBoxDataOstatniegoNieudanegoLogowaniaBlokady = new Janus.Windows.GridEX.EditControls.EditBox();
			this.labelLiczbaBlednychProbLogowaniaLicznik = new System.Windows.Forms.Label();
			this.editBoxLiczbaBlednychProbLogowaniaBlokady = new Janus.Windows.GridEX.EditControls.EditBox();
			this.labelLiczbaBlednychProbLogowania = new System.Windows.Forms.Label();
			this.editBoxLiczbaBlednychProbLogowania = new Janus.Windows.GridEX.EditControls.EditBox();
			this.uiCheckBoxBlokadaLogowania = new Janus.Windows.EditControls.UICheckBox();
			this.labelOstUdaneLog = new System.Windows.Forms.Label();
			this.editBoxDataOstatniegoUdanegoLogowania = new Janus.Windows.GridEX.EditControls.EditBox();
			this.labelOstNieUdaneLog = new System.Windows.Forms.Label();
			this.editBoxDataOstatniegoNieudanegoLogowania = new Janus.Windows.GridEX.EditControls.EditBox();
			this.uiCheckBoxHasloStartowe = new Janus.Windows.EditControls.UICheckBox();
			this.uiPrzynaleznoscUseraComboBox = new Janus.Windows.EditControls.UIComboBox();
			this.labelPrzynaleznoscUsera = new System.Windows.Forms.Label();
			this.labelHasloSilne = new System.Windows.Forms.Label();
			this.labelHasloSlabe = new System.Windows.Forms.Label();
			this.uiProgressBarSilaHasla = new Janus.Windows.EditControls.UIProgressBar();
			this.uiCheckBoxZablokowany = new Janus.Windows.EditControls.UICheckBox();
			this.editBoxPasswordRepeat = new Janus.Windows.GridEX.EditControls.EditBox();
			this.labelPasswordRepeat = new System.Windows.Forms.Label();
			this.labelDescription = new System.Windows.Forms.Label();
			this.editBoxFirstDescription = new Janus.Windows.GridEX.EditControls.EditBox();
			this.editBoxPassword = new Janus.Windows.GridEX.EditControls.EditBox();
			this.labelPassword = new System.Windows.Forms.Label();
			this.labelLogin = new System.Windows.Forms.Label();
			this.editBoxLogin = new Janus.Windows.GridEX.EditControls.EditBox();
			this.explorerBarContainerControl3 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this.editBoxObiegDokHasloPowtorzone = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.editBoxObiegDokHaslo = new Janus.Windows.GridEX.EditControls.EditBox();
			this.editBoxObiegDokLogin = new Janus.Windows.GridEX.EditControls.EditBox();
			this.explorerBarContainerControl2 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this.gridRole = new Grid();
			this.uiExplorerBar = new Widok.Common.BestiaExplorerBar();
			this._uiPrawa = new Janus.Windows.UI.CommandBars.UICommand("_uiPrawa");
			this._uiPrawaJednostki = new Janus.Windows.UI.CommandBars.UICommand("_uiPrawaJednostki");
			this._uiPrawaStatusy = new Janus.Windows.UI.CommandBars.UICommand("_uiPrawaStatusy");
			this._uiPrawaRaporty = new Janus.Windows.UI.CommandBars.UICommand("_uiPrawaRaporty");
			this._uiPrawaGrupyRaportow = new Janus.Windows.UI.CommandBars.UICommand("_uiPrawaGrupyRaportow");
			this.uiButtonPrawa = new Widok.Common.BestiaUIButton();
			this._uiPrawaGroup = new Janus.Windows.UI.CommandBars.UICommand("_uiPrawaGroup");
			this._uiPrawa1 = new Janus.Windows.UI.CommandBars.UICommand("_uiPrawa");
			this._uiPrawaJednostki1 = new Janus.Windows.UI.CommandBars.UICommand("_uiPrawaJednostki");
			this._uiPrawaStatusy1 = new Janus.Windows.UI.CommandBars.UICommand("_uiPrawaStatusy");
			this._uiPrawaGrupyRaportow1 = new Janus.Windows.UI.CommandBars.UICommand("_uiPrawaGrupyRaportow");
			this._uiPrawaRaporty1 = new Janus.Windows.UI.CommandBars.UICommand("_uiPrawaRaporty");
			this._uiPrawaGroup1 = new Janus.Windows.UI.CommandBars.UICommand("_uiPrawaGroup");
			this.bestiaUIButtonPrzebuduj = new Widok.Common.BestiaUIButton();
			this.bestiaUIButtonPrzebudujServer = new Widok.Common.BestiaUIButton();
			this.uiButtonOpcje = new Widok.Common.BestiaUIButton();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
			this.explorerBarContainerControl1.SuspendLayout();
			this.explorerBarContainerControl3.SuspendLayout();
			this.explorerBarContainerControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridRole)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiExplorerBar)).BeginInit();
			this.uiExplorerBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiAnulujButton
			// 
			this.uiAnulujButton.Location = new System.Drawing.Point(536, 512);
			this.uiAnulujButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
			this.uiAnulujButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
			this.uiAnulujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiAnulujButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiAnulujButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiAnulujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
			this.uiAnulujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
			this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
			this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			// 
			// uiOKButton
			// 
			this.uiOKButton.Location = new System.Drawing.Point(400, 512);
			this.uiOKButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
			this.uiOKButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
			this.uiOKButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiOKButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiOKButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiOKButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiOKButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiOKButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
			this.uiOKButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiOKButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
			this.uiOKButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
			this.uiOKButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.Controls.Add(this.uiButtonOpcje);
			this.uiGroupBox1.Controls.Add(this.bestiaUIButtonPrzebudujServer);
			this.uiGroupBox1.Controls.Add(this.bestiaUIButtonPrzebuduj);
			this.uiGroupBox1.Controls.Add(this.uiButtonPrawa);
			this.uiGroupBox1.Location = new System.Drawing.Point(0, 496);
			this.uiGroupBox1.Size = new System.Drawing.Size(624, 48);
			// 
			// uiCommandBar1
			// 
			this.uiCommandBar1.Size = new System.Drawing.Size(624, 26);
			// 
			// uiCommandBar2
			// 
			this.uiCommandBar2.Size = new System.Drawing.Size(41, 28);
			// 
			// uiCommandBar3
			// 
			this.uiCommandBar3.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiPrawaGroup1});
			this.uiCommandBar3.Location = new System.Drawing.Point(192, 26);
			this.uiCommandBar3.Size = new System.Drawing.Size(343, 28);
			// 
			// uiCommandManager
			// 
			this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiPrawa,
            this._uiPrawaJednostki,
            this._uiPrawaStatusy,
            this._uiPrawaRaporty,
            this._uiPrawaGrupyRaportow,
            this._uiPrawaGroup});
			// 
			// explorerBarContainerControl1
			// 
			this.explorerBarContainerControl1.Controls.Add(this.labelOstNieUdaneLogBlokady);
			this.explorerBarContainerControl1.Controls.Add(this.editBoxDataOstatniegoNieudanegoLogowaniaBlokady);
			this.explorerBarContainerControl1.Controls.Add(this.labelLiczbaBlednychProbLogowaniaLicznik);
			this.explorerBarContainerControl1.Controls.Add(this.editBoxLiczbaBlednychProbLogowaniaBlokady);
			this.explorerBarContainerControl1.Controls.Add(this.labelLiczbaBlednychProbLogowania);
			this.explorerBarContainerControl1.Controls.Add(this.editBoxLiczbaBlednychProbLogowania);
			this.explorerBarContainerControl1.Controls.Add(this.uiCheckBoxBlokadaLogowania);
			this.explorerBarContainerControl1.Controls.Add(this.labelOstUdaneLog);
			this.explorerBarContainerControl1.Controls.Add(this.editBoxDataOstatniegoUdanegoLogowania);
			this.explorerBarContainerControl1.Controls.Add(this.labelOstNieUdaneLog);
			this.explorerBarContainerControl1.Controls.Add(this.editBoxDataOstatniegoNieudanegoLogowania);
			this.explorerBarContainerControl1.Controls.Add(this.uiCheckBoxHasloStartowe);
			this.explorerBarContainerControl1.Controls.Add(this.uiPrzynaleznoscUseraComboBox);
			this.explorerBarContainerControl1.Controls.Add(this.labelPrzynaleznoscUsera);
			this.explorerBarContainerControl1.Controls.Add(this.labelHasloSilne);
			this.explorerBarContainerControl1.Controls.Add(this.labelHasloSlabe);
			this.explorerBarContainerControl1.Controls.Add(this.uiProgressBarSilaHasla);
			this.explorerBarContainerControl1.Controls.Add(this.uiCheckBoxZablokowany);
			this.explorerBarContainerControl1.Controls.Add(this.editBoxPasswordRepeat);
			this.explorerBarContainerControl1.Controls.Add(this.labelPasswordRepeat);
			this.explorerBarContainerControl1.Controls.Add(this.labelDescription);
			this.explorerBarContainerControl1.Controls.Add(this.editBoxFirstDescription);
			this.explorerBarContainerControl1.Controls.Add(this.editBoxPassword);
			this.explorerBarContainerControl1.Controls.Add(this.labelPassword);
			this.explorerBarContainerControl1.Controls.Add(this.labelLogin);
			this.explorerBarContainerControl1.Controls.Add(this.editBoxLogin);
			this.explorerBarContainerControl1.Location = new System.Drawing.Point(4, 27);
			this.explorerBarContainerControl1.Name = "explorerBarContainerControl1";
			this.explorerBarContainerControl1.Size = new System.Drawing.Size(616, 275);
			this.explorerBarContainerControl1.TabIndex = 1;
			this.explorerBarContainerControl1.Tag = "";
			// 
			// labelOstNieUdaneLogBlokady
			// 
			this.labelOstNieUdaneLogBlokady.AutoSize = true;
			this.labelOstNieUdaneLogBlokady.BackColor = System.Drawing.Color.Transparent;
			this.labelOstNieUdaneLogBlokady.Location = new System.Drawing.Point(312, 234);
			this.labelOstNieUdaneLogBlokady.Name = "labelOstNieUdaneLogBlokady";
			this.labelOstNieUdaneLogBlokady.Size = new System.Drawing.Size(194, 13);
			this.labelOstNieUdaneLogBlokady.TabIndex = 95;
			this.labelOstNieUdaneLogBlokady.Text = "Ostatnie nieudane logowanie (DEBUG):";
			// 
			// editBoxDataOstatniegoNieudanegoLogowaniaBlokady
			// 
			this.editBoxDataOstatniegoNieudanegoLogowaniaBlokady.Location = new System.Drawing.Point(522, 228);
			this.editBoxDataOstatniegoNieudanegoLogowaniaBlokady.Name = "editBoxDataOstatniegoNieudanegoLogowaniaBlokady";
			this.editBoxDataOstatniegoNieudanegoLogowaniaBlokady.ReadOnly = true;
			this.editBoxDataOstatniegoNieudanegoLogowaniaBlokady.Size = new System.Drawing.Size(122, 20);
			this.editBoxDataOstatniegoNieudanegoLogowaniaBlokady.TabIndex = 96;
			this.editBoxDataOstatniegoNieudanegoLogowaniaBlokady.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.editBoxDataOstatniegoNieudanegoLogowaniaBlokady.VisualStyle = Janus.Windows.GridEX.VisualStyle.Standard;
			// 
			// labelLiczbaBlednychProbLogowaniaLicznik
			// 
			this.labelLiczbaBlednychProbLogowaniaLicznik.AutoSize = true;
			this.labelLiczbaBlednychProbLogowaniaLicznik.BackColor = System.Drawing.Color.Transparent;
			this.labelLiczbaBlednychProbLogowaniaLicznik.Location = new System.Drawing.Point(8, 248);
			this.labelLiczbaBlednychProbLogowaniaLicznik.Name = "labelLiczbaBlednychProbLogowaniaLicznik";
			this.labelLiczbaBlednychProbLogowaniaLicznik.Size = new System.Drawing.Size(216, 13);
			this.labelLiczbaBlednychProbLogowaniaLicznik.TabIndex = 93;
			this.labelLiczbaBlednychProbLogowaniaLicznik.Text = "Liczba nieudanych prób -blokady (DEBUG) :";
			// 
			// editBoxLiczbaBlednychProbLogowaniaBlokady
			// 
			this.editBoxLiczbaBlednychProbLogowaniaBlokady.Enabled = false;
			this.editBoxLiczbaBlednychProbLogowaniaBlokady.Location = new System.Drawing.Point(238, 248);
			this.editBoxLiczbaBlednychProbLogowaniaBlokady.Name = "editBoxLiczbaBlednychProbLogowaniaBlokady";
			this.editBoxLiczbaBlednychProbLogowaniaBlokady.Size = new System.Drawing.Size(62, 20);
			this.editBoxLiczbaBlednychProbLogowaniaBlokady.TabIndex = 94;
			this.editBoxLiczbaBlednychProbLogowaniaBlokady.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.editBoxLiczbaBlednychProbLogowaniaBlokady.VisualStyle = Janus.Windows.GridEX.VisualStyle.Standard;
			// 
			// labelLiczbaBlednychProbLogowania
			// 
			this.labelLiczbaBlednychProbLogowania.AutoSize = true;
			this.labelLiczbaBlednychProbLogowania.BackColor = System.Drawing.Color.Transparent;
			this.labelLiczbaBlednychProbLogowania.Location = new System.Drawing.Point(8, 230);
			this.labelLiczbaBlednychProbLogowania.Name = "labelLiczbaBlednychProbLogowania";
			this.labelLiczbaBlednychProbLogowania.Size = new System.Drawing.Size(170, 13);
			this.labelLiczbaBlednychProbLogowania.TabIndex = 91;
			this.labelLiczbaBlednychProbLogowania.Text = "Liczba nieudanych prób (DEBUG):";
			// 
			// editBoxLiczbaBlednychProbLogowania
			// 
			this.editBoxLiczbaBlednychProbLogowania.Enabled = false;
			this.editBoxLiczbaBlednychProbLogowania.Location = new System.Drawing.Point(238, 228);
			this.editBoxLiczbaBlednychProbLogowania.Name = "editBoxLiczbaBlednychProbLogowania";
			this.editBoxLiczbaBlednychProbLogowania.Size = new System.Drawing.Size(62, 20);
			this.editBoxLiczbaBlednychProbLogowania.TabIndex = 92;
			this.editBoxLiczbaBlednychProbLogowania.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.editBoxLiczbaBlednychProbLogowania.VisualStyle = Janus.Windows.GridEX.VisualStyle.Standard;
			// 
			// uiCheckBoxBlokadaLogowania
			// 
			this.uiCheckBoxBlokadaLogowania.BackColor = System.Drawing.Color.Transparent;
			this.uiCheckBoxBlokadaLogowania.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.uiCheckBoxBlokadaLogowania.Location = new System.Drawing.Point(328, 204);
			this.uiCheckBoxBlokadaLogowania.Name = "uiCheckBoxBlokadaLogowania";
			this.uiCheckBoxBlokadaLogowania.Size = new System.Drawing.Size(256, 23);
			this.uiCheckBoxBlokadaLogowania.TabIndex = 90;
			this.uiCheckBoxBlokadaLogowania.Text = "blokada logowania";
			this.uiCheckBoxBlokadaLogowania.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.uiCheckBoxBlokadaLogowania.CheckedChanged += new System.EventHandler(this.uiCheckBoxCzasowoZablokowany_CheckedChanged);
			// 
			// labelOstUdaneLog
			// 
			this.labelOstUdaneLog.AutoSize = true;
			this.labelOstUdaneLog.BackColor = System.Drawing.Color.Transparent;
			this.labelOstUdaneLog.Location = new System.Drawing.Point(8, 184);
			this.labelOstUdaneLog.Name = "labelOstUdaneLog";
			this.labelOstUdaneLog.Size = new System.Drawing.Size(133, 13);
			this.labelOstUdaneLog.TabIndex = 86;
			this.labelOstUdaneLog.Text = "Ostatnie udane logowanie:";
			// 
			// editBoxDataOstatniegoUdanegoLogowania
			// 
			this.editBoxDataOstatniegoUdanegoLogowania.Location = new System.Drawing.Point(178, 178);
			this.editBoxDataOstatniegoUdanegoLogowania.Name = "editBoxDataOstatniegoUdanegoLogowania";
			this.editBoxDataOstatniegoUdanegoLogowania.ReadOnly = true;
			this.editBoxDataOstatniegoUdanegoLogowania.Size = new System.Drawing.Size(122, 20);
			this.editBoxDataOstatniegoUdanegoLogowania.TabIndex = 87;
			this.editBoxDataOstatniegoUdanegoLogowania.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.editBoxDataOstatniegoUdanegoLogowania.VisualStyle = Janus.Windows.GridEX.VisualStyle.Standard;
			// 
			// labelOstNieUdaneLog
			// 
			this.labelOstNieUdaneLog.AutoSize = true;
			this.labelOstNieUdaneLog.BackColor = System.Drawing.Color.Transparent;
			this.labelOstNieUdaneLog.Location = new System.Drawing.Point(8, 210);
			this.labelOstNieUdaneLog.Name = "labelOstNieUdaneLog";
			this.labelOstNieUdaneLog.Size = new System.Drawing.Size(147, 13);
			this.labelOstNieUdaneLog.TabIndex = 88;
			this.labelOstNieUdaneLog.Text = "Ostatnie nieudane logowanie:";
			// 
			// editBoxDataOstatniegoNieudanegoLogowania
			// 
			this.editBoxDataOstatniegoNieudanegoLogowania.Location = new System.Drawing.Point(178, 204);
			this.editBoxDataOstatniegoNieudanegoLogowania.Name = "editBoxDataOstatniegoNieudanegoLogowania";
			this.editBoxDataOstatniegoNieudanegoLogowania.ReadOnly = true;
			this.editBoxDataOstatniegoNieudanegoLogowania.Size = new System.Drawing.Size(122, 20);
			this.editBoxDataOstatniegoNieudanegoLogowania.TabIndex = 89;
			this.editBoxDataOstatniegoNieudanegoLogowania.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.editBoxDataOstatniegoNieudanegoLogowania.VisualStyle = Janus.Windows.GridEX.VisualStyle.Standard;
			// 
			// uiCheckBoxHasloStartowe
			// 
			this.uiCheckBoxHasloStartowe.BackColor = System.Drawing.Color.Transparent;
			this.uiCheckBoxHasloStartowe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.uiCheckBoxHasloStartowe.Location = new System.Drawing.Point(112, 78);
			this.uiCheckBoxHasloStartowe.Name = "uiCheckBoxHasloStartowe";
			this.uiCheckBoxHasloStartowe.Size = new System.Drawing.Size(340, 23);
			this.uiCheckBoxHasloStartowe.TabIndex = 85;
			this.uiCheckBoxHasloStartowe.Text = "wymagana zmiana przy pierwszym logowaniu";
			this.uiCheckBoxHasloStartowe.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// uiPrzynaleznoscUseraComboBox
			// 
			this.uiPrzynaleznoscUseraComboBox.Location = new System.Drawing.Point(112, 153);
			this.uiPrzynaleznoscUseraComboBox.Name = "uiPrzynaleznoscUseraComboBox";
			this.uiPrzynaleznoscUseraComboBox.Size = new System.Drawing.Size(482, 20);
			this.uiPrzynaleznoscUseraComboBox.TabIndex = 84;
			this.uiPrzynaleznoscUseraComboBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// labelPrzynaleznoscUsera
			// 
			this.labelPrzynaleznoscUsera.BackColor = System.Drawing.Color.Transparent;
			this.labelPrzynaleznoscUsera.Location = new System.Drawing.Point(8, 152);
			this.labelPrzynaleznoscUsera.Name = "labelPrzynaleznoscUsera";
			this.labelPrzynaleznoscUsera.Size = new System.Drawing.Size(104, 21);
			this.labelPrzynaleznoscUsera.TabIndex = 40;
			this.labelPrzynaleznoscUsera.Text = "Przynależność";
			this.labelPrzynaleznoscUsera.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelHasloSilne
			// 
			this.labelHasloSilne.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelHasloSilne.BackColor = System.Drawing.Color.Transparent;
			this.labelHasloSilne.Location = new System.Drawing.Point(488, 56);
			this.labelHasloSilne.Name = "labelHasloSilne";
			this.labelHasloSilne.Size = new System.Drawing.Size(104, 23);
			this.labelHasloSilne.TabIndex = 39;
			this.labelHasloSilne.Text = "silne";
			this.labelHasloSilne.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelHasloSlabe
			// 
			this.labelHasloSlabe.BackColor = System.Drawing.Color.Transparent;
			this.labelHasloSlabe.Location = new System.Drawing.Point(328, 56);
			this.labelHasloSlabe.Name = "labelHasloSlabe";
			this.labelHasloSlabe.Size = new System.Drawing.Size(104, 23);
			this.labelHasloSlabe.TabIndex = 38;
			this.labelHasloSlabe.Text = "słabe";
			// 
			// uiProgressBarSilaHasla
			// 
			this.uiProgressBarSilaHasla.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uiProgressBarSilaHasla.Location = new System.Drawing.Point(328, 32);
			this.uiProgressBarSilaHasla.Name = "uiProgressBarSilaHasla";
			this.uiProgressBarSilaHasla.Size = new System.Drawing.Size(264, 20);
			this.uiProgressBarSilaHasla.TabIndex = 37;
			this.uiProgressBarSilaHasla.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// uiCheckBoxZablokowany
			// 
			this.uiCheckBoxZablokowany.BackColor = System.Drawing.Color.Transparent;
			this.uiCheckBoxZablokowany.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.uiCheckBoxZablokowany.Location = new System.Drawing.Point(328, 6);
			this.uiCheckBoxZablokowany.Name = "uiCheckBoxZablokowany";
			this.uiCheckBoxZablokowany.Size = new System.Drawing.Size(88, 23);
			this.uiCheckBoxZablokowany.TabIndex = 36;
			this.uiCheckBoxZablokowany.Text = "zablokowany";
			this.uiCheckBoxZablokowany.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// editBoxPasswordRepeat
			// 
			this.editBoxPasswordRepeat.Location = new System.Drawing.Point(112, 56);
			this.editBoxPasswordRepeat.Name = "editBoxPasswordRepeat";
			this.editBoxPasswordRepeat.PasswordChar = '*';
			this.editBoxPasswordRepeat.Size = new System.Drawing.Size(192, 20);
			this.editBoxPasswordRepeat.TabIndex = 26;
			this.editBoxPasswordRepeat.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.editBoxPasswordRepeat.VisualStyle = Janus.Windows.GridEX.VisualStyle.Standard;
			// 
			// labelPasswordRepeat
			// 
			this.labelPasswordRepeat.BackColor = System.Drawing.Color.Transparent;
			this.labelPasswordRepeat.Location = new System.Drawing.Point(8, 56);
			this.labelPasswordRepeat.Name = "labelPasswordRepeat";
			this.labelPasswordRepeat.Size = new System.Drawing.Size(98, 23);
			this.labelPasswordRepeat.TabIndex = 35;
			this.labelPasswordRepeat.Text = "Powtórz hasło";
			// 
			// labelDescription
			// 
			this.labelDescription.BackColor = System.Drawing.Color.Transparent;
			this.labelDescription.Location = new System.Drawing.Point(8, 104);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(84, 18);
			this.labelDescription.TabIndex = 28;
			this.labelDescription.Text = "Opis";
			// 
			// editBoxFirstDescription
			// 
			this.editBoxFirstDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.editBoxFirstDescription.Location = new System.Drawing.Point(112, 104);
			this.editBoxFirstDescription.Name = "editBoxFirstDescription";
			this.editBoxFirstDescription.Size = new System.Drawing.Size(482, 20);
			this.editBoxFirstDescription.TabIndex = 27;
			this.editBoxFirstDescription.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.editBoxFirstDescription.VisualStyle = Janus.Windows.GridEX.VisualStyle.Standard;
			// 
			// editBoxPassword
			// 
			this.editBoxPassword.Location = new System.Drawing.Point(112, 32);
			this.editBoxPassword.Name = "editBoxPassword";
			this.editBoxPassword.PasswordChar = '*';
			this.editBoxPassword.Size = new System.Drawing.Size(192, 20);
			this.editBoxPassword.TabIndex = 25;
			this.editBoxPassword.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.editBoxPassword.VisualStyle = Janus.Windows.GridEX.VisualStyle.Standard;
			this.editBoxPassword.TextChanged += new System.EventHandler(this.editBoxPassword_TextChanged);
			// 
			// labelPassword
			// 
			this.labelPassword.BackColor = System.Drawing.Color.Transparent;
			this.labelPassword.Location = new System.Drawing.Point(8, 32);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(96, 23);
			this.labelPassword.TabIndex = 24;
			this.labelPassword.Text = "Hasło";
			// 
			// labelLogin
			// 
			this.labelLogin.BackColor = System.Drawing.Color.Transparent;
			this.labelLogin.Location = new System.Drawing.Point(8, 8);
			this.labelLogin.Name = "labelLogin";
			this.labelLogin.Size = new System.Drawing.Size(94, 23);
			this.labelLogin.TabIndex = 23;
			this.labelLogin.Text = "Login";
			// 
			// editBoxLogin
			// 
			this.editBoxLogin.Location = new System.Drawing.Point(112, 8);
			this.editBoxLogin.Name = "editBoxLogin";
			this.editBoxLogin.Size = new System.Drawing.Size(192, 20);
			this.editBoxLogin.TabIndex = 22;
			this.editBoxLogin.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.editBoxLogin.VisualStyle = Janus.Windows.GridEX.VisualStyle.Standard;
			// 
			// explorerBarContainerControl3
			// 
			this.explorerBarContainerControl3.Controls.Add(this.editBoxObiegDokHasloPowtorzone);
			this.explorerBarContainerControl3.Controls.Add(this.label3);
			this.explorerBarContainerControl3.Controls.Add(this.label1);
			this.explorerBarContainerControl3.Controls.Add(this.label2);
			this.explorerBarContainerControl3.Controls.Add(this.editBoxObiegDokHaslo);
			this.explorerBarContainerControl3.Controls.Add(this.editBoxObiegDokLogin);
			this.explorerBarContainerControl3.Location = new System.Drawing.Point(1, 0);
			this.explorerBarContainerControl3.Name = "explorerBarContainerControl3";
			this.explorerBarContainerControl3.Size = new System.Drawing.Size(0, 0);
			this.explorerBarContainerControl3.TabIndex = 4;
			// 
			// editBoxObiegDokHasloPowtorzone
			// 
			this.editBoxObiegDokHasloPowtorzone.Location = new System.Drawing.Point(112, 65);
			this.editBoxObiegDokHasloPowtorzone.Name = "editBoxObiegDokHasloPowtorzone";
			this.editBoxObiegDokHasloPowtorzone.PasswordChar = '*';
			this.editBoxObiegDokHasloPowtorzone.Size = new System.Drawing.Size(192, 20);
			this.editBoxObiegDokHasloPowtorzone.TabIndex = 36;
			this.editBoxObiegDokHasloPowtorzone.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.editBoxObiegDokHasloPowtorzone.VisualStyle = Janus.Windows.GridEX.VisualStyle.Standard;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(8, 65);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(104, 23);
			this.label3.TabIndex = 37;
			this.label3.Text = "Powtórz hasło";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(8, 36);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(104, 23);
			this.label1.TabIndex = 29;
			this.label1.Text = "Hasło";
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(8, 12);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(104, 23);
			this.label2.TabIndex = 28;
			this.label2.Text = "Login";
			// 
			// editBoxObiegDokHaslo
			// 
			this.editBoxObiegDokHaslo.Location = new System.Drawing.Point(112, 39);
			this.editBoxObiegDokHaslo.Name = "editBoxObiegDokHaslo";
			this.editBoxObiegDokHaslo.PasswordChar = '*';
			this.editBoxObiegDokHaslo.Size = new System.Drawing.Size(192, 20);
			this.editBoxObiegDokHaslo.TabIndex = 27;
			this.editBoxObiegDokHaslo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.editBoxObiegDokHaslo.VisualStyle = Janus.Windows.GridEX.VisualStyle.Standard;
			// 
			// editBoxObiegDokLogin
			// 
			this.editBoxObiegDokLogin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.editBoxObiegDokLogin.Location = new System.Drawing.Point(112, 15);
			this.editBoxObiegDokLogin.Name = "editBoxObiegDokLogin";
			this.editBoxObiegDokLogin.Size = new System.Drawing.Size(0, 20);
			this.editBoxObiegDokLogin.TabIndex = 26;
			this.editBoxObiegDokLogin.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.editBoxObiegDokLogin.VisualStyle = Janus.Windows.GridEX.VisualStyle.Standard;
			// 
			// explorerBarContainerControl2
			// 
			this.explorerBarContainerControl2.Controls.Add(this.gridRole);
			this.explorerBarContainerControl2.Location = new System.Drawing.Point(4, 357);
			this.explorerBarContainerControl2.Name = "explorerBarContainerControl2";
			this.explorerBarContainerControl2.Size = new System.Drawing.Size(616, 137);
			this.explorerBarContainerControl2.TabIndex = 2;
			// 
			// gridRole
			// 
			this.gridRole.AddRecordContextMenuEnable = false;
			this.gridRole.AllowAddNewBoolean = false;
			this.gridRole.AllowDeleteBoolean = false;
			this.gridRole.AllowEditBoolean = true;
			this.gridRole.BuiltInTextsData = resources.GetString("gridRole.BuiltInTextsData");
			this.gridRole.ColumnAutoResize = true;
			this.gridRole.DataSourceID = null;
			this.gridRole.DefaultLayoutName = "";
			this.gridRole.DeleteRecordContextMenuEnable = false;
			gridRole_DesignTimeLayout.LayoutString = resources.GetString("gridRole_DesignTimeLayout.LayoutString");
			this.gridRole.DesignTimeLayout = gridRole_DesignTimeLayout;
			this.gridRole.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridRole.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.gridRole.EditRecordContextMenuEnable = false;
			this.gridRole.ExcelPath = null;
			this.gridRole.ExportToExcelContextMenuEnabled = true;
			this.gridRole.FindContextMenuEnable = true;
			this.gridRole.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.gridRole.FoundCellColor = System.Drawing.Color.YellowGreen;
			this.gridRole.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
			this.gridRole.LayoutProvider = layoutProvider_gridRole;
			this.gridRole.Location = new System.Drawing.Point(0, 0);
			this.gridRole.Name = "gridRole";
			this.gridRole.OpenInExcelImmidiatly = false;
			this.gridRole.PLUSSignAlwaysInHierarchical = false;
			this.gridRole.PrimaryKeyColumn = "";
			this.gridRole.PrintPreviewContextMenuEnabled = true;
			this.gridRole.QuickFilterContextMenuEnabled = true;
			this.gridRole.SaveResourcesInLayout = true;
			this.gridRole.ShowColumnsContextMenuEnable = true;
			this.gridRole.Size = new System.Drawing.Size(616, 137);
			this.gridRole.TabIndex = 0;
			this.gridRole.VisualStyle = Janus.Windows.GridEX.VisualStyle.Standard;
            this.gridRole.ApplyingFilter += new System.ComponentModel.CancelEventHandler(this.gridRole_ApplyingFilter);
			// 
			// uiExplorerBar
			// 
			this.uiExplorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uiExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
			this.uiExplorerBar.Controls.Add(this.explorerBarContainerControl1);
			this.uiExplorerBar.Controls.Add(this.explorerBarContainerControl2);
			this.uiExplorerBar.Controls.Add(this.explorerBarContainerControl3);
			this.uiExplorerBar.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
			uiExplorerBarGroup1.Container = true;
			uiExplorerBarGroup1.ContainerControl = this.explorerBarContainerControl1;
			uiExplorerBarGroup1.ContainerHeight = 276;
			uiExplorerBarGroup1.Expandable = false;
			uiExplorerBarGroup1.Key = "GroupUzytkownik";
			uiExplorerBarGroup1.TagString = "LOCKED";
			uiExplorerBarGroup1.Text = "Użytkownik";
			uiExplorerBarGroup2.Container = true;
			uiExplorerBarGroup2.ContainerControl = this.explorerBarContainerControl3;
			uiExplorerBarGroup2.ContainerHeight = 91;
			uiExplorerBarGroup2.Expanded = false;
			uiExplorerBarGroup2.Key = "GroupPozostaleDane";
			uiExplorerBarGroup2.SpecialGroup = true;
			uiExplorerBarGroup2.TagString = "LOCKED";
			uiExplorerBarGroup2.Text = "Autoryzacja w systemie Obiegu Dokumentów";
			uiExplorerBarGroup3.Container = true;
			uiExplorerBarGroup3.ContainerControl = this.explorerBarContainerControl2;
			uiExplorerBarGroup3.ContainerHeight = 138;
			uiExplorerBarGroup3.Key = "GroupRole";
			uiExplorerBarGroup3.Text = "Role";
			this.uiExplorerBar.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            uiExplorerBarGroup1,
            uiExplorerBarGroup2,
            uiExplorerBarGroup3});
			this.uiExplorerBar.GroupSeparation = 3;
			this.uiExplorerBar.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Horizontal;
			this.uiExplorerBar.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
			this.uiExplorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
			this.uiExplorerBar.LeftMargin = 1;
			this.uiExplorerBar.Location = new System.Drawing.Point(0, 0);
			this.uiExplorerBar.Name = "uiExplorerBar";
			this.uiExplorerBar.RightMargin = 1;
			this.uiExplorerBar.Size = new System.Drawing.Size(624, 496);
			this.uiExplorerBar.TabIndex = 22;
			this.uiExplorerBar.Text = "explorerBar1";
			this.uiExplorerBar.TopMargin = 1;
			// 
			// _uiPrawa
			// 
			this._uiPrawa.Key = "_uiPrawa";
			this._uiPrawa.Name = "_uiPrawa";
			this._uiPrawa.Text = "Prawa";
			// 
			// _uiPrawaJednostki
			// 
			this._uiPrawaJednostki.Key = "_uiPrawaJednostki";
			this._uiPrawaJednostki.Name = "_uiPrawaJednostki";
			this._uiPrawaJednostki.Text = "Prawa do jednostek";
			// 
			// _uiPrawaStatusy
			// 
			this._uiPrawaStatusy.Key = "_uiPrawaStatusy";
			this._uiPrawaStatusy.Name = "_uiPrawaStatusy";
			this._uiPrawaStatusy.Text = "Prawa do statusów";
			// 
			// _uiPrawaRaporty
			// 
			this._uiPrawaRaporty.Key = "_uiPrawaRaporty";
			this._uiPrawaRaporty.Name = "_uiPrawaRaporty";
			this._uiPrawaRaporty.Text = "Prawa do raportów";
			// 
			// _uiPrawaGrupyRaportow
			// 
			this._uiPrawaGrupyRaportow.Key = "_uiPrawaGrupyRaportow";
			this._uiPrawaGrupyRaportow.Name = "_uiPrawaGrupyRaportow";
			this._uiPrawaGrupyRaportow.Text = "Prawa do grup raportów";
			// 
			// uiButtonPrawa
			// 
			this.uiButtonPrawa.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
			this.uiButtonPrawa.Cursor = System.Windows.Forms.Cursors.Hand;
			this.uiButtonPrawa.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
			this.uiButtonPrawa.Location = new System.Drawing.Point(8, 16);
			this.uiButtonPrawa.Name = "uiButtonPrawa";
			this.uiButtonPrawa.ShowFocusRectangle = false;
			this.uiButtonPrawa.Size = new System.Drawing.Size(75, 23);
			this.uiButtonPrawa.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
			this.uiButtonPrawa.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
			this.uiButtonPrawa.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiButtonPrawa.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiButtonPrawa.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiButtonPrawa.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiButtonPrawa.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiButtonPrawa.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
			this.uiButtonPrawa.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiButtonPrawa.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
			this.uiButtonPrawa.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
			this.uiButtonPrawa.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiButtonPrawa.TabIndex = 0;
			this.uiButtonPrawa.Text = "Prawa";
			this.uiButtonPrawa.UseThemes = false;
			this.uiButtonPrawa.Click += new System.EventHandler(this.uiButtonPrawa_Click);
			// 
			// _uiPrawaGroup
			// 
			this._uiPrawaGroup.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiPrawa1,
            this._uiPrawaJednostki1,
            this._uiPrawaStatusy1,
            this._uiPrawaGrupyRaportow1,
            this._uiPrawaRaporty1});
			this._uiPrawaGroup.Key = "_uiPrawaGroup";
			this._uiPrawaGroup.Name = "_uiPrawaGroup";
			this._uiPrawaGroup.Text = "Prawa";
			// 
			// _uiPrawa1
			// 
			this._uiPrawa1.Key = "_uiPrawa";
			this._uiPrawa1.Name = "_uiPrawa1";
			// 
			// _uiPrawaJednostki1
			// 
			this._uiPrawaJednostki1.Key = "_uiPrawaJednostki";
			this._uiPrawaJednostki1.Name = "_uiPrawaJednostki1";
			// 
			// _uiPrawaStatusy1
			// 
			this._uiPrawaStatusy1.Key = "_uiPrawaStatusy";
			this._uiPrawaStatusy1.Name = "_uiPrawaStatusy1";
			// 
			// _uiPrawaGrupyRaportow1
			// 
			this._uiPrawaGrupyRaportow1.Key = "_uiPrawaGrupyRaportow";
			this._uiPrawaGrupyRaportow1.Name = "_uiPrawaGrupyRaportow1";
			// 
			// _uiPrawaRaporty1
			// 
			this._uiPrawaRaporty1.Key = "_uiPrawaRaporty";
			this._uiPrawaRaporty1.Name = "_uiPrawaRaporty1";
			// 
			// _uiPrawaGroup1
			// 
			this._uiPrawaGroup1.Key = "_uiPrawaGroup";
			this._uiPrawaGroup1.Name = "_uiPrawaGroup1";
			// 
			// bestiaUIButtonPrzebuduj
			// 
			this.bestiaUIButtonPrzebuduj.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
			this.bestiaUIButtonPrzebuduj.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bestiaUIButtonPrzebuduj.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
			this.bestiaUIButtonPrzebuduj.Location = new System.Drawing.Point(88, 16);
			this.bestiaUIButtonPrzebuduj.Name = "bestiaUIButtonPrzebuduj";
			this.bestiaUIButtonPrzebuduj.ShowFocusRectangle = false;
			this.bestiaUIButtonPrzebuduj.Size = new System.Drawing.Size(80, 23);
			this.bestiaUIButtonPrzebuduj.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
			this.bestiaUIButtonPrzebuduj.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
			this.bestiaUIButtonPrzebuduj.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.bestiaUIButtonPrzebuduj.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.bestiaUIButtonPrzebuduj.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.bestiaUIButtonPrzebuduj.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.bestiaUIButtonPrzebuduj.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.bestiaUIButtonPrzebuduj.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
			this.bestiaUIButtonPrzebuduj.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.bestiaUIButtonPrzebuduj.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
			this.bestiaUIButtonPrzebuduj.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
			this.bestiaUIButtonPrzebuduj.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.bestiaUIButtonPrzebuduj.TabIndex = 1;
			this.bestiaUIButtonPrzebuduj.Text = "Przelicz prawa client side";
			this.bestiaUIButtonPrzebuduj.UseThemes = false;
			this.bestiaUIButtonPrzebuduj.Click += new System.EventHandler(this.bestiaUIButtonPrzebudujClient_Click);
			// 
			// bestiaUIButtonPrzebudujServer
			// 
			this.bestiaUIButtonPrzebudujServer.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
			this.bestiaUIButtonPrzebudujServer.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bestiaUIButtonPrzebudujServer.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
			this.bestiaUIButtonPrzebudujServer.Location = new System.Drawing.Point(176, 16);
			this.bestiaUIButtonPrzebudujServer.Name = "bestiaUIButtonPrzebudujServer";
			this.bestiaUIButtonPrzebudujServer.ShowFocusRectangle = false;
			this.bestiaUIButtonPrzebudujServer.Size = new System.Drawing.Size(80, 23);
			this.bestiaUIButtonPrzebudujServer.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
			this.bestiaUIButtonPrzebudujServer.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
			this.bestiaUIButtonPrzebudujServer.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.bestiaUIButtonPrzebudujServer.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.bestiaUIButtonPrzebudujServer.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.bestiaUIButtonPrzebudujServer.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.bestiaUIButtonPrzebudujServer.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.bestiaUIButtonPrzebudujServer.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
			this.bestiaUIButtonPrzebudujServer.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.bestiaUIButtonPrzebudujServer.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
			this.bestiaUIButtonPrzebudujServer.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
			this.bestiaUIButtonPrzebudujServer.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.bestiaUIButtonPrzebudujServer.TabIndex = 2;
			this.bestiaUIButtonPrzebudujServer.Text = "Przelicz prawa server side";
			this.bestiaUIButtonPrzebudujServer.UseThemes = false;
			this.bestiaUIButtonPrzebudujServer.Click += new System.EventHandler(this.bestiaUIButtonPrzebudujServer_Click);
			// 
			// uiButtonOpcje
			// 
			this.uiButtonOpcje.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
			this.uiButtonOpcje.Cursor = System.Windows.Forms.Cursors.Hand;
			this.uiButtonOpcje.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
			this.uiButtonOpcje.Location = new System.Drawing.Point(88, 16);
			this.uiButtonOpcje.Name = "uiButtonOpcje";
			this.uiButtonOpcje.ShowFocusRectangle = false;
			this.uiButtonOpcje.Size = new System.Drawing.Size(75, 23);
			this.uiButtonOpcje.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
			this.uiButtonOpcje.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
			this.uiButtonOpcje.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiButtonOpcje.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiButtonOpcje.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiButtonOpcje.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiButtonOpcje.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiButtonOpcje.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
			this.uiButtonOpcje.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiButtonOpcje.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
			this.uiButtonOpcje.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
			this.uiButtonOpcje.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiButtonOpcje.TabIndex = 3;
			this.uiButtonOpcje.Text = "Opcje";
			this.uiButtonOpcje.UseThemes = false;
			this.uiButtonOpcje.Click += new System.EventHandler(this.uiButtonOpcje_Click);
			// 
			// UzytkownikContent
			// 
			this.Caption = "Użytkownik";
			this.CaptionOnTab = "Użytkownik";
			this.Controls.Add(this.uiExplorerBar);
			this.Name = "UzytkownikContent";
			this.Size = new System.Drawing.Size(624, 544);
			this.Controls.SetChildIndex(this.uiGroupBox1, 0);
			this.Controls.SetChildIndex(this.uiExplorerBar, 0);
			this.Controls.SetChildIndex(this.uiOKButton, 0);
			this.Controls.SetChildIndex(this.uiAnulujButton, 0);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
			this.explorerBarContainerControl1.ResumeLayout(false);
			this.explorerBarContainerControl1.PerformLayout();
			this.explorerBarContainerControl3.ResumeLayout(false);
			this.explorerBarContainerControl3.PerformLayout();
			this.explorerBarContainerControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridRole)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiExplorerBar)).EndInit();
			this.uiExplorerBar.ResumeLayout(false);
			this.ResumeLayout(false);

		}


        private void uiButtonOpcje_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            BestiaObjectViewer.DisplayObject(new Opcje(new UserOptions(Manager.Acl.Users[uzytkownik.Guid])), this);
            Cursor = Cursors.Default;
        }

        private void uiCheckBoxCzasowoZablokowany_CheckedChanged(object sender, EventArgs e)
        {
            if (uiCheckBoxBlokadaLogowania.Checked == false)
            {
                uzytkownik.LiczbaBlednychProbLogowaniaBlokady = 0;
            }
        }
		#endregion
    }
}
