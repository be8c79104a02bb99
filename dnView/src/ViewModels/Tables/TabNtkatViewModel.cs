/*
 * Sets up a table screen over "kontkat" with a single column, "ntkat", used as both the only grid
 * column and the only detail control. Init assigns Window, Table and ViewControls in turn.
 */
using dnI18n;
using dnView.Factories;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabNtkatViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabntkat", dnI18n.Properties.Resources._twttabntkat, "", dnI18n.Properties.Resources._tsg_37, "", true, true, true);


            Table = new TableModel("kontkat")
            {
                Columns = new List<TableColumnModel>()
                {
                    new TableColumnModel("ntkat", "", ControlTypeCode.None, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true),
                }
            };


            // This control passes true as its eighteenth argument, as the first control does in
            // the other screens here.
            ViewControls = new List<ControlModel>()
            {
                new ControlModel("ntkat", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, true, true) { },
            };
        }
    }
}
