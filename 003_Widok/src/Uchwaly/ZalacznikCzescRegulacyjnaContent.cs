/*
 * A WinForms detail view for a regulatory-part attachment: it shows the attachment's item table in
 * a grid whose enabled, add, delete and edit flags follow the element's AllowEdit. It picks a
 * per-cell editor from the element's current data type and writes each edited value back as a
 * string. A verification panel hosts an error grid, filled once the document's verifier reports it
 * is loaded, while manual or real-time verification refreshes the item grid on the control's
 * thread. OK saves the whole document and closes only on success, and Dispose unhooks the handlers
 * attached to the document and verifier.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PelveVia.Ui;
using Velletec.Library.Grid;
using Widok.Commands;
using Widok.Common;
using Model.Commands;
using Model.Common;
using Model.Basic;
using Model.Settings;
using Model.Uchwaly;

namespace Widok.Uchwaly
{
	/// <summary>
	/// Opis rozszerzonych własności dostępnych w widoku szczegółów.
	/// </summary>
	public class ZalacznikCzescRegulacyjnaContent : BestiaDetailedContentUI
	{
		#region Components

		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl1;
		private BestiaExplorerBar explorerBar;
		/// <summary>
		/// Item grid bound to the element's Tabela; its primary key column is the ID name from
		/// NameFactory, set in the constructor over the designer's empty value.
		/// </summary>
		private Grid _uiPozycjeGrid;
		private BestiaUIButton _uiWybierzButton;
		protected BestiaUIButton _uiUsunPozycje;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl2;
		private Janus.Windows.EditControls.UICheckBox _uiWeryfikacjaOnlineCheckBox;
		private BestiaUIButton _uiWeryfikujButton;
		/// <summary>
		/// Error grid whose data source is the verifier's TabelaBledow, assigned on the first
		/// WeryfikatorLoaded.
		/// </summary>
		private BestiaBledyGrid _uiBledyGrid;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		#region Constructors

		/// <summary>
		/// Rozszerzony konstruktor klasy <see cref="ZalacznikCzescRegulacyjnaContent">ZalacznikCzescRegulacyjnaContent</see>.
		/// </summary>
		public ZalacznikCzescRegulacyjnaContent(Element element, AbstractContent parent)
			: base(element, parent)
		{
			InitializeComponent();
			// The window caption joins the document's display name and the attachment name with "
			// - ", while the tab shows only the attachment name.
			Caption = ((Zalacznik)element).Dokument.NazwaDlaUzytkownika + " - " + ((Zalacznik)element).Nazwa;
			CaptionOnTab = ((Zalacznik)element).Nazwa;

			// These bindings override the designer defaults (add and delete off, edit on), so
			// every flag tracks AllowEdit whenever the element changes it.
			_uiWybierzButton.DataBindings.Add("Enabled", _element, "AllowEdit");

			_uiPozycjeGrid.DataBindings.Add("Enabled", _element, "AllowEdit");
			_uiPozycjeGrid.DataBindings.Add("AllowAddNewBoolean", _element, "AllowEdit");
			_uiPozycjeGrid.DataBindings.Add("AllowDeleteBoolean", _element, "AllowEdit");
			_uiPozycjeGrid.DataBindings.Add("AllowEditBoolean", _element, "AllowEdit");

			_uiPozycjeGrid.SetDataSource("", ((ZalacznikCzescRegulacyjna)element).Tabela, false);
			_uiPozycjeGrid.PrimaryKeyColumn = DBWrapper.NameFactory.uch_czRegulacyjna.ID;

			// Keeps the primary keys of the selected grid rows in step with the element's
			// selected-rows property, so element-side actions can see the user's selection.
			BindingManager.Add(new Widok.Bindings.JanusGridRowsPrimaryKeysBinder(_uiPozycjeGrid, ((ZalacznikCzescRegulacyjna)element).BindowalneWlasciwosci_SelectedRowsGuid));

			// The layout marks the value column czr_Wartosc as EditType Custom, so editing it goes
			// through these two handlers.
			_uiPozycjeGrid.InitCustomEdit +=new Janus.Windows.GridEX.InitCustomEditEventHandler(_uiPozycjeGrid_InitCustomEdit);
			_uiPozycjeGrid.EndCustomEdit += new Janus.Windows.GridEX.EndCustomEditEventHandler(_uiPozycjeGrid_EndCustomEdit);

			((Zalacznik)(ZalacznikCzescRegulacyjna)element).Dokument.WeryfikatorLoaded += new EventHandler(Dokument_WeryfikatorLoaded);
			// Commits any pending cell edit into the data table when the grid loses focus.
			_uiPozycjeGrid.LostFocus += new EventHandler(_uiPozycjeGrid_LostFocus);

			PrzypiszKlawiszF1(this);
		}

		/// <summary>
		/// Designer-time constructor: no element, so no bindings or event hooks; Dispose skips
		/// unhooking when _element is null.
		/// </summary>
		public ZalacznikCzescRegulacyjnaContent()
		{
			InitializeComponent();
			PrzypiszKlawiszF1(this);
		}

		#endregion

		#region TearDown

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
				// Removing with a new delegate instance works because delegate removal matches on
				// target and method.
				if (_element != null)
				{
					((Zalacznik)(ZalacznikCzescRegulacyjna)_element).Dokument.WeryfikatorLoaded -= new EventHandler(Dokument_WeryfikatorLoaded);
					// Weryfikator is only touched here when WeryfikatorZaladowany is true,
					// mirroring the conditions under which PoWeryfikacji was attached.
					if (((Zalacznik)((ZalacznikCzescRegulacyjna)_element)).Dokument.WeryfikatorZaladowany)
						((Zalacznik)((ZalacznikCzescRegulacyjna)_element)).Dokument.Weryfikator.PoWeryfikacji -= new EventHandler(Weryfikator_PoWeryfikacji);
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Janus.Windows.GridEX.GridEXLayout _uiPozycjeGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup2 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ZalacznikCzescRegulacyjnaContent));
            this.explorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiPozycjeGrid = new Velletec.Library.Grid.Grid();
            this.explorerBarContainerControl2 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this._uiBledyGrid = new Widok.Common.BestiaBledyGrid();
            this._uiWeryfikacjaOnlineCheckBox = new Janus.Windows.EditControls.UICheckBox();
            this._uiWeryfikujButton = new Widok.Common.BestiaUIButton();
            this.explorerBar = new Widok.Common.BestiaExplorerBar();
            this._uiWybierzButton = new Widok.Common.BestiaUIButton();
            this._uiUsunPozycje = new Widok.Common.BestiaUIButton();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            this.explorerBarContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiPozycjeGrid)).BeginInit();
            this.explorerBarContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
            this.explorerBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiAnulujButton
            // 
            this.uiAnulujButton.Location = new System.Drawing.Point(699, 500);
            this.uiAnulujButton.Name = "uiAnulujButton";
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
            this.uiOKButton.Location = new System.Drawing.Point(568, 500);
            this.uiOKButton.Name = "uiOKButton";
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
            this.uiGroupBox1.Controls.Add(this._uiUsunPozycje);
            this.uiGroupBox1.Controls.Add(this._uiWybierzButton);
            this.uiGroupBox1.Location = new System.Drawing.Point(3, 485);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(780, 48);
            // 
            // uiCommandBar1
            // 
            this.uiCommandBar1.Name = "uiCommandBar1";
            this.uiCommandBar1.Size = new System.Drawing.Size(784, 24);
            // 
            // uiCommandBar2
            // 
            this.uiCommandBar2.Name = "uiCommandBar2";
            // 
            // uiCommandBar3
            // 
            this.uiCommandBar3.Name = "uiCommandBar3";
            // 
            // explorerBarContainerControl1
            // 
            this.explorerBarContainerControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerBarContainerControl1.Controls.Add(this._uiPozycjeGrid);
            this.explorerBarContainerControl1.Location = new System.Drawing.Point(4, 27);
            this.explorerBarContainerControl1.Name = "explorerBarContainerControl1";
            this.explorerBarContainerControl1.Size = new System.Drawing.Size(776, 431);
            this.explorerBarContainerControl1.TabIndex = 1;
            // 
            // _uiPozycjeGrid
            // 
            this._uiPozycjeGrid.AddRecordContextMenuEnable = true;
            this._uiPozycjeGrid.AllowAddNewBoolean = false;
            this._uiPozycjeGrid.AllowDeleteBoolean = false;
            this._uiPozycjeGrid.AllowEditBoolean = true;
            this._uiPozycjeGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiPozycjeGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Up" +
                "uść nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
            this._uiPozycjeGrid.DataSourceID = null;
            this._uiPozycjeGrid.DefaultLayoutName = "";
            this._uiPozycjeGrid.DeleteRecordContextMenuEnable = false;
            _uiPozycjeGrid_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"czr_ID\"><Caption>czr_ID</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>czr_ID</DataMember><Key>czr_ID</Key><Position>0</Position><Visible>False</Visible></Column0><Column1 ID=\"czr_pl_ID\"><Caption>czr_pl_ID</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>czr_pl_ID</DataMember><Key>czr_pl_ID</Key><Position>1</Position><Visible>False</Visible></Column1><Column2 ID=\"czr_crs_ID\"><Caption>czr_crs_ID</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>czr_crs_ID</DataMember><Key>czr_crs_ID</Key><Position>2</Position><Visible>False</Visible></Column2><Column3 ID=\"crs_nazwa\"><Caption>Pozycja</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>crs_nazwa</DataMember><EditType>NoEdit</EditType><Key>crs_nazwa</Key><MaxLength>50</MaxLength><Position>3</Position><Selectable>False</Selectable><Width>518</Width><WordWrap>True</WordWrap></Column3><Column4 ID=\"czr_Wartosc\"><Caption>Wartość</Caption><DataMember>czr_Wartosc</DataMember><EditType>Custom</EditType><Key>czr_Wartosc</Key><LineAlignment>Far</LineAlignment><MaxLength>50</MaxLength><Position>4</Position><Width>144</Width></Column4><Column5 ID=\"crs_ID\"><Caption>crs_ID</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>crs_ID</DataMember><Key>crs_ID</Key><Position>5</Position><Visible>False</Visible></Column5><Column6 ID=\"crs_Typ_slo_ID\"><Caption>crs_Typ_slo_ID</Caption><DataMember>crs_Typ_slo_ID</DataMember><Key>crs_Typ_slo_ID</Key><Position>6</Position><Visible>False</Visible></Column6><Column7 ID=\"crs_DataOd\"><Caption>crs_DataOd</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>crs_DataOd</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>crs_DataOd</Key><Position>7</Position><Visible>False</Visible></Column7><Column8 ID=\"crs_DataDo\"><Caption>crs_DataDo</Caption><DataMember>crs_DataDo</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>crs_DataDo</Key><Position>8</Position><Visible>False</Visible></Column8><Column9 ID=\"crs_mslo_ID\"><Caption>crs_mslo_ID</Caption><DataMember>crs_mslo_ID</DataMember><Key>crs_mslo_ID</Key><Position>9</Position><Visible>False</Visible></Column9></Columns><GroupCondition ID=\"\" /><RowHeight>30</RowHeight></RootTable></GridEXLayoutData>";
            this._uiPozycjeGrid.DesignTimeLayout = _uiPozycjeGrid_DesignTimeLayout;
            this._uiPozycjeGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Default;
            this._uiPozycjeGrid.EditRecordContextMenuEnable = true;
            this._uiPozycjeGrid.ExportToExcelContextMenuEnabled = true;
            this._uiPozycjeGrid.FindContextMenuEnable = true;
            this._uiPozycjeGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._uiPozycjeGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
            this._uiPozycjeGrid.GroupByBoxVisible = false;
            this._uiPozycjeGrid.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this._uiPozycjeGrid.Location = new System.Drawing.Point(0, -4);
            this._uiPozycjeGrid.Name = "_uiPozycjeGrid";
            this._uiPozycjeGrid.PLUSSignAlwaysInHierarchical = false;
            this._uiPozycjeGrid.PrimaryKeyColumn = "";
            this._uiPozycjeGrid.PrintPreviewContextMenuEnabled = true;
            this._uiPozycjeGrid.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this._uiPozycjeGrid.SaveResourcesInLayout = true;
            this._uiPozycjeGrid.ShowColumnsContextMenuEnable = true;
            this._uiPozycjeGrid.Size = new System.Drawing.Size(776, 431);
            this._uiPozycjeGrid.TabIndex = 0;
            this._uiPozycjeGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // explorerBarContainerControl2
            // 
            this.explorerBarContainerControl2.Controls.Add(this._uiBledyGrid);
            this.explorerBarContainerControl2.Controls.Add(this._uiWeryfikacjaOnlineCheckBox);
            this.explorerBarContainerControl2.Controls.Add(this._uiWeryfikujButton);
            this.explorerBarContainerControl2.Location = new System.Drawing.Point(4, 270);
            this.explorerBarContainerControl2.Name = "explorerBarContainerControl2";
            this.explorerBarContainerControl2.Size = new System.Drawing.Size(776, 215);
            this.explorerBarContainerControl2.TabIndex = 2;
            // 
            // _uiBledyGrid
            // 
            this._uiBledyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiBledyGrid.Location = new System.Drawing.Point(0, 0);
            this._uiBledyGrid.Name = "_uiBledyGrid";
            this._uiBledyGrid.Size = new System.Drawing.Size(776, 176);
            this._uiBledyGrid.TabIndex = 11;
            // 
            // _uiWeryfikacjaOnlineCheckBox
            // 
            this._uiWeryfikacjaOnlineCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._uiWeryfikacjaOnlineCheckBox.BackColor = System.Drawing.Color.Transparent;
            this._uiWeryfikacjaOnlineCheckBox.Location = new System.Drawing.Point(92, 182);
            this._uiWeryfikacjaOnlineCheckBox.Name = "_uiWeryfikacjaOnlineCheckBox";
            this._uiWeryfikacjaOnlineCheckBox.Size = new System.Drawing.Size(186, 23);
            this._uiWeryfikacjaOnlineCheckBox.TabIndex = 10;
            this._uiWeryfikacjaOnlineCheckBox.Text = "Weryfikuj w czasie rzeczywistym";
            this._uiWeryfikacjaOnlineCheckBox.CheckedChanged += new System.EventHandler(this._uiWeryfikacjaOnlineCheckBox_CheckedChanged);
            // 
            // _uiWeryfikujButton
            // 
            this._uiWeryfikujButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._uiWeryfikujButton.Appearance = Janus.Windows.UI.Appearance.Office2007;
            this._uiWeryfikujButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiWeryfikujButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this._uiWeryfikujButton.Location = new System.Drawing.Point(8, 182);
            this._uiWeryfikujButton.Name = "_uiWeryfikujButton";
            this._uiWeryfikujButton.ShowFocusRectangle = false;
            this._uiWeryfikujButton.Size = new System.Drawing.Size(75, 23);
            this._uiWeryfikujButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this._uiWeryfikujButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this._uiWeryfikujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWeryfikujButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiWeryfikujButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiWeryfikujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWeryfikujButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiWeryfikujButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this._uiWeryfikujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWeryfikujButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this._uiWeryfikujButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this._uiWeryfikujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWeryfikujButton.TabIndex = 9;
            this._uiWeryfikujButton.Text = "Weryfikuj";
            this._uiWeryfikujButton.UseThemes = false;
            this._uiWeryfikujButton.Click += new System.EventHandler(this._uiWeryfikujButton_Click);
            // 
            // explorerBar
            // 
            this.explorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.WindowsXP;
            this.explorerBar.Controls.Add(this.explorerBarContainerControl1);
            this.explorerBar.Controls.Add(this.explorerBarContainerControl2);
            this.explorerBar.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
            explorerBarGroup1.Container = true;
            explorerBarGroup1.ContainerControl = this.explorerBarContainerControl1;
            explorerBarGroup1.ContainerHeight = 432;
            explorerBarGroup1.Expandable = false;
            explorerBarGroup1.Key = "Group1";
            explorerBarGroup1.Text = "Dane podstawowe";
            explorerBarGroup2.Container = true;
            explorerBarGroup2.ContainerControl = this.explorerBarContainerControl2;
            explorerBarGroup2.ContainerHeight = 216;
            explorerBarGroup2.Expanded = false;
            explorerBarGroup2.Key = "Group2";
            explorerBarGroup2.SpecialGroup = true;
            explorerBarGroup2.Text = "Wyniki weryfikacji";
            this.explorerBar.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            explorerBarGroup1,
            explorerBarGroup2});
            this.explorerBar.GroupSeparation = 3;
            this.explorerBar.GroupsFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
            this.explorerBar.HoverItemFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
            this.explorerBar.ItemsFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.WindowsXP;
            this.explorerBar.LeftMargin = 1;
            this.explorerBar.Location = new System.Drawing.Point(0, 0);
            this.explorerBar.Name = "explorerBar";
            this.explorerBar.RightMargin = 1;
            this.explorerBar.Size = new System.Drawing.Size(784, 487);
            this.explorerBar.TabIndex = 10;
            this.explorerBar.Text = "explorerBar1";
            this.explorerBar.TopMargin = 1;
            // 
            // _uiWybierzButton
            // 
            this._uiWybierzButton.Appearance = Janus.Windows.UI.Appearance.Office2007;
            this._uiWybierzButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiWybierzButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this._uiWybierzButton.Icon = ((System.Drawing.Icon)(resources.GetObject("_uiWybierzButton.Icon")));
            this._uiWybierzButton.Location = new System.Drawing.Point(12, 16);
            this._uiWybierzButton.Name = "_uiWybierzButton";
            this._uiWybierzButton.ShowFocusRectangle = false;
            this._uiWybierzButton.Size = new System.Drawing.Size(75, 23);
            this._uiWybierzButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this._uiWybierzButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this._uiWybierzButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWybierzButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiWybierzButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiWybierzButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWybierzButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiWybierzButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this._uiWybierzButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWybierzButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this._uiWybierzButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this._uiWybierzButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWybierzButton.TabIndex = 0;
            this._uiWybierzButton.Text = "Wybierz";
            this._uiWybierzButton.UseThemes = false;
            this._uiWybierzButton.Click += new System.EventHandler(this._uiWybierzButton_Click);
            // 
            // _uiUsunPozycje
            // 
            this._uiUsunPozycje.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._uiUsunPozycje.Appearance = Janus.Windows.UI.Appearance.Office2007;
            this._uiUsunPozycje.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiUsunPozycje.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this._uiUsunPozycje.Icon = ((System.Drawing.Icon)(resources.GetObject("_uiUsunPozycje.Icon")));
            this._uiUsunPozycje.Location = new System.Drawing.Point(96, 16);
            this._uiUsunPozycje.Name = "_uiUsunPozycje";
            this._uiUsunPozycje.ShowFocusRectangle = false;
            this._uiUsunPozycje.Size = new System.Drawing.Size(75, 23);
            this._uiUsunPozycje.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this._uiUsunPozycje.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this._uiUsunPozycje.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiUsunPozycje.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiUsunPozycje.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiUsunPozycje.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiUsunPozycje.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiUsunPozycje.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this._uiUsunPozycje.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiUsunPozycje.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this._uiUsunPozycje.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this._uiUsunPozycje.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiUsunPozycje.TabIndex = 10;
            this._uiUsunPozycje.Text = "Usuń";
            this._uiUsunPozycje.UseThemes = false;
            this._uiUsunPozycje.Click += new System.EventHandler(this._uiUsunPozycje_Click);
            // 
            // ZalacznikCzescRegulacyjnaContent
            // 
            this.Controls.Add(this.explorerBar);
            this.Name = "ZalacznikCzescRegulacyjnaContent";
            this.Size = new System.Drawing.Size(784, 536);
            this.Controls.SetChildIndex(this.explorerBar, 0);
            this.Controls.SetChildIndex(this.uiGroupBox1, 0);
            this.Controls.SetChildIndex(this.uiOKButton, 0);
            this.Controls.SetChildIndex(this.uiAnulujButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            this.explorerBarContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiPozycjeGrid)).EndInit();
            this.explorerBarContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
            this.explorerBar.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        private void _uiWybierzButton_Click(object sender, EventArgs e)
		{
            // Shows whatever WybierzUpowaznienie returns in an object viewer owned by this
            // control.
            BestiaObjectViewer.DisplayObject(((ZalacznikCzescRegulacyjna)_element).WybierzUpowaznienie(), this);

		}
		#endregion

		#region Inne handlery

        private void _uiPozycjeGrid_InitCustomEdit(object sender, Janus.Windows.GridEX.InitCustomEditEventArgs e)
        {
            // The editor depends on the element's AktualnyTypDanych, not on the cell; an unlisted
            // type leaves EditControl unset.
            switch (((ZalacznikCzescRegulacyjna)_element).AktualnyTypDanych)
            {
                case "Liczba":
                    {
                        Janus.Windows.GridEX.EditControls.NumericEditBox neb = new Janus.Windows.GridEX.EditControls.NumericEditBox();
                        neb.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
                        neb.Text = e.Value.ToString();
                        e.EditControl = neb;
                        break;
                    }

                case "SlownikPozycji":
                    {
                        Janus.Windows.EditControls.UIComboBox uid = new Janus.Windows.EditControls.UIComboBox();
                        // A null dictionary yields an empty list; otherwise each entry's Nazwa
                        // serves as both text and value, so the stored value is the name.
                        if (((ZalacznikCzescRegulacyjna)_element).AktualnySlownik != null)
                            foreach (DataRowView drw in ((ZalacznikCzescRegulacyjna)_element).AktualnySlownik)
                                uid.Items.Add(drw[DBWrapper.NameFactory.ad_Slownik.Nazwa].ToString(), drw[DBWrapper.NameFactory.ad_Slownik.Nazwa].ToString());
                        uid.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
                        uid.BorderStyle = Janus.Windows.UI.BorderStyle.None;
                        uid.Text = e.Value.ToString();
                        e.EditControl = uid;
                        uid.Refresh();
                        break;

                    }
                case "Tak/nie":
                    {
                        Janus.Windows.EditControls.UIComboBox uid = new Janus.Windows.EditControls.UIComboBox();
                        uid.Items.Add("Tak", "Tak");
                        uid.Items.Add("Nie", "Nie");
                        uid.BorderStyle = Janus.Windows.UI.BorderStyle.None;
                        uid.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
                        uid.Text = e.Value.ToString();
                        e.EditControl = uid;
                        break;
                    }
                case "Tekst":
                    {
                        Janus.Windows.GridEX.EditControls.EditBox eb = new Janus.Windows.GridEX.EditControls.EditBox();
                        eb.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
                        eb.Text = e.Value.ToString();
                        e.EditControl = eb;
                        break;
                    }
                case "Data":
                    {
                        Janus.Windows.CalendarCombo.CalendarCombo cc = new Janus.Windows.CalendarCombo.CalendarCombo();
                        cc.BorderStyle = Janus.Windows.CalendarCombo.BorderStyle.None;
                        // Null or DBNull leaves the calendar empty; any other value is parsed with
                        // DateTime.Parse under the current culture.
                        if (e.Value != null && !e.Value.Equals(DBNull.Value))
                            cc.Value = DateTime.Parse(e.Value.ToString());
                        e.EditControl = cc;
                        break;
                    }
            }
        }


        private void _uiPozycjeGrid_EndCustomEdit(object sender, Janus.Windows.GridEX.EndCustomEditEventArgs e)
        {
            // Dispatches on the string EditControl.ToString() returns, compared with full type
            // names; both "SlownikPozycji" and "Tak/nie" editors land in the UIComboBox branch.
            switch (e.EditControl.ToString())
            {
                case "Janus.Windows.GridEX.EditControls.NumericEditBox":
                    {
                        e.Value = ((Janus.Windows.GridEX.EditControls.NumericEditBox)e.EditControl).Text;
                        break;
                    }
                case "Janus.Windows.EditControls.UICheckBox":
                    {
                        if (((Janus.Windows.EditControls.UICheckBox)e.EditControl).Checked)
                            e.Value = "Tak";
                        else
                            e.Value = "Nie";
                        break;
                    }

                case "Janus.Windows.GridEX.EditControls.EditBox":
                    {
                        e.Value = ((Janus.Windows.GridEX.EditControls.EditBox)e.EditControl).Text;
                        break;
                    }
                case "Janus.Windows.EditControls.UIComboBox":
                    {
                        e.Value = ((Janus.Windows.EditControls.UIComboBox)e.EditControl).Text.ToString();
                        break;
                    }
                case "Janus.Windows.CalendarCombo.CalendarCombo":
                    {
                        // Dates are always written as year-month-day text, independent of culture,
                        // while the init side parses them culture-dependently.
                        e.Value = ((Janus.Windows.CalendarCombo.CalendarCombo)e.EditControl).Value.ToString("yyyy-MM-dd");
                        break;
                    }
            }
		}
		#endregion

        protected override void uiOKButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Saving goes through the whole document, not just this attachment; the view closes
            // only when ZapiszDane returns true, and the cursor is restored either way.
            if (((ZalacznikCzescRegulacyjna)_element).Dokument.ZapiszDane())
            {
                this.Cursor = Cursors.Default;
                Close();
            }
            else
                this.Cursor = Cursors.Default;
        }

        private void _uiUsunPozycje_Click(object sender, EventArgs e)
        {
            ((ZalacznikCzescRegulacyjna)_element).UsunAktualnaPozycje();
        }

        private void _uiWeryfikujButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // PoWeryfikacji is attached only while the verifier is not yet loaded, so clicks after
            // loading add no duplicate handler.
            if (!((Zalacznik)((ZalacznikCzescRegulacyjna)_element)).Dokument.WeryfikatorZaladowany)
                ((Zalacznik)((ZalacznikCzescRegulacyjna)_element)).Dokument.Weryfikator.PoWeryfikacji += new EventHandler(Weryfikator_PoWeryfikacji);
            ((Zalacznik)((ZalacznikCzescRegulacyjna)_element)).Dokument.Weryfikator.Weryfikuj();
            this.Cursor = Cursors.Default;
        }

        void Dokument_WeryfikatorLoaded(object sender, EventArgs e)
        {
            // Only the first load assigns the data source; later notifications leave the existing
            // binding alone.
            if (_uiBledyGrid.GridControl.DataSource == null)
                _uiBledyGrid.GridControl.SetDataSource("", ((Zalacznik)((ZalacznikCzescRegulacyjna)_element)).Dokument.Weryfikator.TabelaBledow, false);
        }

        void Weryfikator_PoWeryfikacji(object sender, EventArgs e)
        {
            // Invoke runs showErrors on the control's own thread and waits for it to finish.
            this.Invoke(new MethodInvoker(showErrors));
        }
        private void showErrors()
        {
            // Refreshes the item grid, not the error grid, after verification completes.
            _uiPozycjeGrid.Refresh();
        }

        private void _uiWeryfikacjaOnlineCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Same attach-once rule as the Weryfikuj button.
            if (!((Zalacznik)((ZalacznikCzescRegulacyjna)_element)).Dokument.WeryfikatorZaladowany)
                ((Zalacznik)((ZalacznikCzescRegulacyjna)_element)).Dokument.Weryfikator.PoWeryfikacji += new EventHandler(Weryfikator_PoWeryfikacji);
            ((Zalacznik)((ZalacznikCzescRegulacyjna)_element)).Dokument.Weryfikator.WeryfikacjaOnline = _uiWeryfikacjaOnlineCheckBox.Checked;
            this.Cursor = Cursors.Default;
        }

        private void _uiPozycjeGrid_LostFocus(object sender, EventArgs e)
        {
            _uiPozycjeGrid.UpdateData();
        }

    }
}
