/*
 * Lists documents in a selectable table that is filtered by up to five navigation parameter
 * values. Its footer holds detail, document, letter and transmit buttons. "#PERBRIEF#" confirms,
 * then calls FreeSelect.fSpeichern with an empty string and the current row, and reloads the table
 * on success. "#SPEICHERN#" confirms, clears xDel on all rows, then exports each selected row
 * whose bselrgtyp is 1 through BfService.Emention_Export_Allelio. Each row that exports
 * successfully gets xDel set to 1 and is deselected.
 */
using pelveRel;
using dnI18n.Properties;
using dnView.Factories;
using dnView.Services;
using solvaFen.Models;
using System.Data;
using System.Linq;

namespace dnView.ViewModels.Freeforms
{
    public sealed class InvkelrgViewModel : BaseFreeFormViewModel
    {
        public override void Init(object parameter)
        {
            // Window is not created here, so it must already exist when Init runs.
            Window.Id = "invkelrg";
            Window.Title = Resources._twtinvkelrg;
            Table = new TableModel(Window.Id)
            {
                SelectionColumnName = "xselect",
                Columns = new System.Collections.Generic.List<TableColumnModel>
                {
                    new TableColumnModel("bskundennr"),
                    new TableColumnModel("adname2", Resources._tsg_90),
                    new TableColumnModel("bsbelnr"),
                    new TableColumnModel("bsdatum"),
                    new TableColumnModel("bsbrutto"),
                    new TableColumnModel("bswaehrung"),
                    new TableColumnModel("bselrgstat")
                }
            };
            Table.FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter);
            Table.FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter,2);
            // Parameter values 3 to 5 are appended in that order, so index 0 of FilterValueList
            // holds value 3.
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 3));
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 4));
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 5));

            AfterTableIsLoaded = () =>
            {
                // CanClose is set to true only when LizLeft returns false; otherwise it keeps its
                // current value.
                if (!ExeStart.DDdspath.LizLeft("AlleLio")) Window.CanClose = true;
            };

            Window.FooterControls = new System.Collections.Generic.List<ControlModel>()
            { 
                ControlModelFactory.GetDetailButtonModel(),
                ControlModelFactory.GetDocumentButtonModel(),
                new ControlModel("btnPerBrief", solvaFen.Enums.ControlTypeCode.Button, Resources._tpbperbrief, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "#PERBRIEF#"),
                new ControlModel("btnSpeichern", solvaFen.Enums.ControlTypeCode.Button, Resources._tpbuebermitteln, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "#SPEICHERN#"),
            };
        }

        protected override void ButtonCommand_Execute(object parameter)
        {
            // This guard returns before the switch, so even the base-class commands are ignored
            // until the table has a DataView.
            if (!(parameter is string) || Table.DataView == null) return;

            switch (parameter as string)
            {
                case "#PERBRIEF#":
                    Dialog.Question = Resources._t0960_belegperbriefsenden;
                    if (DialogResult == true)
                    {
                        // On success the table is reloaded with RefreshCommand_Execute.
                        DDretBool ret = FreeSelect.fSpeichern("", CurrentRow);
                        if (!ret) LogException(ret);
                        else RefreshCommand_Execute(null);
                    }
                    break;

                case "#SPEICHERN#":
                    var counter1 = TableDataService.GetSelectionColumnCount(Table);
                    if (counter1 > 0)
                    {
                        Dialog.Question = Resources._t0954_daten_uebermitteln;
                        if (DialogResult == true)
                        {
                            // Clearing xDel on every row first means that only rows exported in
                            // this run end up with xDel equal to 1.
                            foreach (DataRow row in Table.DataView.Table.AsEnumerable())
                            {
                                row.SetField("xDel", 0);
                            }
                            var ret2 = new DDretBool(false);
                            // ret2 is reset per row, so a selected row whose bselrgtyp is not
                            // 1 stays false and is not flagged.
                            foreach (DataRow row in Table.DataView.Table.AsEnumerable().Where(x =>x.Field<int>("xselect") > 0))
                            {
                                ret2 = new DDretBool(false);
                                if (row.Field<int>("bselrgtyp") == 1)
                                {
                                    ret2 = BfService.Emention_Export_Allelio(row.Field<int>("bsbelid"), Window.Id);
                                }
                                if ((bool)ret2)
                                {
                                    // Deselecting the row means a second press of the button does
                                    // not export it again.
                                    row["xDel"] = 1;
                                    row["xselect"] = 0;
                                }
                            }
                        }
                    }
                    break;

                default:
                    base.ButtonCommand_Execute(parameter); break;
            }
        }
    }
}
