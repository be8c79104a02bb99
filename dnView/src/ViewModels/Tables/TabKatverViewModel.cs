/*
 * Builds the kokatver tab when Init runs: a window, a two-column table, and one NR control for
 * each column, named as in the table.
 */
using static dnI18n.Properties.Resources;
using solvaFen.Enums;
using solvaFen.Models;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabKatverViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            // The fourth argument is _tmzkokatver, where the neighbouring tabs pass a _tsg_ value.
            Window = new WindowModel("TABKATVER", _twtkokatver, "", _tmzkokatver);
            Table = new TableModel("kokatver", "")
            {
                Columns =
                [
                    new TableColumnModel("kkvkat"),
                    new TableColumnModel("kkvprio")
                ]
            };
            ViewControls =
            [
                new ControlModel("kkvkat", ControlTypeCode.NR, null, "", null, true, null, null, null, 0, 1, 1, 1, false, true, false, false, true),
                new ControlModel("kkvprio", ControlTypeCode.NR)
            ];
        }
    }
}
