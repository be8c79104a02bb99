/*
 * Sets up the table view for "korabtyp", with four edit controls and four grid columns over the
 * same fields.
 */
using System.Collections.Generic;
using dnI18n.Properties;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    public sealed class TabRabTypViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabrabtyp", Resources._twttabrabtyp, "", "", "", true, true, true, "", "");
            // The table is built without columns here; they are set after the edit controls below.
            Table = new TableModel("korabtyp", "", null, null, "", "");
            // "rbtbez" is the only required field, and no control is marked as a key.
            ViewControls = new List<ControlModel>
            {
                TabModels.Control("rbttyp"),
                TabModels.Control("rbtbez", isRequired: true),
                TabModels.Control("rbtproz"),
                TabModels.Control("rbtbetr")
            };
            Table.Columns = new List<TableColumnModel>
            {
                TabModels.Column("rbttyp"),
                TabModels.Column("rbtbez"),
                TabModels.Column("rbtproz"),
                TabModels.Column("rbtbetr")
            };
        }
    }
}
