// Replaces Janus.Windows.GridEX.GridEX: a grid control that binds to a list (DataTable, DataView, DataSet member, IList), shows its rows (with child tables, groups, sorting and filters) and edits them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
	public partial class GridEX : Control, ISupportInitialize
	{
		object _dataSource;
		string _dataMember = "";
		CurrencyManager _currencyManager;
		BindingContext _ownBindingContext;
		IBindingList _boundList;
		readonly List<DataTable> _watchedTables = new List<DataTable>();
		GridEXTable _rootTable;
		GridEXLayout _designTimeLayout;
		bool _hierarchical;
		int _initCount;

		// The rows as shown: records (with their child rows and groups) of the current data, rebuilt when the data or layout change.
		bool _rowsDirty = true;
		bool _building;
		List<GridEXRow> _topRows = new List<GridEXRow>();
		List<GridEXRow> _rows = new List<GridEXRow>();
		List<DisplayLine> _lines = new List<DisplayLine>();
		GridEXRow _filterRow;

		// State kept across rebuilds, by row key.
		readonly HashSet<object> _checked = new HashSet<object>();
		readonly HashSet<object> _expanded = new HashSet<object>();
		readonly HashSet<object> _collapsedGroups = new HashSet<object>();
		List<object> _selectedKeys = new List<object>();
		object _currentKey;
		int _currentPosition = -1;
		GridEXColumn _currentColumn;
		readonly Dictionary<object, Dictionary<GridEXColumn, object>> _unbound = new Dictionary<object, Dictionary<GridEXColumn, object>>();
		readonly Dictionary<GridEXColumn, object> _filterValues = new Dictionary<GridEXColumn, object>();
		bool _filterRowConditions;
		bool _syncingPosition;

		internal class DisplayLine
		{
			public GridEXRow Row;
			public GridEXTable HeaderOf;
			public int Depth;
		}

		public GridEX()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			InitView();
		}

		#region ISupportInitialize

		public void BeginInit()
		{
			_initCount++;
		}

		public void EndInit()
		{
			if (_initCount > 0) _initCount--;
			if (_initCount == 0) OnRowsChanged();
		}

		#endregion

		#region Data source

		[DefaultValue(null)]
		public object DataSource
		{
			get { return _dataSource; }
			set { SetDataBinding(value, _dataMember); }
		}

		[DefaultValue("")]
		public string DataMember
		{
			get { return _dataMember; }
			set { SetDataBinding(_dataSource, value); }
		}

		/// <summary>Binds the grid to a list; the structure is read from the data when the grid has no columns yet.</summary>
		public void SetDataBinding(object dataSource, string dataMember)
		{
			CancelEdit();
			_recordUpdated = false;
			_newRecordKey = null;
			_dataSource = dataSource;
			_dataMember = dataMember ?? "";
			Bind();
			if (_rootTable == null || (_rootTable.Columns.Count == 0 && _rootTable.ChildTables.Count == 0))
				RetrieveStructure();
			else
				AssignProperties(_rootTable, _currencyManager == null ? null : _currencyManager.GetItemProperties());
			_currentKey = null;
			_currentPosition = -1;
			_selectedKeys.Clear();
			OnRowsChanged();
			EnsureRows();
			if (_rows.Count > 0) SetCurrentRow(FirstRecordPosition(), true);
		}

		void Bind()
		{
			Unbind();
			if (_dataSource == null) return;
			BindingContext context = BindingContext;
			if (context == null)
			{
				if (_ownBindingContext == null) _ownBindingContext = new BindingContext();
				context = _ownBindingContext;
			}
			_currencyManager = (CurrencyManager)context[_dataSource, _dataMember];
			_currencyManager.PositionChanged += CurrencyManager_PositionChanged;
			_boundList = _currencyManager.List as IBindingList;
			if (_boundList != null) _boundList.ListChanged += BoundList_ListChanged;
			WatchTables(_dataSource);
		}

		void Unbind()
		{
			if (_currencyManager != null) _currencyManager.PositionChanged -= CurrencyManager_PositionChanged;
			if (_boundList != null) _boundList.ListChanged -= BoundList_ListChanged;
			foreach (var t in _watchedTables)
			{
				t.RowChanged -= Table_RowChanged;
				t.RowDeleted -= Table_RowChanged;
				t.TableCleared -= Table_Cleared;
			}
			_watchedTables.Clear();
			_currencyManager = null;
			_boundList = null;
		}

		/// <summary>Child rows come from the tables of the source's DataSet; their changes refresh the grid as well.</summary>
		void WatchTables(object source)
		{
			DataSet ds = source as DataSet;
			if (ds == null && source is DataTable) ds = ((DataTable)source).DataSet;
			if (ds == null && source is DataView && ((DataView)source).Table != null) ds = ((DataView)source).Table.DataSet;
			if (ds == null || ds.Relations.Count == 0) return;
			foreach (DataTable t in ds.Tables)
			{
				t.RowChanged += Table_RowChanged;
				t.RowDeleted += Table_RowChanged;
				t.TableCleared += Table_Cleared;
				_watchedTables.Add(t);
			}
		}

		void Table_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			OnRowsChanged();
		}

		void Table_Cleared(object sender, DataTableClearEventArgs e)
		{
			OnRowsChanged();
		}

		void BoundList_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
				|| e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
			{
				AssignProperties(_rootTable, _currencyManager == null ? null : _currencyManager.GetItemProperties());
			}
			OnRowsChanged();
			if (e.ListChangedType == ListChangedType.Reset) OnBoundListReset();
		}

		/// <summary>The bound list was reset (its rows replaced, cleared or accepted).</summary>
		protected virtual void OnBoundListReset()
		{
		}

		void CurrencyManager_PositionChanged(object sender, EventArgs e)
		{
			if (_syncingPosition || _currencyManager == null) return;
			EnsureRows();
			int index = _currencyManager.Position;
			foreach (var row in _rows)
			{
				if (row.RowType == RowType.Record && row.Table == _rootTable && row.RowIndex == index)
				{
					SetCurrentRow(row.Position, true);
					return;
				}
			}
		}

		protected override void OnBindingContextChanged(EventArgs e)
		{
			base.OnBindingContextChanged(e);
			if (_dataSource != null && BindingContext != null && _currencyManager != null
				&& !ReferenceEquals(BindingContext[_dataSource, _dataMember], _currencyManager))
			{
				Bind();
				OnRowsChanged();
			}
		}

		internal IList BoundList
		{
			get { return _currencyManager == null ? null : _currencyManager.List; }
		}

		/// <summary>Rebuilds the root table (columns and child tables) from the bound data.</summary>
		public void RetrieveStructure()
		{
			CancelEdit();
			var table = new GridEXTable();
			string name = _dataMember;
			if (string.IsNullOrEmpty(name))
			{
				var list = BoundList;
				name = list is ITypedList ? ((ITypedList)list).GetListName(null) : "";
				if (string.IsNullOrEmpty(name) && _dataSource is DataTable) name = ((DataTable)_dataSource).TableName;
			}
			table.Key = name ?? "";
			table.Caption = table.Key;
			table.DataMember = _dataMember;
			if (_currencyManager != null)
				FillStructure(table, _currencyManager.GetItemProperties(), new List<PropertyDescriptor>());
			RootTable = table;
		}

		void FillStructure(GridEXTable table, PropertyDescriptorCollection props, List<PropertyDescriptor> path)
		{
			table.Properties = props;
			foreach (PropertyDescriptor pd in props)
			{
				if (typeof(IList).IsAssignableFrom(pd.PropertyType))
				{
					if (path.Exists(p => p.Name == pd.Name)) continue;
					var child = new GridEXTable { Key = pd.Name, Caption = pd.Name, DataMember = pd.Name };
					table.ChildTables.Add(child);
					path.Add(pd);
					var childProps = ChildProperties(pd.Name, path);
					if (childProps != null) FillStructure(child, childProps, path);
					path.RemoveAt(path.Count - 1);
					continue;
				}
				var column = new GridEXColumn(pd.Name);
				Type type = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
				if (type == typeof(bool))
				{
					column.ColumnType = ColumnType.CheckBox;
					column.EditType = EditType.CheckBox;
				}
				else if (type == typeof(DateTime))
				{
					column.EditType = EditType.CalendarCombo;
				}
				if (pd.IsReadOnly) column.EditType = EditType.NoEdit;
				table.Columns.Add(column);
			}
		}

		/// <summary>Properties of the items a child member lists: the rows of the DataSet relation of that name, else what the bound list tells.</summary>
		PropertyDescriptorCollection ChildProperties(string member, List<PropertyDescriptor> path)
		{
			foreach (var t in DataTables())
			{
				if (t.DataSet == null || !t.DataSet.Relations.Contains(member)) continue;
				return ((ITypedList)t.DataSet.Relations[member].ChildTable.DefaultView).GetItemProperties(null);
			}
			var typed = BoundList as ITypedList;
			return typed == null ? null : typed.GetItemProperties(path.ToArray());
		}

		/// <summary>Gives a table (and its child tables) the properties of the items they show, so columns find their members.</summary>
		void AssignProperties(GridEXTable table, PropertyDescriptorCollection props)
		{
			AssignProperties(table, props, new List<PropertyDescriptor>());
		}

		void AssignProperties(GridEXTable table, PropertyDescriptorCollection props, List<PropertyDescriptor> path)
		{
			if (table == null) return;
			table.Properties = props;
			foreach (GridEXTable child in table.ChildTables)
			{
				PropertyDescriptor pd = props == null || string.IsNullOrEmpty(child.DataMember) ? null : props.Find(child.DataMember, true);
				if (pd != null) path.Add(pd);
				AssignProperties(child, string.IsNullOrEmpty(child.DataMember) ? null : ChildProperties(child.DataMember, path), path);
				if (pd != null) path.RemoveAt(path.Count - 1);
			}
		}

		IEnumerable<DataTable> DataTables()
		{
			if (_dataSource is DataSet) foreach (DataTable t in ((DataSet)_dataSource).Tables) yield return t;
			else if (_dataSource is DataTable) yield return (DataTable)_dataSource;
			else if (_dataSource is DataView && ((DataView)_dataSource).Table != null) yield return ((DataView)_dataSource).Table;
		}

		/// <summary>The rows of a child table under a parent row: the parent item's member (relation) of that name.</summary>
		IList GetChildList(GridEXRow parent, GridEXTable child)
		{
			var props = parent.Table.Properties;
			PropertyDescriptor pd = props == null || string.IsNullOrEmpty(child.DataMember) ? null : props.Find(child.DataMember, true);
			if (pd != null && typeof(IList).IsAssignableFrom(pd.PropertyType))
				return pd.GetValue(parent.DataRow) as IList;
			var drv = parent.DataRow as DataRowView;
			if (drv != null && drv.Row.Table.ChildRelations.Contains(child.DataMember))
				return drv.CreateChildView(drv.Row.Table.ChildRelations[child.DataMember]);
			return null;
		}

		#endregion

		#region Layout

		/// <summary>The root level of the grid: its columns, child tables, sort keys, groups and filters.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GridEXTable RootTable
		{
			get { return _rootTable; }
			set
			{
				CancelEdit();
				if (_rootTable != null) _rootTable.GridEX = null;
				_rootTable = value;
				if (_rootTable != null)
				{
					_rootTable.GridEX = this;
					AssignProperties(_rootTable, _currencyManager == null ? null : _currencyManager.GetItemProperties());
				}
				_currentColumn = null;
				OnStructureChanged();
				OnRowsChanged();
			}
		}

		/// <summary>Every table of the grid, the root first, then its child tables depth first.</summary>
		[Browsable(false)]
		public GridEXTableList Tables
		{
			get
			{
				var list = new List<GridEXTable>();
				if (_rootTable != null) AddTables(_rootTable, list);
				return new GridEXTableList(list);
			}
		}

		static void AddTables(GridEXTable t, List<GridEXTable> list)
		{
			list.Add(t);
			foreach (GridEXTable c in t.ChildTables) AddTables(c, list);
		}

		/// <summary>Layout set by designer code; applied at once.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GridEXLayout DesignTimeLayout
		{
			get { return _designTimeLayout; }
			set
			{
				_designTimeLayout = value;
				if (value != null) LoadLayout(value);
			}
		}

		public void LoadLayout(GridEXLayout layout)
		{
			if (layout == null || string.IsNullOrEmpty(layout.LayoutString)) return;
			LayoutSerializer.Apply(this, layout.LayoutString, this);
		}

		public GridEXLayout GetLayout()
		{
			return new GridEXLayout { LayoutString = LayoutSerializer.Write(this) };
		}

		/// <summary>When set, the rows of child tables are shown under their parent rows.</summary>
		[DefaultValue(false)]
		public bool Hierarchical
		{
			get { return _hierarchical; }
			set { if (_hierarchical != value) { _hierarchical = value; OnRowsChanged(); } }
		}

		GridEXDropDownCollection _dropDowns;

		[Browsable(false)]
		public GridEXDropDownCollection DropDowns
		{
			get { return _dropDowns ?? (_dropDowns = new GridEXDropDownCollection()); }
		}

		GridEXFormatStyleCollection _formatStyles;

		[Browsable(false)]
		public GridEXFormatStyleCollection FormatStyles
		{
			get { return _formatStyles ?? (_formatStyles = new GridEXFormatStyleCollection()); }
		}

		internal void OnStructureChanged()
		{
			_layoutDirty = true;
			if (_currentColumn != null && (_currentColumn.Table == null)) _currentColumn = null;
			Invalidate();
		}

		#endregion

		#region Rows

		/// <summary>Marks the shown rows for a rebuild from the data.</summary>
		internal void OnRowsChanged()
		{
			if (_building) return;
			_rowsDirty = true;
			_layoutDirty = true;
			Invalidate();
		}

		internal void EnsureRows()
		{
			if (!_rowsDirty || _building) return;
			_building = true;
			try
			{
				BuildRows();
			}
			finally
			{
				_building = false;
				_rowsDirty = false;
			}
		}

		void BuildRows()
		{
			var old = CurrentRowKey();
			_topRows = new List<GridEXRow>();
			_filterRow = _rootTable == null ? null : new GridEXRow(this, _rootTable, RowType.FilterRow, null, null) { Key = "filter" };
			IList list = BoundList;
			if (_rootTable != null && list != null && _initCount == 0)
				_topRows = BuildTableRows(_rootTable, list, null, 0);
			Flatten();
			// Keep the current row on the same item; else on the same position.
			int pos = old == null ? -1 : PositionOfKey(old);
			if (pos < 0 && _currentPosition >= 0 && _rows.Count > 0) pos = Math.Min(_currentPosition, _rows.Count - 1);
			_currentPosition = pos;
			_currentKey = pos >= 0 ? _rows[pos].Key : null;
			var keys = new HashSet<object>();
			foreach (var r in _rows) keys.Add(r.Key);
			// A selection whose rows are gone falls to the current row; one cleared on purpose stays empty.
			bool selected = _selectedKeys.Count > 0;
			_selectedKeys = _selectedKeys.FindAll(k => keys.Contains(k));
			if (_selectedKeys.Count == 0 && selected && _currentKey != null) _selectedKeys.Add(_currentKey);
		}

		List<GridEXRow> BuildTableRows(GridEXTable table, IList list, GridEXRow parent, int depth)
		{
			if (table.Properties == null) table.Properties = ListBindingHelper.GetListItemProperties(list);
			var records = new List<GridEXRow>();
			bool rootFilter = table == _rootTable && _filterRowConditions && _filterValues.Count > 0;
			for (int i = 0; i < list.Count; i++)
			{
				object item = list[i];
				var row = new GridEXRow(this, table, RowType.Record, item, parent) { RowIndex = i, Depth = depth };
				row.Key = MakeKey(table, item, parent);
				if (!table.Matches(row) || (rootFilter && !MatchesFilterRow(row))) continue;
				if (_hierarchical)
				{
					bool hide = false;
					foreach (GridEXTable child in table.ChildTables)
					{
						IList childList = GetChildList(row, child);
						if (childList == null) continue;
						var childRows = BuildTableRows(child, childList, row, depth + 1);
						if (childRows.Count == 0 && child.FilterParentRows && child.HasFilter) hide = true;
						row.Children.AddRange(childRows);
					}
					if (hide) continue;
				}
				records.Add(row);
			}
			Sort(table, records);
			if (table.Groups.Count > 0)
				return Group(table, records, 0, parent, depth, "");
			return records;
		}

		static object ItemKey(object item)
		{
			var drv = item as DataRowView;
			return drv != null ? drv.Row : item;
		}

		static object MakeKey(GridEXTable table, object item, GridEXRow parent)
		{
			return Tuple.Create((object)table, ItemKey(item), parent == null ? null : parent.Key);
		}

		void Sort(GridEXTable table, List<GridEXRow> rows)
		{
			var keys = new List<GridEXSortKey>();
			foreach (GridEXGroup g in table.Groups)
				if (g.Column != null) keys.Add(new GridEXSortKey(g.Column, g.SortOrder));
			foreach (GridEXSortKey k in table.SortKeys)
				if (k.Column != null) keys.Add(k);
			if (keys.Count == 0) return;
			var indexed = new List<KeyValuePair<int, GridEXRow>>();
			for (int i = 0; i < rows.Count; i++) indexed.Add(new KeyValuePair<int, GridEXRow>(i, rows[i]));
			indexed.Sort((a, b) =>
			{
				foreach (var k in keys)
				{
					int c = CompareValues(GetCellValue(a.Value, k.Column), GetCellValue(b.Value, k.Column));
					if (c != 0) return k.SortOrder == SortOrder.Descending ? -c : c;
				}
				return a.Key.CompareTo(b.Key);
			});
			rows.Clear();
			foreach (var p in indexed) rows.Add(p.Value);
		}

		static int CompareValues(object a, object b)
		{
			bool an = a == null || a == DBNull.Value, bn = b == null || b == DBNull.Value;
			if (an || bn) return an == bn ? 0 : (an ? -1 : 1);
			if (a is string || b is string)
				return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
			if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
			return GridEXFilterCondition.Compare(a, b);
		}

		List<GridEXRow> Group(GridEXTable table, List<GridEXRow> records, int level, GridEXRow parent, int depth, string path)
		{
			var column = table.Groups[level].Column;
			var result = new List<GridEXRow>();
			GridEXRow current = null;
			foreach (var r in records)
			{
				object v = GetCellValue(r, column);
				if (current == null || CompareValues(current.GroupValue, v) != 0)
				{
					string groupPath = path + "/" + Convert.ToString(v);
					current = new GridEXRow(this, table, RowType.GroupHeader, null, parent)
					{
						GroupColumn = column, GroupValue = v, Depth = depth + level, Key = Tuple.Create((object)table, (object)groupPath, parent == null ? null : parent.Key)
					};
					result.Add(current);
				}
				current.Children.Add(r);
			}
			foreach (var g in result)
			{
				foreach (var r in g.Children) r.Depth = depth + table.Groups.Count;
				if (level + 1 < table.Groups.Count)
				{
					var inner = Group(table, new List<GridEXRow>(g.Children), level + 1, parent, depth, ((Tuple<object, object, object>)g.Key).Item2 + "");
					g.Children.Clear();
					g.Children.AddRange(inner);
				}
			}
			return result;
		}

		void Flatten()
		{
			_rows = new List<GridEXRow>();
			_lines = new List<DisplayLine>();
			foreach (var r in _topRows) AddShown(r);
			for (int i = 0; i < _rows.Count; i++) _rows[i].Position = i;
		}

		void AddShown(GridEXRow row)
		{
			_rows.Add(row);
			_lines.Add(new DisplayLine { Row = row, Depth = row.Depth });
			if (row.Children.Count == 0 || !IsExpanded(row)) return;
			GridEXTable lastTable = null;
			foreach (var child in row.Children)
			{
				if (row.RowType == RowType.Record && child.Table != lastTable && RepeatHeaders != InheritableBoolean.False)
				{
					_lines.Add(new DisplayLine { HeaderOf = child.Table, Depth = child.Depth });
					lastTable = child.Table;
				}
				AddShown(child);
			}
		}

		void Reflatten()
		{
			var key = CurrentRowKey();
			Flatten();
			_currentPosition = key == null ? -1 : PositionOfKey(key);
			_currentKey = _currentPosition >= 0 ? key : null;
			_layoutDirty = true;
			Invalidate();
		}

		int PositionOfKey(object key)
		{
			for (int i = 0; i < _rows.Count; i++)
				if (Equals(_rows[i].Key, key)) return i;
			return -1;
		}

		object CurrentRowKey()
		{
			return _currentKey;
		}

		int FirstRecordPosition()
		{
			for (int i = 0; i < _rows.Count; i++)
				if (_rows[i].RowType == RowType.Record) return i;
			return _rows.Count > 0 ? 0 : -1;
		}

		internal bool IsExpanded(GridEXRow row)
		{
			if (row.RowType == RowType.GroupHeader) return !_collapsedGroups.Contains(row.Key);
			return _expanded.Contains(row.Key);
		}

		internal void SetExpanded(GridEXRow row, bool value)
		{
			if (row.RowType == RowType.GroupHeader)
			{
				if (value) _collapsedGroups.Remove(row.Key); else _collapsedGroups.Add(row.Key);
			}
			else
			{
				if (value) _expanded.Add(row.Key); else _expanded.Remove(row.Key);
			}
			if (!_rowsDirty) Reflatten();
		}

		/// <summary>Expands every record that has child rows.</summary>
		public void ExpandRecords()
		{
			EnsureRows();
			SetAllExpanded(_topRows, true);
			Reflatten();
		}

		public void CollapseRecords()
		{
			EnsureRows();
			SetAllExpanded(_topRows, false);
			Reflatten();
		}

		void SetAllExpanded(List<GridEXRow> rows, bool value)
		{
			foreach (var r in rows)
			{
				if (r.RowType == RowType.Record && r.Children.Count > 0)
				{
					if (value) _expanded.Add(r.Key); else _expanded.Remove(r.Key);
				}
				SetAllExpanded(r.Children, value);
			}
		}

		/// <summary>Number of rows shown.</summary>
		[Browsable(false)]
		public int RowCount
		{
			get { EnsureRows(); return _rows.Count; }
		}

		/// <summary>The current row, or null.</summary>
		public GridEXRow GetRow()
		{
			EnsureRows();
			return _currentPosition >= 0 && _currentPosition < _rows.Count ? _rows[_currentPosition] : null;
		}

		/// <summary>The row shown at a position.</summary>
		public GridEXRow GetRow(int position)
		{
			EnsureRows();
			return position >= 0 && position < _rows.Count ? _rows[position] : null;
		}

		/// <summary>The rows of the root level: records, or group rows when the table is grouped.</summary>
		public GridEXRow[] GetRows()
		{
			EnsureRows();
			return _topRows.ToArray();
		}

		/// <summary>Records of every level whose IsChecked is set.</summary>
		public GridEXRow[] GetCheckedRows()
		{
			EnsureRows();
			var list = new List<GridEXRow>();
			CollectChecked(_topRows, list);
			return list.ToArray();
		}

		void CollectChecked(List<GridEXRow> rows, List<GridEXRow> result)
		{
			foreach (var r in rows)
			{
				if (r.RowType == RowType.Record && _checked.Contains(r.Key)) result.Add(r);
				CollectChecked(r.Children, result);
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GridEXRow CurrentRow
		{
			get { return GetRow(); }
			set { if (value != null) { EnsureRows(); SetCurrentRow(PositionOfKey(value.Key), true); } }
		}

		/// <summary>Position of the current row.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Row
		{
			get { EnsureRows(); return _currentPosition; }
			set { EnsureRows(); SetCurrentRow(value, true); }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GridEXColumn CurrentColumn
		{
			get { return _currentColumn; }
			set
			{
				if (_currentColumn == value) return;
				CommitEdit();
				_currentColumn = value;
				OnCurrentCellChanged(EventArgs.Empty);
				Invalidate();
			}
		}

		/// <summary>Index of the current column in its table.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Col
		{
			get { return _currentColumn == null ? -1 : _currentColumn.Index; }
			set
			{
				var row = GetRow();
				var table = row != null ? row.Table : _rootTable;
				CurrentColumn = table != null && value >= 0 && value < table.Columns.Count ? table.Columns[value] : null;
			}
		}

		[Browsable(false)]
		public GridEXRow FilterRow
		{
			get { EnsureRows(); return _filterRow; }
		}

		public void MoveFirst()
		{
			SetCurrentRow(0, true);
		}

		public void MoveLast()
		{
			SetCurrentRow(RowCount - 1, true);
		}

		public void MoveNext()
		{
			SetCurrentRow(Math.Min(Row + 1, RowCount - 1), true);
		}

		public void MovePrevious()
		{
			SetCurrentRow(Math.Max(Row - 1, 0), true);
		}

		public void MoveTo(int position)
		{
			SetCurrentRow(position, true);
		}

		/// <summary>Makes the row at a position current (and, when asked, the only selected row).</summary>
		internal void SetCurrentRow(int position, bool select)
		{
			EnsureRows();
			if (position < 0 || position >= _rows.Count) return;
			if (position != _currentPosition)
			{
				// RecordUpdated may remove the record left, which moves the rows after it.
				object key = _rows[position].Key;
				CommitRecord();
				EnsureRows();
				position = PositionOfKey(key);
				if (position < 0) return;
			}
			bool changed = position != _currentPosition;
			_currentPosition = position;
			var row = _rows[position];
			_currentKey = row.Key;
			if (_currentColumn != null && _currentColumn.Table != row.Table) _currentColumn = null;
			if (_currentColumn == null) _currentColumn = FirstSelectableColumn(row.Table);
			bool selectionChanged = false;
			if (select && (_selectedKeys.Count != 1 || !Equals(_selectedKeys[0], row.Key)))
			{
				_selectedKeys = new List<object> { row.Key };
				selectionChanged = true;
			}
			SyncCurrencyManager(row);
			EnsureVisible(position);
			Invalidate();
			if (changed) OnCurrentCellChanged(EventArgs.Empty);
			if (selectionChanged) OnSelectionChanged(EventArgs.Empty);
		}

		void SyncCurrencyManager(GridEXRow row)
		{
			while (row != null && (row.Table != _rootTable || row.RowType != RowType.Record)) row = row.Parent;
			if (row == null || _currencyManager == null || row.RowIndex < 0 || row.RowIndex >= _currencyManager.Count) return;
			if (_currencyManager.Position == row.RowIndex) return;
			_syncingPosition = true;
			try { _currencyManager.Position = row.RowIndex; }
			finally { _syncingPosition = false; }
		}

		GridEXColumn FirstSelectableColumn(GridEXTable table)
		{
			foreach (var c in VisibleColumns(table))
				if (c.Selectable) return c;
			return null;
		}

		#endregion

		#region Selection

		[Browsable(false)]
		public GridEXSelectedItemCollection SelectedItems
		{
			get { return new GridEXSelectedItemCollection(this); }
		}

		internal List<GridEXRow> GetSelectedRows()
		{
			EnsureRows();
			var set = new HashSet<object>(_selectedKeys);
			return _rows.FindAll(r => set.Contains(r.Key));
		}

		internal bool IsRowSelected(GridEXRow row)
		{
			return _selectedKeys.Contains(row.Key);
		}

		internal void ClearSelection()
		{
			if (_selectedKeys.Count == 0) return;
			_selectedKeys.Clear();
			Invalidate();
			OnSelectionChanged(EventArgs.Empty);
		}

		internal void AddToSelection(int position)
		{
			EnsureRows();
			if (position < 0 || position >= _rows.Count) return;
			var key = _rows[position].Key;
			if (_selectionMode == SelectionMode.SingleSelection) _selectedKeys.Clear();
			if (!_selectedKeys.Contains(key)) _selectedKeys.Add(key);
			if (_currentPosition < 0 || _selectionMode == SelectionMode.SingleSelection) SetCurrentRow(position, false);
			Invalidate();
			OnSelectionChanged(EventArgs.Empty);
		}

		/// <summary>Selects the rows shown whose items are in the set given (by their key).</summary>
		protected internal void SelectRows(Predicate<GridEXRow> match)
		{
			EnsureRows();
			var keys = new List<object>();
			int first = -1;
			foreach (var r in _rows)
			{
				if (!match(r)) continue;
				keys.Add(r.Key);
				if (first < 0) first = r.Position;
				if (_selectionMode == SelectionMode.SingleSelection) break;
			}
			_selectedKeys = keys;
			if (first >= 0)
			{
				_currentPosition = first;
				_currentKey = _rows[first].Key;
				SyncCurrencyManager(_rows[first]);
				EnsureVisible(first);
			}
			Invalidate();
			OnSelectionChanged(EventArgs.Empty);
		}

		void SelectRange(int from, int to)
		{
			_selectedKeys.Clear();
			for (int i = Math.Min(from, to); i <= Math.Max(from, to); i++) _selectedKeys.Add(_rows[i].Key);
		}

		void ToggleSelected(GridEXRow row)
		{
			if (_selectedKeys.Contains(row.Key)) _selectedKeys.Remove(row.Key);
			else _selectedKeys.Add(row.Key);
		}

		#endregion

		#region Checked rows

		internal bool IsRowChecked(GridEXRow row)
		{
			if (row.RowType == RowType.GroupHeader)
			{
				if (row.Children.Count == 0) return false;
				foreach (var c in row.Children)
					if (!c.IsChecked) return false;
				return true;
			}
			return _checked.Contains(row.Key);
		}

		internal void SetRowChecked(GridEXRow row, bool value)
		{
			if (row.RowType == RowType.GroupHeader)
			{
				foreach (var c in row.Children) SetRowChecked(c, value);
				return;
			}
			if (value) _checked.Add(row.Key); else _checked.Remove(row.Key);
			Invalidate();
		}

		#endregion

		#region Cell values

		internal object GetCellValue(GridEXRow row, GridEXColumn column)
		{
			if (row.RowType == RowType.FilterRow)
			{
				object f;
				return _filterValues.TryGetValue(column, out f) ? f : null;
			}
			if (row.RowType == RowType.GroupHeader)
				return column == row.GroupColumn ? row.GroupValue : null;
			if (row.DataRow == null) return null;
			if (IsEditing(row, column)) return EditingValue();
			PropertyDescriptor pd = row.Table.FindProperty(column.DataMember);
			if (pd != null)
			{
				try { return pd.GetValue(row.DataRow); }
				catch (Exception) { return null; }
			}
			Dictionary<GridEXColumn, object> values;
			object v;
			if (_unbound.TryGetValue(row.Key, out values) && values.TryGetValue(column, out v)) return v;
			return column.DefaultValue;
		}

		/// <summary>Writes a value to a row's item (or keeps it, for an unbound column or the filter row).</summary>
		internal void SetCellValue(GridEXRow row, GridEXColumn column, object value)
		{
			if (row.RowType == RowType.FilterRow)
			{
				if (value == null || value == DBNull.Value || (value is string && ((string)value).Length == 0)) _filterValues.Remove(column);
				else _filterValues[column] = value;
				ApplyFilterRow();
				return;
			}
			if (row.RowType != RowType.Record || row.DataRow == null) return;
			PropertyDescriptor pd = row.Table.FindProperty(column.DataMember);
			if (pd != null)
			{
				Type type = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
				if (value != null && value != DBNull.Value && !type.IsInstanceOfType(value)) value = GridEXColumn.ConvertTo(value, type);
				if (value == DBNull.Value && !(row.DataRow is DataRowView)) value = null;
				pd.SetValue(row.DataRow, value);
			}
			else
			{
				Dictionary<GridEXColumn, object> values;
				if (!_unbound.TryGetValue(row.Key, out values)) _unbound[row.Key] = values = new Dictionary<GridEXColumn, object>();
				values[column] = value;
			}
			Invalidate();
		}

		/// <summary>Value of a column in the current row.</summary>
		public object GetValue(GridEXColumn column)
		{
			var row = GetRow();
			return row == null ? null : GetCellValue(row, column);
		}

		public object GetValue(string columnKey)
		{
			var row = GetRow();
			return row == null ? null : row.GetValue(columnKey);
		}

		public void SetValue(GridEXColumn column, object value)
		{
			var row = GetRow();
			if (row != null) SetCellValue(row, column, value);
		}

		public void SetValue(string columnKey, object value)
		{
			var row = GetRow();
			if (row != null && row.Table.Columns[columnKey] != null) SetCellValue(row, row.Table.Columns[columnKey], value);
		}

		#endregion

		#region Filter row

		bool MatchesFilterRow(GridEXRow row)
		{
			foreach (var pair in _filterValues)
			{
				if (pair.Key.Table != row.Table) continue;
				var op = pair.Value is string && pair.Key.Type == typeof(string) ? ConditionOperator.Contains : ConditionOperator.Equal;
				if (!new GridEXFilterCondition(pair.Key, op, pair.Value).Evaluate(row)) return false;
			}
			return true;
		}

		/// <summary>Applies the filter row: ApplyingFilter may cancel it or set the table's FilterCondition in its place.</summary>
		void ApplyFilterRow()
		{
			var before = _rootTable == null ? null : _rootTable.FilterCondition;
			var e = new CancelEventArgs();
			OnApplyingFilter(e);
			if (e.Cancel) return;
			_filterRowConditions = _rootTable == null || ReferenceEquals(before, _rootTable.FilterCondition);
			OnRowsChanged();
		}

		#endregion

		/// <summary>Writes a pending edit of the current record to the data and ends the record's edit there.</summary>
		public bool UpdateData()
		{
			if (!CommitRecord()) return false;
			try
			{
				if (_currencyManager != null) _currencyManager.EndCurrentEdit();
			}
			catch (Exception ex)
			{
				OnError(new ErrorEventArgs(ex));
				return false;
			}
			return true;
		}

		/// <summary>Reads the rows again from the data.</summary>
		public void Refetch()
		{
			CancelEdit();
			OnRowsChanged();
		}

		public override void Refresh()
		{
			OnRowsChanged();
			base.Refresh();
		}

		/// <summary>With AllowAddNew, a new record (of the columns' default values) in the root list, current and in edit.</summary>
		public void MoveToNewRecord()
		{
			if (AllowAddNew == InheritableBoolean.True) AddNewRecord();
		}

		/// <summary>Starts a new record of the root list and its edit: it is added to the list's data when it is left or the grid's data updated.</summary>
		protected internal bool AddNewRecord()
		{
			if (_currencyManager == null || !CommitRecord()) return false;
			try
			{
				_currencyManager.AddNew();
			}
			catch (Exception ex)
			{
				_currencyManager.CancelCurrentEdit();
				OnError(new ErrorEventArgs(ex));
				return false;
			}
			EnsureRows();
			object item = _currencyManager.Current;
			foreach (var r in _rows)
			{
				if (r.Table != _rootTable || r.RowType != RowType.Record || !Equals(ItemKey(r.DataRow), ItemKey(item))) continue;
				SetCurrentRow(r.Position, true);
				_newRecordKey = r.Key;
				BeginEdit();
				break;
			}
			return true;
		}

		GridEXRow _foundRow;
		GridEXColumn _foundColumn;
		Color _foundColor;

		/// <summary>Marks a cell (one found by a search) with a back colour until another is marked.</summary>
		protected internal void MarkCell(GridEXRow row, GridEXColumn column, Color color)
		{
			_foundRow = row;
			_foundColumn = column;
			_foundColor = color;
			Invalidate();
		}

		internal bool IsMarked(GridEXRow row, GridEXColumn column)
		{
			return _foundRow != null && column == _foundColumn && Equals(_foundRow.Key, row.Key);
		}

		/// <summary>Removes a record from its list, after DeletingRecord lets it.</summary>
		internal bool DeleteRow(GridEXRow row, bool ask)
		{
			if (row.RowType != RowType.Record) return false;
			var e = new RowActionCancelEventArgs(row);
			OnDeletingRecord(e);
			if (e.Cancel) return false;
			CancelEdit();
			if (Equals(row.Key, _newRecordKey)) _newRecordKey = null;
			var drv = row.DataRow as DataRowView;
			if (drv != null) drv.Delete();
			else
			{
				IList list = row.Parent == null ? BoundList : GetChildList(row.Parent, row.Table);
				if (list != null && !list.IsReadOnly && !list.IsFixedSize) list.Remove(row.DataRow);
			}
			_checked.Remove(row.Key);
			OnRowsChanged();
			OnRecordsDeleted(EventArgs.Empty);
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) Unbind();
			base.Dispose(disposing);
		}
	}
}
