/*
 * Sets up a one-field table view for "kostrukt", using that field for the single grid column and
 * the single edit control.
 */
using System.Collections.Generic;
using dnI18n.Properties;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    public sealed class TabStruktViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabstrukt", Resources._twttabstrukt, "", "", "", true, true, true, "", "");
            Table = new TableModel("kostrukt", "", null, null, "", "")
            {
                Columns = new List<TableColumnModel> { TabModels.Column("kostrukt") }
            };
            // The only control is marked as the key field, unlike the other one-field views here.
            ViewControls = new List<ControlModel> { TabModels.Control("kostrukt", isKey: true) };
        }
    }
}
