/*
 * Configures the view for the "koeksperr" table when Init runs, listing seven grid columns and
 * seven matching edit controls.
 */
using static dnI18n.Properties.Resources;
using solvaFen.Models;
using System.Collections.Generic;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// TabEksperrViewModel erbt von BaseTabViewModel. Hat also alle Funktionalität und Eigenschaften von BaseTabViewModel, die hier gesetzt werden.
    /// </summary>
    public sealed class TabEksperrViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            // The window uses the same _tsg_107 resource as the gark table view.
            Window = new WindowModel("tabeksperr", _twttabeksperr, "", _tsg_107, "");
            // Each column name also appears exactly once among the controls below.
            Table = new TableModel("koeksperr")
            {
                Columns = new List<TableColumnModel>()
                {
                    new TableColumnModel("koespkey"),
                    new TableColumnModel("koesptext"),
                    new TableColumnModel("koespbea"),
                    new TableColumnModel("koespdruck"),
                    new TableColumnModel("koesppos"),
                    new TableColumnModel("koespapp"),
                    new TableColumnModel("koesploe"),
                }
            };

            // The controls follow a different order than the columns: "koesploe" and "koesppos"
            // come before "koespdruck" and "koespapp", which are marked read-only. "koesptext"
            // starts focused and gets a column width of 2.
            ViewControls = new List<ControlModel>()
            {
                new ControlModel("koespkey"),
                new ControlModel("koesptext", isFocused: true, columnWidth: 2),
                new ControlModel("koespbea"),
                new ControlModel("koesploe"),
                new ControlModel("koesppos"),
                new ControlModel("koespdruck", isOnlyRead:true),
                new ControlModel("koespapp", isOnlyRead:true)
            };
        }
    }
}
