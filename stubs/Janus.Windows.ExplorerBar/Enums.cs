// Replaces the enums of Janus.Windows.ExplorerBar that the screens name: gradients, theme styles, borders, tri-state flags, visual styles.
namespace Janus.Windows.ExplorerBar
{
	/// <summary>How a background is filled; Solid paints the back colour alone.</summary>
	public enum BackgroundGradientMode
	{
		Solid,
		Horizontal,
		HorizontalBeveled,
		DoubleHorizontal,
		Vertical,
		Upward,
		Diagonal,
		DiagonalCenter,
		Forward,
		ForwardDiagonal,
		GradientWide,
		ExplorerBarCaption,
		Light,
		Lighter,
		Reflection,
		WindowsXP,
		WindowsVista,
		WindowsVistaGradient,
		WindowsLunaNoncommandBar,
		WindowsLiveMessenger64
	}

	public enum BackgroundThemeStyle
	{
		None,
		VistaStartMenuSelected
	}

	public enum BorderStyle
	{
		Default,
		None
	}

	/// <summary>A flag that can also be left to its owner (Default).</summary>
	public enum TriState
	{
		Default,
		True,
		False
	}

	public enum VisualStyle
	{
		Standard,
		Office2003,
		Office2007
	}
}
