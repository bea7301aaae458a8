// Replaces Janus.Windows.GridEX.GridEXLayout: a grid's layout (tables, columns, sort keys, settings) as the XML designer code and resources keep.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Xml;

namespace Janus.Windows.GridEX
{
	/// <summary>
	/// GridEXLayout only keeps the layout XML text, and FromXMLString only checks that the text
	/// parses; LayoutSerializer turns that XML into grid objects and back. Apply reads the root
	/// element's children: RootTable builds a table tree through ReadTable, DropDowns updates or
	/// adds drop downs by key, and the listed grid settings are set by reflection. A setting is
	/// skipped when its text fails to parse, when no property has its name, or when the property is
	/// not a string, enum, bool or int. ReadTable orders columns by their Position element and
	/// keeps file order on ties. ColIndex values in sort keys, groups and format conditions,
	/// however, are resolved against file order. A format condition keeps its FilterCondition only
	/// when that condition's column index resolves. Write emits only the values that differ from a
	/// newly made grid, table or column. It numbers columns, child tables and keys from zero and
	/// writes each column's current index as its Position. It writes no drop downs and no format
	/// conditions.
	/// </summary>
	public class GridEXLayout : ICloneable
	{
		public string LayoutString { get; set; }
		public string Key { get; set; } = "";
		public string Description { get; set; } = "";
		public bool IsCurrentLayout { get; set; }

		public static GridEXLayout FromXMLString(string xml)
		{
			var doc = new XmlDocument();
			doc.LoadXml(xml);
			return new GridEXLayout { LayoutString = xml };
		}

		public string GetXmlString()
		{
			return LayoutString ?? "";
		}

		public object Clone()
		{
			return MemberwiseClone();
		}
	}

	/// <summary>Reads and writes the layout XML: an element per setting, collections as numbered elements (Column0, Table0, SortKey0 ...).</summary>
	static class LayoutSerializer
	{
		// Grid settings a layout carries, besides its root table.
		static readonly string[] GridSettings =
		{
			"AllowEdit", "AllowDelete", "AllowAddNew", "AllowColumnDrag", "AutomaticSort", "ColumnAutoResize", "GroupByBoxVisible",
			"HideSelection", "VisualStyle", "RecordNavigator", "FilterMode", "Hierarchical", "GroupRowVisualStyle", "SelectionMode",
			"RowHeaders", "TotalRow", "GroupTotals", "CellToolTip", "UpdateMode", "EnterKeyBehavior", "FrozenColumns", "DisplayMember", "ValueMember"
		};

		static readonly string[] TableSettings = { "Key", "Caption", "DataMember", "TotalRow", "AllowEdit", "AllowDelete", "AllowAddNew", "RowHeight" };

		static readonly string[] StyleSettings = { "BackColor", "ForeColor", "FontBold", "FontItalic", "FontStrikeout", "FontUnderline", "TextAlignment" };

		static readonly string[] ColumnSettings =
		{
			"Key", "Caption", "DataMember", "Visible", "Width", "EditType", "ColumnType", "FilterEditType", "TextAlignment", "HeaderAlignment",
			"FormatString", "DefaultGroupFormatString", "InputMask", "MaxLength", "HeaderToolTip", "AllowSort", "AllowSize", "AllowDrag",
			"Selectable", "ActAsSelector", "ButtonStyle", "ButtonDisplayMode", "AggregateFunction", "TotalFormatMode", "TotalFormatString", "DropDownKey"
		};

		/// <summary>Applies a layout: its tables to the grid, its settings to the target (the grid, or the combo showing it).</summary>
		public static void Apply(object target, string xml, GridEX grid)
		{
			var doc = new XmlDocument();
			doc.LoadXml(xml);
			foreach (XmlNode node in doc.DocumentElement.ChildNodes)
			{
				var e = node as XmlElement;
				if (e == null) continue;
				if (e.Name == "RootTable" && grid != null) grid.RootTable = ReadTable(e);
				else if (e.Name == "DropDowns" && grid != null) ReadDropDowns(grid, e);
				else if (Array.IndexOf(GridSettings, e.Name) >= 0) SetProperty(target, e.Name, e.InnerText);
			}
		}

