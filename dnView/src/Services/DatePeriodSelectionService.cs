/*
 * Most methods compute a Range<DateTime> through CreateRange, with Minimum and Maximum both
 * inclusive and both at midnight. Calendar periods start from a given date. "Last" and "next"
 * periods either shift today and reuse the calendar method, or count days from today so that today
 * is one end. No state is kept, and each call reads DateTime.Today afresh.
 */
using System;
using solvaFen;

namespace dnView.Services
{
    /// <summary>
    /// The periods the date picker offers (day, week, month, quarter, year, and the rolling
    /// periods before and after today), each as a range of whole days, both ends included.
    /// Weeks start on Monday.
    /// </summary>
    internal class DatePeriodSelectionService
    {
        internal DateTime GetStartOfMonth(DateTime date) => new DateTime(date.Year, date.Month, 1);

        /// <summary>
        /// First day, plus one month, minus one day: for any February date 2024 this gives 1 Mar −
        /// 1 = 29 Feb, so leap years need no special case.
        /// </summary>
        internal DateTime GetEndOfMonth(DateTime date) => GetStartOfMonth(date).AddMonths(1).AddDays(-1);

        internal DateTime GetLastDay() => DateTime.Today.AddDays(-1);

        internal DateTime GetNextDay() => DateTime.Today.AddDays(1);

        internal Range<DateTime> GetDayRange(DateTime date) => CreateRange(date.Date, date.Date);

        internal Range<DateTime> GetWeekRange(DateTime date)
        {
            // DayOfWeek counts Sunday as 0, so (value + 6) % 7 makes Monday 0 and Sunday 6: a
            // Sunday goes back six days, a Wednesday (3) goes back two.
            DateTime monday = date.Date.AddDays(-(((int)date.DayOfWeek + 6) % 7));
            return CreateRange(monday, monday.AddDays(6));
        }

        /// <summary>
        /// Shifting today by seven days and taking that week gives the whole Monday-to-Sunday week
        /// before, not the seven days up to today.
        /// </summary>
        internal Range<DateTime> GetLastWeekRange() => GetWeekRange(DateTime.Today.AddDays(-7));

        internal Range<DateTime> GetNextWeekRange() => GetWeekRange(DateTime.Today.AddDays(7));

        internal Range<DateTime> GetMonthRange(DateTime date) => CreateRange(GetStartOfMonth(date), GetEndOfMonth(date));

        internal Range<DateTime> GetMonthRange(int year, int month) => GetMonthRange(new DateTime(year, month, 1));

        internal Range<DateTime> GetLastMonthRange() => GetMonthRange(DateTime.Today.AddMonths(-1));

        internal Range<DateTime> GetNextMonthRange() => GetMonthRange(DateTime.Today.AddMonths(1));

        /// <summary>
        /// Quarter must be 1 to 4, else the month is out of range and the DateTime constructor
        /// throws; quarter 3 gives 1 Jul to 30 Sep.
        /// </summary>
        internal Range<DateTime> GetQuarterRange(int year, int quarter)
        {
            var start = new DateTime(year, (quarter - 1) * 3 + 1, 1);
            return CreateRange(start, start.AddMonths(3).AddDays(-1));
        }

        /// <summary>
        /// Month 11 gives (11 − 1) / 3 + 1 = 4.
        /// </summary>
        internal Range<DateTime> GetQuarterRange(DateTime date) => GetQuarterRange(date.Year, (date.Month - 1) / 3 + 1);

        /// <summary>
        /// In January, three months back lands in the fourth quarter of the year before.
        /// </summary>
        internal Range<DateTime> GetLastQuarterRange() => GetQuarterRange(DateTime.Today.AddMonths(-3));

        internal Range<DateTime> GetNextQuarterRange() => GetQuarterRange(DateTime.Today.AddMonths(3));

        internal Range<DateTime> GetYearRange(DateTime date) => CreateRange(new DateTime(date.Year, 1, 1), new DateTime(date.Year, 12, 31));

        /// <summary>
        /// Going back twelve months and one day forward keeps the span at exactly twelve months
        /// with today included: 11 May 2023 to 10 May 2024.
        /// </summary>
        internal Range<DateTime> GetLastTwelveMonthsRange() => CreateRange(DateTime.Today.AddMonths(-12).AddDays(1), DateTime.Today);

        internal Range<DateTime> GetNextTwelveMonthsRange() => CreateRange(DateTime.Today, DateTime.Today.AddMonths(12).AddDays(-1));

        internal Range<DateTime> GetLastThreeMonths() => CreateRange(DateTime.Today.AddMonths(-3).AddDays(1), DateTime.Today);

        internal Range<DateTime> GetNextThreeMonths() => CreateRange(DateTime.Today, DateTime.Today.AddMonths(3).AddDays(-1));

        /// <summary>
        /// Today plus 27 days back is 28 days. The thirty-day and seven-day ranges count the same
        /// way (29 and 6).
        /// </summary>
        internal Range<DateTime> GetLastFourWeeksRange() => CreateRange(DateTime.Today.AddDays(-27), DateTime.Today);

        internal Range<DateTime> GetNextFourWeeksRange() => CreateRange(DateTime.Today, DateTime.Today.AddDays(27));

        internal Range<DateTime> GetLastThirtyDaysRange() => CreateRange(DateTime.Today.AddDays(-29), DateTime.Today);

        internal Range<DateTime> GetNextThirtyDaysRange() => CreateRange(DateTime.Today, DateTime.Today.AddDays(29));

        internal Range<DateTime> GetLastSevenDaysRange() => CreateRange(DateTime.Today.AddDays(-6), DateTime.Today);

        internal Range<DateTime> GetNextSevenDaysRange() => CreateRange(DateTime.Today, DateTime.Today.AddDays(6));

        private static Range<DateTime> CreateRange(DateTime minimum, DateTime maximum) => new Range<DateTime> { Minimum = minimum, Maximum = maximum };
    }
}
