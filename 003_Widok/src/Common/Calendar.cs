using System;
using Janus.Windows.CalendarCombo;

namespace Widok.Common
{
	/// <summary>
	/// Pole daty, które może być puste: Value to data albo null.
	/// </summary>
	public class Calendar : CalendarCombo
	{
		public Calendar()
		{
			Nullable = true;
			ShowNullButton = true;
			TodayButtonText = "Dzisiaj";
			NullButtonText = "Brak";
		}

		/// <summary>
		/// Data albo null, gdy pole jest puste; null i DBNull czyszczą pole.
		/// </summary>
		public new object Value
		{
			get { return IsNullDate ? null : (object)base.Value; }
			set
			{
				if (value == null || value == DBNull.Value)
					IsNullDate = true;
				else
					base.Value = Convert.ToDateTime(value);
			}
		}
	}
}
