/*
 * Builds and drives a table window of document positions, optionally limited to one supplier. Init
 * reads the first parameter as a supplier number and uses it to choose the window Id, the title
 * and the column layout, and stores it in Table.FilterValue. The footer buttons and the row
 * double-click send a command string to ButtonCommand_Execute. "RMA" and "SPERRE" go through
 * Status_Aendern, which selects the current row into FreeSelect, shows an input dialog, then saves
 * or cancels through FreeSelect. "ERINNERUNG" and "VERSAND" hand a "form:" command string to the
 * base class.
 */
using pelveRel;
using dnI18n;
using dnView.Factories;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using bff = dnView.Services.BfService;
using ds = dnView.Services.DialogService;
using pf = dnView.Services.ParameterService;
using tds = dnView.Services.TableDataService;
using wis = dnView.Services.WindowService;

namespace dnView.ViewModels.Freeforms
{
    /// <summary>
    /// Window Id and FilterValue both come from the supplier number in Init, and
    /// ButtonCommand_Execute later reads FilterValue back, so these settings must stay consistent.
    /// </summary>
    class InekgsrpViewModel : BaseFreeFormViewModel
    {
        /// <summary>
        /// Must run before any command, because it creates FreeSelect and Table, which
        /// ButtonCommand_Execute and Status_Aendern use. Both Belegnummer converters show "RS" plus
        /// lpbelnr when lpbeltyp is "C" and "GS" for any other value, including null.
        /// </summary>
        public override void Init(object parameter)
        {
            #region Aufbau WindowModel
            // The suffix added below depends on the parameter: "InekgsrpLiefNr" with a supplier,
            // "Inekgsrp_Ohne" without. The result is also passed to the TableModel as its first
            // argument.
            Window.Id = "Inekgsrp";

            Window.Title = dnI18n.Properties.Resources._twtekgsrp;
            Window.TableAlignment = AlignmentCode.Top;
            Window.IsDetailVerticalScrollBarEnabled = false;

            // Prüfung, ob Parameter übergeben wird.
            int iLiefnr = pf.GetFirstValueFromParamAsInt(parameter);

            // A return of 0 is treated as "no supplier", so a missing parameter and an explicit 0
            // lead to the same layout.
            if (iLiefnr != 0)
            {
                Window.Id += "LiefNr";

                // The name is read through the "lief" reader for this number and cast to string
                // before it is appended, giving a title like "<resource title> - <name>".
                Window.Title += " - " + (string)pelveRel.DDFactory.DDFactoryRead.CreateRead("lief").fGetNamePlus(iLiefnr);
            }
            else
            {
                // Without a supplier the column list below begins with lbliefnr and adname2, so
                // the rows of several suppliers can be told apart.
                Window.Id += "_Ohne";
            }

            // FreeSelect
            FreeSelect = pelveRel.DDFactory.DDFactoryFree.Create("inekgsrp");

            // Überschriftenanpassung
            string sUeberschriftZusatz = pf.GetValueFromParamByNumberAsString(parameter, 2);

            // The second parameter only extends the title. A blank or whitespace value is ignored.
            if (!string.IsNullOrWhiteSpace(sUeberschriftZusatz))
                Window.Title += " - " + sUeberschriftZusatz;

            // Extra Lookup Felder
            CanDirectlyLookUp = true;

            // The single lookup combo box defaults to index 0 and takes its entries from the
            // "_inekgsrpBelTyp" list.
            LookupControls = new List<ControlModel>
            {
                new ControlModel("cb_BelTyp", ControlTypeCode.ComboBox, dnI18n.Properties.Resources._tsg_195, "", null, false, null, null, DDlistCap.GetListCap("_inekgsrpBelTyp"), defaultValue: 0)
            };

            // Table 
            Table = new TableModel(Window.Id, "", null, null, "", "")
            {
                SelectionColumnName = "xselect",

                Columns = iLiefnr != 0 ? new List<TableColumnModel>()
                {
                    new TableColumnModel("xArtypAranummer"),        // alternativArtnr
                    new TableColumnModel("xArben"),                 // Alternativtext
                    new TableColumnModel("lpgrund"),                // Grund
                    new TableColumnModel("lpstueck", converter: x =>  FuncString.RowNtocG(x, "lpstueck", "ardez")),     // Stueck
                    new TableColumnModel("lpbeltyp", converter: x =>  x.Field<string>("lpbeltyp")== "C" ? "RS" +x.GetStringAllTrimmed("lpbelnr") : "GS" +x.GetStringAllTrimmed("lpbelnr")),     // Belegnummer
                    new TableColumnModel("xWeCount", converter: x =>  FuncString.RowNtocG(x, "xWeCount", "ardez")),     // WevCount
                    new TableColumnModel("lpkundennr", supressTranslationAndBackup: true),          // Outpnr
                    new TableColumnModel("lpkdbelnr", converter: x => x.IsFieldEmpty("lpkdbelnr") ? string.Empty : bfBelKalk.RowBelBez(x, "V", "lpkdbeltyp").BelegNameKurz + x.Field<int>("lpkdbelnr").FormatNumberToString(9, 0)),     // Beleg ist Kundenbeleg
                    new TableColumnModel("lptermin"),               // Termin
                    new TableColumnModel("lbsanummer"),             // Stacknummer
                } : new List<TableColumnModel>()
                {
                    new TableColumnModel("lbliefnr"),               // Lieferantennummer
                    new TableColumnModel("adname2"),
                    new TableColumnModel("lpbeltyp", converter: x =>  x.Field<string>("lpbeltyp")== "C" ? "RS" +x.GetStringAllTrimmed("lpbelnr") : "GS" +x.GetStringAllTrimmed("lpbelnr")),     // Belegnummer
                    new TableColumnModel("lbsanummer"),             // Stacknummer
                    new TableColumnModel("xArtypAranummer"),        // alternativArtnr
                    new TableColumnModel("xArben"),                 // Alternativtext
                    new TableColumnModel("lpgrund"),                // Grund
                    new TableColumnModel("lpstueck", converter: x => FuncString.RowNtocG(x, "lpstueck", "ardez")),     // Stueck
                    new TableColumnModel("xWeCount", converter: x => FuncString.RowNtocG(x, "xWeCount", "ardez")),     // WevCount
                    new TableColumnModel("lpkundennr", supressTranslationAndBackup: true),          // Outpnr
                    new TableColumnModel("lpkdbelnr", converter: x => x.IsFieldEmpty("lpkdbelnr") ? string.Empty : bfBelKalk.RowBelBez(x, "V", "lpkdbeltyp").BelegNameKurz + x.Field<int>("lpkdbelnr").FormatNumberToString(9, 0)),     // Beleg ist Kundenbeleg
                    new TableColumnModel("lptermin"),               // Termin
                }
            };
            // ButtonCommand_Execute reads this back. With no supplier, iLiefnr is 0, so
            // FilterValue is "0" and the reminder form gets ".t.". With supplier 4711 it gets
            // ".f.".
            Table.FilterValue = iLiefnr.ToString();

            (Table.Columns as List<TableColumnModel>).AddRange(new List<TableColumnModel>()
            {
                new TableColumnModel("lpmahndat"),
                new TableColumnModel("lpmahnnr", "MS"),
                new TableColumnModel("lpmahnsp"),
                new TableColumnModel("lprmanr"),
                new TableColumnModel("lbhinweis"),
                new TableColumnModel("lbtext")
            });


            // Gelb 
            Table.SetStyle(ContentStyleCode.FontGelb, oRow => oRow.GetInt("xWeCount") > 0);

            //Gruen
            Table.SetStyle(ContentStyleCode.FontGruen, oRow => oRow.Field<string>("lpgrund") == "+");


            #endregion End 

            #region Aufbau View

            // The same lpmahnsp, lpmahnspb and lbhinweis controls are built again for the "SPERRE"
            // input dialog in Status_Aendern, so both places need to change together.
            ViewControls = new List<ControlModel>()
            {
                new ControlModel("PanelMahnSperre", ControlTypeCode.GroupBox, null, "", null, false, null, null, null, 0, visibility: true, subControls: new List<ControlModel>()
                    {
                        new ControlModel("lpmahnsp", ControlTypeCode.CheckBox),
                        new ControlModel("lpmahnspb", ControlTypeCode.DatePicker),
                    }, hasNewLine: true),
                new ControlModel("lprmanr", ControlTypeCode.Text, null, "", null, false, null, null, null, 1),
                new ControlModel("lbhinweis", ControlTypeCode.MultiLineText, null, "", null, false, null, null, null, 0, 2),
            };

            #endregion Aufbau View

            #region Buttons

            //Footer Buttons
            Window.FooterControls = new List<ControlModel>()
            {
                new ControlModel("BtnRma-Nr", ControlTypeCode.ToggleButton, dnI18n.Properties.Resources._tsg_972, "", CommandParameter: "RMA"),
                new ControlModel("BtnSperren", ControlTypeCode.ToggleButton, dnI18n.Properties.Resources._tsg_332, "", CommandParameter: "SPERRE", isVisible: !ExeStart.DDvbkenn._vb_ekrm),
                new ControlModel("", ControlTypeCode.Separator),
                new ControlModel("BtnErinnerung", ControlTypeCode.ToggleButton, dnI18n.Properties.Resources._tsg_737, "", CommandParameter: "ERINNERUNG", isVisible: !ExeStart.DDvbkenn._vb_ekrm),
                new ControlModel("BtnVersand", ControlTypeCode.ToggleButton, dnI18n.Properties.Resources._tcbversand, "", CommandParameter: "VERSAND"),
                new ControlModel("", ControlTypeCode.Separator),
                ControlModelFactory.GetDetailButtonModel() // Details (POS + I + Detail)
            };

            //Doppelklick
            RowDoubleClickCommand = new DelegateCommand(_ => ButtonCommand_Execute("SPERRE"));

            #endregion Buttons
        }

