/*
 * Shows a dispenser-level report form: it adds a dispenser picker, Trezor status fields and three
 * Trezor buttons to the shared report content. The constructor builds these controls, moves them
 * into the explorer bar's header group, enlarges that group and binds them to the report element.
 * The element must be a SprawozdanieDysponent, because both the constructor and the button
 * handlers cast it to that type. The parameterless constructor only builds the controls and adds
 * no bindings. The buttons check the status, queue the report for sending again, or open the UPO
 * through the base preview.
 */
using System;
using System.Text;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PelveVia.Ui;

using Velletec.Library.Graphics;
using Velletec.Library.UserAccess;
using DBWrapper;
using DBWrapper.Queries;

using PelveVia;

using Janus.Windows.GridEX;

using Model.Common;
using Model.Definicje;
using Model.Dotacje;
using Model.Planowanie;
using Model.Sprawozdania;


namespace Widok.Sprawozdania.AbstractContents
{
	/// <summary>
	/// Abstrakcyjna Kaytka reprezentujca abstrakcyjne sprawozdanie dysponentowe.
	/// </summary>
	public class AbstractSprawozdanieDysponentContent : AbstractSprawozdanieContent
	{
		#region Komponenty formularza - pola z danymi sprawozdania

		/// <summary>
		/// Komunikat dla dysponenta.
		/// </summary>
		protected System.Windows.Forms.Label _uiDysponentLabel;

		/// <summary>
		/// Pole kombo z wyborem dysponenta dotacji.
		/// </summary>
		protected Janus.Windows.GridEX.EditControls.MultiColumnCombo _uiDysponentMultiColumnCombo;

		#endregion

		#region Komponenty formularza - pola informujce o statusie dokumentu w systemie Trezor

		/// <summary>
		/// Komunikat dla statusu dokumentu w Trezorze.
		/// </summary>
		protected System.Windows.Forms.Label _uiStatusDokumentuTrezorLabel;

		/// <summary>
		/// Pobieranie informacji o dacie wysaniu dokumentu do Trezora.
		/// </summary>
		protected Widok.Common.Calendar _uiDataWyslaniaTrezorCalendar;

		/// <summary>
		/// Pobieranie informacji o dacie ostatniego wysanie dokumentu do Trezora.
		/// </summary>
		protected Widok.Common.Calendar _uiDataOstatniegoWyslaniaTrezorCalendar;

		/// <summary>
		/// Komunikat dla daty pierwszego wysania dokumentu do Trezora.
		/// </summary>
		protected System.Windows.Forms.Label _uiDataWyslaniaTrezorLabel;

		/// <summary>
		/// Komunikat dla daty ostatniego wysania dokumentu do Trezora.
		/// </summary>
		protected System.Windows.Forms.Label _uiDataOstatniegoWyslaniaTrezorLabel;

		/// <summary>
		/// Pole z informacj. o statusie dokumentu w systemie Trezor.
		/// </summary>
		public Janus.Windows.GridEX.EditControls.EditBox _uiStatusDokumentuTrezorEditBox;

		/// <summary>
		/// Komunikat dla numeru referencyjnego w systemie Trezor.
		/// </summary>
		protected System.Windows.Forms.Label _uiNrRefTrezorLabel;

		/// <summary>
		/// Pole z informacj. o numerze referencyjnym w systemie Trezor.
		/// </summary>
		protected Janus.Windows.GridEX.EditControls.EditBox _uiNrRefTrezorEditBox;

		#endregion

		#region Komponenty formularza - przyciski

		/// <summary>
		/// Przycisk do sprawdzania statusu w systemie Trezor.
		/// </summary>
		protected Janus.Windows.EditControls.UIButton _uiBtnCheckTrezorState;

		/// <summary>
		/// Przycisk do ponownego wysania danych do systemu Trezor.
		/// </summary>
		protected Janus.Windows.EditControls.UIButton _uiBtnSendAgainTrezor;

		/// <summary>
		/// Przycisk do pobierania UPO z systemu Trezor.
		/// </summary>
		protected Janus.Windows.EditControls.UIButton _uiBtnGetUPOTrezor;

		#endregion

