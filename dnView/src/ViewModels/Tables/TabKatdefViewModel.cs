/*
 * Builds the tab for the kokatdef table when Init runs, filling the Window, Table and ViewControls
 * properties inherited from BaseTabViewModel.
 */
using static dnI18n.Properties.Resources;
using solvaFen.Enums;
using solvaFen.Models;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabKatdefViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabkatdef", _twtkokatdef);
            Table = new TableModel("kokatdef", "")
            {
                Columns =
                [
                    new TableColumnModel("itkat"),
                    new TableColumnModel("itkatdef"),
                    new TableColumnModel("katext")
                ]
            };
            // There is one NR control per table column, spelled exactly as the column name and
            // listed in the same order.
            ViewControls =
            [
                new ControlModel("itkat", ControlTypeCode.NR),
                new ControlModel("itkatdef", ControlTypeCode.NR),
                new ControlModel("katext", ControlTypeCode.NR)
            ];
        }
    }
}
