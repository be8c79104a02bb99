/*
 * Builds a lookup window whose rows the user marks through the "xselect" column and adjusts per
 * row in a quantity and price entry panel, then returns the marked rows as an XML string. Init
 * reads the call parameters, parses parameter 3 into _rechlkwe, and sets up columns, footer
 * buttons and the totals box, which depend on DDve._ve630EkRechnungenPositionenErfassen. It also
 * registers callbacks. After each base lookup, rows listed in _rechlkwe are marked again and
 * totals recomputed. A ColumnChanged handler attached after the lookup keeps storno rows
 * unselected and refreshes the totals. Footer buttons route through ButtonCommand_Execute, and
 * SelectCommand rebuilds _rechlkwe from the marked rows and serializes it into SelectedValue.
 */
using pelveRel;
using pelveRel.Linq;
using dnView.Factories;
using dnView.Services;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Xml.Linq;
using ExeStart;
using static pelveRel.Extensions;
using static dnView.Factories.ControlModelFactory;
using LangRes = dnI18n.Properties.Resources;

namespace dnView.ViewModels.Liforms {
    /// <summary>
    /// Extends BaseLiformViewModel and overrides its lookup, button, cancel and key commands, while
    /// sharing LookupRow, Table and the footer controls with the base class.
    /// </summary>
    public sealed class LiwebelViewModel : BaseLiformViewModel {

        /// <summary>
        /// Footer text cells that Get_Summe rewrites. GetFooterInfoBox creates them during Init, so
        /// Get_Summe must not run before Init has reached that point.
        /// </summary>
        private InfoModel _infoModelSumme;
        private InfoModel _infoModelPos;
        /// <summary>
        /// Makes LookupCommand_Execute clear the date range only before the first lookup; later
        /// lookups keep whatever dates the user entered.
        /// </summary>
        private bool _firstRun = true;
        /// <summary>
        /// Set by Aendern_Click so that Cancel resets the entry panel instead of closing the
        /// window; CancelCommand_Execute clears it again.
        /// </summary>
        private bool _aendernMode = false;
        /// <summary>
        /// Doubles as input and output: its rows pre-mark table rows after each lookup, and
        /// SelectedValue_RechlWekAlsXml refills it as the result. It stays null when parameter 3 is
        /// blank, which AfterTableIsLoaded reports as an error.
        /// </summary>
        private DataTable _rechlkwe;

        /// <summary>
        /// Parameter positions used here: first value is FilterValue, 2 is FilterValue2, 3 is the
        /// XML table and 4 is appended to the window title.
        /// </summary>
        public override void Init(object parameter) {
            Window.Id = "liwebel";

            Window.Title = LangRes._twtliwebel + " " + ParameterService.GetValueFromParamByNumberAsString(parameter, 4);

            CanShowViewWithEmptyRows = true;

            // Only a non-blank parameter 3 creates the table and enables direct lookup; otherwise
            // _rechlkwe stays null.
            string rS = ParameterService.GetValueFromParamByNumberAsString(parameter, 3);
            if (!string.IsNullOrWhiteSpace(rS)) {
                _rechlkwe = pelveRel.Linq.Extensions.XmlStringToDataTable(rS);
                CanDirectlyLookUp = true;
            }

            LookupControls = GetLookUpControls();

            #region Table

            // Base columns for both modes. "xselect" is the column that the selection, totals and
            // result code all read and write as an int.
            Table = new TableModel(Window.Id, "") {
                SelectionColumnName = "xselect",
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("xWeBelnr"),
                    new TableColumnModel("lbdatum"),
                    new TableColumnModel("xWeStorno", "", ControlTypeCode.CheckBox),
                    new TableColumnModel("xWeBetrag"),
                    new TableColumnModel("lbwaehrung")
                }
            };