		/// <summary>
		/// Wymagane przez projektanta skadniki.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Konstruktor.
		/// </summary>
		public AbstractSprawozdanieDysponentContent()
		{
			//
			// Obsuga wymaganego przez projektanta formularzy systemu Windows
			//
			InitializeComponent();
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="elem">Sprawozdanie.</param>
		/// <param name="parentContent">Zawarto nadrzdna.</param>
		public AbstractSprawozdanieDysponentContent(Element elem, AbstractContent parentContent) : base(elem, parentContent)
		{
			//
			// Obsuga wymaganego przez projektanta formularzy systemu Windows
			//
			InitializeComponent();
			// Pola dysponenta i Trezoru pod polami nagłówka, w jego grupie panelu.
			foreach (Control kontrolka in new Control[] { _uiDysponentLabel, _uiDysponentMultiColumnCombo, _uiStatusDokumentuTrezorLabel, _uiDataWyslaniaTrezorCalendar,
				_uiDataOstatniegoWyslaniaTrezorCalendar, _uiDataWyslaniaTrezorLabel, _uiStatusDokumentuTrezorEditBox, _uiNrRefTrezorLabel,
				_uiNrRefTrezorEditBox, _uiBtnCheckTrezorState, _uiBtnSendAgainTrezor, _uiBtnGetUPOTrezor })
				_uiNaglowekExplorerBarContainerControl.Controls.Add(kontrolka);
			// The header group is made tall enough for the added fields. The lowest of them, the
			// send-again and UPO buttons, sit at y 333 with height 23, so they end at 356, inside
			// 360.
			_uiExplorerBar.Groups["Naglowek"].ContainerHeight = 360;
			DodajSzczegolowosc();

			// A cast to SprawozdanieDysponent throws InvalidCastException for any other element
			// type. The list is assigned before the Value binding so the bound ID has rows to
			// match.
			_uiDysponentMultiColumnCombo.DataSource = ((SprawozdanieDysponent)_element).DysponenciDataView;
			// The bound DysponentDotacjiID is matched against the jst_ID column set as
			// ValueMember. The combo then shows that row's jst_Nazwa.
			_uiDysponentMultiColumnCombo.DataBindings.Add("Value", _element, "DysponentDotacjiID");
			// Editability follows the element's FieldReadOnly property, so the model decides when
			// the dispenser can be changed.
			_uiDysponentMultiColumnCombo.DataBindings.Add("ReadOnly", _element, "FieldReadOnly");

			// The four Trezor controls are set ReadOnly in InitializeComponent, so these bindings
			// only display values. They change when the model changes, for example after a status
			// check.
			_uiDataWyslaniaTrezorCalendar.DataBindings.Add("Value", _element, "DataWyslaniaTrezor");
			_uiNrRefTrezorEditBox.DataBindings.Add("Text", _element, "NrRefTrezor");
			_uiStatusDokumentuTrezorEditBox.DataBindings.Add("Text", _element, "StatusTrezor");
			_uiDataOstatniegoWyslaniaTrezorCalendar.DataBindings.Add("Value", _element, "DataOstatniegoWyslaniaTrezor");
		}

		/// <summary>
		/// Czyszczenie wszelkich uywanych zasobw.
		/// </summary>
		/// <param name="disposing">true, jeli usunicie zarzdzane zasoby rodowiskowe; false w przeciwnym przypadku.</param>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit dispose, not from a finalizer.
			if( disposing )
			{
				// Nothing in this class assigns components, so without this check the call below
				// would hit a null reference.
				if( components != null )
				{
					components.Dispose();
				}
			}
			// The base always runs so its own controls are released in both cases.
			base.Dispose( disposing );
		}

		#region Obsuga Web Form Designer generated code
		/// <summary>
		/// Sprawdza status sprawozdania w systemie Trezor i ustawia informacj  o statusie dokumentu w systemie Trezor
		/// </summary>
		protected void _uiBtnCheckTrezorState_Click(object sender, System.EventArgs e)
		{
			// ToString lets the test work whatever type NrRefTrezor has. An empty reference number
			// means the report has no reference number to check.
			if (((SprawozdanieDysponent)_element).NrRefTrezor.ToString() == string.Empty)
			{
				// The warning goes out through the DomainDialogE event rather than a direct
				// message box, and nothing on the element is changed.
				DomainDialogE(this, new DomainDialogEventArgs("Nie można sprawdzić statusu sprawozdania. Brak numeru referencyjnego!", DomainDialog.MessageType.Warning));
				return;
			}

			((SprawozdanieDysponent)_element).SprawdzStatusSprawozdaniaTrezor();
			((Sprawozdanie)_element).onPropertyChanged();
		}