        /// <summary>
        /// RowDoubleClickCommand also lands here with "SPERRE", so a double-click and the lock
        /// button follow the same password check.
        /// </summary>
        protected override void ButtonCommand_Execute(object parameter)
        {
            // Nothing runs unless the parameter is a string and the table has been loaded. This
            // also applies to the default branch, so base commands are dropped while DataView is
            // null.
            if (parameter is string param
                && Table.DataView != null)
            {
                switch (param)
                {
                    case "RMA":
                        Status_Aendern("R");
                        break;
                    case "SPERRE":
                        // Starts as true so that, when the flag is off, the status change runs
                        // without a prompt.
                        bool bKennwortOk = true;

                        if (ExeStart.DDvbkenn._bf097EKAendernMahnSperre)
                        {
                            // The flag controls whether the password prompt is shown, and its
                            // result gates the status change.
                            bKennwortOk = bff.fKennwort(1, dnI18n.Properties.Resources._tmz97, "");
                        }

                        if (bKennwortOk)
                        {
                            Status_Aendern("S");
                        }
                        break;
                    case "ERINNERUNG":
                        // Collects one condition per selected row. For rows (5,1) and (5,2) it
                        // becomes " OR lpbelid = 5 AND lpposnr = 1 OR lpbelid = 5 AND lpposnr =
                        // 2".
                        string xbelnrlist = string.Empty;

                        foreach (DataRow row in tds.GetTableSelectionRows(Table.DataView.Table))
                        {
                            xbelnrlist += String.Format(" OR lpbelid = {0} AND lpposnr = {1}", row.GetInt("lpbelid"), row.GetInt("lpposnr"));
                        }

                        // Remove(0, 4) strips the leading " OR " so the list begins with the first
                        // condition. With no selection the string stays empty.
                        if (!string.IsNullOrEmpty(xbelnrlist))
                            xbelnrlist = xbelnrlist.Remove(0, 4);

                        bool bEinzel = string.IsNullOrWhiteSpace(Table.FilterValue) || Table.FilterValue == "0";

                        // The key of the current row is captured before the form call and the
                        // reload, so the same record can be found again in the reloaded table.
                        int liefNr = CurrentRow.Field<int>("lbliefnr");
                        int belId = CurrentRow.Field<int>("lpbelid");
                        int posNr = CurrentRow.Field<int>("lpposnr");

                        // The flag and the current row's supplier, document id and position fill
                        // the placeholders. The selection list is embedded in single quotes.
                        base.ButtonCommand_Execute(string.Format("form: erindr {0}, {1}, {2}, {3}, 'R', '{4}', 'MODALTO'",
                            bEinzel ? ".t." : ".f.",
                            liefNr,
                            belId,
                            posNr,
                            xbelnrlist));

                        wis.SetFocusToFoxPro();

                        Dialog.Question = dnI18n.Properties.Resources._tsg_703 + "?";
                        // The reload and reselection run only when the answer to this question is
                        // true. Otherwise the old table stays as it is.
                        if (DialogResult == true)
                        {
                            LookupCommand_Execute(null);

                            if (Table.DataView != null)
                            {
                                // SingleOrDefault expects the key (lbliefnr, lpbelid, lpposnr) to
                                // match at most one row. It throws if two rows match.
                                DataRow newCurrentRow = Table.DataView.Table.AsEnumerable().SingleOrDefault(x =>
                                    x.Field<int>("lbliefnr") == liefNr
                                    && x.Field<int>("lpbelid") == belId
                                    && x.Field<int>("lpposnr") == posNr);

                                if (newCurrentRow != null)
                                {
                                    // If no view row wraps the found row, the previous selection
                                    // is kept.
                                    SelectedRowView = Table.DataView.Cast<DataRowView>().FirstOrDefault(v => v.Row == newCurrentRow) ?? SelectedRowView;
                                }
                            }
                        }
                        break;
                    case "VERSAND":
                        wis.SetFocusToFoxPro();

                        // The second form argument is lpbeltyp followed by lpbelnr formatted with
                        // FormatNumberToString(9, 0), all inside single quotes.
                        base.ButtonCommand_Execute($"form: inupsr 'L', '{CurrentRow.Field<string>("lpbeltyp")}{CurrentRow.GetInt("lpbelnr").FormatNumberToString(9, 0)}'");
                        break;
                    default:
                        base.ButtonCommand_Execute(parameter);
                        break;
                }
            }
        }

