// Replaces Janus.Windows.EditControls.UIRadioButton: a RadioButton that carries the value standing for its checked state.
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.EditControls
{
	public class UIRadioButton : RadioButton
	{
		public UIRadioButton()
		{
			CheckedValue = true;
		}

		/// <summary>The value the button stands for when checked.</summary>
		public object CheckedValue { get; set; }

		public VisualStyle VisualStyle { get; set; }
	}
}
