// Replaces Janus.Windows.GridEX.GridEX (its settings and events).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Xml;

namespace Janus.Windows.GridEX
{
	public partial class GridEX
	{
		SelectionMode _selectionMode = SelectionMode.SingleSelection;
		bool _groupByBoxVisible = true;
		bool _columnAutoResize;
		bool _recordNavigator;
		InheritableBoolean _rowHeaders = InheritableBoolean.Default;
		InheritableBoolean _totalRow = InheritableBoolean.Default;
		BorderStyle _borderStyle = BorderStyle.FixedSingle;
		FilterMode _filterMode = FilterMode.None;
		int _frozenColumns;
		readonly Dictionary<string, string> _builtInTexts = new Dictionary<string, string>();

		#region Editing permissions

		[DefaultValue(InheritableBoolean.Default)]
		public InheritableBoolean AllowEdit { get; set; }

		[DefaultValue(InheritableBoolean.Default)]
		public InheritableBoolean AllowDelete { get; set; }

		[DefaultValue(InheritableBoolean.Default)]
		public InheritableBoolean AllowAddNew { get; set; }

		[DefaultValue(InheritableBoolean.Default)]
		public InheritableBoolean AllowRemoveColumns { get; set; }

		[DefaultValue(true)]
		public bool AllowColumnDrag { get; set; } = true;

		[DefaultValue(true)]
		public bool AllowCardSizing { get; set; } = true;

		/// <summary>A header click sorts the rows by that column.</summary>
		[DefaultValue(true)]
		public bool AutomaticSort { get; set; } = true;

		/// <summary>A click on a cell starts editing it at once.</summary>
		[DefaultValue(false)]
		public bool AutoEdit { get; set; }

		/// <summary>False leaves out the header lines shown above the rows of each child table.</summary>
		[DefaultValue(InheritableBoolean.Default)]
		public InheritableBoolean RepeatHeaders
		{
			get { return _repeatHeaders; }
			set { _repeatHeaders = value; OnRowsChanged(); }
		}

		InheritableBoolean _repeatHeaders;

		[DefaultValue(UpdateMode.RowUpdate)]
		public UpdateMode UpdateMode { get; set; }

		[DefaultValue(EnterKeyBehavior.None)]
		public EnterKeyBehavior EnterKeyBehavior { get; set; }

		[DefaultValue(IncrementalSearchMode.None)]
		public IncrementalSearchMode IncrementalSearchMode { get; set; }

		#endregion

		#region Look

		[DefaultValue(SelectionMode.SingleSelection)]
		public SelectionMode SelectionMode
		{
			get { return _selectionMode; }
			set
			{
				_selectionMode = value;
				if (value == SelectionMode.SingleSelection && _selectedKeys.Count > 1)
					_selectedKeys = new List<object> { _selectedKeys[0] };
				Invalidate();
			}
		}

		[DefaultValue(true)]
		public bool GroupByBoxVisible
		{
			get { return _groupByBoxVisible; }
			set { _groupByBoxVisible = value; OnStructureChanged(); }
		}

		/// <summary>The visible columns of the root table are sized to fill the grid's width.</summary>
		[DefaultValue(false)]
		public bool ColumnAutoResize
		{
			get { return _columnAutoResize; }
			set { _columnAutoResize = value; OnStructureChanged(); }
		}

		[DefaultValue(ColumnAutoSizeMode.AllCells)]
		public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }

		/// <summary>Shows a strip under the rows with the current row's number and buttons to move.</summary>
		[DefaultValue(false)]
		public bool RecordNavigator
		{
			get { return _recordNavigator; }
			set { _recordNavigator = value; OnStructureChanged(); }
		}

		[DefaultValue(InheritableBoolean.Default)]
		public InheritableBoolean RowHeaders
		{
			get { return _rowHeaders; }
			set { _rowHeaders = value; OnStructureChanged(); }
		}

		[DefaultValue(InheritableBoolean.Default)]
		public InheritableBoolean ColumnSetHeaders { get; set; }

		/// <summary>Shows the total row of the root table (its columns' aggregates) unless the table says otherwise.</summary>
		[DefaultValue(InheritableBoolean.Default)]
		public InheritableBoolean TotalRow
		{
			get { return _totalRow; }
			set { _totalRow = value; OnStructureChanged(); }
		}

		[DefaultValue(GroupTotals.Never)]
		public GroupTotals GroupTotals { get; set; }

		[DefaultValue(GroupRowVisualStyle.Default)]
		public GroupRowVisualStyle GroupRowVisualStyle { get; set; }

