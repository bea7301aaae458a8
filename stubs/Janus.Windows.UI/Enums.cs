// Replaces the enums of Janus.Windows.UI that the screens name: visual styles, gradients, appearances, tri-state booleans.
namespace Janus.Windows.UI
{
	public enum VisualStyle
	{
		Standard,
		Office2003,
		Office2007,
		Office2010,
		OfficeXP,
		TabControl,
		VS2005
	}

	/// <summary>Direction of a background gradient; Solid paints the back colour alone.</summary>
	public enum BackgroundGradientMode
	{
		Solid,
		Horizontal,
		Vertical,
		Diagonal,
		ForwardDiagonal,
		Upward,
		WindowsXP,
		WindowsVista
	}

	public enum Appearance
	{
		Standard,
		Flat,
		FlatBorderless,
		Office2007,
		Office3D
	}

	/// <summary>A boolean that can also take its value from an owner (Default).</summary>
	public enum InheritableBoolean
	{
		Default,
		True,
		False
	}

	public enum BorderStyle
	{
		Default,
		None
	}
}
