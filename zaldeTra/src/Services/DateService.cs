/*
 * Date helpers: an exclusive range check, a step back to the culture's first weekday, and a parse
 * that yields null on failure.
 */
using System;
using System.Linq;

namespace zaldeTra.Services
{
    /// <summary>
    /// Services, die zum Umgang mit Dates gedacht sind.
    /// </summary>
    public static class DateService
    {
        public static bool IsDateBetween(DateTime currentDate, Tuple<DateTime, DateTime> selectedDates)
            => IsDateBetween(currentDate, selectedDates.Item1, selectedDates.Item2);

        /// <summary>
        /// Both bounds are exclusive, so a date equal to from or to gives false.
        /// </summary>
        public static bool IsDateBetween(DateTime currentDate, DateTime from, DateTime to)
            => currentDate > from && currentDate < to;

        public static DateTime StartOfWeek(this DateTime dt)
        {
            // Uses the current thread's culture, and keeps the time of day.
            while (dt.DayOfWeek != System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.FirstDayOfWeek)
                dt = dt.AddDays(-1);
            return dt;
        }

        public static DateTime? TryParse(string value)
        {
            DateTime? parsedDate = null;
            if (DateTime.TryParse(value, out DateTime date))
                parsedDate = date;
            return parsedDate;
        }
    }
}
