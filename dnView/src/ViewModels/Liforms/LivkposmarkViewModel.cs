/*
 * Shows positions as a checkable list (column xselect) and lets the user mark them up to a weight
 * limit, or mark every row that passes an eligibility test. Once the table has loaded, a
 * ColumnChanged handler keeps rows that share a bpgrposnr in the same selection state. It also
 * refreshes a footer info box with the summed xMarkGewicht of the checked eligible rows. The
 * button actions and the weight sum share one row test: bpgara is 0, bpgrund contains "G",
 * bpreserv is empty, and the lager matches. silenceMode stops the handler from propagating again
 * while it rewrites group rows.
 */
using System;
using System.Collections.Generic;
using HorizontalAlignment = System.Windows.HorizontalAlignment;
using System.Data;
using System.Linq;
using solvaFen.Enums;
using solvaFen.Models;
using ExeStart;
using dnI18n;
using zaldeTra;
using pelveRel.Linq;

namespace dnView.ViewModels.Liforms
{
    public sealed class LivkposmarkViewModel : BaseLiformViewModel
    {
        /// <summary>
        /// A lager list string that is searched for each row's lowered, quoted bplager value, as
        /// CharExp builds it.
        /// </summary>
        private readonly String _cFILALLELAGER = ExeStart.DDfil.CFILALLELAGER;
        /// <summary>
        /// True while Get_SelectionChange is propagating a selection, so the ColumnChanged events
        /// raised by its own writes do not propagate again.
        /// </summary>
        private Boolean silenceMode = false;
        /// <summary>
        /// Created in AfterTableIsLoaded; Get_SelectionChange overwrites its Text after every
        /// column change.
        /// </summary>
        private solvaFen.Models.InfoModel _infoModel;

        public override void Init(Object parameter)
        {
            // The whole parameter is kept as the preselection; only its first value is used below
            // as the table filter.
            PreSelectedValue = parameter;
            Window.Id = "livkposmark";
            Window.Title = dnI18n.Properties.Resources._twtlivkposmark;
            SelectedValueColumnNames = new System.Collections.Specialized.StringCollection() { "bpposnr" };

            // xselect is the integer column the marking code sets to 1. bpstueck and bpvkpreis are
            // formatted by RowNtocG, with the row's ardez or arvkdez column named alongside.
            Table = new TableModel(Window.Id)
            {
                FilterValue = Services.ParameterService.GetFirstValueFromParamAsString(parameter),
                SelectionColumnName = "xselect",
                Columns = new List<TableColumnModel>() {
                    new TableColumnModel("xPosition") { },
                    new TableColumnModel("xArtypAranummer") { },
                    new TableColumnModel("xArben") { },
                    new TableColumnModel("bpgrund") { },
                    new TableColumnModel("bpstueck"){
                        NumericFormattedValueFunc = oRow => pelveRel.FuncString.RowNtocG(oRow, "bpstueck", "ardez")
                    },
                    new TableColumnModel("bpvkpreis"){
                        NumericFormattedValueFunc = oRow => pelveRel.FuncString.RowNtocG(oRow, "bpvkpreis", "arvkdez")
                    },
                    new TableColumnModel("xGesammtPreis"),
                    new TableColumnModel("xArKat"),
                    new TableColumnModel("aolago1"),
                    new TableColumnModel("bpreserv"),
                    new TableColumnModel("xMarkGewicht")
                }
            };

            // The CommandParameter strings "#MARK#" and "#ALLMARK#" are the keys that
            // ButtonCommand_Execute switches on.
            Window.FooterControls = new List<ControlModel>() {
                    new ControlModel("btnMarkieren", ControlTypeCode.Button, dnI18n.Properties.Resources._tpbmarkieren2) { CommandParameter="#MARK#" },
                    new ControlModel("btnAlleMarkieren", ControlTypeCode.Button, dnI18n.Properties.Resources._tpballemarkieren2){CommandParameter="#ALLMARK#" },
                };

            // The handler is attached to the underlying DataTable, so it sees a change to any
            // column of any row. The info box starts with the current weight.
            this.AfterTableIsLoaded = () =>
            {
                Table.DataView.Table.ColumnChanged += Get_SelectionChange;
                if (Table.DataView != null)
                {
                    // The footer shows the _tsg_990 label followed by the weight text held in
                    // _infoModel.
                    _infoModel = new InfoModel(UpdateErfasstesGewicht(), ContentStyleCode.Info2);
                    this.FooterInfoBox = new solvaFen.Models.InfoModelList()
                    {
                        dnI18n.Properties.Resources._tsg_990 + " ",
                        _infoModel
                    };
                }
            };
        }

