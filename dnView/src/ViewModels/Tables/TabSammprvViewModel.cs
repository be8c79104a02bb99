/*
 * Configures a tab for the KOSAMMPRV table. Init sets the window, four grid columns and the edit
 * controls, and the two fields kswplzvon and kswplzbis are shown side by side in one group panel
 * instead of as separate rows.
 */
using System.Collections.Generic;
using System.Windows;
using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    public sealed class TabSammprvViewModel : BaseTabViewModel
    {
        #region Methods

        public override void Init(object parameter)
        {
            Window
                = new WindowModel("TABSAMMPRV",
                    Resources._twtkosammprv, "", Resources._tmzkosammpr, "");

            Table
                = new TableModel("KOSAMMPRV")
                {
                    Columns
                        = new List<TableColumnModel>
                        {
                            new TableColumnModel("kswid"),
                            new TableColumnModel("kswvart"),
                            new TableColumnModel("kswplzvon"),
                            new TableColumnModel("kswplzbis"),
                        }
                };

            var lists
                = new List<ControlModel>
                {
                    new ControlModel("kswid", isFocused: true, isKey: true),
                    new ControlModel("kswvart"),
                    new ControlModel("PanelPlzVonBis", type: ControlTypeCode.Group,
                        controls: new List<ControlModel>
                        {
                            new ControlModel("kswplzvon", labelPosition: 1),
                            new ControlModel("kswplzbis", labelPosition: 2),
                        }),
                };

            ViewControls = lists;
        }

        #endregion
    }
}
