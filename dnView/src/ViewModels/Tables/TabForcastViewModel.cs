/*
 * Configures the view for the "koforcast" table when Init runs, with three columns and one edit
 * control per column in the same order.
 */
using static dnI18n.Properties.Resources;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// TabForcastViewModel erbt von BaseTabViewModel. Hat also alle Funktionalität und Eigenschaften von BaseTabViewModel, die hier gesetzt werden.
    /// </summary>
    public sealed class TabForcastViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            // Window is set before the Table and the controls, which is the same order the other
            // table view models use.
            Window = new WindowModel("tabforcast", _twttabforcast, "", _tsg_1495, "");
            Table = new TableModel("koforcast")
            {
                Columns = new List<TableColumnModel>()
                {
                    new TableColumnModel("kfckz"),
                    new TableColumnModel("kfcbez"),
                    new TableColumnModel("kfcproz")
                }
            };

            // "kfcbez" receives the initial focus, and the other two controls keep the settings of
            // the single-argument ControlModel constructor.
            ViewControls = new List<ControlModel>()
            {
                new ControlModel("kfckz"),
                new ControlModel("kfcbez", isFocused:true),
                new ControlModel("kfcproz")
            };
        }
    }
}