		static GridEXTable ReadTable(XmlElement e)
		{
			var table = new GridEXTable();
			string id = e.GetAttribute("ID");
			if (!string.IsNullOrEmpty(id)) table.Key = id;
			var columns = new List<KeyValuePair<int, GridEXColumn>>();
			var byIndex = new List<GridEXColumn>();
			foreach (XmlNode node in e.ChildNodes)
			{
				var c = node as XmlElement;
				if (c == null) continue;
				switch (c.Name)
				{
					case "Columns":
						foreach (XmlNode cn in c.ChildNodes)
						{
							var ce = cn as XmlElement;
							if (ce == null) continue;
							var column = ReadColumn(ce);
							int position;
							var pe = ce["Position"];
							if (pe == null || !int.TryParse(pe.InnerText, out position)) position = byIndex.Count;
							columns.Add(new KeyValuePair<int, GridEXColumn>(position, column));
							byIndex.Add(column);
						}
						break;
					case "ChildTables":
						foreach (XmlNode tn in c.ChildNodes)
							if (tn is XmlElement) table.ChildTables.Add(ReadTable((XmlElement)tn));
						break;
					case "SortKeys":
					case "Groups":
					case "FormatConditions":
						break;
					default:
						if (Array.IndexOf(TableSettings, c.Name) >= 0) SetProperty(table, c.Name, c.InnerText);
						break;
				}
			}
			if (string.IsNullOrEmpty(table.Key)) table.Key = table.DataMember ?? "";
			var ordered = new List<KeyValuePair<int, GridEXColumn>>(columns);
			StableSort(ordered);
			foreach (var pair in ordered) table.Columns.Add(pair.Value);
			ReadFormatConditions(table, e["FormatConditions"], byIndex);
			ReadKeys(e["SortKeys"], byIndex, (col, order) => table.SortKeys.Add(col, order));
			ReadKeys(e["Groups"], byIndex, (col, order) => table.Groups.Add(new GridEXGroup(col, order)));
			return table;
		}

		static void StableSort(List<KeyValuePair<int, GridEXColumn>> list)
		{
			var indexed = new List<KeyValuePair<int, KeyValuePair<int, GridEXColumn>>>();
			for (int i = 0; i < list.Count; i++) indexed.Add(new KeyValuePair<int, KeyValuePair<int, GridEXColumn>>(i, list[i]));
			indexed.Sort((a, b) => a.Value.Key != b.Value.Key ? a.Value.Key.CompareTo(b.Value.Key) : a.Key.CompareTo(b.Key));
			list.Clear();
			foreach (var p in indexed) list.Add(p.Value);
		}

		static void ReadKeys(XmlElement keys, List<GridEXColumn> columns, Action<GridEXColumn, SortOrder> add)
		{
			if (keys == null) return;
			foreach (XmlNode node in keys.ChildNodes)
			{
				var k = node as XmlElement;
				if (k == null || k["ColIndex"] == null) continue;
				int index;
				if (!int.TryParse(k["ColIndex"].InnerText, out index) || index < 0 || index >= columns.Count) continue;
				var order = SortOrder.Ascending;
				if (k["SortOrder"] != null && k["SortOrder"].InnerText == "Descending") order = SortOrder.Descending;
				add(columns[index], order);
			}
		}

