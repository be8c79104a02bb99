/*
 * Sets up a table view for the "vsupsexd" table when Init runs, by assigning the inherited Window,
 * Table and ViewControls members. The window model uses the string "tabvsupsexd" and a title from
 * Resources. The table lists eight columns, and the control list repeats those names in the same
 * order, one ControlModel for each.
 */
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;
using dnI18n.Properties;

namespace dnView.ViewModels.Tables
{
    public sealed class TabvsabwexdViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabvsupsexd", Resources._twtupsexd);


            // Eight columns: "uexdgew" followed by zones 1 to 7. A change to this list needs the
            // matching change to the control list below.
            Table = new TableModel("vsupsexd")
            {
                Columns = new List<TableColumnModel>
                {
                  new TableColumnModel("uexdgew"),
                  new TableColumnModel("uexdzone1"),
                  new TableColumnModel("uexdzone2"),
                  new TableColumnModel("uexdzone3"),
                  new TableColumnModel("uexdzone4"),
                  new TableColumnModel("uexdzone5"),
                  new TableColumnModel("uexdzone6"),
                  new TableColumnModel("uexdzone7"),
                }
            };

            // Zones 1 to 3 keep the constructor's default column, and zones 4 to 7 pass column: 1,
            // which splits the seven zone controls three and four. As in the other two views, only
            // the first control, "uexdgew", is insertable.
            ViewControls = new List<ControlModel>
            {
                new ControlModel("uexdgew", isEnabled: true, isVisible: true, isInsertable: true),
                new ControlModel("uexdzone1", isEnabled: true, isVisible: true, isInsertable: false),
                new ControlModel("uexdzone2", isEnabled: true, isVisible: true, isInsertable: false),
                new ControlModel("uexdzone3", isEnabled: true, isVisible: true, isInsertable: false),
                new ControlModel("uexdzone4", column: 1, isEnabled: true, isVisible: true, isInsertable: false),
                new ControlModel("uexdzone5", column: 1, isEnabled: true, isVisible: true, isInsertable: false),
                new ControlModel("uexdzone6", column: 1, isEnabled: true, isVisible: true, isInsertable: false),
                new ControlModel("uexdzone7", column: 1, isEnabled: true, isVisible: true, isInsertable: false)
            };

        }

    }
}