        /// <summary>
        /// Receives "R" from the RMA button and "S" from the lock path. Any value other than "R"
        /// gets the lock dialog, and the same value is passed to fSpeichern.
        /// </summary>
        private void Status_Aendern(string status)
        {
            // The current row is identified by its position in the underlying table, passed as a
            // string together with the whole table. Raising CurrentRow afterwards lets bindings
            // pick up whatever the select changed.
            DDretDataTable retResult = FreeSelect.fSelect((Table.DataView.Table.Rows.IndexOf(CurrentRow)).ToString(), Table.DataView.Table);
            OnPropertyChanged(nameof(CurrentRow));

            if (!retResult.elOk)
            {
                // On a failed select the error is logged and no dialog opens, so nothing is saved
                // or cancelled.
                LogException(retResult.fErrToRetBool());
                return;
            }

            bool freeformResult;
            DataRow outRow;

            // "R" asks only for lprmanr. The other branch asks for the lock checkbox, its date and
            // lbhinweis. Both dialogs start from CurrentRow and return the edited values in
            // outRow.
            if (status == "R")
                freeformResult = ds.ShowInputDialog(dnI18n.Properties.Resources._tsg_972,
                                                    new List<ControlModel>
                                                    {
                                                        new ControlModel("lprmanr")
                                                    },
                                                    out outRow,
                                                    CurrentRow);
            else
            {
                freeformResult = ds.ShowInputDialog(dnI18n.Properties.Resources._tsg_332,
                                                    new List<ControlModel>
                                                    {
                                                        new ControlModel("PanelMahnSperre", ControlTypeCode.GroupBox, subControls:
                                                                         new List<ControlModel>
                                                                         {
                                                                            new ControlModel("lpmahnsp", ControlTypeCode.CheckBox),
                                                                            new ControlModel("lpmahnspb", ControlTypeCode.DatePicker),
                                                                         }),
                                                        new ControlModel("lbhinweis", ControlTypeCode.MultiLineText, null, "", null, false, null, null, null, 0, 2)
                                                    },
                                                    out outRow,
                                                    CurrentRow);
            }

            // A confirmed dialog saves outRow under the status code. A dismissed one calls
            // fAbbrechen, so FreeSelect ends either way.
            DDretBool boSpeich = freeformResult
                ? FreeSelect.fSpeichern(status, outRow)
                : FreeSelect.fAbbrechen(string.Empty);

            if (!boSpeich)
                LogException(boSpeich);

            // Raised again after saving or cancelling so the view reflects the stored values.
            OnPropertyChanged(nameof(CurrentRow));
        }
    }
}
