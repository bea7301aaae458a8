// Replaces Velletec.Library.Grid.Grid: a GridEX bound with SetDataSource, with primary keys of its tables, selected data rows and keys, column sets and a layout kept by its LayoutProvider.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace Velletec.Library.Grid
{
	public partial class Grid : GridEX
	{
		string _primaryKeyColumn = "";
		readonly Dictionary<string, string> _tablePrimaryKeys = new Dictionary<string, string>();
		readonly InvisibleColumnCollection _invisibleColumns;
		string _visibleColumnsSet = "";
		string _invisibleColumnsSet = "";
		string _loadedLayout;
		Guid[] _keysLastSelected = new Guid[0];

		public Grid()
		{
			_invisibleColumns = new InvisibleColumnCollection(this);
			SelectionChanged += Grid_SelectionChanged;
		}

		#region Settings kept from designer code

		public bool AllowEditBoolean
		{
			get { return AllowEdit != InheritableBoolean.False; }
			set { AllowEdit = value ? InheritableBoolean.True : InheritableBoolean.False; }
		}

		public bool AllowDeleteBoolean
		{
			get { return AllowDelete == InheritableBoolean.True; }
			set { AllowDelete = value ? InheritableBoolean.True : InheritableBoolean.False; }
		}

		public bool AllowAddNewBoolean
		{
			get { return AllowAddNew == InheritableBoolean.True; }
			set { AllowAddNew = value ? InheritableBoolean.True : InheritableBoolean.False; }
		}

		[DefaultValue(null)]
		public string DataSourceID { get; set; }

		/// <summary>Name the layout is kept under; when empty the grid's owner, name and DataSourceID make it.</summary>
		[DefaultValue("")]
		public string DefaultLayoutName { get; set; } = "";

		[DefaultValue(true)]
		public bool SaveResourcesInLayout { get; set; } = true;

		[DefaultValue(false)]
		public bool PLUSSignAlwaysInHierarchical { get; set; }

		public Color FoundCellColor { get; set; } = Color.YellowGreen;

		/// <summary>Program that opens the exported file; when empty the file's own program does.</summary>
		[DefaultValue(null)]
		public string ExcelPath { get; set; }

		[DefaultValue(false)]
		public bool OpenInExcelImmidiatly { get; set; }

		/// <summary>Column the Find command searches first.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GridEXColumn SearchColumn { get; set; }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ILayoutProvider LayoutProvider { get; set; }

		#endregion

		#region Data source

		public void SetDataSource(string dataSourceId, object data)
		{
			SetDataSource(dataSourceId, data, "", false);
		}

		/// <summary>Binds the data; with retrieveStructure the columns are read from it, else the designer's are kept (and read when there are none).</summary>
		public void SetDataSource(string dataSourceId, object data, bool retrieveStructure)
		{
			SetDataSource(dataSourceId, data, "", retrieveStructure);
		}

		public void SetDataSource(string dataSourceId, object data, string dataMember, bool retrieveStructure)
		{
			DataSourceID = dataSourceId;
			SetDataBinding(data, dataMember);
			if (retrieveStructure) RetrieveStructure();
			LoadUserLayout();
			ApplyColumnSets();
			OnSelectedRowsChanged();
		}

		/// <summary>Column holding the key of the root table's rows (and of tables without a key of their own).</summary>
		[DefaultValue("")]
		public string PrimaryKeyColumn
		{
			get { return _primaryKeyColumn; }
			set { _primaryKeyColumn = value ?? ""; }
		}

		public void SetTablePrimaryKeyColumn(string tableKey, string columnKey)
		{
			_tablePrimaryKeys[tableKey ?? ""] = columnKey;
		}

		string KeyColumnOf(GridEXTable table)
		{
			string key;
			if (table != null && _tablePrimaryKeys.TryGetValue(table.Key, out key)) return key;
			return _primaryKeyColumn;
		}

		object KeyValue(GridEXRow row)
		{
			string key = KeyColumnOf(row.Table);
			if (string.IsNullOrEmpty(key)) return null;
			var drv = row.DataRow as DataRowView;
			if (drv != null)
			{
				// A row deleted or detached (removed from its table) has no key.
				if (drv.Row.RowState == DataRowState.Deleted || drv.Row.RowState == DataRowState.Detached) return null;
				return drv.Row.Table.Columns.Contains(key) ? drv.Row[key] : null;
			}
			var column = row.Table.Columns[key];
			return column == null ? null : row.GetValue(column);
		}

		#endregion

		#region Selected rows

		public event EventHandler SelectedDataRowChanged;
		public event EventHandler SelectedDataRowsChanged;
		public event EventHandler SelectedRowsPrimaryKeysChanged;

		void Grid_SelectionChanged(object sender, EventArgs e)
		{
			OnSelectedRowsChanged();
		}

		void OnSelectedRowsChanged()
		{
			if (RowCount > 0) _keysLastSelected = SelectedRowsPrimaryKeys;
			if (SelectedDataRowChanged != null) SelectedDataRowChanged(this, EventArgs.Empty);
			if (SelectedDataRowsChanged != null) SelectedDataRowsChanged(this, EventArgs.Empty);
			if (SelectedRowsPrimaryKeysChanged != null) SelectedRowsPrimaryKeysChanged(this, EventArgs.Empty);
		}

		/// <summary>Data reset (a table cleared and filled again) keeps the rows last selected by their keys; when none is back, the selected rows are those the grid keeps.</summary>
		protected override void OnBoundListReset()
		{
			base.OnBoundListReset();
			var kept = new HashSet<Guid>(_keysLastSelected);
			for (int i = 0; i < RowCount; i++)
				if (GetRow(i).RowType == RowType.Record && KeyValue(GetRow(i)) is Guid && kept.Contains((Guid)KeyValue(GetRow(i))))
				{
					SelectedRowsPrimaryKeys = _keysLastSelected;
					return;
				}
			if (SelectedRowsPrimaryKeysChanged != null) SelectedRowsPrimaryKeysChanged(this, EventArgs.Empty);
		}

		List<GridEXRow> SelectedRecords()
		{
			var list = new List<GridEXRow>();
			foreach (GridEXSelectedItem item in SelectedItems)
				if (item.RowType == RowType.Record) list.Add(item.GetRow());
			return list;
		}

		/// <summary>The DataRow of the current row when it is selected, else of the first selected record; null when none.</summary>
		[Browsable(false)]
		public object SelectedDataRow
		{
			get
			{
				var current = GetRow();
				if (current != null && current.RowType == RowType.Record && current.Selected) return DataRowOf(current);
				foreach (var r in SelectedRecords()) return DataRowOf(r);
				return null;
			}
		}

		/// <summary>The DataRows of the selected records, in the order shown.</summary>
		[Browsable(false)]
		public DataRow[] SelectedDataRows
		{
			get
			{
				var list = new List<DataRow>();
				foreach (var r in SelectedRecords())
				{
					var row = DataRowOf(r);
					if (row != null) list.Add(row);
				}
				return list.ToArray();
			}
		}

		static DataRow DataRowOf(GridEXRow row)
		{
			var drv = row.DataRow as DataRowView;
			return drv != null ? drv.Row : row.DataRow as DataRow;
		}

		/// <summary>Keys (of each row's table key column) of the selected rows; Guid.Empty for a row whose key is no Guid. Set, it selects the rows with those keys.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Guid[] SelectedRowsPrimaryKeys
		{
			get
			{
				var keys = new List<Guid>();
				foreach (GridEXSelectedItem item in SelectedItems)
				{
					object v = item.RowType == RowType.Record ? KeyValue(item.GetRow()) : null;
					keys.Add(v is Guid ? (Guid)v : Guid.Empty);
				}
				return keys.ToArray();
			}
			set
			{
				var wanted = new HashSet<Guid>(value ?? new Guid[0]);
				SelectRows(r => r.RowType == RowType.Record && KeyValue(r) is Guid && wanted.Contains((Guid)KeyValue(r)));
			}
		}

		#endregion

		#region Columns

		/// <summary>Columns hidden by the program; they stay hidden and the Show columns command does not offer them.</summary>
		[Browsable(false)]
		public InvisibleColumnCollection InvisibleColumns
		{
			get { return _invisibleColumns; }
		}

		/// <summary>Keys (comma separated) of columns to hide.</summary>
		[DefaultValue("")]
		public string InvisibleColumnsSet
		{
			get { return _invisibleColumnsSet; }
			set { _invisibleColumnsSet = value ?? ""; ApplyColumnSets(); }
		}

		/// <summary>Keys (comma separated) of the only columns shown, in each table holding any of them.</summary>
		[DefaultValue("")]
		public string VisibleColumnsSet
		{
			get { return _visibleColumnsSet; }
			set { _visibleColumnsSet = value ?? ""; ApplyColumnSets(); }
		}

		static HashSet<string> Keys(string set)
		{
			var keys = new HashSet<string>();
			foreach (var k in (set ?? "").Split(','))
				if (k.Trim().Length > 0) keys.Add(k.Trim());
			return keys;
		}

		internal void ApplyColumnSets()
		{
			var visible = Keys(_visibleColumnsSet);
			var invisible = Keys(_invisibleColumnsSet);
			foreach (GridEXTable table in Tables)
			{
				bool restricted = false;
				foreach (GridEXColumn c in table.Columns)
					if (visible.Contains(c.Key)) restricted = true;
				foreach (GridEXColumn c in table.Columns)
				{
					if (restricted) c.Visible = visible.Contains(c.Key);
					if (invisible.Contains(c.Key) || _invisibleColumns.ContainsKey(table.Key, c.Key)) c.Visible = false;
				}
			}
		}

		/// <summary>Columns of a table: only the visible ones, and without the program's invisible ones, as asked.</summary>
		public GridEXColumn[] GetTableColumns(string tableKey, bool onlyVisible, bool withoutInvisibleColumns)
		{
			var list = new List<GridEXColumn>();
			var table = Tables[tableKey];
			if (table == null) return list.ToArray();
			foreach (GridEXColumn c in table.Columns)
			{
				if (onlyVisible && !c.Visible) continue;
				if (withoutInvisibleColumns && _invisibleColumns.ContainsKey(table.Key, c.Key)) continue;
				list.Add(c);
			}
			return list.ToArray();
		}

		public class InvisibleColumnCollection : IEnumerable<GridEXColumn>
		{
			readonly Grid _grid;
			readonly List<KeyValuePair<string, string>> _keys = new List<KeyValuePair<string, string>>();

			internal InvisibleColumnCollection(Grid grid)
			{
				_grid = grid;
			}

			public int Count
			{
				get { return _keys.Count; }
			}

			public void Add(GridEXColumn column)
			{
				if (column == null) return;
				string table = column.Table == null ? "" : column.Table.Key;
				if (!ContainsKey(table, column.Key)) _keys.Add(new KeyValuePair<string, string>(table, column.Key));
				column.Visible = false;
			}

			public void Remove(GridEXColumn column)
			{
				if (column == null) return;
				_keys.Remove(new KeyValuePair<string, string>(column.Table == null ? "" : column.Table.Key, column.Key));
			}

			public void Clear()
			{
				_keys.Clear();
			}

			internal bool ContainsKey(string table, string column)
			{
				return _keys.Contains(new KeyValuePair<string, string>(table, column));
			}

			public IEnumerator<GridEXColumn> GetEnumerator()
			{
				foreach (var k in _keys)
				{
					var t = _grid.Tables[k.Key];
					var c = t == null ? null : t.Columns[k.Value];
					if (c != null) yield return c;
				}
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		#endregion

		/// <summary>A value the cell refuses (text in an amount) is told once, and the cell gets back the value it had.</summary>
		protected override void OnError(ErrorEventArgs e)
		{
			base.OnError(e);
			CancelEdit();
		}

		#region Layout kept by the provider

		string LayoutName()
		{
			if (!string.IsNullOrEmpty(DefaultLayoutName)) return DefaultLayoutName;
			string owner = "";
			for (Control c = Parent; c != null; c = c.Parent)
			{
				string ns = c.GetType().Namespace ?? "";
				if (!ns.StartsWith("System.") && !ns.StartsWith("Janus.")) { owner = c.GetType().FullName; break; }
			}
			string name = owner + "." + Name;
			if (!string.IsNullOrEmpty(DataSourceID)) name += "." + DataSourceID;
			return name;
		}

		/// <summary>Applies the widths, visibility, order and sort of the columns the user left last time.</summary>
		void LoadUserLayout()
		{
			if (LayoutProvider == null || RootTable == null) return;
			var layout = LayoutProvider.LoadLayout(LayoutName());
			if (layout != null)
			{
				using (var saved = new GridEX())
				{
					try { saved.LoadLayout(layout); }
					catch (System.Xml.XmlException) { return; }
					foreach (GridEXTable savedTable in saved.Tables)
					{
						var table = Tables[savedTable.Key];
						if (table != null) MergeTable(table, savedTable);
					}
				}
			}
			_loadedLayout = GetLayout().GetXmlString();
		}

		static void MergeTable(GridEXTable table, GridEXTable saved)
		{
			int position = 0;
			foreach (GridEXColumn s in saved.Columns)
			{
				var c = table.Columns[s.Key];
				if (c == null) continue;
				c.Width = s.Width;
				c.Visible = s.Visible;
				int index = table.Columns.IndexOf(c);
				if (index != position && position < table.Columns.Count)
				{
					table.Columns.RemoveAt(index);
					table.Columns.Insert(position, c);
				}
				position++;
			}
			if (saved.SortKeys.Count == 0) return;
			table.SortKeys.Clear();
			foreach (GridEXSortKey k in saved.SortKeys)
			{
				var c = k.Column == null ? null : table.Columns[k.Column.Key];
				if (c != null) table.SortKeys.Add(c, k.SortOrder);
			}
		}

		void SaveUserLayout()
		{
			if (LayoutProvider == null || RootTable == null || _loadedLayout == null) return;
			var layout = GetLayout();
			if (layout.GetXmlString() == _loadedLayout) return;
			LayoutProvider.SaveLayout(LayoutName(), layout);
			_loadedLayout = layout.GetXmlString();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) SaveUserLayout();
			base.Dispose(disposing);
		}

		#endregion
	}
}
