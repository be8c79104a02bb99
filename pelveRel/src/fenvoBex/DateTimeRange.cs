using System;
using System.Linq;

namespace fenvoBex
{
    /// <summary>
    /// 
    /// Model zur Filterung (von - bis) per Datum Bereiech (Beleg
    /// 
    /// 
    /// </summary>
    public class DateTimeRange
    {
        /// <summary>
        /// Anfangs Datum
        /// </summary>
        public DateTime? DateFrom { get; set; }

        /// <summary>
        /// END Datum
        /// </summary>
        public DateTime? DateTo { get; set; }

        /// <summary>
        /// Gesammt Filterung
        /// </summary>
        public TimeSpan DateTimeSpan => DateTo.Value - DateFrom.Value;

        /// <summary>
        /// Monat Filterung (Wieviel Monate in Gesammt
        /// </summary>
        public int MonthRange => Math.Abs((12 * (DateFrom.Value.Year - DateTo.Value.Year)) + DateFrom.Value.Month - DateTo.Value.Month);

        /// <summary>
        /// Jahret Filterung 
        /// </summary>
        public int YearRange => DateTo.Value.Year - DateFrom.Value.Year;

        /// <summary>
        /// Konstuktor + Belegung, wenn Wert vorhanden mit Datum
        /// </summary>
        /// <param name="from">Von</param>
        /// <param name="to">Bis nummer</param>
        public DateTimeRange(DateTime? from = null, DateTime? to = null)
        {
            // Both bounds may stay null, yet DateTimeSpan, MonthRange and YearRange read Value and
            // throw InvalidOperationException unless both are set.
            DateFrom = from;
            // MonthRange is absolute, so from 2023-11 to 2024-02 gives |12*(-1) + 11 - 2| = 3,
            // while YearRange is signed and counts calendar years only, giving 1 here.
            DateTo = to;
        }

    }
}
