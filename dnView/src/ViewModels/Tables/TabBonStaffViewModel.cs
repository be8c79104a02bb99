/*
 * Manages the "kobonstaff" table: Init builds key and description columns and a button whose
 * command is the marker string, and ButtonCommand_Execute reacts to that marker. It opens the
 * "bonstaff" table for the current key and processes the current row through the table's reader.
 * It then either writes the returned minimum and maximum into every loaded row, or shows a warning
 * and logs the error.
 */
using pelveRel.DDFactory;
using zaldeTra;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Data;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// View Model for: Tabbonstaff
    /// </summary>
    internal sealed class TabBonStaffViewModel : BaseTabViewModel
    {
        /// <summary>
        /// The button's Command and the check in ButtonCommand_Execute both use this value, so the
        /// two must stay equal.
        /// </summary>
        private readonly string _staffelnCommand = "#STAFFELN#";
        public override void Init(object parameter)
        {

            Window = new WindowModel(
                "tabbonstaff",
                "Tabelle Bonusstaffeln",
                "");

            Table = new TableModel("kobonstaff")
            {
                Columns = new System.Collections.Generic.List<TableColumnModel>()
                {
                    new TableColumnModel("ksbstaffkey"),
                    new TableColumnModel("ksbstaffbez"),
                }
            };

            ViewControls = new System.Collections.Generic.List<ControlModel>()
            {
                new ControlModel("ksbstaffkey"),
                new ControlModel("ksbstaffbez"),
                new ControlModel("btnStaffelVerwalten", ControlTypeCode.Button)
                {
                    Header="Staffel _verwalten",
                    Command = _staffelnCommand
                }
            };

        }

        protected override void ButtonCommand_Execute(object parameter)
        {
            if (parameter is string && (parameter as string) == _staffelnCommand)
            {
                // Requires no pending unsaved changes and a current row with a key, because the
                // editor works on the stored row; nothing happens when no row is selected.
                if (User.CanSave == false && CurrentRow != null && !string.IsNullOrWhiteSpace(CurrentRow.Field<string>("ksbstaffkey")))
                {
                    ViewService.ShowTable("bonstaff",
                        ParameterService.CreateParameter(CurrentRow.Field<string>("ksbstaffkey"), CurrentRow.Field<string>("ksbstaffbez")), true);

                    // The reader is created from the table name and used through IBonstaff; its
                    // result supplies elOk, enCount and the row given by fGetTopOne.
                    var retO = (DDFactoryRead.CreateRead(Table.Name) as IBonstaff).Staffel_Verwalten(CurrentRow);

                        if (retO.elOk == true)
                        {
                            // Every loaded row, not just the current one, gets the same pair. If
                            // the first result row holds 5 and 20, each row's minimum becomes 5
                            // and its maximum 20; with no result row, both become 0.
                            foreach (DataRow row in Table.DataView.Table.Rows)
                            {
                                if (retO.enCount > 0 && retO.fGetTopOne() != null)
                                {
                                    row["nMin_bsbstaffstp"] = retO.fGetTopOne().Field<decimal>("field1");
                                    row["nMax_bsbstaffstp"] = retO.fGetTopOne().Field<decimal>("field2");
                                }
                                else
                                {
                                    row["nMin_bsbstaffstp"] = 0;
                                    row["nMax_bsbstaffstp"] = 0;
                                }
                            }
                        }
                        else
                        {
                            // On failure, the result is turned into a return object whose message
                            // is shown as a warning and whose exception is logged.
                            var ret = retO.fErrToRetBool();
                            Dialog.Warning = ret.ecMessage;
                            Logger<Dialogs.Forms.BaseInputViewModel<pelveRel.DDretBool>>.Error(ret.eExeption);
                        }
                    }
                }
        }
    }
}
