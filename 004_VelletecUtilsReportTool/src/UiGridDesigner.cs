/*
 * Edits a Grid model's column list and table options through Janus controls. The left list is
 * bound to the model's Table, and picking one row passes that row's first cell to SelectColumn.
 * The detail editors are data-bound to the model's SelectedColumn* properties, so they show
 * whichever column the model currently marks as selected. The up/down buttons ask the model to
 * reorder and then reselect the row at the index it returns. BindModel swaps in another Grid and
 * rebuilds the list and all bindings.
 */
namespace Velletec.Utils.ReportTool
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Janus.Windows.GridEX;

	public class UiGridDesigner : System.Windows.Forms.UserControl
	{
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private Janus.Windows.GridEX.GridEX _uiColumnList;
		private Janus.Windows.EditControls.UIButton _uiUp;
		private Janus.Windows.EditControls.UIButton _uiDown;
		private Janus.Windows.GridEX.EditControls.IntegerUpDown _uiColumnWidth;
		private Janus.Windows.EditControls.UIComboBox _uiShowColumn;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
		private System.Windows.Forms.Label label4;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Janus.Windows.GridEX.EditControls.EditBox _uiColumnCaption;
		private Janus.Windows.GridEX.EditControls.EditBox _uiColumnName;
		private System.Windows.Forms.LinkLabel _uiRequestDataSource;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
		private Janus.Windows.EditControls.UICheckBox _uiGroupByBoxVisible;
		private Janus.Windows.EditControls.UICheckBox _uiRecordNavigator;
		private Janus.Windows.GridEX.EditControls.EditBox _uiFormatString;
		private System.Windows.Forms.Label label5;
		private Janus.Windows.EditControls.UICheckBox _uiSumColumns;
		private Janus.Windows.EditControls.UICheckBox _uiSummable;
		private Janus.Windows.EditControls.UIComboBox _uiAlign;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// Starts with its own Grid so the constructor has a model to bind before any BindModel
		/// call replaces it.
		/// </summary>
		private Grid _grid = new Grid();
		
		public UiGridDesigner()
		{
			// Controls must exist before initGrid and setBinding touch them, so this call comes
			// first.
			InitializeComponent();
			initGrid();
			setBinding();
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		#region Component Designer generated code
		private void InitializeComponent()
		{
			Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem1 = new Janus.Windows.EditControls.UIComboBoxItem();
			Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem2 = new Janus.Windows.EditControls.UIComboBoxItem();
			Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem3 = new Janus.Windows.EditControls.UIComboBoxItem();
			Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem4 = new Janus.Windows.EditControls.UIComboBoxItem();
			Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem5 = new Janus.Windows.EditControls.UIComboBoxItem();
			this._uiColumnList = new Janus.Windows.GridEX.GridEX();
			this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
			this._uiAlign = new Janus.Windows.EditControls.UIComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this._uiSummable = new Janus.Windows.EditControls.UICheckBox();
			this._uiFormatString = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label5 = new System.Windows.Forms.Label();
			this._uiColumnName = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label4 = new System.Windows.Forms.Label();
			this._uiShowColumn = new Janus.Windows.EditControls.UIComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this._uiColumnWidth = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this._uiColumnCaption = new Janus.Windows.GridEX.EditControls.EditBox();
			this._uiUp = new Janus.Windows.EditControls.UIButton();
			this._uiDown = new Janus.Windows.EditControls.UIButton();
			this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
			this._uiRequestDataSource = new System.Windows.Forms.LinkLabel();
			this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
			this._uiSumColumns = new Janus.Windows.EditControls.UICheckBox();
			this._uiRecordNavigator = new Janus.Windows.EditControls.UICheckBox();
			this._uiGroupByBoxVisible = new Janus.Windows.EditControls.UICheckBox();
			((System.ComponentModel.ISupportInitialize)(this._uiColumnList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
			this.uiGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
			this.uiGroupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// _uiColumnList
			// 
			this._uiColumnList.AllowCardSizing = false;
			this._uiColumnList.AllowColumnDrag = false;
			this._uiColumnList.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this._uiColumnList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._uiColumnList.AutomaticSort = false;
			this._uiColumnList.ColumnAutoResize = true;
			this._uiColumnList.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this._uiColumnList.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.Window;
			this._uiColumnList.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
			this._uiColumnList.GridLineColor = System.Drawing.SystemColors.Control;
			this._uiColumnList.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Solid;
			this._uiColumnList.GroupByBoxVisible = false;
			this._uiColumnList.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this._uiColumnList.Location = new System.Drawing.Point(8, 24);
			this._uiColumnList.Name = "_uiColumnList";
			this._uiColumnList.Size = new System.Drawing.Size(256, 248);
			this._uiColumnList.TabIndex = 0;
			this._uiColumnList.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.uiGroupBox1.Controls.Add(this._uiAlign);
			this.uiGroupBox1.Controls.Add(this.label6);
			this.uiGroupBox1.Controls.Add(this._uiSummable);
			this.uiGroupBox1.Controls.Add(this._uiFormatString);
			this.uiGroupBox1.Controls.Add(this.label5);
			this.uiGroupBox1.Controls.Add(this._uiColumnName);
			this.uiGroupBox1.Controls.Add(this.label4);
			this.uiGroupBox1.Controls.Add(this._uiShowColumn);
			this.uiGroupBox1.Controls.Add(this.label3);
			this.uiGroupBox1.Controls.Add(this._uiColumnWidth);
			this.uiGroupBox1.Controls.Add(this.label2);
			this.uiGroupBox1.Controls.Add(this.label1);
			this.uiGroupBox1.Controls.Add(this._uiColumnCaption);
			this.uiGroupBox1.Location = new System.Drawing.Point(288, 128);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(264, 312);
			this.uiGroupBox1.TabIndex = 1;
			this.uiGroupBox1.Text = "Szczegóły kolumny";
			this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// _uiAlign
			// 
			this._uiAlign.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			uiComboBoxItem1.FormatStyle.Alpha = 0;
			uiComboBoxItem1.IsSeparator = false;
			uiComboBoxItem1.Text = "do lewej";
			uiComboBoxItem1.Value = ((short)(1));
			uiComboBoxItem2.FormatStyle.Alpha = 0;
			uiComboBoxItem2.IsSeparator = false;
			uiComboBoxItem2.Text = "do środka";
			uiComboBoxItem2.Value = ((short)(2));
			uiComboBoxItem3.FormatStyle.Alpha = 0;
			uiComboBoxItem3.IsSeparator = false;
			uiComboBoxItem3.Text = "do prawej";
			uiComboBoxItem3.Value = ((short)(3));
			this._uiAlign.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
																							  uiComboBoxItem1,
																							  uiComboBoxItem2,
																							  uiComboBoxItem3});
			this._uiAlign.Location = new System.Drawing.Point(112, 144);
			this._uiAlign.Name = "_uiAlign";
			this._uiAlign.Size = new System.Drawing.Size(136, 20);
			this._uiAlign.TabIndex = 14;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(16, 144);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(88, 23);
			this.label6.TabIndex = 13;
			this.label6.Text = "Wyrównanie";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _uiSummable
			// 
			this._uiSummable.Location = new System.Drawing.Point(16, 168);
			this._uiSummable.Name = "_uiSummable";
			this._uiSummable.Size = new System.Drawing.Size(168, 23);
			this._uiSummable.TabIndex = 12;
			this._uiSummable.Text = "Podsumuj";
			// 
			// _uiFormatString
			// 
			this._uiFormatString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._uiFormatString.Location = new System.Drawing.Point(112, 120);
			this._uiFormatString.Name = "_uiFormatString";
			this._uiFormatString.Size = new System.Drawing.Size(136, 20);
			this._uiFormatString.TabIndex = 10;
			this._uiFormatString.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 120);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(100, 23);
			this.label5.TabIndex = 11;
			this.label5.Text = "Format kolumny";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _uiColumnName
			// 
			this._uiColumnName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._uiColumnName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(242)), ((System.Byte)(244)), ((System.Byte)(247)));
			this._uiColumnName.Location = new System.Drawing.Point(112, 48);
			this._uiColumnName.Name = "_uiColumnName";
			this._uiColumnName.ReadOnly = true;
			this._uiColumnName.Size = new System.Drawing.Size(136, 20);
			this._uiColumnName.TabIndex = 9;
			this._uiColumnName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 48);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 23);
			this.label4.TabIndex = 8;
			this.label4.Text = "Nazwa pola";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _uiShowColumn
			// 
			this._uiShowColumn.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			uiComboBoxItem4.FormatStyle.Alpha = 0;
			uiComboBoxItem4.IsSeparator = false;
			uiComboBoxItem4.Text = "tak";
			uiComboBoxItem4.Value = true;
			uiComboBoxItem5.FormatStyle.Alpha = 0;
			uiComboBoxItem5.IsSeparator = false;
			uiComboBoxItem5.Text = "nie";
			uiComboBoxItem5.Value = false;
			this._uiShowColumn.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
																								   uiComboBoxItem4,
																								   uiComboBoxItem5});
			this._uiShowColumn.Location = new System.Drawing.Point(112, 96);
			this._uiShowColumn.Name = "_uiShowColumn";
			this._uiShowColumn.Size = new System.Drawing.Size(64, 20);
			this._uiShowColumn.TabIndex = 7;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 96);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 23);
			this.label3.TabIndex = 5;
			this.label3.Text = "Pokaż kolumnę";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _uiColumnWidth
			// 
			this._uiColumnWidth.Location = new System.Drawing.Point(112, 72);
			this._uiColumnWidth.Maximum = 300;
			this._uiColumnWidth.Name = "_uiColumnWidth";
			this._uiColumnWidth.Size = new System.Drawing.Size(64, 20);
			this._uiColumnWidth.TabIndex = 4;
			this._uiColumnWidth.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this._uiColumnWidth.Value = 50;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 23);
			this.label2.TabIndex = 3;
			this.label2.Text = "Szerokość";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 23);
			this.label1.TabIndex = 2;
			this.label1.Text = "Nazwa kolumny";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _uiColumnCaption
			// 
			this._uiColumnCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._uiColumnCaption.Location = new System.Drawing.Point(112, 24);
			this._uiColumnCaption.Name = "_uiColumnCaption";
			this._uiColumnCaption.Size = new System.Drawing.Size(136, 20);
			this._uiColumnCaption.TabIndex = 0;
			this._uiColumnCaption.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			// 
			// _uiUp
			// 
			this._uiUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._uiUp.Location = new System.Drawing.Point(214, 280);
			this._uiUp.Name = "_uiUp";
			this._uiUp.Size = new System.Drawing.Size(24, 23);
			this._uiUp.TabIndex = 2;
			this._uiUp.Text = "/\\";
			this._uiUp.Click += new System.EventHandler(this._uiUp_Click);
			// 
			// _uiDown
			// 
			this._uiDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._uiDown.Location = new System.Drawing.Point(240, 280);
			this._uiDown.Name = "_uiDown";
			this._uiDown.Size = new System.Drawing.Size(24, 23);
			this._uiDown.TabIndex = 3;
			this._uiDown.Text = "\\/";
			this._uiDown.Click += new System.EventHandler(this._uiDown_Click);
			// 
			// uiGroupBox2
			// 
			this.uiGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.uiGroupBox2.Controls.Add(this._uiRequestDataSource);
			this.uiGroupBox2.Controls.Add(this._uiColumnList);
			this.uiGroupBox2.Controls.Add(this._uiDown);
			this.uiGroupBox2.Controls.Add(this._uiUp);
			this.uiGroupBox2.Location = new System.Drawing.Point(8, 128);
			this.uiGroupBox2.Name = "uiGroupBox2";
			this.uiGroupBox2.Size = new System.Drawing.Size(272, 312);
			this.uiGroupBox2.TabIndex = 4;
			this.uiGroupBox2.Text = "Dostępne kolumny";
			this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// _uiRequestDataSource
			// 
			this._uiRequestDataSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._uiRequestDataSource.Location = new System.Drawing.Point(8, 280);
			this._uiRequestDataSource.Name = "_uiRequestDataSource";
			this._uiRequestDataSource.Size = new System.Drawing.Size(192, 23);
			this._uiRequestDataSource.TabIndex = 4;
			this._uiRequestDataSource.TabStop = true;
			this._uiRequestDataSource.Text = "Pobierz kolumny ze źródła danych";
			this._uiRequestDataSource.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._uiRequestDataSource.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._uiRequestDataSource_LinkClicked);
			// 
			// uiGroupBox3
			// 
			this.uiGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.uiGroupBox3.Controls.Add(this._uiSumColumns);
			this.uiGroupBox3.Controls.Add(this._uiRecordNavigator);
			this.uiGroupBox3.Controls.Add(this._uiGroupByBoxVisible);
			this.uiGroupBox3.Location = new System.Drawing.Point(8, 8);
			this.uiGroupBox3.Name = "uiGroupBox3";
			this.uiGroupBox3.Size = new System.Drawing.Size(544, 117);
			this.uiGroupBox3.TabIndex = 5;
			this.uiGroupBox3.Text = "Tabela";
			this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// _uiSumColumns
			// 
			this._uiSumColumns.Location = new System.Drawing.Point(24, 52);
			this._uiSumColumns.Name = "_uiSumColumns";
			this._uiSumColumns.Size = new System.Drawing.Size(168, 23);
			this._uiSumColumns.TabIndex = 3;
			this._uiSumColumns.Text = "Sumuj kolumny";
			// 
			// _uiRecordNavigator
			// 
			this._uiRecordNavigator.Location = new System.Drawing.Point(24, 76);
			this._uiRecordNavigator.Name = "_uiRecordNavigator";
			this._uiRecordNavigator.Size = new System.Drawing.Size(168, 23);
			this._uiRecordNavigator.TabIndex = 1;
			this._uiRecordNavigator.Text = "Pokaż kontrolkę nawigacji";
			// 
			// _uiGroupByBoxVisible
			// 
			this._uiGroupByBoxVisible.Location = new System.Drawing.Point(24, 28);
			this._uiGroupByBoxVisible.Name = "_uiGroupByBoxVisible";
			this._uiGroupByBoxVisible.Size = new System.Drawing.Size(168, 23);
			this._uiGroupByBoxVisible.TabIndex = 0;
			this._uiGroupByBoxVisible.Text = "Zezwalaj na grupowanie";
			// 
			// UiGridDesigner
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(242)), ((System.Byte)(244)), ((System.Byte)(247)));
			this.Controls.Add(this.uiGroupBox3);
			this.Controls.Add(this.uiGroupBox2);
			this.Controls.Add(this.uiGroupBox1);
			this.Name = "UiGridDesigner";
			this.Size = new System.Drawing.Size(560, 448);
			((System.ComponentModel.ISupportInitialize)(this._uiColumnList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			this.uiGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
			this.uiGroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
			this.uiGroupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	
		#region public method
		/// <summary>
		/// The six per-column editors are cleared here because setBinding adds to them without
		/// clearing. WinForms refuses a second binding on the same control property, so a second
		/// setBinding call would fail without this.
		/// </summary>
		public void BindModel(Grid grid)
		{
			_uiColumnCaption.DataBindings.Clear();
			_uiColumnName.DataBindings.Clear();
			_uiColumnWidth.DataBindings.Clear();
			_uiShowColumn.DataBindings.Clear();
			_uiAlign.DataBindings.Clear();
			_uiSummable.DataBindings.Clear();

			_grid = grid;
			initGrid();
			setBinding();
		}
		#endregion public method

		#region private methods
		/// <summary>
		/// Binding properties do the DevUI controls
		/// </summary>
		private void setBinding()
		{		
			// This clears only the bindings on the user control itself, not on its child controls;
			// the per-column editors rely on BindModel for clearing.
			this.DataBindings.Clear();

			_uiColumnCaption.DataBindings.Add("Text",_grid,"SelectedColumnCaption");
			_uiColumnName.DataBindings.Add("Text",_grid,"SelectedColumnName");
			_uiColumnWidth.DataBindings.Add("Value",_grid,"SelectedColumnWidth");	
			_uiShowColumn.DataBindings.Add("SelectedValue",_grid,"SelectedColumnVisible");
			_uiAlign.DataBindings.Add("SelectedValue",_grid,"SelectedColumnAlign");
			_uiSummable.DataBindings.Add("Checked",_grid,"SelectedColumnSummable");	
			
			_uiRecordNavigator.DataBindings.Clear();
			_uiRecordNavigator.DataBindings.Add("Checked",_grid,"RecordNavigator");	
			
			_uiGroupByBoxVisible.DataBindings.Clear();
			_uiGroupByBoxVisible.DataBindings.Add("Checked",_grid,"GroupByBoxVisible");
			
			_uiFormatString.DataBindings.Clear();
			_uiFormatString.DataBindings.Add("Text", _grid,"SelectedColumnFormatString");

			_uiSumColumns.DataBindings.Clear();
			_uiSumColumns.DataBindings.Add("Checked",_grid,"SumColumns");
			
		}

		private void initGrid()
		{
			_uiColumnList.SelectionChanged += new System.EventHandler(this._uiColumnList_SelectionChanged);				
			// An empty data member binds the table itself. RetrieveStructure then builds the
			// columns from the table's schema, so the named columns can be looked up on the lines
			// below.
			_uiColumnList.SetDataBinding(_grid.Table,"");
			_uiColumnList.RetrieveStructure();
			_uiColumnList.RootTable.Columns[Grid.columns.Name.ToString()].Visible = false;
			_uiColumnList.RootTable.Columns[Grid.columns.Caption.ToString()].Caption = "Kolumny";
			_uiColumnList.RootTable.Columns[Grid.columns.Caption.ToString()].AllowSort = false;
			_uiColumnList.RootTable.Columns[Grid.columns.Caption.ToString()].AllowSize = false;
			_uiColumnList.RootTable.Columns[Grid.columns.Caption.ToString()].Width = _uiColumnList.Width -2;
		}
		#endregion private methods

		#region event handlers
		private void _uiColumnList_SelectionChanged(object sender, System.EventArgs e)
		{
			// Acts only when exactly one row is selected. With zero or several rows selected, the
			// model's selected column stays unchanged.
			if(_uiColumnList.SelectedItems.Count == 1)
			{
				string columnName = _uiColumnList.SelectedItems[0].GetRow().Cells[0].Value.ToString();
				_grid.SelectColumn(columnName);
			}
		}

		private void _uiRequestDataSource_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			_grid.RequestDataSource();
		}

		private void _uiUp_Click(object sender, System.EventArgs e)
		{
			// The first cell of the single selected row is passed as the column name. MovePrevious
			// returns the row index at which that column should now be reselected.
			if(_uiColumnList.SelectedItems.Count == 1)
			{
				int i = _grid.MovePrevious(_uiColumnList.SelectedItems[0].GetRow().Cells[0].Value.ToString());
				setSelectedIndex(i);
			}
		}

		/// <summary>
		/// A negative index, such as -1, leaves the selection as it is. Otherwise the list is
		/// cleared first so that exactly one row ends up selected, which the single-row checks in
		/// the handlers require.
		/// </summary>
		private void setSelectedIndex(int i)
		{
			if(i >= 0)
			{
				_uiColumnList.SelectedItems.Clear();
				_uiColumnList.SelectedItems.Add(i);
			}
		}

		private void _uiDown_Click(object sender, System.EventArgs e)
		{
			// This mirrors the up button. MoveNext's returned index goes through setSelectedIndex
			// so the moved column stays selected.
			if(_uiColumnList.SelectedItems.Count == 1)
			{
				int i = _grid.MoveNext(_uiColumnList.SelectedItems[0].GetRow().Cells[0].Value.ToString());
				setSelectedIndex(i);
			}
		}
		#endregion event handlers
	}
}
