// Replaces Janus.Windows.GridEX.EditControls.NumericEditBox: a text box for a number whose Value follows the text typed.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
	public class NumericEditBox : EditBox
	{
		object _value;
		bool _settingText;
		NumericEditFormatMask _formatMask = NumericEditFormatMask.General;

		public NumericEditBox()
		{
			TextAlignment = TextAlignment.Far;
		}

		[DefaultValue(NumericEditValueType.Decimal)]
		public NumericEditValueType ValueType { get; set; }

		[DefaultValue(NumericEditFormatMask.General)]
		public NumericEditFormatMask FormatMask
		{
			get { return _formatMask; }
			set { _formatMask = value; ShowValue(); }
		}

		/// <summary>The number in the box (decimal, or long for Int64), or null when the box is empty.</summary>
		[Bindable(true)]
		public object Value
		{
			get { return _value; }
			set
			{
				object v = value == DBNull.Value ? null : value;
				if (v != null) v = Convert(v);
				bool changed = !Equals(v, _value);
				_value = v;
				ShowValue();
				if (changed) OnValueChanged(EventArgs.Empty);
			}
		}

		public event EventHandler ValueChanged;

		protected virtual void OnValueChanged(EventArgs e)
		{
			if (ValueChanged != null) ValueChanged(this, e);
		}

		object Convert(object v)
		{
			if (ValueType == NumericEditValueType.Int64) return System.Convert.ToInt64(v, CultureInfo.CurrentCulture);
			return System.Convert.ToDecimal(v, CultureInfo.CurrentCulture);
		}

		string Format()
		{
			if (_value == null) return "";
			string f = _formatMask == NumericEditFormatMask.Currency ? "C" : _formatMask == NumericEditFormatMask.Percent ? "P"
				: _formatMask == NumericEditFormatMask.Numeric ? (ValueType == NumericEditValueType.Int64 ? "N0" : "N") : "G";
			return ((IFormattable)_value).ToString(f, CultureInfo.CurrentCulture);
		}

		void ShowValue()
		{
			_settingText = true;
			try { base.Text = Focused ? (_value == null ? "" : ((IFormattable)_value).ToString("G", CultureInfo.CurrentCulture)) : Format(); }
			finally { _settingText = false; }
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (_settingText) return;
			object v = Parse(base.Text);
			if (v is Exception) return;
			if (!Equals(v, _value))
			{
				_value = v;
				OnValueChanged(EventArgs.Empty);
			}
		}

		object Parse(string text)
		{
			string s = (text ?? "").Replace(CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator, "").Replace(" ", "").Replace("\u00a0", "")
				.Replace(CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol, "").Replace("%", "");
			if (s.Length == 0) return null;
			decimal d;
			if (!decimal.TryParse(s, NumberStyles.Number, CultureInfo.CurrentCulture, out d)) return new FormatException();
			if (_formatMask == NumericEditFormatMask.Percent && text.Contains("%")) d /= 100;
			if (ValueType == NumericEditValueType.Int64) return (long)decimal.Truncate(d);
			return d;
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (e.Handled || char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) return;
			string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			if (e.KeyChar == '-' || (ValueType == NumericEditValueType.Decimal && sep.IndexOf(e.KeyChar) >= 0)) return;
			e.Handled = true;
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			ShowValue();
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			ShowValue();
		}
	}
}
