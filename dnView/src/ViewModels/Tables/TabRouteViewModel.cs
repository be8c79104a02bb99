/*
 * Describes a table-maintenance tab. Init fills the inherited Window, Table and ViewControls with
 * three things: the window identity, the four grid columns of the KOROUTE table, and the matching
 * edit controls, listed in the same field order.
 */
using System.Collections.Generic;
using System.Windows;
using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    public sealed class TabRouteViewModel : BaseTabViewModel
    {
        #region Methods

        public override void Init(object parameter)
        {
            Window
                = new WindowModel("TABROUTE",
                    Resources._twttabroute, "", Resources._tsg_107, "");

            Table
                = new TableModel("KOROUTE")
                {
                    Columns
                        = new List<TableColumnModel>
                        {
                            new TableColumnModel("krokz"),
                            new TableColumnModel("krobez"),
                            new TableColumnModel("krolager"),
                            new TableColumnModel("krofarbe", label: "", type: ControlTypeCode.ComboBox),
                        }
                };

            ViewControls = new List<ControlModel>
            {
                new ControlModel("krokz", isFocused: true, isKey: true),
                new ControlModel("krobez"),
                new ControlModel("krolager"),
                new ControlModel("krofarbe", type: ControlTypeCode.ComboBox),
            };
        }

        #endregion
    }
}
