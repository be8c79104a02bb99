/*
 * Sets up a plain code table tab for KOKATAEL4 with a code and a text. The grid and the form both
 * use the same two fields.
 */
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;

namespace dnView.ViewModels.Tables {
    public sealed class TabKatael4ViewModel : BaseTabViewModel {
        public override void Init(object parameter) {
            Window = new WindowModel("TABKATAEL4", "", "");
            Table = new TableModel("KOKATAEL4") {
                Columns = new List<TableColumnModel> {
                    new TableColumnModel("kaelkat4", ""),
                    new TableColumnModel("kaeltext4", "")
                }
            };
            ViewControls = new List<ControlModel> {
                new ControlModel("kaelkat4"),
                new ControlModel("kaeltext4")
            };
        }
    }
}
