/*
 * Drives a free-form window that lists document rows, lets the user assign an RMA number to them,
 * and then saves, and optionally prints, the rows that carry one. Init builds the lookup fields,
 * the grid columns with their display transforms and the footer buttons. ButtonCommand_Execute
 * routes the buttons' command parameters to the RMA dialog or to Speichern, and everything else to
 * the base class. The checkbox column xselect is shared state: the RMA button writes numbers into
 * checked rows and clears their marks, and Speichern re-derives the marks before saving.
 * LookupCommand_Execute blocks clearing the lookup while RMA numbers are still in the grid.
 */
using pelveRel;
using dnI18n;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;

namespace dnView.ViewModels.Freeforms
{
    internal sealed class InekrmaeinViewModel : BaseFreeFormViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "inekrmaein";
            Window.Title = Resources._twtinekrmaein;
            Window.TableAlignment = AlignmentCode.Left;

            CanDirectlyLookUp = true;
            // Each lookup control is bound by field name; the first two also name the data table
            // they filter, while the document-number field does not.
            LookupControls = new List<ControlModel>() {
                new ControlModel(nameof(BF.tAelId), ControlTypeCode.AReLinkedAenderungUser, Resources._tcbprnr)
                    { DataTableName = "ael" },
                new ControlModel(nameof(BF.tLiefId), ControlTypeCode.TextBox, Resources._tcberinlief){ DataTableName = "lief" }, //was lieflink
                new ControlModel(nameof(BF.tBelNr), ControlTypeCode.TextBox, Resources._tsg_40), //was belegnummer
            };
            // xselect is the checkbox column that both the RMA button and Speichern read and
            // reset.
            Table = new TableModel(Window.Id) { SelectionColumnName = "xselect" };
            // Columns with a TransformDataCallback show a value computed from the row instead of
            // the raw field; XBELBEZ, for example, joins the short document name from RowBelBez
            // with lpkdbelnr.
            Table.Columns = new List<TableColumnModel>() {
                new TableColumnModel("lfnummer"),
                new TableColumnModel("adname2"),
                new TableColumnModel("lpbelnr"),
                new TableColumnModel("lbstatkz"),
                new TableColumnModel("lbdatum"),
                new TableColumnModel("xArtypAraNummer"),
                new TableColumnModel("xArben"),
                new TableColumnModel("lpstueck") { TransformDataCallback = row=>row.RowNtocG("lpstueck","ardez") }, //lpstueck as menge
                new TableColumnModel("sesernr"),
                new TableColumnModel("XBELBEZ", "", ControlTypeCode.NoneEditBox, System.Windows.HorizontalAlignment.Stretch, true, "", "", true, "", "", true, true, true, false) { TransformDataCallback = row=>row.RowBelBez("V", nameof(BF.lpkdbeltyp), "", "").BelegNameKurz+row.GetString(nameof(BF.lpkdbelnr)) }, //alkdbel as rma
                new TableColumnModel("lfrmaantr") { TransformDataCallback = row=>DDlistCap.GetListCapByIndex("_alfRmaAntr", row.GetInt("lfrmaantr")) }, //lfrmaantr as grund
                new TableColumnModel("lfrmaadr"), //lfrmaadr as retourenadresse
                new TableColumnModel("lbhinweis") { TransformDataCallback = row=>row.Field<string>("lbhinweis") }, //lbhinweis as bemerkung
                new TableColumnModel("lprmanr"),
            };
            // The commandParameter strings are the tags ButtonCommand_Execute switches on;
            // #DETAIL# has no case there and is handled by the base class.
            Window.FooterControls = new List<ControlModel>() {
                new ControlModel("Detail", ControlTypeCode.Button, Resources._tpbdetail, commandParameter: "#DETAIL#"), //Detail
                new ControlModel("SpeichernUndDrucken", ControlTypeCode.Button, Resources._tic_belsp+" "+ Resources._tsg_620+" "+ Resources._tic_print, commandParameter: "DRUCKEN"), //"Kopf.speichern und Kopf.drucken"
                new ControlModel("Speichern", ControlTypeCode.Button, Resources._tpbspeichern, commandParameter: "SPEICHERN"), //Speichern
                new ControlModel("RMA", ControlTypeCode.Button, Resources._tsg_972, commandParameter: "RMA"), //Rma
            };
        }

        protected override void ButtonCommand_Execute(object parameter)
        {
            // Non-string parameters and unknown tags, including the print command string built in
            // Speichern, fall through to the base implementation.
            if (parameter is string tag)
            {
                switch (tag)
                {
                    case "SPEICHERN":
                        Speichern(drucken: false);
                        break;
                    case "DRUCKEN":
                        Speichern(drucken: true);
                        break;
                    // The entered number is applied only when the dialog is confirmed, the grid
                    // has rows and the field is not null; otherwise nothing changes.
                    case "RMA":
                        //RMA vorgeben (tcbprnr)
                        if (DialogService.ShowInputDialog(null, new List<ControlModel>()
                            {
                                new ControlModel(nameof(BF.lprmanr), ControlTypeCode.NoneEditBox)
                            }, out DataRow row) && Table.DataView != null && Table.DataView.Count > 0 && !row.IsNull(nameof(BF.lprmanr)))
                        {
                            // Checked rows take precedence: each of them gets the number and is
                            // unchecked. Only when no row is checked does the current row get it.
                            var selectedRows = Table.DataView.Table.AsEnumerable().Where(x => x.Field<int>("xselect") == 1);
                            if (selectedRows.Count() > 0)
                            {
                                foreach (var sr in selectedRows)
                                {
                                    sr.SetField(nameof(BF.lprmanr), row.Field<string>(nameof(BF.lprmanr)));
                                    sr.SetField("xselect", 0);
                                }
                            }
                            else if (SelectedRowView != null)
                            {
                                SelectedRowView.Row.SetField(nameof(BF.lprmanr), row.Field<string>(nameof(BF.lprmanr)));
                            }
                            SetTableStatusText();
                        }
                        break;
                    default:
                        base.ButtonCommand_Execute(parameter);
                        break;
                }
            }
            else base.ButtonCommand_Execute(parameter);
        }

        protected override void LookupCommand_Execute(object parameter)
        {
            // A null parameter means the lookup is being cleared, which would discard rows whose
            // RMA number has not been saved yet.
            bool clearingLookup = parameter == null;
            // -1 stands for an empty or missing grid, so the guard below fires only when at least
            // one row holds a number.
            int countWithRmaNo = -1;
            if (Table.DataView != null && Table.DataView.Count > 0)
            {
                countWithRmaNo = Table.DataView?.Table.AsEnumerable().Where(x => !x.IsFieldEmpty(nameof(BF.lprmanr))).Count() ?? -1;
            }
            // Example: two rows with RMA numbers and a clear request show the warning and leave
            // the grid untouched; a search with a parameter on the same rows still goes to the
            // base class.
            if (countWithRmaNo > 0 && clearingLookup) //rma no in daten schon vorhanden
            {
                Dialog.Message = Resources._t0596_rma_nummer_nicht_gespeichert;
            }
            else base.LookupCommand_Execute(parameter);
        }




        /// <summary>
        /// Zeilen, die nach dem Speichern gelöscht werden
        /// </summary>
        private class RowDeleteList : List<DataRow>
        {
            /// <summary>
            /// Löscht alle Zeilen in der Liste
            /// </summary>
            public void DeleteAll()
            {
                if (this.Count > 0)
                {
                    // AcceptChanges runs only on the first row's table; in Speichern every row
                    // added to the list comes from the same table dt.
                    var dt = this.FirstOrDefault()?.Table;
                    if (dt != null)
                    {
                        foreach (var row in this)
                        {
                            row.Delete();
                        }
                        // AcceptChanges turns the Deleted marks into real removals, so saved rows
                        // disappear from the grid.
                        dt.AcceptChanges();
                    }
                    // Clearing lets the list be reused; an empty list returns without touching any
                    // table.
                    base.Clear();
                }
            }
        }
        /// <summary>
        /// Saves the checked rows that carry an RMA number one at a time through
        /// FreeSelect.fSpeichern, prints each saved one when drucken is true, and removes the saved
        /// rows from the grid afterwards.
        /// </summary>
        private void Speichern(bool drucken)
        {
            DataTable dt = Table.DataView?.Table;
            if (dt != null && dt.Rows.Count > 0)
            {
                int countSelMarked = TableDataService.GetSelectionColumnCount(dt, x => !x.IsFieldEmpty(nameof(BF.lprmanr)));
                // Example: if the count is zero and three rows exist, two of them with an RMA
                // number, those two become xselect 1 and the third becomes 0.
                if (countSelMarked == 0) //wenn kein Häkchen gesetzt: alle mit lpmanr gefüllt als selektiert ansehen
                {
                    foreach (DataRow row in dt.AsEnumerable())
                    {
                        row["xselect"] = row.IsFieldEmpty(nameof(BF.lprmanr)) ? 0 : 1;
                    }
                }
                // Recounted without the filter, so the question below is asked only when some row
                // is actually marked.
                countSelMarked = TableDataService.GetSelectionColumnCount(dt);
                if (dt.Rows.Count > 0 && countSelMarked > 0)
                {
                    Dialog.Question = drucken ? Resources._t0595_markierte_belege_speichern_und_drucken : Resources._t0931_markierte_belege_speichern;
                    // The answer to the question set just above is read from DialogResult;
                    // anything but true counts as no.
                    if (DialogResult is true) //ja, durchführen
                    {
                        // Saved rows are collected and deleted after the loop, because deleting
                        // them inside it would change the table the query is enumerating.
                        RowDeleteList rowsToDelete = new RowDeleteList();
                        // Rows that are checked but have no RMA number are skipped, so a manual
                        // check alone does not save a row.
                        foreach (DataRow row in dt.AsEnumerable().Where(x => TableDataService.IsMarkedAsSelected(x) && !x.IsFieldEmpty(nameof(BF.lprmanr))))
                        {
                            DDretBool result = FreeSelect.fSpeichern("", row);
                            // A failed save is only logged; the row stays in the grid and the loop
                            // continues with the next one.
                            if (result)
                            {
                                rowsToDelete.Add(row); //zu löschende Zeile markieren
                                if (!string.IsNullOrWhiteSpace(row.Field<string>(nameof(BF.lprmanr))) && drucken)
                                {
                                    // Example: lpbelid 1234, lpbeltyp LS and lpbelnr 56 give
                                    // VFPFUNC: bfDruck.BelegDrucken(1234,'LS56','E', .t., 1);
                                    // single quotes are stripped from the type so it cannot end
                                    // the quoted argument early.
                                    string cmd = "VFPFUNC: bfDruck.BelegDrucken(" +
                                        row.GetInt(nameof(BF.lpbelid)).ToString() + ",'" +
                                        (row.GetString(nameof(BF.lpbeltyp)) ?? "").Replace("'", "") +
                                        row.GetInt(nameof(BF.lpbelnr)).ToString() +
                                        "','E', .t., 1)";
                                    // No case in the switch matches this string, so it goes to the
                                    // base button handler.
                                    ButtonCommand_Execute(cmd);
                                    WindowService.SetFocusToFoxPro();
                                }
                            }
                            else
                            {
                                LogException(result);
                            }
                        }
                        rowsToDelete.DeleteAll();
                    }
                    else
                    {
                        // Declining leaves the data as it is but unchecks every row, including
                        // marks set automatically above.
                        TableDataService.SetAllSelectionsToUnchecked(dt);
                    }
                }
                else Dialog.Message = Resources._t1700_keineaenderungvorgenommen; //Keine Änderung vorgenommen
            }
        }
    }
}