            // Position mode appends the per-position columns, including xRest, xStueckNeu and
            // xLfPreisNeu, which Get_Summe and the result building rely on.
            if (ExeStart.DDve._ve630EkRechnungenPositionenErfassen) {
                // The cast works because Columns was just created as a List above; AddRange needs
                // the concrete list type.
                List<TableColumnModel> tblC = Table.Columns as List<TableColumnModel>;

                List<TableColumnModel> addTblC1 = new List<TableColumnModel> {
                    new TableColumnModel("xRest"),
                    new TableColumnModel("xArtypAranummer"),
                    new TableColumnModel("xArben"),
                    new TableColumnModel("lpgrund"),
                    new TableColumnModel("xMengeC", "", ControlTypeCode.DecimalMoney),
                    new TableColumnModel("lpekpreis", "", ControlTypeCode.DecimalMoney,
                        valueFunc: oRow => FuncString.RowNtocG(oRow, "lpekpreis", "arekdez")),
                    new TableColumnModel("xStueckNeu", "", ControlTypeCode.DecimalMoney,
                        valueFunc: oRow => FuncString.RowNtocG(oRow, "xStueckNeu", "ardez")),
                    new TableColumnModel("xLfPreisNeu",  "", ControlTypeCode.DecimalMoney,
                        valueFunc: oRow => FuncString.RowNtocG(oRow, "xLfPreisNeu", "arekdez")),
                    new TableColumnModel("lpubeltyp",
                        valueFunc: oRow => oRow.IsFieldEmpty("lpubeltyp") ?
                            string.Empty :
                            bfBelKalk.RowBelBez(oRow, "E", "lpubeltyp").BelegNameKurz + oRow.GetInt("lpubelnr").ToString()),
                    new TableColumnModel("lblsnr"),
                    new TableColumnModel("lbzb"),
                    new TableColumnModel("lpurwae", "", ControlTypeCode.TextBox, HorizontalAlignment.Stretch, true, "", "", true, "", "",
                        false, true, true, false, false, false, true),
                    new TableColumnModel("lpurkurs", "", ControlTypeCode.TextBox, HorizontalAlignment.Stretch, true, "", "", true, "", "",
                        false, true, true, false, false, false, true),
                    new TableColumnModel("arherstnr"),
                    new TableColumnModel("lpekwae", LangRes._tsg_165 + " " + LangRes._tsg_249, ControlTypeCode.TextBox, HorizontalAlignment.Stretch, true, "", "", true, "", "",
                        false, true, true, false, false, false, true),
                    new TableColumnModel("albestnr")
                };

                tblC.AddRange(addTblC1);

                // Rows whose lpgrund contains "+" are shown in bold.
                Table.SetStyle(ContentStyleCode.BoldTextBlock, row => row.GetString("lpgrund").Contains("+"));
            }
            else {
                List<TableColumnModel> tblC = Table.Columns as List<TableColumnModel>;

                List<TableColumnModel> addTblC1 = new List<TableColumnModel>();
                // Maps "R" and "G" to their resource texts; any other value shows as empty.
                addTblC1.Add(new TableColumnModel("lrbelegtyp", "", ControlTypeCode.TextBox, valueFunc: oRow => oRow.GetString("lrbelegtyp") == "R" ?
                        LangRes._tsg_77 : oRow.GetString("lrbelegtyp") == "G" ? LangRes._tsg_78 : string.Empty));
                addTblC1.Add(new TableColumnModel("lrbelegnr"));
                addTblC1.Add(new TableColumnModel("lrdatum"));
                addTblC1.Add(new TableColumnModel("lrbrutto"));
                addTblC1.Add(new TableColumnModel("lrwaehrung"));

                addTblC1.Add(new TableColumnModel("lblsnr"));
                addTblC1.Add(new TableColumnModel("lbzb"));

                tblC.AddRange(addTblC1);
            }

            // These columns are added only when DDdspath.LizLeft returns true for the given key.
            if (DDdspath.LizLeft("IXTELOR")) {
                Table.Columns.Add(new TableColumnModel("lbText"));
            }

            if (DDdspath.LizLeft("Zenmevel")) {
                Table.Columns.Add(new TableColumnModel("lbhinweis"));
            }

            #endregion

            #region LookupRow