		static void ReadFormatConditions(GridEXTable table, XmlElement conditions, List<GridEXColumn> columns)
		{
			if (conditions == null) return;
			foreach (XmlNode node in conditions.ChildNodes)
			{
				var c = node as XmlElement;
				if (c == null) continue;
				var fc = new GridEXFormatCondition { Key = c["Key"] != null ? c["Key"].InnerText : c.GetAttribute("ID") };
				fc.Column = ColumnAt(columns, c["ColIndex"]);
				fc.TargetColumn = ColumnAt(columns, c["TargetColIndex"]);
				ReadCondition(fc, c, columns);
				var f = c["FilterCondition"];
				if (f != null)
				{
					var filter = new GridEXFilterCondition { Column = ColumnAt(columns, f["ColumnIndex"]) };
					SetProperty(filter, "ConditionOperator", f["ConditionOperator"] == null ? "Equal" : f["ConditionOperator"].InnerText);
					if (f["Value1"] != null) filter.Value1 = f["Value1"].InnerText;
					if (f["Value2"] != null) filter.Value2 = f["Value2"].InnerText;
					if (filter.Column != null) fc.FilterCondition = filter;
				}
				var style = c["FormatStyle"];
				if (style != null) ReadStyle(fc.FormatStyle, style);
				table.FormatConditions.Add(fc);
			}
		}

		static void ReadCondition(GridEXFormatCondition fc, XmlElement c, List<GridEXColumn> columns)
		{
			if (c["ConditionOperator"] != null) SetProperty(fc, "ConditionOperator", c["ConditionOperator"].InnerText);
			if (c["Value1"] != null) fc.Value1 = c["Value1"].InnerText;
			if (c["Value2"] != null) fc.Value2 = c["Value2"].InnerText;
		}

		static GridEXColumn ColumnAt(List<GridEXColumn> columns, XmlElement index)
		{
			int i;
			if (index == null || !int.TryParse(index.InnerText, out i) || i < 0 || i >= columns.Count) return null;
			return columns[i];
		}

		static void ReadStyle(GridEXFormatStyle style, XmlElement e)
		{
			foreach (XmlNode node in e.ChildNodes)
			{
				var c = node as XmlElement;
				if (c == null || Array.IndexOf(StyleSettings, c.Name) < 0) continue;
				if (c.Name == "BackColor" || c.Name == "ForeColor")
				{
					try
					{
						var color = (Color)new ColorConverter().ConvertFromInvariantString(c.InnerText);
						if (c.Name == "BackColor") style.BackColor = color; else style.ForeColor = color;
					}
					catch (Exception) { }
				}
				else SetProperty(style, c.Name, c.InnerText);
			}
		}

		static GridEXColumn ReadColumn(XmlElement e)
		{
			var column = new GridEXColumn(e.GetAttribute("ID"));
			column.Caption = column.Key;
			foreach (XmlNode node in e.ChildNodes)
			{
				var c = node as XmlElement;
				if (c == null) continue;
				if (c.Name == "DropDown") column.DropDownKey = c.InnerText;
				else if (Array.IndexOf(ColumnSettings, c.Name) >= 0) SetProperty(column, c.Name, c.InnerText);
			}
			return column;
		}

		static void ReadDropDowns(GridEX grid, XmlElement e)
		{
			foreach (XmlNode node in e.ChildNodes)
			{
				var d = node as XmlElement;
				if (d == null) continue;
				var key = d["Key"] != null ? d["Key"].InnerText : d.GetAttribute("ID");
				var dropDown = grid.DropDowns.Find(key) ?? new GridEXDropDown(key);
				if (d["DataMember"] != null) dropDown.DataMember = d["DataMember"].InnerText;
				if (d["ValueMember"] != null) dropDown.ValueMember = d["ValueMember"].InnerText;
				if (d["DisplayMember"] != null) dropDown.DisplayMember = d["DisplayMember"].InnerText;
				if (!grid.DropDowns.Contains(dropDown)) grid.DropDowns.Add(dropDown);
			}
		}

		/// <summary>Sets a string, number, bool or enum property from its text; text the property can't take is skipped.</summary>
		static void SetProperty(object target, string name, string text)
		{
			PropertyInfo p = FindProperty(target, name);
			if (p == null || !p.CanWrite) return;
			try
			{
				object value;
				if (p.PropertyType == typeof(string)) value = text;
				else if (p.PropertyType.IsEnum) value = Enum.Parse(p.PropertyType, text);
				else if (p.PropertyType == typeof(bool)) value = bool.Parse(text);
				else if (p.PropertyType == typeof(int)) value = int.Parse(text, CultureInfo.InvariantCulture);
				else return;
				p.SetValue(target, value, null);
			}
			catch (ArgumentException) { }
			catch (FormatException) { }
			catch (OverflowException) { }
		}

