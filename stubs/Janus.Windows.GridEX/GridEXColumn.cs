// Replaces Janus.Windows.GridEX.GridEXColumn and its collection: a column of a grid table bound to a data member.
using System;
using System.Collections.ObjectModel;
using System.Globalization;

namespace Janus.Windows.GridEX
{
	public class GridEXColumn
	{
		string _key = "";
		string _caption = "";
		string _dataMember = "";
		bool _visible = true;
		int _width = 100;
		Type _type;

		public GridEXColumn() { }

		public GridEXColumn(string key)
		{
			_key = key ?? "";
			_caption = _key;
			_dataMember = _key;
		}

		public GridEXTable Table { get; internal set; }

		public GridEX GridEX
		{
			get { return Table == null ? null : Table.GridEX; }
		}

		public string Key
		{
			get { return _key; }
			set { _key = value ?? ""; }
		}

		public string Caption
		{
			get { return _caption; }
			set { _caption = value ?? ""; Changed(); }
		}

		public string DataMember
		{
			get { return _dataMember; }
			set { _dataMember = value; if (Table != null) Table.ResetBinding(); Changed(); }
		}

		public bool Visible
		{
			get { return _visible; }
			set { if (_visible != value) { _visible = value; Changed(); } }
		}

		public int Width
		{
			get { return _width; }
			set { _width = Math.Max(0, value); Changed(); }
		}

		/// <summary>Order of the column among the table's columns as the layout gives it.</summary>
		public int Position { get; set; }

		public int Index
		{
			get { return Table == null ? -1 : Table.Columns.IndexOf(this); }
		}

		/// <summary>Type of the values; taken from the bound data when not set.</summary>
		public Type Type
		{
			get { return _type ?? (Table == null ? null : Table.GetDataType(this)) ?? typeof(string); }
			set { _type = value; }
		}

		public EditType EditType { get; set; }
		public ColumnType ColumnType { get; set; }
		public FilterEditType FilterEditType { get; set; }
		public TextAlignment TextAlignment { get; set; }
		public TextAlignment HeaderAlignment { get; set; }
		public string FormatString { get; set; } = "";
		public string DefaultGroupFormatString { get; set; } = "";
		public string InputMask { get; set; } = "";
		public int MaxLength { get; set; }
		public string HeaderToolTip { get; set; } = "";
		public bool AllowSort { get; set; } = true;
		public bool AllowSize { get; set; } = true;
		public bool AllowDrag { get; set; } = true;
		public bool Selectable { get; set; } = true;
		/// <summary>The column's check box shows and sets the row's IsChecked.</summary>
		public bool ActAsSelector { get; set; }
		public ButtonStyle ButtonStyle { get; set; }
		public CellButtonDisplayMode ButtonDisplayMode { get; set; }
		public AggregateFunction AggregateFunction { get; set; }
		public FormatMode TotalFormatMode { get; set; }
		public string TotalFormatString { get; set; } = "";
		public object DefaultValue { get; set; }
		public object Tag { get; set; }
		public GridEXFormatStyle HeaderStyle { get; set; }
		public GridEXFormatStyle CellStyle { get; set; }

		/// <summary>Key of a drop down of the grid (GridEX.DropDowns) whose rows give the values to pick and their texts.</summary>
		public string DropDownKey { get; set; } = "";

		GridEXValueListItemCollection _valueList;

		public GridEXValueListItemCollection ValueList
		{
			get { return _valueList ?? (_valueList = new GridEXValueListItemCollection()); }
		}

		public bool HasValueList
		{
			get { return _valueList != null; }
			set { if (value) { var unused = ValueList; } else _valueList = null; }
		}

		public GridEXDropDown DropDown
		{
			get { return GridEX == null || string.IsNullOrEmpty(DropDownKey) ? null : GridEX.DropDowns.Find(DropDownKey); }
			set { DropDownKey = value == null ? "" : value.Key; }
		}

		internal bool IsCheckBox
		{
			get
			{
				return ColumnType == ColumnType.CheckBox || EditType == EditType.CheckBox || ActAsSelector;
			}
		}

		/// <summary>Text the grid shows for a value of this column.</summary>
		public string FormatValue(object value)
		{
			if (value == null || value == DBNull.Value) return "";
			if (_valueList != null)
			{
				var item = _valueList.FindByValue(value);
				if (item != null) return item.Text ?? "";
			}
			var dropDown = DropDown;
			if (dropDown != null)
			{
				string text;
				if (dropDown.TryGetText(value, out text)) return text;
			}
			if (!string.IsNullOrEmpty(FormatString) && value is IFormattable)
			{
				try { return ((IFormattable)value).ToString(FormatString, CultureInfo.CurrentCulture); }
				catch (FormatException) { }
			}
			return Convert.ToString(value, CultureInfo.CurrentCulture);
		}

