/*
 * Defines the load-time screen for the vsupsepp table: a window descriptor, a grid of seven
 * columns (ueppgew and ueppzone1 to ueppzone6) and one form control per column in the same order.
 * Init ignores its parameter and overwrites Window, Table and ViewControls with new objects on
 * each call.
 */
using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabVsabweppViewModel : BaseTabViewModel
    {
        /// <summary>
        /// Inits non persistent fields (on load).
        /// </summary>
        /// <param name="parameter">optional parameter</param>
        public override void Init(object parameter)
        {
            // Resource names are written fully qualified here even though dnI18n.Properties is
            // imported; both forms reach the same Resources class.
            Window = new WindowModel("tabvsupsepp", dnI18n.Properties.Resources._twtupsepp, "", dnI18n.Properties.Resources._tcbupsepp, "", true, true, true, "", "");
            // Every column passes an empty second argument, control type None and stretched
            // alignment, so the seven columns differ only by field name.
            Table = new TableModel("vsupsepp", "", null, null, "", "") 
            {
                Columns = new System.Collections.Generic.List<TableColumnModel>()
                {
                    new TableColumnModel("ueppgew", "",      ControlTypeCode.None,       HorizontalAlignment.Stretch),
                    new TableColumnModel("ueppzone1", "",    ControlTypeCode.None,       HorizontalAlignment.Stretch),
                    new TableColumnModel("ueppzone2", "",    ControlTypeCode.None,       HorizontalAlignment.Stretch),
                    new TableColumnModel("ueppzone3", "",    ControlTypeCode.None,       HorizontalAlignment.Stretch),
                    new TableColumnModel("ueppzone4", "",    ControlTypeCode.None,       HorizontalAlignment.Stretch),
                    new TableColumnModel("ueppzone5", "",    ControlTypeCode.None,       HorizontalAlignment.Stretch),
                    new TableColumnModel("ueppzone6", "",    ControlTypeCode.None,       HorizontalAlignment.Stretch),
                },
            };
            // All seven controls pass 0 as the tenth argument and share the same arguments, except
            // that ueppgew passes true in the flag where the zone controls pass false. Adding a
            // zone means adding both a column above and a control here.
            ViewControls = new System.Collections.Generic.List<ControlModel>()
            {
                    new ControlModel("ueppgew", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, true, true, 0, ""),
                    new ControlModel("ueppzone1", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, ""),
                    new ControlModel("ueppzone2", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, ""),
                    new ControlModel("ueppzone3", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, ""),
                    new ControlModel("ueppzone4", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, ""),
                    new ControlModel("ueppzone5", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, ""),
                    new ControlModel("ueppzone6", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, ""),
            };
        }
    }
}
