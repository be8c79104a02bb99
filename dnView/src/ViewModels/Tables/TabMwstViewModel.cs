/*
 * Configures a table screen for "kostsatz". Init builds the window description, the grid columns
 * and the detail controls, all keyed by the same four column names. It stores them in properties
 * inherited from BaseTabViewModel. Unlike the other table screens here, it also sets
 * IsChangedDataNoticeEnabled.
 */
using dnI18n;
using dnView.Factories;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabMwstViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            // The window id "tabmwst" and both resource texts are fixed. The empty strings and
            // three true flags follow the same pattern as the neighbouring screens.
            Window = new WindowModel("tabmwst", dnI18n.Properties.Resources._twtkomwst, "", dnI18n.Properties.Resources._tsg_67, "", true, true, true);

            IsChangedDataNoticeEnabled = true;


            // Every column gets identical settings, so the four columns differ only in the name
            // they bind to.
            Table = new TableModel("kostsatz")
            {
                Columns = new List<TableColumnModel>()
                {
                    new TableColumnModel("kossid", "", ControlTypeCode.None, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true),
                    new TableColumnModel("kossdat", "", ControlTypeCode.None, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true),
                    new TableColumnModel("kosssatz", "", ControlTypeCode.None, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true),
                    new TableColumnModel("kosslandkz", "", ControlTypeCode.None, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true),
                }
            };


            // Only the "kossid" control gets a longer argument list and true as its eighteenth
            // argument. The other three share one identical argument set.
            ViewControls = new List<ControlModel>()
            {
                new ControlModel("kossid", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, true, true, 0, "", false, null, true, "", null, null, true, false, 0, 1) { },
                new ControlModel("kossdat", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true) { },
                new ControlModel("kosssatz", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true) { },
                new ControlModel("kosslandkz", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true) { },
            };
        }
    }
}
