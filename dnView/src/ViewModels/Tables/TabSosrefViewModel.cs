/*
 * Configures a tab for the kososref table. Init sets the window, two grid columns and three edit
 * controls, one of which is not shown in the grid.
 */
using System.Collections.Generic;
using System.Windows;
using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    public sealed class TabSosrefViewModel : BaseTabViewModel
    {
        #region Methods

        public override void Init(object parameter)
        {
            Window
                = new WindowModel("TABSOSREF",
                    Resources._twttabsosref, "", Resources._tsg_3769, "");

            Table
                = new TableModel("kososref")
                {
                    Columns
                        = new List<TableColumnModel>
                        {
                            new TableColumnModel("lrsosrefid"),
                            new TableColumnModel("lrsosdesc"),
                        }
                };

            ViewControls = new List<ControlModel>
            {
                new ControlModel("lrsosrefid", isKey: true),
                new ControlModel("lrsosdesc", isFocused: true),
                new ControlModel("lrsosid", valueIndex: 0, valueConverter: new Converters.ListCountDownConverter("_aSosrefLrsosid")),
            };
        }

        #endregion
    }
}
