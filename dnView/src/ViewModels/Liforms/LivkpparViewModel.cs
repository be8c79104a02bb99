/*
 * Configures the "livkppar" list, which is filtered by the first parameter value and shows the
 * aapbez and aapbem columns.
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
    internal sealed class LivkpparViewModel : BaseLiformViewModel
    {
        public override void Init(Object parameter)
        {
            Window.Id = "livkppar";
            Window.Title = dnI18n.Properties.Resources._twtlivkppar;
            // Two values are handed back for the chosen row, aapid and aapbez, even though aapid
            // is not among the displayed columns.
            SelectedValueColumnNames = new System.Collections.Specialized.StringCollection() { "aapid", "aapbez" };

            Table = new TableModel(Window.Id)
            {
                FilterValue = Services.ParameterService.GetFirstValueFromParamAsString(parameter),
                Columns = new List<TableColumnModel>() {
                    new TableColumnModel("aapbez") { },
                    new TableColumnModel("aapbem") { },
                }
            };

        }
    }
}
