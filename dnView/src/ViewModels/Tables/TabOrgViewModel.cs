/*
 * Sets up a one-field table view for "koorg": the window, the single grid column and the single
 * edit control all use that field name.
 */
using System.Collections.Generic;
using dnI18n.Properties;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    public sealed class TabOrgViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("taborg", Resources._twttaborg, "", "", "", true, true, true, "", "");
            Table = new TableModel("koorg", "", null, null, "", "")
            {
                Columns = new List<TableColumnModel> { TabModels.Column("koorg") }
            };
            ViewControls = new List<ControlModel> { TabModels.Control("koorg") };
        }
    }
}
