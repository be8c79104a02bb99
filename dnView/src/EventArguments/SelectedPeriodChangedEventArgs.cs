/*
 * Event data pairing the previous and the new selected period. Each is a Range of DateTime values,
 * passed through the constructor and still settable afterwards.
 */
using solvaFen;

using System;

namespace dnView.EventArguments
{
    public class SelectedPeriodChangedEventArgs : EventArgs
    {
        #region Properties

        public Range<DateTime> OldSelectedPeriod { get; set; }

        public Range<DateTime> NewSelectedPeriod { get; set; }

        #endregion Properties

        #region Constructors

        public SelectedPeriodChangedEventArgs(Range<DateTime> oldSelectedPeriod, Range<DateTime> newSelectedPeriod)
        {
            OldSelectedPeriod = oldSelectedPeriod;
            NewSelectedPeriod = newSelectedPeriod;
        }

        #endregion Constructors
    }
}
