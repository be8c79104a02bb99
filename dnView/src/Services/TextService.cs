/*
 * Builds the status-bar text for a table from its row counts, selection, sorting and column sum,
 * and the sorting description for one column.
 */
using solvaFen.Models;
using System.Linq;
using Resources = dnI18n.Properties.Resources;

namespace dnView.Services
{
    internal static class TextService
    {
        internal static string GetTableStatusText(TableModel table)
        {
            string message = string.Empty;
            // A table with no view or no rows gets an empty message.
            if (table.DataView?.Table?.Rows?.Count > 0)
            {
                //falls kein Wert summiert wurde
                if (table.ColumnSum == null)
                {
                    // Without a sum, the total row count comes first, then the filtered count only
                    // when the view hides rows, then the selection and sorting info. Example: 120
                    // rows with 30 visible gives Datensätze: 120   Gefiltert: 30.
                    message = string.Format("{0}: {1}", "Datensätze", table.DataView.Table.Rows.Count);

                    if (table.DataView.Count != table.DataView.Table.Rows.Count)
                    {
                        message += "   " + string.Format("{0}: {1}", "Gefiltert", table.DataView.Count);
                    }

                    if (table.SelectionCount > 0)
                    {
                        message += "   " + string.Format("{0}: {1}", Resources._tsg_996, table.SelectionCount);
                    }

                    if (!string.IsNullOrWhiteSpace(table.SortingInfo))
                    {
                        message += "   " + table.SortingInfo;
                    }
                }
                else
                {
                    // With a sum, only the visible count and the sum are shown, and the selection
                    // and sorting info are left out.
                    message = string.Format("{0}: {1}", "Datensätze", table.DataView.Count);
                    message += "   " + string.Format("{0}: {1}", Resources._tsg_272, table.ColumnSum);
                }
            }

            return message;
        }

        internal static string GetTableSortingInfo(TableColumnModel sortedColumn)
        {
            string message = string.Empty;

            // A null or empty SortDirection gives an empty string. Any direction other than
            // Descending gets the ascending text.
            if (sortedColumn?.SortDirection?.Length > 0)
            {
                string sortAscOrDescending = Resources._tsg_2989;
                if (sortedColumn.SortDirection == "Descending")
                {
                    sortAscOrDescending = Resources._tsg_2990;
                }

                message = sortedColumn.Caption + " " + sortAscOrDescending;
            }

            return message;
        }
    }
}
