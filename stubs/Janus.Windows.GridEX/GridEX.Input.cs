// Replaces Janus.Windows.GridEX.GridEX (mouse and keyboard).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
	public partial class GridEX
	{
		int _hoverRow = -1;
		GridEXColumn _hoverColumn;
		string _toolTipText;
		GridEXColumn _resizing;
		int _resizeStartX, _resizeStartWidth;
		GridEXColumn _pressedHeader;
		bool _wasCurrentCell;
		bool _skipEditOnUp;
		int _anchorPosition = -1;

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
				case Keys.PageUp:
				case Keys.PageDown:
				case Keys.Home:
				case Keys.End:
				case Keys.Enter:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		/// <summary>Keys pressed in a cell editor: Enter writes the cell, Escape drops the edit, Up and Down write and move.</summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (_editor != null)
			{
				switch (keyData)
				{
					case Keys.Enter:
						if (CommitEdit()) AfterEnter();
						return true;
					case Keys.Escape:
						CancelEdit();
						return true;
					case Keys.Tab:
						if (CommitEdit()) MoveColumn(1);
						return true;
					case Keys.Up:
					case Keys.Down:
						if (_editor is ComboBox || _editor is DateTimePicker) break;
						if (CommitEdit()) MoveRow(keyData == Keys.Up ? -1 : 1, false);
						return true;
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		void AfterEnter()
		{
			if (EnterKeyBehavior == EnterKeyBehavior.MoveToNextCell) MoveColumn(1);
			else if (EnterKeyBehavior == EnterKeyBehavior.MoveToNewRecord) MoveRow(1, false);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled) return;
			EnsureRows();
			bool shift = e.Shift && _selectionMode == SelectionMode.MultipleSelection;
			switch (e.KeyCode)
			{
				case Keys.Up: MoveRow(-1, shift); break;
				case Keys.Down: MoveRow(1, shift); break;
				case Keys.PageUp: MoveRow(-VisibleLineCount, shift); break;
				case Keys.PageDown: MoveRow(VisibleLineCount, shift); break;
				case Keys.Home: if (e.Control) MoveRow(-_rows.Count, shift); else MoveColumn(-1000); break;
				case Keys.End: if (e.Control) MoveRow(_rows.Count, shift); else MoveColumn(1000); break;
				case Keys.Left: MoveColumn(-1); break;
				case Keys.Right: MoveColumn(1); break;
				case Keys.F2: BeginEdit(); break;
				case Keys.Enter: AfterEnter(); break;
				case Keys.Space:
					var row = GetRow();
					if (row != null && _currentColumn != null && _currentColumn.ActAsSelector) row.IsChecked = !row.IsChecked;
					else if (row != null && _currentColumn != null && _currentColumn.IsCheckBox) BeginEdit(row, _currentColumn, null);
					else break;
					e.Handled = true;
					return;
				case Keys.Delete:
					DeleteSelected();
					break;
				case Keys.A:
					if (e.Control && _selectionMode == SelectionMode.MultipleSelection)
					{
						SelectRows(r => true);
						break;
					}
					return;
				default:
					return;
			}
			e.Handled = true;
		}

		/// <summary>A printable key starts editing the current cell with that character.</summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (e.Handled || char.IsControl(e.KeyChar) || _editor != null) return;
			var row = GetRow();
			if (row == null || _currentColumn == null || _currentColumn.IsCheckBox) return;
			if (CanEdit(row, _currentColumn) && BeginEdit(row, _currentColumn, e.KeyChar.ToString()))
			{
				var box = _editor as TextBox;
				if (box != null) box.SelectionStart = box.Text.Length;
				e.Handled = true;
			}
		}

		/// <summary>Deletes the selected records (when AllowDelete is set), each after DeletingRecord lets it.</summary>
		protected internal void DeleteSelected()
		{
			if (AllowDelete != InheritableBoolean.True) return;
			foreach (var row in GetSelectedRows())
			{
				if (row.Table.AllowDelete == InheritableBoolean.False) continue;
				if (!DeleteRow(row, true)) break;
			}
		}

		void MoveRow(int delta, bool extend)
		{
			EnsureRows();
			if (_rows.Count == 0) return;
			int from = _currentPosition < 0 ? 0 : _currentPosition;
			int to = Math.Max(0, Math.Min(_rows.Count - 1, from + delta));
			if (!extend)
			{
				_anchorPosition = to;
				SetCurrentRow(to, true);
				return;
			}
			if (_anchorPosition < 0) _anchorPosition = from;
			SetCurrentRow(to, false);
			SelectRange(_anchorPosition, to);
			Invalidate();
			OnSelectionChanged(EventArgs.Empty);
		}

		void MoveColumn(int delta)
		{
			var row = GetRow();
			if (row == null) return;
			var cols = VisibleColumns(row.Table);
			if (cols.Count == 0) return;
			int i = _currentColumn == null ? -1 : cols.IndexOf(_currentColumn);
			int j = Math.Max(0, Math.Min(cols.Count - 1, i + delta));
			CurrentColumn = cols[j];
			ScrollColumnIntoView(row, cols[j]);
		}

		void ScrollColumnIntoView(GridEXRow row, GridEXColumn column)
		{
			if (!_hScroll.Visible) return;
			foreach (var s in Spans(row.Table, row.Depth))
			{
				if (s.Column != column || s.Frozen) continue;
				int frozenRight = FrozenRight(Spans(row.Table, row.Depth));
				int left = Math.Max(_bodyRect.Left, frozenRight);
				int value = _hOffset;
				if (s.Bounds.Left < left) value -= left - s.Bounds.Left;
				else if (s.Bounds.Right > _bodyRect.Right) value += s.Bounds.Right - _bodyRect.Right;
				value = Math.Max(0, Math.Min(value, _hScroll.Maximum - _hScroll.LargeChange + 1));
				if (value != _hOffset) _hScroll.Value = value;
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (!Focused && (_editor == null || !_editor.ContainsFocus)) Focus();
			base.OnMouseDown(e);
			EnsureRows();
			if (_layoutDirty) ComputeLayout();
			_pressedHeader = null;
			_wasCurrentCell = false;
			if (!CommitEdit()) return;

			if (_headerRect.Contains(e.Location) && _rootTable != null)
			{
				if (e.Button != MouseButtons.Left) return;
				var edge = ColumnEdgeAt(_rootTable, 0, e.X);
				if (edge != null)
				{
					_resizing = edge;
					_resizeStartX = e.X;
					_resizeStartWidth = DisplayWidth(edge);
					Capture = true;
					return;
				}
				_pressedHeader = ColumnAt(_rootTable, 0, e.X);
				return;
			}
			if (_filterRect.Contains(e.Location) && _filterRow != null && e.Button == MouseButtons.Left)
			{
				var c = ColumnAt(_rootTable, 0, e.X);
				if (c != null) BeginEdit(_filterRow, c, null);
				return;
			}
			if (_navRect.Contains(e.Location))
			{
				var b = NavigatorButtons();
				if (b[0].Contains(e.Location)) MoveFirst();
				else if (b[1].Contains(e.Location)) MovePrevious();
				else if (b[2].Contains(e.Location)) MoveNext();
				else if (b[3].Contains(e.Location)) MoveLast();
				return;
			}
			int line = LineAt(e.Location);
			if (line < 0 || _lines[line].Row == null) return;
			var row = _lines[line].Row;
			int glyphLeft = _bodyRect.Left + (row.RowType == RowType.GroupHeader ? RowHeaderWidth + row.Depth * Indent : ColumnsLeft(row.Depth) - Indent);
			if (row.Children.Count > 0 && e.X >= glyphLeft && e.X < glyphLeft + Indent)
			{
				SetCurrentRow(row.Position, true);
				row.Expanded = !row.Expanded;
				return;
			}
			var column = row.RowType == RowType.Record ? ColumnAt(row.Table, row.Depth, e.X) : null;
			_wasCurrentCell = row.Position == _currentPosition && column != null && column == _currentColumn && _selectedKeys.Count == 1;

			if (e.Button == MouseButtons.Right)
			{
				if (!IsRowSelected(row)) SetCurrentRow(row.Position, true);
				if (column != null) _currentColumn = column;
				Invalidate();
				return;
			}
			if (e.Button != MouseButtons.Left) return;
			bool multi = _selectionMode == SelectionMode.MultipleSelection;
			if (multi && (ModifierKeys & Keys.Control) != 0)
			{
				SetCurrentRow(row.Position, false);
				ToggleSelected(row);
				_anchorPosition = row.Position;
				Invalidate();
				OnSelectionChanged(EventArgs.Empty);
			}
			else if (multi && (ModifierKeys & Keys.Shift) != 0)
			{
				if (_anchorPosition < 0) _anchorPosition = Math.Max(0, _currentPosition);
				SetCurrentRow(row.Position, false);
				SelectRange(_anchorPosition, row.Position);
				Invalidate();
				OnSelectionChanged(EventArgs.Empty);
			}
			else
			{
				_anchorPosition = row.Position;
				SetCurrentRow(row.Position, true);
			}
			if (column == null) return;
			if (column != _currentColumn) CurrentColumn = column;
			if (column.ActAsSelector)
			{
				row.IsChecked = !row.IsChecked;
				return;
			}
			if (column.ButtonStyle != ButtonStyle.NoButton && HitsButton(row, column, e.Location))
			{
				OnColumnButtonClick(new ColumnActionEventArgs(column));
				return;
			}
			if (column.IsCheckBox && (ModifierKeys & (Keys.Control | Keys.Shift)) == 0)
			{
				BeginEdit(row, column, null);
				_wasCurrentCell = false;
			}
			else if (AutoEdit && _selectedKeys.Count == 1)
			{
				_wasCurrentCell = true;
			}
		}

		bool HitsButton(GridEXRow row, GridEXColumn column, Point p)
		{
			var r = CellBounds(row, column);
			if (r.IsEmpty) return false;
			if (column.ButtonStyle == ButtonStyle.TextBox) return r.Contains(p);
			return p.X >= r.Right - ButtonWidth - 1 && p.X < r.Right;
		}

		GridEXColumn ColumnEdgeAt(GridEXTable table, int depth, int x)
		{
			foreach (var s in Spans(table, depth))
				if (s.Column.AllowSize && Math.Abs(x - s.Bounds.Right) <= 3) return s.Column;
			return null;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (_resizing != null)
			{
				int w = Math.Max(10, _resizeStartWidth + e.X - _resizeStartX);
				_widths.Remove(_resizing);
				_resizing.Width = w;
				return;
			}
			if (_layoutDirty) ComputeLayout();
			bool overEdge = _rootTable != null && _headerRect.Contains(e.Location) && ColumnEdgeAt(_rootTable, 0, e.X) != null;
			Cursor = overEdge ? Cursors.VSplit : Cursors.Default;

			int line = LineAt(e.Location);
			GridEXRow row = line >= 0 ? _lines[line].Row : null;
			GridEXColumn column = row != null && row.RowType == RowType.Record ? ColumnAt(row.Table, row.Depth, e.X) : null;
			int pos = row == null ? -1 : row.Position;
			if (pos != _hoverRow || column != _hoverColumn)
			{
				bool repaint = (_hoverColumn != null && _hoverColumn.ButtonDisplayMode == CellButtonDisplayMode.MouseOver)
					|| (column != null && column.ButtonDisplayMode == CellButtonDisplayMode.MouseOver);
				_hoverRow = pos;
				_hoverColumn = column;
				if (repaint) Invalidate();
				UpdateToolTip(row, column, e.Location);
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			if (_hoverColumn != null && _hoverColumn.ButtonDisplayMode == CellButtonDisplayMode.MouseOver) Invalidate();
			_hoverRow = -1;
			_hoverColumn = null;
		}

		void UpdateToolTip(GridEXRow row, GridEXColumn column, Point p)
		{
			string text = null;
			if (row != null && column != null)
			{
				var cell = row.Cells[column];
				text = cell.ToolTipText;
				if (string.IsNullOrEmpty(text) && CellToolTip == CellToolTip.DoubleLineValueDescriptorToolTip)
					text = column.Caption + "\r\n" + cell.Text;
				if (FetchCellToolTipText != null)
				{
					var e = new FetchCellToolTipTextEventArgs(cell, text);
					OnFetchCellToolTipText(e);
					text = e.ToolTipText;
				}
			}
			else if (_rootTable != null && _headerRect.Contains(p))
			{
				var c = ColumnAt(_rootTable, 0, p.X);
				if (c != null) text = c.HeaderToolTip;
			}
			if (text != _toolTipText)
			{
				_toolTipText = text;
				_toolTip.SetToolTip(this, string.IsNullOrEmpty(text) ? null : text);
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (_resizing != null)
			{
				_resizing = null;
				Capture = false;
				return;
			}
			if (_pressedHeader != null)
			{
				var c = _pressedHeader;
				_pressedHeader = null;
				if (_rootTable != null && _headerRect.Contains(e.Location) && ColumnAt(_rootTable, 0, e.X) == c)
				{
					OnColumnHeaderClick(new ColumnActionEventArgs(c));
					if (AutomaticSort && c.AllowSort) SortBy(c);
				}
				return;
			}
			if (_skipEditOnUp) { _skipEditOnUp = false; return; }
			if (e.Button == MouseButtons.Left && _wasCurrentCell)
			{
				_wasCurrentCell = false;
				var row = GetRow();
				if (row != null && _currentColumn != null && !_currentColumn.IsCheckBox && CanEdit(row, _currentColumn))
					BeginEdit(row, _currentColumn, null);
			}
		}

		void SortBy(GridEXColumn column)
		{
			var table = column.Table;
			var key = SortKeyOf(table, column);
			var order = key != null && key.SortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
			table.SortKeys.Clear();
			table.SortKeys.Add(column, order);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			_skipEditOnUp = true;
			_wasCurrentCell = false;
			var p = PointToClient(MousePosition);
			int line = LineAt(p);
			if (line < 0 || _lines[line].Row == null) return;
			var row = _lines[line].Row;
			if (row.RowType == RowType.GroupHeader)
			{
				row.Expanded = !row.Expanded;
				return;
			}
			OnRowDoubleClick(new RowActionEventArgs(row));
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (!_vScroll.Visible) return;
			int v = _vScroll.Value - Math.Sign(e.Delta) * 3;
			_vScroll.Value = Math.Max(0, Math.Min(v, _vScroll.Maximum - _vScroll.LargeChange + 1));
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}

		protected override void OnLeave(EventArgs e)
		{
			CommitEdit();
			base.OnLeave(e);
		}
	}
}
