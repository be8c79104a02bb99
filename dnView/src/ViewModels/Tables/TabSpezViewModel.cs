/*
 * Sets up a one-field table view for "kospez", using that field for the window's single grid
 * column and edit control.
 */
using System.Collections.Generic;
using dnI18n.Properties;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    public sealed class TabSpezViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabspez", Resources._twttabspez, "", "", "", true, true, true, "", "");
            Table = new TableModel("kospez", "", null, null, "", "")
            {
                Columns = new List<TableColumnModel> { TabModels.Column("kospez") }
            };
            // The single control is not marked as a key or as required.
            ViewControls = new List<ControlModel> { TabModels.Control("kospez") };
        }
    }
}
