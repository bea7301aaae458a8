// Replaces Janus.Windows.GridEX.GridEX (editing cells in place).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
	public partial class GridEX
	{
		Control _editor;
		object _editKey;
		GridEXRow _editRow;
		GridEXColumn _editColumn;
		object _editInitial;
		bool _editCustom;
		bool _hasPending;
		object _pendingValue;
		bool _closing;
		bool _recordUpdated;
		object _newRecordKey;

		/// <summary>The control editing the current cell, or null.</summary>
		[Browsable(false)]
		public Control EditControl
		{
			get { return _editor; }
		}

		bool Editing
		{
			get { return _editKey != null && (_editor != null || _hasPending); }
		}

		internal bool IsEditing(GridEXRow row, GridEXColumn column)
		{
			return Editing && column == _editColumn && Equals(row.Key, _editKey);
		}

		bool IsEditorShown(GridEXRow row, GridEXColumn column)
		{
			return _editor != null && IsEditing(row, column);
		}

		/// <summary>The value the cell being edited holds now (what the editor shows).</summary>
		object EditingValue()
		{
			if (_hasPending) return _pendingValue;
			try { return EditorValue(); }
			catch (Exception) { return _editor == null ? _editInitial : _editor.Text; }
		}

		object EditorValue()
		{
			if (_editCustom) return _editInitial;
			var combo = _editor as ComboBox;
			if (combo != null)
			{
				if (combo.SelectedItem is ListItem) return ((ListItem)combo.SelectedItem).Value;
				return _editColumn.ParseValue(combo.Text);
			}
			var picker = _editor as DateTimePicker;
			if (picker != null) return picker.ShowCheckBox && !picker.Checked ? (object)DBNull.Value : picker.Value;
			return _editColumn.ParseValue(_editor.Text);
		}

		bool CanEdit(GridEXRow row, GridEXColumn column)
		{
			if (row == null || column == null || !Enabled) return false;
			if (row.RowType == RowType.FilterRow) return true;
			if (row.RowType != RowType.Record || row.DataRow == null) return false;
			if (AllowEdit == InheritableBoolean.False || row.Table.AllowEdit == InheritableBoolean.False) return false;
			if (column.EditType == EditType.NoEdit || !column.Selectable) return false;
			var pd = row.Table.GetProperty(column);
			return pd == null || !pd.IsReadOnly;
		}

		/// <summary>Starts editing the current cell.</summary>
		public bool BeginEdit()
		{
			return BeginEdit(GetRow(), _currentColumn, null);
		}

		/// <summary>Starts editing a cell: EditingCell may cancel it; a check box cell changes its value at once.</summary>
		internal bool BeginEdit(GridEXRow row, GridEXColumn column, string typed)
		{
			if (!CanEdit(row, column)) return false;
			if (!CommitEdit()) return false;
			object value = GetCellValue(row, column);
			if (row.RowType != RowType.FilterRow)
			{
				var e = new EditingCellEventArgs(column, value);
				OnEditingCell(e);
				if (e.Cancel) return false;
			}
			_editKey = row.Key;
			_editRow = row;
			_editColumn = column;
			_editInitial = value;
			_editCustom = false;

			if (column.IsCheckBox && row.RowType == RowType.Record)
			{
				_hasPending = true;
				_pendingValue = !(value is bool && (bool)value);
				Invalidate();
				OnCellValueChanged(new ColumnActionEventArgs(column));
				return CommitEdit();
			}

			Control editor;
			if (column.EditType == EditType.Custom && row.RowType == RowType.Record)
			{
				var ie = new InitCustomEditEventArgs(row, column, value);
				OnInitCustomEdit(ie);
				if (ie.EditControl == null) { ClearEditState(); return false; }
				editor = ie.EditControl;
				_editCustom = true;
			}
			else
			{
				editor = CreateEditor(row, column, value, typed);
			}
			ShowEditor(editor, row, column);
			return true;
		}

		/// <summary>
		/// Cells are edited here with plain WinForms controls: a ComboBox, a DateTimePicker whose
		/// unchecked box means an empty date, or a borderless TextBox. Their look and keys
		/// therefore follow WinForms rather than the library's own editors.
		/// </summary>
		Control CreateEditor(GridEXRow row, GridEXColumn column, object value, string typed)
		{
			List<KeyValuePair<object, string>> items = ListItems(row, column);
			if (items != null)
			{
				var combo = new ComboBox { DropDownStyle = row.RowType == RowType.FilterRow ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList, FlatStyle = FlatStyle.Flat };
				if (row.RowType == RowType.FilterRow) combo.Items.Add(new ListItem(null, ""));
				foreach (var pair in items)
				{
					int i = combo.Items.Add(new ListItem(pair.Key, pair.Value));
					if (value != null && value != DBNull.Value && Equals(Convert.ToString(pair.Key), Convert.ToString(value))) combo.SelectedIndex = i;
				}
				combo.SelectedIndexChanged += Editor_Changed;
				combo.TextChanged += Editor_Changed;
				return combo;
			}
			if (column.EditType == EditType.CalendarCombo && row.RowType == RowType.Record)
			{
				var picker = new DateTimePicker { Format = DateTimePickerFormat.Short, ShowCheckBox = true };
				if (value is DateTime) picker.Value = (DateTime)value;
				else picker.Checked = false;
				picker.ValueChanged += Editor_Changed;
				return picker;
			}
			var box = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.None, Multiline = false };
			if (column.MaxLength > 0) box.MaxLength = column.MaxLength;
			TextAlignment a = column.TextAlignment != TextAlignment.Empty ? column.TextAlignment : DefaultAlignment(column);
			box.TextAlign = a == TextAlignment.Far ? HorizontalAlignment.Right : a == TextAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
			box.Text = typed ?? EditText(column, value);
			box.TextChanged += Editor_Changed;
			return box;
		}

		static string EditText(GridEXColumn column, object value)
		{
			if (value == null || value == DBNull.Value) return "";
			if (value is decimal || value is double || value is float) return Convert.ToString(value);
			return column.FormatValue(value);
		}

		/// <summary>Values a cell picks from: the column's value list or drop down, or for the filter row the values the column holds.</summary>
		List<KeyValuePair<object, string>> ListItems(GridEXRow row, GridEXColumn column)
		{
			if (column.HasValueList)
			{
				var list = new List<KeyValuePair<object, string>>();
				foreach (GridEXValueListItem item in column.ValueList) list.Add(new KeyValuePair<object, string>(item.Value, item.Text));
				return list;
			}
			if (column.DropDown != null) return column.DropDown.GetItems();
			if (row.RowType == RowType.FilterRow && column.FilterEditType == FilterEditType.Combo)
			{
				var seen = new SortedDictionary<string, object>(StringComparer.CurrentCulture);
				var bound = BoundList;
				if (bound != null)
				{
					foreach (object item in bound)
					{
						var r = new GridEXRow(this, column.Table, RowType.Record, item, null);
						object v = GetCellValue(r, column);
						if (v == null || v == DBNull.Value) continue;
						string text = column.FormatValue(v);
						if (!seen.ContainsKey(text)) seen[text] = v;
					}
				}
				var list = new List<KeyValuePair<object, string>>();
				foreach (var pair in seen) list.Add(new KeyValuePair<object, string>(pair.Value, pair.Key));
				return list;
			}
			return null;
		}

		void ShowEditor(Control editor, GridEXRow row, GridEXColumn column)
		{
			_editor = editor;
			Rectangle r = CellBounds(row, column);
			if (r.IsEmpty)
			{
				EnsureVisible(row.Position);
				r = CellBounds(row, column);
			}
			if (editor is TextBox) r = new Rectangle(r.Left + 2, r.Top + (r.Height - editor.Height) / 2, r.Width - 4, editor.Height);
			editor.Bounds = r;
			editor.Font = Font;
			editor.Leave += Editor_Leave;
			Controls.Add(editor);
			editor.BringToFront();
			editor.Focus();
			var box = editor as TextBox;
			if (box != null) box.SelectionStart = box.Text.Length;
			Invalidate();
		}

		void Editor_Changed(object sender, EventArgs e)
		{
			if (_closing || _editColumn == null || _editRow == null || _editRow.RowType == RowType.FilterRow) return;
			OnCellValueChanged(new ColumnActionEventArgs(_editColumn));
		}

		void Editor_Leave(object sender, EventArgs e)
		{
			if (!_closing) CommitEdit();
		}

		/// <summary>Writes the cell being edited: UpdatingCell may cancel; CellUpdated follows the write.</summary>
		internal bool CommitEdit()
		{
			if (!Editing || _closing) return true;
			var row = _editRow;
			var column = _editColumn;
			object value;
			if (_editCustom)
			{
				var ee = new EndCustomEditEventArgs(row, column, _editor, _editInitial);
				OnEndCustomEdit(ee);
				if (ee.Cancel) { CancelEdit(); return false; }
				value = ee.Value;
			}
			else
			{
				try { value = _hasPending ? _pendingValue : EditorValue(); }
				catch (Exception ex)
				{
					OnError(new ErrorEventArgs(ex));
					return false;
				}
			}
			if (row.RowType == RowType.FilterRow)
			{
				CloseEditor();
				SetCellValue(row, column, value is string && ((string)value).Length == 0 ? null : value);
				return true;
			}
			if (Equals(value, _editInitial) && !_hasPending)
			{
				CloseEditor();
				OnCellEdited(new ColumnActionEventArgs(column));
				return true;
			}
			var u = new UpdatingCellEventArgs(column, _editInitial, value);
			OnUpdatingCell(u);
			if (u.Cancel) { CancelEdit(); return false; }
			CloseEditor();
			try
			{
				SetCellValue(row, column, u.Value);
			}
			catch (Exception ex)
			{
				OnError(new ErrorEventArgs(ex));
				return false;
			}
			_recordUpdated = true;
			OnCellUpdated(new ColumnActionEventArgs(column));
			OnCellEdited(new ColumnActionEventArgs(column));
			return true;
		}

		/// <summary>Ends the edit of the current record (when it is left or its data updated): a new one is added to the data; RecordUpdated follows when a cell of it was written.</summary>
		internal bool CommitRecord()
		{
			if (!CommitEdit()) return false;
			if (_newRecordKey != null) EndNewRecord();
			if (!_recordUpdated) return true;
			_recordUpdated = false;
			OnRecordUpdated(EventArgs.Empty);
			return true;
		}

		/// <summary>Adds the new record, edited in its row until now, to the data unless AddingRecord cancels it; one cancelled or refused by the data (Error) is dropped.</summary>
		void EndNewRecord()
		{
			_newRecordKey = null;
			var adding = new CancelEventArgs();
			OnAddingRecord(adding);
			Exception refused = null;
			if (!adding.Cancel)
			{
				try { _currencyManager.EndCurrentEdit(); return; }
				catch (Exception ex) { refused = ex; }
			}
			_recordUpdated = false;
			_currencyManager.CancelCurrentEdit();
			if (refused != null) OnError(new ErrorEventArgs(refused));
		}

		/// <summary>Drops the edit of the current cell; the data keeps its value.</summary>
		public void CancelEdit()
		{
			if (!Editing) return;
			CloseEditor();
		}

		/// <summary>
		/// This only drops the open cell edit. Cells of the record already written stay written,
		/// and a pending new record is not cancelled, unlike the library's method, which cancels
		/// the edit of the whole current row.
		/// </summary>
		public void CancelCurrentEdit()
		{
			CancelEdit();
		}

		void CloseEditor()
		{
			_closing = true;
			try
			{
				var editor = _editor;
				bool hadFocus = editor != null && editor.ContainsFocus;
				ClearEditState();
				if (editor != null)
				{
					editor.Leave -= Editor_Leave;
					if (hadFocus) Focus();
					Controls.Remove(editor);
					if (!_editCustom) editor.Dispose();
				}
			}
			finally
			{
				_closing = false;
			}
			Invalidate();
		}

		void ClearEditState()
		{
			_editor = null;
			_editKey = null;
			_editRow = null;
			_editColumn = null;
			_hasPending = false;
			_pendingValue = null;
		}

		void HideEditor()
		{
			if (_editor != null) CommitEdit();
		}

		/// <summary>An item of a list editor: the value stored and the text shown.</summary>
		sealed class ListItem
		{
			public readonly object Value;
			readonly string _text;

			public ListItem(object value, string text)
			{
				Value = value;
				_text = text;
			}

			public override string ToString()
			{
				return _text;
			}
		}
	}
}
