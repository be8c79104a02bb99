/*
 * Chooses a scroll bar setting from two bound values, a DataRow and a List of ControlModel, using
 * field definitions stored on the row's table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using pelveRel;
using dnView.Extensions;
using solvaFen.Models;

namespace dnView.Converters
{
    public class ExtendedPropToScrollbarState : MultiConverterMarkupExtension<DataRowToControlConverter>
    {
        public override object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            DataRow row;
            List<ControlModel> controls;
            if ((row = values[0] as DataRow) != null && (controls = values[1] as List<ControlModel>) != null)
            {
                if (row.Table.ExtendedProperties?.ContainsKey("EXTPROP_FelderDef") == true)
                {
                    var columnDefinitions = row.Table.ExtendedProperties["EXTPROP_FelderDef"] as DDtabFelderDef;

                    // Disabled needs every control's name to be a key in the definitions with a
                    // text type, and an empty control list also passes. Any other case, including
                    // missing inputs or a table without definitions, falls through to Hidden.
                    if (controls.TrueForAll(x => columnDefinitions.ContainsKey(x.Name) && columnDefinitions[x.Name].fIsTypeText()))
                    {
                        return ScrollBarVisibility.Disabled;

                    }
                }
            }


            return ScrollBarVisibility.Hidden;
        }
    }
}
