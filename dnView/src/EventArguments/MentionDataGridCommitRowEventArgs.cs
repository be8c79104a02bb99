/*
 * Routed event data for a committed data grid row. It carries the changed row, the original row
 * and an optional record name, along with a settable status and an error message.
 */
using System.Data;
using System.Windows;

namespace dnView.EventArguments
{
    /// <summary>
    /// Provides data for an entity commit event.
    /// </summary>
    public class MentionDataGridCommitRowEventArgs : RoutedEventArgs
    {
        /// <summary>
        /// The flag values are powers of two, so statuses can be combined, e.g. Error |
        /// ValidationError gives 6.
        /// </summary>
        [System.Flags]
        public enum RowActionStatus
        {
            Commit = 1,
            Error = 2,
            ValidationError = 4
        }

        #region Properties

        /// <summary>
        /// Set only by the row constructor; it is null when the routed-event-only constructor is
        /// used or when no name is passed.
        /// </summary>
        public string EditedRecordName { get; }

        public DataRow OriginalRow { get; set; }

        public DataRow ChangedRow { get; set; }

        public object ErrorMessage { get; set; }

        /// <summary>
        /// Starts as Commit, so an event whose status no one changes reports a plain commit.
        /// </summary>
        public RowActionStatus State { get; set; } = RowActionStatus.Commit;

        #endregion Properties

        #region Constructors

        public MentionDataGridCommitRowEventArgs(RoutedEvent routedEvent) : base(routedEvent)
        {
        }

        public MentionDataGridCommitRowEventArgs(DataRow changedRow, DataRow originalRow, RoutedEvent args, string editedRecordName = null)
          : this(args)
        {
            EditedRecordName = editedRecordName;
            ChangedRow = changedRow;
            OriginalRow = originalRow;

            RoutedEvent = args;
        }

        #endregion Constructors
    }
}
