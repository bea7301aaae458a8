/*
 * Provides the detail view for editing one role. The constructor binds the name and description
 * boxes and the tab captions to the role object, fills one grid from the role's Role collection
 * and another with its users, and builds a "Prawa" drop-down from five rights commands. Each
 * rights command, and the plain button click, validates and saves through _element before opening
 * a rights viewer for rola.AktualnaRola. Any other command key goes to the base class handler.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.ExplorerBar;
using Janus.Windows.GridEX;
using Janus.Windows.UI.CommandBars;
using Model.Administracja;
using DBWrapper.Commons;
using DBWrapper.ACL;
using DBWrapper.Administracja;
using Model.Common;
using PelveVia;
using PelveVia.Ui;
using Velletec.Library.UserAccess.AclElements;
using Widok.Common;
using Rola = Model.Administracja.Rola;

namespace Widok.Administracja
{
	public class RolaContent : BestiaDetailedContentUI
	{
		/// <summary>
		/// The role shown by this view; the command handlers read AktualnaRola from it to build
		/// each rights viewer.
		/// </summary>
		private Rola rola;

		private BestiaExplorerBar explorerBar1;
		private ExplorerBarContainerControl explorerBarContainerControl1;
		private ExplorerBarContainerControl explorerBarContainerControl2;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxDescription;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.Label labelName;
        private Janus.Windows.GridEX.EditControls.EditBox editBoxName;
		private Velletec.Library.Grid.Grid gridRole;
		/// <summary>
		/// The five rights commands registered in uiCommandManager. Their keys are the strings that
		/// the constructor and uiCommandManager_CommandClick look up.
		/// </summary>
		private UICommand _uiPrawa;
		private UICommand _uiPrawaJednostki;
		private UICommand _uiPrawaRaporty;
		private UICommand _uiPrawaStatusy;
		private UICommand _uiPrawaGrupyRaportow;
		private BestiaUIButton uiButtonPrawa;
		private UICommand _uiPrawaGroup;
		private UICommand _uiPrawaGroup1;
		/// <summary>
		/// Second instances that reuse the same keys as the commands above and sit inside
		/// _uiPrawaGroup, so a click on them reaches the same switch cases.
		/// </summary>
		private UICommand _uiPrawa1;
		private UICommand _uiPrawaJednostki1;
		private UICommand _uiPrawaRaporty1;
		private UICommand _uiPrawaStatusy1;
		private UICommand _uiPrawaGrupyRaportow1;
		private Velletec.Library.Grid.Grid grid1;
		private ExplorerBarContainerControl explorerBarContainerControl3;
		private Velletec.Library.Grid.Grid gridUzytkownicy;
		private System.ComponentModel.Container components;

		public RolaContent(Rola rola,
		                   AbstractContent parent)
			: base(rola,
			       parent)
		{
			// Creates the controls that every binding and SetDataSource call below depends on, so
			// it must run first.
			InitializeComponent();
			PrzypiszKlawiszF1(this);
			this.rola = rola;
			gridRole.SetDataSource("Id",
			                       rola.Role,
			                       false);
			// Both captions track the role's NazwaOnTab, replacing the fixed "Rola" text set by
			// the designer.
			DataBindings.Add("Caption",
			                 rola,
			                 "NazwaOnTab");
			DataBindings.Add("CaptionOnTab",
			                 rola,
			                 "NazwaOnTab");
			editBoxName.DataBindings.Add("Text",
			                             rola,
			                             "Nazwa");
			editBoxName.DataBindings.Add("ReadOnly",
			                             rola,
			                             "readOnly");
			editBoxDescription.DataBindings.Add("Text",
			                                    rola,
			                                    "Opis");
			editBoxDescription.DataBindings.Add("ReadOnly",
			                                    rola,
			                                    "ReadOnly");
			// Keeps the Id column out of view while it still serves as the grid's key column.
			gridRole.InvisibleColumns.Add(gridRole.RootTable.Columns["Id"]);
			// A new role gets its list from PrzypiszUzytkownikowDoRoli(). An existing role is
			// looked up by its Guid through UzytkownicyPrzypisaniDoRoli.
			if (rola.IsNew) {
				gridUzytkownicy.SetDataSource("Id",
				                              rola.PrzypiszUzytkownikowDoRoli(),
				                              false);
			}
			else {
				gridUzytkownicy.SetDataSource("Id",
				                              rola.UzytkownicyPrzypisaniDoRoli(rola.Guid),
				                              false);
			}

			// Commands are fetched by key from uiCommandManager. Their order of addition is the
			// order of the menu items.
			uiButtonPrawa.DropDownContextMenu = new UIContextMenu();
			uiButtonPrawa.DropDownContextMenu.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			uiButtonPrawa.DropDownContextMenu.Commands.Add(uiCommandManager.Commands["_uiPrawa"]);
			uiButtonPrawa.DropDownContextMenu.Commands.Add(uiCommandManager.Commands["_uiPrawaJednostki"]);
			uiButtonPrawa.DropDownContextMenu.Commands.Add(uiCommandManager.Commands["_uiPrawaStatusy"]);
			uiButtonPrawa.DropDownContextMenu.Commands.Add(uiCommandManager.Commands["_uiPrawaGrupyRaportow"]);
			uiButtonPrawa.DropDownContextMenu.Commands.Add(uiCommandManager.Commands["_uiPrawaRaporty"]);
			explorerBar1.GroupHide(1);
		}

		/// <summary>
		/// Rebuilds the role grid's filter from the filter row, joining one condition per non-null
		/// cell with And. A DateTime cell matches the whole calendar day. A value taken at 14:30
		/// becomes a range from 00:00:00.000 to 23:59:59.999 of that day. Any other cell matches by
		/// Contains.
		/// </summary>
		private void gridRole_ApplyingFilter(object sender,
		                                     CancelEventArgs e)
		{
			// Clears the previous condition so that cells emptied since the last filter no longer
			// apply.
			gridRole.RootTable.FilterCondition = null;
			var filterCondition = new GridEXFilterCondition();
			foreach (GridEXCell filterCell in gridRole.FilterRow.Cells) {
				if (filterCell.Value != null) {
					if (filterCell.Column.Type == typeof (DateTime)) {
						var firstDate = new DateTime(((DateTime) filterCell.Value).Year,
						                             ((DateTime) filterCell.Value).Month,
						                             ((DateTime) filterCell.Value).Day,
						                             0,
						                             0,
						                             0);
						// Start of the next day minus one millisecond, so the inclusive Between
						// range covers exactly one day.
						DateTime lastDate = firstDate.AddDays(1d).AddMilliseconds(-1d);
						filterCondition.AddCondition(LogicalOperator.And,
						                             new GridEXFilterCondition(filterCell.Column,
						                                                       ConditionOperator.Between,
						                                                       firstDate,
						                                                       lastDate));
					} else {
						filterCondition.AddCondition(LogicalOperator.And,
						                             new GridEXFilterCondition(filterCell.Column,
						                                                       ConditionOperator.Contains,
						                                                       filterCell.Value));
					}
				}
			}
			gridRole.RootTable.FilterCondition = filterCondition;
		}

		/// <summary>
		/// Sets the wait cursor, then dispatches on the command key. Each rights case stops at
		/// break when WeryfikujDane returns false, so nothing is saved or opened. Otherwise
		/// ZapiszDane runs before the viewer opens. The cursor is restored after the switch in both
		/// cases.
		/// </summary>
		protected override void uiCommandManager_CommandClick(object sender,
		                                                      CommandEventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			switch (e.Command.Key) {
				case "_uiPrawa":

					if (!_element.WeryfikujDane()) {
						break;
					}
					_element.ZapiszDane();
					BestiaObjectViewer.DisplayObject(new Prawa(rola.AktualnaRola.Id),
					                                 this);
					break;
				case "_uiPrawaJednostki":

					if (!_element.WeryfikujDane()) {
						break;
					}
					_element.ZapiszDane();
					BestiaObjectViewer.DisplayObject(new PrawaJednostki(rola.AktualnaRola.Id),
					                                 this);
					break;
				case "_uiPrawaStatusy":

					if (!_element.WeryfikujDane()) {
						break;
					}
					_element.ZapiszDane();
					BestiaObjectViewer.DisplayObject(new PrawaStatusy(rola.AktualnaRola.Id),
					                                 this);
					break;
				case "_uiPrawaGrupyRaportow":

					if (!_element.WeryfikujDane()) {
						break;
					}
					_element.ZapiszDane();
					// Report groups and reports use the same AbstractPrawa construction. They
					// differ only in the domain and in the DBPrawa list, both read for the current
					// role's Id.
					BestiaObjectViewer.DisplayObject(new AbstractPrawa(rola.AktualnaRola,
					                                                   Raporty_GrupaRaportow.Domain,
					                                                   new DBPrawa().GetGrupyRaportow(rola.AktualnaRola.Id),
					                                                   14),
					                                 this);
					break;
				case "_uiPrawaRaporty":
					if (!_element.WeryfikujDane()) {
						break;
					}
					_element.ZapiszDane();
					BestiaObjectViewer.DisplayObject(new AbstractPrawa(rola.AktualnaRola,
					                                                   Raporty_Raport.Domain,
					                                                   new DBPrawa().GetRaporty(rola.AktualnaRola.Id),
					                                                   14),
					                                 this);
					break;
				default:
					// Keys not handled here go to the base handler, including _uiPrawaGroup.
					base.uiCommandManager_CommandClick(sender,
					                                   e);
					break;
			}
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// The main part of the button, as distinct from its drop-down. It follows the same
		/// validate, save, then open sequence as the "_uiPrawa" case.
		/// </summary>
		private void uiButtonPrawa_Click(object sender,
		                                 EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			if (_element.WeryfikujDane()) {
				_element.ZapiszDane();
				BestiaObjectViewer.DisplayObject(new Prawa(rola.AktualnaRola.Id),
				                                 this);
			}
			Cursor = Cursors.Default;
		}

		#region Dispose

		/// <summary>
		/// Disposes the components container when it exists, then lets the base class release
		/// everything else.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		///     This method is required for Windows Forms designer support.
		///     Do not change the method contents inside the source code editor. The Forms designer might
		///     not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof (RolaContent));
			Janus.Windows.GridEX.GridEXLayout grid1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Velletec.Library.Grid.DefaultLayoutProvider grid1_LayoutProvider = new Velletec.Library.Grid.DefaultLayoutProvider();
			Janus.Windows.GridEX.GridEXLayout gridRole_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Velletec.Library.Grid.DefaultLayoutProvider gridRole_LayoutProvider = new Velletec.Library.Grid.DefaultLayoutProvider();
			Janus.Windows.GridEX.GridEXLayout gridUzytkownicy_DesignTimeLayout =
				new Janus.Windows.GridEX.GridEXLayout();
			Velletec.Library.Grid.DefaultLayoutProvider gridUzytkownicy_LayoutProvider =
				new Velletec.Library.Grid.DefaultLayoutProvider();
			Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup2 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup3 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			this.explorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this.editBoxDescription = new Janus.Windows.GridEX.EditControls.EditBox();
			this.labelDescription = new System.Windows.Forms.Label();
			this.labelName = new System.Windows.Forms.Label();
			this.editBoxName = new Janus.Windows.GridEX.EditControls.EditBox();
			this.explorerBarContainerControl2 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this.grid1 = new Velletec.Library.Grid.Grid();
			this.gridRole = new Velletec.Library.Grid.Grid();
			this.explorerBarContainerControl3 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this.gridUzytkownicy = new Velletec.Library.Grid.Grid();
			this.explorerBar1 = new Widok.Common.BestiaExplorerBar();
			this._uiPrawa = new Janus.Windows.UI.CommandBars.UICommand("_uiPrawa");
			this._uiPrawaJednostki = new Janus.Windows.UI.CommandBars.UICommand("_uiPrawaJednostki");
			this._uiPrawaRaporty = new Janus.Windows.UI.CommandBars.UICommand("_uiPrawaRaporty");
			this._uiPrawaStatusy = new Janus.Windows.UI.CommandBars.UICommand("_uiPrawaStatusy");
			this._uiPrawaGrupyRaportow = new Janus.Windows.UI.CommandBars.UICommand("_uiPrawaGrupyRaportow");
			this.uiButtonPrawa = new Widok.Common.BestiaUIButton();
			this._uiPrawaGroup = new Janus.Windows.UI.CommandBars.UICommand("_uiPrawaGroup");
			this._uiPrawa1 = new Janus.Windows.UI.CommandBars.UICommand("_uiPrawa");
			this._uiPrawaJednostki1 = new Janus.Windows.UI.CommandBars.UICommand("_uiPrawaJednostki");
			this._uiPrawaStatusy1 = new Janus.Windows.UI.CommandBars.UICommand("_uiPrawaStatusy");
			this._uiPrawaGrupyRaportow1 = new Janus.Windows.UI.CommandBars.UICommand("_uiPrawaGrupyRaportow");
			this._uiPrawaRaporty1 = new Janus.Windows.UI.CommandBars.UICommand("_uiPrawaRaporty");
			this._uiPrawaGroup1 = new Janus.Windows.UI.CommandBars.UICommand("_uiPrawaGroup");
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
			this.explorerBarContainerControl1.SuspendLayout();
			this.explorerBarContainerControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridRole)).BeginInit();
			this.explorerBarContainerControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridUzytkownicy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).BeginInit();
			this.explorerBar1.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiAnulujButton
			// 
			this.uiAnulujButton.Location = new System.Drawing.Point(496, 464);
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
			this.uiOKButton.Location = new System.Drawing.Point(360, 464);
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
			this.uiGroupBox1.Controls.Add(this.uiButtonPrawa);
			this.uiGroupBox1.Location = new System.Drawing.Point(0, 448);
			this.uiGroupBox1.Size = new System.Drawing.Size(584, 48);
			// 
			// uiCommandBar1
			// 
			this.uiCommandBar1.Size = new System.Drawing.Size(584, 26);
			// 
			// uiCommandBar2
			// 
			this.uiCommandBar2.Size = new System.Drawing.Size(41, 28);
			// 
			// uiCommandBar3
			// 
			this.uiCommandBar3.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiPrawaGroup1});
			this.uiCommandBar3.Size = new System.Drawing.Size(343, 28);
			// 
			// uiCommandManager
			// 
			this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiPrawa,
            this._uiPrawaJednostki,
            this._uiPrawaRaporty,
            this._uiPrawaStatusy,
            this._uiPrawaGrupyRaportow,
            this._uiPrawaGroup});
			// 
			// explorerBarContainerControl1
			// 
			this.explorerBarContainerControl1.Controls.Add(this.editBoxDescription);
			this.explorerBarContainerControl1.Controls.Add(this.labelDescription);
			this.explorerBarContainerControl1.Controls.Add(this.labelName);
			this.explorerBarContainerControl1.Controls.Add(this.editBoxName);
			this.explorerBarContainerControl1.Location = new System.Drawing.Point(4, 27);
			this.explorerBarContainerControl1.Name = "explorerBarContainerControl1";
			this.explorerBarContainerControl1.Size = new System.Drawing.Size(576, 56);
			this.explorerBarContainerControl1.TabIndex = 1;
			// 
			// editBoxDescription
			// 
			this.editBoxDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.editBoxDescription.Location = new System.Drawing.Point(112, 32);
			this.editBoxDescription.Name = "editBoxDescription";
			this.editBoxDescription.Size = new System.Drawing.Size(442, 20);
			this.editBoxDescription.TabIndex = 21;
			this.editBoxDescription.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.editBoxDescription.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// labelDescription
			// 
			this.labelDescription.BackColor = System.Drawing.Color.Transparent;
			this.labelDescription.Location = new System.Drawing.Point(8, 32);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(104, 23);
			this.labelDescription.TabIndex = 20;
			this.labelDescription.Text = "Opis";
			// 
			// labelName
			// 
			this.labelName.BackColor = System.Drawing.Color.Transparent;
			this.labelName.Location = new System.Drawing.Point(8, 8);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(104, 23);
			this.labelName.TabIndex = 19;
			this.labelName.Text = "Nazwa";
			// 
			// editBoxName
			// 
			this.editBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.editBoxName.Location = new System.Drawing.Point(112, 8);
			this.editBoxName.Name = "editBoxName";
			this.editBoxName.Size = new System.Drawing.Size(442, 20);
			this.editBoxName.TabIndex = 18;
			this.editBoxName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.editBoxName.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// explorerBarContainerControl2
			// 
			this.explorerBarContainerControl2.Controls.Add(this.grid1);
			this.explorerBarContainerControl2.Controls.Add(this.gridRole);
			this.explorerBarContainerControl2.Location = new System.Drawing.Point(4, 111);
			this.explorerBarContainerControl2.Name = "explorerBarContainerControl2";
			this.explorerBarContainerControl2.Size = new System.Drawing.Size(576, 153);
			this.explorerBarContainerControl2.TabIndex = 2;
			// 
			// grid1
			// 
			this.grid1.AddRecordContextMenuEnable = false;
			this.grid1.AllowAddNewBoolean = false;
			this.grid1.AllowDeleteBoolean = false;
			this.grid1.AllowEditBoolean = true;
			this.grid1.BuiltInTextsData = resources.GetString("grid1.BuiltInTextsData");
			this.grid1.ColumnAutoResize = true;
			this.grid1.DataSourceID = null;
			this.grid1.DefaultLayoutName = "";
			this.grid1.DeleteRecordContextMenuEnable = false;
			grid1_DesignTimeLayout.LayoutString = resources.GetString("grid1_DesignTimeLayout.LayoutString");
			this.grid1.DesignTimeLayout = grid1_DesignTimeLayout;
			this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
			this.grid1.EditRecordContextMenuEnable = false;
			this.grid1.ExcelPath = null;
			this.grid1.ExportToExcelContextMenuEnabled = true;
			this.grid1.FindContextMenuEnable = true;
			this.grid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.grid1.FoundCellColor = System.Drawing.Color.YellowGreen;
			this.grid1.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this.grid1.LayoutProvider = grid1_LayoutProvider;
			this.grid1.Location = new System.Drawing.Point(0, 0);
			this.grid1.Name = "grid1";
			this.grid1.OpenInExcelImmidiatly = false;
			this.grid1.PLUSSignAlwaysInHierarchical = false;
			this.grid1.PrimaryKeyColumn = "";
			this.grid1.PrintPreviewContextMenuEnabled = true;
			this.grid1.QuickFilterContextMenuEnabled = true;
			this.grid1.SaveResourcesInLayout = true;
			this.grid1.ShowColumnsContextMenuEnable = true;
			this.grid1.Size = new System.Drawing.Size(576, 153);
			this.grid1.TabIndex = 1;
			this.grid1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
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
			this.gridRole.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
			this.gridRole.EditRecordContextMenuEnable = false;
			this.gridRole.ExcelPath = null;
			this.gridRole.ExportToExcelContextMenuEnabled = true;
			this.gridRole.FindContextMenuEnable = true;
			this.gridRole.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.gridRole.FoundCellColor = System.Drawing.Color.YellowGreen;
			this.gridRole.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this.gridRole.LayoutProvider = gridRole_LayoutProvider;
			this.gridRole.Location = new System.Drawing.Point(0, 0);
			this.gridRole.Name = "gridRole";
			this.gridRole.OpenInExcelImmidiatly = false;
			this.gridRole.PLUSSignAlwaysInHierarchical = false;
			this.gridRole.PrimaryKeyColumn = "";
			this.gridRole.PrintPreviewContextMenuEnabled = true;
			this.gridRole.QuickFilterContextMenuEnabled = true;
			this.gridRole.SaveResourcesInLayout = true;
			this.gridRole.ShowColumnsContextMenuEnable = true;
			this.gridRole.Size = new System.Drawing.Size(576, 153);
			this.gridRole.TabIndex = 0;
			this.gridRole.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.gridRole.ApplyingFilter += new System.ComponentModel.CancelEventHandler(this.gridRole_ApplyingFilter);
			// 
			// explorerBarContainerControl3
			// 
			this.explorerBarContainerControl3.Controls.Add(this.gridUzytkownicy);
			this.explorerBarContainerControl3.Location = new System.Drawing.Point(4, 292);
			this.explorerBarContainerControl3.Name = "explorerBarContainerControl3";
			this.explorerBarContainerControl3.Size = new System.Drawing.Size(576, 153);
			this.explorerBarContainerControl3.TabIndex = 4;
			// 
			// gridUzytkownicy
			// 
			this.gridUzytkownicy.AddRecordContextMenuEnable = false;
			this.gridUzytkownicy.AllowAddNewBoolean = false;
			this.gridUzytkownicy.AllowDeleteBoolean = false;
			this.gridUzytkownicy.AllowEditBoolean = true;
			this.gridUzytkownicy.BuiltInTextsData = resources.GetString("gridUzytkownicy.BuiltInTextsData");
			this.gridUzytkownicy.ColumnAutoResize = true;
			this.gridUzytkownicy.DataSourceID = null;
			this.gridUzytkownicy.DefaultLayoutName = "";
			this.gridUzytkownicy.DeleteRecordContextMenuEnable = false;
			gridUzytkownicy_DesignTimeLayout.LayoutString = resources.GetString("gridUzytkownicy_DesignTimeLayout.LayoutString");
			this.gridUzytkownicy.DesignTimeLayout = gridUzytkownicy_DesignTimeLayout;
			this.gridUzytkownicy.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridUzytkownicy.EditRecordContextMenuEnable = false;
			this.gridUzytkownicy.ExcelPath = null;
			this.gridUzytkownicy.ExportToExcelContextMenuEnabled = true;
			this.gridUzytkownicy.FindContextMenuEnable = true;
			this.gridUzytkownicy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.gridUzytkownicy.FoundCellColor = System.Drawing.Color.YellowGreen;
			this.gridUzytkownicy.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this.gridUzytkownicy.LayoutProvider = gridUzytkownicy_LayoutProvider;
			this.gridUzytkownicy.Location = new System.Drawing.Point(0, 0);
			this.gridUzytkownicy.Name = "gridUzytkownicy";
			this.gridUzytkownicy.OpenInExcelImmidiatly = false;
			this.gridUzytkownicy.PLUSSignAlwaysInHierarchical = false;
			this.gridUzytkownicy.PrimaryKeyColumn = "";
			this.gridUzytkownicy.PrintPreviewContextMenuEnabled = true;
			this.gridUzytkownicy.QuickFilterContextMenuEnabled = true;
			this.gridUzytkownicy.RecordNavigator = true;
			this.gridUzytkownicy.SaveResourcesInLayout = true;
			this.gridUzytkownicy.ShowColumnsContextMenuEnable = true;
			this.gridUzytkownicy.Size = new System.Drawing.Size(576, 153);
			this.gridUzytkownicy.TabIndex = 1;
			this.gridUzytkownicy.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// explorerBar1
			// 
			this.explorerBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.explorerBar1.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Reflection;
			this.explorerBar1.Controls.Add(this.explorerBarContainerControl1);
			this.explorerBar1.Controls.Add(this.explorerBarContainerControl2);
			this.explorerBar1.Controls.Add(this.explorerBarContainerControl3);
			this.explorerBar1.Cursor = System.Windows.Forms.Cursors.Default;
			this.explorerBar1.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
			explorerBarGroup1.Container = true;
			explorerBarGroup1.ContainerControl = this.explorerBarContainerControl1;
			explorerBarGroup1.ContainerHeight = 57;
			explorerBarGroup1.Expandable = false;
			explorerBarGroup1.Key = "Group1";
			explorerBarGroup1.TagString = "LOCKED";
			explorerBarGroup1.Text = "Rola";
			explorerBarGroup2.Container = true;
			explorerBarGroup2.ContainerControl = this.explorerBarContainerControl2;
			explorerBarGroup2.ContainerHeight = 154;
			explorerBarGroup2.Key = "Group2";
			explorerBarGroup2.TagString = "100";
			explorerBarGroup2.Text = "Role nadrzędne";
			explorerBarGroup3.Container = true;
			explorerBarGroup3.ContainerControl = this.explorerBarContainerControl3;
			explorerBarGroup3.ContainerHeight = 154;
			explorerBarGroup3.Key = "Group3";
			explorerBarGroup3.Text = "Lista użytkowników przypisanych do tej roli";
			this.explorerBar1.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            explorerBarGroup1,
            explorerBarGroup2,
            explorerBarGroup3});
			this.explorerBar1.GroupSeparation = 3;
			this.explorerBar1.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
			this.explorerBar1.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Reflection;
			this.explorerBar1.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
			this.explorerBar1.LeftMargin = 1;
			this.explorerBar1.Location = new System.Drawing.Point(0, 0);
			this.explorerBar1.Name = "explorerBar1";
			this.explorerBar1.RightMargin = 1;
			this.explorerBar1.Size = new System.Drawing.Size(584, 448);
			this.explorerBar1.TabIndex = 18;
			this.explorerBar1.Text = "explorerBar1";
			this.explorerBar1.TopMargin = 1;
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
			// _uiPrawaRaporty
			// 
			this._uiPrawaRaporty.Key = "_uiPrawaRaporty";
			this._uiPrawaRaporty.Name = "_uiPrawaRaporty";
			this._uiPrawaRaporty.Text = "Prawa do raportów";
			// 
			// _uiPrawaStatusy
			// 
			this._uiPrawaStatusy.Key = "_uiPrawaStatusy";
			this._uiPrawaStatusy.Name = "_uiPrawaStatusy";
			this._uiPrawaStatusy.Text = "Prawa do statusów";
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
			this.uiButtonPrawa.TabIndex = 1;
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
			// RolaContent
			// 
			this.Caption = "Rola";
			this.CaptionOnTab = "Rola";
			this.Controls.Add(this.explorerBar1);
			this.Name = "RolaContent";
			this.Size = new System.Drawing.Size(584, 496);
			this.Controls.SetChildIndex(this.uiGroupBox1, 0);
			this.Controls.SetChildIndex(this.explorerBar1, 0);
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
			this.explorerBarContainerControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridRole)).EndInit();
			this.explorerBarContainerControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridUzytkownicy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).EndInit();
			this.explorerBar1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
