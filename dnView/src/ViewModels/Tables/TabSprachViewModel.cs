/*
 * Configures a tab for the KOSPRACH table. Init sets the window, six grid columns and six edit
 * controls that list the same fields in the same order, so the grid and the form match field for
 * field.
 */
using System.Collections.Generic;
using System.Windows;
using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    public sealed class TabSprachViewModel : BaseTabViewModel
    {
        #region Methods

        public override void Init(object parameter)
        {
            Window
                = new WindowModel("TABSPRACH",
                    Resources._twtsprach, "", Resources._tsg_1951, "");

            Table
                = new TableModel("KOSPRACH")
                {
                    Columns
                        = new List<TableColumnModel>
                        {
                            new TableColumnModel("kospid"),
                            new TableColumnModel("kospkz"),
                            new TableColumnModel("kospbez"),
                            new TableColumnModel("kospdez"),
                            new TableColumnModel("kospgrup"),
                            new TableColumnModel("kospdatum"),
                        }
                };

            // Only kospid is marked as the key; the other five controls keep the ControlModel
            // defaults apart from the focus flag on kospbez.
            ViewControls = new List<ControlModel>
            {
                new ControlModel("kospid", isKey: true),
                new ControlModel("kospkz"),
                new ControlModel("kospbez", isFocused: true),
                new ControlModel("kospdez"),
                new ControlModel("kospgrup"),
                new ControlModel("kospdatum"),
            };
        }

        #endregion
    }
}
