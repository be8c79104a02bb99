/*
 * Init configures the window, a two-column grid over "KOWMKAT" and three detail controls, with no
 * callbacks.
 */
using System.Collections.Generic;
using System.Windows;

using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    public sealed class TabWmkatViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("TABWMKAT", Resources._twttabwmkat, "", Resources._tsg_866, "", true, true, true);

            Table = new TableModel("KOWMKAT")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("WMKAT"),
                    new TableColumnModel("WMARCHIV")
                }
            };

            // The form has one field more than the grid: WMNOTIZEN can be edited here but is not a
            // grid column, and WMKAT gets initial focus.
            ViewControls = new List<ControlModel>
            {
                new ControlModel("WMKAT", isFocused: true),
                new ControlModel("WMNOTIZEN"),
                new ControlModel("WMARCHIV")
            };
        }
    }
}
