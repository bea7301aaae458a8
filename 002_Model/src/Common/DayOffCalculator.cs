using System;

namespace Model.Common
{
    /// <summary>
    /// Polish calendar: weekends, fixed holidays with their year ranges, and Easter-based holidays.
    /// </summary>
    public static class DayOffCalculator
    {
        /// <summary>
        /// Only the date part is compared; for Easter Monday and Corpus Christi the time of day
        /// must be midnight.
        /// </summary>
        public static bool IsDayOff(DateTime date)
        {
            // Sobota
            if (date.DayOfWeek == DayOfWeek.Saturday)
                return true;
            
            // Niedziela
            if (date.DayOfWeek == DayOfWeek.Sunday)
                return true;

            // Nowy Rok
            if (date.Month == 1 && date.Day == 1)
                return true;

            // Nowy Rok (1952-1960)
            if (date.Month == 1 && date.Day == 1 && date.Year >= 1952 && date.Year <= 1960)
                return true;

            // Trzech Króli
            if (date.Month == 1 && date.Day == 6 && date.Year >= 2011)
                return true;
            
            // Pierwszy maja
            if (date.Month == 5 && date.Day == 1)
                return true;

            // Trzeci maja
            if (date.Month == 5 && date.Day == 3 && (date.Year >= 1918 && date.Year <= 1950 || date.Year >= 1990))
                return true;

            // Dzień wyzwolenia (1945-1989)
            if (date.Month == 7 && date.Day == 22 && date.Year >= 1945 && date.Year <= 1989)
                return true;
            
            // Wniebowzięcie
            if (date.Month == 8 && date.Day == 15 && (date.Year <= 1960 || date.Year >= 1989))
                return true;

            // Wszystkich Świętych
            if (date.Month == 11 && date.Day == 1)
                return true;

            // Odzyskanie niepodległości
            if (date.Month == 11 && date.Day == 11 && (date.Year == 1937 || date.Year == 1938 || date.Year >= 1990))
                return true;
            
            // Boże Narodzenie
            if (date.Month == 12 && date.Day == 25)
                return true;

            // Boże Narodzenie drugi dzień
            if (date.Month == 12 && date.Day == 26)
                return true;

            // Wyliczenie daty Wielkanocy
            var a = date.Year % 19;
            // Easter calculation for the Gregorian calendar; a, b and c are the year mod 19, 4 and
            // 7.
            var b = date.Year % 4;
            var c = date.Year % 7;
            var d = (a * 19 + 24) % 30;
            var e = (2 * b + 4 * c + 6 * d + 5) % 7;
            // Exception: when d=29 and e=6 the result would be 26 April, so it becomes 19 April.
            if (d == 29 && e == 6)
                d -= 7;
            // Exception: when d=28, e=6 and a>10 the result would be 25 April, so it becomes 18
            // April.
            if (d == 28 && e == 6 && a > 10)
                d -= 7;
            // Easter falls d+e days after 22 March; for 2024, d=10 and e=0 give 1 April, and the
            // value is only used for comparison.
            var easter = new DateTime(date.Year, 3, 22).AddDays(d + e);

            // Poniedziałek Wielkanocny 
            if (date.AddDays(-1) == easter)
                return true;

            // Boże Ciało 
            if (date.AddDays(-60) == easter)
                return true;

            return false;
        }

        /// <summary>
        /// Uzyskaj date roboczą, najbliższą poprzedniemu dniu
        /// </summary>
        /// <param name="changeDate">Data jaką ma być zwrócona</param>
        /// <returns>Data robocza, najbliższa poprzedniej dacie, dla danej daty</returns>
        public static DateTime GetNearestPreviousWorkDay(DateTime changeDate)
        {
            // At most 14 steps; if every day checked is off, the last date reached is returned
            // even though it is a day off.
            for (var i = 0; i < 14; i++)
            {
                if (!IsDayOff(changeDate))
                    break;
                changeDate = changeDate.AddDays(-1);
            }

            return changeDate;
        }

        /// <summary>
        /// Uzyskaj date roboczą, najbliższą nadchodzącemu dniu
        /// </summary>
        /// <param name="changeDate">Data jaką ma być zwrócona</param>
        /// <returns>Data robocza, najbliższa nadchodzącej dacie, dla danej daty</returns>
        public static DateTime GetNearestNextWorkDay(DateTime changeDate)
        {
            // Same 14-step limit, moving forwards.
            for (var i = 0; i < 14; i++)
            {
                if (!IsDayOff(changeDate))
                    break;
                changeDate = changeDate.AddDays(1);
            }

            return changeDate;
        }
    }
}
