/*
 * Builds the KOKRVERS tab when Init runs: a window, a two-column table, and one NR control for
 * each column, in the same order.
 */
using static dnI18n.Properties.Resources;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    public sealed class TabKrversViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            // Only the name and the _twttabkrvers value are given here, as in the kokatdef tab.
            // Every other WindowModel argument takes its default.
            Window = new WindowModel("TABKRVERS", _twttabkrvers);
            Table = new TableModel("KOKRVERS", "")
            {
                Columns =
                [
                    new TableColumnModel("krvkey"),
                    new TableColumnModel("krvtext")
                ]
            };
            ViewControls =
            [
                new ControlModel("krvkey", ControlTypeCode.NR, null, "", null, true, null, null, null, 0, 1, 1, 1, false, true, false, false, true),
                new ControlModel("krvtext", ControlTypeCode.NR)
            ];
        }
    }
}
