/*
 * Configures the "lilfan" selection list, which hands back lalfdnr for the chosen row. Positional
 * values in the call parameter drive the form: the third value picks the title variant and the
 * primary filter, and the second always feeds the secondary filter.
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
    public sealed class LilfanViewModel : BaseLiformViewModel
    {

        #region Public =========================================================
        public override void Init(Object parameter)
        {
            Window.Id = "lilfan";
            Window.Title = dnI18n.Properties.Resources._tsg_669;
            this.SelectedValueColumnNames = new System.Collections.Specialized.StringCollection() { "lalfdnr" };

            // Values are read by position: value 3 is used for both the title choice and
            // FilterValue, and value 2 only for FilterValue2.
            string fnummer = Services.ParameterService.GetValueFromParamByNumberAsString(parameter, 3);
            string ccheck2 = Services.ParameterService.GetValueFromParamByNumberAsString(parameter, 2);

            // Only the exact strings "Z" and "S" swap the title; any other value, empty included,
            // keeps the _tsg_669 title set above.
            if (fnummer == "Z")
            {
                Window.Title = dnI18n.Properties.Resources._twtlilfza;
            }
            else if (fnummer == "S")
            {
                Window.Title = dnI18n.Properties.Resources._twtlilfsa;
            }

            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>() {
                    new TableColumnModel("laakenn") { },
                    new TableColumnModel("lalfdnr") { },
                    new TableColumnModel("xName") { },
                    new TableColumnModel("adstrasse") { },
                    new TableColumnModel("xPlzOrt") { },
                }
            };

            // A blank third value leaves FilterValue as TableModel set it, so no primary filter is
            // forced.
            if (!string.IsNullOrWhiteSpace(fnummer))
            {
                Table.FilterValue = fnummer;
            }
            // Set without a check, so an empty or missing second value is passed through as it is.
            Table.FilterValue2 = ccheck2;

        }
        #endregion ====================================================
    }
}