		/// <summary>The most derived public property of that name (a property hidden with new counts once).</summary>
		static PropertyInfo FindProperty(object target, string name)
		{
			for (Type t = target.GetType(); t != null; t = t.BaseType)
			{
				PropertyInfo p = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (p != null) return p;
			}
			return null;
		}

		public static string Write(GridEX grid)
		{
			var sb = new StringBuilder("<GridEXLayoutData>");
			if (grid.RootTable != null)
			{
				sb.Append("<RootTable>");
				WriteTable(sb, grid.RootTable);
				sb.Append("</RootTable>");
			}
			using (var defaults = new GridEX())
				WriteSettings(sb, grid, defaults, GridSettings);
			return sb.Append("</GridEXLayoutData>").ToString();
		}

		static void WriteTable(StringBuilder sb, GridEXTable table)
		{
			WriteSettings(sb, table, new GridEXTable(), Array.FindAll(TableSettings, n => n != "RowHeight"));
			if (table.HasRowHeight) sb.Append("<RowHeight>").Append(table.RowHeight).Append("</RowHeight>");
			sb.Append("<Columns Collection=\"true\">");
			int i = 0;
			foreach (GridEXColumn c in table.Columns)
			{
				sb.Append("<Column").Append(i).Append(" ID=\"").Append(Escape(c.Key)).Append("\">");
				WriteSettings(sb, c, new GridEXColumn(), ColumnSettings);
				sb.Append("<Position>").Append(i).Append("</Position>");
				sb.Append("</Column").Append(i).Append('>');
				i++;
			}
			sb.Append("</Columns>");
			if (table.ChildTables.Count > 0)
			{
				sb.Append("<ChildTables Collection=\"true\">");
				i = 0;
				foreach (GridEXTable t in table.ChildTables)
				{
					sb.Append("<Table").Append(i).Append(" ID=\"").Append(Escape(t.Key)).Append("\">");
					WriteTable(sb, t);
					sb.Append("</Table").Append(i).Append('>');
					i++;
				}
				sb.Append("</ChildTables>");
			}
			WriteKeys(sb, "SortKeys", "SortKey", table, table.SortKeys.Count, n => table.SortKeys[n].Column, n => table.SortKeys[n].SortOrder);
			WriteKeys(sb, "Groups", "Group", table, table.Groups.Count, n => table.Groups[n].Column, n => table.Groups[n].SortOrder);
		}

		static void WriteKeys(StringBuilder sb, string name, string item, GridEXTable table, int count, Func<int, GridEXColumn> column, Func<int, SortOrder> order)
		{
			if (count == 0) return;
			sb.Append('<').Append(name).Append(" Collection=\"true\">");
			for (int n = 0; n < count; n++)
			{
				int index = table.Columns.IndexOf(column(n));
				if (index < 0) continue;
				sb.Append('<').Append(item).Append(n).Append(" ID=\"").Append(item).Append(n).Append("\"><ColIndex>").Append(index).Append("</ColIndex>");
				if (order(n) == SortOrder.Descending) sb.Append("<SortOrder>Descending</SortOrder>");
				sb.Append("</").Append(item).Append(n).Append('>');
			}
			sb.Append("</").Append(name).Append('>');
		}

		static void WriteSettings(StringBuilder sb, object target, object defaults, string[] names)
		{
			foreach (var name in names)
			{
				PropertyInfo p = FindProperty(target, name);
				if (p == null || !p.CanRead) continue;
				object v = p.GetValue(target, null);
				if (v == null || Equals(v, p.GetValue(defaults, null))) continue;
				string text = v is IFormattable ? ((IFormattable)v).ToString(null, CultureInfo.InvariantCulture) : v.ToString();
				sb.Append('<').Append(name).Append('>').Append(Escape(text)).Append("</").Append(name).Append('>');
			}
		}

		static string Escape(string s)
		{
			return System.Security.SecurityElement.Escape(s ?? "");
		}
	}
}