		/// <summary>
		/// Dodaje sprawozdanie do kolejki sprawozda do wysania do systemu Trezora.
		/// </summary>
		protected void _uiBtnSendAgainTrezor_Click(object sender, System.EventArgs e)
		{
			// The element is cast once here and reused for every packet field below.
			SprawozdanieDysponent element = (SprawozdanieDysponent)_element;
			// The packet gets a fixed description, the element's packet info and document code,
			// and its XML. Whether a signature goes into the XML is read from a new
			// KomSerwSettings on each click.
			Model.Komunikacja.PaczkaKomunikacyjnaTrezor paczkaDoWyslania =
				new Model.Komunikacja.PaczkaKomunikacyjnaTrezor("Dane sprawozdawcze dla dysponenta", element.PodajInfoDoPaczkiTrezora(), element.KodDokumentuTrezor, element.CreateXmlForTrezor(new Model.Komunikacja.KomSerwSettings().TrezorWysylajPodpis))
				{
					// The object initializer attaches the report and dispenser identifiers.
					// GetType().ToString() records the full runtime type name, so a subclass is
					// stored under its own name.
					SprawozdanieId = element.ID,
					DysponentId = element.DysponentDotacjiID,
					DysponentNazwa = element.DysponentNazwa.ToString(),
					DysponentSymbol = element.DysponentSymbol.ToString(),
					TypSprawozdania = element.GetType().ToString()
				};
			// The wrapper puts the packet into the working Trezor queue. This click sends nothing
			// itself and does not refresh the form.
			new Model.Komunikacja.IPaczkaKomWrapper(paczkaDoWyslania).DodajDoRoboczejTrezor();
		}

		/// <summary>
		/// Pobiera i zapisuje UPO wysanego dokumentu z systemu Trezor
		/// </summary>
		protected void _uiBtnGetUPOTrezor_Click(object sender, System.EventArgs e)
		{
			// Passes a fixed identifier to the base class's preview generation. Unlike the status
			// check, this handler does not test for a reference number first.
			GenerujPodglad(new Guid("E1CBA009-6462-4BCF-B638-7C762D14219D"));
		}

