// Replaces the enums of Janus.Windows.EditControls that the screens name: combo and button styles, alignments, frames.
namespace Janus.Windows.EditControls
{
	/// <summary>Combo and DropDown let the text be typed; DropDownList takes only listed items.</summary>
	public enum ComboStyle
	{
		Combo,
		DropDown,
		DropDownList
	}

	/// <summary>DropDown opens the drop-down menu on any click; Split and SplitButton only on the arrow.</summary>
	public enum ButtonStyle
	{
		Normal,
		Borderless,
		DropDown,
		Split,
		SplitButton
	}

	public enum ImageHorizontalAlignment
	{
		Near,
		Center,
		Right
	}

	public enum TextAlignment
	{
		Near,
		Center,
		Right
	}

	public enum FrameStyle
	{
		Standard,
		None
	}
}
