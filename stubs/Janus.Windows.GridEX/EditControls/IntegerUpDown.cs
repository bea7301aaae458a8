// Replaces Janus.Windows.GridEX.EditControls.IntegerUpDown: a whole number between Minimum and Maximum with spin buttons; bound, an empty box stands for DBNull.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
	[TypeDescriptionProvider(typeof(BoundValueProvider))]
	public class IntegerUpDown : UpDownBase
	{
		int _value;
		bool _empty;
		int _minimum;
		int _maximum = int.MaxValue;
		TextAlignment _textAlignment = TextAlignment.Near;

		public IntegerUpDown()
		{
			Text = "0";
		}

		/// <summary>
		/// A transparent colour leaves the edit box its own background (its text box can't be transparent).
		/// </summary>
		public override System.Drawing.Color BackColor
		{
			get { return base.BackColor; }
			set { if (value.A == 255) base.BackColor = value; }
		}

		[Bindable(true), DefaultValue(0)]
		public int Value
		{
			get
			{
				if (UserEdit) ValidateEditText();
				return _value;
			}
			set
			{
				int v = Math.Max(_minimum, Math.Min(_maximum, value));
				bool changed = v != _value || _empty;
				_value = v;
				_empty = false;
				UpdateEditText();
				if (changed) OnValueChanged(EventArgs.Empty);
			}
		}

		[DefaultValue(0)]
		public int Minimum
		{
			get { return _minimum; }
			set { _minimum = value; if (_maximum < value) _maximum = value; if (_value < value) Value = value; }
		}

		[DefaultValue(int.MaxValue)]
		public int Maximum
		{
			get { return _maximum; }
			set { _maximum = value; if (_minimum > value) _minimum = value; if (_value > value) Value = value; }
		}

		[DefaultValue(32767)]
		public int MaxLength
		{
			get { return _maxLength; }
			set
			{
				_maxLength = value;
				foreach (Control c in Controls)
					if (c is TextBox) ((TextBox)c).MaxLength = value;
			}
		}

		int _maxLength = 32767;

		/// <summary>What an empty box means: the minimum, zero or (EmptyString) an empty box keeping the value.</summary>
		[DefaultValue(NumericEditNullBehavior.AllowDBNull)]
		public NumericEditNullBehavior NullBehavior { get; set; }

		[DefaultValue(TextAlignment.Near)]
		public TextAlignment TextAlignment
		{
			get { return _textAlignment; }
			set { _textAlignment = value; TextAlign = EditBox.ToHorizontal(value); }
		}

		/// <summary>
		/// VisualStyle is only stored here and nothing reads it, so the box always looks like a
		/// plain WinForms up-down, unlike the library's control, which draws itself in the chosen
		/// style.
		/// </summary>
		[DefaultValue(VisualStyle.Standard)]
		public VisualStyle VisualStyle { get; set; }

		public event EventHandler ValueChanged;

		protected virtual void OnValueChanged(EventArgs e)
		{
			if (ValueChanged != null) ValueChanged(this, e);
		}

		public override void UpButton()
		{
			if (ReadOnly) return;
			if (UserEdit) ValidateEditText();
			if (_value < _maximum) Value = _value + 1;
		}

		public override void DownButton()
		{
			if (ReadOnly) return;
			if (UserEdit) ValidateEditText();
			if (_value > _minimum) Value = _value - 1;
		}

		protected override void UpdateEditText()
		{
			ChangingText = true;
			Text = _empty ? "" : _value.ToString(CultureInfo.CurrentCulture);
			UserEdit = false;
		}

		protected override void ValidateEditText()
		{
			UserEdit = false;
			string text = (Text ?? "").Trim();
			int v;
			if (text.Length == 0)
			{
				if (NullBehavior == NumericEditNullBehavior.MinValue) Value = _minimum;
				else if (NullBehavior == NumericEditNullBehavior.Value0) Value = 0;
				else if (NullBehavior == NumericEditNullBehavior.AllowDBNull && !_empty)
				{
					_empty = true;
					OnValueChanged(EventArgs.Empty);
				}
				return;
			}
			if (int.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out v)) Value = v;
			else UpdateEditText();
		}

		protected override void OnTextBoxKeyPress(object source, KeyPressEventArgs e)
		{
			base.OnTextBoxKeyPress(source, e);
			if (char.IsControl(e.KeyChar)) return;
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != '-') e.Handled = true;
		}

		/// <summary>An empty box, as a bound DBNull leaves it; the first value set or typed fills it.</summary>
		void Empty()
		{
			bool changed = !_empty;
			_empty = true;
			UpdateEditText();
			if (changed) OnValueChanged(EventArgs.Empty);
		}

		/// <summary>Shows data binding a Value of type object, so that a DBNull is bound as an empty box and an empty box as DBNull.</summary>
		class BoundValueProvider : TypeDescriptionProvider
		{
			public BoundValueProvider() : base(TypeDescriptor.GetProvider(typeof(UpDownBase)))
			{
			}

			public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
			{
				return new Descriptor(base.GetTypeDescriptor(objectType, instance));
			}
		}

		class Descriptor : CustomTypeDescriptor
		{
			public Descriptor(ICustomTypeDescriptor parent) : base(parent)
			{
			}

			public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
			{
				PropertyDescriptorCollection properties = base.GetProperties(attributes);
				PropertyDescriptor[] list = new PropertyDescriptor[properties.Count];
				properties.CopyTo(list, 0);
				for (int i = 0; i < list.Length; i++)
					if (list[i].Name == "Value")
						list[i] = new BoundValue(list[i]);
				return new PropertyDescriptorCollection(list, true);
			}

			public override PropertyDescriptorCollection GetProperties()
			{
				return GetProperties(null);
			}
		}

		class BoundValue : PropertyDescriptor
		{
			public BoundValue(PropertyDescriptor value) : base(value)
			{
			}

			public override Type ComponentType { get { return typeof(IntegerUpDown); } }
			public override Type PropertyType { get { return typeof(object); } }
			public override bool IsReadOnly { get { return false; } }
			public override bool CanResetValue(object component) { return false; }
			public override void ResetValue(object component) { }
			public override bool ShouldSerializeValue(object component) { return false; }

			public override object GetValue(object component)
			{
				IntegerUpDown box = (IntegerUpDown)component;
				int value = box.Value;
				return box._empty ? DBNull.Value : (object)value;
			}

			public override void SetValue(object component, object value)
			{
				IntegerUpDown box = (IntegerUpDown)component;
				if (value == null || value == DBNull.Value) box.Empty();
				else box.Value = Convert.ToInt32(value, CultureInfo.CurrentCulture);
			}
		}
	}
}
