namespace Widok.Uchwaly
{
	partial class DokumentContent
	{
		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DokumentContent));
			Janus.Windows.GridEX.GridEXLayout uiPodpisyGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Velletec.Library.Grid.DefaultLayoutProvider uiPodpisyGrid_LayoutProvider = new Velletec.Library.Grid.DefaultLayoutProvider();
			Janus.Windows.EditControls.UIComboBoxItem uiWyborSredniejCombo_UngrayedItem = new Janus.Windows.EditControls.UIComboBoxItem();
			Janus.Windows.EditControls.UIComboBoxItem WyborSredniejSiedmioletnia_UngrayedItem = new Janus.Windows.EditControls.UIComboBoxItem();
			Janus.Windows.EditControls.UIComboBoxItem WyborSredniejTroejletnia_UngrayedItem = new Janus.Windows.EditControls.UIComboBoxItem();
			Janus.Windows.GridEX.GridEXLayout _uiDokumentyZwiazaneGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Velletec.Library.Grid.DefaultLayoutProvider _uiDokumentyZwiazaneGrid_LayoutProvider = new Velletec.Library.Grid.DefaultLayoutProvider();
			Janus.Windows.ExplorerBar.ExplorerBarGroup uiExplorerBarGroupDanePodstawowe = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			Janus.Windows.ExplorerBar.ExplorerBarGroup uiExplorerBarGroupPodpisElektroniczny = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			Janus.Windows.ExplorerBar.ExplorerBarGroup uiExplorerBarGroupWPF = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			Janus.Windows.ExplorerBar.ExplorerBarGroup uiExplorerBarGroupWariantSredniej = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			Janus.Windows.ExplorerBar.ExplorerBarGroup uiExplorerBarGroupWydruk = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			Janus.Windows.ExplorerBar.ExplorerBarGroup uiExplorerBarGroupZalaczniki = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			Janus.Windows.ExplorerBar.ExplorerBarGroup uiExplorerBarGroupOpis = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			Janus.Windows.ExplorerBar.ExplorerBarGroup uiExplorerBarGroupStatus = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			Janus.Windows.ExplorerBar.ExplorerBarGroup uiExplorerBarGroupUchwalaWSprawie = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			Janus.Windows.ExplorerBar.ExplorerBarGroup uiExplorerBarGroupRozstrzygniecieNadzorcze = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			Janus.Windows.ExplorerBar.ExplorerBarGroup uiExplorerBarGroupSOP = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			Janus.Windows.ExplorerBar.ExplorerBarGroup uiExplorerBarGroupUwagiRIO = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			Janus.Windows.ExplorerBar.ExplorerBarGroup uiExplorerBarGroupAtrybuty = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			Janus.Windows.ExplorerBar.ExplorerBarGroup uiExplorerBarGroupDokumentowZwiazanych = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			Janus.Windows.ExplorerBar.ExplorerBarGroup uiExplorerBarGroupBledy = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			this.explorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this.uiWersja = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label16 = new System.Windows.Forms.Label();
			this.uiKopiujDoSchowkaWeksportowanyXml = new Janus.Windows.EditControls.UIButton();
			this.uiKopiujDoSchowkaStanStatusowSQL = new Janus.Windows.EditControls.UIButton();
			this.uiButtonTest = new Janus.Windows.EditControls.UIButton();
			this.uiKolejnosc = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
			this.labelKolejnosc = new System.Windows.Forms.Label();
			this._uiJstCombo = new Widok.Common.BestiaJSTCombo();
			this._uiPelnaSzczegolowosc = new Janus.Windows.EditControls.UICheckBox();
			this.label9 = new System.Windows.Forms.Label();
			this.uiOrganCombo = new Janus.Windows.EditControls.UIComboBox();
			this.uiKategoriaCombo = new Janus.Windows.EditControls.UIComboBox();
			this.uiDataWejsciaCal = new Widok.Common.Calendar();
			this.uiDataPodjeciaCal = new Widok.Common.Calendar();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.uiNumerTxt = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label1 = new System.Windows.Forms.Label();
			this.uiKopiujDoSchowkaUsuniecieStatusowSQL = new Janus.Windows.EditControls.UIButton();
			this.explorerBarContainerControl10 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this.uiSprawdzSpojnoscButton = new Widok.Common.BestiaUIButton();
			this.uiVerifyAllSignaturesCheckBox = new Janus.Windows.EditControls.UICheckBox();
			this.uiShowCertificateButton = new Widok.Common.BestiaUIButton();
			this.uiVerifyButton = new Widok.Common.BestiaUIButton();
			this.uiDodajPodpisButton = new Widok.Common.BestiaUIButton();
			this.uiUsunPodpisButton = new Widok.Common.BestiaUIButton();
			this._uiPodpisWiazacyPrawnieLabel = new System.Windows.Forms.Label();
			this._uiPodpisWiazacyPrawnieCombo = new Janus.Windows.EditControls.UIComboBox();
			this.uiPodpisyGrid = new Velletec.Library.Grid.Grid();
			this._uiPodpisaneElektronicznieCheckBox = new Janus.Windows.EditControls.UICheckBox();
			this.explorerBarContainerControlWPF = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this._uiPotwierdzonyCheckBox = new Janus.Windows.EditControls.UICheckBox();
			this.uiDataWyslaniaRIOCalendar = new Widok.Common.Calendar();
			this.uiDataWyslaniaJSTCalendar = new Widok.Common.Calendar();
			this._uiDataWyslaniaJSTLabel = new System.Windows.Forms.Label();
			this._uiDataWyslaniaRIOLabel = new System.Windows.Forms.Label();
			this.labelDotyczy = new System.Windows.Forms.Label();
			this.uiDotyczyTxt = new Janus.Windows.GridEX.EditControls.EditBox();
			this.uiPodstawaPrawnaProcNaprawczejWPFCombo = new Janus.Windows.EditControls.UIComboBox();
			this.labelPodstawaPrawnaProcNaprawczejWPF = new System.Windows.Forms.Label();
			this.uiRozporzadzenieCombo = new Janus.Windows.EditControls.UIComboBox();
			this.labelRozporzadzenie = new System.Windows.Forms.Label();
			this.uiOstRokPrognozyDlugu = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
			this.labelOstRokPrognozy = new System.Windows.Forms.Label();
			this.uiOstRokLimituWydatkow = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
			this.labelRokLimitWydatkow = new System.Windows.Forms.Label();
			this.uiRokBazowy = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
			this.labelRokBazowy = new System.Windows.Forms.Label();
			this.explorerBarContainerControlWariantSredniej = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this.uiWyborSredniejDataCalendar = new Widok.Common.Calendar();
			this.uiWyborSredniejCombo = new Janus.Windows.EditControls.UIComboBox();
			this.labelWyborSredniejDzien = new System.Windows.Forms.Label();
			this.uiWyborSredniejDokumentTxt = new Janus.Windows.GridEX.EditControls.EditBox();
			this.labelWyborSredniej = new System.Windows.Forms.Label();
			this.labelWyborSredniejDokument = new System.Windows.Forms.Label();
			this.explorerBarContainerControl11 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this.printBoxZalPrzed = new Janus.Windows.EditControls.UICheckBox();
			this.printBoxWPF = new Janus.Windows.EditControls.UICheckBox();
			this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
			this.uiPrzedsOstatniRok = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
			this.label15 = new System.Windows.Forms.Label();
			this.uiPrzedsPierwszyRok = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.uiPrzedsTylkoZmiany = new Janus.Windows.EditControls.UICheckBox();
			this.uiPrzedsUkryjRezygnacje = new Janus.Windows.EditControls.UICheckBox();
			this.uiPrzedsPokazZmiane = new Janus.Windows.EditControls.UICheckBox();
			this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
			this.uiWPFUkryjEOP = new Janus.Windows.EditControls.UICheckBox();
			this.uiWPFPokazPrzewidywaneWykonanie = new Janus.Windows.EditControls.UICheckBox();
			this.uiWPFPokazPoprzednieWykonanie = new Janus.Windows.EditControls.UICheckBox();
			this.uiWPFPokazZmiane = new Janus.Windows.EditControls.UICheckBox();
			this.explorerBarContainerControl3 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this.uiZalacznikiAtr = new Widok.Uchwaly.Controls.ZalacznikiViewer();
			this.explorerBarContainerControl2 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this.uiOpisTxt = new Janus.Windows.GridEX.EditControls.EditBox();
			this.explorerBarContainerControl5 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this.uiStatusViewer = new Widok.Common.CechaViewer();
			this.explorerBarContainerControl8 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this.uiWSprawieTxt = new Janus.Windows.GridEX.EditControls.EditBox();
			this.explorerBarContainerControl4 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this.uiWynikOpiniowaniaCombo = new Janus.Windows.EditControls.UIComboBox();
			this.uiWynikOpiniowaniaLabel = new System.Windows.Forms.Label();
			this.uiNumerUchwalyKolTxt = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label14 = new System.Windows.Forms.Label();
			this.uiDataWszczeciaPostepowaniaCal = new Widok.Common.Calendar();
			this.label13 = new System.Windows.Forms.Label();
			this.uiKolegiantPodpisujacyTxt = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label12 = new System.Windows.Forms.Label();
			this.uiDataPrzekazaniaKolegiantowiCal = new Widok.Common.Calendar();
			this.label11 = new System.Windows.Forms.Label();
			this.uiNumerKolejnyZRejestruTxt = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label10 = new System.Windows.Forms.Label();
			this.uiDataRozstrzygnieciaCal = new Widok.Common.Calendar();
			this.uiNumerRozstrzygnieciaTxt = new Janus.Windows.GridEX.EditControls.EditBox();
			this.uiWynikNadzoruCombo = new Janus.Windows.EditControls.UIComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.uiWynikNadzoruLabel = new System.Windows.Forms.Label();
			this.uiDataTerminNadzoruCal = new Widok.Common.Calendar();
			this.labelDataTerminNadzoru = new System.Windows.Forms.Label();
			this.uiDataWplywuCal = new Widok.Common.Calendar();
			this.labelDataWplywu = new System.Windows.Forms.Label();
			this.explorerBarContainerControlSOP = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this.uiDataPismaSOP = new Widok.Common.Calendar();
			this.label18 = new System.Windows.Forms.Label();
			this.uiNumerPismaSOPTxt = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label17 = new System.Windows.Forms.Label();
			this.explorerBarContainerControl12 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this.uiUwagiRIOTxt = new Janus.Windows.GridEX.EditControls.EditBox();
			this.explorerBarContainerControl6 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this.uiAtrybutyAtr = new AttributeViewer.AttributeViewerControl();
			this.explorerBarContainerControl7 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this.uiUsunButton = new Widok.Common.BestiaUIButton();
			this._uiDowiazUchwaly = new Widok.Common.BestiaUIButton();
			this._uiDokumentyZwiazaneGrid = new Velletec.Library.Grid.Grid();
			this.explorerBarContainerControl9 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this._uiBledyGrid = new Widok.Common.BestiaBledyGrid();
			this.images = new System.Windows.Forms.ImageList(this.components);
			this.uiExplorerBar = new Widok.Common.BestiaExplorerBar();
			this._uiWeryfikuj = new Janus.Windows.UI.CommandBars.UICommand("_uiWeryfikuj");
			this._uiPrzygotujDoWyslania = new Janus.Windows.UI.CommandBars.UICommand("_uiPrzygotujDoWyslania");
			this._uiPrzejdzDoZalacznika = new Janus.Windows.UI.CommandBars.UICommand("_uiPrzejdzDoZalacznika");
			this._uiWeryfikuj1 = new Janus.Windows.UI.CommandBars.UICommand("_uiWeryfikuj");
			this._uiPrzygotujDoWyslania1 = new Janus.Windows.UI.CommandBars.UICommand("_uiPrzygotujDoWyslania");
			this._uiPrzejdzDoZalacznika1 = new Janus.Windows.UI.CommandBars.UICommand("_uiPrzejdzDoZalacznika");
			this._uiWeryfikuj2 = new Janus.Windows.UI.CommandBars.UICommand("_uiWeryfikuj");
			this._uiPrzygotujDoWyslania2 = new Janus.Windows.UI.CommandBars.UICommand("_uiPrzygotujDoWyslania");
			this._uiPrzejdzDoZalacznika2 = new Janus.Windows.UI.CommandBars.UICommand("_uiPrzejdzDoZalacznika");
			this._uiSprostuj = new Janus.Windows.UI.CommandBars.UICommand("_uiSprostuj");
			this._uiSprostuj1 = new Janus.Windows.UI.CommandBars.UICommand("_uiSprostuj");
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
			this.explorerBarContainerControl1.SuspendLayout();
			this.explorerBarContainerControl10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiPodpisyGrid)).BeginInit();
			this.explorerBarContainerControlWPF.SuspendLayout();
			this.explorerBarContainerControlWariantSredniej.SuspendLayout();
			this.explorerBarContainerControl11.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
			this.uiGroupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
			this.uiGroupBox2.SuspendLayout();
			this.explorerBarContainerControl3.SuspendLayout();
			this.explorerBarContainerControl2.SuspendLayout();
			this.explorerBarContainerControl5.SuspendLayout();
			this.explorerBarContainerControl8.SuspendLayout();
			this.explorerBarContainerControl4.SuspendLayout();
			this.explorerBarContainerControlSOP.SuspendLayout();
			this.explorerBarContainerControl12.SuspendLayout();
			this.explorerBarContainerControl6.SuspendLayout();
			this.explorerBarContainerControl7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._uiDokumentyZwiazaneGrid)).BeginInit();
			this.explorerBarContainerControl9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiExplorerBar)).BeginInit();
			this.uiExplorerBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiAnulujButton
			// 
			this.uiAnulujButton.Location = new System.Drawing.Point(961, 666);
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
			this.uiOKButton.Location = new System.Drawing.Point(844, 666);
			this.uiOKButton.Size = new System.Drawing.Size(108, 23);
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
			this.uiGroupBox1.Location = new System.Drawing.Point(3, 651);
			this.uiGroupBox1.Size = new System.Drawing.Size(1045, 48);
			// 
			// uiCommandBar1
			// 
			this.uiCommandBar1.Size = new System.Drawing.Size(1052, 26);
			// 
			// uiCommandBar2
			// 
			this.uiCommandBar2.Size = new System.Drawing.Size(41, 28);
			// 
			// uiCommandBar3
			// 
			this.uiCommandBar3.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiPrzejdzDoZalacznika1,
            this._uiWeryfikuj1,
            this._uiPrzygotujDoWyslania1,
            this._uiSprostuj1});
			this.uiCommandBar3.Size = new System.Drawing.Size(624, 28);
			// 
			// _uiPlik
			// 
			this._uiPlik.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiWeryfikuj2,
            this._uiPrzygotujDoWyslania2,
            this._uiPrzejdzDoZalacznika2});
			// 
			// uiCommandManager
			// 
			this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiWeryfikuj,
            this._uiPrzygotujDoWyslania,
            this._uiPrzejdzDoZalacznika,
            this._uiSprostuj});
			// 
			// explorerBarContainerControl1
			// 
			this.explorerBarContainerControl1.Controls.Add(this.uiWersja);
			this.explorerBarContainerControl1.Controls.Add(this.label16);
			this.explorerBarContainerControl1.Controls.Add(this.uiKopiujDoSchowkaWeksportowanyXml);
			this.explorerBarContainerControl1.Controls.Add(this.uiKopiujDoSchowkaStanStatusowSQL);
			this.explorerBarContainerControl1.Controls.Add(this.uiButtonTest);
			this.explorerBarContainerControl1.Controls.Add(this.uiKolejnosc);
			this.explorerBarContainerControl1.Controls.Add(this.labelKolejnosc);
			this.explorerBarContainerControl1.Controls.Add(this._uiJstCombo);
			this.explorerBarContainerControl1.Controls.Add(this._uiPelnaSzczegolowosc);
			this.explorerBarContainerControl1.Controls.Add(this.label9);
			this.explorerBarContainerControl1.Controls.Add(this.uiOrganCombo);
			this.explorerBarContainerControl1.Controls.Add(this.uiKategoriaCombo);
			this.explorerBarContainerControl1.Controls.Add(this.uiDataWejsciaCal);
			this.explorerBarContainerControl1.Controls.Add(this.uiDataPodjeciaCal);
			this.explorerBarContainerControl1.Controls.Add(this.label5);
			this.explorerBarContainerControl1.Controls.Add(this.label4);
			this.explorerBarContainerControl1.Controls.Add(this.label3);
			this.explorerBarContainerControl1.Controls.Add(this.label2);
			this.explorerBarContainerControl1.Controls.Add(this.uiNumerTxt);
			this.explorerBarContainerControl1.Controls.Add(this.label1);
			this.explorerBarContainerControl1.Controls.Add(this.uiKopiujDoSchowkaUsuniecieStatusowSQL);
			this.explorerBarContainerControl1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.explorerBarContainerControl1.Location = new System.Drawing.Point(1, -132);
			this.explorerBarContainerControl1.Name = "explorerBarContainerControl1";
			this.explorerBarContainerControl1.Size = new System.Drawing.Size(1033, 142);
			this.explorerBarContainerControl1.TabIndex = 1;
			// 
			// uiWersja
			// 
			this.uiWersja.Location = new System.Drawing.Point(506, 114);
			this.uiWersja.Name = "uiWersja";
			this.uiWersja.ReadOnly = true;
			this.uiWersja.Size = new System.Drawing.Size(26, 20);
			this.uiWersja.TabIndex = 48;
			this.uiWersja.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.uiWersja.Visible = false;
			this.uiWersja.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// label16
			// 
			this.label16.BackColor = System.Drawing.Color.Transparent;
			this.label16.Location = new System.Drawing.Point(457, 118);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(43, 16);
			this.label16.TabIndex = 47;
			this.label16.Text = "Wersja";
			this.label16.Visible = false;
			// 
			// uiKopiujDoSchowkaWeksportowanyXml
			// 
			this.uiKopiujDoSchowkaWeksportowanyXml.Location = new System.Drawing.Point(567, 114);
			this.uiKopiujDoSchowkaWeksportowanyXml.Name = "uiKopiujDoSchowkaWeksportowanyXml";
			this.uiKopiujDoSchowkaWeksportowanyXml.Size = new System.Drawing.Size(300, 24);
			this.uiKopiujDoSchowkaWeksportowanyXml.TabIndex = 46;
			this.uiKopiujDoSchowkaWeksportowanyXml.Text = "Kopiuj SQL do schowka (weksportowany xml)";
			this.uiKopiujDoSchowkaWeksportowanyXml.ToolTipText = "Kopiowanie do schowka skryptu ustawiającego kolumne wyeksprtowany xml";
			this.uiKopiujDoSchowkaWeksportowanyXml.Click += new System.EventHandler(this.uiKopiujDoSchowkaWeksportowanyXml_Click);
			// 
			// uiKopiujDoSchowkaStanStatusowSQL
			// 
			this.uiKopiujDoSchowkaStanStatusowSQL.Location = new System.Drawing.Point(567, 83);
			this.uiKopiujDoSchowkaStanStatusowSQL.Name = "uiKopiujDoSchowkaStanStatusowSQL";
			this.uiKopiujDoSchowkaStanStatusowSQL.Size = new System.Drawing.Size(300, 24);
			this.uiKopiujDoSchowkaStanStatusowSQL.TabIndex = 45;
			this.uiKopiujDoSchowkaStanStatusowSQL.Text = "Kopiuj SQL do schowka (stan statusów)";
			this.uiKopiujDoSchowkaStanStatusowSQL.ToolTipText = "Kopiowanie do schowka komendy SQL odtwarzającej aktualny stan słownika statusów , " +
    "stausu dokumentu, daty wysłania JST i RIO";
			this.uiKopiujDoSchowkaStanStatusowSQL.Click += new System.EventHandler(this.uiKopiujDoSchowkaStanStatusowSQL_Click);
			// 
			// uiButtonTest
			// 
			this.uiButtonTest.Location = new System.Drawing.Point(638, 12);
			this.uiButtonTest.Name = "uiButtonTest";
			this.uiButtonTest.Size = new System.Drawing.Size(136, 24);
			this.uiButtonTest.TabIndex = 44;
			this.uiButtonTest.Text = "Test";
			this.uiButtonTest.ToolTipText = "Test";
			this.uiButtonTest.Visible = false;
			this.uiButtonTest.Click += new System.EventHandler(this.uiButtonTest_Click);
			// 
			// uiKolejnosc
			// 
			this.uiKolejnosc.Location = new System.Drawing.Point(492, 32);
			this.uiKolejnosc.Maximum = 9999;
			this.uiKolejnosc.MaxLength = 4;
			this.uiKolejnosc.Name = "uiKolejnosc";
			this.uiKolejnosc.Size = new System.Drawing.Size(40, 20);
			this.uiKolejnosc.TabIndex = 32;
			this.uiKolejnosc.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.uiKolejnosc.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.uiKolejnosc.Click += new System.EventHandler(this.uiKolejnosc_Click);
			// 
			// labelKolejnosc
			// 
			this.labelKolejnosc.BackColor = System.Drawing.Color.Transparent;
			this.labelKolejnosc.Location = new System.Drawing.Point(432, 36);
			this.labelKolejnosc.Name = "labelKolejnosc";
			this.labelKolejnosc.Size = new System.Drawing.Size(60, 16);
			this.labelKolejnosc.TabIndex = 30;
			this.labelKolejnosc.Text = "Nr kolejny";
			this.labelKolejnosc.Click += new System.EventHandler(this.label10_Click);
			// 
			// _uiJstCombo
			// 
			this._uiJstCombo.BackColor = System.Drawing.SystemColors.Control;
			this._uiJstCombo.JstConstID = null;
			this._uiJstCombo.JSTDataView = null;
			this._uiJstCombo.JstID = null;
			this._uiJstCombo.Location = new System.Drawing.Point(128, 4);
			this._uiJstCombo.Name = "_uiJstCombo";
			this._uiJstCombo.Size = new System.Drawing.Size(404, 20);
			this._uiJstCombo.TabIndex = 0;
			this._uiJstCombo.JstIDChanged += new System.EventHandler(this._uiJstCombo_JstIDChanged);
			// 
			// _uiPelnaSzczegolowosc
			// 
			this._uiPelnaSzczegolowosc.BackColor = System.Drawing.Color.Transparent;
			this._uiPelnaSzczegolowosc.Enabled = false;
			this._uiPelnaSzczegolowosc.Location = new System.Drawing.Point(403, 84);
			this._uiPelnaSzczegolowosc.Name = "_uiPelnaSzczegolowosc";
			this._uiPelnaSzczegolowosc.Size = new System.Drawing.Size(132, 23);
			this._uiPelnaSzczegolowosc.TabIndex = 5;
			this._uiPelnaSzczegolowosc.Text = "Pełna szczegółowość";
			this._uiPelnaSzczegolowosc.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Location = new System.Drawing.Point(10, 8);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(104, 16);
			this.label9.TabIndex = 28;
			this.label9.Text = "Jednostka";
			// 
			// uiOrganCombo
			// 
			this.uiOrganCombo.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.uiOrganCombo.Location = new System.Drawing.Point(128, 112);
			this.uiOrganCombo.Name = "uiOrganCombo";
			this.uiOrganCombo.Size = new System.Drawing.Size(244, 20);
			this.uiOrganCombo.TabIndex = 6;
			this.uiOrganCombo.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// uiKategoriaCombo
			// 
			this.uiKategoriaCombo.Location = new System.Drawing.Point(128, 85);
			this.uiKategoriaCombo.Name = "uiKategoriaCombo";
			this.uiKategoriaCombo.ReadOnly = true;
			this.uiKategoriaCombo.Size = new System.Drawing.Size(244, 20);
			this.uiKategoriaCombo.TabIndex = 4;
			this.uiKategoriaCombo.Tag = "Kategorii dokumentu planistycznego nie można zmieniać";
			this.uiKategoriaCombo.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// uiDataWejsciaCal
			// 
			this.uiDataWejsciaCal.Location = new System.Drawing.Point(400, 58);
			this.uiDataWejsciaCal.Name = "uiDataWejsciaCal";
			this.uiDataWejsciaCal.ReadOnly = false;
			this.uiDataWejsciaCal.Size = new System.Drawing.Size(132, 20);
			this.uiDataWejsciaCal.TabIndex = 3;
			this.uiDataWejsciaCal.Value = new System.DateTime(2005, 6, 9, 0, 0, 0, 0);
			// 
			// uiDataPodjeciaCal
			// 
			this.uiDataPodjeciaCal.Location = new System.Drawing.Point(128, 58);
			this.uiDataPodjeciaCal.Name = "uiDataPodjeciaCal";
			this.uiDataPodjeciaCal.ReadOnly = false;
			this.uiDataPodjeciaCal.Size = new System.Drawing.Size(120, 20);
			this.uiDataPodjeciaCal.TabIndex = 2;
			this.uiDataPodjeciaCal.Value = new System.DateTime(2005, 6, 9, 0, 0, 0, 0);
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Location = new System.Drawing.Point(10, 116);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(112, 16);
			this.label5.TabIndex = 5;
			this.label5.Text = "Organ";
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(10, 87);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(112, 16);
			this.label4.TabIndex = 4;
			this.label4.Text = "Kategoria";
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(284, 61);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(108, 16);
			this.label3.TabIndex = 3;
			this.label3.Text = "Data wejścia w życie";
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(10, 60);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(112, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "Data podjęcia";
			// 
			// uiNumerTxt
			// 
			this.uiNumerTxt.Location = new System.Drawing.Point(128, 31);
			this.uiNumerTxt.MaxLength = 250;
			this.uiNumerTxt.Name = "uiNumerTxt";
			this.uiNumerTxt.Size = new System.Drawing.Size(296, 20);
			this.uiNumerTxt.TabIndex = 1;
			this.uiNumerTxt.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.uiNumerTxt.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(10, 33);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Numer dokumentu";
			// 
			// uiKopiujDoSchowkaUsuniecieStatusowSQL
			// 
			this.uiKopiujDoSchowkaUsuniecieStatusowSQL.Location = new System.Drawing.Point(567, 53);
			this.uiKopiujDoSchowkaUsuniecieStatusowSQL.Name = "uiKopiujDoSchowkaUsuniecieStatusowSQL";
			this.uiKopiujDoSchowkaUsuniecieStatusowSQL.Size = new System.Drawing.Size(300, 24);
			this.uiKopiujDoSchowkaUsuniecieStatusowSQL.TabIndex = 43;
			this.uiKopiujDoSchowkaUsuniecieStatusowSQL.Text = "Kopiuj SQL do schowka (usuniecie statusow)";
			this.uiKopiujDoSchowkaUsuniecieStatusowSQL.ToolTipText = "Kopiowanie do schowka komendy SQL, odwracającej wybrany, zaznaczony status w tym" +
    " dokumencie \n oraz wszystkie zaznaczone poniżej";
			this.uiKopiujDoSchowkaUsuniecieStatusowSQL.Click += new System.EventHandler(this.uiKopiujDoSchowkaSQL_Click);
			// 
			// explorerBarContainerControl10
			// 
			this.explorerBarContainerControl10.Controls.Add(this.uiSprawdzSpojnoscButton);
			this.explorerBarContainerControl10.Controls.Add(this.uiVerifyAllSignaturesCheckBox);
			this.explorerBarContainerControl10.Controls.Add(this.uiShowCertificateButton);
			this.explorerBarContainerControl10.Controls.Add(this.uiVerifyButton);
			this.explorerBarContainerControl10.Controls.Add(this.uiDodajPodpisButton);
			this.explorerBarContainerControl10.Controls.Add(this.uiUsunPodpisButton);
			this.explorerBarContainerControl10.Controls.Add(this._uiPodpisWiazacyPrawnieLabel);
			this.explorerBarContainerControl10.Controls.Add(this._uiPodpisWiazacyPrawnieCombo);
			this.explorerBarContainerControl10.Controls.Add(this.uiPodpisyGrid);
			this.explorerBarContainerControl10.Controls.Add(this._uiPodpisaneElektronicznieCheckBox);
			this.explorerBarContainerControl10.Location = new System.Drawing.Point(2, 32);
			this.explorerBarContainerControl10.Name = "explorerBarContainerControl10";
			this.explorerBarContainerControl10.Size = new System.Drawing.Size(1031, 112);
			this.explorerBarContainerControl10.TabIndex = 13;
			// 
			// uiSprawdzSpojnoscButton
			// 
			this.uiSprawdzSpojnoscButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.uiSprawdzSpojnoscButton.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
			this.uiSprawdzSpojnoscButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.uiSprawdzSpojnoscButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
			this.uiSprawdzSpojnoscButton.Icon = ((System.Drawing.Icon)(resources.GetObject("uiSprawdzSpojnoscButton.Icon")));
			this.uiSprawdzSpojnoscButton.Location = new System.Drawing.Point(887, 80);
			this.uiSprawdzSpojnoscButton.Name = "uiSprawdzSpojnoscButton";
			this.uiSprawdzSpojnoscButton.ShowFocusRectangle = false;
			this.uiSprawdzSpojnoscButton.Size = new System.Drawing.Size(75, 23);
			this.uiSprawdzSpojnoscButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
			this.uiSprawdzSpojnoscButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
			this.uiSprawdzSpojnoscButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiSprawdzSpojnoscButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiSprawdzSpojnoscButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiSprawdzSpojnoscButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiSprawdzSpojnoscButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiSprawdzSpojnoscButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
			this.uiSprawdzSpojnoscButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiSprawdzSpojnoscButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
			this.uiSprawdzSpojnoscButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
			this.uiSprawdzSpojnoscButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiSprawdzSpojnoscButton.TabIndex = 38;
			this.uiSprawdzSpojnoscButton.Text = "Sprawdź";
			this.uiSprawdzSpojnoscButton.UseThemes = false;
			this.uiSprawdzSpojnoscButton.Click += new System.EventHandler(this.uiSprawdzSpojnoscButton_Click);
			// 
			// uiVerifyAllSignaturesCheckBox
			// 
			this.uiVerifyAllSignaturesCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.uiVerifyAllSignaturesCheckBox.AutoSize = true;
			this.uiVerifyAllSignaturesCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.uiVerifyAllSignaturesCheckBox.Checked = true;
			this.uiVerifyAllSignaturesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.uiVerifyAllSignaturesCheckBox.Location = new System.Drawing.Point(92, 81);
			this.uiVerifyAllSignaturesCheckBox.Name = "uiVerifyAllSignaturesCheckBox";
			this.uiVerifyAllSignaturesCheckBox.Size = new System.Drawing.Size(69, 17);
			this.uiVerifyAllSignaturesCheckBox.TabIndex = 37;
			this.uiVerifyAllSignaturesCheckBox.Text = "Wszystkie";
			this.uiVerifyAllSignaturesCheckBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// uiShowCertificateButton
			// 
			this.uiShowCertificateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.uiShowCertificateButton.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
			this.uiShowCertificateButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.uiShowCertificateButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
			this.uiShowCertificateButton.Icon = ((System.Drawing.Icon)(resources.GetObject("uiShowCertificateButton.Icon")));
			this.uiShowCertificateButton.Location = new System.Drawing.Point(176, 78);
			this.uiShowCertificateButton.Name = "uiShowCertificateButton";
			this.uiShowCertificateButton.ShowFocusRectangle = false;
			this.uiShowCertificateButton.Size = new System.Drawing.Size(75, 23);
			this.uiShowCertificateButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
			this.uiShowCertificateButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
			this.uiShowCertificateButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiShowCertificateButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiShowCertificateButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiShowCertificateButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiShowCertificateButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiShowCertificateButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
			this.uiShowCertificateButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiShowCertificateButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
			this.uiShowCertificateButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
			this.uiShowCertificateButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiShowCertificateButton.TabIndex = 36;
			this.uiShowCertificateButton.Text = "Certifikat";
			this.uiShowCertificateButton.UseThemes = false;
			this.uiShowCertificateButton.Click += new System.EventHandler(this.uiShowCertificateButton_Click);
			// 
			// uiVerifyButton
			// 
			this.uiVerifyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.uiVerifyButton.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
			this.uiVerifyButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.uiVerifyButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
			this.uiVerifyButton.Icon = ((System.Drawing.Icon)(resources.GetObject("uiVerifyButton.Icon")));
			this.uiVerifyButton.Location = new System.Drawing.Point(11, 78);
			this.uiVerifyButton.Name = "uiVerifyButton";
			this.uiVerifyButton.ShowFocusRectangle = false;
			this.uiVerifyButton.Size = new System.Drawing.Size(75, 23);
			this.uiVerifyButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
			this.uiVerifyButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
			this.uiVerifyButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiVerifyButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiVerifyButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiVerifyButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiVerifyButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiVerifyButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
			this.uiVerifyButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiVerifyButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
			this.uiVerifyButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
			this.uiVerifyButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiVerifyButton.TabIndex = 35;
			this.uiVerifyButton.Text = "Weryfikuj";
			this.uiVerifyButton.UseThemes = false;
			this.uiVerifyButton.Click += new System.EventHandler(this.uiVerifyButton_Click);
			// 
			// uiDodajPodpisButton
			// 
			this.uiDodajPodpisButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.uiDodajPodpisButton.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
			this.uiDodajPodpisButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.uiDodajPodpisButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
			this.uiDodajPodpisButton.Icon = ((System.Drawing.Icon)(resources.GetObject("uiDodajPodpisButton.Icon")));
			this.uiDodajPodpisButton.Location = new System.Drawing.Point(269, 78);
			this.uiDodajPodpisButton.Name = "uiDodajPodpisButton";
			this.uiDodajPodpisButton.ShowFocusRectangle = false;
			this.uiDodajPodpisButton.Size = new System.Drawing.Size(75, 23);
			this.uiDodajPodpisButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
			this.uiDodajPodpisButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
			this.uiDodajPodpisButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiDodajPodpisButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiDodajPodpisButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiDodajPodpisButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiDodajPodpisButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiDodajPodpisButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
			this.uiDodajPodpisButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiDodajPodpisButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
			this.uiDodajPodpisButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
			this.uiDodajPodpisButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiDodajPodpisButton.TabIndex = 34;
			this.uiDodajPodpisButton.Text = "Podpisz";
			this.uiDodajPodpisButton.UseThemes = false;
			this.uiDodajPodpisButton.Click += new System.EventHandler(this.uiDodajPodpisButton_Click);
			// 
			// uiUsunPodpisButton
			// 
			this.uiUsunPodpisButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.uiUsunPodpisButton.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
			this.uiUsunPodpisButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.uiUsunPodpisButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
			this.uiUsunPodpisButton.Icon = ((System.Drawing.Icon)(resources.GetObject("uiUsunPodpisButton.Icon")));
			this.uiUsunPodpisButton.Location = new System.Drawing.Point(348, 78);
			this.uiUsunPodpisButton.Name = "uiUsunPodpisButton";
			this.uiUsunPodpisButton.ShowFocusRectangle = false;
			this.uiUsunPodpisButton.Size = new System.Drawing.Size(75, 23);
			this.uiUsunPodpisButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
			this.uiUsunPodpisButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
			this.uiUsunPodpisButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiUsunPodpisButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiUsunPodpisButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiUsunPodpisButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiUsunPodpisButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiUsunPodpisButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
			this.uiUsunPodpisButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiUsunPodpisButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
			this.uiUsunPodpisButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
			this.uiUsunPodpisButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiUsunPodpisButton.TabIndex = 33;
			this.uiUsunPodpisButton.Text = "Usuń";
			this.uiUsunPodpisButton.UseThemes = false;
			this.uiUsunPodpisButton.Click += new System.EventHandler(this.uiUsunPodpisButton_Click);
			// 
			// _uiPodpisWiazacyPrawnieLabel
			// 
			this._uiPodpisWiazacyPrawnieLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._uiPodpisWiazacyPrawnieLabel.BackColor = System.Drawing.Color.Transparent;
			this._uiPodpisWiazacyPrawnieLabel.Location = new System.Drawing.Point(571, 83);
			this._uiPodpisWiazacyPrawnieLabel.Name = "_uiPodpisWiazacyPrawnieLabel";
			this._uiPodpisWiazacyPrawnieLabel.Size = new System.Drawing.Size(127, 20);
			this._uiPodpisWiazacyPrawnieLabel.TabIndex = 26;
			this._uiPodpisWiazacyPrawnieLabel.Text = "Podpis wiążący prawnie";
			// 
			// _uiPodpisWiazacyPrawnieCombo
			// 
			this._uiPodpisWiazacyPrawnieCombo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._uiPodpisWiazacyPrawnieCombo.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this._uiPodpisWiazacyPrawnieCombo.Location = new System.Drawing.Point(698, 80);
			this._uiPodpisWiazacyPrawnieCombo.Name = "_uiPodpisWiazacyPrawnieCombo";
			this._uiPodpisWiazacyPrawnieCombo.Size = new System.Drawing.Size(183, 20);
			this._uiPodpisWiazacyPrawnieCombo.TabIndex = 25;
			this._uiPodpisWiazacyPrawnieCombo.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// uiPodpisyGrid
			// 
			this.uiPodpisyGrid.AddRecordContextMenuEnable = true;
			this.uiPodpisyGrid.AllowAddNewBoolean = false;
			this.uiPodpisyGrid.AllowDeleteBoolean = false;
			this.uiPodpisyGrid.AllowEditBoolean = true;
			this.uiPodpisyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uiPodpisyGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuść " +
    "nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
			this.uiPodpisyGrid.ColumnAutoResize = true;
			this.uiPodpisyGrid.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
			this.uiPodpisyGrid.DataSourceID = null;
			this.uiPodpisyGrid.DefaultLayoutName = "";
			this.uiPodpisyGrid.DeleteRecordContextMenuEnable = false;
			uiPodpisyGrid_DesignTimeLayout.LayoutString = resources.GetString("uiPodpisyGrid_DesignTimeLayout.LayoutString");
			this.uiPodpisyGrid.DesignTimeLayout = uiPodpisyGrid_DesignTimeLayout;
			this.uiPodpisyGrid.EditRecordContextMenuEnable = false;
			this.uiPodpisyGrid.ExcelPath = null;
			this.uiPodpisyGrid.ExportToExcelContextMenuEnabled = true;
			this.uiPodpisyGrid.FindContextMenuEnable = true;
			this.uiPodpisyGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.uiPodpisyGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
			this.uiPodpisyGrid.GroupByBoxVisible = false;
			this.uiPodpisyGrid.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this.uiPodpisyGrid.LayoutProvider = uiPodpisyGrid_LayoutProvider;
			this.uiPodpisyGrid.Location = new System.Drawing.Point(0, 0);
			this.uiPodpisyGrid.Name = "uiPodpisyGrid";
			this.uiPodpisyGrid.OpenInExcelImmidiatly = false;
			this.uiPodpisyGrid.PLUSSignAlwaysInHierarchical = false;
			this.uiPodpisyGrid.PrimaryKeyColumn = "";
			this.uiPodpisyGrid.PrintPreviewContextMenuEnabled = true;
			this.uiPodpisyGrid.QuickFilterContextMenuEnabled = true;
			this.uiPodpisyGrid.SaveResourcesInLayout = true;
			this.uiPodpisyGrid.SelectedFormatStyle.BackColor = System.Drawing.Color.Empty;
			this.uiPodpisyGrid.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.Empty;
			this.uiPodpisyGrid.SelectedFormatStyle.ForeColor = System.Drawing.Color.Empty;
			this.uiPodpisyGrid.SelectedInactiveFormatStyle.BackColor = System.Drawing.Color.Empty;
			this.uiPodpisyGrid.SelectedInactiveFormatStyle.ForeColor = System.Drawing.Color.Empty;
			this.uiPodpisyGrid.ShowColumnsContextMenuEnable = true;
			this.uiPodpisyGrid.Size = new System.Drawing.Size(1031, 74);
			this.uiPodpisyGrid.TabIndex = 24;
			this.uiPodpisyGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _uiPodpisaneElektronicznieCheckBox
			// 
			this._uiPodpisaneElektronicznieCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._uiPodpisaneElektronicznieCheckBox.BackColor = System.Drawing.Color.Transparent;
			this._uiPodpisaneElektronicznieCheckBox.Enabled = false;
			this._uiPodpisaneElektronicznieCheckBox.Location = new System.Drawing.Point(425, 77);
			this._uiPodpisaneElektronicznieCheckBox.Name = "_uiPodpisaneElektronicznieCheckBox";
			this._uiPodpisaneElektronicznieCheckBox.Size = new System.Drawing.Size(147, 23);
			this._uiPodpisaneElektronicznieCheckBox.TabIndex = 22;
			this._uiPodpisaneElektronicznieCheckBox.Text = "Podpisane elektronicznie";
			this._uiPodpisaneElektronicznieCheckBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// explorerBarContainerControlWPF
			// 
			this.explorerBarContainerControlWPF.Controls.Add(this._uiPotwierdzonyCheckBox);
			this.explorerBarContainerControlWPF.Controls.Add(this.uiDataWyslaniaRIOCalendar);
			this.explorerBarContainerControlWPF.Controls.Add(this.uiDataWyslaniaJSTCalendar);
			this.explorerBarContainerControlWPF.Controls.Add(this._uiDataWyslaniaJSTLabel);
			this.explorerBarContainerControlWPF.Controls.Add(this._uiDataWyslaniaRIOLabel);
			this.explorerBarContainerControlWPF.Controls.Add(this.labelDotyczy);
			this.explorerBarContainerControlWPF.Controls.Add(this.uiDotyczyTxt);
			this.explorerBarContainerControlWPF.Controls.Add(this.uiPodstawaPrawnaProcNaprawczejWPFCombo);
			this.explorerBarContainerControlWPF.Controls.Add(this.labelPodstawaPrawnaProcNaprawczejWPF);
			this.explorerBarContainerControlWPF.Controls.Add(this.uiRozporzadzenieCombo);
			this.explorerBarContainerControlWPF.Controls.Add(this.labelRozporzadzenie);
			this.explorerBarContainerControlWPF.Controls.Add(this.uiOstRokPrognozyDlugu);
			this.explorerBarContainerControlWPF.Controls.Add(this.labelOstRokPrognozy);
			this.explorerBarContainerControlWPF.Controls.Add(this.uiOstRokLimituWydatkow);
			this.explorerBarContainerControlWPF.Controls.Add(this.labelRokLimitWydatkow);
			this.explorerBarContainerControlWPF.Controls.Add(this.uiRokBazowy);
			this.explorerBarContainerControlWPF.Controls.Add(this.labelRokBazowy);
			this.explorerBarContainerControlWPF.Location = new System.Drawing.Point(1, 167);
			this.explorerBarContainerControlWPF.Name = "explorerBarContainerControlWPF";
			this.explorerBarContainerControlWPF.Size = new System.Drawing.Size(1033, 137);
			this.explorerBarContainerControlWPF.TabIndex = 11;
			// 
			// _uiPotwierdzonyCheckBox
			// 
			this._uiPotwierdzonyCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._uiPotwierdzonyCheckBox.AutoSize = true;
			this._uiPotwierdzonyCheckBox.BackColor = System.Drawing.Color.Transparent;
			this._uiPotwierdzonyCheckBox.Checked = true;
			this._uiPotwierdzonyCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this._uiPotwierdzonyCheckBox.Enabled = false;
			this._uiPotwierdzonyCheckBox.Location = new System.Drawing.Point(592, 90);
			this._uiPotwierdzonyCheckBox.Name = "_uiPotwierdzonyCheckBox";
			this._uiPotwierdzonyCheckBox.Size = new System.Drawing.Size(84, 17);
			this._uiPotwierdzonyCheckBox.TabIndex = 34;
			this._uiPotwierdzonyCheckBox.Text = "Potwierdzony";
			this._uiPotwierdzonyCheckBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// uiDataWyslaniaRIOCalendar
			// 
			this.uiDataWyslaniaRIOCalendar.Location = new System.Drawing.Point(449, 87);
			this.uiDataWyslaniaRIOCalendar.Name = "uiDataWyslaniaRIOCalendar";
			this.uiDataWyslaniaRIOCalendar.ReadOnly = true;
			this.uiDataWyslaniaRIOCalendar.Size = new System.Drawing.Size(128, 20);
			this.uiDataWyslaniaRIOCalendar.TabIndex = 23;
			this.uiDataWyslaniaRIOCalendar.Value = new System.DateTime(2005, 6, 9, 0, 0, 0, 0);
			// 
			// uiDataWyslaniaJSTCalendar
			// 
			this.uiDataWyslaniaJSTCalendar.Location = new System.Drawing.Point(162, 87);
			this.uiDataWyslaniaJSTCalendar.Name = "uiDataWyslaniaJSTCalendar";
			this.uiDataWyslaniaJSTCalendar.ReadOnly = true;
			this.uiDataWyslaniaJSTCalendar.Size = new System.Drawing.Size(128, 20);
			this.uiDataWyslaniaJSTCalendar.TabIndex = 21;
			this.uiDataWyslaniaJSTCalendar.Value = new System.DateTime(2005, 6, 9, 0, 0, 0, 0);
			// 
			// _uiDataWyslaniaJSTLabel
			// 
			this._uiDataWyslaniaJSTLabel.BackColor = System.Drawing.Color.Transparent;
			this._uiDataWyslaniaJSTLabel.Location = new System.Drawing.Point(4, 91);
			this._uiDataWyslaniaJSTLabel.Name = "_uiDataWyslaniaJSTLabel";
			this._uiDataWyslaniaJSTLabel.Size = new System.Drawing.Size(134, 16);
			this._uiDataWyslaniaJSTLabel.TabIndex = 20;
			this._uiDataWyslaniaJSTLabel.Text = "Data wysłania przez JST";
			// 
			// _uiDataWyslaniaRIOLabel
			// 
			this._uiDataWyslaniaRIOLabel.BackColor = System.Drawing.Color.Transparent;
			this._uiDataWyslaniaRIOLabel.Location = new System.Drawing.Point(313, 91);
			this._uiDataWyslaniaRIOLabel.Name = "_uiDataWyslaniaRIOLabel";
			this._uiDataWyslaniaRIOLabel.Size = new System.Drawing.Size(130, 16);
			this._uiDataWyslaniaRIOLabel.TabIndex = 22;
			this._uiDataWyslaniaRIOLabel.Text = "Data wysłania przez RIO";
			// 
			// labelDotyczy
			// 
			this.labelDotyczy.BackColor = System.Drawing.Color.Transparent;
			this.labelDotyczy.Location = new System.Drawing.Point(4, 117);
			this.labelDotyczy.Name = "labelDotyczy";
			this.labelDotyczy.Size = new System.Drawing.Size(116, 16);
			this.labelDotyczy.TabIndex = 19;
			this.labelDotyczy.Text = "Dotyczy";
			// 
			// uiDotyczyTxt
			// 
			this.uiDotyczyTxt.Location = new System.Drawing.Point(296, 113);
			this.uiDotyczyTxt.Name = "uiDotyczyTxt";
			this.uiDotyczyTxt.ReadOnly = true;
			this.uiDotyczyTxt.Size = new System.Drawing.Size(281, 20);
			this.uiDotyczyTxt.TabIndex = 18;
			this.uiDotyczyTxt.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.uiDotyczyTxt.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// uiPodstawaPrawnaProcNaprawczejWPFCombo
			// 
			this.uiPodstawaPrawnaProcNaprawczejWPFCombo.AccessibleDescription = "";
			this.uiPodstawaPrawnaProcNaprawczejWPFCombo.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.uiPodstawaPrawnaProcNaprawczejWPFCombo.Location = new System.Drawing.Point(296, 61);
			this.uiPodstawaPrawnaProcNaprawczejWPFCombo.Name = "uiPodstawaPrawnaProcNaprawczejWPFCombo";
			this.uiPodstawaPrawnaProcNaprawczejWPFCombo.Size = new System.Drawing.Size(281, 20);
			this.uiPodstawaPrawnaProcNaprawczejWPFCombo.TabIndex = 16;
			this.uiPodstawaPrawnaProcNaprawczejWPFCombo.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// labelPodstawaPrawnaProcNaprawczejWPF
			// 
			this.labelPodstawaPrawnaProcNaprawczejWPF.BackColor = System.Drawing.Color.Transparent;
			this.labelPodstawaPrawnaProcNaprawczejWPF.Location = new System.Drawing.Point(3, 65);
			this.labelPodstawaPrawnaProcNaprawczejWPF.Name = "labelPodstawaPrawnaProcNaprawczejWPF";
			this.labelPodstawaPrawnaProcNaprawczejWPF.Size = new System.Drawing.Size(286, 20);
			this.labelPodstawaPrawnaProcNaprawczejWPF.TabIndex = 15;
			this.labelPodstawaPrawnaProcNaprawczejWPF.Text = "Podstawa prawna procedury jaką objęta jest JST";
			// 
			// uiRozporzadzenieCombo
			// 
			this.uiRozporzadzenieCombo.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.uiRozporzadzenieCombo.Location = new System.Drawing.Point(296, 36);
			this.uiRozporzadzenieCombo.Name = "uiRozporzadzenieCombo";
			this.uiRozporzadzenieCombo.ReadOnly = true;
			this.uiRozporzadzenieCombo.Size = new System.Drawing.Size(281, 20);
			this.uiRozporzadzenieCombo.TabIndex = 14;
			this.uiRozporzadzenieCombo.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // labelRozporzadzenie
            // 
			this.labelRozporzadzenie.BackColor = System.Drawing.Color.Transparent;
			this.labelRozporzadzenie.Location = new System.Drawing.Point(4, 40);
            this.labelRozporzadzenie.Name = "labelRozporzadzenie";
			this.labelRozporzadzenie.Size = new System.Drawing.Size(233, 16);
			this.labelRozporzadzenie.TabIndex = 12;
			this.labelRozporzadzenie.Text = "Załączniki w układzie rozp. MF";
			// 
			// uiOstRokPrognozyDlugu
			// 
			this.uiOstRokPrognozyDlugu.Location = new System.Drawing.Point(527, 10);
			this.uiOstRokPrognozyDlugu.Maximum = 2200;
			this.uiOstRokPrognozyDlugu.Name = "uiOstRokPrognozyDlugu";
			this.uiOstRokPrognozyDlugu.Size = new System.Drawing.Size(50, 20);
			this.uiOstRokPrognozyDlugu.TabIndex = 11;
			this.uiOstRokPrognozyDlugu.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.uiOstRokPrognozyDlugu.Value = 2000;
			this.uiOstRokPrognozyDlugu.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// labelOstRokPrognozy
			// 
			this.labelOstRokPrognozy.BackColor = System.Drawing.Color.Transparent;
			this.labelOstRokPrognozy.Location = new System.Drawing.Point(410, 13);
			this.labelOstRokPrognozy.Name = "labelOstRokPrognozy";
			this.labelOstRokPrognozy.Size = new System.Drawing.Size(111, 16);
			this.labelOstRokPrognozy.TabIndex = 10;
			this.labelOstRokPrognozy.Text = "Ostatni rok prognozy";
			// 
			// uiOstRokLimituWydatkow
			// 
			this.uiOstRokLimituWydatkow.Location = new System.Drawing.Point(296, 10);
			this.uiOstRokLimituWydatkow.Maximum = 2200;
			this.uiOstRokLimituWydatkow.Name = "uiOstRokLimituWydatkow";
			this.uiOstRokLimituWydatkow.Size = new System.Drawing.Size(50, 20);
			this.uiOstRokLimituWydatkow.TabIndex = 9;
			this.uiOstRokLimituWydatkow.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.uiOstRokLimituWydatkow.Value = 2000;
			this.uiOstRokLimituWydatkow.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// labelRokLimitWydatkow
			// 
			this.labelRokLimitWydatkow.BackColor = System.Drawing.Color.Transparent;
			this.labelRokLimitWydatkow.Location = new System.Drawing.Point(157, 10);
			this.labelRokLimitWydatkow.Name = "labelRokLimitWydatkow";
			this.labelRokLimitWydatkow.Size = new System.Drawing.Size(133, 29);
			this.labelRokLimitWydatkow.TabIndex = 8;
			this.labelRokLimitWydatkow.Text = "Ostatni rok, na który okreslono limit wydatków";
			// 
			// uiRokBazowy
			// 
			this.uiRokBazowy.Location = new System.Drawing.Point(80, 11);
			this.uiRokBazowy.Maximum = 2100;
            this.uiRokBazowy.Name = "uiRokBazowy";
			this.uiRokBazowy.ReadOnly = true;
			this.uiRokBazowy.Size = new System.Drawing.Size(50, 20);
			this.uiRokBazowy.TabIndex = 7;
			this.uiRokBazowy.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.uiRokBazowy.Value = 2000;
			this.uiRokBazowy.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// labelRokBazowy
			// 
			this.labelRokBazowy.BackColor = System.Drawing.Color.Transparent;
			this.labelRokBazowy.Location = new System.Drawing.Point(4, 13);
			this.labelRokBazowy.Name = "labelRokBazowy";
			this.labelRokBazowy.Size = new System.Drawing.Size(72, 16);
			this.labelRokBazowy.TabIndex = 6;
			this.labelRokBazowy.Text = "Rok bazowy";
			// 
			// explorerBarContainerControlWariantSredniej
			// 
			this.explorerBarContainerControlWariantSredniej.Controls.Add(this.uiWyborSredniejDataCalendar);
			this.explorerBarContainerControlWariantSredniej.Controls.Add(this.uiWyborSredniejCombo);
			this.explorerBarContainerControlWariantSredniej.Controls.Add(this.labelWyborSredniejDzien);
			this.explorerBarContainerControlWariantSredniej.Controls.Add(this.uiWyborSredniejDokumentTxt);
			this.explorerBarContainerControlWariantSredniej.Controls.Add(this.labelWyborSredniej);
			this.explorerBarContainerControlWariantSredniej.Controls.Add(this.labelWyborSredniejDokument);
			this.explorerBarContainerControlWariantSredniej.Location = new System.Drawing.Point(1, 0);
			this.explorerBarContainerControlWariantSredniej.Name = "explorerBarContainerControlWariantSredniej";
			this.explorerBarContainerControlWariantSredniej.Size = new System.Drawing.Size(0, 0);
			this.explorerBarContainerControlWariantSredniej.TabIndex = 21;
			// 
			// uiWyborSredniejDataCalendar
			// 
			this.uiWyborSredniejDataCalendar.Location = new System.Drawing.Point(455, 10);
			this.uiWyborSredniejDataCalendar.Name = "uiWyborSredniejDataCalendar";
			this.uiWyborSredniejDataCalendar.ReadOnly = false;
			this.uiWyborSredniejDataCalendar.Size = new System.Drawing.Size(120, 20);
			this.uiWyborSredniejDataCalendar.TabIndex = 23;
			this.uiWyborSredniejDataCalendar.Value = new System.DateTime(2021, 10, 26, 0, 0, 0, 0);
			// 
			// uiWyborSredniejCombo
			// 
			this.uiWyborSredniejCombo.AccessibleDescription = "";
			this.uiWyborSredniejCombo.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.uiWyborSredniejCombo.Cursor = System.Windows.Forms.Cursors.Default;
			uiWyborSredniejCombo_UngrayedItem.FormatStyle.Alpha = 0;
			uiWyborSredniejCombo_UngrayedItem.IsSeparator = false;
			uiWyborSredniejCombo_UngrayedItem.Text = "nie wybrano";
			WyborSredniejSiedmioletnia_UngrayedItem.FormatStyle.Alpha = 0;
			WyborSredniejSiedmioletnia_UngrayedItem.IsSeparator = false;
			WyborSredniejSiedmioletnia_UngrayedItem.Text = "3 letnia";
			WyborSredniejSiedmioletnia_UngrayedItem.Value = false;
			WyborSredniejTroejletnia_UngrayedItem.FormatStyle.Alpha = 0;
			WyborSredniejTroejletnia_UngrayedItem.IsSeparator = false;
			WyborSredniejTroejletnia_UngrayedItem.Text = "7 letnia";
			WyborSredniejTroejletnia_UngrayedItem.Value = true;
			this.uiWyborSredniejCombo.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
            uiWyborSredniejCombo_UngrayedItem,
            WyborSredniejSiedmioletnia_UngrayedItem,
            WyborSredniejTroejletnia_UngrayedItem});
			this.uiWyborSredniejCombo.Location = new System.Drawing.Point(456, 36);
			this.uiWyborSredniejCombo.Name = "uiWyborSredniejCombo";
			this.uiWyborSredniejCombo.Size = new System.Drawing.Size(120, 20);
			this.uiWyborSredniejCombo.TabIndex = 22;
			this.uiWyborSredniejCombo.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// labelWyborSredniejDzien
			// 
			this.labelWyborSredniejDzien.BackColor = System.Drawing.Color.Transparent;
			this.labelWyborSredniejDzien.Location = new System.Drawing.Point(396, 14);
			this.labelWyborSredniejDzien.Name = "labelWyborSredniejDzien";
			this.labelWyborSredniejDzien.Size = new System.Drawing.Size(53, 20);
			this.labelWyborSredniejDzien.TabIndex = 20;
			this.labelWyborSredniejDzien.Text = "z dnia";
			this.labelWyborSredniejDzien.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// uiWyborSredniejDokumentTxt
			// 
			this.uiWyborSredniejDokumentTxt.Location = new System.Drawing.Point(222, 10);
			this.uiWyborSredniejDokumentTxt.MaxLength = 30;
			this.uiWyborSredniejDokumentTxt.Name = "uiWyborSredniejDokumentTxt";
			this.uiWyborSredniejDokumentTxt.Size = new System.Drawing.Size(168, 20);
			this.uiWyborSredniejDokumentTxt.TabIndex = 19;
			this.uiWyborSredniejDokumentTxt.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.uiWyborSredniejDokumentTxt.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// labelWyborSredniej
			// 
			this.labelWyborSredniej.BackColor = System.Drawing.Color.Transparent;
			this.labelWyborSredniej.Location = new System.Drawing.Point(3, 40);
			this.labelWyborSredniej.Name = "labelWyborSredniej";
			this.labelWyborSredniej.Size = new System.Drawing.Size(469, 20);
			this.labelWyborSredniej.TabIndex = 17;
			this.labelWyborSredniej.Text = "dokonał następującego wyboru wariantu średniej dla relacji z art. 243 w latach 20" +
    "22-2025: \r\n\r\n";
			// 
			// labelWyborSredniejDokument
			// 
			this.labelWyborSredniejDokument.BackColor = System.Drawing.Color.Transparent;
			this.labelWyborSredniejDokument.Location = new System.Drawing.Point(3, 14);
			this.labelWyborSredniejDokument.Name = "labelWyborSredniejDokument";
			this.labelWyborSredniejDokument.Size = new System.Drawing.Size(220, 20);
			this.labelWyborSredniejDokument.TabIndex = 16;
			this.labelWyborSredniejDokument.Text = "Organ wykonawczy dokumentem NUMER:";
			// 
			// explorerBarContainerControl11
			// 
			this.explorerBarContainerControl11.Controls.Add(this.printBoxZalPrzed);
			this.explorerBarContainerControl11.Controls.Add(this.printBoxWPF);
			this.explorerBarContainerControl11.Controls.Add(this.uiGroupBox3);
			this.explorerBarContainerControl11.Controls.Add(this.uiGroupBox2);
			this.explorerBarContainerControl11.Location = new System.Drawing.Point(1, 0);
			this.explorerBarContainerControl11.Name = "explorerBarContainerControl11";
			this.explorerBarContainerControl11.Size = new System.Drawing.Size(0, 0);
			this.explorerBarContainerControl11.TabIndex = 15;
			// 
			// printBoxZalPrzed
			// 
			this.printBoxZalPrzed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.printBoxZalPrzed.BackColor = System.Drawing.Color.Transparent;
			this.printBoxZalPrzed.CheckedValue = "PrzedsiewzieciaWPF";
			this.printBoxZalPrzed.Location = new System.Drawing.Point(295, -143);
			this.printBoxZalPrzed.Name = "printBoxZalPrzed";
			this.printBoxZalPrzed.Size = new System.Drawing.Size(171, 23);
			this.printBoxZalPrzed.TabIndex = 17;
			this.printBoxZalPrzed.Text = "Przedsięwzięcia WPF";
			this.printBoxZalPrzed.CheckedChanged += new System.EventHandler(this.printBox_CheckedChanged);
			// 
			// printBoxWPF
			// 
			this.printBoxWPF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.printBoxWPF.BackColor = System.Drawing.Color.Transparent;
			this.printBoxWPF.CheckedValue = "WPF";
			this.printBoxWPF.Location = new System.Drawing.Point(8, -143);
			this.printBoxWPF.Name = "printBoxWPF";
			this.printBoxWPF.Size = new System.Drawing.Size(190, 23);
			this.printBoxWPF.TabIndex = 16;
			this.printBoxWPF.Text = "Wieloletnia prognoza finansowa";
			this.printBoxWPF.UncheckedValue = "";
			this.printBoxWPF.CheckedChanged += new System.EventHandler(this.printBox_CheckedChanged);
			// 
			// uiGroupBox3
			// 
			this.uiGroupBox3.BackColor = System.Drawing.Color.Transparent;
			this.uiGroupBox3.Controls.Add(this.uiPrzedsOstatniRok);
			this.uiGroupBox3.Controls.Add(this.label15);
			this.uiGroupBox3.Controls.Add(this.uiPrzedsPierwszyRok);
			this.uiGroupBox3.Controls.Add(this.label6);
			this.uiGroupBox3.Controls.Add(this.uiPrzedsTylkoZmiany);
			this.uiGroupBox3.Controls.Add(this.uiPrzedsUkryjRezygnacje);
			this.uiGroupBox3.Controls.Add(this.uiPrzedsPokazZmiane);
			this.uiGroupBox3.Location = new System.Drawing.Point(295, 29);
			this.uiGroupBox3.Name = "uiGroupBox3";
			this.uiGroupBox3.Size = new System.Drawing.Size(448, 108);
			this.uiGroupBox3.TabIndex = 1;
			// 
			// uiPrzedsOstatniRok
			// 
			this.uiPrzedsOstatniRok.Location = new System.Drawing.Point(95, 12);
			this.uiPrzedsOstatniRok.Name = "uiPrzedsOstatniRok";
			this.uiPrzedsOstatniRok.Size = new System.Drawing.Size(100, 20);
			this.uiPrzedsOstatniRok.TabIndex = 11;
			this.uiPrzedsOstatniRok.ValueChanged += new System.EventHandler(this.ParametryWydruku_Changed);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(86, 15);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(10, 13);
			this.label15.TabIndex = 8;
			this.label15.Text = "-";
			// 
			// uiPrzedsPierwszyRok
			// 
			this.uiPrzedsPierwszyRok.AutoSize = true;
			this.uiPrzedsPierwszyRok.Location = new System.Drawing.Point(58, 15);
			this.uiPrzedsPierwszyRok.Name = "uiPrzedsPierwszyRok";
			this.uiPrzedsPierwszyRok.Size = new System.Drawing.Size(31, 13);
			this.uiPrzedsPierwszyRok.TabIndex = 7;
			this.uiPrzedsPierwszyRok.Text = "2013";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(6, 15);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(47, 13);
			this.label6.TabIndex = 6;
			this.label6.Text = "w latach";
			// 
			// uiPrzedsTylkoZmiany
			// 
			this.uiPrzedsTylkoZmiany.Location = new System.Drawing.Point(6, 82);
			this.uiPrzedsTylkoZmiany.Name = "uiPrzedsTylkoZmiany";
			this.uiPrzedsTylkoZmiany.Size = new System.Drawing.Size(430, 23);
			this.uiPrzedsTylkoZmiany.TabIndex = 5;
			this.uiPrzedsTylkoZmiany.Tag = "PrzedsTylkoZmiany";
			this.uiPrzedsTylkoZmiany.Text = "drukuj w załączniku wyłącznie zmienione przedsięwzięcia";
			this.uiPrzedsTylkoZmiany.CheckedChanged += new System.EventHandler(this.ParametryWydruku_Changed);
			// 
			// uiPrzedsUkryjRezygnacje
			// 
			this.uiPrzedsUkryjRezygnacje.Location = new System.Drawing.Point(6, 57);
			this.uiPrzedsUkryjRezygnacje.Name = "uiPrzedsUkryjRezygnacje";
			this.uiPrzedsUkryjRezygnacje.Size = new System.Drawing.Size(436, 23);
			this.uiPrzedsUkryjRezygnacje.TabIndex = 4;
			this.uiPrzedsUkryjRezygnacje.Tag = "PrzedsUkryjRezygnacje";
			this.uiPrzedsUkryjRezygnacje.Text = "ukryj przedsięwzięcia, z realizacji których zrezygnowano we wcześniejszych uchwał" +
    "ach";
			this.uiPrzedsUkryjRezygnacje.CheckedChanged += new System.EventHandler(this.ParametryWydruku_Changed);
			// 
			// uiPrzedsPokazZmiane
			// 
			this.uiPrzedsPokazZmiane.Location = new System.Drawing.Point(6, 32);
			this.uiPrzedsPokazZmiane.Name = "uiPrzedsPokazZmiane";
			this.uiPrzedsPokazZmiane.Size = new System.Drawing.Size(430, 23);
			this.uiPrzedsPokazZmiane.TabIndex = 3;
			this.uiPrzedsPokazZmiane.Tag = "PrzedsPokazZmiane";
			this.uiPrzedsPokazZmiane.Text = "pokaż także informacje z załącznika przed zmianą  ";
			this.uiPrzedsPokazZmiane.CheckedChanged += new System.EventHandler(this.ParametryWydruku_Changed);
			// 
			// uiGroupBox2
			// 
			this.uiGroupBox2.BackColor = System.Drawing.Color.Transparent;
			this.uiGroupBox2.Controls.Add(this.uiWPFUkryjEOP);
			this.uiGroupBox2.Controls.Add(this.uiWPFPokazPrzewidywaneWykonanie);
			this.uiGroupBox2.Controls.Add(this.uiWPFPokazPoprzednieWykonanie);
			this.uiGroupBox2.Controls.Add(this.uiWPFPokazZmiane);
			this.uiGroupBox2.Location = new System.Drawing.Point(12, 29);
			this.uiGroupBox2.Name = "uiGroupBox2";
			this.uiGroupBox2.Size = new System.Drawing.Size(260, 108);
			this.uiGroupBox2.TabIndex = 0;
			// 
			// uiWPFUkryjEOP
			// 
			this.uiWPFUkryjEOP.Location = new System.Drawing.Point(6, 82);
			this.uiWPFUkryjEOP.Name = "uiWPFUkryjEOP";
			this.uiWPFUkryjEOP.Size = new System.Drawing.Size(248, 23);
			this.uiWPFUkryjEOP.TabIndex = 3;
			this.uiWPFUkryjEOP.Tag = "WPFUkryjEOP";
			this.uiWPFUkryjEOP.Text = "pokaż sekcję emisja obligacji przychodowych";
			// 
			// uiWPFPokazPrzewidywaneWykonanie
			// 
			this.uiWPFPokazPrzewidywaneWykonanie.Location = new System.Drawing.Point(6, 57);
			this.uiWPFPokazPrzewidywaneWykonanie.Name = "uiWPFPokazPrzewidywaneWykonanie";
			this.uiWPFPokazPrzewidywaneWykonanie.Size = new System.Drawing.Size(237, 23);
			this.uiWPFPokazPrzewidywaneWykonanie.TabIndex = 2;
			this.uiWPFPokazPrzewidywaneWykonanie.Tag = "WPFPokazPrzewidywaneWykonanie";
			this.uiWPFPokazPrzewidywaneWykonanie.Text = "pokaż (przewidywane) wykonanie N-1";
			this.uiWPFPokazPrzewidywaneWykonanie.CheckedChanged += new System.EventHandler(this.ParametryWydruku_Changed);
			// 
			// uiWPFPokazPoprzednieWykonanie
			// 
			this.uiWPFPokazPoprzednieWykonanie.Location = new System.Drawing.Point(6, 35);
			this.uiWPFPokazPoprzednieWykonanie.Name = "uiWPFPokazPoprzednieWykonanie";
			this.uiWPFPokazPoprzednieWykonanie.Size = new System.Drawing.Size(237, 23);
			this.uiWPFPokazPoprzednieWykonanie.TabIndex = 1;
			this.uiWPFPokazPoprzednieWykonanie.Tag = "WPFPokazPoprzednieWykonanie";
			this.uiWPFPokazPoprzednieWykonanie.Text = "pokaż poprzednie wykonanie i plan 3 kw. N-1";
			this.uiWPFPokazPoprzednieWykonanie.CheckedChanged += new System.EventHandler(this.ParametryWydruku_Changed);
			// 
			// uiWPFPokazZmiane
			// 
			this.uiWPFPokazZmiane.Location = new System.Drawing.Point(6, 9);
			this.uiWPFPokazZmiane.Name = "uiWPFPokazZmiane";
			this.uiWPFPokazZmiane.Size = new System.Drawing.Size(237, 23);
			this.uiWPFPokazZmiane.TabIndex = 0;
			this.uiWPFPokazZmiane.Tag = "WPFPokazZmiane";
			this.uiWPFPokazZmiane.Text = "pokaż także kwoty prognozy przed zmianą  ";
			this.uiWPFPokazZmiane.CheckedChanged += new System.EventHandler(this.ParametryWydruku_Changed);
			// 
			// explorerBarContainerControl3
			// 
			this.explorerBarContainerControl3.Controls.Add(this.uiZalacznikiAtr);
			this.explorerBarContainerControl3.Location = new System.Drawing.Point(2, 370);
			this.explorerBarContainerControl3.Name = "explorerBarContainerControl3";
			this.explorerBarContainerControl3.Size = new System.Drawing.Size(1031, 107);
			this.explorerBarContainerControl3.TabIndex = 3;
			// 
			// uiZalacznikiAtr
			// 
			this.uiZalacznikiAtr.AttributeColName = null;
			this.uiZalacznikiAtr.BitValueColName = null;
			this.uiZalacznikiAtr.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiZalacznikiAtr.Location = new System.Drawing.Point(0, 0);
			this.uiZalacznikiAtr.Name = "uiZalacznikiAtr";
			this.uiZalacznikiAtr.ReadOnly = false;
			this.uiZalacznikiAtr.Size = new System.Drawing.Size(1031, 107);
			this.uiZalacznikiAtr.TabIndex = 0;
			this.uiZalacznikiAtr.Value = 0;
			// 
			// explorerBarContainerControl2
			// 
			this.explorerBarContainerControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.explorerBarContainerControl2.Controls.Add(this.uiOpisTxt);
			this.explorerBarContainerControl2.Location = new System.Drawing.Point(1, 0);
			this.explorerBarContainerControl2.Name = "explorerBarContainerControl2";
			this.explorerBarContainerControl2.Size = new System.Drawing.Size(0, 0);
			this.explorerBarContainerControl2.TabIndex = 2;
			// 
			// uiOpisTxt
			// 
			this.uiOpisTxt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiOpisTxt.Location = new System.Drawing.Point(0, 0);
			this.uiOpisTxt.Multiline = true;
			this.uiOpisTxt.Name = "uiOpisTxt";
			this.uiOpisTxt.Size = new System.Drawing.Size(0, 0);
			this.uiOpisTxt.TabIndex = 0;
			this.uiOpisTxt.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.uiOpisTxt.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// explorerBarContainerControl5
			// 
			this.explorerBarContainerControl5.Controls.Add(this.uiStatusViewer);
			this.explorerBarContainerControl5.Location = new System.Drawing.Point(1, 522);
			this.explorerBarContainerControl5.Name = "explorerBarContainerControl5";
			this.explorerBarContainerControl5.Size = new System.Drawing.Size(1033, 0);
			this.explorerBarContainerControl5.TabIndex = 5;
			// 
			// uiStatusViewer
			// 
			this.uiStatusViewer.CechaManager = null;
			this.uiStatusViewer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiStatusViewer.Location = new System.Drawing.Point(0, 0);
			this.uiStatusViewer.Name = "uiStatusViewer";
			this.uiStatusViewer.ReadOnly = false;
			this.uiStatusViewer.Size = new System.Drawing.Size(1033, 0);
			this.uiStatusViewer.TabIndex = 0;
			// 
			// explorerBarContainerControl8
			// 
			this.explorerBarContainerControl8.Controls.Add(this.uiWSprawieTxt);
			this.explorerBarContainerControl8.Location = new System.Drawing.Point(1, 0);
			this.explorerBarContainerControl8.Name = "explorerBarContainerControl8";
			this.explorerBarContainerControl8.Size = new System.Drawing.Size(0, 0);
			this.explorerBarContainerControl8.TabIndex = 10;
			// 
			// uiWSprawieTxt
			// 
			this.uiWSprawieTxt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiWSprawieTxt.Location = new System.Drawing.Point(0, 0);
			this.uiWSprawieTxt.Multiline = true;
			this.uiWSprawieTxt.Name = "uiWSprawieTxt";
			this.uiWSprawieTxt.Size = new System.Drawing.Size(0, 0);
			this.uiWSprawieTxt.TabIndex = 1;
			this.uiWSprawieTxt.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.uiWSprawieTxt.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// explorerBarContainerControl4
			// 
			this.explorerBarContainerControl4.Controls.Add(this.uiWynikOpiniowaniaCombo);
			this.explorerBarContainerControl4.Controls.Add(this.uiWynikOpiniowaniaLabel);
			this.explorerBarContainerControl4.Controls.Add(this.uiNumerUchwalyKolTxt);
			this.explorerBarContainerControl4.Controls.Add(this.label14);
			this.explorerBarContainerControl4.Controls.Add(this.uiDataWszczeciaPostepowaniaCal);
			this.explorerBarContainerControl4.Controls.Add(this.label13);
			this.explorerBarContainerControl4.Controls.Add(this.uiKolegiantPodpisujacyTxt);
			this.explorerBarContainerControl4.Controls.Add(this.label12);
			this.explorerBarContainerControl4.Controls.Add(this.uiDataPrzekazaniaKolegiantowiCal);
			this.explorerBarContainerControl4.Controls.Add(this.label11);
			this.explorerBarContainerControl4.Controls.Add(this.uiNumerKolejnyZRejestruTxt);
			this.explorerBarContainerControl4.Controls.Add(this.label10);
			this.explorerBarContainerControl4.Controls.Add(this.uiDataRozstrzygnieciaCal);
			this.explorerBarContainerControl4.Controls.Add(this.uiNumerRozstrzygnieciaTxt);
			this.explorerBarContainerControl4.Controls.Add(this.uiWynikNadzoruCombo);
			this.explorerBarContainerControl4.Controls.Add(this.label8);
			this.explorerBarContainerControl4.Controls.Add(this.label7);
			this.explorerBarContainerControl4.Controls.Add(this.uiWynikNadzoruLabel);
			this.explorerBarContainerControl4.Controls.Add(this.uiDataTerminNadzoruCal);
			this.explorerBarContainerControl4.Controls.Add(this.labelDataTerminNadzoru);
			this.explorerBarContainerControl4.Controls.Add(this.uiDataWplywuCal);
			this.explorerBarContainerControl4.Controls.Add(this.labelDataWplywu);
			this.explorerBarContainerControl4.Location = new System.Drawing.Point(0, 0);
			this.explorerBarContainerControl4.Name = "explorerBarContainerControl4";
			this.explorerBarContainerControl4.Size = new System.Drawing.Size(0, 0);
			this.explorerBarContainerControl4.TabIndex = 4;
			// 
			// uiWynikOpiniowaniaCombo
			// 
			this.uiWynikOpiniowaniaCombo.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.uiWynikOpiniowaniaCombo.Location = new System.Drawing.Point(166, 147);
			this.uiWynikOpiniowaniaCombo.Name = "uiWynikOpiniowaniaCombo";
			this.uiWynikOpiniowaniaCombo.Size = new System.Drawing.Size(370, 20);
			this.uiWynikOpiniowaniaCombo.TabIndex = 59;
			this.uiWynikOpiniowaniaCombo.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// uiWynikOpiniowaniaLabel
			// 
			this.uiWynikOpiniowaniaLabel.BackColor = System.Drawing.Color.Transparent;
			this.uiWynikOpiniowaniaLabel.Location = new System.Drawing.Point(8, 151);
			this.uiWynikOpiniowaniaLabel.Name = "uiWynikOpiniowaniaLabel";
			this.uiWynikOpiniowaniaLabel.Size = new System.Drawing.Size(139, 16);
			this.uiWynikOpiniowaniaLabel.TabIndex = 60;
			this.uiWynikOpiniowaniaLabel.Text = "Wynik opiniowania";
			// 
			// uiNumerUchwalyKolTxt
			// 
			this.uiNumerUchwalyKolTxt.Location = new System.Drawing.Point(165, 121);
			this.uiNumerUchwalyKolTxt.Name = "uiNumerUchwalyKolTxt";
			this.uiNumerUchwalyKolTxt.Size = new System.Drawing.Size(370, 20);
			this.uiNumerUchwalyKolTxt.TabIndex = 58;
			this.uiNumerUchwalyKolTxt.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.uiNumerUchwalyKolTxt.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.Location = new System.Drawing.Point(8, 125);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(147, 16);
			this.label14.TabIndex = 57;
			this.label14.Text = "Numer uchwały";
			// 
			// uiDataWszczeciaPostepowaniaCal
			// 
			this.uiDataWszczeciaPostepowaniaCal.Location = new System.Drawing.Point(427, 43);
			this.uiDataWszczeciaPostepowaniaCal.Name = "uiDataWszczeciaPostepowaniaCal";
			this.uiDataWszczeciaPostepowaniaCal.ReadOnly = false;
			this.uiDataWszczeciaPostepowaniaCal.Size = new System.Drawing.Size(109, 20);
			this.uiDataWszczeciaPostepowaniaCal.TabIndex = 55;
			this.uiDataWszczeciaPostepowaniaCal.Value = new System.DateTime(2005, 6, 8, 0, 0, 0, 0);
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Location = new System.Drawing.Point(266, 43);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(158, 20);
			this.label13.TabIndex = 56;
			this.label13.Text = "Data wszczęcia postępowania";
			// 
			// uiKolegiantPodpisujacyTxt
			// 
			this.uiKolegiantPodpisujacyTxt.Location = new System.Drawing.Point(165, 95);
			this.uiKolegiantPodpisujacyTxt.Name = "uiKolegiantPodpisujacyTxt";
			this.uiKolegiantPodpisujacyTxt.Size = new System.Drawing.Size(371, 20);
			this.uiKolegiantPodpisujacyTxt.TabIndex = 54;
			this.uiKolegiantPodpisujacyTxt.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.uiKolegiantPodpisujacyTxt.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Location = new System.Drawing.Point(8, 98);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(158, 20);
			this.label12.TabIndex = 53;
			this.label12.Text = "Kolegiant podpisujący ocenę";
			// 
			// uiDataPrzekazaniaKolegiantowiCal
			// 
			this.uiDataPrzekazaniaKolegiantowiCal.Location = new System.Drawing.Point(427, 69);
			this.uiDataPrzekazaniaKolegiantowiCal.Name = "uiDataPrzekazaniaKolegiantowiCal";
			this.uiDataPrzekazaniaKolegiantowiCal.ReadOnly = false;
			this.uiDataPrzekazaniaKolegiantowiCal.Size = new System.Drawing.Size(109, 20);
			this.uiDataPrzekazaniaKolegiantowiCal.TabIndex = 51;
			this.uiDataPrzekazaniaKolegiantowiCal.Value = new System.DateTime(2005, 6, 8, 0, 0, 0, 0);
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.Location = new System.Drawing.Point(266, 73);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(168, 16);
			this.label11.TabIndex = 52;
			this.label11.Text = "Data przekazania kolegiantowi";
			// 
			// uiNumerKolejnyZRejestruTxt
			// 
			this.uiNumerKolejnyZRejestruTxt.Location = new System.Drawing.Point(331, 12);
			this.uiNumerKolejnyZRejestruTxt.Name = "uiNumerKolejnyZRejestruTxt";
			this.uiNumerKolejnyZRejestruTxt.Size = new System.Drawing.Size(205, 20);
			this.uiNumerKolejnyZRejestruTxt.TabIndex = 50;
			this.uiNumerKolejnyZRejestruTxt.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.uiNumerKolejnyZRejestruTxt.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Location = new System.Drawing.Point(266, 12);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(60, 31);
			this.label10.TabIndex = 49;
			this.label10.Text = "Nr kolejny z rejestru";
			// 
			// uiDataRozstrzygnieciaCal
			// 
			this.uiDataRozstrzygnieciaCal.Location = new System.Drawing.Point(139, 69);
			this.uiDataRozstrzygnieciaCal.Name = "uiDataRozstrzygnieciaCal";
			this.uiDataRozstrzygnieciaCal.ReadOnly = false;
			this.uiDataRozstrzygnieciaCal.Size = new System.Drawing.Size(109, 20);
			this.uiDataRozstrzygnieciaCal.TabIndex = 0;
			this.uiDataRozstrzygnieciaCal.Value = new System.DateTime(2005, 6, 8, 0, 0, 0, 0);
			// 
			// uiNumerRozstrzygnieciaTxt
			// 
			this.uiNumerRozstrzygnieciaTxt.Location = new System.Drawing.Point(165, 173);
			this.uiNumerRozstrzygnieciaTxt.Name = "uiNumerRozstrzygnieciaTxt";
			this.uiNumerRozstrzygnieciaTxt.Size = new System.Drawing.Size(370, 20);
			this.uiNumerRozstrzygnieciaTxt.TabIndex = 11;
			this.uiNumerRozstrzygnieciaTxt.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.uiNumerRozstrzygnieciaTxt.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// uiWynikNadzoruCombo
			// 
			this.uiWynikNadzoruCombo.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.uiWynikNadzoruCombo.Location = new System.Drawing.Point(165, 147);
			this.uiWynikNadzoruCombo.Name = "uiWynikNadzoruCombo";
			this.uiWynikNadzoruCombo.Size = new System.Drawing.Size(370, 20);
			this.uiWynikNadzoruCombo.TabIndex = 1;
			this.uiWynikNadzoruCombo.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Location = new System.Drawing.Point(8, 177);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(147, 16);
			this.label8.TabIndex = 3;
			this.label8.Text = "Numer rozstrzygnięcia";
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Location = new System.Drawing.Point(8, 73);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(128, 16);
			this.label7.TabIndex = 2;
			this.label7.Text = "Data rozstrzygnięcia";
			// 
			// uiWynikNadzoruLabel
			// 
			this.uiWynikNadzoruLabel.BackColor = System.Drawing.Color.Transparent;
			this.uiWynikNadzoruLabel.Location = new System.Drawing.Point(8, 151);
			this.uiWynikNadzoruLabel.Name = "uiWynikNadzoruLabel";
			this.uiWynikNadzoruLabel.Size = new System.Drawing.Size(139, 16);
			this.uiWynikNadzoruLabel.TabIndex = 1;
			this.uiWynikNadzoruLabel.Text = "Wynik nadzoru";
			// 
			// uiDataTerminNadzoruCal
			// 
			this.uiDataTerminNadzoruCal.Location = new System.Drawing.Point(139, 43);
			this.uiDataTerminNadzoruCal.Name = "uiDataTerminNadzoruCal";
			this.uiDataTerminNadzoruCal.ReadOnly = false;
			this.uiDataTerminNadzoruCal.Size = new System.Drawing.Size(109, 20);
			this.uiDataTerminNadzoruCal.TabIndex = 48;
			this.uiDataTerminNadzoruCal.Value = new System.DateTime(2005, 6, 9, 0, 0, 0, 0);
			// 
			// labelDataTerminNadzoru
			// 
			this.labelDataTerminNadzoru.BackColor = System.Drawing.Color.Transparent;
			this.labelDataTerminNadzoru.Location = new System.Drawing.Point(8, 39);
			this.labelDataTerminNadzoru.Name = "labelDataTerminNadzoru";
			this.labelDataTerminNadzoru.Size = new System.Drawing.Size(128, 30);
			this.labelDataTerminNadzoru.TabIndex = 47;
			this.labelDataTerminNadzoru.Text = "Szacunkowy ostateczny termin nadzoru";
			// 
			// uiDataWplywuCal
			// 
			this.uiDataWplywuCal.Location = new System.Drawing.Point(139, 12);
			this.uiDataWplywuCal.Name = "uiDataWplywuCal";
			this.uiDataWplywuCal.ReadOnly = false;
			this.uiDataWplywuCal.Size = new System.Drawing.Size(109, 20);
			this.uiDataWplywuCal.TabIndex = 46;
			this.uiDataWplywuCal.Value = new System.DateTime(2005, 6, 9, 0, 0, 0, 0);
			// 
			// labelDataWplywu
			// 
			this.labelDataWplywu.BackColor = System.Drawing.Color.Transparent;
			this.labelDataWplywu.Location = new System.Drawing.Point(8, 16);
			this.labelDataWplywu.Name = "labelDataWplywu";
			this.labelDataWplywu.Size = new System.Drawing.Size(114, 16);
			this.labelDataWplywu.TabIndex = 45;
			this.labelDataWplywu.Text = "Data wpływu";
			// 
			// explorerBarContainerControlSOP
			// 
			this.explorerBarContainerControlSOP.Controls.Add(this.uiDataPismaSOP);
			this.explorerBarContainerControlSOP.Controls.Add(this.label18);
			this.explorerBarContainerControlSOP.Controls.Add(this.uiNumerPismaSOPTxt);
			this.explorerBarContainerControlSOP.Controls.Add(this.label17);
			this.explorerBarContainerControlSOP.Location = new System.Drawing.Point(1, 0);
			this.explorerBarContainerControlSOP.Name = "explorerBarContainerControlSOP";
			this.explorerBarContainerControlSOP.Size = new System.Drawing.Size(0, 0);
			this.explorerBarContainerControlSOP.TabIndex = 17;
			// 
			// uiDataPismaSOP
			// 
			this.uiDataPismaSOP.Location = new System.Drawing.Point(456, 9);
			this.uiDataPismaSOP.Name = "uiDataPismaSOP";
			this.uiDataPismaSOP.ReadOnly = false;
			this.uiDataPismaSOP.Size = new System.Drawing.Size(120, 20);
			this.uiDataPismaSOP.TabIndex = 4;
			this.uiDataPismaSOP.Value = new System.DateTime(2023, 9, 26, 0, 0, 0, 0);
			// 
			// label18
			// 
			this.label18.BackColor = System.Drawing.Color.Transparent;
			this.label18.Location = new System.Drawing.Point(410, 11);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(40, 16);
			this.label18.TabIndex = 5;
			this.label18.Text = "Data";
			// 
			// uiNumerPismaSOPTxt
			// 
			this.uiNumerPismaSOPTxt.Location = new System.Drawing.Point(127, 9);
			this.uiNumerPismaSOPTxt.Name = "uiNumerPismaSOPTxt";
			this.uiNumerPismaSOPTxt.Size = new System.Drawing.Size(264, 20);
			this.uiNumerPismaSOPTxt.TabIndex = 3;
			this.uiNumerPismaSOPTxt.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.uiNumerPismaSOPTxt.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// label17
			// 
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.Location = new System.Drawing.Point(9, 11);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(112, 16);
			this.label17.TabIndex = 2;
			this.label17.Text = "Numer pisma";
			// 
			// explorerBarContainerControl12
			// 
			this.explorerBarContainerControl12.Controls.Add(this.uiUwagiRIOTxt);
			this.explorerBarContainerControl12.Location = new System.Drawing.Point(1, 0);
			this.explorerBarContainerControl12.Name = "explorerBarContainerControl12";
			this.explorerBarContainerControl12.Size = new System.Drawing.Size(0, 0);
			this.explorerBarContainerControl12.TabIndex = 19;
			// 
			// uiUwagiRIOTxt
			// 
			this.uiUwagiRIOTxt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiUwagiRIOTxt.Location = new System.Drawing.Point(0, 0);
			this.uiUwagiRIOTxt.Multiline = true;
			this.uiUwagiRIOTxt.Name = "uiUwagiRIOTxt";
			this.uiUwagiRIOTxt.Size = new System.Drawing.Size(0, 0);
			this.uiUwagiRIOTxt.TabIndex = 1;
			this.uiUwagiRIOTxt.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.uiUwagiRIOTxt.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// explorerBarContainerControl6
			// 
			this.explorerBarContainerControl6.Controls.Add(this.uiAtrybutyAtr);
			this.explorerBarContainerControl6.Location = new System.Drawing.Point(1, 8);
			this.explorerBarContainerControl6.Name = "explorerBarContainerControl6";
			this.explorerBarContainerControl6.Size = new System.Drawing.Size(0, 0);
			this.explorerBarContainerControl6.TabIndex = 6;
			// 
			// uiAtrybutyAtr
			// 
			this.uiAtrybutyAtr.AttributeColName = null;
			this.uiAtrybutyAtr.BitValueColName = null;
			this.uiAtrybutyAtr.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiAtrybutyAtr.Location = new System.Drawing.Point(0, 0);
			this.uiAtrybutyAtr.Name = "uiAtrybutyAtr";
			this.uiAtrybutyAtr.ReadOnly = false;
			this.uiAtrybutyAtr.Size = new System.Drawing.Size(0, 0);
			this.uiAtrybutyAtr.TabIndex = 0;
			this.uiAtrybutyAtr.Value = 0;
			// 
			// explorerBarContainerControl7
			// 
			this.explorerBarContainerControl7.Controls.Add(this.uiUsunButton);
			this.explorerBarContainerControl7.Controls.Add(this._uiDowiazUchwaly);
			this.explorerBarContainerControl7.Controls.Add(this._uiDokumentyZwiazaneGrid);
			this.explorerBarContainerControl7.Location = new System.Drawing.Point(1, 0);
			this.explorerBarContainerControl7.Name = "explorerBarContainerControl7";
			this.explorerBarContainerControl7.Size = new System.Drawing.Size(0, 0);
			this.explorerBarContainerControl7.TabIndex = 7;
			// 
			// uiUsunButton
			// 
			this.uiUsunButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.uiUsunButton.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
			this.uiUsunButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.uiUsunButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
			this.uiUsunButton.Icon = ((System.Drawing.Icon)(resources.GetObject("uiUsunButton.Icon")));
			this.uiUsunButton.Location = new System.Drawing.Point(85, -26);
			this.uiUsunButton.Name = "uiUsunButton";
			this.uiUsunButton.ShowFocusRectangle = false;
			this.uiUsunButton.Size = new System.Drawing.Size(75, 23);
			this.uiUsunButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
			this.uiUsunButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
			this.uiUsunButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiUsunButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiUsunButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiUsunButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiUsunButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiUsunButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
			this.uiUsunButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiUsunButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
			this.uiUsunButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
			this.uiUsunButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiUsunButton.TabIndex = 16;
			this.uiUsunButton.Text = "Usuń";
			this.uiUsunButton.UseThemes = false;
			this.uiUsunButton.Click += new System.EventHandler(this.uiUsunButton_Click);
			// 
			// _uiDowiazUchwaly
			// 
			this._uiDowiazUchwaly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._uiDowiazUchwaly.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
			this._uiDowiazUchwaly.Cursor = System.Windows.Forms.Cursors.Hand;
			this._uiDowiazUchwaly.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
			this._uiDowiazUchwaly.Icon = ((System.Drawing.Icon)(resources.GetObject("_uiDowiazUchwaly.Icon")));
			this._uiDowiazUchwaly.Location = new System.Drawing.Point(4, -26);
			this._uiDowiazUchwaly.Name = "_uiDowiazUchwaly";
			this._uiDowiazUchwaly.ShowFocusRectangle = false;
			this._uiDowiazUchwaly.Size = new System.Drawing.Size(75, 23);
			this._uiDowiazUchwaly.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
			this._uiDowiazUchwaly.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
			this._uiDowiazUchwaly.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this._uiDowiazUchwaly.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this._uiDowiazUchwaly.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this._uiDowiazUchwaly.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this._uiDowiazUchwaly.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this._uiDowiazUchwaly.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
			this._uiDowiazUchwaly.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this._uiDowiazUchwaly.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
			this._uiDowiazUchwaly.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
			this._uiDowiazUchwaly.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this._uiDowiazUchwaly.TabIndex = 15;
			this._uiDowiazUchwaly.Text = "Dodaj";
			this._uiDowiazUchwaly.UseThemes = false;
			this._uiDowiazUchwaly.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this._uiDowiazUchwaly.Click += new System.EventHandler(this._uiDowiazUchwaly_Click);
			// 
			// _uiDokumentyZwiazaneGrid
			// 
			this._uiDokumentyZwiazaneGrid.AddRecordContextMenuEnable = true;
			this._uiDokumentyZwiazaneGrid.AllowAddNewBoolean = false;
			this._uiDokumentyZwiazaneGrid.AllowDeleteBoolean = false;
			this._uiDokumentyZwiazaneGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this._uiDokumentyZwiazaneGrid.AllowEditBoolean = false;
			this._uiDokumentyZwiazaneGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._uiDokumentyZwiazaneGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuść " +
    "nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
			this._uiDokumentyZwiazaneGrid.ColumnAutoResize = true;
			this._uiDokumentyZwiazaneGrid.DataSourceID = null;
			this._uiDokumentyZwiazaneGrid.DefaultLayoutName = "";
			this._uiDokumentyZwiazaneGrid.DeleteRecordContextMenuEnable = false;
			_uiDokumentyZwiazaneGrid_DesignTimeLayout.LayoutString = resources.GetString("_uiDokumentyZwiazaneGrid_DesignTimeLayout.LayoutString");
			this._uiDokumentyZwiazaneGrid.DesignTimeLayout = _uiDokumentyZwiazaneGrid_DesignTimeLayout;
			this._uiDokumentyZwiazaneGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this._uiDokumentyZwiazaneGrid.EditRecordContextMenuEnable = true;
			this._uiDokumentyZwiazaneGrid.ExcelPath = null;
			this._uiDokumentyZwiazaneGrid.ExportToExcelContextMenuEnabled = true;
			this._uiDokumentyZwiazaneGrid.FindContextMenuEnable = true;
			this._uiDokumentyZwiazaneGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this._uiDokumentyZwiazaneGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
			this._uiDokumentyZwiazaneGrid.GroupByBoxVisible = false;
			this._uiDokumentyZwiazaneGrid.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this._uiDokumentyZwiazaneGrid.LayoutProvider = _uiDokumentyZwiazaneGrid_LayoutProvider;
			this._uiDokumentyZwiazaneGrid.Location = new System.Drawing.Point(0, 0);
			this._uiDokumentyZwiazaneGrid.Name = "_uiDokumentyZwiazaneGrid";
			this._uiDokumentyZwiazaneGrid.OpenInExcelImmidiatly = false;
			this._uiDokumentyZwiazaneGrid.PLUSSignAlwaysInHierarchical = false;
			this._uiDokumentyZwiazaneGrid.PrimaryKeyColumn = "";
			this._uiDokumentyZwiazaneGrid.PrintPreviewContextMenuEnabled = true;
			this._uiDokumentyZwiazaneGrid.QuickFilterContextMenuEnabled = true;
			this._uiDokumentyZwiazaneGrid.SaveResourcesInLayout = true;
			this._uiDokumentyZwiazaneGrid.ShowColumnsContextMenuEnable = true;
			this._uiDokumentyZwiazaneGrid.Size = new System.Drawing.Size(1, 0);
			this._uiDokumentyZwiazaneGrid.TabIndex = 0;
			this._uiDokumentyZwiazaneGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// explorerBarContainerControl9
			// 
			this.explorerBarContainerControl9.Controls.Add(this._uiBledyGrid);
			this.explorerBarContainerControl9.Location = new System.Drawing.Point(1, 0);
			this.explorerBarContainerControl9.Name = "explorerBarContainerControl9";
			this.explorerBarContainerControl9.Size = new System.Drawing.Size(0, 0);
			this.explorerBarContainerControl9.TabIndex = 9;
			// 
			// _uiBledyGrid
			// 
			this._uiBledyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._uiBledyGrid.Location = new System.Drawing.Point(0, 0);
			this._uiBledyGrid.Name = "_uiBledyGrid";
			this._uiBledyGrid.Size = new System.Drawing.Size(0, 2);
			this._uiBledyGrid.TabIndex = 5;
			// 
			// images
			// 
			this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
			this.images.TransparentColor = System.Drawing.Color.Transparent;
			this.images.Images.SetKeyName(0, "");
			// 
			// uiExplorerBar
			// 
			this.uiExplorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uiExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
			this.uiExplorerBar.ColumnSeparation = 5;
			this.uiExplorerBar.Controls.Add(this.explorerBarContainerControl1);
			this.uiExplorerBar.Controls.Add(this.explorerBarContainerControl2);
			this.uiExplorerBar.Controls.Add(this.explorerBarContainerControl3);
			this.uiExplorerBar.Controls.Add(this.explorerBarContainerControl4);
			this.uiExplorerBar.Controls.Add(this.explorerBarContainerControl5);
			this.uiExplorerBar.Controls.Add(this.explorerBarContainerControl6);
			this.uiExplorerBar.Controls.Add(this.explorerBarContainerControl7);
			this.uiExplorerBar.Controls.Add(this.explorerBarContainerControl9);
			this.uiExplorerBar.Controls.Add(this.explorerBarContainerControl8);
			this.uiExplorerBar.Controls.Add(this.explorerBarContainerControlWPF);
			this.uiExplorerBar.Controls.Add(this.explorerBarContainerControl10);
			this.uiExplorerBar.Controls.Add(this.explorerBarContainerControl11);
			this.uiExplorerBar.Controls.Add(this.explorerBarContainerControlSOP);
			this.uiExplorerBar.Controls.Add(this.explorerBarContainerControl12);
			this.uiExplorerBar.Controls.Add(this.explorerBarContainerControlWariantSredniej);
			this.uiExplorerBar.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
			uiExplorerBarGroupDanePodstawowe.Container = true;
			uiExplorerBarGroupDanePodstawowe.ContainerControl = this.explorerBarContainerControl1;
			uiExplorerBarGroupDanePodstawowe.ContainerHeight = 142;
			uiExplorerBarGroupDanePodstawowe.Key = "SekcjaDanePodstawowe";
			uiExplorerBarGroupDanePodstawowe.ShowGroupBorder = Janus.Windows.ExplorerBar.TriState.True;
			uiExplorerBarGroupDanePodstawowe.TagString = "LOCKED";
			uiExplorerBarGroupDanePodstawowe.Text = "Dane podstawowe";
			uiExplorerBarGroupPodpisElektroniczny.Container = true;
			uiExplorerBarGroupPodpisElektroniczny.ContainerControl = this.explorerBarContainerControl10;
			uiExplorerBarGroupPodpisElektroniczny.ContainerHeight = 113;
			uiExplorerBarGroupPodpisElektroniczny.Key = "SekcjaPodpisElektroniczny";
			uiExplorerBarGroupPodpisElektroniczny.TagString = "LOCKED";
			uiExplorerBarGroupPodpisElektroniczny.Text = "Podpis elektroniczny";
			uiExplorerBarGroupWPF.Container = true;
			uiExplorerBarGroupWPF.ContainerControl = this.explorerBarContainerControlWPF;
			uiExplorerBarGroupWPF.ContainerHeight = 137;
			uiExplorerBarGroupWPF.Key = "SekcjaWPF";
			uiExplorerBarGroupWPF.ShowGroupBorder = Janus.Windows.ExplorerBar.TriState.True;
			uiExplorerBarGroupWPF.TagString = "LOCKED";
			uiExplorerBarGroupWPF.Text = "WPF";
			uiExplorerBarGroupWariantSredniej.Container = true;
			uiExplorerBarGroupWariantSredniej.ContainerControl = this.explorerBarContainerControlWariantSredniej;
			uiExplorerBarGroupWariantSredniej.ContainerHeight = 66;
			uiExplorerBarGroupWariantSredniej.Expanded = false;
			uiExplorerBarGroupWariantSredniej.Key = "WariantSredniej";
			uiExplorerBarGroupWariantSredniej.SpecialGroup = true;
			uiExplorerBarGroupWariantSredniej.TagString = "LOCKED";
			uiExplorerBarGroupWariantSredniej.Text = "Wybór wariantu średniej";
			uiExplorerBarGroupWydruk.Container = true;
			uiExplorerBarGroupWydruk.ContainerControl = this.explorerBarContainerControl11;
			uiExplorerBarGroupWydruk.ContainerHeight = 147;
			uiExplorerBarGroupWydruk.Expanded = false;
			uiExplorerBarGroupWydruk.Key = "Wydruk";
			uiExplorerBarGroupWydruk.SpecialGroup = true;
			uiExplorerBarGroupWydruk.TagString = "LOCKED";
			uiExplorerBarGroupWydruk.Text = "Parametry wydruku dokumentu elektronicznego";
			uiExplorerBarGroupZalaczniki.ColumnSpan = 2;
			uiExplorerBarGroupZalaczniki.Container = true;
			uiExplorerBarGroupZalaczniki.ContainerControl = this.explorerBarContainerControl3;
			uiExplorerBarGroupZalaczniki.ContainerHeight = 108;
			uiExplorerBarGroupZalaczniki.Key = "SekcjaZalaczniki";
			uiExplorerBarGroupZalaczniki.TagString = "LOCKED";
			uiExplorerBarGroupZalaczniki.Text = "Załączniki";
			uiExplorerBarGroupOpis.Container = true;
			uiExplorerBarGroupOpis.ContainerControl = this.explorerBarContainerControl2;
			uiExplorerBarGroupOpis.ContainerHeight = 26;
			uiExplorerBarGroupOpis.Expanded = false;
			uiExplorerBarGroupOpis.Key = "SekcjaOpis";
			uiExplorerBarGroupOpis.SpecialGroup = true;
			uiExplorerBarGroupOpis.Text = "Opis";
			uiExplorerBarGroupStatus.Container = true;
			uiExplorerBarGroupStatus.ContainerControl = this.explorerBarContainerControl5;
			uiExplorerBarGroupStatus.ContainerHeight = 0;
			uiExplorerBarGroupStatus.Key = "SekcjaStatus";
			uiExplorerBarGroupStatus.ShowGroupBorder = Janus.Windows.ExplorerBar.TriState.True;
			uiExplorerBarGroupStatus.Text = "Status";
			uiExplorerBarGroupUchwalaWSprawie.Container = true;
			uiExplorerBarGroupUchwalaWSprawie.ContainerControl = this.explorerBarContainerControl8;
			uiExplorerBarGroupUchwalaWSprawie.ContainerHeight = 199;
			uiExplorerBarGroupUchwalaWSprawie.Expanded = false;
			uiExplorerBarGroupUchwalaWSprawie.Key = "SekcjaUchwalaWSprawie";
			uiExplorerBarGroupUchwalaWSprawie.SpecialGroup = true;
			uiExplorerBarGroupUchwalaWSprawie.Text = "Uchwała  w sprawie";
			uiExplorerBarGroupRozstrzygniecieNadzorcze.Container = true;
			uiExplorerBarGroupRozstrzygniecieNadzorcze.ContainerControl = this.explorerBarContainerControl4;
			uiExplorerBarGroupRozstrzygniecieNadzorcze.ContainerHeight = 203;
			uiExplorerBarGroupRozstrzygniecieNadzorcze.Expanded = false;
			uiExplorerBarGroupRozstrzygniecieNadzorcze.Key = "SekcjaRozstrzygniecieNadzorcze";
			uiExplorerBarGroupRozstrzygniecieNadzorcze.ShowGroupBorder = Janus.Windows.ExplorerBar.TriState.True;
			uiExplorerBarGroupRozstrzygniecieNadzorcze.SpecialGroup = true;
			uiExplorerBarGroupRozstrzygniecieNadzorcze.TagString = "LOCKED";
			uiExplorerBarGroupRozstrzygniecieNadzorcze.Text = "Rozstrzygnięcie nadzorcze";
			uiExplorerBarGroupSOP.Container = true;
			uiExplorerBarGroupSOP.ContainerControl = this.explorerBarContainerControlSOP;
			uiExplorerBarGroupSOP.ContainerHeight = 33;
			uiExplorerBarGroupSOP.Expanded = false;
			uiExplorerBarGroupSOP.Key = "SekcjaSOP";
			uiExplorerBarGroupSOP.SpecialGroup = true;
			uiExplorerBarGroupSOP.TagString = "LOCKED";
			uiExplorerBarGroupSOP.Text = "Sprostowanie oczywistej pomyłki";
			uiExplorerBarGroupUwagiRIO.Container = true;
			uiExplorerBarGroupUwagiRIO.ContainerControl = this.explorerBarContainerControl12;
			uiExplorerBarGroupUwagiRIO.ContainerHeight = 1;
			uiExplorerBarGroupUwagiRIO.Expanded = false;
			uiExplorerBarGroupUwagiRIO.Key = "SekcjaUwagiRIO";
			uiExplorerBarGroupUwagiRIO.SpecialGroup = true;
			uiExplorerBarGroupUwagiRIO.Text = "Uwagi RIO";
			uiExplorerBarGroupAtrybuty.Container = true;
			uiExplorerBarGroupAtrybuty.ContainerControl = this.explorerBarContainerControl6;
			uiExplorerBarGroupAtrybuty.ContainerHeight = 191;
			uiExplorerBarGroupAtrybuty.Expanded = false;
			uiExplorerBarGroupAtrybuty.Key = "SekcjaAtrybuty";
			uiExplorerBarGroupAtrybuty.SpecialGroup = true;
			uiExplorerBarGroupAtrybuty.Text = "Atrybuty";
			uiExplorerBarGroupAtrybuty.Visible = false;
			uiExplorerBarGroupDokumentowZwiazanych.Container = true;
			uiExplorerBarGroupDokumentowZwiazanych.ContainerControl = this.explorerBarContainerControl7;
			uiExplorerBarGroupDokumentowZwiazanych.ContainerHeight = 85;
			uiExplorerBarGroupDokumentowZwiazanych.Expanded = false;
			uiExplorerBarGroupDokumentowZwiazanych.Key = "SekcjaDokumentowZwiazanych";
			uiExplorerBarGroupDokumentowZwiazanych.SpecialGroup = true;
			uiExplorerBarGroupDokumentowZwiazanych.Text = "Uchwały obięte układem wykonawczym";
			uiExplorerBarGroupBledy.Container = true;
			uiExplorerBarGroupBledy.ContainerControl = this.explorerBarContainerControl9;
			uiExplorerBarGroupBledy.ContainerHeight = 76;
			uiExplorerBarGroupBledy.Expanded = false;
			uiExplorerBarGroupBledy.Key = "SekcjaBledy";
			uiExplorerBarGroupBledy.SpecialGroup = true;
			uiExplorerBarGroupBledy.Text = "Wyniki weryfikacji";
			this.uiExplorerBar.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            uiExplorerBarGroupDanePodstawowe,
            uiExplorerBarGroupPodpisElektroniczny,
            uiExplorerBarGroupWPF,
            uiExplorerBarGroupWariantSredniej,
            uiExplorerBarGroupWydruk,
            uiExplorerBarGroupZalaczniki,
            uiExplorerBarGroupOpis,
            uiExplorerBarGroupStatus,
            uiExplorerBarGroupUchwalaWSprawie,
            uiExplorerBarGroupRozstrzygniecieNadzorcze,
            uiExplorerBarGroupSOP,
            uiExplorerBarGroupUwagiRIO,
            uiExplorerBarGroupAtrybuty,
            uiExplorerBarGroupDokumentowZwiazanych,
            uiExplorerBarGroupBledy});
			this.uiExplorerBar.GroupSeparation = 3;
			this.uiExplorerBar.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
			this.uiExplorerBar.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
			this.uiExplorerBar.KeepSelection = true;
			this.uiExplorerBar.LeftMargin = 0;
			this.uiExplorerBar.Location = new System.Drawing.Point(0, 0);
			this.uiExplorerBar.Name = "uiExplorerBar";
			this.uiExplorerBar.RightMargin = 0;
			this.uiExplorerBar.Size = new System.Drawing.Size(1052, 652);
			this.uiExplorerBar.SpecialGroupsStateStyles.FormatStyle.BackgroundThemeStyle = Janus.Windows.ExplorerBar.BackgroundThemeStyle.VistaStartMenuSelected;
			this.uiExplorerBar.TabIndex = 2;
			this.uiExplorerBar.Text = "explorerBar1";
			this.uiExplorerBar.TopMargin = 0;
			this.uiExplorerBar.VerticalScrollPosition = 19;
			this.uiExplorerBar.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Office2007;
			this.uiExplorerBar.GroupExpanding += new Janus.Windows.ExplorerBar.GroupCancelEventHandler(this.uiExplorerBar_GroupExpanding);
			// 
			// _uiWeryfikuj
			// 
			this._uiWeryfikuj.Key = "_uiWeryfikuj";
			this._uiWeryfikuj.Name = "_uiWeryfikuj";
			this._uiWeryfikuj.Text = "Weryfikuj";
			// 
			// _uiPrzygotujDoWyslania
			// 
			this._uiPrzygotujDoWyslania.Key = "_uiPrzygotujDoWyslania";
			this._uiPrzygotujDoWyslania.Name = "_uiPrzygotujDoWyslania";
			this._uiPrzygotujDoWyslania.Text = "Przygotuj do wysłania";
			// 
			// _uiPrzejdzDoZalacznika
			// 
			this._uiPrzejdzDoZalacznika.Key = "_uiPrzejdzDoZalacznika";
			this._uiPrzejdzDoZalacznika.Name = "_uiPrzejdzDoZalacznika";
			this._uiPrzejdzDoZalacznika.Text = "Przejdź do załącznika";
			// 
			// _uiWeryfikuj1
			// 
			this._uiWeryfikuj1.Key = "_uiWeryfikuj";
			this._uiWeryfikuj1.Name = "_uiWeryfikuj1";
			// 
			// _uiPrzygotujDoWyslania1
			// 
			this._uiPrzygotujDoWyslania1.Key = "_uiPrzygotujDoWyslania";
			this._uiPrzygotujDoWyslania1.Name = "_uiPrzygotujDoWyslania1";
			// 
			// _uiPrzejdzDoZalacznika1
			// 
			this._uiPrzejdzDoZalacznika1.Key = "_uiPrzejdzDoZalacznika";
			this._uiPrzejdzDoZalacznika1.Name = "_uiPrzejdzDoZalacznika1";
			// 
			// _uiWeryfikuj2
			// 
			this._uiWeryfikuj2.Key = "_uiWeryfikuj";
			this._uiWeryfikuj2.Name = "_uiWeryfikuj2";
			// 
			// _uiPrzygotujDoWyslania2
			// 
			this._uiPrzygotujDoWyslania2.Key = "_uiPrzygotujDoWyslania";
			this._uiPrzygotujDoWyslania2.Name = "_uiPrzygotujDoWyslania2";
			// 
			// _uiPrzejdzDoZalacznika2
			// 
			this._uiPrzejdzDoZalacznika2.Key = "_uiPrzejdzDoZalacznika";
			this._uiPrzejdzDoZalacznika2.Name = "_uiPrzejdzDoZalacznika2";
			// 
			// _uiSprostuj
			// 
			this._uiSprostuj.Key = "_uiSprostuj";
			this._uiSprostuj.Name = "_uiSprostuj";
			this._uiSprostuj.Text = "Sprostuj";
			// 
			// _uiSprostuj1
			// 
			this._uiSprostuj1.Key = "_uiSprostuj";
			this._uiSprostuj1.Name = "_uiSprostuj1";
			// 
			// DokumentContent
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.uiExplorerBar);
			this.Name = "DokumentContent";
			this.Size = new System.Drawing.Size(1052, 708);
			this.Controls.SetChildIndex(this.uiGroupBox1, 0);
			this.Controls.SetChildIndex(this.uiExplorerBar, 0);
			this.Controls.SetChildIndex(this.uiOKButton, 0);
			this.Controls.SetChildIndex(this.uiAnulujButton, 0);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
			this.explorerBarContainerControl1.ResumeLayout(false);
			this.explorerBarContainerControl1.PerformLayout();
			this.explorerBarContainerControl10.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiPodpisyGrid)).EndInit();
			this.explorerBarContainerControlWPF.ResumeLayout(false);
			this.explorerBarContainerControlWPF.PerformLayout();
			this.explorerBarContainerControlWariantSredniej.ResumeLayout(false);
			this.explorerBarContainerControlWariantSredniej.PerformLayout();
			this.explorerBarContainerControl11.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
			this.uiGroupBox3.ResumeLayout(false);
			this.uiGroupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
			this.uiGroupBox2.ResumeLayout(false);
			this.explorerBarContainerControl3.ResumeLayout(false);
			this.explorerBarContainerControl2.ResumeLayout(false);
			this.explorerBarContainerControl2.PerformLayout();
			this.explorerBarContainerControl5.ResumeLayout(false);
			this.explorerBarContainerControl8.ResumeLayout(false);
			this.explorerBarContainerControl8.PerformLayout();
			this.explorerBarContainerControl4.ResumeLayout(false);
			this.explorerBarContainerControl4.PerformLayout();
			this.explorerBarContainerControlSOP.ResumeLayout(false);
			this.explorerBarContainerControlSOP.PerformLayout();
			this.explorerBarContainerControl12.ResumeLayout(false);
			this.explorerBarContainerControl12.PerformLayout();
			this.explorerBarContainerControl6.ResumeLayout(false);
			this.explorerBarContainerControl7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._uiDokumentyZwiazaneGrid)).EndInit();
			this.explorerBarContainerControl9.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiExplorerBar)).EndInit();
			this.uiExplorerBar.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
