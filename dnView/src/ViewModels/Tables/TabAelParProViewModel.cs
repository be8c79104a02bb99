/*
 * Configures a table view: Init sets the window, the table with its columns, and three edit
 * controls, then registers a handler that resets the "ararchiv" filter after the table loads.
 */
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Data;
using System.Linq;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// View Model for: Artikel Parameter Pro
    /// </summary>
    internal sealed class TabAelParProViewModel : BaseTabViewModel
    {
        /// <summary>
        /// Builds the window, table, controls and load handler in that order; the handler is only
        /// attached here and runs later, after the table has loaded.
        /// </summary>
        public override void Init(object parameter)
        {
            Window = new WindowModel(
                "tabaelparpro",
                Resources._twtaelparpro);

            Table = new TableModel
                ("koaelparpro")
            {
                Columns = new System.Collections.Generic.List<TableColumnModel>()
                {
                    new TableColumnModel("aranummer"),
                    new TableColumnModel("arben"),
                    new TableColumnModel("bppkz"),
                    new TableColumnModel("bppmaxmenge"),
                    new TableColumnModel("ararchiv", "", ControlTypeCode.CheckBoxCenter)
                }
            };

            // A second "aranummer" column is appended after the list above, and its text is the
            // type prefix followed by the article number, e.g. "A" and "1234" give "A1234".
            Table.Columns.Add(new TableColumnModel("aranummer")
            {
                ValueSelector = row => row.Field<string>("artyp") + row.Field<string>("aranummer")
            });

            ViewControls = new System.Collections.Generic.List<ControlModel>()
            {
                new ControlModel("bppidnr"),
                new ControlModel("bppkz"),
                new ControlModel("bppmaxmenge")
            };

            // Runs after every table load, so the "ararchiv" filter returns to showing all states
            // on each load.
            AfterTableIsLoaded += () =>
            {
                // The setting is found by a case-insensitive name match; SingleOrDefault throws if
                // two settings match, and passes null when none does.
                TableFilterService.ActivateBooleanFilter(User.Settings.TableColumns
                    .SingleOrDefault(x => x.Name.ToLower() == "ararchiv"), BooleanFilterState.All);
            };

        }
    }
}
