// Replaces Velletec.Library.Grid.Grid (its context menu: add, edit, delete, find, columns, quick filter, print preview, export).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.UI.CommandBars;

namespace Velletec.Library.Grid
{
	public partial class Grid
	{
		GridMenu _gridMenu;
		UICommand _add, _edit, _delete, _find, _columns, _quickFilter, _printPreview, _export;
		string _lastSearch = "";

		[DefaultValue(false)]
		public bool AddRecordContextMenuEnable { get; set; }

		[DefaultValue(false)]
		public bool EditRecordContextMenuEnable { get; set; }

		[DefaultValue(false)]
		public bool DeleteRecordContextMenuEnable { get; set; }

		[DefaultValue(true)]
		public bool FindContextMenuEnable { get; set; } = true;

		[DefaultValue(true)]
		public bool ShowColumnsContextMenuEnable { get; set; } = true;

		[DefaultValue(true)]
		public bool QuickFilterContextMenuEnabled { get; set; } = true;

		[DefaultValue(true)]
		public bool PrintPreviewContextMenuEnabled { get; set; } = true;

		[DefaultValue(true)]
		public bool ExportToExcelContextMenuEnabled { get; set; } = true;

		/// <summary>The context menu; its first section holds the grid's own commands.</summary>
		[Browsable(false)]
		public GridMenu GridMenu
		{
			get
			{
				if (_gridMenu == null)
				{
					_gridMenu = new GridMenu();
					int section = _gridMenu.AddLastSection();
					_add = Command(section, "gridDodaj", "Dodaj rekord", () => AddNewRecord());
					_edit = Command(section, "gridEdytuj", "Edytuj", () => BeginEdit());
					_delete = Command(section, "gridUsun", "Usuń zaznaczone", DeleteSelected);
					_find = Command(section, "gridZnajdz", "Znajdź...", Find);
					_columns = Command(section, "gridKolumny", "Pokaż kolumny...", ShowColumns);
					_quickFilter = Command(section, "gridSzybkiFiltr", "Szybki filtr", ToggleQuickFilter);
					_printPreview = Command(section, "gridPodglad", "Podgląd wydruku...", PrintPreview);
					_export = Command(section, "gridEksport", "Eksport do Excela...", ExportToExcel);
				}
				return _gridMenu;
			}
		}

		UICommand Command(int section, string key, string text, Action action)
		{
			var command = new UICommand(key, text, CommandType.Button);
			command.Click += (s, e) => action();
			_gridMenu.AddUICommandToSection(section, command);
			return command;
		}

		/// <summary>A right click shows the grid menu, unless the screen gave the grid a menu of its own.</summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button != MouseButtons.Right || ContextMenuStrip != null || ContextMenu != null) return;
			var menu = GridMenu;
			_add.IsVisible = AddRecordContextMenuEnable;
			_add.IsEnabled = AllowAddNewBoolean;
			_edit.IsVisible = EditRecordContextMenuEnable;
			_edit.IsEnabled = AllowEditBoolean && GetRow() != null;
			_delete.IsVisible = DeleteRecordContextMenuEnable;
			_delete.IsEnabled = AllowDeleteBoolean && SelectedItems.Count > 0;
			_find.IsVisible = FindContextMenuEnable;
			_columns.IsVisible = ShowColumnsContextMenuEnable && RootTable != null;
			_quickFilter.IsVisible = QuickFilterContextMenuEnabled;
			_quickFilter.IsChecked = FilterMode == FilterMode.Automatic;
			_printPreview.IsVisible = PrintPreviewContextMenuEnabled;
			_export.IsVisible = ExportToExcelContextMenuEnabled;
			menu.Show(this);
		}

		void ToggleQuickFilter()
		{
			FilterMode = FilterMode == FilterMode.Automatic ? FilterMode.None : FilterMode.Automatic;
		}

		#region Find

		void Find()
		{
			string text = Ask("Znajdź", "Szukany tekst:", _lastSearch);
			if (string.IsNullOrEmpty(text)) return;
			_lastSearch = text;
			if (!FindNext(text)) MessageBox.Show(this, "Nie znaleziono: " + text, "Znajdź", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>Finds the next row after the current one holding the text (in SearchColumn first, then the visible columns), makes it current and marks the cell.</summary>
		internal bool FindNext(string text)
		{
			int count = RowCount;
			int start = Row;
			for (int n = 1; n <= count; n++)
			{
				var row = GetRow((start + n + count) % count);
				if (row == null || row.RowType != RowType.Record) continue;
				var columns = new List<GridEXColumn>();
				if (SearchColumn != null && SearchColumn.Table == row.Table) columns.Add(SearchColumn);
				foreach (GridEXColumn c in row.Table.Columns)
					if (c.Visible && !columns.Contains(c)) columns.Add(c);
				foreach (var c in columns)
				{
					if (row.Cells[c].Text.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) < 0) continue;
					Row = row.Position;
					CurrentColumn = c;
					MarkCell(row, c, FoundCellColor);
					return true;
				}
			}
			return false;
		}

		static string Ask(string title, string label, string value)
		{
			using (var form = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(320, 90), MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
			{
				var l = new Label { Text = label, Location = new Point(10, 10), AutoSize = true };
				var box = new TextBox { Text = value, Location = new Point(10, 30), Width = 300 };
				var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(150, 58) };
				var cancel = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(235, 58) };
				form.Controls.AddRange(new Control[] { l, box, ok, cancel });
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				return form.ShowDialog() == DialogResult.OK ? box.Text : null;
			}
		}

