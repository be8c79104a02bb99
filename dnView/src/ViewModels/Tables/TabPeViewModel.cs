/*
 * Configures the table screen for "KOPE" with two columns, "KOPE" and "KOPTEXT", listed once for
 * the grid and once as detail controls. The names here are upper case, unlike those in the sibling
 * screens.
 */
using dnI18n;
using dnView.Factories;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabPeViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("TABPE", dnI18n.Properties.Resources._tsg_546, "", dnI18n.Properties.Resources._tsg_203, "", true, true, true);


            // The table and its first column share the name "KOPE".
            Table = new TableModel("KOPE")
            {
                Columns = new List<TableColumnModel>()
                {
                    new TableColumnModel("KOPE", "", ControlTypeCode.None, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true),
                    new TableColumnModel("KOPTEXT", "", ControlTypeCode.None, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true),
                }
            };


            // Only the "KOPE" control gets true as its eighteenth argument, matching the first
            // control in the other screens.
            ViewControls = new List<ControlModel>()
            {
                new ControlModel("KOPE", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, true, true) { },
                new ControlModel("KOPTEXT", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true) { },
            };
        }
    }
}
