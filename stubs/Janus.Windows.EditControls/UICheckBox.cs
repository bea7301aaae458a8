// Replaces Janus.Windows.EditControls.UICheckBox: a CheckBox that carries the values standing for its checked and unchecked states.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.EditControls
{
	public class UICheckBox : CheckBox
	{
		public UICheckBox()
		{
			CheckedValue = true;
			UncheckedValue = false;
		}

		/// <summary>The value the box stands for when checked.</summary>
		public object CheckedValue { get; set; }

		/// <summary>The value the box stands for when unchecked.</summary>
		public object UncheckedValue { get; set; }

		public VisualStyle VisualStyle { get; set; }

		/// <summary>The value of the three states to bind: CheckedValue, UncheckedValue, or DBNull when indeterminate.</summary>
		[Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object BindableValue
		{
			get
			{
				switch (CheckState)
				{
					case CheckState.Checked: return CheckedValue;
					case CheckState.Unchecked: return UncheckedValue;
					default: return DBNull.Value;
				}
			}
			set
			{
				if (value == null || value == DBNull.Value)
					CheckState = CheckState.Indeterminate;
				else
					CheckState = Equals(value, CheckedValue) ? CheckState.Checked : CheckState.Unchecked;
			}
		}

		public event EventHandler BindableValueChanged;

		protected override void OnCheckStateChanged(EventArgs e)
		{
			base.OnCheckStateChanged(e);
			if (BindableValueChanged != null)
				BindableValueChanged(this, e);
		}
	}
}
