/*
 * Sets up a free-form window that lists document rows filtered by customer, type, document number
 * and date range, and acts on them through two footer buttons. Init builds the lookup controls,
 * the table columns (several with delegates that compute display text from other fields of the
 * row), a view control for pedinhalt and the footer buttons whose Command strings are matched in
 * ButtonCommand_Execute. The detail button writes the selected row's pedinhalt text to a temporary
 * file. The transfer button, after a confirmation, hands one command string per selected row to
 * the base class. The CurrentRow override picks an extra caption column from the row before
 * passing it on to the base.
 */
using pelveRel;
using dnI18n;
using zaldeTra;
using zaldeTra.Services;
using dnView.Factories;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;

namespace dnView.ViewModels.Freeforms
{
    /// <summary>
    /// Eingehende Bestellungen verwalten
    /// </summary>
    /// <seealso cref="dnView.ViewModels.Freeforms.BaseFreeFormViewModel" />
    internal class BelimprgViewModel : BaseFreeFormViewModel
    {
        #region Methods
        /// <summary>
        /// Methode zum Initialisieren des ViewModels.
        /// </summary>
        /// <param name="parameter">Parameter.</param>
        public override void Init(object parameter)
        {
            // Id is set first because the table model created below takes Window.Id as its key.
            Window.Id = "belimprg";
            Window.Title = dnI18n.Properties.Resources._twtbelimprg;
            Window.TableAlignment = AlignmentCode.Top;

            #region Lookup-Controls
            CanDirectlyLookUp = true;
            List<ControlModel> cs = new List<ControlModel>();
            // The customer panel nests two controls: a number field tied to the kunden table and a
            // key/value combo filled from the list caption resource, which starts at key 0.
            cs.Add(new ControlModel("PanelKundeUndAuswahl", ControlTypeCode.Kundenauswahl, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false)
            {
                ControlModels = new List<ControlModel>()
                {
                    new ControlModel("tNummer", ControlTypeCode.Number, dnI18n.Properties.Resources._tsg_167, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false)
                    {
                        TableName = "kunden"
                    },
                    new ControlModel("cb_Typ", ControlTypeCode.ComboBoxKeyValue, dnI18n.Properties.Resources._tpbauswahl, "", null, false, null, null, DDlistCap.GetListCap(nameof(dnI18n.Properties.Resources._belimprgTyp)), 0, 1, 1, 1, false, true, false, false, false)
                    {
                        DefaultStartValue = 0,
                    },
                }
            });
            cs.Add(new ControlModel("tBelNr", ControlTypeCode.Number, dnI18n.Properties.Resources._tsg_40, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false));
            // The factory builds one panel under the name PanelDatumVonBis that holds the datumvon
            // and datumbis fields; the other arguments are passed as they stand.
            cs.Add(Factories.ControlModelFactory.GetDatePanelModel("datumvon", "datumbis", true, false, 0, false, "PanelDatumVonBis"));
            LookupControls = cs;
            #endregion Lookup-Controls

            #region Table
            Table = new TableModel(Window.Id, "");
            Table.SelectionColumnName = "xselect";
            List<TableColumnModel> tcs = new List<TableColumnModel>();
            // Every column here uses the same flag pattern except XFELDBEZUG, whose eleventh
            // argument is true.
            tcs.Add(new TableColumnModel("bsbelnr"
                                  , ""
                                  , ControlTypeCode.None
                                  , System.Windows.HorizontalAlignment.Stretch
                                  , true
                                  , ""
                                  , "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, "")
            );
            tcs.Add(new TableColumnModel("bsdatum"
                                  , ""
                                  , ControlTypeCode.None
                                  , System.Windows.HorizontalAlignment.Stretch
                                  , true
                                  , ""
                                  , "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, "")
            );
            // The delegate derives the display text from the row's bsbeltyp through
            // bfBelKalk.RowBelBez and shows its BelegName instead of the raw value.
            tcs.Add(new TableColumnModel("bsbeltyp"
                                  , ""
                                  , ControlTypeCode.None
                                  , System.Windows.HorizontalAlignment.Stretch
                                  , true
                                  , ""
                                  , "", true, "", "", false, true, true, false, false, false, false, ""
                                  , row => bfBelKalk.RowBelBez(row, "V", "bsbeltyp", "", "").BelegName, null, CardContentTypeCode.None, "")
            );
            tcs.Add(new TableColumnModel("xst"
                                  , "ST"
                                  , ControlTypeCode.None
                                  , System.Windows.HorizontalAlignment.Stretch
                                  , true
                                  , ""
                                  , "", true, "", "", false, true, true, false, false, false, false)
            );
            tcs.Add(new TableColumnModel("bssammstat"
                                  , ""
                                  , ControlTypeCode.None
                                  , System.Windows.HorizontalAlignment.Stretch
                                  , true
                                  , ""
                                  , "", true, "", "", false, true, true, false, false, false, false)
            );
            tcs.Add(new TableColumnModel("xImpTyp"
                                  , ""
                                  , ControlTypeCode.None
                                  , System.Windows.HorizontalAlignment.Stretch
                                  , true
                                  , ""
                                  , "", true, "", "", false, true, true, false, false, false, false)
            );
            tcs.Add(new TableColumnModel("bsbrutto"
                                  , ""
                                  , ControlTypeCode.None
                                  , System.Windows.HorizontalAlignment.Stretch
                                  , true
                                  , ""
                                  , "", true, "", "", false, true, true, false, false, false, false)
            );
            tcs.Add(new TableColumnModel("bswaehrung"
                                  , ""
                                  , ControlTypeCode.None
                                  , System.Windows.HorizontalAlignment.Stretch
                                  , true
                                  , ""
                                  , "", true, "", "", false, true, true, false, false, false, false)
            );
            // Shows an empty string when bsubeltyp is empty. Otherwise it shows the short name for
            // bsubeltyp followed directly by bsubelnr, with no separator between them.
            tcs.Add(new TableColumnModel("bsubelnr"
                                  , ""
                                  , ControlTypeCode.None
                                  , System.Windows.HorizontalAlignment.Stretch
                                  , true
                                  , ""
                                  , "", true, "", "", false, true, true, false, false, false, false
                                  , refresh: row => (row.IsFieldEmpty("bsubeltyp") ? string.Empty : bfBelKalk.RowBelBez(row, "V", "bsubeltyp", "", "").BelegNameKurz + row.GetString("bsubelnr")))
            );
            // Joins bstext, bsbestnr and the short date of bsbestdat with single spaces, so a
            // text, a number and a date become "text number date" in the current culture's date
            // format. Field<DateTime> requires bsbestdat to hold a value, since it cannot return
            // DBNull as a DateTime.
            tcs.Add(new TableColumnModel("XFELDBEZUG"
                                  , ""
                                  , ControlTypeCode.None
                                  , System.Windows.HorizontalAlignment.Stretch
                                  , true
                                  , ""
                                  , "", true, "", "", true, true, true, false, false, false, false, ""
                                  , refresh: (row) => row.GetStringEndTrimmed("bstext") + " " + row.GetStringEndTrimmed("bsbestnr") + " " + row.Field<DateTime>("bsbestdat").ToShortDateString())
            );
            tcs.Add(new TableColumnModel("bsbeakz"
                                  , ""
                                  , ControlTypeCode.None
                                  , System.Windows.HorizontalAlignment.Stretch
                                  , true
                                  , ""
                                  , "", true, "", "", false, true, true, false, false, false, false)
            );
            tcs.Add(new TableColumnModel("xHinweis"
                                  , ""
                                  , ControlTypeCode.None
                                  , System.Windows.HorizontalAlignment.Stretch
                                  , true
                                  , ""
                                  , "", true, "", "", false, true, true, false, false, false, false)
            );
            tcs.Add(new TableColumnModel("bssperr"
                                  , ""
                                  , ControlTypeCode.None
                                  , System.Windows.HorizontalAlignment.Stretch
                                  , true
                                  , ""
                                  , "", true, "", "", false, true, true, false, false, false, false)
            );
            Table.Columns = tcs;
            #endregion Table

            // pedinhalt is registered as a view control, and both button commands below read that
            // field from the rows.
            ViewControls = new List<ControlModel>()
            {
                new ControlModel("pedinhalt", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, false),
            };

            // The Command strings must match the cases in ButtonCommand_Execute after
            // upper-casing. A mismatch would fall into the default branch and do nothing.
            Window.FooterControls = new List<ControlModel>()
            {
                new ControlModel("DETAIL", ControlTypeCode.Button, dnI18n.Properties.Resources._tpbdetail, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false)
                {
                    Command = "#DETAIL#"
                },
                new ControlModel("UEBERTRAGEN", ControlTypeCode.Button, dnI18n.Properties.Resources._tpbdatenuebertragen, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false)
                {
                    Command = "UEBERTRAGEN"
                },
            };
        }

        /// <summary>
        /// String parameters are dispatched by their upper-cased value, and any other parameter
        /// goes to the base implementation unchanged. Unknown strings end in the empty default
        /// branch and never reach the base.
        /// </summary>
        protected override void ButtonCommand_Execute(object parameter)
        {
            if (parameter is string command)
            {
                switch (command.ToUpper())
                {
                    case "#DETAIL#":
                        // Does nothing when no row is selected.
                        if (SelectedRowView != null)
                        {
                            // Each apostrophe in pedinhalt becomes a CRLF line break, so content
                            // such as A'B is stored as two lines, A and B.
                            var content = SelectedRowView.Row.GetString("pedinhalt").Replace("'", "\r\n");
                            // Content that is empty or only whitespace writes no file.
                            if (!string.IsNullOrWhiteSpace(content))
                            {
                                // The file gets a fresh txt name inside the
                                // ExeStart.DDdspath.TmpFiles folder; the two trailing flags are
                                // passed as they stand.
                                var fileresult = zaldeTra.Services.FileService.SaveIntoTmpPath(zaldeTra.Services.FileService.GetTmpFilename("txt", ""), content, ExeStart.DDdspath.TmpFiles, true, false);
                                // On failure the user sees the error message and the exception is
                                // logged. Nothing is retried.
                                if (fileresult.HasError)
                                {
                                    Dialog.Message = fileresult.ErrorMessage;
                                    Logger<BelimprgViewModel>.Error(fileresult.FileException);
                                }
                            }
                        }
                        break;
                    case "UEBERTRAGEN":
                        // A null DataView makes the lifted comparison false, so the command is
                        // skipped exactly as it is for an empty table.
                        if (Table.DataView?.Count > 0)
                        {
                            // The first count passes a predicate that tests pedinhalt for
                            // emptiness. If it finds no selection, the same predicate is used to
                            // check rows automatically.
                            var selcount = TableDataService.GetSelectionColumnCount(Table.DataView.Table, (r) => r.IsFieldEmpty("pedinhalt"));
                            if (selcount == 0)
                                TableDataService.SetAllSelectionsToChecked(Table.DataView.Table, (r) => r.IsFieldEmpty("pedinhalt"));
                            // Counted again with no predicate because the automatic check above
                            // may have changed the selection. For example, no ticked rows before
                            // and three rows checked automatically gives 3 here.
                            selcount = TableDataService.GetSelectionColumnCount(Table.DataView.Table, null);
                            // If nothing is selected even now, no question is asked and nothing is
                            // transferred.
                            if (selcount != 0)
                            {
                                Dialog.Question = dnI18n.Properties.Resources._ta0001_datenuebertragen;
                                // The result is read right after Question is assigned. Only an
                                // explicit true continues; any other result cancels and leaves the
                                // selections as they are.
                                if (DialogResult == true)
                                {
                                    foreach (var row in TableDataService.GetTableSelectionRows(Table.DataView.Table))
                                    {
                                        // One command string is built per row from bsbelid and the
                                        // joined bsbeltyp and bsbelnr values, while the remaining
                                        // arguments are fixed literals. It goes to the base
                                        // implementation, so it bypasses this switch.
                                        var analyse = "VFPFUNC: bfDruck.BelegDrucken(" + row.GetInt("bsbelid") + "," + row.JoinColumnsAsString("bsbeltyp", "bsbelnr") + ",.f., .f.,.f.,'',0,.f.,0,.f.,'',.f.,.t.,.f.,'',.t.)";
                                        base.ButtonCommand_Execute(analyse);
                                        // Focus is switched after each row's command, not once
                                        // after the loop.
                                        WindowService.SetFocusToFoxPro();
                                    }
                                    // Selections are cleared only after every row has been handed
                                    // on, so the next transfer starts with no selection and can
                                    // check rows automatically again.
                                    TableDataService.SetAllSelectionsToUnchecked(Table.DataView.Table, null);
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            else
                base.ButtonCommand_Execute(parameter);
        }
        #endregion Methods

        #region Properties
        /// <summary>
        /// When the row has pedfilerem, that column wins over pedfileloc. If both fields are empty,
        /// or the value is null, _additionalCaptionColumnName keeps its previous value.
        /// </summary>
        public override DataRow CurrentRow { get => base.CurrentRow; set 
            {
                if (value != null)
                {
                    if (!value.IsFieldEmpty("pedfilerem"))
                        _additionalCaptionColumnName = "pedfilerem";
                    else if (!value.IsFieldEmpty("pedfileloc"))
                        _additionalCaptionColumnName = "pedfileloc";
                }
                // The caption column is chosen before the base setter runs and stores the row.
                base.CurrentRow = value;
        } }
        #endregion Properties
    }
}
