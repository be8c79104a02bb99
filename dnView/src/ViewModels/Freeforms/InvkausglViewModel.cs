/*
 * Sets up a freeform window with a lookup form, a selectable result table and two footer buttons.
 * The lookup form has two text fields and a date range that defaults to the last seven days. After
 * every lookup, SummeGesamtAnzeigen fills the footer info box with the summed bpstueck and the row
 * count of the rows that TableDataService.GetTableSelectionRows returns. The "tSpeichern" button
 * asks for a text, asks for confirmation, and then passes that text and the whole data table to
 * FreeSelect.fSpeichern; a successful save recomputes the footer totals. Any other button
 * parameter is handled by the base class.
 */
using pelveRel;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace dnView.ViewModels.Freeforms
{
    internal sealed class InvkausglViewModel : BaseFreeFormViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("invkausgl", Resources._twtinvkausgl);
            Window.IsRightContentVisible = false;

            // The date defaults are computed once, when Init runs: an Init at noon on the 15th
            // sets tDatumV to noon on the 8th and tDatumB to noon on the 15th.
            LookupControls = new List<ControlModel>
            {
                new ControlModel("tHerst", ControlTypeCode.Text, Resources._tpbhersteller, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "koherst"),
                new ControlModel("tProj", ControlTypeCode.Text, Resources._tsg_798, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "koproj"),
                new ControlModel("DatumVonBis", ControlTypeCode.Group, iscompound: true, controls: new List<ControlModel>
                    {
                        new ControlModel("tDatumV", ControlTypeCode.Date, Resources._tsg_275, value: DateTime.Now.AddDays(-7)),
                        new ControlModel("tDatumB", ControlTypeCode.Date, Resources._tsg_276, value: DateTime.Now)
                    })
            };
            CanDirectlyLookUp = true;
            // The totals are rebuilt after each lookup, so the footer matches the freshly loaded
            // rows and not the previous result.
            AfterLookupCommandExecuted = () => { SummeGesamtAnzeigen(); };

            // The columns that take a lambda pass the row and a second column name (ardez for the
            // quantity, arekdez for the amount columns) to RowNtocG for their display value.
            Table = new TableModel(Window.Id)
            {
                SelectionColumnName = "xselect",
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("kdnummer"),
                    new TableColumnModel("adname2"),
                    new TableColumnModel("bpbelnr"),
                    new TableColumnModel("bsdatum"),
                    new TableColumnModel("xArtypAranummer"),
                    new TableColumnModel("xArben"),
                    new TableColumnModel("bpprojekt"),
                    new TableColumnModel("bpstueck", oRow => oRow.RowNtocG("bpstueck", "ardez")),
                    new TableColumnModel("bpekpreis2", oRow => oRow.RowNtocG("bpekpreis2", "arekdez")),
                    new TableColumnModel("bpabrbasis", oRow => oRow.RowNtocG("bpabrbasis", "arekdez")),
                    new TableColumnModel("bpabrhaben", oRow => oRow.RowNtocG("bpabrhaben", "arekdez")),
                    new TableColumnModel("xAbrechnen", oRow => oRow.RowNtocG("xAbrechnen", "arekdez"))
                }
            };
            // The first value of the navigation parameter becomes the table filter.
            Table.FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter);
            // The last argument of each button matches a case label in ButtonCommand_Execute:
            // "tSpeichern" is handled in this class and "#DETAIL#" falls through to the base.
            Window.FooterControls = new List<ControlModel>
            {
                new ControlModel("tSpeichern", ControlTypeCode.Button, "Ausgleich Speichern", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "tSpeichern"),
                new ControlModel("DETAIL", ControlTypeCode.Button, Resources._tpbdetail, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "#DETAIL#")
            };
        }

        private void SummeGesamtAnzeigen()
        {
            var oRows = TableDataService.GetTableSelectionRows(Table.DataView.Table);
            // With rows, the sum uses GetDec on each row, so bpstueck values 2, 5 and 1.5 show 8.5
            // and a count of 3. With no rows, both values are written as a literal "0".
            if (oRows.Count() > 0)
            {
                var modelList = new InfoModelList
                {
                    Resources._tsg_272 + ": ",
                    new InfoModel(oRows.Sum(o => o.GetDec("bpstueck")).ToString(), ContentStyleCode.InfoLabelBlue),
                    InfoModel.NewLine,
                    Resources._tsg_213 + ": ",
                    new InfoModel(oRows.Count().ToString(), ContentStyleCode.InfoLabelBlue)
                };
                FooterInfoBox = modelList;
            }
            else
            {
                var modelList = new InfoModelList
                {
                    Resources._tsg_272 + ": ",
                    new InfoModel("0", ContentStyleCode.InfoLabelBlue),
                    InfoModel.NewLine,
                    Resources._tsg_213 + ": ",
                    new InfoModel("0", ContentStyleCode.InfoLabelBlue)
                };
                FooterInfoBox = modelList;
            }
        }

        protected override void ButtonCommand_Execute(object parameter)
        {
            // A parameter that is not a string becomes null here, reaches default and is passed to
            // the base class.
            switch (parameter as string)
            {
                case "tSpeichern":
                    // The whole table under the DataView is handed to fSpeichern, not only the
                    // filtered view.
                    var TempTable = Table.DataView.Table;

                    if (DialogService.ShowInputDialog(null, new List<ControlModel>
                    {
                        new ControlModel("tAusgleich", ControlTypeCode.TextLine, Resources._tsg_241)
                    }, out DataRow oRow))
                    {
                        // Nothing happens, and no message is shown, when the entered text is empty
                        // or the selection count is zero.
                        if (!oRow.IsFieldEmpty("tAusgleich") && (TableDataService.GetSelectionColumnCount(TempTable) != 0))
                        {                    
                            // The question is set before DialogResult is read, and only a true
                            // result goes on to save.
                            Dialog.Question = Resources._t0926_ausgleich_speichern;
                            if (DialogResult == true)
                            {
                                DDretBool ret = FreeSelect.fSpeichern(oRow.GetString("tAusgleich"), TempTable);
                                // A failed result is logged and the totals are left unchanged.
                                if (!ret) LogException(ret);
                                else
                                {
                                    SummeGesamtAnzeigen();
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
