/*
 * Builds the KOKATRE tab when Init runs: a window, a two-column table with KAKAT and KATEXT, and a
 * matching NR control for each column.
 */
using static dnI18n.Properties.Resources;
using solvaFen.Enums;
using solvaFen.Models;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabKatreViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("TABKATRE", _twtkatre, "", _tsg_37);
            Table = new TableModel("KOKATRE", "")
            {
                Columns =
                [
                    new TableColumnModel("KAKAT"),
                    new TableColumnModel("KATEXT")
                ]
            };
            // The controls repeat the KATMA tab's settings exactly: the long form for KAKAT and a
            // sixth argument of true for KATEXT.
            ViewControls =
            [
                new ControlModel("KAKAT", ControlTypeCode.NR, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, true),
                new ControlModel("KATEXT", ControlTypeCode.NR, null, "", null, true)
            ];
        }
    }
}
