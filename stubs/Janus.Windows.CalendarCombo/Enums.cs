// Replaces the enums of Janus.Windows.CalendarCombo that the screens name: visual styles, date formats, borders.
namespace Janus.Windows.CalendarCombo
{
	public enum VisualStyle
	{
		Standard,
		Office2003,
		Office2007
	}

	/// <summary>Short shows the date; FullTime the date and the time.</summary>
	public enum DateFormat
	{
		Short,
		FullTime
	}

	public enum BorderStyle
	{
		Default,
		None
	}
}