        /// <summary>
        /// When a changed row's trimmed bpgrund contains "G", its xselect value is copied to every
        /// row with the same bpgrposnr. For example, checking one row of group 5 checks all of
        /// group 5, and unchecking it unchecks them all.
        /// </summary>
        private void Get_SelectionChange(Object sender, DataColumnChangeEventArgs e)
        {
            if (Table.DataView != null)
            {
                if (!silenceMode)
                {
                    // The flag is set before ReplaceAll, so the nested ColumnChanged calls raised
                    // by its writes skip this block; they still reach the weight refresh below.
                    silenceMode = true;
                    if (pelveRel.Extensions.TrimAll(e.Row.Field<string>("bpgrund")).Contains("G"))
                    {
                        ReplaceAll(pelveRel.Extensions.GetInt(e.Row, "bpgrposnr"), e.Row.Field<int>("xselect"));
                    }
                    silenceMode = false;
                }
            }
            // Refreshed on every column change, nested ones included, so the footer weight follows
            // each xselect write.
            _infoModel.Text = UpdateErfasstesGewicht();
        }

        /// <summary>
        /// Only string parameters are handled, and only while a DataView exists; anything else does
        /// nothing, not even the base handling.
        /// </summary>
        protected override void ButtonCommand_Execute(object parameter)
        {
            if (parameter is String cbattype && Table.DataView != null)
            {
                switch (cbattype)
                {

                    case "#MARK#":
                        // Asks for a weight in a decimal field named xMarkGewicht and passes the
                        // row at SelectedRowIndex of the underlying table; on confirm, grezwerte
                        // carries the entered value.
                        if (dnView.Services.DialogService.ShowInputDialog("Kg", new List<ControlModel>(){new ControlModel("xMarkGewicht", ControlTypeCode.Decimal)}, out DataRow grezwerte, Table.DataView.Table.Rows[SelectedRowIndex]))
                        {
                            // All selections are cleared first, so the weight limit applies to a
                            // fresh selection.
                            dnView.Services.TableDataService.SetAllSelectionsToUnchecked(Table.DataView.Table);
                            KgMarkieren(grezwerte.Field<Decimal>("xMarkGewicht"));
                            UpdateErfasstesGewicht();
                        }
                        break;

                    // Unlike #MARK#, this clears nothing, so eligible rows are added to the
                    // existing selection.
                    case "#ALLMARK#":
                        NurLieferbareMarkieren();
                        UpdateErfasstesGewicht();
                        break;

                    default:
                        base.ButtonCommand_Execute(parameter);
                        break;
                }
            }
        }

        /// <summary>
        /// Returns, as text, the summed xMarkGewicht of the rows that are checked (xselect &gt; 0)
        /// and eligible.
        /// </summary>
        private string UpdateErfasstesGewicht()
        {
            Decimal sum = Table.DataView.Table.AsEnumerable().Sum(x => x.Field<Decimal>("xMarkGewicht"));

            // GroupBy(row => 1) puts every matching row into one group, so Select yields at most
            // one row, which holds the total. For the lager test, bpfillager is blank or equals
            // bplager, or the quoted bplager occurs in the lowered _cFILALLELAGER; for example,
            // bplager "L1 " is searched as "'l1'".
            DataTable gewicht = Table.DataView.Table.AsEnumerable().Where(row =>
                        pelveRel.Extensions.GetInt(row, "bpgara") == 0
                        && pelveRel.Extensions.TrimAll(row.Field<string>("bpgrund")).Contains("G")
                        && row.Field<string>("bpreserv") == ""
                        && row.Field<int>("xselect") > 0
                        && (string.IsNullOrWhiteSpace(row.Field<string>("bpfillager"))
                        || row.Field<string>("bpfillager") == row.Field<string>("bplager")
                        || _cFILALLELAGER.ToLower().IndexOf(CharExp(row.Field<string>("bplager").ToLower())) >= 0)
                        && (row.Field<string>("bpgrund").Contains("G") || pelveRel.Extensions.GetDec(row, "xGKompRes") == 0.0M))
                        .GroupBy(row => 1)
                        .Select(groups => new { xMarkGewicht = groups.Sum(r => r.Field<decimal>("xmarkgewicht")) }).ToDataTable();

            // With no matching rows there is no group, and this null-or-empty check returns "0".
            if (gewicht != null && gewicht.Rows.Count > 0)
            {
                return gewicht.Rows[0].Field<Decimal>("xMarkGewicht").ToString();
            }
            else
            {
                return "0";
            }
        }

        /// <summary>
        /// Sets xselect to 1 on every row that passes the eligibility test, whatever its weight,
        /// and adds one to SelectionCount for each such row. Each write raises ColumnChanged, so
        /// Get_SelectionChange also checks the rest of that row's bpgrposnr group.
        /// </summary>
        private void NurLieferbareMarkieren()
        {
            foreach (DataRow row in Table.DataView.Table.AsEnumerable().Where(x => pelveRel.Extensions.GetInt(x, "bpgara") == 0 && pelveRel.Extensions.TrimAll(x.Field<string>("bpgrund")).Contains("G") && x.Field<string>("bpreserv") == "" && (string.IsNullOrWhiteSpace(x.Field<string>("bpfillager")) || x.Field<string>("bpfillager") == x.Field<string>("bplager") || _cFILALLELAGER.ToLower().IndexOf(CharExp(x.Field<string>("bplager").ToLower())) >= 0) && (x.Field<string>("bpgrund").Contains("G") || pelveRel.Extensions.GetDec(x, "xGKompRes") == 0.0M)))
            {
                row["xselect"] = 1;
                this.Table.SelectionCount++;
            }
            OnPropertyChanged("SelectionCount");
            SetTableStatusText();
        }

