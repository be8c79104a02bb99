/*
 * Sets up the AELQULIMIT table view, shaping its columns and form controls around an integer read
 * from the Init parameter. When that integer is zero, the grid gains two leading columns and the
 * aiidnr control stays enabled. Otherwise those columns are left out, and aiidnr is disabled and
 * given the integer as its receiving value. In both cases the integer's text becomes the table's
 * filter value.
 */
using System.Collections.Generic;
using System.Data;
using dnView.Factories;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables {
    public sealed class TabQulimitViewModel : BaseTabViewModel {

        public override void Init(object parameter) {
            Window = new WindowModel(
                "TABQULIMIT"
            );

            var columns = new List<TableColumnModel>();

            var iidnr = ParameterService.GetFirstValueFromParamAsInt(parameter);
            if (iidnr == 0) {
                // filterFunc joins the two string fields, so a row with artyp "A" and aranummer
                // "12" yields "A12".
                columns.Add(new TableColumnModel("artyp", "", filterFunc: row => row.Field<string>("artyp") + row.Field<string>("aranummer")));
                columns.Add(new TableColumnModel("arben"));
            }

            columns.AddRange(new List<TableColumnModel> {
                new TableColumnModel("aikdnummer"),
                new TableColumnModel("adname2"),
                new TableColumnModel("aimenge"),
                new TableColumnModel("aidatumv"),
                new TableColumnModel("aidatumb")
            });

            // A zero integer still sets FilterValue, as the text "0".
            Table = new TableModel(
                "AELQULIMIT"
            ) {
                Columns = columns,
                FilterValue = iidnr.ToString()
            };

            ViewControls = new List<ControlModel> {
                new ControlModel("aiidnr", isDisabled: iidnr != 0, receivingValue: iidnr),
                new ControlModel("aikdnummer"),
                new ControlModel("aimenge"),
                ControlModelFactory.GetDatePanelModel("aidatumv", "aidatumb"),
                new ControlModel("ainotizen", ControlTypeCode.MultiLineTextBox)
            };
        }
    }
}
