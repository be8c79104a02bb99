/*
 * Builds a tab that lists and edits vkrabatt rows under the "infestpreis" filter, optionally
 * limited to one number passed in as a parameter. Init sets the window, appending that number's
 * name to the title. It also defines the grid and form, and hooks a row-change callback that shows
 * who last edited the selected row and when. Before the current row changes, the row is
 * recalculated through DorteRex.fRowKalkulieren.
 */
using pelveRel;
using pelveRel.DDFactory;
using dnI18n.Properties;
using dnView.Factories;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;

namespace dnView.ViewModels.Tables
{
    public sealed class TabInfestpreisViewModel : BaseTabViewModel {
        public override void Init(object parameter) {
            Window = new WindowModel("infestpreis", Resources._twtinfestpreis, "", Resources._tsg_519);
            // A value of 0 leaves the title unchanged, but it is still passed on as the filter
            // text "0".
            int prKD = ParameterService.GetFirstValueFromParamAsInt(parameter);
            if (prKD != 0) {
                // The name comes from the "ael" read for this number; for example, number 42 gives
                // a title of the form "<title> - <name of 42>".
                Window.Title += " - " + DDFactoryRead.CreateRead("ael").fGetNamePlus(prKD).ecString;
            }
            // FilterValue holds the number as text and FilterValue2 selects the "infestpreis"
            // variant. How both are applied is left to TableModel.
            Table = new TableModel("vkrabatt") {
                Columns = new List<TableColumnModel> {
                    new TableColumnModel("vrkdnummer", ""),
                    new TableColumnModel("adname2", ""),
                    new TableColumnModel("vrbetrag", ""),
                    new TableColumnModel("vruser", ""),
                    new TableColumnModel("vrdatumv", ""),
                    new TableColumnModel("vrdatumb", ""),
                    new TableColumnModel("updtime", "")
                },
                FilterValue = prKD.ToString(),
                FilterValue2 = "infestpreis"
            };
            // The null check covers the case where no row is selected. A null updtime adds nothing
            // to the string, so only the user and a tab remain.
            AfterCurrentRowIsChanged = () => {
                if (CurrentRow != null) {
                    Window.RightContentAdditionalCaption = CurrentRow.Field<string>("vruser") + "\t" + CurrentRow.Field<DateTime?>("updtime");
                }
            };
            // The group box holds vrbetrag next to sVkPreisMitKoop, which is shown disabled and so
            // cannot be edited.
            ViewControls = new List<ControlModel> {
                new ControlModel("vrkdnummer"),
                new ControlModel("PanelVkPreisUndKooperation", ControlTypeCode.GroupBox, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, new List<ControlModel>
                {
                    new ControlModel("vrbetrag"),
                    new ControlModel("sVkPreisMitKoop", default, Resources._tsg_2126, isDisabled:true)
                }),
                ControlModelFactory.GetDatePanelModel("vrdatumv", "vrdatumb"),
                new ControlModel("vrnotizen")
            };
        }

        /// <summary>
        /// Runs the calculation on CurrentRow, the row that is still current at this point, before
        /// the selection moves to another row.
        /// </summary>
        protected override void UpdateDynamicDataRowValuesBeforeCurrentRowChange(DataRow dataRow) {
            DorteRex.fRowKalkulieren(CurrentRow);
        }
    }
}
