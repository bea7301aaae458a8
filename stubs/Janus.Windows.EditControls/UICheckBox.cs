// Replaces Janus.Windows.EditControls.UICheckBox: a CheckBox that carries the values standing for its checked and unchecked states.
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
	}
}
