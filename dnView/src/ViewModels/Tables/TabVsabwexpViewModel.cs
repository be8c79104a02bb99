/*
 * Configures a table view when Init runs, by setting the Window, Table and ViewControls members
 * inherited from BaseTabViewModel. The window model pairs the string "tabvsupsexp" with a title
 * taken from Resources. The table model names the "vsupsexp" table and thirteen columns. The
 * control list holds one ControlModel for each column, with the same names in the same order.
 */
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;
using dnI18n.Properties;

namespace dnView.ViewModels.Tables
{
    public sealed class TabVsabwexpViewModel : BaseTabViewModel
    {
        /// <summary>
        /// Each call builds new window, table and control models and assigns them, so calling it
        /// again replaces what an earlier call set.
        /// </summary>
        public override void Init(object parameter)
        {
            // The title comes from the Resources class imported from dnI18n.Properties, not from a
            // string literal in this file.
            Window = new WindowModel("tabvsupsexp", Resources._twtupsexp);


            // Thirteen columns: "uexpgew", then zones 1 to 12. Each name appears again as a
            // ControlModel below, so a column added or renamed here needs the matching change in
            // that list.
            Table = new TableModel("vsupsexp")
            {
                Columns = new List<TableColumnModel>
                {
                  new TableColumnModel("uexpgew"),
                  new TableColumnModel("uexpzone1"),
                  new TableColumnModel("uexpzone2"),
                  new TableColumnModel("uexpzone3"),
                  new TableColumnModel("uexpzone4"),
                  new TableColumnModel("uexpzone5"),
                  new TableColumnModel("uexpzone6"),
                  new TableColumnModel("uexpzone7"),
                  new TableColumnModel("uexpzone8"),
                  new TableColumnModel("uexpzone9"),
                  new TableColumnModel("uexpzone10"),
                  new TableColumnModel("uexpzone11"),
                  new TableColumnModel("uexpzone12"),
                }
            };

            // Zones 1 to 6 omit column and so take the constructor's default, while zones 7 to 12
            // pass column: 1, which splits the twelve zone controls six and six. Only "uexpgew"
            // sets isInsertable to true.
            ViewControls = new List<ControlModel>
            {
              new ControlModel("uexpgew", isEnabled: true, isVisible: true, isInsertable: true),
              new ControlModel("uexpzone1", isEnabled: true, isVisible: true, isInsertable: false),
              new ControlModel("uexpzone2", isEnabled: true, isVisible: true, isInsertable: false),
              new ControlModel("uexpzone3", isEnabled: true, isVisible: true, isInsertable: false),
              new ControlModel("uexpzone4", isEnabled: true, isVisible: true, isInsertable: false),
              new ControlModel("uexpzone5", isEnabled: true, isVisible: true, isInsertable: false),
              new ControlModel("uexpzone6", isEnabled: true, isVisible: true, isInsertable: false),
              new ControlModel("uexpzone7", column: 1, isEnabled: true, isVisible: true, isInsertable: false),
              new ControlModel("uexpzone8", column: 1, isEnabled: true, isVisible: true, isInsertable: false),
              new ControlModel("uexpzone9", column: 1, isEnabled: true, isVisible: true, isInsertable: false),
              new ControlModel("uexpzone10", column: 1, isEnabled: true, isVisible: true, isInsertable: false),
              new ControlModel("uexpzone11", column: 1, isEnabled: true, isVisible: true, isInsertable: false),
              new ControlModel("uexpzone12", column: 1, isEnabled: true, isVisible: true, isInsertable: false)
            };

        }
    }
}
