/*
 * Sets up a table tab for the KOGEFGU table. The grid lists two number columns and two text
 * columns, and the edit form covers more fields than the grid shows. The window title and caption
 * arguments are left empty here. The work happens in Init, where the Window, Table and
 * ViewControls properties from BaseTabViewModel are filled.
 */
using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;

namespace dnView.ViewModels.Tables {
    public sealed class TabGefguViewModel : BaseTabViewModel {
        public override void Init(object parameter) {
            Window = new WindowModel("TABGEFGU", "", "");
            // The kogbub1 and kogbub2 columns show only the first line of their text: "A" +
            // NewLine + "B" is shown as "A". A null field stays null through the ?. operator.
            Table = new TableModel("KOGEFGU") {
                Columns = new List<TableColumnModel> {
                    new TableColumnModel("kogunnumm", ""),
                    new TableColumnModel("kogununter", ""),
                    new TableColumnModel("kogbub1", "", default, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", (DataRow row) => row.Field<string>("kogbub1")?.Split(new[] { Environment.NewLine }, StringSplitOptions.None).FirstOrDefault()),
                    new TableColumnModel("kogbub2", "", default, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", (DataRow row) => row.Field<string>("kogbub2")?.Split(new[] { Environment.NewLine }, StringSplitOptions.None).FirstOrDefault())
                }
            };
            // The form edits all four kogbub fields and kogverpgru, while the grid above shows
            // only kogbub1 and kogbub2.
            ViewControls = new List<ControlModel> {
                new ControlModel("kogunnumm"),
                new ControlModel("kogununter"),
                new ControlModel("kogbub1"),
                new ControlModel("kogbub2"),
                new ControlModel("kogbub3"),
                new ControlModel("kogbub4"),
                new ControlModel("kogverpgru")
            };
        }
    }
}
