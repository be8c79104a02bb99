/*
 * Builds the KOKOBAR tab when Init runs: a window, a three-column table, and one NR control for
 * each column, spelled and ordered as the columns.
 */
using static dnI18n.Properties.Resources;
using solvaFen.Enums;
using solvaFen.Models;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabKobarViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            // _tsg_659 fills the fourth argument that the KAT tabs fill with _tsg_37.
            Window = new WindowModel("TABKOBAR", _twtkobar, "", _tsg_659);
            Table = new TableModel("KOKOBAR", "")
            {
                Columns =
                [
                    new TableColumnModel("koobkat"),
                    new TableColumnModel("koobtext"),
                    new TableColumnModel("koobrfprod")
                ]
            };
            // The argument pattern matches KATLF: the long form on the first control, a sixth
            // argument of true on the text control, and defaults on the last.
            ViewControls =
            [
                new ControlModel("koobkat", ControlTypeCode.NR, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, true),
                new ControlModel("koobtext", ControlTypeCode.NR, null, "", null, true),
                new ControlModel("koobrfprod", ControlTypeCode.NR)
            ];
        }
    }
}
