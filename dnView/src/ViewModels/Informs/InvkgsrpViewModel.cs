/*
 * Sets up an inform window listing eight columns filtered by the first parameter value, with one
 * footer detail button. When a button command arrives as the string "form" and a row is selected,
 * ButtonCommand_Execute turns it into a form command built from that row's lpbeltyp, lpbelnr and
 * lpbelid before the base handler runs.
 */
using pelveRel;
using dnI18n.Properties;
using dnView.Factories;
using dnView.Services;
using dnView.ViewModels.Dialogs;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Informs
{
    public sealed class InvkgsrpViewModel : BaseInformViewModel
    {
        #region init
        public override void Init(object parameter)
        {
            Window.Id = "invkgsrp";
            Window.Title = Resources._twtvkgsrp;

            Table = new TableModel(Window.Id)
            {
                FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter),
            };

            Table.Columns = new List<TableColumnModel>
            {
                new TableColumnModel("xArtypAranummer"),
                new TableColumnModel("xArben"),
                new TableColumnModel("lpgrund"),
                new TableColumnModel("xMenge", rowValueFunc: (oRow) => oRow.RowNtocG("lpstueck", "ardez")),

                new TableColumnModel("lpbelnr"),
                new TableColumnModel("lbliefnr"),
                new TableColumnModel("adname2"),
                new TableColumnModel("lptermin", "", solvaFen.Enums.ControlTypeCode.TimeWithSeconds),
            };

            Window.FooterControls = new List<ControlModel>
            {
                new ControlModel("btnDetail", solvaFen.Enums.ControlTypeCode.Button, Resources._tpbdetail, "", null, false, null, null, null,
                    0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "form",
                    true, false, 0, null, null, false, false, "", default(solvaFen.Enums.ControlSizeCode), 0)
            };
        }
        #endregion
        #region ButtonCommand_Execute
        protected override void ButtonCommand_Execute(object parameter)
        {
            // A non-string parameter becomes null here and passes to the base unchanged, as does
            // any call without a selected row.
            var detailId = parameter as string;
            if (detailId != null && SelectedRowView != null)
            {
                // Only lpbeltyp is trimmed: lpbeltyp "LS ", lpbelnr 1234 and lpbelid 77 give
                // "form: beekanz 'LS1234', 77"; other strings stay as they are.
                parameter = detailId == "form"
                    ? $"form: beekanz '{SelectedRowView["lpbeltyp"].ToString().Trim()}{SelectedRowView["lpbelnr"]}', {SelectedRowView["lpbelid"]}"
                    : parameter;
            }

            // The base handler runs in every case, with either the rewritten or the original
            // parameter.
            base.ButtonCommand_Execute(parameter);
        }
        #endregion
    }
}
