/*
 * Sets up an inform window that shows a table loaded through parameters and lets the user narrow
 * the loaded rows with two combo boxes. Init sets the window, the lookup controls, the columns and
 * the filter values, and registers two callbacks. Once the table loads, the lookup runs and the
 * handler is subscribed to lookup row changes. After each lookup, the distinct bllago1 and blkey
 * values of the loaded table fill the combo box lists. Each change to a lookup value then rebuilds
 * the DataView row filter.
 */
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;

namespace dnView.ViewModels.Informs
{
    class LiprlagoViewModel : BaseInformViewModel
    {
        /// <summary>
        /// These start empty so the combo boxes get a list before any data loads, and
        /// Get_Lookup_Filter does not filter while they stay empty.
        /// </summary>
        string[] ListeLagerOrt = new string[0];
        string[] ListeLagerArt = new string[0];

        public override void Init(object parameter)
        {
            // Parameters 3 and 4 appear in the title and are also added to FilterValueList further
            // down.
            string fromLocation = ParameterService.GetValueFromParamByNumberAsString(parameter, 3);
            string toLocation = ParameterService.GetValueFromParamByNumberAsString(parameter, 4);

            Window.LayoutSize = LayoutSizeCode.Size08;
            Window.Title = Resources._twtliprlago + " - " + fromLocation + " - " + toLocation;
            Window.Id = "liprlago";

            LookupControls = new List<ControlModel>()
            {
                new ControlModel("xLagerOrt", ControlTypeCode.ComboBoxList, Resources._tsg_207, "", listValues: ListeLagerOrt),
                new ControlModel("xLagerArt", ControlTypeCode.ComboBoxList, Resources._tsg_68, "",  listValues: ListeLagerArt)
            };

            Table = new TableModel(Window.Id);
            Table.Columns = new List<TableColumnModel>()
            {
                new TableColumnModel("bllager"),
                new TableColumnModel("bllago1"),
                new TableColumnModel("xMenge"),
                new TableColumnModel("xArtypAranummer"),
                new TableColumnModel("blwsname"),
                new TableColumnModel("blwsdatum"),
                new TableColumnModel("zeit"),
                new TableColumnModel("blkey"),
                new TableColumnModel("xxHinweis")
            };

            // Parameters 1 and 2 go to FilterValue and FilterValue2, and parameters 3 and 4 go to
            // FilterValueList in that order.
            Table.FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter);
            Table.FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 3));
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 4));

            // The lookup runs before the handler is subscribed, so the handler reacts only to
            // column changes made after this first lookup.
            AfterTableIsLoaded = new Action(() =>
            {
                LookupCommand_Execute(null);
                // Connect Events after search
                LookupRow.Table.ColumnChanged += Get_Lookup_Filter;
            });
            AfterLookupCommandExecuted = new Action(() =>
            {
                GetListValueFilter();
            });
        }

        /// <summary>
        /// LookupRow[0] is matched against bllago1 and LookupRow[1] against blkey, with one branch
        /// for each empty or filled combination. Single quotes are doubled to keep the literal
        /// valid, so "A'B" in the first value with the second empty gives " bllago1 = 'A''B'".
        /// </summary>
        void Get_Lookup_Filter(object sender, DataColumnChangeEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(LookupRow[0].ToString()) && string.IsNullOrWhiteSpace(LookupRow[1].ToString()))
            {
                Table.DataView.RowFilter = string.Empty;

                // Reset Filter when DataView is empty and DataTable is not empty
                if (Table.DataView != null && Table.DataView.Count == 0)
                {
                    // When both values are cleared and the view still shows no rows although the
                    // table has some, a new DataView over the same table replaces it.
                    if (Table.DataView.Table.Rows.Count > 0)
                    {
                        Table.DataView = new DataView(Table.DataView.Table);
                    }
                }
            }
            else if (!string.IsNullOrWhiteSpace(LookupRow[0].ToString()) && string.IsNullOrWhiteSpace(LookupRow[1].ToString()))
            {
                if (ListeLagerOrt.Length != 0 && !string.IsNullOrWhiteSpace (LookupRow[0].ToString()))
                {
                    string filterExpr = string.Format(" bllago1 = '{0}'", LookupRow[0].ToString().Replace("'", "''"));
                    Table.DataView.RowFilter = filterExpr;
                }
            }
            else if (string.IsNullOrWhiteSpace(LookupRow[0].ToString()) && !string.IsNullOrWhiteSpace(LookupRow[1].ToString()))
            {
                if (ListeLagerArt.Length != 0 && !string.IsNullOrWhiteSpace(LookupRow[1].ToString()))
                {
                    string filterExpr = string.Format(" blkey = '{0}'", LookupRow[1].ToString().Replace("'", "''"));
                    Table.DataView.RowFilter = filterExpr;
                }
            }
            else if (!string.IsNullOrWhiteSpace(LookupRow[0].ToString()) && !string.IsNullOrWhiteSpace(LookupRow[1].ToString()))
            {
                // With both values filled, only ListeLagerArt is checked for being non-empty.
                if (ListeLagerArt.Length != 0 && !string.IsNullOrWhiteSpace(LookupRow[1].ToString()))
                {
                    string filterExpr = string.Format(" bllago1 = '{0}' AND blkey = '{1}'", LookupRow[0].ToString().Replace("'", "''"), LookupRow[1].ToString().Replace("'", "''"));
                    Table.DataView.RowFilter = filterExpr;
                }
            }
        }

        private void GetListValueFilter()
        {
            if (Table.DataView != null && Table.DataView.Count > 0)
            {
                // Values come from the underlying table rather than the filtered view, so the
                // lists hold every loaded value, distinct and sorted. The lists are refreshed only
                // while the view shows at least one row.
                ListeLagerOrt = Table.DataView.Table.AsEnumerable().Select(x => x.Field<string>("bllago1")).Distinct().OrderBy(q => q).ToArray();
                ListeLagerArt = Table.DataView.Table.AsEnumerable().Select(x => x.Field<string>("blkey")).Distinct().OrderBy(q => q).ToArray();

                if (LookupControls != null)
                {
                    foreach (ControlModel lookupControl in LookupControls)
                    {
                        // The fields are replaced with new arrays rather than changed in place, so
                        // each control must be handed the new reference. Any control whose name
                        // lacks "xLagerOrt" gets the blkey list.
                        lookupControl.ListValues = lookupControl.Name.Contains("xLagerOrt") ? ListeLagerOrt : ListeLagerArt;
                    }
                }
            }
        }
    }
}
