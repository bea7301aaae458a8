// Replaces AttributeViewer.AttributeViewerControl: a checked list of the dictionary's rows whose checked bits make up Value.
using System;
using System.Data;
using System.Windows.Forms;

namespace AttributeViewer
{
	/// <summary>
	/// Shows one check box a row of Dictionary, captioned by the row's AttributeColName column; Value
	/// is the OR of the BitValueColName column of the checked rows. Null column names mean the
	/// dictionary columns slo_Nazwa and slo_WartoscBitowa.
	/// </summary>
	public class AttributeViewerControl : UserControl
	{
		const string DefaultAttributeColName = "slo_Nazwa";
		const string DefaultBitValueColName = "slo_WartoscBitowa";

		readonly CheckedListBox _list = new CheckedListBox();
		DataView _dictionary;
		long _value;
		bool _readOnly, _filling;

		public event EventHandler ValueChanged;

		public AttributeViewerControl()
		{
			_list.Dock = DockStyle.Fill;
			_list.CheckOnClick = true;
			_list.IntegralHeight = false;
			_list.ItemCheck += OnItemCheck;
			Controls.Add(_list);
		}

		public string AttributeColName { get; set; }
		public string BitValueColName { get; set; }

		public DataView Dictionary
		{
			get { return _dictionary; }
			set
			{
				if (_dictionary != null)
					_dictionary.ListChanged -= OnDictionaryChanged;
				_dictionary = value;
				if (_dictionary != null)
					_dictionary.ListChanged += OnDictionaryChanged;
				Fill();
			}
		}

		/// <summary>The bit mask; setting null or DBNull clears every bit.</summary>
		public object Value
		{
			get { return _value; }
			set
			{
				long mask = value == null || value == DBNull.Value ? 0L : Convert.ToInt64(value);
				if (mask == _value)
					return;
				_value = mask;
				ShowValue();
				OnValueChanged(EventArgs.Empty);
			}
		}

		public bool ReadOnly
		{
			get { return _readOnly; }
			set { _readOnly = value; }
		}

		protected virtual void OnValueChanged(EventArgs e)
		{
			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		string NameColumn { get { return string.IsNullOrEmpty(AttributeColName) ? DefaultAttributeColName : AttributeColName; } }
		string BitColumn { get { return string.IsNullOrEmpty(BitValueColName) ? DefaultBitValueColName : BitValueColName; } }

		void Fill()
		{
			_filling = true;
			try
			{
				_list.Items.Clear();
				if (_dictionary != null)
					foreach (DataRowView row in _dictionary)
						_list.Items.Add(new Item(Convert.ToString(row[NameColumn]), row[BitColumn] == DBNull.Value ? 0L : Convert.ToInt64(row[BitColumn])));
			}
			finally
			{
				_filling = false;
			}
			ShowValue();
		}

		void OnDictionaryChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			Fill();
		}

		void ShowValue()
		{
			_filling = true;
			try
			{
				for (int i = 0; i < _list.Items.Count; i++)
				{
					long bit = ((Item)_list.Items[i]).Bit;
					_list.SetItemChecked(i, bit != 0 && (_value & bit) == bit);
				}
			}
			finally
			{
				_filling = false;
			}
		}

		void OnItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (_filling)
				return;
			if (_readOnly)
			{
				e.NewValue = e.CurrentValue;
				return;
			}
			long bit = ((Item)_list.Items[e.Index]).Bit;
			long mask = e.NewValue == CheckState.Checked ? _value | bit : _value & ~bit;
			if (mask == _value)
				return;
			_value = mask;
			OnValueChanged(EventArgs.Empty);
		}

		sealed class Item
		{
			public Item(string text, long bit)
			{
				Text = text;
				Bit = bit;
			}

			public string Text { get; private set; }
			public long Bit { get; private set; }

			public override string ToString()
			{
				return Text;
			}
		}
	}
}