		[DefaultValue(InheritableBoolean.Default)]
		public InheritableBoolean HideColumnsWhenGrouped { get; set; }

		[DefaultValue(HideSelection.Highlight)]
		public HideSelection HideSelection { get; set; }

		[DefaultValue(VisualStyle.Standard)]
		public VisualStyle VisualStyle { get; set; }

		[DefaultValue(BorderStyle.FixedSingle)]
		public BorderStyle BorderStyle
		{
			get { return _borderStyle; }
			set { _borderStyle = value; OnStructureChanged(); }
		}

		[DefaultValue(GridLines.Both)]
		public GridLines GridLines { get; set; } = GridLines.Both;

		public Color GridLineColor { get; set; } = SystemColors.ControlLight;

		[DefaultValue(GridLineStyle.Solid)]
		public GridLineStyle GridLineStyle { get; set; }

		[DefaultValue(FocusStyle.Default)]
		public FocusStyle FocusStyle { get; set; }

		[DefaultValue(FocusCellDisplayMode.Default)]
		public FocusCellDisplayMode FocusCellDisplayMode { get; set; }

		[DefaultValue(CellToolTip.None)]
		public CellToolTip CellToolTip { get; set; }

		[DefaultValue(ImageSource.None)]
		public ImageSource ImageSource { get; set; }

		/// <summary>Number of leading visible columns of the root table that stay in place when the rows scroll sideways.</summary>
		[DefaultValue(0)]
		public int FrozenColumns
		{
			get { return _frozenColumns; }
			set { _frozenColumns = Math.Max(0, value); Invalidate(); }
		}

		/// <summary>FilterMode.Automatic (and Excel2007) shows a filter row under the headers.</summary>
		[DefaultValue(FilterMode.None)]
		public FilterMode FilterMode
		{
			get { return _filterMode; }
			set
			{
				if (_filterMode == value) return;
				_filterMode = value;
				if (!FilterRowVisible && _filterValues.Count > 0)
				{
					_filterValues.Clear();
					OnRowsChanged();
				}
				OnStructureChanged();
			}
		}

		internal bool FilterRowVisible
		{
			get { return _filterMode == FilterMode.Automatic || _filterMode == FilterMode.Excel2007; }
		}

