// Replaces Janus.Windows.GridEX.GridEXDropDown and its collection: a list a column's cells pick their values from.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
	public class GridEXDropDown
	{
		readonly List<object[]> _items = new List<object[]>();

		public GridEXDropDown() { }

		public GridEXDropDown(string key) { Key = key; }

		public string Key { get; set; } = "";
		public object DataSource { get; set; }
		public string DataMember { get; set; } = "";
		public string ValueMember { get; set; } = "";
		public string DisplayMember { get; set; } = "";

		/// <summary>Reads the items again from the data source (after its filter changed).</summary>
		public void Refetch()
		{
			_texts = null;
		}

		public void ClearItems()
		{
			_items.Clear();
		}

		/// <summary>Adds an item of its own, the values of its columns in order; the first is its value and text.</summary>
		public void AddItem(object[] values)
		{
			_items.Add(values);
		}

		/// <summary>The pairs of value and text the drop down offers.</summary>
		internal List<KeyValuePair<object, string>> GetItems()
		{
			var result = new List<KeyValuePair<object, string>>();
			if (DataSource != null)
			{
				IList list = ListBindingHelper.GetList(DataSource, DataMember) as IList;
				if (list == null) return result;
				PropertyDescriptorCollection props = ListBindingHelper.GetListItemProperties(list);
				PropertyDescriptor value = string.IsNullOrEmpty(ValueMember) ? null : props.Find(ValueMember, true);
				PropertyDescriptor text = string.IsNullOrEmpty(DisplayMember) ? null : props.Find(DisplayMember, true);
				foreach (object item in list)
				{
					object v = value == null ? item : value.GetValue(item);
					object t = text == null ? v : text.GetValue(item);
					result.Add(new KeyValuePair<object, string>(v, Convert.ToString(t)));
				}
			}
			foreach (var values in _items)
			{
				object v = values.Length > 0 ? values[0] : null;
				result.Add(new KeyValuePair<object, string>(v, Convert.ToString(values.Length > 1 ? values[1] : v)));
			}
			return result;
		}

		Dictionary<string, string> _texts;
		object _textsSource;
		int _textsCount = -1;

		internal bool TryGetText(object value, out string text)
		{
			IList list = DataSource == null ? null : ListBindingHelper.GetList(DataSource, DataMember) as IList;
			int count = (list == null ? 0 : list.Count) + _items.Count;
			if (_texts == null || !ReferenceEquals(_textsSource, list) || _textsCount != count)
			{
				_texts = new Dictionary<string, string>();
				foreach (var pair in GetItems())
				{
					string k = Convert.ToString(pair.Key);
					if (!_texts.ContainsKey(k)) _texts[k] = pair.Value;
				}
				_textsSource = list;
				_textsCount = count;
			}
			return _texts.TryGetValue(Convert.ToString(value), out text);
		}

		internal bool TryGetValue(string text, out object value)
		{
			foreach (var pair in GetItems())
			{
				if (string.Equals(pair.Value, text, StringComparison.CurrentCultureIgnoreCase))
				{
					value = pair.Key;
					return true;
				}
			}
			value = null;
			return false;
		}
	}

	public class GridEXDropDownCollection : Collection<GridEXDropDown>
	{
		/// <summary>The drop down with the key; one is added when the grid has none of that key yet.</summary>
		public GridEXDropDown this[string key]
		{
			get
			{
				var d = Find(key);
				if (d == null)
				{
					d = new GridEXDropDown(key);
					Add(d);
				}
				return d;
			}
		}

		public bool Contains(string key)
		{
			return Find(key) != null;
		}

		internal GridEXDropDown Find(string key)
		{
			foreach (var d in this)
				if (d.Key == key) return d;
			return null;
		}
	}
}
