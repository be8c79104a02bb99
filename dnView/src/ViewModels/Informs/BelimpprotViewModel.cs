/*
 * Sets up a horizontally laid out inform window with customer, document and date-range lookups, a
 * log table, two edit panes and a Detail footer button. The button sends "#DETAIL#" to the
 * ButtonCommand_Execute override. That override takes the selected row's "pedinhalt" content and
 * picks a file type and decoding from the content and from the "pedformat", "pednachr" and "pedio"
 * fields. It then writes the result to a temporary file. Every other command goes to the base
 * handler.
 */
using pelveRel;
using dnI18n.Properties;
using zaldeTra;
using zaldeTra.Services;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Data;
using System.Windows;

namespace dnView.ViewModels.Informs
{
    public sealed class BelimpprotViewModel : BaseInformViewModel
    {
        public override void Init(object parameter)
        {
            // Window.Id must be set before the TableModel is created below, because the table is
            // keyed by it.
            Window.Id = "belimpprot";
            Window.Title = Resources._twtbelimpprot;
            Window.TableAlignment = AlignmentCode.Horizontal;
            Window.RightContentCaption = Resources._tsg_1241;
            // This caption is the literal text "pedfileloc", not a resource string.
            Window.RightContentAdditionalCaption = "pedfileloc";
            Window.IsDetailVerticalScrollBarEnabled = false;

            // The first parameter value serves two purposes: it presets the Beleg lookup control,
            // and it becomes the table's FilterValue.
            var filterValue = ParameterService.GetFirstValueFromParamAsString(parameter);
            var filterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);

            LookupControls =
            [
                new ControlModel("Kunde", ControlTypeCode.KundenInput, Resources._tsg_167, lookupTable: "kunden"),
                new ControlModel("BelegImport", ControlTypeCode.Header, childs:
                [
                    new ControlModel("Beleg", ControlTypeCode.KundenInput, Resources._tsg_40, beldetail: !string.IsNullOrWhiteSpace(filterValue), defaultValue: filterValue.GetBelNr()),
                    new ControlModel("Import", labelContent: $"{Resources._tsg_3501} -{Resources._tsg_40}")
                ]),
                new ControlModel("DatumVonBis", ControlTypeCode.Header,
                    childs:
                    [
                        new ControlModel("datumvon", ControlTypeCode.Date, Resources._tsg_275, linkedControlName: "datumbis", tabIndexBis: 1, defaultValue: DateTime.Now.AddDays(-7)),
                        new ControlModel("datumbis", ControlTypeCode.Date, Resources._tsg_276, linkedControlName: "datumvon", tabIndexBis: 2, defaultValue: DateTime.Now)
                    ]
                )
            ];

            Table = new TableModel(Window.Id)
            {
                Columns =
                [
                    new TableColumnModel("pedtime", "", ControlTypeCode.DateTime),
                    new TableColumnModel("pedwsname"),
                    new TableColumnModel("pedformat"),
                    new TableColumnModel("pednachr"),
                    new TableColumnModel("pedio"),
                    new TableColumnModel("pedstammnr"),
                    new TableColumnModel("xBelInfo"),
                    new TableColumnModel("pedfilerem", getValueFunc: (row) => !row.IsFieldEmpty("pedfilerem") ? "REMOTE" : !row.IsFieldEmpty("pedfileloc") ? "FILE" : string.Empty),
                    new TableColumnModel("pederror"),
                    new TableColumnModel("pedfbelnr",getValueFunc:(row)=>row.JoinColumnsWithDelim(" ","pedfbeltyp","pedfbelnr"))
                ],
                FilterValue = filterValue,
                FilterValue2 = filterValue2
            };

            ViewControls =
            [
                new ControlModel("pedinhalt", ControlTypeCode.Edit, "Inhalt", gridColumnSpan: 3),
                new ControlModel("pedresp", ControlTypeCode.Edit, "Response", row: 3)
            ];

            Window.FooterControls =
            [
                new ControlModel("BtnDetail", ControlTypeCode.Button, Resources._tpbdetail, commandParam: "#DETAIL#")
            ];
        }

        protected override sealed void ButtonCommand_Execute(object parameter)
        {
            if (parameter is string s && s == "#DETAIL#")
            {
                // If no row is selected or the row's content is blank, nothing is written and no
                // message is shown.
                if (SelectedRowView != null)
                {
                    const string newline = "\r\n";

                    var file = SelectedRowView.Row.Field<string>("pedinhalt");

                    if (!string.IsNullOrWhiteSpace(file))
                    {
                        string type;

                        // The file type is chosen in priority order. Content containing "<?xml" is
                        // saved as xml, whatever the format. Format XLS with message PRL is
                        // Base64-decoded and saved as xls. Any format containing "PDF", in any
                        // case, is saved unchanged as pdf. Everything else becomes txt, with a
                        // line break after each "[']".
                        if (file.Contains("<?xml"))
                            type = "xml";
                        else
                        if (SelectedRowView.Row.Field<string>("pedformat") == "XLS" && SelectedRowView.Row.Field<string>("pednachr") == "PRL")
                        {
                            type = "xls";
                            file = file.ConvertBase64StringToUtf8();
                        }
                        else
                        if (SelectedRowView.Row.Field<string>("pedformat").ToUpper().Contains("PDF"))
                            type = "pdf";
                        else
                        {
                            type = "txt";
                            file = file.Replace("[']", "[']" + newline);
                        }

                        // Outgoing MXML rows override the choice above and are saved as txt. The
                        // content is Base64-decoded, and the text between "[CDATA[" and "]]" is
                        // decoded again and appended after a blank line. A line break is then
                        // inserted after every apostrophe. Any "[']" breaks added by the txt
                        // branch are already in place before this decoding.
                        if ((string)SelectedRowView["pedformat"] == "MXML" && SelectedRowView.Row.Field<string>("pedio") == "O")
                        {
                            type = "txt";
                            file = file.ConvertBase64StringToUtf8();
                            var res = file.Extract("[CDATA[", "]]");
                            file = file + newline + newline + res.ConvertBase64StringToUtf8();
                            file = file.Replace("'", "'" + newline);
                        }

                        // The temporary file name gets the chosen type as its extension and is
                        // written to the configured temp-files path.
                        var result = zaldeTra.Services.FileService.SaveIntoTmpPath(zaldeTra.Services.FileService.GetTmpFilename(type), file, ExeStart.DDdspath.TmpFiles, true);
                        // A save failure is shown to the user and logged. A successful save gives
                        // no feedback here.
                        if (result.HasError)
                        {
                            Dialog.Message = result.ErrorMessage;
                            Logger<BelimpprotViewModel>.Error(result.FileException);
                        }
                    }
                }
            }
            else
            {
                base.ButtonCommand_Execute(parameter);
            }
        }
    }
}
