/*
 * Sets up the "liland" lookup list: a window with a localized title and a two-column table, where
 * choosing a row hands back its lkzland value.
 */
using System;
using System.Collections.Generic;
using HorizontalAlignment = System.Windows.HorizontalAlignment;
using solvaFen.Enums;
using solvaFen.Models;
using ExeStart;
using dnI18n;
using zaldeTra;
using System.Windows;

namespace dnView.ViewModels.Liforms
{
    public sealed class LilandViewModel : BaseLiformViewModel
    {
        public override void Init(Object parameter)
        {
            Window.Id = "liland";
            Window.Title = dnI18n.Properties.Resources._twtliland;
            this.SelectedValueColumnNames = new System.Collections.Specialized.StringCollection() { "lkzland" };

            CanViewShowIfSingleRow = false;

            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>() {
                    new TableColumnModel("lkzlandkz") { },
                    new TableColumnModel("lkzland") { },
                }
            };

            // The first value of the call parameter becomes the table's filter value, so the list
            // opens already narrowed by whatever the caller passed first.
            Table.FilterValue = Services.ParameterService.GetFirstValueFromParamAsString(parameter);

        }
    }
}