            Table.FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter);
            // Trimmed because it is compared to "0" below and converted to the tLief filter value
            // after loading.
            Table.FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2).Trim();

            // A blank or "0" second parameter triggers a Yes/No prompt. Answering No closes the
            // window with an empty SelectedValue, while Yes or a dismissed dialog (null) continues
            // loading.
            if (string.IsNullOrWhiteSpace(Table.FilterValue2) || Table.FilterValue2 == "0") {
                bool? result = DialogService.Show(null, dialogMessage: LangRes._t0004_kein_suchbegriff_eingegeben_alle_daten,
                                                    dialogType: DialogTypeCode.YesNo);

                if (result.HasValue && !result.Value) {
                    SelectedValue = "";
                    CloseView();
                }
            }

            #endregion

            // OK starts disabled and is enabled only by Aendern_Click. Both other buttons are
            // disabled when position mode is off. The command parameters are the strings that
            // ButtonCommand_Execute dispatches on.
            Window.FooterControls = new List<ControlModel>
            {
                new ControlModel("btnOk", ControlTypeCode.Button, LangRes._tpbok, commandParameter: "#OK#", isDisabled: true),

                new ControlModel("btnAendern", ControlTypeCode.Button, LangRes._tpbaendern,
                    commandParameter: "#AENDERN#", isDisabled: !ExeStart.DDve._ve630EkRechnungenPositionenErfassen),

                new ControlModel("btnAnzeigen", ControlTypeCode.Button, LangRes._tpbanzeigen,
                    commandParameter: "#FILTER#", isDisabled: !ExeStart.DDve._ve630EkRechnungenPositionenErfassen)
            };

            FooterInfoBox = GetFooterInfoBox();

            // Runs once rows are loaded. Without _rechlkwe it only shows an error; otherwise it
            // prepares the branch selector, locks the entry panel and sets up the entry fields.
            AfterTableIsLoaded = () => {
                if (_rechlkwe == null) {
                    IsSilent = true;
                    DialogService.Show(null, dialogMessage: "Leere Parameter (Tabelle Rechlkwe) wurden mit übergeben!",
                                       dialogTitle: Window.Title,
                                       dialogType: DialogTypeCode.Error
                    );
                }
                else {
                    FilialeVisibilityChange();
                    // In position mode the entry fields also get their control type and rounding
                    // from the selected row.
                    EintragPanelDisable(true);

                    if (ExeStart.DDve._ve630EkRechnungenPositionenErfassen) {
                        EintragControlTypeCode();
                        EintragSetValue("tSteuck", "ardez");
                        EintragSetValue("tLfPreis", "arekdez");
                    }

                    // Seeds the tLief filter from FilterValue2, for example "1234" gives 1234 and
                    // "" gives 0. AcceptChanges keeps this seed from counting as a pending user
                    // edit.
                    LookupRow.SetField("tLief", string.IsNullOrEmpty(Table.FilterValue2) ? 0 : Table.FilterValue2.ToInt());
                    LookupRow.AcceptChanges();
                }
            };

            // The handler is attached to the table behind the DataView only after a lookup,
            // because the table is created then. From that point every cell change runs
            // SelectionChanged.
            AfterLookupCommandExecuted = () => {
                Table.DataView.Table.ColumnChanged += new DataColumnChangeEventHandler(SelectionChanged);
            };

            SelectCommand = new DelegateCommand(d => SelectedValue_RechlWekAlsXml());
        }

        /// <summary>
        /// Builds the result. If nothing is marked, the current row is marked first so a plain
        /// single-row choice still returns something. Then only marked rows with lbstbear 0 are
        /// copied.
        /// </summary>
        private void SelectedValue_RechlWekAlsXml() {
            if (Table.DataView != null && Table.DataView.Count > 0) {
                // Wenn keine Zeile ausgewählt wurde
                if (Services.TableDataService.GetSelectionColumnCount(Table) == 0) {
                    Table.DataView.Table.Rows[SelectedRowIndex]["xselect"] = 1;
                }

                // Clearing first means the result holds exactly the current marking, not the rows
                // passed in.
                _rechlkwe.Rows.Clear();

                foreach (DataRow item in Table.DataView.Table.AsEnumerable().Where(x => x.Field<int>("xselect") > 0 && x.Field<int>("lbstbear") == 0)) {
                    string paraX;
                    // The row's own type is kept only for "S"; every other row takes the type from
                    // FilterValue.
                    if (item.Field<string>("lbbeltyp") == "S")
                        paraX = "S";
                    else
                        paraX = Table.FilterValue;

                    DataRow NewXmlRow = _rechlkwe.NewRow();

                    NewXmlRow["lrwbeltyp"] = paraX;
                    NewXmlRow["lrwbelnr"] = item.Field<int>("xWeBelnr");
                    NewXmlRow["lrwstatkz"] = item.Field<string>("lbstatkz");
                    NewXmlRow["lrwposnr"] = item.Field<int>("lpposnr");
                    NewXmlRow["lrwidnr"] = item.Field<int>("lpidnr");
                    NewXmlRow["lrwstueck"] = item.GetDec("xStueckNeu");
                    NewXmlRow["lrwlfpreis"] = item.GetDec("xLfPreisNeu");

                    // The two extra columns are added once, on the first copied row, so the
                    // returned XML gains them even if the input lacked them.
                    if (!_rechlkwe.Columns.Contains("lbbelid")) {
                        _rechlkwe.Columns.Add("lbbelid");
                        _rechlkwe.Columns.Add("lbbelnr");
                    }

                    // Both values are stored as text. An int has no leading zeros to trim except
                    // the value 0 itself, which becomes an empty string, while 120 stays "120".
                    NewXmlRow["lbbelnr"] = item.Field<int>("xWeBelnr").ToString().TrimStart('0');
                    NewXmlRow["lbbelid"] = item.Field<int>("lpposnr").ToString().TrimStart('0');

                    _rechlkwe.Rows.Add(NewXmlRow);
                    _rechlkwe.AcceptChanges();
                }

                // Serializes the whole rebuilt table; when no marked row has lbstbear 0, this is
                // the table with no rows.
                SelectedValue = _rechlkwe.ToXmlString();
            }
            else {
                Dialog.Message = LangRes._t0051_kein_eintrag_ausgewaehlt;
                SelectedValue = "";
            }

            // Both branches end the dialog as confirmed and allow closing, even when nothing was
            // found.
            DialogResult = true;
            Window.CanClose = true;
        }

        /// <summary>
        /// Clears the date range on the first run, lets the base class load the rows, then re-marks
        /// every loaded row whose xWeBelnr and lpposnr match an lrwbelnr and lrwposnr pair in
        /// _rechlkwe. For example, an entry (17, 2) marks row 17/2 and copies its stored quantity
        /// and price into xStueckNeu and xLfPreisNeu.
        /// </summary>
        protected override void LookupCommand_Execute(object parameter) {
            if (_firstRun) {
                LookupRow["datumvon"] = DBNull.Value;
                LookupRow["datumbis"] = DBNull.Value;
                _firstRun = false;
            }

            base.LookupCommand_Execute(parameter);

            if (Table.DataView != null) {
                foreach (DataRow oRow in _rechlkwe.Rows.AsEnumerable()) {
                    foreach (DataRow item in Table.DataView.Table.Rows.AsEnumerable().
                                                                      Where(x => x.Field<int>("xWeBelnr") == oRow.Field<int>("lrwbelnr") && x.Field<int>("lpposnr") == oRow.Field<int>("lrwposnr"))) {
                        item["xselect"] = 1;
                        item["xStueckNeu"] = oRow.GetDec("lrwstueck");
                        item["xLfPreisNeu"] = oRow.GetDec("lrwlfpreis");
                    }
                }

                // Totals are recomputed after the re-marking, because the ColumnChanged handler is
                // attached only after this method returns.
                Get_Summe();
            }
        }

        /// <summary>
        /// Routes the three footer command strings to their handlers; any other parameter goes to
        /// the base class.
        /// </summary>
        protected override void ButtonCommand_Execute(object parameter) {
            if (parameter is string c) {
                if (c == "#AENDERN#")
                    Aendern_Click();
                else if (c == "#FILTER#")
                    Anzeigen_Click();
                else if (c == "#OK#")
                    Click_Ok();
                else
                    base.ButtonCommand_Execute(parameter);
            }
            else {
                base.ButtonCommand_Execute(parameter);
            }
        }

        /// <summary>
        /// Writes the entry panel values into the selected row and marks it. The OK and Aendern
        /// buttons swap states, the panel is locked, and the fields are reset to 0 with the row's
        /// rounding.
        /// </summary>
        private void Click_Ok() {
            DisableOkBtn(true);
            DisableAendernBtn(false);

            if (SelectedRowView != null) {
                // These writes raise ColumnChanged, so the xselect write also recomputes the
                // totals through SelectionChanged.
                Table.DataView.Table.Rows[SelectedRowIndex].
                                     SetField<decimal>("xStueckNeu", LookupRow.GetDec("tSteuck"));
                Table.DataView.Table.Rows[SelectedRowIndex].
                                     SetField<decimal>("xLfPreisNeu", LookupRow.GetDec("tLfPreis"));
                Table.DataView.Table.Rows[SelectedRowIndex].
                                     SetField<int>("xselect", 1);
                // Accepting the changes clears the row state so the edits do not stay pending in
                // the table.
                Table.DataView.Table.AcceptChanges();     
            }

            EintragPanelDisable(true);

            EintragSetValue("tSteuck", "ardez");
            EintragSetValue("tLfPreis", "arekdez");
            OnPropertyChanged(nameof(Table.DataView));
            OnPropertyChanged(nameof(SelectedRowView));
        }

        /// <summary>
        /// While editing, Cancel only discards the entry values and relocks the panel; otherwise
        /// the base class handles it, which may close the window.
        /// </summary>
        protected override void CancelCommand_Execute(object parameter) {
            if (_aendernMode) {
                EintragSetValue("tSteuck", "ardez");
                EintragSetValue("tLfPreis", "arekdez");
                EintragPanelDisable(true);
                _aendernMode = false;
            }
            else {
                base.CancelCommand_Execute(parameter);
            }
        }

        /// <summary>
        /// Builds a DataView RowFilter from the filter controls and joins the criteria with " and
        /// ". Zero numbers and blank or "*" text are skipped, while tUBelNr is skipped only when
        /// blank. For example, tLief 1234 and tLsNr "A'1" give "lbliefnr = '1234' and lblsnr Like
        /// '%A''1%'". An empty filter shows all rows again.
        /// </summary>
        private void Anzeigen_Click() {
            string filter = "";

            if (LookupRow.Field<int>("tAel") != 0)
                filter += (string.IsNullOrWhiteSpace(filter) ? "" : " and ") + string.Format("lpidnr = '{0}'", LookupRow.Field<int>("tAel"));

            if (!string.IsNullOrWhiteSpace(LookupRow.Field<string>("tarHerstNr")) && LookupRow.Field<string>("tarHerstNr") != "*")
                filter += (string.IsNullOrWhiteSpace(filter) ? "" : " and ") + "arherstnr Like '%" + EscapeFilterValue(LookupRow.Field<string>("tarHerstNr")) + "%'";

            if (!string.IsNullOrWhiteSpace(LookupRow.Field<string>("talBestNr")) && LookupRow.Field<string>("talBestNr") != "*")
                filter += (string.IsNullOrWhiteSpace(filter) ? "" : " and ") + "albestnr Like '%" + EscapeFilterValue(LookupRow.Field<string>("talBestNr")) + "%'";

            if (!string.IsNullOrWhiteSpace(LookupRow.Field<string>("tUBelNr")))
                filter += (string.IsNullOrWhiteSpace(filter) ? "" : " and ") + "lpubelnr Like '%" + EscapeFilterValue(LookupRow.Field<string>("tUBelNr")) + "%'";

            if (LookupRow.Field<int>("tLief") != 0)
                filter += (string.IsNullOrWhiteSpace(filter) ? "" : " and ") + string.Format("lbliefnr = '{0}'", LookupRow.Field<int>("tLief"));

            if (!string.IsNullOrWhiteSpace(LookupRow.Field<string>("tLsNr")) && LookupRow.Field<string>("tLsNr") != "*")
                filter += (string.IsNullOrWhiteSpace(filter) ? "" : " and ") + "lblsnr Like '%" + EscapeFilterValue(LookupRow.Field<string>("tLsNr")) + "%'";

            if (LookupRow.Field<int>("tBelNr") != 0)
                filter += (string.IsNullOrWhiteSpace(filter) ? "" : " and ") + string.Format("xWeBelnr = '{0}'", LookupRow.Field<int>("tBelNr"));

            if (Table.DataView != null)
                Table.DataView.RowFilter = filter;
        }

        /// <summary>
        /// Doubles single quotes so a value cannot end the quoted literal in the RowFilter
        /// expression early.
        /// </summary>
        private static string EscapeFilterValue(string value) {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Control names here are the LookupRow field names read elsewhere. Anzeigen_Click reads
        /// the filter fields, and the entry methods find tSteuck and tLfPreis inside panel
        /// "Eintrtag1" by name, so renaming must be done in both places.
        /// </summary>
        private List<ControlModel> GetLookUpControls() {
            List<ControlModel> controls = new List<ControlModel> {
                new ControlModel("SuchBegriffe", ControlTypeCode.GroupHeader),

                GetDatePanelModel("datumvon", "datumbis"),

                new ControlModel("tFil", ControlTypeCode.TextBox, LangRes._tsg_2589, tableName: "tabfil")
            };

            controls.Add(new ControlModel("Suchbegriff1", subControls: new List<ControlModel> {
                new ControlModel("cb_NichtBearb", ControlTypeCode.CheckBox, LangRes._tcbnurnichtbearbeitete, defaultValue: true),
                new ControlModel("cb_ProdF_O", ControlTypeCode.CheckBox, "Orders", defaultValue: true),
                new ControlModel("cb_ProdF_S", ControlTypeCode.CheckBox, "Shippings")
            }));

            controls.Add(new ControlModel("Filter", ControlTypeCode.GroupHeader, LangRes._tgbfilter, "", null, false, null, null, null, 1));

            controls.Add(new ControlModel("Filter1", ControlTypeCode.Panel, null, "", null, false, null, null, null, 1, subControls: new List<ControlModel> {
                new ControlModel("tAel", ControlTypeCode.ComboBoxAllowNull, LangRes._tcbprnr, tableName: "ael", isDisabled: !ExeStart.DDve._ve630EkRechnungenPositionenErfassen)
            }));

            controls.Add(new ControlModel("Filter2", ControlTypeCode.Panel, null, "", null, false, null, null, null, 1, subControls: new List<ControlModel> {
                new ControlModel("tarHerstNr", ControlTypeCode.TextBox, LangRes._tsg_484, isDisabled: !ExeStart.DDve._ve630EkRechnungenPositionenErfassen),
                new ControlModel("tLief", ControlTypeCode.Integer, LangRes._tsg_168, isDisabled: !ExeStart.DDve._ve630EkRechnungenPositionenErfassen),
                new ControlModel("tBelNr", ControlTypeCode.Integer, LangRes._tsg_385, isDisabled: !ExeStart.DDve._ve630EkRechnungenPositionenErfassen),
            }));

            controls.Add(new ControlModel("Filter3", ControlTypeCode.Panel, null, "", null, false, null, null, null, 1, subControls: new List<ControlModel> {
                new ControlModel("talBestNr", ControlTypeCode.TextBox, LangRes._tsg_197, isDisabled: !ExeStart.DDve._ve630EkRechnungenPositionenErfassen),
                new ControlModel("tLsNr", ControlTypeCode.TextBox, LangRes._tsg_252, isDisabled: !ExeStart.DDve._ve630EkRechnungenPositionenErfassen),
                new ControlModel("tUBelNr", ControlTypeCode.TextBox, LangRes._tsg_70, isDisabled: !ExeStart.DDve._ve630EkRechnungenPositionenErfassen),
            }));

            controls.Add(new ControlModel("Eintrtag", ControlTypeCode.GroupHeader, LangRes._tgbeintrag, "", null, false, null, null, null, 2));

            controls.Add(new ControlModel("Eintrtag1", ControlTypeCode.Panel, null, "", null, false, null, null, null, 2, subControls: new List<ControlModel> {
                new ControlModel("tSteuck", ControlTypeCode.DecimalMoney, LangRes._tsg_213, defaultValue: 0.00m),
                new ControlModel("tLfPreis", ControlTypeCode.DecimalMoney, LangRes._tsg_165, defaultValue: 0.00m)
            }));

            return controls;
        }

        /// <summary>
        /// Pre-fills tFil from the global branch value when one is set. The field is locked when
        /// DDvbkenn._vb_EkSuchFil is false, or whenever VfpDotNetXml_FilialenDa is false.
        /// </summary>
        private void FilialeVisibilityChange() {
            if (!string.IsNullOrWhiteSpace(AppGlob.VfpDotNetXml_Filiale.Value)) {
                LookupRow["tFil"] = AppGlob.VfpDotNetXml_Filiale.Value;

                if (!DDvbkenn._vb_EkSuchFil) {
                    LookupControls.SingleOrDefault(x => x.Name == "tFil").IsDisabled = true;
                }
            }

            if (!AppGlob.VfpDotNetXml_FilialenDa.Value) {
                LookupControls.SingleOrDefault(x => x.Name == "tFil").IsDisabled = true;
            }

            OnPropertyChanged(nameof(LookupRow));
        }

        /// <summary>
        /// Runs on every cell change. If any storno row is marked, all storno rows are unmarked.
        /// Each of those writes raises the event again, but the repeat finds no marked storno row,
        /// so it stops there.
        /// </summary>
        private void SelectionChanged(object sender, DataColumnChangeEventArgs e) {
            if (Table.DataView.Table.AsEnumerable().Any(x => x.Field<int>("xWeStorno") > 0 && x.Field<int>("xselect") > 0)) {
                foreach (DataRow item in Table.DataView.Table.AsEnumerable().Where(x => x.Field<int>("xWeStorno") > 0)) {
                    item.SetField<int>("xselect", 0);
                }
            }

            // Only xselect changes affect the totals; this also keeps the xRest writes in
            // Get_Summe from calling it again.
            if (e.Column.ColumnName == "xselect") {
                Get_Summe();
            }
        }

        /// <summary>
        /// Works only in position mode. For each lbbelid, xRest becomes the sum of round(quantity ×
        /// price, 2) over unmarked rows with lbstbear 0 and lpgrund " " or "+". The footer shows
        /// the same kind of sum, with its count, over the marked rows. Each product is rounded away
        /// from zero before summing, so 3 × 1.005 = 3.015 becomes 3.02.
        /// </summary>
        private void Get_Summe() {
            if (ExeStart.DDve._ve630EkRechnungenPositionenErfassen) {
                var lst = Table.DataView.Table.AsEnumerable().
                        Where(rows => rows.Field<int>("xselect") == 0 &&
                                      rows.Field<int>("lbstbear") == 0 &&
                                      rows.Field<string>("lpgrund").In(" ", "+")
                              ).GroupBy(rows =>
                              rows.Field<int>("lbbelid")
                          ).Select(grpId => new {
                              lbbelid = grpId.Key,
                              xSumm = grpId.Sum(x => (Math.Round(x.GetDec("xStueckNeu") * x.GetDec("xLfPreisNeu"), 2, MidpointRounding.AwayFromZero)))
                          });

                DataTable dt_restl = lst.ToDataTable();

                // Every row is reset to 0 first, so an lbbelid that has no qualifying unmarked
                // rows left shows 0 instead of a stale value.
                foreach (DataRow rows in Table.DataView.Table.AsEnumerable()) {
                    rows["xRest"] = 0;
                }

                if (dt_restl != null) {
                    foreach (DataRow oRow in dt_restl.AsEnumerable()) {
                        // All rows of a group get the same total. For example, unmarked products
                        // 3.00 and 0.255 (rounded to 0.26) in lbbelid 7 put 3.26 into xRest of
                        // every lbbelid 7 row, marked ones included.
                        foreach (var rows in Table.DataView.Table.AsEnumerable().
                                                        Where(x => x.GetInt("lbbelid") == oRow.GetInt("lbbelid")))
                            rows["xRest"] = oRow.GetDec("xSumm");
                    }
                }

                List<decimal> lis1 = new List<decimal>();
                foreach (DataRow item in Table.DataView.Table.AsEnumerable().
                                                     Where(row => row.GetBool("xselect") &&
                                                                  row.Field<int>("lbstbear") == 0 &&
                                                                  row.Field<string>("lpgrund").In(" ", "+"))) {
                    lis1.Add(Math.Round(item.GetDec("xStueckNeu") * item.GetDec("xLfPreisNeu"), 2, MidpointRounding.AwayFromZero));
                }

                // With no qualifying marked row, both cells show "0" rather than an empty sum.
                if (lis1.Count > 0) {
                    _infoModelSumme.Text = lis1.Sum().ToString();
                    _infoModelPos.Text = lis1.Count().ToString();     
                }
                else {
                    _infoModelSumme.Text = "0";
                    _infoModelPos.Text = "0";
                }
            }
        }

        /// <summary>
        /// Buttons are found by the names given in Init.
        /// </summary>
        private void DisableOkBtn(bool disable) {
            Window.FooterControls.SingleOrDefault(x => x.Name == "btnOk").IsDisabled = disable;
        }

        private void DisableAendernBtn(bool disable) {
            Window.FooterControls.SingleOrDefault(x => x.Name == "btnAendern").IsDisabled = disable;
        }

        /// <summary>
        /// Starts editing the selected row. OK is enabled and Aendern locked, the panel is opened,
        /// and the row's xStueckNeu and xLfPreisNeu are loaded rounded to its ardez and arekdez
        /// decimals. Nothing happens without a selected row.
        /// </summary>
        private void Aendern_Click() {
            if (SelectedRowView != null) {
                DisableOkBtn(false);
                DisableAendernBtn(true);
                EintragPanelDisable(false);
                EintragControlTypeCode();

                EintragSetValue("tSteuck", "ardez", SelectedRowView.Row.GetDec("xStueckNeu"));
                EintragSetValue("tLfPreis", "arekdez", SelectedRowView.Row.GetDec("xLfPreisNeu"));

                OnPropertyChanged(nameof(LookupControls));
                OnPropertyChanged(nameof(LookupRow));
                _aendernMode = true;
            }
        }

        /// <summary>
        /// When no row is selected, the first row of the view becomes the selection. A field
        /// switches to Integer input when the row's decimal count for it is 0.
        /// </summary>
        private void EintragControlTypeCode() {
            if (Table.DataView != null && Table.DataView.Count > 0) {
                if (SelectedRowView == null) {
                    SelectedRowView = Table.DataView[0];
                }
                if (SelectedRowView.Row.GetInt("ardez") == 0)
                    LookupControls.SingleOrDefault(panel => panel.Name == "Eintrtag1").Controls.
                                                   SingleOrDefault(x => x.Name == "tSteuck").ControlType = ControlTypeCode.Integer;

                if (SelectedRowView.Row.GetInt("arekdez") == 0)
                    LookupControls.SingleOrDefault(panel => panel.Name == "Eintrtag1").Controls.
                                                   SingleOrDefault(x => x.Name == "tLfPreis").ControlType = ControlTypeCode.Integer;

            }
        }

        private void EintragPanelDisable(bool disable) {
            SetDisablingState(disable, "tSteuck", "Eintrtag1");
            SetDisablingState(disable, "tLfPreis", "Eintrtag1");
        }

        /// <summary>
        /// The third argument is the column holding the decimal count, ardez or arekdez, read from
        /// the selected row. A count of 0 casts the value to int, so 2.7 becomes 2; 1 rounds away
        /// from zero to one place, so 2.75 becomes 2.8; 2 rounds to two places. Any other count
        /// leaves the field unchanged.
        /// </summary>
        private void EintragSetValue(string colName, string ardez, decimal nVal = 0.00m) {
            if (SelectedRowView != null) {
                int iVal = SelectedRowView.Row.GetInt(ardez);
                switch (iVal) {
                    case 0:
                        LookupRow[colName] = (int)nVal;
                        break;
                    case 1:
                        LookupRow[colName] = Math.Round(nVal, 1, MidpointRounding.AwayFromZero);
                        break;
                    case 2:
                        LookupRow[colName] = Math.Round(nVal, 2, MidpointRounding.AwayFromZero);
                        break;
                    default:
                        break;
                }
                OnPropertyChanged(nameof(LookupRow));
            }
        }

        /// <summary>
        /// Builds the footer box, a total line and a count line, and keeps the two value cells in
        /// fields so Get_Summe can update them in place.
        /// </summary>
        private InfoModelList GetFooterInfoBox() {
            _infoModelSumme = new InfoModel("0", ContentStyleCode.BoldTextBlock);
            _infoModelPos = new InfoModel("0", ContentStyleCode.BoldTextBlock);

            return new InfoModelList {
                LangRes._tsg_272 + " ",
                _infoModelSumme,
                InfoModel.NewLine,
                LangRes._tsg_948 + " ",
                _infoModelPos 
            };
        }

        /// <summary>
        /// Return confirms the selection like SelectCommand, but only when focus is not in an input
        /// control and the user may select; every other key goes to the base class.
        /// </summary>
        protected override void KeyCommand_Execute(object parameter) {
            if (parameter is KeyGesture gesture && gesture.Key == Key.Return && !InputService.IsFocusedOnInputControl() && User.CanSelect) {
                SelectCommand.Execute(parameter);
            }
            else {
                base.KeyCommand_Execute(parameter);
            }
        }
    }
}