		[DefaultValue(false)]
		public bool DynamicFiltering { get; set; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridEXFormatStyle SelectedFormatStyle { get; } = new GridEXFormatStyle();

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridEXFormatStyle SelectedInactiveFormatStyle { get; } = new GridEXFormatStyle();

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridEXFormatStyle FocusCellFormatStyle { get; } = new GridEXFormatStyle();

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridEXFormatStyle RowFormatStyle { get; } = new GridEXFormatStyle();

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridEXFormatStyle HeaderFormatStyle { get; } = new GridEXFormatStyle();

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridEXControlStyle EditorsControlStyle { get; } = new GridEXControlStyle();

		[DefaultValue("")]
		public string SettingsKey { get; set; } = "";

		#endregion

		#region Built-in texts

		/// <summary>The grid's texts (such as the group box hint) as designer code stores them: an XML element per text.</summary>
		[DefaultValue("")]
		public string BuiltInTextsData
		{
			get
			{
				var sb = new System.Text.StringBuilder("<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\">");
				foreach (var pair in _builtInTexts)
					sb.Append('<').Append(pair.Key).Append('>').Append(System.Security.SecurityElement.Escape(pair.Value)).Append("</").Append(pair.Key).Append('>');
				return sb.Append("</LocalizableData>").ToString();
			}
			set
			{
				_builtInTexts.Clear();
				if (string.IsNullOrEmpty(value)) return;
				try
				{
					var doc = new XmlDocument();
					doc.LoadXml(value);
					foreach (XmlNode n in doc.DocumentElement.ChildNodes)
						if (n is XmlElement) _builtInTexts[n.Name] = n.InnerText;
				}
				catch (XmlException) { }
				Invalidate();
			}
		}

		[Browsable(false)]
		public BuiltInTextList BuiltInTexts
		{
			get { return new BuiltInTextList(this); }
		}

		internal string GetBuiltInText(string name, string fallback)
		{
			string s;
			return _builtInTexts.TryGetValue(name, out s) ? s : fallback;
		}

		public class BuiltInTextList
		{
			readonly GridEX _grid;

			internal BuiltInTextList(GridEX grid)
			{
				_grid = grid;
			}

			public string this[GridEXBuiltInText text]
			{
				get { return _grid.GetBuiltInText(text.ToString(), ""); }
				set { _grid._builtInTexts[text.ToString()] = value ?? ""; _grid.Invalidate(); }
			}
		}

		#endregion

		#region Events

		public event EventHandler SelectionChanged;
		public event EventHandler CurrentCellChanged;
		public event ColumnActionEventHandler CellValueChanged;
		public event ColumnActionEventHandler CellUpdated;
		public event ColumnActionEventHandler CellEdited;
		public event UpdatingCellEventHandler UpdatingCell;
		public event EditingCellEventHandler EditingCell;
		public event ColumnActionEventHandler ColumnButtonClick;
		public event ColumnActionEventHandler ColumnHeaderClick;
		public event RowActionEventHandler RowDoubleClick;
		public event RowLoadEventHandler FormattingRow;
		public event RowActionCancelEventHandler DeletingRecord;
		public event EventHandler RecordsDeleted;
		public event EventHandler RecordUpdated;
		public event CancelEventHandler AddingRecord;
		public event CancelEventHandler ApplyingFilter;
		public event FetchCellToolTipTextEventHandler FetchCellToolTipText;
		public event InitCustomEditEventHandler InitCustomEdit;
		public event EndCustomEditEventHandler EndCustomEdit;
		public event ErrorEventHandler Error;

		protected virtual void OnSelectionChanged(EventArgs e)
		{
			if (SelectionChanged != null) SelectionChanged(this, e);
		}

		protected virtual void OnCurrentCellChanged(EventArgs e)
		{
			if (CurrentCellChanged != null) CurrentCellChanged(this, e);
		}

		protected virtual void OnCellValueChanged(ColumnActionEventArgs e)
		{
			if (CellValueChanged != null) CellValueChanged(this, e);
		}

		protected virtual void OnCellUpdated(ColumnActionEventArgs e)
		{
			if (CellUpdated != null) CellUpdated(this, e);
		}

		protected virtual void OnCellEdited(ColumnActionEventArgs e)
		{
			if (CellEdited != null) CellEdited(this, e);
		}

		protected virtual void OnUpdatingCell(UpdatingCellEventArgs e)
		{
			if (UpdatingCell != null) UpdatingCell(this, e);
		}

		protected virtual void OnEditingCell(EditingCellEventArgs e)
		{
			if (EditingCell != null) EditingCell(this, e);
		}

		protected virtual void OnColumnButtonClick(ColumnActionEventArgs e)
		{
			if (ColumnButtonClick != null) ColumnButtonClick(this, e);
		}

		protected virtual void OnColumnHeaderClick(ColumnActionEventArgs e)
		{
			if (ColumnHeaderClick != null) ColumnHeaderClick(this, e);
		}

		protected virtual void OnRowDoubleClick(RowActionEventArgs e)
		{
			if (RowDoubleClick != null) RowDoubleClick(this, e);
		}

		protected virtual void OnFormattingRow(RowLoadEventArgs e)
		{
			if (FormattingRow != null) FormattingRow(this, e);
		}

		protected virtual void OnDeletingRecord(RowActionCancelEventArgs e)
		{
			if (DeletingRecord != null) DeletingRecord(this, e);
		}

		protected virtual void OnRecordsDeleted(EventArgs e)
		{
			if (RecordsDeleted != null) RecordsDeleted(this, e);
		}

		protected virtual void OnRecordUpdated(EventArgs e)
		{
			if (RecordUpdated != null) RecordUpdated(this, e);
		}

		protected virtual void OnAddingRecord(CancelEventArgs e)
		{
			if (AddingRecord != null) AddingRecord(this, e);
		}

		protected virtual void OnApplyingFilter(CancelEventArgs e)
		{
			if (ApplyingFilter != null) ApplyingFilter(this, e);
		}

		protected virtual void OnFetchCellToolTipText(FetchCellToolTipTextEventArgs e)
		{
			if (FetchCellToolTipText != null) FetchCellToolTipText(this, e);
		}

		protected virtual void OnInitCustomEdit(InitCustomEditEventArgs e)
		{
			if (InitCustomEdit != null) InitCustomEdit(this, e);
		}

		protected virtual void OnEndCustomEdit(EndCustomEditEventArgs e)
		{
			if (EndCustomEdit != null) EndCustomEdit(this, e);
		}

		/// <summary>Raises Error for a failure while writing to the data; the message is shown unless a handler turns it off.</summary>
		protected virtual void OnError(ErrorEventArgs e)
		{
			if (Error != null) Error(this, e);
			if (e.DisplayErrorMessage)
				System.Windows.Forms.MessageBox.Show(this, e.Exception.Message, Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
		}

		#endregion
	}
}
