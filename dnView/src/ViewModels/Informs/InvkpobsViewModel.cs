/*
 * Sets up the "invkpobs" inform window from a positional parameter read through ParameterService.
 * Init uses positions 1, 2 and 4 for the title and builds a date-range lookup group. It then
 * builds a table whose columns depend on two settings flags, and copies positions 1 to 6 into the
 * table filters. The footer button sends "bevkanz" back to ButtonCommand_Execute, which turns the
 * selected row into a form command for the base class.
 */
using pelveRel;
using dnI18n.Properties;
using zaldeTra;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using ExeStart;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Informs
{
    public sealed class InvkpobsViewModel : BaseInformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "invkpobs";

            int iAelId = ParameterService.GetFirstValueFromParamAsInt(parameter);
            int iKunId = ParameterService.GetValueFromParamByNumberAsInt(parameter, 4);
            string strKunFilterText = null;
            if (iKunId != 0)
            {
                string xNameK = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
                // Position 2 is used as the name unless it is blank; then fGetName on an "ael"
                // reader supplies the name for position 1. For example, 1042 with "ABC" gives
                // "1042 - ABC".
                strKunFilterText = iKunId + " - " + (!string.IsNullOrWhiteSpace(xNameK) ? xNameK : (string)pelveRel.DDFactory.DDFactoryRead.CreateRead("ael")
                            .fGetName(iAelId));
            }
            else
            {
                // A zero at position 4 takes the suffix entirely from fGetNamePlus, with no id
                // prefix.
                strKunFilterText = (string)pelveRel.DDFactory.DDFactoryRead.CreateRead("ael")
                            .fGetNamePlus(iAelId);
            }
            // In the lookup group below, DatumVon defaults to now minus
            // DDve._ve121ZeitraumfuerSucheinRechnungen days (30 would start 30 days back), and
            // DatumBis defaults to now. Both are evaluated once, when Init runs.
            Window.Title = Resources._twtvkpobs + " - " + strKunFilterText;

            // lookup controls
            LookupControls = new List<ControlModel>
            {
                new ControlModel(
                    "DatumVonBis",
                    ControlTypeCode.Calendarstart,
                    strIconTool: "",
                    blnIsSimple: false,
                    intLabelColumnSpan: 0,
                    intColumnSpan: 1,
                    intRowSpan: 1,
                    blnIsLandscape: false,
                    blnIsGrand: true,
                    blnGroupWithinKeyboard: false,
                    blnLostFocusOnUper: false,
                    intCaretIndex: 0,
                    strToolTip: "",
                    blnIsEnabled: false,
                    colCommandItems: new List<ControlModel>
                    {
                        new ControlModel(
                            "DatumVon",
                            ControlTypeCode.Calendar,
                            Resources._tsg_275,
                            defaultValue: System.DateTime.Now.AddDays(-DDve._ve121ZeitraumfuerSucheinRechnungen)

                        ),
                        new ControlModel(
                            "DatumBis",
                            ControlTypeCode.Calendar,
                            Resources._tsg_276,
                            defaultValue: System.DateTime.Now),
                        new ControlModel(
                            "xAlleKunden",
                            ControlTypeCode.Checkbox,
                            Resources._tcballekunden,
                            blnIsGrand: true
                        )
                    })
            };
            // table
            Table = new TableModel(Window.Id);
            // The date column is bsedatum or bsdatum depending on DDve._ve655VKSuchenBelegeEdatum;
            // bpbeltyp and bpstueck get per-row converter delegates.
            Table.Columns = new List<TableColumnModel>
            {
                new TableColumnModel("bpbelnr"),
                new TableColumnModel(DDve._ve655VKSuchenBelegeEdatum ? "bsedatum" : "bsdatum"),
                new TableColumnModel("bpbeltyp")
                {
                    ConverterFunction = row => bfBelKalk.RowBelBez(row, "VK", "bpbeltyp")
                },
                new TableColumnModel("bsbeakz"),
                new TableColumnModel("bpgrund"),
                new TableColumnModel("bpstueck")
                {
                    ConverterFunction = row => FuncString.RowNtocG(row, "bpstueck", "ardez")
                }
            };
            // xEkpreis is added only when DDvbkenn._vb_vkpev is set, which places it between
            // bpstueck and the right-hand group.
            if (DDvbkenn._vb_vkpev) Table.Columns.Add(new TableColumnModel("xEkpreis"));

            //right columns
            var rightColumns = Table.Columns as List<TableColumnModel>;
            var additionalColumns = new List<TableColumnModel> 
            {
                new TableColumnModel("bpvkpreis")
                {
                    ConverterFunction = row => FuncString.RowNtocG(row, "bpvkpreis", "arvkdez")
                },
                new TableColumnModel("bpwaehrung"),
                new TableColumnModel("xRohProz"),
                new TableColumnModel("bskundennr"),
                new TableColumnModel("adname2")
            };
            // If Table.Columns is not a List<TableColumnModel>, the as cast yields null and this
            // call throws.
            rightColumns.AddRange(additionalColumns);

            // filter values
            Table.FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter);
            // Position 2 serves twice, as the title name and as FilterValue2.
            Table.FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
            // Positions 3 to 6 are appended in order, so index 0 holds position 3. Add relies on
            // the table model already holding the list.
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 3));
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 4));
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 5));
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 6));

            // footer controls
            Window.FooterControls = new List<ControlModel>
            {
                new ControlModel("btnDetail", ControlTypeCode.Button, Resources._tpbdetail, strCommandParameter: "bevkanz")
            };
        }

        /// <summary>
        /// Only "bevkanz" with a selected row does anything; other commands, or no selection,
        /// return without calling the base handler.
        /// </summary>
        protected override void ButtonCommand_Execute(object parameter)
        {
            string cmd = parameter as string;
            if (cmd == "bevkanz" && SelectedRowView != null)
            {
                // With a joined string "K1;", bpbelnr 500 and bpbelid 77, this sends "form:
                // bevkanz 'K1;500', 77".
                base.ButtonCommand_Execute($"form: bevkanz '{SelectedRowView.Row.JoinColumnsAsString()}{SelectedRowView["bpbelnr"]}', {SelectedRowView["bpbelid"]}");
            }
        }
    }
}