		/// <summary>Turns text typed into the cell into a value of the column's type.</summary>
		public object ParseValue(string text)
		{
			if (string.IsNullOrEmpty(text)) return Type == typeof(string) ? (object)"" : DBNull.Value;
			if (_valueList != null)
			{
				foreach (GridEXValueListItem item in _valueList)
					if (string.Equals(item.Text, text, StringComparison.CurrentCultureIgnoreCase)) return item.Value;
			}
			var dropDown = DropDown;
			object v;
			if (dropDown != null && dropDown.TryGetValue(text, out v)) return v;
			return ConvertTo(text, Type);
		}

		internal static object ConvertTo(object value, Type type)
		{
			if (value == null || value == DBNull.Value) return value;
			type = Nullable.GetUnderlyingType(type) ?? type;
			if (type.IsInstanceOfType(value)) return value;
			if (type == typeof(Guid)) return new Guid(value.ToString());
			if (type.IsEnum) return Enum.Parse(type, value.ToString());
			if (type == typeof(decimal) || type == typeof(double) || type == typeof(float))
			{
				string s = value as string;
				if (s != null)
				{
					s = s.Replace(" ", "").Replace("\u00a0", "").Replace("%", "");
					var nf = CultureInfo.CurrentCulture.NumberFormat;
					if (nf.NumberDecimalSeparator == "," && s.IndexOf(',') < 0) s = s.Replace('.', ',');
					value = s;
				}
			}
			return Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
		}

		void Changed()
		{
			if (Table != null) Table.OnLayoutChanged();
		}

		public override string ToString()
		{
			return Key;
		}
	}

	public class GridEXColumnCollection : Collection<GridEXColumn>
	{
		readonly GridEXTable _table;

		internal GridEXColumnCollection(GridEXTable table)
		{
			_table = table;
		}

		public GridEXColumn this[string key]
		{
			get
			{
				foreach (GridEXColumn c in this)
					if (c.Key == key) return c;
				return null;
			}
		}

		public GridEXColumn Add(string key)
		{
			var column = new GridEXColumn(key);
			Add(column);
			return column;
		}

		public GridEXColumn Add(string key, ColumnType columnType)
		{
			var column = Add(key);
			column.ColumnType = columnType;
			return column;
		}

		public void AddRange(GridEXColumn[] columns)
		{
			foreach (var c in columns) Add(c);
		}

		public bool Contains(string key)
		{
			return this[key] != null;
		}

		public void Remove(string key)
		{
			var c = this[key];
			if (c != null) Remove(c);
		}

		protected override void InsertItem(int index, GridEXColumn item)
		{
			item.Table = _table;
			base.InsertItem(index, item);
			_table.OnLayoutChanged();
		}

		protected override void SetItem(int index, GridEXColumn item)
		{
			item.Table = _table;
			base.SetItem(index, item);
			_table.OnLayoutChanged();
		}

		protected override void RemoveItem(int index)
		{
			this[index].Table = null;
			base.RemoveItem(index);
			_table.OnLayoutChanged();
		}

		protected override void ClearItems()
		{
			foreach (var c in this) c.Table = null;
			base.ClearItems();
			_table.OnLayoutChanged();
		}
	}

	public class GridEXValueListItem
	{
		public GridEXValueListItem() { }

		public GridEXValueListItem(object value, string text)
		{
			Value = value;
			Text = text;
		}

		public object Value { get; set; }
		public string Text { get; set; }

		public override string ToString()
		{
			return Text;
		}
	}

	public class GridEXValueListItemCollection : Collection<GridEXValueListItem>
	{
		public GridEXValueListItem Add(object value, string text)
		{
			var item = new GridEXValueListItem(value, text);
			Add(item);
			return item;
		}

		/// <summary>Fills the list from the rows of a data source: value and text read by member name.</summary>
		public void PopulateValueList(System.Collections.IEnumerable dataSource, string valueMember, string displayMember)
		{
			Clear();
			if (dataSource == null) return;
			foreach (object row in dataSource)
			{
				var props = System.ComponentModel.TypeDescriptor.GetProperties(row);
				object value = props[valueMember] == null ? null : props[valueMember].GetValue(row);
				object text = props[displayMember] == null ? null : props[displayMember].GetValue(row);
				Add(value, text == null || text == DBNull.Value ? "" : text.ToString());
			}
		}

		internal GridEXValueListItem FindByValue(object value)
		{
			foreach (var item in this)
				if (Equals(item.Value, value) || (item.Value != null && value != null && item.Value.ToString() == value.ToString()))
					return item;
			return null;
		}
	}
}
