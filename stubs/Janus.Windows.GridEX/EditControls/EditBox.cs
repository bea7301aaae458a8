// Replaces Janus.Windows.GridEX.EditControls.EditBox: a text box with the Janus alignment, look and border settings.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
	public class EditBox : TextBox
	{
		TextAlignment _textAlignment = TextAlignment.Near;
		BorderStyle _borderStyle = BorderStyle.FixedSingle;

		[DefaultValue(TextAlignment.Near)]
		public TextAlignment TextAlignment
		{
			get { return _textAlignment; }
			set { _textAlignment = value; TextAlign = ToHorizontal(value); }
		}

		[DefaultValue(VisualStyle.Standard)]
		public VisualStyle VisualStyle { get; set; }

		[DefaultValue(BorderStyle.FixedSingle)]
		public new BorderStyle BorderStyle
		{
			get { return _borderStyle; }
			set
			{
				_borderStyle = value;
				base.BorderStyle = value == BorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
			}
		}

		// Scrolling settings designer code sets on the box; a text box scrolls its text itself.
		[DefaultValue(false)]
		public bool AutoScroll { get; set; }
		public Size AutoScrollMargin { get; set; }
		public Size AutoScrollMinSize { get; set; }
		public Point AutoScrollPosition { get; set; }

		internal static HorizontalAlignment ToHorizontal(TextAlignment a)
		{
			if (a == TextAlignment.Center) return HorizontalAlignment.Center;
			if (a == TextAlignment.Far) return HorizontalAlignment.Right;
			return HorizontalAlignment.Left;
		}

		/// <summary>The type's full name, which the code that reads custom cell editors back goes by.</summary>
		public override string ToString()
		{
			return GetType().FullName;
		}
	}
}
