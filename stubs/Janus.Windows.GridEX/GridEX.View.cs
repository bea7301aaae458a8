// Replaces Janus.Windows.GridEX.GridEX (how the rows are laid out and drawn).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
	public partial class GridEX
	{
		const int Indent = 16;
		const int RowHeaderWidthPixels = 18;
		const int ButtonWidth = 16;

		VScrollBar _vScroll;
		HScrollBar _hScroll;
		ToolTip _toolTip;
		bool _layoutDirty = true;
		int _firstLine;
		int _hOffset;
		int _rowHeight;
		Rectangle _groupBoxRect, _headerRect, _filterRect, _bodyRect, _totalRect, _navRect;
		readonly Dictionary<GridEXColumn, int> _widths = new Dictionary<GridEXColumn, int>();
		readonly Dictionary<FontStyle, Font> _fonts = new Dictionary<FontStyle, Font>();
		readonly HashSet<GridEXRow> _formatted = new HashSet<GridEXRow>();

		internal struct Span
		{
			public GridEXColumn Column;
			public Rectangle Bounds;
			public bool Frozen;
		}

		void InitView()
		{
			_vScroll = new VScrollBar { Visible = false, SmallChange = 1 };
			_hScroll = new HScrollBar { Visible = false, SmallChange = 20 };
			_vScroll.ValueChanged += (s, e) => { _firstLine = _vScroll.Value; Invalidate(); };
			_hScroll.ValueChanged += (s, e) => { _hOffset = _hScroll.Value; HideEditor(); Invalidate(); };
			Controls.Add(_vScroll);
			Controls.Add(_hScroll);
			_toolTip = new ToolTip();
		}

		#region Geometry

		int RowHeight
		{
			get
			{
				if (_rowHeight > 0) return _rowHeight;
				return _rowHeight = _rootTable != null && _rootTable.HasRowHeight ? Math.Max(4, _rootTable.RowHeight) : DefaultRowHeight;
			}
		}

		internal int DefaultRowHeight
		{
			get { return Font.Height + 6; }
		}

		int RowHeaderWidth
		{
			get { return _rowHeaders == InheritableBoolean.True ? RowHeaderWidthPixels : 0; }
		}

		bool ShowTotalRow
		{
			get
			{
				if (_rootTable == null) return false;
				if (_rootTable.TotalRow != InheritableBoolean.Default) return _rootTable.TotalRow == InheritableBoolean.True;
				return _totalRow == InheritableBoolean.True;
			}
		}

		/// <summary>Room left of the columns for the expand buttons of child rows and groups.</summary>
		int GlyphSpace
		{
			get
			{
				if (_rootTable == null) return 0;
				bool glyphs = _rootTable.Groups.Count > 0 || (_hierarchical && _rootTable.ChildTables.Count > 0);
				return glyphs ? Indent : 0;
			}
		}

		int ColumnsLeft(int depth)
		{
			return RowHeaderWidth + depth * Indent + GlyphSpace;
		}

		internal List<GridEXColumn> VisibleColumns(GridEXTable table)
		{
			var list = new List<GridEXColumn>();
			if (table == null) return list;
			bool hideGrouped = HideColumnsWhenGrouped == InheritableBoolean.True;
			foreach (GridEXColumn c in table.Columns)
			{
				if (!c.Visible) continue;
				if (hideGrouped && IsGroupedOn(table, c)) continue;
				list.Add(c);
			}
			return list;
		}

		static bool IsGroupedOn(GridEXTable table, GridEXColumn c)
		{
			foreach (GridEXGroup g in table.Groups)
				if (g.Column == c) return true;
			return false;
		}

		int DisplayWidth(GridEXColumn c)
		{
			int w;
			return _widths.TryGetValue(c, out w) ? w : c.Width;
		}

		void ComputeLayout()
		{
			_layoutDirty = false;
			_rowHeight = 0;
			int border = _borderStyle == BorderStyle.None ? 0 : 1;
			var client = new Rectangle(border, border, Math.Max(0, ClientSize.Width - 2 * border), Math.Max(0, ClientSize.Height - 2 * border));
			int y = client.Top;
			_groupBoxRect = _groupByBoxVisible ? new Rectangle(client.Left, y, client.Width, RowHeight + 10) : Rectangle.Empty;
			y += _groupBoxRect.Height;
			_headerRect = new Rectangle(client.Left, y, client.Width, RowHeight + 2);
			y += _headerRect.Height;
			_filterRect = FilterRowVisible ? new Rectangle(client.Left, y, client.Width, RowHeight) : Rectangle.Empty;
			y += _filterRect.Height;
			int bottom = client.Bottom;
			_navRect = _recordNavigator ? new Rectangle(client.Left, bottom - (RowHeight + 2), client.Width, RowHeight + 2) : Rectangle.Empty;
			bottom -= _navRect.Height;

			if (!_columnAutoResize) _widths.Clear();
			int contentWidth = ContentWidth();
			int visibleLines;
			bool needV = false, needH = false;
			for (int pass = 0; pass < 3; pass++)
			{
				int b = bottom - (needH ? _hScroll.Height : 0) - (ShowTotalRow ? RowHeight : 0);
				visibleLines = Math.Max(1, (b - y) / RowHeight);
				needV = _lines.Count > visibleLines;
				int width = client.Width - (needV ? _vScroll.Width : 0);
				if (_columnAutoResize) FitColumns(width);
				contentWidth = ContentWidth();
				needH = !_columnAutoResize && contentWidth > width;
			}
			int bodyBottom = bottom - (needH ? _hScroll.Height : 0);
			_totalRect = ShowTotalRow ? new Rectangle(client.Left, bodyBottom - RowHeight, client.Width - (needV ? _vScroll.Width : 0), RowHeight) : Rectangle.Empty;
			_bodyRect = new Rectangle(client.Left, y, client.Width - (needV ? _vScroll.Width : 0), Math.Max(0, bodyBottom - _totalRect.Height - y));
			_headerRect.Width = _bodyRect.Width;
			_filterRect.Width = _filterRect.IsEmpty ? 0 : _bodyRect.Width;

			visibleLines = Math.Max(1, _bodyRect.Height / RowHeight);
			_vScroll.Visible = needV;
			if (needV)
			{
				_vScroll.Bounds = new Rectangle(client.Right - _vScroll.Width, _headerRect.Top, _vScroll.Width, bodyBottom - _headerRect.Top);
				_vScroll.Maximum = Math.Max(0, _lines.Count - 1);
				_vScroll.LargeChange = visibleLines;
			}
			_firstLine = Math.Max(0, Math.Min(_firstLine, _lines.Count - visibleLines));
			if (needV && _vScroll.Value != _firstLine) _vScroll.Value = Math.Min(_firstLine, _vScroll.Maximum);
			_hScroll.Visible = needH;
			if (needH)
			{
				_hScroll.Bounds = new Rectangle(client.Left, bodyBottom, _bodyRect.Width, _hScroll.Height);
				_hScroll.Maximum = contentWidth;
				_hScroll.LargeChange = Math.Max(1, _bodyRect.Width);
				_hOffset = Math.Min(_hOffset, Math.Max(0, contentWidth - _bodyRect.Width));
				if (_hScroll.Value != _hOffset) _hScroll.Value = _hOffset;
			}
			else
			{
				_hOffset = 0;
			}
		}

		int ContentWidth()
		{
			int max = 0;
			foreach (var t in Tables)
			{
				int w = ColumnsLeft(t.Level);
				foreach (var c in VisibleColumns(t)) w += DisplayWidth(c);
				max = Math.Max(max, w);
			}
			return max;
		}

		void FitColumns(int width)
		{
			_widths.Clear();
			if (_rootTable == null) return;
			var cols = VisibleColumns(_rootTable);
			int total = 0;
			foreach (var c in cols) total += c.Width;
			int room = width - ColumnsLeft(0);
			if (total <= 0 || room <= 0) return;
			int used = 0;
			for (int i = 0; i < cols.Count; i++)
			{
				int w = i == cols.Count - 1 ? room - used : (int)((long)cols[i].Width * room / total);
				_widths[cols[i]] = Math.Max(10, w);
				used += w;
			}
		}

		/// <summary>Where the visible columns of a table are drawn on a line of the given depth.</summary>
		internal List<Span> Spans(GridEXTable table, int depth)
		{
			var spans = new List<Span>();
			int x = ColumnsLeft(depth) + _bodyRect.Left;
			int frozen = table == _rootTable ? _frozenColumns : 0;
			int i = 0;
			foreach (var c in VisibleColumns(table))
			{
				int w = DisplayWidth(c);
				bool isFrozen = i < frozen;
				spans.Add(new Span { Column = c, Bounds = new Rectangle(isFrozen ? x : x - _hOffset, 0, w, 0), Frozen = isFrozen });
				x += w;
				i++;
			}
			return spans;
		}

		int FrozenRight(List<Span> spans)
		{
			int right = 0;
			foreach (var s in spans)
				if (s.Frozen) right = Math.Max(right, s.Bounds.Right);
			return right;
		}

		int VisibleLineCount
		{
			get { return Math.Max(1, _bodyRect.Height / RowHeight); }
		}

		int LineOfPosition(int position)
		{
			if (position < 0 || position >= _rows.Count) return -1;
			var row = _rows[position];
			for (int i = 0; i < _lines.Count; i++)
				if (_lines[i].Row == row) return i;
			return -1;
		}

		internal void EnsureVisible(int position)
		{
			if (_layoutDirty) ComputeLayout();
			int line = LineOfPosition(position);
			if (line < 0) return;
			if (line < _firstLine) _firstLine = line;
			else if (line >= _firstLine + VisibleLineCount) _firstLine = line - VisibleLineCount + 1;
			if (_vScroll.Visible && _vScroll.Value != _firstLine) _vScroll.Value = Math.Max(0, Math.Min(_firstLine, _vScroll.Maximum));
		}

		/// <summary>The display line at a point of the body, or -1.</summary>
		int LineAt(Point p)
		{
			if (!_bodyRect.Contains(p)) return -1;
			int line = _firstLine + (p.Y - _bodyRect.Top) / RowHeight;
			return line < _lines.Count ? line : -1;
		}

		Rectangle LineBounds(int line)
		{
			return new Rectangle(_bodyRect.Left, _bodyRect.Top + (line - _firstLine) * RowHeight, _bodyRect.Width, RowHeight);
		}

		/// <summary>Bounds of a cell of a shown row, or empty when it is scrolled out of view.</summary>
		internal Rectangle CellBounds(GridEXRow row, GridEXColumn column)
		{
			if (_layoutDirty) ComputeLayout();
			int line = row.RowType == RowType.FilterRow ? -2 : LineOfPosition(row.Position);
			Rectangle lineRect;
			if (line == -2) lineRect = _filterRect;
			else if (line < _firstLine || line >= _firstLine + VisibleLineCount) return Rectangle.Empty;
			else lineRect = LineBounds(line);
			foreach (var s in Spans(row.Table, row.RowType == RowType.FilterRow ? 0 : row.Depth))
				if (s.Column == column) return new Rectangle(s.Bounds.X, lineRect.Y, s.Bounds.Width, lineRect.Height);
			return Rectangle.Empty;
		}

		/// <summary>What part of the grid is at a point.</summary>
		public GridArea HitTest(int x, int y)
		{
			EnsureRows();
			if (_layoutDirty) ComputeLayout();
			var p = new Point(x, y);
			if (_headerRect.Contains(p)) return GridArea.Header;
			if (_groupBoxRect.Contains(p)) return GridArea.GroupByBox;
			int line = LineAt(p);
			if (line >= 0) return _lines[line].HeaderOf != null ? GridArea.Header : GridArea.Cell;
			if (_filterRect.Contains(p)) return GridArea.Cell;
			return GridArea.Nothing;
		}

		/// <summary>Position of the row at a point: -3 on the column headers, -2 on the filter row, -1 elsewhere.</summary>
		public int RowPositionFromPoint(int x, int y)
		{
			EnsureRows();
			if (_layoutDirty) ComputeLayout();
			var p = new Point(x, y);
			if (_headerRect.Contains(p)) return -3;
			if (_filterRect.Contains(p)) return -2;
			int line = LineAt(p);
			if (line < 0 || _lines[line].Row == null) return -1;
			return _lines[line].Row.Position;
		}

		/// <summary>The column at a point on the given line (or the root header), or null.</summary>
		GridEXColumn ColumnAt(GridEXTable table, int depth, int x)
		{
			var spans = Spans(table, depth);
			int frozenRight = FrozenRight(spans);
			foreach (var s in spans)
			{
				if (!s.Frozen && x < frozenRight) continue;
				if (x >= s.Bounds.Left && x < s.Bounds.Right) return s.Column;
			}
			return null;
		}

		#endregion

		#region Painting

		protected override void OnFontChanged(EventArgs e)
		{
			foreach (var f in _fonts.Values) f.Dispose();
			_fonts.Clear();
			_layoutDirty = true;
			base.OnFontChanged(e);
		}

		protected override void OnResize(EventArgs e)
		{
			_layoutDirty = true;
			HideEditor();
			base.OnResize(e);
		}

		Font StyledFont(FontStyle style)
		{
			if (style == Font.Style) return Font;
			Font f;
			if (!_fonts.TryGetValue(style, out f)) _fonts[style] = f = new Font(Font, style);
			return f;
		}

		void FormatRow(GridEXRow row)
		{
			if (row.RowType != RowType.Record || _formatted.Contains(row)) return;
			_formatted.Add(row);
			OnFormattingRow(new RowLoadEventArgs(row));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			EnsureRows();
			if (_formatted.Count > 0)
			{
				var shown = new HashSet<GridEXRow>(_rows);
				_formatted.RemoveWhere(r => !shown.Contains(r));
			}
			if (_layoutDirty) ComputeLayout();
			Graphics g = e.Graphics;
			g.Clear(Enabled ? BackColor : SystemColors.Control);
			PaintGroupBox(g);
			var lines = _lines;
			int count = VisibleLineCount;
			for (int i = _firstLine; i < Math.Min(lines.Count, _firstLine + count + 1); i++)
			{
				var lineRect = LineBounds(i);
				if (lineRect.Top >= _bodyRect.Bottom) break;
				g.SetClip(Rectangle.Intersect(lineRect, _bodyRect));
				var line = lines[i];
				if (line.HeaderOf != null) PaintHeader(g, line.HeaderOf, line.Depth, lineRect);
				else if (line.Row.RowType == RowType.GroupHeader) PaintGroupRow(g, line.Row, lineRect);
				else
				{
					FormatRow(line.Row);
					PaintRecord(g, line.Row, lineRect);
				}
				g.ResetClip();
			}
			if (_rootTable != null)
			{
				g.SetClip(_headerRect);
				PaintHeader(g, _rootTable, 0, _headerRect);
				g.ResetClip();
				if (!_filterRect.IsEmpty && _filterRow != null)
				{
					g.SetClip(_filterRect);
					PaintRecord(g, _filterRow, _filterRect);
					g.ResetClip();
				}
				if (!_totalRect.IsEmpty) PaintTotalRow(g);
			}
			if (!_navRect.IsEmpty) PaintNavigator(g);
			if (_borderStyle != BorderStyle.None)
				ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
			base.OnPaint(e);
		}

		void PaintGroupBox(Graphics g)
		{
			if (_groupBoxRect.IsEmpty) return;
			using (var b = new SolidBrush(SystemColors.ControlDark)) g.FillRectangle(b, _groupBoxRect);
			var r = Rectangle.Inflate(_groupBoxRect, -6, -4);
			if (_rootTable != null && _rootTable.Groups.Count > 0)
			{
				int x = r.Left;
				foreach (GridEXGroup grp in _rootTable.Groups)
				{
					if (grp.Column == null) continue;
					var size = TextRenderer.MeasureText(grp.Column.Caption, Font);
					var chip = new Rectangle(x, r.Top, size.Width + 10, r.Height);
					g.FillRectangle(SystemBrushes.Control, chip);
					g.DrawRectangle(SystemPens.ControlDarkDark, chip);
					TextRenderer.DrawText(g, grp.Column.Caption, Font, chip, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
					x = chip.Right + 6;
				}
			}
			else
			{
				// With no GroupByBoxInfo text set, this stub's group box stays blank; Janus GridEX
				// shows its own default hint there.
				string info = GetBuiltInText("GroupByBoxInfo", "");
				TextRenderer.DrawText(g, info, Font, r, SystemColors.ControlLightLight, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
			}
		}

		void PaintHeader(Graphics g, GridEXTable table, int depth, Rectangle lineRect)
		{
			Color back = HeaderFormatStyle.BackColor.IsEmpty ? SystemColors.Control : HeaderFormatStyle.BackColor;
			using (var b = new SolidBrush(back))
			{
				int left = lineRect.Left + (table == _rootTable ? 0 : ColumnsLeft(depth) - GlyphSpace);
				g.FillRectangle(b, new Rectangle(left, lineRect.Top, lineRect.Right - left, lineRect.Height));
			}
			var spans = Spans(table, depth);
			int frozenRight = FrozenRight(spans);
			foreach (var s in spans)
			{
				var r = new Rectangle(s.Bounds.X, lineRect.Top, s.Bounds.Width, lineRect.Height);
				if (!s.Frozen && r.Right <= frozenRight) continue;
				if (!s.Frozen && r.Left < frozenRight) { r.Width -= frozenRight - r.Left; r.X = frozenRight; }
				Color fore = s.Column.HeaderStyle != null && !s.Column.HeaderStyle.ForeColor.IsEmpty ? s.Column.HeaderStyle.ForeColor : SystemColors.ControlText;
				FontStyle fs = s.Column.HeaderStyle != null ? s.Column.HeaderStyle.Apply(Font.Style) : Font.Style;
				string text = s.Column.Caption;
				var sort = SortKeyOf(table, s.Column);
				if (sort != null) text += sort.SortOrder == SortOrder.Ascending ? " \u25B2" : " \u25BC";
				TextRenderer.DrawText(g, text, StyledFont(fs), Rectangle.Inflate(r, -3, 0), fore,
					Flags(s.Column.HeaderAlignment == TextAlignment.Empty ? TextAlignment.Near : s.Column.HeaderAlignment) | TextFormatFlags.EndEllipsis);
				g.DrawLine(SystemPens.ControlDark, r.Right - 1, r.Top + 2, r.Right - 1, r.Bottom - 3);
			}
			g.DrawLine(SystemPens.ControlDark, lineRect.Left, lineRect.Bottom - 1, lineRect.Right, lineRect.Bottom - 1);
		}

		static GridEXSortKey SortKeyOf(GridEXTable table, GridEXColumn column)
		{
			foreach (GridEXSortKey k in table.SortKeys)
				if (k.Column == column) return k;
			return null;
		}

		static TextFormatFlags Flags(TextAlignment a)
		{
			var f = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix;
			if (a == TextAlignment.Center) return f | TextFormatFlags.HorizontalCenter;
			if (a == TextAlignment.Far) return f | TextFormatFlags.Right;
			return f | TextFormatFlags.Left;
		}

		bool ShowsSelection
		{
			get { return ContainsFocus || HideSelection != HideSelection.WithoutFocus; }
		}

		void PaintGroupRow(Graphics g, GridEXRow row, Rectangle lineRect)
		{
			int left = lineRect.Left + RowHeaderWidth + row.Depth * Indent;
			bool selected = IsRowSelected(row) && ShowsSelection;
			var r = new Rectangle(left, lineRect.Top, lineRect.Right - left, lineRect.Height);
			g.FillRectangle(selected ? SystemBrushes.Highlight : SystemBrushes.ControlLight, r);
			PaintGlyph(g, new Rectangle(left, lineRect.Top, Indent, lineRect.Height), IsExpanded(row));
			var textRect = new Rectangle(left + Indent, lineRect.Top, r.Width - Indent, lineRect.Height);
			TextRenderer.DrawText(g, row.GroupCaption, StyledFont(FontStyle.Bold), textRect, selected ? SystemColors.HighlightText : SystemColors.ControlText,
				Flags(TextAlignment.Near) | TextFormatFlags.EndEllipsis);
			g.DrawLine(SystemPens.ControlDark, r.Left, r.Bottom - 1, r.Right, r.Bottom - 1);
			if (row.Position == _currentPosition && Focused) ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(r, -1, -1));
		}

		static void PaintGlyph(Graphics g, Rectangle area, bool expanded)
		{
			var box = new Rectangle(area.Left + (area.Width - 9) / 2, area.Top + (area.Height - 9) / 2, 8, 8);
			g.FillRectangle(SystemBrushes.Window, box);
			g.DrawRectangle(SystemPens.ControlDarkDark, box);
			int cy = box.Top + 4, cx = box.Left + 4;
			g.DrawLine(SystemPens.ControlText, box.Left + 2, cy, box.Right - 2, cy);
			if (!expanded) g.DrawLine(SystemPens.ControlText, cx, box.Top + 2, cx, box.Bottom - 2);
		}

		void PaintRecord(Graphics g, GridEXRow row, Rectangle lineRect)
		{
			bool isFilter = row.RowType == RowType.FilterRow;
			int depth = isFilter ? 0 : row.Depth;
			bool selected = !isFilter && IsRowSelected(row) && ShowsSelection;
			bool active = ContainsFocus;
			GridEXFormatStyle selStyle = active ? SelectedFormatStyle : SelectedInactiveFormatStyle;
			Color rowBack = Pick(row.RowStyle == null ? Color.Empty : row.RowStyle.BackColor, RowFormatStyle.BackColor, BackColor);
			Color rowFore = Pick(row.RowStyle == null ? Color.Empty : row.RowStyle.ForeColor, RowFormatStyle.ForeColor, ForeColor);
			if (isFilter) rowBack = SystemColors.Info;
			if (selected)
			{
				rowBack = Pick(selStyle.BackColor, active ? SystemColors.Highlight : SystemColors.ControlLight);
				rowFore = Pick(selStyle.ForeColor, active ? SystemColors.HighlightText : SystemColors.ControlText);
			}
			FontStyle rowFont = RowFormatStyle.Apply(row.RowStyle != null ? row.RowStyle.Apply(Font.Style) : Font.Style);
			List<GridEXFormatCondition> cellConditions = null;
			if (!isFilter)
			{
				foreach (GridEXFormatCondition fc in row.Table.FormatConditions)
				{
					if (!fc.Matches(row)) continue;
					if (fc.TargetColumn != null) { (cellConditions ?? (cellConditions = new List<GridEXFormatCondition>())).Add(fc); continue; }
					if (!selected && !fc.FormatStyle.BackColor.IsEmpty) rowBack = fc.FormatStyle.BackColor;
					if (!selected && !fc.FormatStyle.ForeColor.IsEmpty) rowFore = fc.FormatStyle.ForeColor;
					rowFont = fc.FormatStyle.Apply(rowFont);
				}
			}

			if (RowHeaderWidth > 0)
			{
				var h = new Rectangle(lineRect.Left, lineRect.Top, RowHeaderWidth, lineRect.Height);
				g.FillRectangle(SystemBrushes.Control, h);
				g.DrawLine(SystemPens.ControlDark, h.Right - 1, h.Top, h.Right - 1, h.Bottom);
				if (!isFilter && row.Position == _currentPosition)
				{
					int cy = h.Top + h.Height / 2;
					g.FillPolygon(SystemBrushes.ControlText, new[] { new Point(h.Left + 5, cy - 4), new Point(h.Left + 9, cy), new Point(h.Left + 5, cy + 4) });
				}
			}
			int left = lineRect.Left + ColumnsLeft(depth);
			if (!isFilter && row.Children.Count > 0)
				PaintGlyph(g, new Rectangle(left - Indent, lineRect.Top, Indent, lineRect.Height), IsExpanded(row));

			var spans = Spans(row.Table, depth);
			int frozenRight = FrozenRight(spans);
			foreach (var s in spans)
			{
				var r = new Rectangle(s.Bounds.X, lineRect.Top, s.Bounds.Width, lineRect.Height);
				if (!s.Frozen && r.Right <= frozenRight) continue;
				var clip = r;
				if (!s.Frozen && r.Left < frozenRight) { clip.Width -= frozenRight - r.Left; clip.X = frozenRight; }
				var old = g.Clip;
				g.SetClip(clip, System.Drawing.Drawing2D.CombineMode.Intersect);
				Color cellBack = rowBack, cellFore = rowFore;
				FontStyle cellFont = rowFont;
				if (cellConditions != null)
				{
					foreach (var fc in cellConditions)
					{
						if (fc.TargetColumn != s.Column) continue;
						if (!selected && !fc.FormatStyle.BackColor.IsEmpty) cellBack = fc.FormatStyle.BackColor;
						if (!selected && !fc.FormatStyle.ForeColor.IsEmpty) cellFore = fc.FormatStyle.ForeColor;
						cellFont = fc.FormatStyle.Apply(cellFont);
					}
				}
				PaintCell(g, row, s.Column, r, cellBack, cellFore, cellFont, selected);
				g.Clip = old;
			}
			int right = spans.Count > 0 ? spans[spans.Count - 1].Bounds.Right : left;
			if ((GridLines == GridLines.Both || GridLines == GridLines.Horizontal) && right > left)
				using (var p = new Pen(GridLineColor)) g.DrawLine(p, left, lineRect.Bottom - 1, right - 1, lineRect.Bottom - 1);
		}

		static Color Pick(params Color[] colors)
		{
			foreach (var c in colors)
				if (!c.IsEmpty) return c;
			return Color.Empty;
		}

		void PaintCell(Graphics g, GridEXRow row, GridEXColumn column, Rectangle r, Color rowBack, Color rowFore, FontStyle rowFont, bool selected)
		{
			GridEXCell cell = row.Cells.Peek(column);
			GridEXFormatStyle style = cell != null && cell.FormatStyle != null ? cell.FormatStyle : column.CellStyle;
			Color back = rowBack, fore = rowFore;
			FontStyle fs = rowFont;
			if (style != null)
			{
				if (!selected && !style.BackColor.IsEmpty) back = style.BackColor;
				if (!selected && !style.ForeColor.IsEmpty) fore = style.ForeColor;
				fs = style.Apply(fs);
			}
			bool isCurrent = row.RowType != RowType.FilterRow && row.Position == _currentPosition && column == _currentColumn;
			if (isCurrent && ContainsFocus && !FocusCellFormatStyle.BackColor.IsEmpty && FocusCellDisplayMode != FocusCellDisplayMode.UseSelectedFormatStyle)
			{
				back = FocusCellFormatStyle.BackColor;
				fore = Pick(FocusCellFormatStyle.ForeColor, fore);
			}
			if (IsMarked(row, column)) back = _foundColor;
			using (var b = new SolidBrush(back)) g.FillRectangle(b, r);

			var content = Rectangle.Inflate(r, -2, 0);
			bool button = ShowsButton(row, column);
			if (button && column.ButtonStyle == ButtonStyle.Ellipsis)
			{
				var br = new Rectangle(r.Right - ButtonWidth - 1, r.Top + 1, ButtonWidth, r.Height - 3);
				ControlPaint.DrawButton(g, br, ButtonState.Normal);
				TextRenderer.DrawText(g, "...", Font, br, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
				content.Width -= ButtonWidth;
			}
			else if (button && column.ButtonStyle == ButtonStyle.TextBox)
			{
				ControlPaint.DrawBorder(g, Rectangle.Inflate(r, -1, -1), SystemColors.ControlDark, ButtonBorderStyle.Solid);
			}

			Image image = cell == null ? null : cell.Image;
			if (image != null)
			{
				var ha = style == null ? ImageHorizontalAlignment.Empty : style.ImageHorizontalAlignment;
				var va = style == null ? ImageVerticalAlignment.Empty : style.ImageVerticalAlignment;
				int w = Math.Min(image.Width, content.Width), h = Math.Min(image.Height, content.Height);
				int x = ha == ImageHorizontalAlignment.Center ? content.Left + (content.Width - w) / 2
					: (ha == ImageHorizontalAlignment.Far || ha == ImageHorizontalAlignment.Right) ? content.Right - w : content.Left;
				int y = va == ImageVerticalAlignment.Top ? content.Top : va == ImageVerticalAlignment.Bottom ? content.Bottom - h : content.Top + (content.Height - h) / 2;
				g.DrawImage(image, new Rectangle(x, y, w, h));
				if (ha != ImageHorizontalAlignment.Center && ha != ImageHorizontalAlignment.Far && ha != ImageHorizontalAlignment.Right)
				{
					content.X += w + 2;
					content.Width -= w + 2;
				}
			}

			if (column.ActAsSelector && row.RowType == RowType.Record)
			{
				DrawCheck(g, content, row.IsChecked ? CheckState.Checked : CheckState.Unchecked);
			}
			else if (column.IsCheckBox && row.RowType != RowType.FilterRow && !(cell != null && cell.HasText))
			{
				object v = GetCellValue(row, column);
				CheckState state = v is bool ? ((bool)v ? CheckState.Checked : CheckState.Unchecked) : CheckState.Indeterminate;
				DrawCheck(g, content, state);
			}
			else if (!IsEditorShown(row, column))
			{
				string text = cell != null ? cell.Text : column.FormatValue(GetCellValue(row, column));
				TextAlignment a = style != null && style.TextAlignment != TextAlignment.Empty ? style.TextAlignment
					: column.TextAlignment != TextAlignment.Empty ? column.TextAlignment : DefaultAlignment(column);
				TextRenderer.DrawText(g, text, StyledFont(fs), content, fore, Flags(a) | TextFormatFlags.EndEllipsis);
			}
			if (GridLines == GridLines.Both || GridLines == GridLines.Vertical)
				using (var p = new Pen(GridLineColor)) g.DrawLine(p, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
			if (isCurrent && ContainsFocus && _editor == null)
			{
				var fr = new Rectangle(r.Left, r.Top, r.Width - 1, r.Height - 1);
				if (FocusStyle == FocusStyle.Solid) using (var p = new Pen(SystemColors.Highlight, 1)) g.DrawRectangle(p, fr);
				else ControlPaint.DrawFocusRectangle(g, fr);
			}
		}

		static TextAlignment DefaultAlignment(GridEXColumn column)
		{
			Type t = column.Type;
			if (t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(int) || t == typeof(long) || t == typeof(short))
				return TextAlignment.Far;
			return TextAlignment.Near;
		}

		static void DrawCheck(Graphics g, Rectangle area, CheckState state)
		{
			var box = new Rectangle(area.Left + (area.Width - 13) / 2, area.Top + (area.Height - 13) / 2, 13, 13);
			ButtonState bs = ButtonState.Flat | (state == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal);
			if (state == CheckState.Indeterminate) bs |= ButtonState.Inactive;
			ControlPaint.DrawCheckBox(g, box, bs);
		}

		bool ShowsButton(GridEXRow row, GridEXColumn column)
		{
			if (column.ButtonStyle == ButtonStyle.NoButton || row.RowType != RowType.Record) return false;
			switch (column.ButtonDisplayMode)
			{
				case CellButtonDisplayMode.Always: return true;
				case CellButtonDisplayMode.MouseOver: return _hoverRow == row.Position && _hoverColumn == column;
				default: return row.Position == _currentPosition && column == _currentColumn;
			}
		}

		void PaintTotalRow(Graphics g)
		{
			g.FillRectangle(SystemBrushes.Control, _totalRect);
			var spans = Spans(_rootTable, 0);
			foreach (var s in spans)
			{
				// Only columns whose AggregateFunction is Sum get a total in this stub; Janus
				// GridEX also shows the other aggregate functions in the total row, such as Count,
				// Average, Min and Max.
				if (s.Column.AggregateFunction != AggregateFunction.Sum) continue;
				var r = new Rectangle(s.Bounds.X, _totalRect.Top, s.Bounds.Width, _totalRect.Height);
				string text = FormatTotal(s.Column, Sum(s.Column));
				TextRenderer.DrawText(g, text, StyledFont(FontStyle.Bold), Rectangle.Inflate(r, -2, 0), SystemColors.ControlText,
					Flags(s.Column.TextAlignment == TextAlignment.Empty ? TextAlignment.Far : s.Column.TextAlignment) | TextFormatFlags.EndEllipsis);
			}
			g.DrawLine(SystemPens.ControlDark, _totalRect.Left, _totalRect.Top, _totalRect.Right, _totalRect.Top);
		}

		/// <summary>Sum of a column over the records of the root table that pass the filters.</summary>
		internal decimal Sum(GridEXColumn column)
		{
			decimal sum = 0;
			SumRows(_topRows, column, ref sum);
			return sum;
		}

		void SumRows(List<GridEXRow> rows, GridEXColumn column, ref decimal sum)
		{
			foreach (var r in rows)
			{
				if (r.RowType == RowType.GroupHeader) { SumRows(r.Children, column, ref sum); continue; }
				if (r.Table != column.Table) continue;
				object v = GetCellValue(r, column);
				if (v == null || v == DBNull.Value) continue;
				try { sum += Convert.ToDecimal(v); }
				catch (FormatException) { }
				catch (InvalidCastException) { }
			}
		}

		static string FormatTotal(GridEXColumn column, decimal value)
		{
			string format = !string.IsNullOrEmpty(column.TotalFormatString) ? column.TotalFormatString : column.FormatString;
			if (string.IsNullOrEmpty(format)) return value.ToString();
			try { return value.ToString(format); }
			catch (FormatException) { return value.ToString(); }
		}

		Rectangle[] NavigatorButtons()
		{
			int w = _navRect.Height;
			return new[]
			{
				new Rectangle(_navRect.Left + 2, _navRect.Top + 1, w, _navRect.Height - 2),
				new Rectangle(_navRect.Left + 2 + w, _navRect.Top + 1, w, _navRect.Height - 2),
				new Rectangle(_navRect.Left + 2 + 2 * w + 120, _navRect.Top + 1, w, _navRect.Height - 2),
				new Rectangle(_navRect.Left + 2 + 3 * w + 120, _navRect.Top + 1, w, _navRect.Height - 2),
			};
		}

		void PaintNavigator(Graphics g)
		{
			g.FillRectangle(SystemBrushes.Control, _navRect);
			var buttons = NavigatorButtons();
			string[] glyphs = { "|<", "<", ">", ">|" };
			for (int i = 0; i < buttons.Length; i++)
			{
				ControlPaint.DrawButton(g, buttons[i], ButtonState.Flat);
				TextRenderer.DrawText(g, glyphs[i], Font, buttons[i], SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			}
			string[] words = GetBuiltInText("RecordNavigator", "Wiersz:|z").Split('|');
			string text = words[0] + " " + (_currentPosition + 1) + " " + (words.Length > 1 ? words[1] : "/") + " " + _rows.Count;
			var tr = new Rectangle(buttons[1].Right + 4, _navRect.Top, 116, _navRect.Height);
			TextRenderer.DrawText(g, text, Font, tr, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}

		#endregion
	}
}
