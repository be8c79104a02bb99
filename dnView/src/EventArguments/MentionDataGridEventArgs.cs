/*
 * Routed event data that names a table event code and the column it concerns, with an untyped Data
 * payload. All three values are assigned after construction.
 */
using solvaFen.Enums;
using solvaFen.Models;

using System.Windows;

namespace dnView.EventArguments
{
    internal class MentionDataGridEventArgs : RoutedEventArgs
    {
        #region Properties

        public TableEventCode Event { get; set; }

        public TableColumnModel TableColumn { get; set; }

        public object Data { get; set; }

        #endregion Properties


        #region Constructors

        public MentionDataGridEventArgs(RoutedEvent routedEvent) : base(routedEvent)
        {
        }

        #endregion Constructors
    }
}
