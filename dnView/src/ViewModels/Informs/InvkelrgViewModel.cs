/*
 * Sets up a window that lists rows in a table and acts on the one the user selects. Init fixes the
 * window id and title, builds the table's columns, takes filter values from the caller's parameter
 * only for one installation, and adds three footer buttons. ButtonCommand_Execute handles the
 * button commands and turns "details" into a form request that the base class carries out.
 */
using pelveRel;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Informs
{
    public sealed class InvkelrgViewModel : BaseInformViewModel
    {

        #region INIT

        /// <summary>
        /// Window.Id must be set first, because the TableModel below is built with that id.
        /// </summary>
        public override void Init(object parameter)
        {
            Window.Id = "invkelrg";
            Window.Title = Resources._twtinvkelrg;

            Table = new TableModel(Window.Id)
            {
                // Initialize the selection column name
                SelectionColumnName = "xselect",
                // Initialize the columns of the table
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("bskundennr", ""),
                    new TableColumnModel("adname2", Resources._tsg_90),
                    new TableColumnModel("bsbelnr", ""),
                    new TableColumnModel("bsdatum", ""),
                    new TableColumnModel("bsbrutto", ""),
                    new TableColumnModel("bswaehrung", ""),
                    new TableColumnModel("bselrgstat", "")
                }
            };

            // Filter values come from the caller only for the AlleLio installation; other
            // installations open the list unfiltered.
            if (ExeStart.DDdspath.LizLeft("AlleLio"))
            {
                // Caller parameter positions 1 and 2 become the two single filter values;
                // positions 3, 4 and 5 are appended in that order, so FilterValueList entries 0 to
                // 2 hold parameters 3 to 5.
                Table.FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter);
                Table.FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
                Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 3));
                Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 4));
                Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 5));
            }

            // The three buttons differ only in name, label and the lowercase command string;
            // "details" is the one ButtonCommand_Execute checks for.
            Window.FooterControls = new List<ControlModel>
            {
                new ControlModel("btnDetail", ControlTypeCode.Button, Resources._tpbdetail2, "", null, false, null, null,
                    null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "details", true,
                    false, 0, null, null, false, false, "", ControlSizeCode.None),
                new ControlModel("btnPerBrief", ControlTypeCode.Button, Resources._tpbperbrief, "", null, false, null, null,
                    null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "prebrief", true,
                    false, 0, null, null, false, false, "", ControlSizeCode.None),
                new ControlModel("btnSpeichern", ControlTypeCode.Button, Resources._tpbuebermitteln, "", null, false, null, null,
                    null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "speichern", true,
                    false, 0, null, null, false, false, "", ControlSizeCode.None),
            };
        }
        #endregion

        #region EVENTS

        protected override void ButtonCommand_Execute(object parameter)
        {
            // Only a string parameter equal to "details" does anything here; any other value
            // returns without calling the base handler.
            if (parameter is string command)
            {
                if (command == "details")
                {
                    // With no row selected there is nothing to open, so the command is ignored.
                    if (SelectedRowView == null)
                        return;

                    // The row's own document: its type and number inside the quotes, its id after
                    // the comma.
                    base.ButtonCommand_Execute($"form: bevkanz '{SelectedRowView.Row.JoinColumnsAsString("bsbeltyp", "bsbelnr")}'" +
                                               $", {SelectedRowView["bsbelid"]}");
                }
            }
        }
        #endregion
    }
}
