/*
 * Gives a docked side panel that edits a shared unit selector (`jstSelector`): a group tree, a
 * unit grid with check columns, links to select or clear units, a dictionary date picker with an
 * "in year" checkbox, and a work mode combo. The constructor binds the controls to the selector
 * and subscribes to events both ways. User actions call selector methods such as `ZaznaczGrupe`,
 * `ZaznaczWszystkie` or `ZaznaczJednostki`. Selector events push new date and grouping data back
 * into the controls. `Dispose` detaches the selector events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data;

using Janus.Windows.GridEX;
using Model.Administracja;
using Model.Common;
using Janus.Windows.ExplorerBar;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI;
using Janus.Windows.EditControls;
using Janus.Windows.CalendarCombo;

namespace Bestia
{
	public class ContextNavigator : PelveVia.Ui.AbstractContextNavigator
	{
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl containerControl;
		private Widok.Common.BestiaExplorerBar uiExplorerBar;
		private PelveVia.Ui.spTreeView _uiDrzewoGrup;
		private System.Windows.Forms.ImageList imageList;
		private System.ComponentModel.IContainer components;
		private Velletec.Library.Grid.Grid _uiJstGrid;
		private System.Windows.Forms.LinkLabel _uiUnSelectAll;
		private System.Windows.Forms.LinkLabel _uiSelectAll;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl _uiJednostkiExplorerBarContainerControl;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl1;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		private Janus.Windows.EditControls.UIComboBox _uiTrybPracyCb;
		private System.Windows.Forms.Label label2;
		private Janus.Windows.CalendarCombo.CalendarCombo _uiDataSlownika;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.LinkLabel _uiUnSelectGroup;
		private System.Windows.Forms.LinkLabel _uiSelectGroup;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
		protected Janus.Windows.EditControls.UICheckBox _uiRokZDataSlownikaCheckBox;
		/// <summary>
		/// Selector taken from `jstSelector.GetInstance` in the constructor; every handler below
		/// acts through it rather than on the controls.
		/// </summary>
		private Model.Administracja.jstSelector _jstSelector;

		/// <summary>
		/// Designer layout: the explorer bar holds two groups, the first with the group tree and
		/// the options box, the second, not expandable, with the unit grid and the select/clear-all
		/// links.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem1 = new Janus.Windows.EditControls.UIComboBoxItem();
			Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem2 = new Janus.Windows.EditControls.UIComboBoxItem();
			Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem3 = new Janus.Windows.EditControls.UIComboBoxItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContextNavigator));
			GridEXLayout designTimeLayout = new GridEXLayout();
			Velletec.Library.Grid.DefaultLayoutProvider defaultLayoutProvider = new Velletec.Library.Grid.DefaultLayoutProvider();
			ExplorerBarGroup explorerBarGroup1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			ExplorerBarGroup explorerBarGroup2 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			this.explorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
			this._uiRokZDataSlownikaCheckBox = new Janus.Windows.EditControls.UICheckBox();
			this._uiDataSlownika = new Janus.Windows.CalendarCombo.CalendarCombo();
			this._uiUnSelectGroup = new System.Windows.Forms.LinkLabel();
			this.label1 = new System.Windows.Forms.Label();
			this._uiSelectGroup = new System.Windows.Forms.LinkLabel();
			this.label2 = new System.Windows.Forms.Label();
			this._uiTrybPracyCb = new Janus.Windows.EditControls.UIComboBox();
			this._uiDrzewoGrup = new PelveVia.Ui.spTreeView();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this._uiJednostkiExplorerBarContainerControl = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this._uiJstGrid = new Velletec.Library.Grid.Grid();
			this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
			this._uiSelectAll = new System.Windows.Forms.LinkLabel();
			this._uiUnSelectAll = new System.Windows.Forms.LinkLabel();
			this.uiExplorerBar = new Widok.Common.BestiaExplorerBar();

			this.explorerBarContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			this._uiJednostkiExplorerBarContainerControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._uiJstGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
			this.uiGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiExplorerBar)).BeginInit();
			this.uiExplorerBar.SuspendLayout();
			this.SuspendLayout();

			this.explorerBarContainerControl1.BackColor = System.Drawing.Color.Transparent;
			this.explorerBarContainerControl1.Controls.Add(this.uiGroupBox1);
			this.explorerBarContainerControl1.Controls.Add(this._uiDrzewoGrup);
			this.explorerBarContainerControl1.Location = new System.Drawing.Point(2, 25);
			this.explorerBarContainerControl1.Name = "explorerBarContainerControl1";
			this.explorerBarContainerControl1.Size = new System.Drawing.Size(308, 279);
			this.explorerBarContainerControl1.TabIndex = 1;

			this.uiGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.uiGroupBox1.BackColor = System.Drawing.Color.Transparent;
			this.uiGroupBox1.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(227)), ((System.Byte)(232)), ((System.Byte)(236)));
			this.uiGroupBox1.Controls.Add(this._uiRokZDataSlownikaCheckBox);
			this.uiGroupBox1.Controls.Add(this._uiDataSlownika);
			this.uiGroupBox1.Controls.Add(this._uiUnSelectGroup);
			this.uiGroupBox1.Controls.Add(this.label1);
			this.uiGroupBox1.Controls.Add(this._uiSelectGroup);
			this.uiGroupBox1.Controls.Add(this.label2);
			this.uiGroupBox1.Controls.Add(this._uiTrybPracyCb);

			this.uiGroupBox1.Location = new System.Drawing.Point(3, 176);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(301, 97);
			this.uiGroupBox1.TabIndex = 24;
			this.uiGroupBox1.UseThemes = false;

			this._uiRokZDataSlownikaCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._uiRokZDataSlownikaCheckBox.AutoSize = true;
			this._uiRokZDataSlownikaCheckBox.BackColor = System.Drawing.Color.Transparent;
			this._uiRokZDataSlownikaCheckBox.Location = new System.Drawing.Point(135, 49);
			this._uiRokZDataSlownikaCheckBox.Name = "_uiRokZDataSlownikaCheckBox";
			this._uiRokZDataSlownikaCheckBox.Size = new System.Drawing.Size(53, 17);
			this._uiRokZDataSlownikaCheckBox.TabIndex = 34;
			this._uiRokZDataSlownikaCheckBox.Text = "w roku";
			this._uiRokZDataSlownikaCheckBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;

			this._uiDataSlownika.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			// 
			// _uiDataSlownika.DropDownCalendar
			// 
			this._uiDataSlownika.DropDownCalendar.FirstMonth = new System.DateTime(2020, 12, 1, 0, 0, 0, 0);
			this._uiDataSlownika.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
			this._uiDataSlownika.Location = new System.Drawing.Point(84, 26);
			this._uiDataSlownika.MaxDate = new System.DateTime(2020, 12, 31, 0, 0, 0, 0);
			this._uiDataSlownika.MinDate = new System.DateTime(1994, 1, 1, 0, 0, 0, 0);
			this._uiDataSlownika.Name = "_uiDataSlownika";
			this._uiDataSlownika.Size = new System.Drawing.Size(104, 20);
			this._uiDataSlownika.TabIndex = 25;
			this._uiDataSlownika.TodayButtonText = "Dzisiaj";
			this._uiDataSlownika.Value = new System.DateTime(2020, 12, 31, 0, 0, 0, 0);
			this._uiDataSlownika.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;

			this._uiUnSelectGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._uiUnSelectGroup.BackColor = System.Drawing.Color.Transparent;
			this._uiUnSelectGroup.Location = new System.Drawing.Point(81, 8);
			this._uiUnSelectGroup.Name = "_uiUnSelectGroup";
			this._uiUnSelectGroup.Size = new System.Drawing.Size(88, 15);
			this._uiUnSelectGroup.TabIndex = 24;
			this._uiUnSelectGroup.TabStop = true;
			this._uiUnSelectGroup.Text = "Odznacz grupę";
			this._uiUnSelectGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._uiUnSelectGroup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._uiUnSelectGroup_LinkClicked);

			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label1.Location = new System.Drawing.Point(4, 26);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(76, 15);
			this.label1.TabIndex = 27;
			this.label1.Text = "Stan słownika";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			this._uiSelectGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._uiSelectGroup.BackColor = System.Drawing.Color.Transparent;
			this._uiSelectGroup.Location = new System.Drawing.Point(1, 8);
			this._uiSelectGroup.Name = "_uiSelectGroup";
			this._uiSelectGroup.Size = new System.Drawing.Size(80, 15);
			this._uiSelectGroup.TabIndex = 23;
			this._uiSelectGroup.TabStop = true;
			this._uiSelectGroup.Text = "Zaznacz grupę";
			this._uiSelectGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._uiSelectGroup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._uiSelectGroup_LinkClicked);

			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label2.Location = new System.Drawing.Point(4, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(60, 15);
			this.label2.TabIndex = 28;
			this.label2.Text = "Tryb pracy";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			this._uiTrybPracyCb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._uiTrybPracyCb.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			uiComboBoxItem1.FormatStyle.Alpha = 0;
			uiComboBoxItem1.IsSeparator = false;
			uiComboBoxItem1.Text = "Wiele JST";
			uiComboBoxItem1.Value = ((System.Int16)(1));
			uiComboBoxItem2.FormatStyle.Alpha = 0;
			uiComboBoxItem2.IsSeparator = false;
			uiComboBoxItem2.Text = "Jedna JST";
			uiComboBoxItem2.Value = ((System.Int16)(2));
			uiComboBoxItem3.FormatStyle.Alpha = 0;
			uiComboBoxItem3.IsSeparator = false;
			uiComboBoxItem3.Text = "Wszystkie JST";
			uiComboBoxItem3.Value = ((System.Int16)(2));
			this._uiTrybPracyCb.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
            uiComboBoxItem1,
            uiComboBoxItem2,
            uiComboBoxItem3});
			this._uiTrybPracyCb.Location = new System.Drawing.Point(84, 72);
			this._uiTrybPracyCb.Name = "_uiTrybPracyCb";
			this._uiTrybPracyCb.Size = new System.Drawing.Size(104, 20);
			this._uiTrybPracyCb.TabIndex = 26;
			this._uiTrybPracyCb.TextAlignment = Janus.Windows.EditControls.TextAlignment.Right;
			this._uiTrybPracyCb.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;

			this._uiDrzewoGrup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this._uiDrzewoGrup.BackColor = System.Drawing.Color.White;
			this._uiDrzewoGrup.CollapsedIconColumn = "Icon";
			this._uiDrzewoGrup.DataSource = null;
			this._uiDrzewoGrup.ExpandedColumn = "";
			this._uiDrzewoGrup.ExpandedIconColumn = "Icon";
			this._uiDrzewoGrup.ForeColor = System.Drawing.Color.Black;
			this._uiDrzewoGrup.HideSelection = false;
			this._uiDrzewoGrup.IdColumn = "gjd_ID";
			this._uiDrzewoGrup.ImageIndex = 0;
			this._uiDrzewoGrup.ImageList = this.imageList;
			this._uiDrzewoGrup.Location = new System.Drawing.Point(0, 0);
			this._uiDrzewoGrup.Name = "_uiDrzewoGrup";
			this._uiDrzewoGrup.NameColumn = "gjd_Nazwa";
			this._uiDrzewoGrup.OrderColumn = null;
			this._uiDrzewoGrup.ParentColumn = "gjd_Parent";
			this._uiDrzewoGrup.SelectedImageIndex = 0;
			this._uiDrzewoGrup.selectedNodeId = "";

			this._uiDrzewoGrup.Size = new System.Drawing.Size(308, 170);
			this._uiDrzewoGrup.TabIndex = 18;
			this._uiDrzewoGrup.TypeColumn = "Typ";

			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "");
			this.imageList.Images.SetKeyName(1, "");

			this._uiJednostkiExplorerBarContainerControl.Controls.Add(this._uiJstGrid);
			this._uiJednostkiExplorerBarContainerControl.Controls.Add(this.uiGroupBox2);
			this._uiJednostkiExplorerBarContainerControl.Location = new System.Drawing.Point(2, 334);
			this._uiJednostkiExplorerBarContainerControl.Name = "_uiJednostkiExplorerBarContainerControl";
			this._uiJednostkiExplorerBarContainerControl.Size = new System.Drawing.Size(308, 158);
			this._uiJednostkiExplorerBarContainerControl.TabIndex = 2;

			this._uiJstGrid.AddRecordContextMenuEnable = true;
			this._uiJstGrid.AllowAddNewBoolean = false;
			this._uiJstGrid.AllowDeleteBoolean = false;
			this._uiJstGrid.AllowEditBoolean = true;
			this._uiJstGrid.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.True;
			this._uiJstGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this._uiJstGrid.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
			this._uiJstGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuś" +
				"ć kolumnę tutaj aby pogrupować po niej.</GroupByBoxInfo></LocalizableData>";
			this._uiJstGrid.DataSourceID = null;
			this._uiJstGrid.DefaultLayoutName = "";
			this._uiJstGrid.DeleteRecordContextMenuEnable = false;
			designTimeLayout.LayoutString = resources.GetString("_uiJstGrid_DesignTimeLayout.LayoutString");
			this._uiJstGrid.DesignTimeLayout = designTimeLayout;
			this._uiJstGrid.EditRecordContextMenuEnable = true;
			this._uiJstGrid.ExcelPath = null;
			this._uiJstGrid.ExportToExcelContextMenuEnabled = true;
			this._uiJstGrid.FindContextMenuEnable = true;
			this._uiJstGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this._uiJstGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
			this._uiJstGrid.HideSelection = Janus.Windows.GridEX.HideSelection.WithoutFocus;
			this._uiJstGrid.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.OnTop;
			this._uiJstGrid.LayoutProvider = defaultLayoutProvider;
			this._uiJstGrid.Location = new System.Drawing.Point(0, 0);
			this._uiJstGrid.Name = "_uiJstGrid";
			this._uiJstGrid.OpenInExcelImmidiatly = false;
			this._uiJstGrid.PLUSSignAlwaysInHierarchical = false;
			this._uiJstGrid.PrimaryKeyColumn = "";
			this._uiJstGrid.PrintPreviewContextMenuEnabled = true;
			this._uiJstGrid.QuickFilterContextMenuEnabled = true;
			this._uiJstGrid.SaveResourcesInLayout = true;
			this._uiJstGrid.ShowColumnsContextMenuEnable = true;
			this._uiJstGrid.Size = new System.Drawing.Size(308, 126);
			this._uiJstGrid.TabIndex = 6;
			this._uiJstGrid.UpdateMode = Janus.Windows.GridEX.UpdateMode.Cell;
			this._uiJstGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;

			this.uiGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.uiGroupBox2.BackColor = System.Drawing.Color.Transparent;
			this.uiGroupBox2.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(227)), ((System.Byte)(232)), ((System.Byte)(236)));
			this.uiGroupBox2.Controls.Add(this._uiSelectAll);
			this.uiGroupBox2.Controls.Add(this._uiUnSelectAll);
			this.uiGroupBox2.Location = new System.Drawing.Point(3, 123);
			this.uiGroupBox2.Name = "uiGroupBox2";
			this.uiGroupBox2.Size = new System.Drawing.Size(301, 30);
			this.uiGroupBox2.TabIndex = 14;
			this.uiGroupBox2.UseThemes = false;

			this._uiSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._uiSelectAll.Location = new System.Drawing.Point(6, 9);
			this._uiSelectAll.Name = "_uiSelectAll";
			this._uiSelectAll.Size = new System.Drawing.Size(99, 16);
			this._uiSelectAll.TabIndex = 9;
			this._uiSelectAll.TabStop = true;
			this._uiSelectAll.Text = "Zaznacz wszystkie";
			this._uiSelectAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._uiSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._uiSelectAll_LinkClicked);
			this._uiUnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._uiUnSelectAll.Location = new System.Drawing.Point(107, 9);
			this._uiUnSelectAll.Name = "_uiUnSelectAll";
			this._uiUnSelectAll.Size = new System.Drawing.Size(100, 16);
			this._uiUnSelectAll.TabIndex = 10;
			this._uiUnSelectAll.TabStop = true;
			this._uiUnSelectAll.Text = "Odznacz wszystkie";
			this._uiUnSelectAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._uiUnSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._uiUnSelectAll_LinkClicked);

			this.uiExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
			this.uiExplorerBar.BorderStyle = Janus.Windows.ExplorerBar.BorderStyle.None;
			this.uiExplorerBar.ColumnSeparation = 5;
			this.uiExplorerBar.Controls.Add(this.explorerBarContainerControl1);
			this.uiExplorerBar.Controls.Add(this._uiJednostkiExplorerBarContainerControl);
			this.uiExplorerBar.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
			this.uiExplorerBar.Dock = DockStyle.Fill;
			explorerBarGroup1.Container = true;
			explorerBarGroup1.ContainerControl = this.explorerBarContainerControl1;
			explorerBarGroup1.ContainerHeight = 280;
			explorerBarGroup1.Key = "Group1";
			explorerBarGroup1.TagString = "LOCKED";
			explorerBarGroup1.Text = "Opcje dodatkowe";
			explorerBarGroup2.Container = true;
			explorerBarGroup2.ContainerControl = this._uiJednostkiExplorerBarContainerControl;
			explorerBarGroup2.ContainerHeight = 159;
			explorerBarGroup2.Expandable = false;
			explorerBarGroup2.Key = "Group2";
			explorerBarGroup2.Text = "Lista Jednostek";
			this.uiExplorerBar.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            explorerBarGroup1,
            explorerBarGroup2});
			this.uiExplorerBar.GroupSeparation = 5;
			this.uiExplorerBar.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Horizontal;
			this.uiExplorerBar.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
			this.uiExplorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
			this.uiExplorerBar.LeftMargin = 1;
			this.uiExplorerBar.Location = new System.Drawing.Point(0, 0);
			this.uiExplorerBar.Name = "uiExplorerBar";
			this.uiExplorerBar.RightMargin = 1;
			this.uiExplorerBar.Size = new System.Drawing.Size(312, 496);
			this.uiExplorerBar.TabIndex = 6;
			this.uiExplorerBar.Text = "explorerBar1";
			this.uiExplorerBar.TopMargin = 1;
			this.Caption = "Okno kontekstowe";
			this.Controls.Add(this.uiExplorerBar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ContextNavigator";
			this.Size = new System.Drawing.Size(312, 496);
			this.Load += new System.EventHandler(this.ContextNavigator_Load);

			this.explorerBarContainerControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			this.uiGroupBox1.PerformLayout();
			this._uiJednostkiExplorerBarContainerControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._uiJstGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
			this.uiGroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiExplorerBar)).EndInit();
			this.uiExplorerBar.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		public ContextNavigator()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The selector has to be set before the data source, bindings and event hookups below,
			// which all read from it.
			this._jstSelector = jstSelector.GetInstance();

			_uiDrzewoGrup.Sort();

			// `RetrieveStructure` must follow `SetDataSource`, since the column loops,
			// `SearchColumn` and the caption changes below need the generated columns.
			_uiJstGrid.SetDataSource("ContextNavigatorJstGrid", _jstSelector.Jst, false);
			this._uiJstGrid.LayoutProvider = new Velletec.Library.UserAccess.Utils.AclLayoutProvider();
			this._uiJstGrid.CellValueChanged += new Janus.Windows.GridEX.ColumnActionEventHandler(this._uiJstGrid_CellValueChanged);
			this._uiJstGrid.RetrieveStructure();
			this._uiJstGrid.SearchColumn = this._uiJstGrid.RootTable.Columns["jst_Nazwa"];

			this._jstSelector.DataSlownikaChanged += new System.EventHandler(this._jstSelector_DataSlownikaChanged);
			this._jstSelector.GrupowaniaChanged += new EventHandler(_jstSelector_GrupowaniaChanged);

			_uiDrzewoGrup.DataSource = _jstSelector.Grupowanie;
			// Binds the tree's `selectedNodeId` to the selector's `AktualnieZaznaczonaGrupa`, so
			// clicking a node sets the group that `ZaznaczGrupe` and `OdznaczGrupe` later act on.
			this._uiDrzewoGrup.DataBindings.Add("selectedNodeId", this._jstSelector, "AktualnieZaznaczonaGrupa");
			// Replaces the designer limit with the end of the year two years ahead: in year Y the
			// latest allowed date is 31 December of Y+2.
			_uiDataSlownika.MaxDate = new DateTime(DateTime.Now.Year + 2, 12, 31);
			this._uiDataSlownika.ValueChanged += new System.EventHandler(this._uiDataSlownika_ValueChanged);

			this._uiRokZDataSlownikaCheckBox.CheckedChanged += new EventHandler(_uiRokZDataSlownikaCheckBox_CheckedChanged);


			// Hooked so that selection cancellations raised inside the grid do not show an error
			// box.
			this._uiJstGrid.Error += new Janus.Windows.GridEX.ErrorEventHandler(_uiJstGrid_Error);
			this._uiJstGrid.EditRecordContextMenuEnable = false;
			this._uiJstGrid.AddRecordContextMenuEnable = false;
			this._uiJstGrid.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this._uiJstGrid.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.False;

			this._uiDrzewoGrup.DoubleClick += new EventHandler(this._uiDrzewoGrup_DoubleClick);

			int menuSection;
			UICommand menuCommand;
			// Adds a final context-menu section with two commands that share `command_Click`,
			// which tells them apart by key.
			menuSection = _uiJstGrid.GridMenu.AddLastSection();
			menuCommand = new UICommand("checkSelected", "Zaznacz wybrane", Janus.Windows.UI.CommandBars.CommandType.Button);
			menuCommand.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.command_Click);
			_uiJstGrid.GridMenu.AddUICommandToSection(menuSection, menuCommand);

			menuCommand = new UICommand("OnlyCheckSelected", "Zaznacz tylko wybrane", Janus.Windows.UI.CommandBars.CommandType.Button);
			menuCommand.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.command_Click);
			_uiJstGrid.GridMenu.AddUICommandToSection(menuSection, menuCommand);

			// The "Opcje dodatkowe" group starts collapsed.
			this.uiExplorerBar.Groups[0].Expanded = false;

			this.Disposed += new EventHandler(ContextNavigator_Disposed);

			foreach (GridEXColumn column in this._uiJstGrid.RootTable.Columns)
			{
				column.FilterEditType = FilterEditType.Combo;
			}

			// Guid columns, such as identifiers, are hidden from the user but stay in the row data
			// that `command_Click` reads.
			foreach (GridEXColumn column in this._uiJstGrid.RootTable.Columns)
			{
				if (column.Type == typeof(Guid))
				{
					_uiJstGrid.InvisibleColumns.Add(column);
				}
			}

			// With the `Etat` licence type every unit starts selected.
			if (Model.Common.Licencja.Instance.TypJednostki == Model.Common.Licencja.TypJednostkiEnum.Etat)
			{
				this._jstSelector.ZaznaczWszystkie();
			}
			this.PrzypiszKlawiszF1(this);

			// Strips the `jst_` or `jst ` prefix from captions, so a caption `jst_X` becomes `X`.
			foreach (GridEXColumn column in this._uiJstGrid.RootTable.Columns)
			{
				column.Caption = column.Caption.Replace("jst_", "").Replace("jst ", "");
			}
			// The full name column is hidden and the short name column takes the caption "Nazwa".
			this._uiJstGrid.RootTable.Columns["jst_Nazwa"].Visible = false;
			this._uiJstGrid.RootTable.Columns["jst_NazwaSkr"].Caption = "Nazwa";
		}

		/// <summary>
		/// Rebinds the tree whenever the selector replaces its grouping data.
		/// </summary>
		void _jstSelector_GrupowaniaChanged(object sender, EventArgs e)
		{
			this._uiDrzewoGrup.DataSource = _jstSelector.Grupowanie;
		}

		/// <summary>
		/// `UpdateData` commits the edited cell to the bound data at once, so a check in the grid
		/// reaches the selector's table without leaving the row.
		/// </summary>
		private void _uiJstGrid_CellValueChanged(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			this._uiJstGrid.UpdateData();
			Cursor = Cursors.Default;
		}

		private void ContextNavigator_Load(object sender, System.EventArgs e)
		{

		}

		#region Obsługa zmiany daty słownika
		/// <summary>
		/// `DoEvents` lets the picker finish its own processing before the possibly slow selector
		/// update.
		/// </summary>
		private void _uiDataSlownika_ValueChanged(object sender, System.EventArgs e)
		{
			Application.DoEvents();
			Cursor = Cursors.WaitCursor;
			// The handler is detached while the selector is updated, so a `DataSlownikaChanged`
			// echo, which writes `Value` back in `_jstSelector_DataSlownikaChanged`, does not
			// re-enter this method.
			this._uiDataSlownika.ValueChanged -= new System.EventHandler(this._uiDataSlownika_ValueChanged);
			this._jstSelector.DataSlownika = (DateTime)this._uiDataSlownika.Value;
			this._uiDataSlownika.ValueChanged += new System.EventHandler(this._uiDataSlownika_ValueChanged);
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Keeps the picker in step when the date is changed through the selector rather than the
		/// picker.
		/// </summary>
		private void _jstSelector_DataSlownikaChanged(object sender, System.EventArgs e)
		{
			this._uiDataSlownika.Value = this._jstSelector.DataSlownika;
		}
		#endregion

		/// <summary>
		/// The selector outlives this control, and its events hold references to these handlers, so
		/// they are removed here.
		/// </summary>
		private void ContextNavigator_Disposed(object sender, System.EventArgs e)
		{
			this._jstSelector.DataSlownikaChanged -= new System.EventHandler(this._jstSelector_DataSlownikaChanged);
			this._jstSelector.GrupowaniaChanged -= new EventHandler(_jstSelector_GrupowaniaChanged);
		}

		#region Obsługa linków
		private void _uiUnSelectGroup_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			this._jstSelector.OdznaczGrupe();
			Cursor = Cursors.Default;
		}

		private void _uiSelectGroup_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			this._jstSelector.ZaznaczGrupe();
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// A double-click on a node selects that whole group, just like the "Zaznacz grupę" link.
		/// </summary>
		private void _uiDrzewoGrup_DoubleClick(object sender, System.EventArgs e)
		{
			if (this._uiDrzewoGrup.selectedNodeId != "")
			{
				Cursor = Cursors.WaitCursor;
				this._jstSelector.ZaznaczGrupe();
				Cursor = Cursors.Default;
			}
		}
		private void _uiSelectAll_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			_jstSelector.ZaznaczWszystkie();
			Cursor = Cursors.Default;
		}

		private void _uiUnSelectAll_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			_jstSelector.OdznaczWszystkie();
			Cursor = Cursors.Default;
		}
		#endregion

		#region Obsługa menu podręcznego JST gridu
		/// <summary>
		/// Collects `jst_ID` from each selected record row and skips group and other non-record
		/// rows. `j` counts only the records taken.
		/// </summary>
		private void command_Click(object sender, CommandEventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			Guid[] jstIds = new Guid[_uiJstGrid.SelectedItems.Count];
			int j = 0;
			foreach (GridEXSelectedItem item in _uiJstGrid.SelectedItems)
			{
				if (item.RowType == RowType.Record)
				{
					jstIds[j] = (Guid)((DataRowView)item.GetRow().DataRow).Row["jst_ID"];
					j++;
				}
			}
			// "Zaznacz tylko wybrane" first clears every unit, so only the chosen rows end up
			// selected. "Zaznacz wybrane" adds them to the current selection.
			if (e.Command.Key == "OnlyCheckSelected")
			{
				this._jstSelector.OdznaczWszystkie();
			}
			this._jstSelector.ZaznaczJednostki(jstIds);
			Cursor = Cursors.Default;
		}

		#endregion

		#region Obsługa wyjątków w gridzie z jst
		/// <summary>
		/// Only `SelectionCanceledException` is silenced; every other grid error keeps the default
		/// message.
		/// </summary>
		private void _uiJstGrid_Error(object sender, Janus.Windows.GridEX.ErrorEventArgs e)
		{
			if (e.Exception is SelectionCanceledException)
			{
				e.DisplayErrorMessage = false;
			}
		}
		#endregion

		/// <summary>
		/// Walks the control tree depth-first and attaches `c_KeyUp` to every descendant, not just
		/// the direct children.
		/// </summary>
		protected void PrzypiszKlawiszF1(System.Windows.Forms.Control control)
		{
			foreach (System.Windows.Forms.Control c in control.Controls)
			{
				c.KeyUp += new KeyEventHandler(c_KeyUp);
				this.PrzypiszKlawiszF1(c);
			}
		}

		/// <summary>
		/// Builds a folder from the type name with the `Widok.` prefix removed, cut at the first
		/// dot, plus `Parent`. It then writes an HTML page named after `Index` that shows
		/// `Parent.Index`.
		/// </summary>
		private void WpisDohhk(string Index, string Parent)
		{
			string FileName;
			string sciezka;
			sciezka = @"c:\HelpBestia\" + this.ToString().Replace("Widok.", "").Remove(this.ToString().Replace("Widok.", "").IndexOf(".")) + @"\" + Parent;
			if (!System.IO.Directory.Exists(sciezka))
			{
				System.IO.Directory.CreateDirectory(sciezka);
			}
			FileName = sciezka + @"\" + Index + ".html";
			StreamWriter Tekst = new StreamWriter(FileName);
			Tekst.Write(
@"
<!DOCTYPE HTML PUBLIC ""-//W3C//DTD HTML 4.01 Transitional//EN""
""http://www.w3.org/TR/html4/loose.dtd"">
<html>
<head>
<title>Untitled Document</title>
<meta http-equiv=""Content-Type"" content=""text/html; charset=windows-1250"">
<style type=""text/css"">
<!--
body {
	margin-left: 0px;
	margin-top: 0px;
	margin-right: 0px;
	margin-bottom: 0px;
	background-image: url(..\LGBMS_bc2.gif);
}
-->
</style>
<link href=""c:\H\Bestia.css"" rel=""stylesheet"" type=""text/css"">
</head>

<body>
<table width=""100%""  border=""0"" cellspacing=""0"" cellpadding=""0"">
  <tr>
    <td width=""25%""><img src=""..\LGBMS.gif"" width=""334"" height=""85""></td>
    <td width=""75%"" background=""..\LGBMS_bc.gif"">&nbsp;</td>
  </tr>
</table>
<table width=""86%""  border=""0"" cellspacing=""0"" cellpadding=""0"">
  <tr>
    <td width=""6%"" height=""25"">&nbsp;</td>
    <td width=""94%"">&nbsp;</td>
  </tr>
  <tr>
    <td>&nbsp;</td>
    <td valign=""top""><span class=""tx"">    
    " + Parent + "." + Index + @"
    </td>
  </tr>
  <tr>
    <td>&nbsp;</td>
    <td>&nbsp;</td>
  </tr>
</table>
</body>
</html>"
				);
			Tekst.Close();
		}

		private void c_KeyUp(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
			}
		}

		#region Obsługa wybor w roku dat słownika
		/// <summary>
		/// Uses the same detach-update-reattach pattern as `_uiDataSlownika_ValueChanged`, since
		/// changing `CzyRokZDatySlownika` may also lead to a write back to the date picker.
		/// </summary>
		private void _uiRokZDataSlownikaCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			Application.DoEvents();
			Cursor = Cursors.WaitCursor;
			this._uiDataSlownika.ValueChanged -= new System.EventHandler(this._uiDataSlownika_ValueChanged);
			this._jstSelector.CzyRokZDatySlownika = this._uiRokZDataSlownikaCheckBox.Checked;
			this._uiDataSlownika.ValueChanged += new System.EventHandler(this._uiDataSlownika_ValueChanged);
			Cursor = Cursors.Default;
		}
		#endregion
	}
}