		#endregion

		#region Columns

		/// <summary>Lets the user pick the root table's columns to show; the program's invisible columns are not offered.</summary>
		void ShowColumns()
		{
			if (RootTable == null) return;
			using (var form = new Form { Text = "Pokaż kolumny", FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(300, 330), MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
			{
				var list = new CheckedListBox { Location = new Point(10, 10), Size = new Size(280, 270), CheckOnClick = true };
				var columns = new List<GridEXColumn>();
				foreach (GridEXColumn c in RootTable.Columns)
				{
					if (_invisibleColumns.ContainsKey(RootTable.Key, c.Key)) continue;
					columns.Add(c);
					list.Items.Add(string.IsNullOrEmpty(c.Caption) ? c.Key : c.Caption, c.Visible);
				}
				var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(130, 295) };
				var cancel = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(215, 295) };
				form.Controls.AddRange(new Control[] { list, ok, cancel });
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				if (form.ShowDialog() != DialogResult.OK) return;
				for (int i = 0; i < columns.Count; i++) columns[i].Visible = list.GetItemChecked(i);
			}
		}

		#endregion

		#region Print preview and export

		List<GridEXColumn> ExportColumns()
		{
			var columns = new List<GridEXColumn>();
			if (RootTable == null) return columns;
			foreach (GridEXColumn c in RootTable.Columns)
				if (c.Visible) columns.Add(c);
			return columns;
		}

		List<GridEXRow> ExportRows()
		{
			var rows = new List<GridEXRow>();
			for (int i = 0; i < RowCount; i++)
			{
				var r = GetRow(i);
				if (r.RowType == RowType.Record && r.Table == RootTable) rows.Add(r);
			}
			return rows;
		}

		/// <summary>Shows the rows as a printed table (the visible columns of the root table, page after page).</summary>
		void PrintPreview()
		{
			var columns = ExportColumns();
			var rows = ExportRows();
			int next = 0;
			using (var doc = new PrintDocument())
			using (var font = new Font(Font.FontFamily, 8f))
			using (var bold = new Font(font, FontStyle.Bold))
			using (var dialog = new PrintPreviewDialog { Document = doc, Width = 900, Height = 700 })
			{
				doc.BeginPrint += (s, e) => next = 0;
				doc.PrintPage += (s, e) =>
				{
					var area = e.MarginBounds;
					int total = 0;
					foreach (var c in columns) total += Math.Max(1, c.Width);
					float scale = total > area.Width ? (float)area.Width / total : 1f;
					float lineHeight = font.GetHeight(e.Graphics) + 4;
					float y = area.Top;
					float x = area.Left;
					foreach (var c in columns)
					{
						float w = c.Width * scale;
						e.Graphics.DrawString(c.Caption, bold, Brushes.Black, new RectangleF(x, y, w, lineHeight));
						x += w;
					}
					y += lineHeight;
					e.Graphics.DrawLine(Pens.Black, area.Left, y, area.Left + total * scale, y);
					while (next < rows.Count && y + lineHeight <= area.Bottom)
					{
						x = area.Left;
						foreach (var c in columns)
						{
							float w = c.Width * scale;
							e.Graphics.DrawString(rows[next].Cells[c].Text, font, Brushes.Black, new RectangleF(x, y, w, lineHeight));
							x += w;
						}
						y += lineHeight;
						next++;
					}
					e.HasMorePages = next < rows.Count;
				};
				dialog.ShowDialog(FindForm());
			}
		}

		/// <summary>Writes the shown rows of the visible columns to a CSV file Excel opens; with OpenInExcelImmidiatly the file is opened at once (by ExcelPath when set).</summary>
		void ExportToExcel()
		{
			string path;
			using (var dialog = new SaveFileDialog { Filter = "Plik CSV (*.csv)|*.csv", DefaultExt = "csv", FileName = (string.IsNullOrEmpty(DataSourceID) ? Name : DataSourceID) + ".csv" })
			{
				if (dialog.ShowDialog(FindForm()) != DialogResult.OK) return;
				path = dialog.FileName;
			}
			WriteCsv(path);
			if (!OpenInExcelImmidiatly) return;
			try
			{
				if (string.IsNullOrEmpty(ExcelPath)) Process.Start(path);
				else Process.Start(ExcelPath, "\"" + path + "\"");
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, "Eksport do Excela", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		internal void WriteCsv(string path)
		{
			string separator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
			var columns = ExportColumns();
			var sb = new StringBuilder();
			var cells = new List<string>();
			foreach (var c in columns) cells.Add(Quote(c.Caption, separator));
			sb.AppendLine(string.Join(separator, cells.ToArray()));
			foreach (var row in ExportRows())
			{
				cells.Clear();
				foreach (var c in columns) cells.Add(Quote(row.Cells[c].Text, separator));
				sb.AppendLine(string.Join(separator, cells.ToArray()));
			}
			File.WriteAllText(path, sb.ToString(), new UTF8Encoding(true));
		}

		static string Quote(string text, string separator)
		{
			text = text ?? "";
			if (text.Contains(separator) || text.Contains("\"") || text.Contains("\n"))
				return "\"" + text.Replace("\"", "\"\"") + "\"";
			return text;
		}

		#endregion
	}
}
