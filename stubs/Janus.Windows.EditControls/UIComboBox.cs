// Replaces Janus.Windows.EditControls.UIComboBox and UIComboBoxItem: a ComboBox of items with a text and a value (or bound to a data source), that can be read-only.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.EditControls
{
	public class UIComboBox : ComboBox
	{
		readonly UIComboBoxItemCollection _items;
		ComboStyle _comboStyle;
		TextAlignment _textAlignment;
		bool _autoComplete;
		bool _connecting;
		object _unlistedValue;
		int _lastIndex = -1;

		/// <summary>Raised before the list drops down; Cancel keeps it closed.</summary>
		public event CancelEventHandler DroppingDown;

		/// <summary>Raised when another item is selected.</summary>
		public event EventHandler SelectedItemChanged;

		public UIComboBox()
		{
			_items = new UIComboBoxItemCollection(this);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		/// <summary>The type's full name, which the code that reads custom cell editors back goes by.</summary>
		public override string ToString()
		{
			return GetType().FullName;
		}

		public new UIComboBoxItemCollection Items { get { return _items; } }

		internal ObjectCollection BaseItems { get { return base.Items; } }

		public bool ReadOnly { get; set; }
		public VisualStyle VisualStyle { get; set; }
		public Janus.Windows.UI.BorderStyle BorderStyle { get; set; }

		public ComboStyle ComboStyle
		{
			get { return _comboStyle; }
			set
			{
				_comboStyle = value;
				DropDownStyle = value == ComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
			}
		}

		/// <summary>True completes the typed text from the items.</summary>
		public bool AutoComplete
		{
			get { return _autoComplete; }
			set
			{
				_autoComplete = value;
				AutoCompleteMode = value ? AutoCompleteMode.SuggestAppend : AutoCompleteMode.None;
				AutoCompleteSource = value ? AutoCompleteSource.ListItems : AutoCompleteSource.None;
			}
		}

		/// <summary>Alignment of the text; WinForms aligns it only in the drop-down list, which is drawn for Center and Right.</summary>
		public TextAlignment TextAlignment
		{
			get { return _textAlignment; }
			set
			{
				_textAlignment = value;
				DrawMode = value == TextAlignment.Near ? DrawMode.Normal : DrawMode.OwnerDrawFixed;
			}
		}

		/// <summary>The rows of the list; assigning them selects no row and raises no selection change, the bound or set value selects one.</summary>
		public new object DataSource
		{
			get { return base.DataSource; }
			set
			{
				_unlistedValue = null;
				Connect(delegate { base.DataSource = value; }, -1);
			}
		}

		public new string DisplayMember
		{
			get { return base.DisplayMember; }
			set { Connect(delegate { base.DisplayMember = value; }, SelectedIndex); }
		}

		public new string ValueMember
		{
			get { return base.ValueMember; }
			set { Connect(delegate { base.ValueMember = value; }, SelectedIndex); }
		}

		/// <summary>Connects the list to its rows again, leaving <paramref name="index"/> selected without a selection change.</summary>
		void Connect(MethodInvoker connect, int index)
		{
			_connecting = true;
			try
			{
				connect();
				SelectedIndex = index < Items.Count ? index : -1;
			}
			finally
			{
				_connecting = false;
			}
			_lastIndex = SelectedIndex;
		}

		/// <summary>
		/// With a data source, the value of ValueMember; else the Value of the selected item. A value
		/// that no item holds selects none and is kept as the value until an item is selected.
		/// </summary>
		public new object SelectedValue
		{
			get
			{
				if (SelectedIndex < 0)
					return _unlistedValue;
				if (DataSource != null)
					return base.SelectedValue;
				UIComboBoxItem item = SelectedItem as UIComboBoxItem;
				return item == null ? null : item.Value;
			}
			set
			{
				_unlistedValue = value;
				if (DataSource != null && value != null)
				{
					base.SelectedValue = value;
					return;
				}
				for (int i = 0; i < base.Items.Count; i++)
				{
					UIComboBoxItem item = base.Items[i] as UIComboBoxItem;
					if (item != null && Equals(item.Value, value))
					{
						SelectedIndex = i;
						return;
					}
				}
				SelectedIndex = -1;
			}
		}

		protected override void OnDropDown(EventArgs e)
		{
			CancelEventArgs cancel = new CancelEventArgs();
			if (DroppingDown != null)
				DroppingDown(this, cancel);
			base.OnDropDown(e);
			if (cancel.Cancel || ReadOnly)
				BeginInvoke(new MethodInvoker(delegate { DroppedDown = false; }));
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (ReadOnly && e.KeyCode != Keys.Tab)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				return;
			}
			base.OnKeyDown(e);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (ReadOnly)
			{
				e.Handled = true;
				return;
			}
			base.OnKeyPress(e);
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			if (_connecting)
				return;
			if (SelectedIndex >= 0)
				_unlistedValue = null;
			base.OnSelectedIndexChanged(e);
			if (SelectedIndex != _lastIndex)
			{
				_lastIndex = SelectedIndex;
				if (SelectedItemChanged != null)
					SelectedItemChanged(this, EventArgs.Empty);
			}
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0)
			{
				TextFormatFlags align = _textAlignment == TextAlignment.Right ? TextFormatFlags.Right
					: _textAlignment == TextAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
				TextRenderer.DrawText(e.Graphics, GetItemText(base.Items[e.Index]), e.Font, e.Bounds,
					(e.State & DrawItemState.Selected) != 0 ? System.Drawing.SystemColors.HighlightText : ForeColor,
					align | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}
	}

	/// <summary>An item of a UIComboBox: the text shown and the value it stands for.</summary>
	public class UIComboBoxItem
	{
		readonly UIFormatStyle _formatStyle = new UIFormatStyle();
		string _text = "";

		public UIComboBoxItem()
		{
		}

		public UIComboBoxItem(string text, object value)
		{
			_text = text ?? "";
			Value = value;
		}

		public string Text { get { return _text; } set { _text = value ?? ""; } }
		public object Value { get; set; }
		public bool IsSeparator { get; set; }
		public UIFormatStyle FormatStyle { get { return _formatStyle; } }

		public override string ToString()
		{
			return _text;
		}
	}

	/// <summary>The items of a UIComboBox; items added by text get the text as their value.</summary>
	public class UIComboBoxItemCollection : IEnumerable
	{
		readonly UIComboBox _owner;

		internal UIComboBoxItemCollection(UIComboBox owner)
		{
			_owner = owner;
		}

		public int Count { get { return _owner.BaseItems.Count; } }

		/// <summary>The item at <paramref name="index"/>; a data-bound row comes as an item of its display text and value.</summary>
		public UIComboBoxItem this[int index]
		{
			get
			{
				object item = _owner.BaseItems[index];
				return item as UIComboBoxItem ?? new UIComboBoxItem(
					_owner.GetItemText(item), _owner.ValueMember.Length > 0 ? FilterValue(item) : item);
			}
		}

		object FilterValue(object item)
		{
			PropertyDescriptor property = TypeDescriptor.GetProperties(item).Find(_owner.ValueMember, true);
			return property == null ? item : property.GetValue(item);
		}

		public UIComboBoxItem Add(UIComboBoxItem item)
		{
			_owner.BaseItems.Add(item);
			return item;
		}

		public UIComboBoxItem Add(string text)
		{
			return Add(new UIComboBoxItem(text, text));
		}

		public UIComboBoxItem Add(string text, object value)
		{
			return Add(new UIComboBoxItem(text, value));
		}

		public void AddRange(UIComboBoxItem[] items)
		{
			_owner.BaseItems.AddRange(items);
		}

		public void Remove(UIComboBoxItem item)
		{
			_owner.BaseItems.Remove(item);
		}

		public void Clear()
		{
			_owner.BaseItems.Clear();
		}

		public bool Contains(UIComboBoxItem item)
		{
			return _owner.BaseItems.Contains(item);
		}

		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}
}
