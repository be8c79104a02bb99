/*
 * Event data holding the previous and the new selected date. Both are DateTime?, so either side
 * may be null, as when no date was or is selected.
 */
using System;

namespace dnView.EventArguments
{
    public class SelectedDateChangedEventArgs : EventArgs
    {
        #region Properties

        public DateTime? OldSelectedDate { get; set; }

        public DateTime? NewSelectedDate { get; set; }

        #endregion Properties

        #region Constructors

        public SelectedDateChangedEventArgs(DateTime? oldSelectedDate, DateTime? newSelectedDate)
        {
            OldSelectedDate = oldSelectedDate;
            NewSelectedDate = newSelectedDate;
        }

        #endregion Constructors
    }
}
