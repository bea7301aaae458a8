// Replaces Janus.Windows.GridEX.GridEXRow, GridEXCell and their collections: a shown row (record, group, filter or total row) and its cells.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Janus.Windows.GridEX
{
	public class GridEXRow
	{
		GridEXCellCollection _cells;
		internal readonly List<GridEXRow> Children = new List<GridEXRow>();

		internal GridEXRow(GridEX grid, GridEXTable table, RowType rowType, object item, GridEXRow parent)
		{
			GridEX = grid;
			Table = table;
			RowType = rowType;
			DataRow = item;
			Parent = parent;
			Position = -1;
			RowIndex = -1;
		}

		public GridEX GridEX { get; private set; }
		public GridEXTable Table { get; private set; }
		public RowType RowType { get; private set; }

		/// <summary>The list item the row shows (a DataRowView for DataTable and DataView sources).</summary>
		public object DataRow { get; private set; }

		public GridEXRow Parent { get; private set; }

		/// <summary>Position of the row among the rows the grid shows; -1 when it is not shown.</summary>
		public int Position { get; internal set; }

		/// <summary>Index of the row's item in its list.</summary>
		public int RowIndex { get; internal set; }

		/// <summary>Group rows: the column grouped on and the value of the group.</summary>
		public GridEXColumn GroupColumn { get; internal set; }
		public object GroupValue { get; internal set; }

		public string GroupCaption
		{
			get
			{
				if (GroupColumn == null) return "";
				return GroupColumn.Caption + ": " + GroupColumn.FormatValue(GroupValue) + " (" + RecordCount + ")";
			}
		}

		public GridEXFormatStyle RowStyle { get; set; }

		internal object Key { get; set; }
		internal int Depth { get; set; }

		public GridEXCellCollection Cells
		{
			get { return _cells ?? (_cells = new GridEXCellCollection(this)); }
		}

		public bool IsChecked
		{
			get { return GridEX.IsRowChecked(this); }
			set { GridEX.SetRowChecked(this, value); }
		}

		public bool Expanded
		{
			get { return GridEX.IsExpanded(this); }
			set { GridEX.SetExpanded(this, value); }
		}

		public bool Selected
		{
			get { return GridEX.IsRowSelected(this); }
		}

		public int ChildCount
		{
			get { return Children.Count; }
		}

		internal int RecordCount
		{
			get
			{
				if (RowType != RowType.GroupHeader) return 1;
				int n = 0;
				foreach (var c in Children) n += c.RecordCount;
				return n;
			}
		}

		public GridEXRow[] GetChildRows()
		{
			return Children.ToArray();
		}

		/// <summary>Value of a column in this row: the bound member of the row's item, or the value kept for an unbound column.</summary>
		public object GetValue(GridEXColumn column)
		{
			return GridEX.GetCellValue(this, column);
		}

		public object GetValue(string columnKey)
		{
			var column = Table.Columns[columnKey];
			return column == null ? null : GetValue(column);
		}

		public void BeginEdit()
		{
			var e = DataRow as IEditableObject;
			if (e != null) e.BeginEdit();
		}

		public void EndEdit()
		{
			var e = DataRow as IEditableObject;
			if (e != null) e.EndEdit();
			GridEX.OnRowsChanged();
		}

		public void CancelEdit()
		{
			var e = DataRow as IEditableObject;
			if (e != null) e.CancelEdit();
			GridEX.OnRowsChanged();
		}

		public void Delete()
		{
			GridEX.DeleteRow(this, false);
		}
	}

	public class GridEXCell
	{
		string _text;

		internal GridEXCell(GridEXRow row, GridEXColumn column)
		{
			Row = row;
			Column = column;
		}

		public GridEXRow Row { get; private set; }
		public GridEXColumn Column { get; private set; }

		public object Value
		{
			get { return Row.GetValue(Column); }
			set { Row.GridEX.SetCellValue(Row, Column, value); }
		}

		/// <summary>The text shown; it may be set (while the row is formatted) to show other text than the value's.</summary>
		public string Text
		{
			get { return _text ?? Column.FormatValue(Value); }
			set { _text = value; }
		}

		internal bool HasText
		{
			get { return _text != null; }
		}

		public GridEXFormatStyle FormatStyle { get; set; }
		public Image Image { get; set; }
		public string ToolTipText { get; set; }
	}

	public class GridEXCellCollection : IEnumerable
	{
		readonly GridEXRow _row;
		readonly Dictionary<GridEXColumn, GridEXCell> _cells = new Dictionary<GridEXColumn, GridEXCell>();

		internal GridEXCellCollection(GridEXRow row)
		{
			_row = row;
		}

		public int Count
		{
			get { return _row.Table.Columns.Count; }
		}

		public GridEXCell this[int index]
		{
			get { return this[_row.Table.Columns[index]]; }
		}

		public GridEXCell this[string key]
		{
			get
			{
				var column = _row.Table.Columns[key];
				return column == null ? null : this[column];
			}
		}

		public GridEXCell this[GridEXColumn column]
		{
			get
			{
				GridEXCell cell;
				if (!_cells.TryGetValue(column, out cell))
				{
					cell = new GridEXCell(_row, column);
					_cells[column] = cell;
				}
				return cell;
			}
		}

		internal GridEXCell Peek(GridEXColumn column)
		{
			GridEXCell cell;
			_cells.TryGetValue(column, out cell);
			return cell;
		}

		public IEnumerator GetEnumerator()
		{
			var list = new List<GridEXCell>();
			foreach (GridEXColumn c in _row.Table.Columns) list.Add(this[c]);
			return list.GetEnumerator();
		}
	}

	/// <summary>A row the user selected (GridEX.SelectedItems).</summary>
	public class GridEXSelectedItem
	{
		readonly GridEXRow _row;

		internal GridEXSelectedItem(GridEXRow row)
		{
			_row = row;
		}

		public RowType RowType
		{
			get { return _row.RowType; }
		}

		public GridEXTable Table
		{
			get { return _row.Table; }
		}

		public int Position
		{
			get { return _row.Position; }
		}

		public GridEXRow GetRow()
		{
			return _row;
		}
	}

	/// <summary>The selected rows of a grid, in the order they are shown.</summary>
	public class GridEXSelectedItemCollection : IEnumerable
	{
		readonly GridEX _grid;

		internal GridEXSelectedItemCollection(GridEX grid)
		{
			_grid = grid;
		}

		public int Count
		{
			get { return _grid.GetSelectedRows().Count; }
		}

		public GridEXSelectedItem this[int index]
		{
			get { return new GridEXSelectedItem(_grid.GetSelectedRows()[index]); }
		}

		public void Clear()
		{
			_grid.ClearSelection();
		}

		/// <summary>Selects the row shown at a position.</summary>
		public void Add(int position)
		{
			_grid.AddToSelection(position);
		}

		public IEnumerator GetEnumerator()
		{
			var items = new List<GridEXSelectedItem>();
			foreach (var r in _grid.GetSelectedRows()) items.Add(new GridEXSelectedItem(r));
			return items.GetEnumerator();
		}
	}
}
