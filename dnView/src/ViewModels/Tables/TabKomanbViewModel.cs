/*
 * Builds the KOKOMANB tab when Init runs: a window, a two-column table, and one NR control for
 * each column, in column order.
 */
using static dnI18n.Properties.Resources;
using solvaFen.Enums;
using solvaFen.Models;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabKomanbViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("TABKOMANB", _twttabkomanb, "", _tsg_107);
            Table = new TableModel("KOKOMANB", "")
            {
                Columns =
                [
                    new TableColumnModel("kombkey"),
                    new TableColumnModel("kombtext")
                ]
            };
            ViewControls =
            [
                new ControlModel("kombkey", ControlTypeCode.NR, null, "", null, true, null, null, null, 0, 1, 1, 1, false, true, false, false, true),
                new ControlModel("kombtext", ControlTypeCode.NR)
            ];
        }
    }
}