        /// <summary>
        /// Marks rows greedily in table order: a row is taken if the running total plus its
        /// xMarkGewicht stays within the limit; otherwise it is skipped, and later lighter rows can
        /// still fit. For a limit of 10 and weights 4, 7 and 5: 4 is taken (total 4), 7 is skipped
        /// (11 would exceed the limit), and 5 is taken (total 9).
        /// </summary>
        private void KgMarkieren(Decimal gewicht)
        {
            if (Table.DataView != null)
            {
                dnView.Services.TableDataService.SetAllSelectionsToUnchecked(Table.DataView.Table);
                Boolean bValid;
                Decimal jGesamt;
                Decimal jNext;
                jGesamt = 0.0M;
                jNext = 0.0M;

                int bpgrposnr = 0;
                Boolean bpgrposnrSet = false;

                foreach (DataRow row in Table.DataView.Table.AsEnumerable())
                {

                    // Unlike the other filters, this test also accepts rows whose bpgrund is
                    // exactly "". It applies the xGKompRes check only when bpgrund is exactly "G".
                    bValid
                           = pelveRel.Extensions.GetInt(row, "bpgara") == 0
                           && (pelveRel.Extensions.TrimAll(row.Field<string>("bpgrund")).Contains("G") || row.Field<string>("bpgrund") == "")
                           && row.Field<string>("bpreserv") == ""
                           && (string.IsNullOrWhiteSpace(row.Field<string>("bpfillager"))
                           || row.Field<string>("bpfillager") == row.Field<string>("bplager")
                           || _cFILALLELAGER.ToLower().IndexOf(CharExp(row.Field<string>("bplager").ToLower())) >= 0)
                           && (row.Field<string>("bpgrund") != "G" || pelveRel.Extensions.GetDec(row, "xGKompRes") == 0.0M);

                    if (bValid)
                    {
                        jNext = row.Field<decimal>("xMarkGewicht");
                        if (string.IsNullOrWhiteSpace(row.Field<string>("bpgrund")))
                        {
                            if ((jGesamt + jNext) <= gewicht)
                            {
                                jGesamt = jGesamt + jNext;
                                row["xselect"] = 1;
                            }
                        }
                        else
                        {
                            if (row.Field<string>("bpgrund").Contains("G"))
                            {

                                // Each xselect write here raises ColumnChanged, so
                                // Get_SelectionChange may check a whole group at once. jGesamt
                                // counts only the rows accepted in this loop, not the rows added
                                // by that propagation.
                                if ((jGesamt + jNext) <= gewicht)
                                {
                                    jGesamt = jGesamt + jNext;
                                    row["xselect"] = 1;
                                    bpgrposnr = pelveRel.Extensions.GetInt(row, "bpgrposnr");
                                    bpgrposnrSet = true;
                                }

                            }
                        }
                    }
                }
                // Only the group of the last accepted "G" row is recorded, and it is checked in
                // full, which can add rows beyond the weight limit.
                if (bpgrposnrSet)
                {
                    ReplaceAll(bpgrposnr, 1);
                }
            }

        }

        /// <summary>
        /// Writes xselect to every row whose bpgrposnr equals the given number; each write raises
        /// ColumnChanged again.
        /// </summary>
        private void ReplaceAll(int bpgrposnr, int xselect)
        {
            foreach (DataRow item in Table.DataView.Table.AsEnumerable().Where(x => pelveRel.Extensions.GetInt(x, "bpgrposnr") == bpgrposnr))
                item["xselect"] = xselect;
        }

        /// <summary>
        /// Builds a quoted literal: trailing whitespace is trimmed, single quotes are doubled, NUL
        /// characters are removed, and the result is wrapped in single quotes, so "O'K  " becomes
        /// "'O''K'". With lBinary set, it returns "0x" plus the hex of the untrimmed input instead.
        /// </summary>
        public static string CharExp(string cWert, bool lBinary = false)
        {
            string result = cWert.TrimEnd();
            if (lBinary)
            {
                result = "0x" + zaldeTra.Cryptography.StringToHexString(cWert);
            }
            else
            {
                if (result.Contains("'"))
                {
                    result = result.Replace("'", "''");
                }
                if (result.Contains("\0"))
                {
                    result = result.Replace("\0", "");
                }
                result = "'" + result + "'";
            }
            return result;
        }
    }

}
