/*
 * Sets up a lookup of contact persons for a customer ("kunden"), supplier ("lief") or "inter"
 * record. Init works out the record kind and number from the parameters, either taken directly or
 * split from a code such as "KD-4711". If neither can be found, the view goes silent and only its
 * columns are built. Otherwise an "INIT" select loads the rows plus a list of top contacts, and
 * each top contact becomes a footer button. E-mail, call and edit buttons are added after them,
 * and later loads use "NO_INIT" filters. ButtonCommand_Execute uses the stored kind and number for
 * the edit form and the selected row for calls and top-contact buttons.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using pelveRel;
using pelveRel.DDFactory;
using dnI18n.Properties;
using dnView.Factories;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Liforms
{
    /// <summary>
    /// Ansprechpartner
    /// </summary>
    /// <remarks>
    /// text[pagetitle_lianspr]
    /// +_1= alias kd,lf,in
    /// +_2= nummer (kdlfin)
    /// +_3= ansprechpartner ID (leitvergleichnr)
    /// +_5= filterwert (teile von der Namen)
    /// +_6= ansprechpartnerfilter
    /// +_7= 0: Ansicht auch bei nur einer Zeile anzeigen
    /// +_8= 1: Spalte pamahn anzeigen
    /// +_9= panummer
    /// +_10= filterausdruck
    /// </remarks>
    sealed class LiansprViewModel : BaseLiformViewModel
    {
        /// <summary>
        /// After Init this holds "kunden", "lief", "inter" or whatever alias was passed, or is
        /// empty. EDIT later picks its form from it.
        /// </summary>
        private string _aliasStamm; // kunden, lief, inter
        /// <summary>
        /// The record number used for the INIT select and passed to the edit form.
        /// </summary>
        private int _kundenLieferantNummer;

        public override void Init(object parameter)
        {
            Window.Id = "lianspr";
            Window.Title = Resources._twtlianspr;
            SelectedValueColumnNames = new StringCollection() { nameof(pelveRel.FuncSql.lianspr.palfdnr), nameof(pelveRel.FuncSql.lianspr.patelefon1), nameof(pelveRel.FuncSql.lianspr.patel12), nameof(pelveRel.FuncSql.lianspr.pafax), nameof(pelveRel.FuncSql.lianspr.paemail) };
            // CanViewShowIfSingleRow is true only when parameter 7 equals 0. It is later sent to
            // the query as "0" or "1".
            CanViewShowIfSingleRow = (ParameterService.GetValueFromParamByNumberAsInt(parameter, 7) == 0);
            _aliasStamm = ParameterService.GetFirstValueFromParamAsString(parameter);

            // With no alias, IsSilent skips the whole loading block below, so no footer buttons or
            // filters are set.
            if (string.IsNullOrWhiteSpace(_aliasStamm))
            {
                IsSilent = true;
            }

            _kundenLieferantNummer = ParameterService.GetValueFromParamByNumberAsInt(parameter, 2);
            var panummer = ParameterService.GetValueFromParamByNumberAsInt(parameter, 9);
            string strFilterAusdruck = ParameterService.GetValueFromParamByNumberAsString(parameter, 10);

            // If no number was passed, the first parameter must be a code of at least three
            // characters with digits after the third. "KD-4711" gives number 4711 and alias
            // "kunden", and "lf 12" gives 12 and "lief". The prefix match ignores case.
            if (!IsSilent && _kundenLieferantNummer == 0)
            {
                _kundenLieferantNummer = Convert.ToInt32(_aliasStamm.Substring(3));
                _aliasStamm = _aliasStamm.Substring(0, 2).ToUpper() switch
                {
                    "KD" => "kunden",
                    "LF" => "lief",
                    "IN" => "inter",
                    _ => string.Empty,
                };

                // An unknown prefix such as "XY-5" leaves the alias empty and silences the view.
                if (string.IsNullOrEmpty(_aliasStamm))
                {
                    IsSilent = true;
                }
            }

            DorteRexSelect = DDFactoryReadSelect.CreateReadSelect(Window.Id);
            // With parameter 8 equal to 1, pamahn is inserted between paspez and pageburt.
            bool showBonus = ParameterService.GetValueFromParamByNumberAsInt(parameter, 8) == 1;
            Table = new TableModel(Window.Id)
            {
                Columns = new System.Collections.Generic.List<TableColumnModel>()
                {
                    new TableColumnModel(nameof(pelveRel.FuncSql.lianspr.palfdnr)),
                    new TableColumnModel(nameof(pelveRel.FuncSql.lianspr.xtitel)),
                    new TableColumnModel(nameof(pelveRel.FuncSql.lianspr.paname1)),
                    new TableColumnModel(nameof(pelveRel.FuncSql.lianspr.paname2)),
                    new TableColumnModel(nameof(pelveRel.FuncSql.lianspr.paname3)),
                    new TableColumnModel(nameof(pelveRel.FuncSql.lianspr.pafunk)),
                    new TableColumnModel(nameof(pelveRel.FuncSql.lianspr.patelefon1)),
                    new TableColumnModel(nameof(pelveRel.FuncSql.lianspr.patelefon2)),
                    new TableColumnModel(nameof(pelveRel.FuncSql.lianspr.patelefon3)),
                    new TableColumnModel(nameof(pelveRel.FuncSql.lianspr.patelefon4)),
                    new TableColumnModel(nameof(pelveRel.FuncSql.lianspr.pafax)),
                    new TableColumnModel(nameof(pelveRel.FuncSql.lianspr.paemail)),
                    new TableColumnModel(nameof(pelveRel.FuncSql.lianspr.paspez))
                }
            };

            if (showBonus)
            {
                Table.Columns.Add(new TableColumnModel(nameof(pelveRel.FuncSql.lianspr.pamahn)));
            }

            Table.Columns.Add(new TableColumnModel(nameof(pelveRel.FuncSql.lianspr.pageburt)));
            Table.Columns.Add(new TableColumnModel(nameof(pelveRel.FuncSql.lianspr.pabem)));

            if (!IsSilent)
            {
                // A new footer list is built only on this path.
                Window.FooterControls = new System.Collections.Generic.List<ControlModel>();
                // The arguments are, in order: the "INIT" marker, the record number, panummer, the
                // alias and the filter expression.
                var result = DorteRexSelect.fSelectRows(new string[] { "INIT", _kundenLieferantNummer.ToString(), panummer.ToString(), _aliasStamm, strFilterAusdruck });
                if (result.elOk)
                {
                    var rows = result.fGetDataTable();
                    // The extended property holds a table of top contacts. Each one is matched by
                    // hdpalfdnr against palfdnr in the result, and contacts without a match are
                    // skipped. For example, palfdnr 5 yields button "TOPANSPR_5" with parameter
                    // "PALFDNR_5", labelled with the trimmed first name, a space and the second
                    // name.
                    if (rows.ExtendedProperties.ContainsKey("EXTPROP_TOP_FIELD"))
                    {
                        var ansprcherlist = rows.ExtendedProperties["EXTPROP_TOP_FIELD"] as DataTable;
                        foreach (var ansprecher in ansprcherlist.AsEnumerable())
                        {
                            var row = rows.AsEnumerable().SingleOrDefault(x => x.Field<int>(nameof(pelveRel.FuncSql.lianspr.palfdnr)) == ansprecher.Field<int>(nameof(pelveRel.FuncSql.lianspr.hdpalfdnr)));
                            if (row != null)
                            {
                                Window.FooterControls.Add(
                                    new ControlModel("TOPANSPR_" + row.GetString(nameof(pelveRel.FuncSql.lianspr.palfdnr)), ControlTypeCode.Button, row.Field<string>(nameof(pelveRel.FuncSql.lianspr.paname1)).Trim() + " " + row.Field<string>(nameof(pelveRel.FuncSql.lianspr.paname2)), parameter: "PALFDNR_" + row.GetString(nameof(pelveRel.FuncSql.lianspr.palfdnr))));
                            }
                        }
                    }

                    int panummer0 = ParameterService.GetValueFromParamByNumberAsInt(parameter, 6);
                    int ansprechpartnerNummer = ParameterService.GetValueFromParamByNumberAsInt(parameter, 3);
                    string ansprechpartner = ParameterService.GetValueFromParamByNumberAsString(parameter, 5);

                    // The standard buttons are appended after the top-contact buttons, so they
                    // appear after them.
                    Window.FooterControls.Add(Factories.ControlModelFactory.GetEMailButtonModel(nameof(pelveRel.FuncSql.lianspr.paemail)));
                    Window.FooterControls.Add(Factories.ControlModelFactory.GetTeleCallButtonModel());
                    Window.FooterControls.Add(new ControlModel("BtnEdit", ControlTypeCode.Button, Resources._tpbaendern, parameter: "EDIT"));
                    // Later loads send "NO_INIT" and "1". The list order is: parameter 6,
                    // parameter 3, parameter 5, then "0" when a single row may be shown and "1"
                    // otherwise.
                    Table.FilterValue = "NO_INIT";
                    Table.FilterValue2 = "1";
                    Table.FilterValueList = new System.Collections.Generic.List<string>() { panummer0.ToString(), ansprechpartnerNummer.ToString(), ansprechpartner, CanViewShowIfSingleRow ? "0" : "1" };
                    AfterTableIsLoaded = () =>
                    {
                        // A missing DataView counts as 0 rows. Exactly one row enables showing the
                        // view.
                        int rowcount = Table.DataView?.Count ?? 0;
                        if (rowcount == 1)
                        {
                            CanViewShowIfSingleRow = true;
                        }
                        else
                        {
                            // With exactly two rows the first is removed, and AcceptChanges
                            // commits the table so the remaining row carries no pending change
                            // state.
                            if (Table.DataView.Count == 2)
                            {
                                Table.DataView.Table.Rows.RemoveAt(0);
                                Table.DataView.Table.AcceptChanges();
                            }
                        }
                    };
                }
                else
                {
                    // A failed INIT select shows its message and silences the view.
                    DialogService.Show(null, result.ecMessage, DialogTypeCode.OK, Window.Title);
                    IsSilent = true;
                }
            }
        }

        /// <summary>
        /// Only string parameters with a selected row are handled here; all others go to the base
        /// class. A string with no matching case is ignored. Top-contact buttons also need a
        /// selected row.
        /// </summary>
        protected override void ButtonCommand_Execute(object parameter)
        {
            if (parameter is string && SelectedRowView != null)
            {
                switch (parameter)
                {
                    case string top1 when top1.StartsWith("PALFDNR_"):
                        // Removing the 8 characters of "PALFDNR_" leaves the number: "PALFDNR_5"
                        // gives 5. The matching loaded row must exist exactly once. It becomes
                        // SelectedValue, and the select then runs.
                        var palfdnr = Convert.ToInt32(top1.Remove(0, 8));
                        SelectedValue = Table.DataView.Table.AsEnumerable().Single(x => x.Field<int>(nameof(pelveRel.FuncSql.lianspr.palfdnr)) == palfdnr);
                        SelectCommand_Execute(null);
                        break;
                    case "#EMAIL#":
                        base.ButtonCommand_Execute(parameter);
                        break;
                    case "#TELECALL#":
                        // The second phone number is preferred, with the first as a fallback. If
                        // both are blank, nothing happens.
                        string telefonnummer = SelectedRowView.Row.Field<string>(nameof(pelveRel.FuncSql.lianspr.patelefon2));
                        if (string.IsNullOrWhiteSpace(telefonnummer))
                        {
                            telefonnummer = SelectedRowView.Row.Field<string>(nameof(pelveRel.FuncSql.lianspr.patelefon1));
                        }

                        if (!string.IsNullOrWhiteSpace(telefonnummer))
                        {
                            // A "tel:" URI is started and the select command runs afterwards.
                            Process.Start(@"tel:" + telefonnummer);
                            SelectCommand.Execute(null);
                        }

                        break;
                    case "EDIT":
                        // Any alias other than "kunden" or "inter", including "lief" and an empty
                        // one, maps to "stlf".
                        string art = _aliasStamm.ToLower() switch
                        {
                            "kunden" => "stkd",
                            "inter" => "stin",
                            _ => "stlf"
                        };
                        // For example, "kunden", 4711 and palfdnr 5 give "form: stkd, 4, 4711,
                        // .T., '', 'ANSPR', .f., 5, .T.".
                        base.ButtonCommand_Execute($"form: {art}, {4}, {_kundenLieferantNummer}, .T., '', 'ANSPR', .f., {SelectedRowView["palfdnr"]}, .T.");
                        break;
                }
            }
            else
            {
                base.ButtonCommand_Execute(parameter);
            }
        }
    }
}
