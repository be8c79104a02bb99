/*
 * Sets up a list window for connection errors, with its display flags and a five-column table.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using solvaFen.Enums;
using solvaFen.Models;
using solvaFen.ViewModels;

namespace dnView.ViewModels.Liforms
{
    internal class LiinerrconViewModel : BaseLiformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "liinerrcon";
            Window.Title = "Connection-Fehler in letzten 30 Tagen";
            IsViewAllowedToShowAllValues = true;
            CanViewShowIfSingleRow = false;
            IsSilentWhenViewHasEmptyRows = true;
            // A selected row yields its "xsatzid" value, and that column is not one of the
            // displayed columns.
            SelectedValueColumnNames = new StringCollection {"xsatzid"};

            #region Table
            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>
                {
                    new("pecttime"),
                    new("pecuser"),
                    new("pecmodul"),
                    new("pecrechner"),
                    new("pecapp"),
                }
            };

            #endregion
        }
    }
}