		/// <summary>
		/// Several Trezor controls share positions, and each SetChildIndex call to 0 moves a
		/// control to the front, so the last call in the list ends on top; the constructor then moves them
		/// into the header group, where the order of its list decides instead (the first in front).
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout _uiPodpisyGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AbstractSprawozdanieDysponentContent));
			Janus.Windows.GridEX.GridEXLayout _uiDysponentMultiColumnCombo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this._uiDysponentLabel = new System.Windows.Forms.Label();
			this._uiDysponentMultiColumnCombo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this._uiStatusDokumentuTrezorLabel = new System.Windows.Forms.Label();
			this._uiDataWyslaniaTrezorCalendar = new Widok.Common.Calendar();
			this._uiDataOstatniegoWyslaniaTrezorCalendar = new Widok.Common.Calendar();
			this._uiDataWyslaniaTrezorLabel = new System.Windows.Forms.Label();
			this._uiDataOstatniegoWyslaniaTrezorLabel = new System.Windows.Forms.Label();
			this._uiStatusDokumentuTrezorEditBox = new Janus.Windows.GridEX.EditControls.EditBox();
			this._uiNrRefTrezorLabel = new System.Windows.Forms.Label();
			this._uiNrRefTrezorEditBox = new Janus.Windows.GridEX.EditControls.EditBox();
			this._uiBtnCheckTrezorState = new Janus.Windows.EditControls.UIButton();
			this._uiBtnSendAgainTrezor = new Janus.Windows.EditControls.UIButton();
			this._uiBtnGetUPOTrezor = new Janus.Windows.EditControls.UIButton();
			((System.ComponentModel.ISupportInitialize)(this.uiPodpisyGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPodpisyInfoPanel)).BeginInit();
			this.uiPodpisyInfoPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._uiDysponentMultiColumnCombo)).BeginInit();
			this.SuspendLayout();
			// 
			// _uiStatusViewer
			// 
			this._uiStatusViewer.Location = new System.Drawing.Point(16, 358);
			this._uiStatusViewer.Size = new System.Drawing.Size(549, 45);
			// 
			// _uiUwagiRIOEditBox
			// 
			this._uiUwagiRIOEditBox.Location = new System.Drawing.Point(16, 451);
			this._uiUwagiRIOEditBox.Size = new System.Drawing.Size(549, 39);
			// 
			// _uiPotwierdzoneCheckBox
			// 
			this._uiPotwierdzoneCheckBox.Size = new System.Drawing.Size(85, 17);
			// 
			// _uiJedostkoweCheckBox
			// 
			this._uiJedostkoweCheckBox.Size = new System.Drawing.Size(84, 17);
			// 
			// uiPodpisyGrid
			// 
			_uiPodpisyGrid_DesignTimeLayout.LayoutString = resources.GetString("uiPodpisyGrid_DesignTimeLayout.LayoutString");
			this.uiPodpisyGrid.DesignTimeLayout = _uiPodpisyGrid_DesignTimeLayout;
			this.uiPodpisyGrid.Location = new System.Drawing.Point(16, 243);
			this.uiPodpisyGrid.SelectedFormatStyle.BackColor = System.Drawing.Color.Empty;
			this.uiPodpisyGrid.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.Empty;
			this.uiPodpisyGrid.SelectedFormatStyle.ForeColor = System.Drawing.Color.Empty;
			this.uiPodpisyGrid.SelectedInactiveFormatStyle.BackColor = System.Drawing.Color.Empty;
			this.uiPodpisyGrid.SelectedInactiveFormatStyle.ForeColor = System.Drawing.Color.Empty;
			this.uiPodpisyGrid.Size = new System.Drawing.Size(727, 55);
			// 
			// uiPodpisyInfoPanel
			// 
			this.uiPodpisyInfoPanel.Location = new System.Drawing.Point(16, 304);
			// 
			// uiUsunPodpisButton
			// 
			this.uiUsunPodpisButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
			this.uiUsunPodpisButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
			this.uiUsunPodpisButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiUsunPodpisButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiUsunPodpisButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiUsunPodpisButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiUsunPodpisButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiUsunPodpisButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
			this.uiUsunPodpisButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiUsunPodpisButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
			this.uiUsunPodpisButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
			this.uiUsunPodpisButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			// 
			// uiDodajPodpisButton
			// 
			this.uiDodajPodpisButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
			this.uiDodajPodpisButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
			this.uiDodajPodpisButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiDodajPodpisButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiDodajPodpisButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiDodajPodpisButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiDodajPodpisButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiDodajPodpisButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
			this.uiDodajPodpisButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiDodajPodpisButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
			this.uiDodajPodpisButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
			this.uiDodajPodpisButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			// 
			// uiShowCertificateButton
			// 
			this.uiShowCertificateButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
			this.uiShowCertificateButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
			this.uiShowCertificateButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiShowCertificateButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiShowCertificateButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiShowCertificateButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiShowCertificateButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiShowCertificateButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
			this.uiShowCertificateButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiShowCertificateButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
			this.uiShowCertificateButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
			this.uiShowCertificateButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			// 
			// uiVerifyButton
			// 
			this.uiVerifyButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
			this.uiVerifyButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
			this.uiVerifyButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiVerifyButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiVerifyButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiVerifyButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiVerifyButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiVerifyButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
			this.uiVerifyButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiVerifyButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
			this.uiVerifyButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
			this.uiVerifyButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			// 
			// uiSprawdzSpojnoscButton
			// 
			this.uiSprawdzSpojnoscButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
			this.uiSprawdzSpojnoscButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
			this.uiSprawdzSpojnoscButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiSprawdzSpojnoscButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiSprawdzSpojnoscButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiSprawdzSpojnoscButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiSprawdzSpojnoscButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiSprawdzSpojnoscButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
			this.uiSprawdzSpojnoscButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiSprawdzSpojnoscButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
			this.uiSprawdzSpojnoscButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
			this.uiSprawdzSpojnoscButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			// 
			// uiDodajOdmoweButton
			// 
			this.uiDodajOdmoweButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
			this.uiDodajOdmoweButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
			this.uiDodajOdmoweButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiDodajOdmoweButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiDodajOdmoweButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiDodajOdmoweButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiDodajOdmoweButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiDodajOdmoweButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
			this.uiDodajOdmoweButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiDodajOdmoweButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
			this.uiDodajOdmoweButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
			this.uiDodajOdmoweButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			// 
			// _uiUwagiJSTEditBox
			// 
			this._uiUwagiJSTEditBox.Location = new System.Drawing.Point(16, 409);
			this._uiUwagiJSTEditBox.Size = new System.Drawing.Size(549, 36);
			// 
			// uiVerifyAllSignaturesCheckBox
			// 
			this.uiVerifyAllSignaturesCheckBox.Size = new System.Drawing.Size(69, 17);
			// 
			// uiAnulujButton
			// 
			this.uiAnulujButton.Location = new System.Drawing.Point(760, 848);
			this.uiAnulujButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
			this.uiAnulujButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
			this.uiAnulujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiAnulujButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiAnulujButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiAnulujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
			this.uiAnulujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
			this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
			this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			// 
			// uiOKButton
			// 
			this.uiOKButton.Location = new System.Drawing.Point(672, 848);
			this.uiOKButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
			this.uiOKButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
			this.uiOKButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiOKButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiOKButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiOKButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiOKButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiOKButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
			this.uiOKButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiOKButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
			this.uiOKButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
			this.uiOKButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.Location = new System.Drawing.Point(8, 512);
			this.uiGroupBox1.TabIndex = 19;
			// 
			// uiCommandBar1
			// 
			this.uiCommandBar1.Size = new System.Drawing.Size(584, 26);
			// 
			// uiCommandBar3
			// 
			this.uiCommandBar3.Size = new System.Drawing.Size(543, 28);
			// 
			// _uiDysponentLabel
			// 
			this._uiDysponentLabel.BackColor = System.Drawing.Color.Transparent;
			this._uiDysponentLabel.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this._uiDysponentLabel.Location = new System.Drawing.Point(8, 108);
			this._uiDysponentLabel.Name = "_uiDysponentLabel";
			this._uiDysponentLabel.Size = new System.Drawing.Size(100, 16);
			this._uiDysponentLabel.TabIndex = 14;
			this._uiDysponentLabel.Text = "Dysponent";
			// 
			// _uiDysponentMultiColumnCombo
			// 
			_uiDysponentMultiColumnCombo_DesignTimeLayout.LayoutString = resources.GetString("_uiDysponentMultiColumnCombo_DesignTimeLayout.LayoutString");
			this._uiDysponentMultiColumnCombo.DesignTimeLayout = _uiDysponentMultiColumnCombo_DesignTimeLayout;
			this._uiDysponentMultiColumnCombo.DisplayMember = "jst_Nazwa";
			this._uiDysponentMultiColumnCombo.Location = new System.Drawing.Point(136, 104);
			this._uiDysponentMultiColumnCombo.Name = "_uiDysponentMultiColumnCombo";
			this._uiDysponentMultiColumnCombo.SelectedIndex = -1;
			this._uiDysponentMultiColumnCombo.SelectedItem = null;
			this._uiDysponentMultiColumnCombo.Size = new System.Drawing.Size(392, 20);
			this._uiDysponentMultiColumnCombo.TabIndex = 15;
			this._uiDysponentMultiColumnCombo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this._uiDysponentMultiColumnCombo.ValueMember = "jst_ID";
			this._uiDysponentMultiColumnCombo.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
			// 
			// _uiStatusDokumentuTrezorLabel
			// 
			this._uiStatusDokumentuTrezorLabel.BackColor = System.Drawing.Color.Transparent;
			this._uiStatusDokumentuTrezorLabel.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this._uiStatusDokumentuTrezorLabel.Location = new System.Drawing.Point(8, 196);
			this._uiStatusDokumentuTrezorLabel.Name = "_uiStatusDokumentuTrezorLabel";
			this._uiStatusDokumentuTrezorLabel.Size = new System.Drawing.Size(187, 16);
			this._uiStatusDokumentuTrezorLabel.TabIndex = 30;
			this._uiStatusDokumentuTrezorLabel.Text = "Status dokumentu w systemie Trezor";
			// 
			// _uiDataWyslaniaTrezorCalendar
			// 
			this._uiDataWyslaniaTrezorCalendar.Location = new System.Drawing.Point(264, 140);
			this._uiDataWyslaniaTrezorCalendar.Name = "_uiDataWyslaniaTrezorCalendar";
			this._uiDataWyslaniaTrezorCalendar.ReadOnly = true;
			this._uiDataWyslaniaTrezorCalendar.Size = new System.Drawing.Size(128, 20);
			this._uiDataWyslaniaTrezorCalendar.TabIndex = 35;
			this._uiDataWyslaniaTrezorCalendar.Value = new System.DateTime(2005, 6, 9, 0, 0, 0, 0);
			// 
			// _uiDataOstatniegoWyslaniaTrezorCalendar
			// 
			this._uiDataOstatniegoWyslaniaTrezorCalendar.Location = new System.Drawing.Point(264, 166);
			this._uiDataOstatniegoWyslaniaTrezorCalendar.Name = "_uiDataOstatniegoWyslaniaTrezorCalendar";
			this._uiDataOstatniegoWyslaniaTrezorCalendar.ReadOnly = true;
			this._uiDataOstatniegoWyslaniaTrezorCalendar.Size = new System.Drawing.Size(128, 20);
			this._uiDataOstatniegoWyslaniaTrezorCalendar.TabIndex = 35;
			this._uiDataOstatniegoWyslaniaTrezorCalendar.Value = new System.DateTime(2005, 6, 9, 0, 0, 0, 0);
			// 
			// _uiDataWyslaniaTrezorLabel
			// 
			this._uiDataWyslaniaTrezorLabel.BackColor = System.Drawing.Color.Transparent;
			this._uiDataWyslaniaTrezorLabel.Location = new System.Drawing.Point(8, 144);
			this._uiDataWyslaniaTrezorLabel.Name = "_uiDataWyslaniaTrezorLabel";
			this._uiDataWyslaniaTrezorLabel.Size = new System.Drawing.Size(189, 16);
			this._uiDataWyslaniaTrezorLabel.TabIndex = 34;
			this._uiDataWyslaniaTrezorLabel.Text = "Data pierwszej wysyłki do systemu Trezor";
			// 
			// _uiDataOstatniegoWyslaniaTrezorLabel
			// 
			this._uiDataOstatniegoWyslaniaTrezorLabel.BackColor = System.Drawing.Color.Transparent;
			this._uiDataOstatniegoWyslaniaTrezorLabel.Location = new System.Drawing.Point(8, 196);
			this._uiDataOstatniegoWyslaniaTrezorLabel.Name = "_uiDataOstatniegoWyslaniaTrezorLabel";
			this._uiDataOstatniegoWyslaniaTrezorLabel.Size = new System.Drawing.Size(189, 16);
			this._uiDataOstatniegoWyslaniaTrezorLabel.TabIndex = 34;
			this._uiDataOstatniegoWyslaniaTrezorLabel.Text = "Data ostatniej wysyłki do systemu Trezor";
			// 
			// _uiStatusDokumentuTrezorEditBox
			// 
			this._uiStatusDokumentuTrezorEditBox.Location = new System.Drawing.Point(244, 192);
			this._uiStatusDokumentuTrezorEditBox.Multiline = true;
			this._uiStatusDokumentuTrezorEditBox.Name = "_uiStatusDokumentuTrezorEditBox";
			this._uiStatusDokumentuTrezorEditBox.ReadOnly = true;
			this._uiStatusDokumentuTrezorEditBox.Size = new System.Drawing.Size(260, 80);
			this._uiStatusDokumentuTrezorEditBox.TabIndex = 36;
			this._uiStatusDokumentuTrezorEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this._uiStatusDokumentuTrezorEditBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
			// 
			// _uiNrRefTrezorLabel
			// 
			this._uiNrRefTrezorLabel.BackColor = System.Drawing.Color.Transparent;
			this._uiNrRefTrezorLabel.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this._uiNrRefTrezorLabel.Location = new System.Drawing.Point(8, 222);
			this._uiNrRefTrezorLabel.Name = "_uiNrRefTrezorLabel";
			this._uiNrRefTrezorLabel.Size = new System.Drawing.Size(187, 16);
			this._uiNrRefTrezorLabel.TabIndex = 37;
			this._uiNrRefTrezorLabel.Text = "Nr referencyjny w systemie Trezor";
			// 
			// _uiNrRefTrezorEditBox
			// 
			this._uiNrRefTrezorEditBox.Location = new System.Drawing.Point(244, 218);
			this._uiNrRefTrezorEditBox.Name = "_uiNrRefTrezorEditBox";
			this._uiNrRefTrezorEditBox.ReadOnly = true;
			this._uiNrRefTrezorEditBox.Size = new System.Drawing.Size(260, 20);
			this._uiNrRefTrezorEditBox.TabIndex = 38;
			this._uiNrRefTrezorEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this._uiNrRefTrezorEditBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
			// 
			// _uiBtnCheckTrezorState
			// 
			this._uiBtnCheckTrezorState.Location = new System.Drawing.Point(378, 191);
			this._uiBtnCheckTrezorState.Name = "_uiBtnCheckTrezorState";
			this._uiBtnCheckTrezorState.Size = new System.Drawing.Size(260, 23);
			this._uiBtnCheckTrezorState.TabIndex = 40;
			this._uiBtnCheckTrezorState.Text = "Sprawdź status";
			this._uiBtnCheckTrezorState.Click += new System.EventHandler(this._uiBtnCheckTrezorState_Click);
			// 
			// _uiBtnSendAgainTrezor
			// 
			this._uiBtnSendAgainTrezor.Location = new System.Drawing.Point(8, 333);
			this._uiBtnSendAgainTrezor.Name = "_uiBtnSendAgainTrezor";
			this._uiBtnSendAgainTrezor.Size = new System.Drawing.Size(129, 23);
			this._uiBtnSendAgainTrezor.TabIndex = 40;
			this._uiBtnSendAgainTrezor.Text = "Wyślij ponownie";
			this._uiBtnSendAgainTrezor.Click += new System.EventHandler(this._uiBtnSendAgainTrezor_Click);
			// 
			// _uiBtnGetUPOTrezor
			// 
			this._uiBtnGetUPOTrezor.Location = new System.Drawing.Point(145, 333);
			this._uiBtnGetUPOTrezor.Name = "_uiBtnGetUPOTrezor";
			this._uiBtnGetUPOTrezor.Size = new System.Drawing.Size(129, 23);
			this._uiBtnGetUPOTrezor.TabIndex = 40;
			this._uiBtnGetUPOTrezor.Text = "Pobierz UPO";
			this._uiBtnGetUPOTrezor.Click += new System.EventHandler(this._uiBtnGetUPOTrezor_Click);
			// 
			// AbstractSprawozdanieDysponentContent
			// 
			this.Controls.Add(this._uiBtnCheckTrezorState);
			this.Controls.Add(this._uiBtnSendAgainTrezor);
			this.Controls.Add(this._uiNrRefTrezorEditBox);
			this.Controls.Add(this._uiNrRefTrezorLabel);
			this.Controls.Add(this._uiStatusDokumentuTrezorEditBox);
			this.Controls.Add(this._uiDataWyslaniaTrezorCalendar);
			this.Controls.Add(this._uiDataOstatniegoWyslaniaTrezorCalendar);
			this.Controls.Add(this._uiDataWyslaniaTrezorLabel);
			this.Controls.Add(this._uiStatusDokumentuTrezorLabel);
			this.Controls.Add(this._uiDysponentMultiColumnCombo);
			this.Controls.Add(this._uiDysponentLabel);
			this.Controls.Add(this._uiBtnGetUPOTrezor);
			this.Name = "AbstractSprawozdanieDysponentContent";
			this.Size = new System.Drawing.Size(584, 568);
			this.Controls.SetChildIndex(this._uiAgregacjeGrid, 0);
			this.Controls.SetChildIndex(this._uiUmiejscowieniePodpisowLabel, 0);
			this.Controls.SetChildIndex(this._uiUmiejscowieniePodpisowCombo, 0);
			this.Controls.SetChildIndex(this._uiUmiejscowieniePodpisowKtoKiedyLabel, 0);
			this.Controls.SetChildIndex(this._uiDataWyslaniaGusLabel, 0);
			this.Controls.SetChildIndex(this._uiDataWyslaniaGusCalendar, 0);
			this.Controls.SetChildIndex(this._uiBtnSendAgainGus, 0);
			this.Controls.SetChildIndex(this._uiDataOstatniegoWyslaniaGusCalendar, 0);
			this.Controls.SetChildIndex(this._uiDataOstatniegoWyslaniaGusLabel, 0);
			this.Controls.SetChildIndex(this._uiBtnGetUPOTrezor, 0);
			this.Controls.SetChildIndex(this._uiPotwierdzoneCheckBox, 0);
			this.Controls.SetChildIndex(this._uiJedostkoweCheckBox, 0);
			this.Controls.SetChildIndex(this.uiPodpisyGrid, 0);
			this.Controls.SetChildIndex(this.uiPodpisyInfoPanel, 0);
			this.Controls.SetChildIndex(this._uiBledyGrid, 0);
			this.Controls.SetChildIndex(this._uiDysponentLabel, 0);
			this.Controls.SetChildIndex(this._uiDysponentMultiColumnCombo, 0);
			this.Controls.SetChildIndex(this.uiGroupBox1, 0);
			this.Controls.SetChildIndex(this._uiDataWyslaniaRIOLabel, 0);
			this.Controls.SetChildIndex(this._uiDataWyslaniaJSTLabel, 0);
			this.Controls.SetChildIndex(this._uiJednostkaLabel, 0);
			this.Controls.SetChildIndex(this.uiOKButton, 0);
			this.Controls.SetChildIndex(this.uiAnulujButton, 0);
			this.Controls.SetChildIndex(this._uiDataSprawozdaniaLabel, 0);
			this.Controls.SetChildIndex(this._uiDataSprawozdaniaCalendar, 0);
			this.Controls.SetChildIndex(this._uiOkresSprawozdawczyLabel, 0);
			this.Controls.SetChildIndex(this._uiOkresSprawozdawczyComboBox, 0);
			this.Controls.SetChildIndex(this._uiDataWyslaniaJSTCalendar, 0);
			this.Controls.SetChildIndex(this._uiDataWyslaniaRIOCalendar, 0);
			this.Controls.SetChildIndex(this._uiStatusViewer, 0);
			this.Controls.SetChildIndex(this._uiUwagiJSTEditBox, 0);
			this.Controls.SetChildIndex(this._uiUwagiRIOEditBox, 0);
			this.Controls.SetChildIndex(this._uiJednostkaBestiaJSTCombo, 0);
			this.Controls.SetChildIndex(this._uiWersjaEditBox, 0);
			this.Controls.SetChildIndex(this._uiWersjaLabel, 0);
			this.Controls.SetChildIndex(this._uiZnacznikEditBox, 0);
			this.Controls.SetChildIndex(this._uiZnacznikLabel, 0);
			this.Controls.SetChildIndex(this._uiStatusDokumentuTrezorLabel, 0);
			this.Controls.SetChildIndex(this._uiDataWyslaniaTrezorLabel, 0);
			this.Controls.SetChildIndex(this._uiDataOstatniegoWyslaniaTrezorCalendar, 0);
			this.Controls.SetChildIndex(this._uiDataWyslaniaTrezorCalendar, 0);
			this.Controls.SetChildIndex(this._uiStatusDokumentuTrezorEditBox, 0);
			this.Controls.SetChildIndex(this._uiNrRefTrezorLabel, 0);
			this.Controls.SetChildIndex(this._uiNrRefTrezorEditBox, 0);
			this.Controls.SetChildIndex(this._uiBtnSendAgainTrezor, 0);
			this.Controls.SetChildIndex(this._uiBtnCheckTrezorState, 0);
			((System.ComponentModel.ISupportInitialize)(this.uiPodpisyGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPodpisyInfoPanel)).EndInit();
			this.uiPodpisyInfoPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._uiDysponentMultiColumnCombo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
