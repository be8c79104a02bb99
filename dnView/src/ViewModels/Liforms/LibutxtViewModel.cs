/*
 * Configures a list view model. Init sets the window id and title, names three selected-value
 * columns, and builds a table filtered by the parameter's second value. The first and third
 * columns have right-aligned cells, and the middle column keeps the default alignment.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;//for searching in visualtree
using System.Windows.Data;//for converter
using System.Windows.Media;//for searching in visualtree
using System.ComponentModel;//for celledit

using pelveRel;
using zaldeTra;
using solvaFen.Models;
using solvaFen.Enums;
using solvaFen.ViewModels;
using dnI18n.Properties;
using dnView.Services;

namespace dnView.ViewModels.Liforms
{
    public sealed class LibutxtViewModel : BaseLiformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "libutxt";
            Window.Title = Resources._twttxt;
            // The selected-value columns are listed in the same order as the table's columns:
            // kotnummer, kotext, kokto.
            SelectedValueColumnNames = new System.Collections.Specialized.StringCollection { "kotnummer", "kotext", "kokto" };
            // Only CanViewShowIfSingleRow is cleared here; IsViewAllowedToShowAllValues and
            // IsSilentWhenViewHasEmptyRows are not touched, so they keep whatever the base class
            // sets.
            CanViewShowIfSingleRow = false;
            Table = new TableModel(Window.Id)
            {
                FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2),
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("kotnummer")
                    {
                        HorizontalAlignmentCell = HorizontalAlignment.Right,
                    },
                    new TableColumnModel("kotext"),
                    new TableColumnModel("kokto")
                    {
                        HorizontalAlignmentCell = HorizontalAlignment.Right,
                    },
                },
            };
        }
    }
}
