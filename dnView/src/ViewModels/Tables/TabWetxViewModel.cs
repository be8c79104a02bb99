/*
 * Init configures the window, a two-column grid over "kowetx" and matching detail controls, with
 * no callbacks.
 */
using System.Collections.Generic;
using System.Windows;

using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    public sealed class TabWetxViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabwetx", Resources._twttabwetx, "", Resources._tsg_107, "", true, true, true);

            Table = new TableModel("kowetx")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("kowekey"),
                    new TableColumnModel("kowetext")
                }
            };

            // The first field gets initial focus, while only the second is flagged as required.
            ViewControls = new List<ControlModel>
            {
                new ControlModel("kowekey", isFocused: true),
                new ControlModel("kowetext", isRequired: true)
            };
        }
    }
}
