/*
 * Builds the KOKATMA tab when Init runs: a window, a two-column table, and one NR control for each
 * column, with names matching the columns.
 */
using static dnI18n.Properties.Resources;
using solvaFen.Enums;
using solvaFen.Models;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabKatmaViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            // This four-argument WindowModel form passes an empty third argument and _tsg_37, the
            // same pair used by the KATLF and KATRE tabs.
            Window = new WindowModel("TABKATMA", _twtkokama, "", _tsg_37);
            Table = new TableModel("KOKATMA", "")
            {
                Columns =
                [
                    new TableColumnModel("KAKAT"),
                    new TableColumnModel("KATEXT")
                ]
            };
            ViewControls =
            [
                new ControlModel("KAKAT", ControlTypeCode.NR, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, true),
                new ControlModel("KATEXT", ControlTypeCode.NR, null, "", null, true)
            ];
        }
    }
}
