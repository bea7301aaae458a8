// Replaces Janus.Windows.GridEX.GridEXTable and its collection: a level of the grid (root or child) with its columns, sort keys, groups and filters.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Janus.Windows.GridEX
{
	public class GridEXTable
	{
		GridEX _gridEX;
		GridEXFilterCondition _filterCondition;
		PropertyDescriptorCollection _properties;

		public GridEXTable()
		{
			Columns = new GridEXColumnCollection(this);
			ChildTables = new GridEXTableCollection(this);
			SortKeys = new GridEXSortKeyCollection(this);
			Groups = new GridEXGroupCollection(this);
		}

		public string Key { get; set; } = "";
		public string Caption { get; set; } = "";

		/// <summary>For the root table the list's name; for a child table the member (relation) of the parent's rows that lists its rows.</summary>
		public string DataMember { get; set; } = "";

		public GridEXColumnCollection Columns { get; private set; }
		public GridEXFormatConditionCollection FormatConditions { get; } = new GridEXFormatConditionCollection();

		int _rowHeight;

		/// <summary>Height of the rows in pixels; the grid's own height from its font until set.</summary>
		public int RowHeight
		{
			get { return _rowHeight > 0 ? _rowHeight : (_gridEX != null ? _gridEX.DefaultRowHeight : 0); }
			set { _rowHeight = value; OnLayoutChanged(); }
		}

		internal bool HasRowHeight
		{
			get { return _rowHeight > 0; }
		}
		public GridEXTableCollection ChildTables { get; private set; }
		public GridEXSortKeyCollection SortKeys { get; private set; }
		public GridEXGroupCollection Groups { get; private set; }
		public GridEXTable Parent { get; internal set; }

		public GridEX GridEX
		{
			get { return _gridEX; }
			internal set
			{
				_gridEX = value;
				foreach (GridEXTable child in ChildTables) child.GridEX = value;
			}
		}

		public InheritableBoolean TotalRow { get; set; }
		public InheritableBoolean AllowEdit { get; set; }
		public InheritableBoolean AllowDelete { get; set; }
		public InheritableBoolean AllowAddNew { get; set; }

		/// <summary>A condition the table's rows must meet to be shown.</summary>
		public GridEXFilterCondition FilterCondition
		{
			get { return _filterCondition; }
			set { _filterCondition = value; OnRowsChanged(); }
		}

		/// <summary>The condition given to ApplyFilter, or null.</summary>
		public GridEXFilterCondition FilterApplied { get; private set; }

		/// <summary>When a filter of this child table leaves a parent row with no child rows here, the parent row is hidden too.</summary>
		public bool FilterParentRows { get; set; } = true;

		public void ApplyFilter(GridEXFilterCondition condition)
		{
			FilterApplied = condition;
			OnRowsChanged();
		}

		public void RemoveFilter()
		{
			FilterApplied = null;
			OnRowsChanged();
		}

		internal bool HasFilter
		{
			get { return !IsEmpty(_filterCondition) || !IsEmpty(FilterApplied); }
		}

		static bool IsEmpty(GridEXFilterCondition c)
		{
			return c == null || c.IsEmpty;
		}

		internal bool Matches(GridEXRow row)
		{
			return (_filterCondition == null || _filterCondition.Evaluate(row))
				&& (FilterApplied == null || FilterApplied.Evaluate(row));
		}

		internal int Level
		{
			get { return Parent == null ? 0 : Parent.Level + 1; }
		}

		readonly System.Collections.Generic.Dictionary<string, PropertyDescriptor> _found = new System.Collections.Generic.Dictionary<string, PropertyDescriptor>();

		internal PropertyDescriptorCollection Properties
		{
			get { return _properties; }
			set { _properties = value; _found.Clear(); }
		}

		internal void ResetBinding()
		{
			if (_gridEX != null) _gridEX.OnRowsChanged();
		}

		internal PropertyDescriptor GetProperty(GridEXColumn column)
		{
			return FindProperty(column.DataMember);
		}

		/// <summary>The property of the table's items with that name (case ignored), or null.</summary>
		internal PropertyDescriptor FindProperty(string name)
		{
			if (_properties == null || string.IsNullOrEmpty(name)) return null;
			PropertyDescriptor pd;
			if (!_found.TryGetValue(name, out pd)) _found[name] = pd = _properties.Find(name, true);
			return pd;
		}

		internal Type GetDataType(GridEXColumn column)
		{
			var pd = GetProperty(column);
			if (pd == null) return null;
			return Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
		}

		internal void OnLayoutChanged()
		{
			if (_gridEX != null) _gridEX.OnStructureChanged();
		}

		internal void OnRowsChanged()
		{
			if (_gridEX != null) _gridEX.OnRowsChanged();
		}

		public override string ToString()
		{
			return Key;
		}
	}

	public class GridEXTableCollection : Collection<GridEXTable>
	{
		readonly GridEXTable _owner;

		internal GridEXTableCollection(GridEXTable owner)
		{
			_owner = owner;
		}

		public GridEXTable this[string key]
		{
			get
			{
				foreach (GridEXTable t in this)
					if (t.Key == key) return t;
				return null;
			}
		}

		public GridEXTable Add(string key)
		{
			var t = new GridEXTable { Key = key, Caption = key, DataMember = key };
			Add(t);
			return t;
		}

		protected override void InsertItem(int index, GridEXTable item)
		{
			Attach(item);
			base.InsertItem(index, item);
			_owner.OnLayoutChanged();
		}

		protected override void SetItem(int index, GridEXTable item)
		{
			Attach(item);
			base.SetItem(index, item);
			_owner.OnLayoutChanged();
		}

		protected override void RemoveItem(int index)
		{
			this[index].Parent = null;
			base.RemoveItem(index);
			_owner.OnLayoutChanged();
		}

		void Attach(GridEXTable item)
		{
			item.Parent = _owner;
			item.GridEX = _owner.GridEX;
		}
	}

	/// <summary>All tables of a grid, the root first (GridEX.Tables).</summary>
	public class GridEXTableList : ReadOnlyCollection<GridEXTable>
	{
		internal GridEXTableList(System.Collections.Generic.IList<GridEXTable> tables) : base(tables) { }

		public GridEXTable this[string key]
		{
			get
			{
				foreach (GridEXTable t in this)
					if (t.Key == key) return t;
				return null;
			}
		}
	}

	public class GridEXSortKey
	{
		public GridEXSortKey() { }

		public GridEXSortKey(GridEXColumn column, SortOrder sortOrder)
		{
			Column = column;
			SortOrder = sortOrder;
		}

		public GridEXColumn Column { get; set; }
		public SortOrder SortOrder { get; set; }
	}

	public class GridEXSortKeyCollection : Collection<GridEXSortKey>
	{
		readonly GridEXTable _table;

		internal GridEXSortKeyCollection(GridEXTable table)
		{
			_table = table;
		}

		public GridEXSortKey Add(GridEXColumn column, SortOrder sortOrder)
		{
			var key = new GridEXSortKey(column, sortOrder);
			Add(key);
			return key;
		}

		protected override void InsertItem(int index, GridEXSortKey item)
		{
			base.InsertItem(index, item);
			_table.OnRowsChanged();
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			_table.OnRowsChanged();
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			_table.OnRowsChanged();
		}
	}

	public class GridEXGroup
	{
		public GridEXGroup() { }

		public GridEXGroup(GridEXColumn column) : this(column, SortOrder.Ascending) { }

		public GridEXGroup(GridEXColumn column, SortOrder sortOrder)
		{
			Column = column;
			SortOrder = sortOrder;
		}

		public GridEXColumn Column { get; set; }
		public SortOrder SortOrder { get; set; }
	}

	public class GridEXGroupCollection : Collection<GridEXGroup>
	{
		readonly GridEXTable _table;

		internal GridEXGroupCollection(GridEXTable table)
		{
			_table = table;
		}

		protected override void InsertItem(int index, GridEXGroup item)
		{
			base.InsertItem(index, item);
			_table.OnRowsChanged();
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			_table.OnRowsChanged();
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			_table.OnRowsChanged();
		}
	}
}
