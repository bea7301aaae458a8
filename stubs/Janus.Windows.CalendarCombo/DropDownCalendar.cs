// Replaces the drop-down calendar of Janus.Windows.CalendarCombo: the month calendar a CalendarCombo opens.
using System;
using System.Windows.Forms;

namespace Janus.Windows.CalendarCombo
{
	public class DropDownCalendar : MonthCalendar
	{
		/// <summary>The month shown when the combo has no date.</summary>
		public DateTime FirstMonth { get; set; }

		public VisualStyle VisualStyle { get; set; }
	}
}
