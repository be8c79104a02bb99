/*
 * Builds the KOEKUPD tab when Init runs: a window, a two-column table, and one NR control per
 * column, named as in the table.
 */
using static dnI18n.Properties.Resources;
using solvaFen.Enums;
using solvaFen.Models;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabKoekupdViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            // This passes _tsg_107 in the fourth position, the same value the KOMANB tab uses.
            Window = new WindowModel("TABKOEKUPD", _twttabkoekupd, "", _tsg_107);
            Table = new TableModel("KOEKUPD", "")
            {
                Columns =
                [
                    new TableColumnModel("koeukey"),
                    new TableColumnModel("koeutext")
                ]
            };
            ViewControls =
            [
                new ControlModel("koeukey", ControlTypeCode.NR, null, "", null, true, null, null, null, 0, 1, 1, 1, false, true, false, false, true),
                new ControlModel("koeutext", ControlTypeCode.NR)
            ];
        }
    }
}
