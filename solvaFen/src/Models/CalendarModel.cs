/*
 * Plain settings and selection state for a calendar: nine months shown by default, and either a
 * single date or a date range.
 */
namespace solvaFen.Models;
public class CalendarModel
{
    public int NumberOfMonths { get; set; } = 9;
    public bool HasPeriodSelection { get; set; }
    public string DateTimeStringFormat { get; set; }
    public Range<DateTime> SelectedDateRange { get; set; }
    public DateTime? SelectedDate { get; set; }
    public bool DateIsSelected { get; set; }
    public bool PeriodIsSelected { get; set; }
}
