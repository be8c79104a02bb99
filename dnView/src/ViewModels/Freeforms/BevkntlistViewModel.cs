/*
 * Shows the notes attached to one record or document context, selected by the numeric Control
 * code, in a filterable grid with footer actions. Init reads positional parameters, builds the
 * filter panel, columns, footer buttons and permissions, then registers AfterTableIsLoaded and
 * AfterDataColumnIsChanged. Notes come from FreeSelect server calls, or, when LokalTable holds,
 * from an in-memory DataTable sent as XML to and from the new-note form. After loading, the
 * category list is built, a caption is added to the title and each row's kennwortOk flag is set.
 * Later edits to the lookup row re-run SetFilter through the ColumnChanged handler.
 */
using pelveRel;
using pelveRel.Linq;
using fenvoBex;
using dnI18n.Properties;
using zaldeTra;
using dnView.Converters;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using static fenvoBex.Global;
using DDFactoryFree = pelveRel.DDFactory.DDFactoryFree;

namespace dnView.ViewModels.Freeforms
{
    internal sealed class BevkntlistViewModel : BaseFreeFormViewModel
    {
        /// <summary>
        /// Order matters here: Control, BelegNr and Nummer must be set before anything reads
        /// ControlNotizen or LokalTable, and the footer buttons must exist before UserMode looks
        /// them up by name.
        /// </summary>
        public override void Init(object parameter)
        {
            Window.Id = "bevkntlist";
            Window.Title = Resources._twtbevkntlist;
            FreeSelect = DDFactoryFree.Create(Window.Id);
            CanDirectlyLookUp = true;

            // SetParameters fills every positional value except the second, which
            // CheckIfNummerParamterIsString parses because it may hold a letter-prefixed document
            // number instead of an int.
            SetParameters(parameter);         
            CheckIfNummerParamterIsString(parameter);

            // ControlNotizen is indexed by Control, so a Control value with no entry there fails
            // at this line, before any window content is built.
            if (ControlNotizen.Value[Control].BelegNotiz && Nummer == 0)
            {
                Window.CanClose = true;
            }

            // The filter controls' names are the LookupRow field names that SetFilter reads.
            LookupControls = new List<ControlModel>
            {
                new ControlModel("FilterPanel", ControlTypeCode.FilterPanel, controls: new List<ControlModel>()
                {
                    new ControlModel("cb_ntkat", ControlTypeCode.ComboBox, Resources._tsg_37),
                    new ControlModel("tntnotizen", ControlTypeCode.TextBox, Resources._tsg_401),
                    new ControlModel("cb_belegNotizen", ControlTypeCode.CheckBox, Resources._tcbbelegnotizen)
                })
            };

            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("xDatum", visibility: true, isReadOnly: true, controlType: ControlTypeCode.DatePicker, haAlignment: System.Windows.HorizontalAlignment.Stretch),
                    new TableColumnModel("xwsZeit", visibility: true, isReadOnly: true, controlType: ControlTypeCode.TimePicker, haAlignment: System.Windows.HorizontalAlignment.Stretch),
                    new TableColumnModel("ntkat", visibility: true, isReadOnly: true, controlType: ControlTypeCode.TextBox, haAlignment: System.Windows.HorizontalAlignment.Stretch),
                    new TableColumnModel("xBearb", visibility: true, isReadOnly: true, controlType: ControlTypeCode.TextBox, haAlignment: System.Windows.HorizontalAlignment.Stretch)
                }
            };
            // The contact column is added only for the four document-header contexts. The document
            // number link column below uses the same test.
            if (InList((int)fenvoBex.Const.ControlNotizen.BelegKopf, (int)fenvoBex.Const.ControlNotizen.KonKopf, (int)fenvoBex.Const.ControlNotizen.AppKopf, (int)fenvoBex.Const.ControlNotizen.EinKopf))
            {
                Table.Columns.Add(new TableColumnModel("ntansprech", visibility: true, isReadOnly: true, controlType: ControlTypeCode.TextBox, haAlignment: System.Windows.HorizontalAlignment.Stretch));
            }
            // The note text cell can be edited only in saved rows (NTSATZID > 0) whose password check
            // passed. UserCanEditNotiz fills kennwortOk after each load.
            Table.Columns.Add(new TableColumnModel("ntnotizen", visibility: true, isReadOnly: true, controlType: ControlTypeCode.MultiTextBox, haAlignment: System.Windows.HorizontalAlignment.Stretch, isDelEditDisabled: true, isMultiText: true, locked: r => r.GetInt("NTSATZID") > 0 && r.GetBool("kennwortOk")));
            Table.Columns.Add(new TableColumnModel("ntstamm", visibility: true, isReadOnly: true, controlType: ControlTypeCode.CheckBox, haAlignment: System.Windows.HorizontalAlignment.Stretch));
            if (InList((int)fenvoBex.Const.ControlNotizen.BelegKopf, (int)fenvoBex.Const.ControlNotizen.KonKopf, (int)fenvoBex.Const.ControlNotizen.AppKopf, (int)fenvoBex.Const.ControlNotizen.EinKopf))
            {
                Table.Columns.Add(new TableColumnModel("xBelnr", visibility: true, isReadOnly: true, controlType: ControlTypeCode.Link, haAlignment: System.Windows.HorizontalAlignment.Stretch, visibleIsLink: true));
            }

            // These values are set after both parameter methods have run, so they carry the parsed
            // Nummer and the letter-split BelegTyp.
            Table.FilterValue = Control.ToString();
            Table.FilterValue2 = Nummer.ToString();
            Table.FilterValueList.Add(BelegTyp);
            Table.FilterValueList.Add(UbelTyp);
            Table.FilterValueList.Add(UbelNr.ToString());
            
            Window.FooterControls = new List<ControlModel>
            {
                new ControlModel("Separator", ControlTypeCode.Separator, Resources._tsg_40),
                new ControlModel("btnBelAnzeigen", ControlTypeCode.Button, Resources._tpbanzeigen, execute: "BelAnzeigen"),
                new ControlModel("btnBelWaehlen", ControlTypeCode.Button, Resources._tpbwaehlen, execute: "BelWaehlen"),
                new ControlModel("Separator", ControlTypeCode.Separator),
                new ControlModel("btnLoeschen", ControlTypeCode.Button, Resources._tpbloeschen, execute: "NotizLoeschen"),
                new ControlModel("btnBelegDruck", ControlTypeCode.Button, Resources._tpbbelegdruck, execute: "BelDruck")
            };
            // The follow-up button appears only for server-backed lists whose context defines a
            // WiedervorlageArt. UserMode never disables it.
            if (!LokalTable && !string.IsNullOrWhiteSpace(Global.ControlNotizen.Value[Control].WiedervorlageArt))
            {
                Window.FooterControls.Add(new ControlModel("btnWvor", ControlTypeCode.Button, Resources._tpbwiedervorlage, execute: "Wvorlage"));
            }
            
            // UserMode calls Single on button names, which throws if a name is missing, so it has
            // to run after FooterControls is assigned.
            UserMode();

            // When LokalTable is set, the loaded view is replaced by an empty local table before
            // the category list and caption are built.
            AfterTableIsLoaded = () =>
            {
                if (LokalTable)
                {
                    UseNoDataClass = true;
                    InitLokalTable();
                }

                CheckBoxKategorie();
                GetCaption();
                UserCanEditNotiz();

                // AcceptChanges clears the pending change from the default category set by
                // CheckBoxKategorie. The handler is attached last, so those setup writes do not
                // trigger SetFilter.
                User.IsAllowedToLookup = false;
                LookupRow.AcceptChanges();
                LookupRow.Table.ColumnChanged += DataColumnChanged;
            };

            // Any change to any lookup field, including the belegNotizen check box, rebuilds the
            // whole filter from scratch.
            AfterDataColumnIsChanged = (e) =>
            {
                SetFilter(true);
            };
        }

        /// <summary>
        /// Walks the underlying table, not the filtered view, so hidden rows also get a kennwortOk
        /// value. The table must have a kennwortOk column. A row counts as the creator's when its
        /// ntbnummer equals the current user number. KennwortOk may call BfService.fKennwort, and
        /// that can happen once for each row.
        /// </summary>
        private void UserCanEditNotiz()
        {
            if (Table.DataView != null && Table.DataView.Count > 0)
            {
                foreach (var x in Table.DataView.Table.AsEnumerable())
                {
                    x.SetField("kennwortOk", KennwortOk(x.GetInt("ntbnummer") == ExeStart.DDwsglob._wsglobbnummer));
                }
            }
        }

        /// <summary>
        /// Appends the caption stored in the table's ExtendedProperties. Each call appends again,
        /// and nothing is added when the view has no rows.
        /// </summary>
        private void GetCaption()
        {
            if (Table.DataView != null && Table.DataView.Count > 0)
            {
                Window.Title += " " + Table.DataView.Table.ExtendedProperties["caption"];
                OnPropertyChanged("Title");
            }
        }

        /// <summary>
        /// Returns whether the user may change a note, or delete it when loeschen is set. A
        /// non-creator is checked against key 694 when DDvbkenn enables that key. Otherwise the
        /// context's KennwLoesch or KennwUpd flag decides: if the flag is off, the result is true
        /// with no check. If it is on, fKennwort gets a context-specific key and caption. Example:
        /// a delete in KonKopf with KennwLoesch set calls fKennwort(637, KennwCapLoesch). When key
        /// 694 is off, a non-creator follows the creator path.
        /// </summary>
        private bool KennwortOk(bool notizErsteller, bool loeschen = false)
        {
            bool kennwOk = false;
            int key = 694;
            if (!notizErsteller && ExeStart.DDvbkenn.GetKeyBool(key))
            {
                kennwOk = Services.BfService.fKennwort(key, Resources._tmznotizaendernersteller);
            }
            else
            {
                // loeschen picks which flag applies: KennwLoesch for deletes, KennwUpd for edits.
                if (loeschen ? !ControlNotizen.Value[Control].KennwLoesch : !ControlNotizen.Value[Control].KennwUpd)
                {
                    kennwOk = true;
                }
                else
                {
                    string Kennw = loeschen ? ControlNotizen.Value[Control].KennwCapLoesch : ControlNotizen.Value[Control].KennwCap;
                    // Contexts without their own key fall back to key 0 with the same caption
                    // text.
                    kennwOk = Control switch
                    {
                        (int)fenvoBex.Const.ControlNotizen.DsStamm => Services.BfService.fKennwort(loeschen ? 702 : 703, Kennw),
                        (int)fenvoBex.Const.ControlNotizen.KonKopf => Services.BfService.fKennwort(loeschen ? 637 : 460, Kennw),
                        (int)fenvoBex.Const.ControlNotizen.AppKopf => Services.BfService.fKennwort(loeschen ? 701 : 461, Kennw),
                        (int)fenvoBex.Const.ControlNotizen.LiefKopf => Services.BfService.fKennwort(loeschen ? 700 : 462, Kennw),
                        _ => Services.BfService.fKennwort(0, Kennw),
                    };
                }
            }
            return kennwOk;
        }

        /// <summary>
        /// Builds a DataView RowFilter expression from the lookup row, or clears the filter when
        /// filterON is false. Count is the filtered count, so when the current filter hides every
        /// row, the method leaves the filter unchanged. Example: category "Info", text "a'b", box
        /// unchecked in KonKopf gives "ntkat Like '%Info%' and ntnotizen Like '%a''b%' and xBelnr =
        /// 0".
        /// </summary>
        private void SetFilter(bool filterON = false)
        {
            if (Table.DataView != null && Table.DataView.Count > 0)
            {
                if (filterON)
                {
                    string FilterTxt = "";
                    if (!LookupRow.IsFieldEmpty("cb_ntkat" ))
                    {
                        // The category is end-trimmed to match the trimmed keys built by
                        // CheckBoxKategorie. The free text below is used untrimmed.
                        string kateg = LookupRow.GetStringEndTrimmed("cb_ntkat");
                        FilterTxt = "ntkat Like '%" + EscapeLikeValue(kateg) + "%'";
                    }
                    if (!LookupRow.IsFieldEmpty("tntnotizen" ))
                    {
                        FilterTxt += (string.IsNullOrWhiteSpace(FilterTxt) ? "" : " and ") + "ntnotizen Like '%" + EscapeLikeValue(LookupRow.GetString("tntnotizen")) + "%'";
                    }

                    // Unless the box is checked, only notes with no document number are shown. The
                    // BelegKopf and EinKopf contexts are never narrowed this way.
                    if (!LookupRow.GetBool("cb_BelegNotizen") && !InList((int)fenvoBex.Const.ControlNotizen.BelegKopf, (int)fenvoBex.Const.ControlNotizen.EinKopf))
                    {
                       
                        FilterTxt += (string.IsNullOrWhiteSpace(FilterTxt) ? "" : " and ") + "xBelnr = 0";
                        
                    }

                    Table.DataView.RowFilter = FilterTxt;
                }
                else
                {
                    Table.DataView.RowFilter = "";
                }
            }
        }

        /// <summary>
        /// Escapes text for a DataView LIKE literal. A single quote is doubled, and the wildcards *
        /// and %, as well as brackets, are wrapped in brackets so they match literally. Example:
        /// "50%" becomes "50[%]" and "a]b" becomes "a[]]b". Null yields an empty string, so the
        /// pattern becomes '%%' and matches any value.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new();
            foreach (char c in value ?? "")
            {
                switch (c)
                {
                    case '\'':
                        sb.Append("''");
                        break;
                    case '*':
                    case '%':
                    case '[':
                    case ']':
                        sb.Append('[').Append(c).Append(']');
                        break;
                    default:
                        sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Used when no owning number exists yet. A positive Nummer still lets the server supply a
        /// caption for the title. The empty table gets the columns the grid and the new-note form
        /// work with, and it replaces the server-loaded view.
        /// </summary>
        private void InitLokalTable()
        {
            if (Nummer > 0)
            {
                DDretDataTable stammDDret = FreeSelect.fSelect("NameUndBezeichnungHolen");
                if (stammDDret.elOk)
                {
                    Window.Title += string.Format(" {0}", stammDDret.fGetDataTable().ExtendedProperties["caption"]);
                    OnPropertyChanged("Title");
                }
                else
                {
                    LogException(stammDDret.fErrToRetBool());
                }
            }

            DataTable newTable = new();
            newTable.Columns.Add("NTSATZID", typeof(int));
            newTable.Columns.Add("ntmankey", typeof(int));
            newTable.Columns.Add("xDatum", typeof(DateTime));
            newTable.Columns.Add("ntupddat", typeof(DateTime));
            newTable.Columns.Add("xwsZeit", typeof(string));
            newTable.Columns.Add("ntkat", typeof(string));
            newTable.Columns.Add("ntbnummer", typeof(int));
            newTable.Columns.Add("ntansprech", typeof(string));
            newTable.Columns.Add("ntnummer", typeof(int));
            newTable.Columns.Add("ntstamm", typeof(bool));
            newTable.Columns.Add("ntnotizen", typeof(string));
            newTable.Columns.Add("ntnotSave", typeof(string));

            Table.DataView = newTable.DefaultView;
            // Applies the stored column layout to the new view, because replacing DataView drops
            // the layout applied at load.
            TableColumnService.SetTableColumns<Informs.BaseInformViewModel>(Table, User.Settings);
        }

        /// <summary>
        /// Fills the category combo with an empty "all" entry followed by each distinct trimmed
        /// category. Example: rows "A ", "A" and "B" give ["", "A", "B"]. The same array serves as
        /// stored value and display text. Selecting the first entry leaves the category filter
        /// empty. This also runs with zero rows, as long as a view exists.
        /// </summary>
        private void CheckBoxKategorie()
        {
            List<string> katList = new() { "" };
            if (Table.DataView != null)
            {
                katList.AddRange((from x in Table.DataView.Table.AsEnumerable()
                              .Where(x => !x.IsFieldEmpty("ntkat"))
                              group x by x.GetStringEndTrimmed("ntkat") into g
                              select g.Key).ToList());

                ControlModel cbNtkatControl = GetControl("cb_ntkat", "FilterPanel");
                cbNtkatControl.ValueConverter = new BaseListStringToStringConverter()
                {
                    ListValues = katList.ToArray(),
                    ListValuesTabFeld = katList.ToArray()
                };
                cbNtkatControl.ListValues = katList;

                LookupRow.SetField("cb_ntkat", katList.FirstOrDefault());
            }
        }

        /// <summary>
        /// Reads parameter 2. In BelegKopf and EinKopf with no BelegNr, a non-numeric value is
        /// split into type letter and number: "R123" gives BelegTyp "R" and BelegNr 123, and
        /// NummerCheck then supplies Nummer. A lone letter gives BelegNr 0. In every other case,
        /// Nummer takes the parsed int, which is 0 when parsing fails.
        /// </summary>
        private void CheckIfNummerParamterIsString(object parameter)
        {
            string nummer; int intNummer;
            nummer = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
            bool parseSucceeded = int.TryParse(nummer, out intNummer);

            if ((Control == (int)fenvoBex.Const.ControlNotizen.BelegKopf || Control == (int)fenvoBex.Const.ControlNotizen.EinKopf) && !parseSucceeded && BelegNr == 0)
            {
                if (!string.IsNullOrWhiteSpace(nummer) && Char.IsLetter(nummer[0]))
                {
                    BelegTyp = nummer.Substring(0, 1);
                    //falls nur Buchstabe eingegeben wurde
                    int.TryParse(nummer.Length > 1 ? nummer.Substring(1) : "", out var belnr);
                    BelegNr = belnr;
                    DDretDataTable dDretBelegNr = FreeSelect.fSelect("NummerCheck", BelegTyp, BelegNr.ToString());
                    if (dDretBelegNr.elOk)
                    {
                        // The unboxing cast requires NUM to be present as a boxed int.
                        Nummer = (int)dDretBelegNr.fGetDataTable().ExtendedProperties["NUM"];
                    }
                    else
                    {
                        LogException(dDretBelegNr.fErrToRetBool());
                    }
                }
                else
                {
                    // Input that does not start with a letter clears the type and number, and
                    // Nummer keeps its default.
                    BelegTyp = "";
                    BelegNr = 0;
                }
            }
            else
            {
                Nummer = intNummer;
            }
        }

        /// <summary>
        /// Footer buttons pass their execute names here. Any other string, including unknown names,
        /// goes to the base handler.
        /// </summary>
        protected override void ButtonCommand_Execute(object parameter)
        {
            if (parameter is string notizFoxCommand)
            {
                switch (notizFoxCommand)
                {
                    case "NotizLoeschen":
                        DeleteCommand_Execute(null);
                        return;
                    case "BelAnzeigen":
                        BelAnzeigen();
                        return;
                    case "BelDruck":
                        BelegDruck();
                        return;
                    case "BelWaehlen":
                        BelWaehlen();
                        return;
                    case "Wvorlage":
                        Wiedervorlage();
                        return;
                }
            }
            base.ButtonCommand_Execute(parameter);
        }

        /// <summary>
        /// Opens the selected row's document in selection mode. Example: type "A" and number 42 in
        /// BelegKopf yield "form: bevk .f., .f., 0, 'A42'". Nothing happens when BelegVorbereiten
        /// returns 0.
        /// </summary>
        private void BelWaehlen()
        {
            int belnr = BelegVorbereiten(out string belegTyp);
            if (belnr > 0)
            {
                string fox;
                if (InList((int)fenvoBex.Const.ControlNotizen.BelegKopf, (int)fenvoBex.Const.ControlNotizen.KonKopf))
                {
                    fox = "bevk";
                }
                else
                {
                    fox = "beek";
                }
                fox += string.Format(" .f., .f., 0, '{0}{1}'", belegTyp, belnr);
                // Focus moves through WindowService before the form command is issued. The form
                // string goes straight to the base handler, so it skips this class's switch.
                WindowService.SetFocusToFoxPro();
                base.ButtonCommand_Execute("form: " + fox);
            }
        }

        /// <summary>
        /// Same as BelWaehlen, but opens the display form, for example "form: bevkanz 'A42'".
        /// </summary>
        private void BelAnzeigen()
        {
            int belnr = BelegVorbereiten(out string belegTyp);
            if (belnr > 0)
            {
                string fox;
                if (InList((int)fenvoBex.Const.ControlNotizen.BelegKopf, (int)fenvoBex.Const.ControlNotizen.KonKopf))
                {
                    fox = "bevkanz";
                }
                else
                {
                    fox = "beekanz";
                }
                fox += string.Format(" '{0}{1}'", belegTyp, belnr);
                WindowService.SetFocusToFoxPro();
                base.ButtonCommand_Execute("form: " + fox);
            }
        }

        /// <summary>
        /// Returns the number of the document to open for the selected row, or 0, and sets belegTyp
        /// to the type to use. A row with an empty xBelnr returns 0 with an empty type.
        /// </summary>
        private int BelegVorbereiten(out string belegTyp)
        {
            belegTyp = "";
            if (SelectedRowView != null && Table.DataView != null)
            {
                if (!SelectedRowView.Row.IsFieldEmpty("xBelnr"))
                {
                    belegTyp = SelectedRowView.Row.GetString("ntbeltyp");
                    int belnr = SelectedRowView.Row.GetInt("xBelnr");
                    
                    // In these contexts the document counts only when bestlk returns a row with a
                    // positive lbbelid. A failed select logs the error and yields 0.
                    if (InList((int)fenvoBex.Const.ControlNotizen.AppKopf, (int)fenvoBex.Const.ControlNotizen.EinKopf))
                    {
                        var ds = FreeSelect.fSelect("bestlk", belegTyp, belnr.ToString());
                        if (ds.elOk)
                        {
                            var dr = ds.fGetTopOne();
                            if (dr == null || dr.Field<int>("lbbelid") <= 0)
                            {
                                belnr = 0;
                            }
                        }
                        else
                        {
                            LogException(ds.fErrToRetBool());
                            belnr = 0;
                        }
                    }
                    else
                    {
                        // This is a substring test, so any belegTyp found within "ABKLJ" takes
                        // this branch.
                        if ("ABKLJ".Contains(belegTyp))
                        {
                            // A failure that carries a message is logged, and the original number
                            // is kept. A failure without a message means the entry is absent from
                            // bestkk. The Rechkk row then supplies a replacement type and number,
                            // or 0 when no row exists.
                            var checkVorhanden = FreeSelect.fSpeichern("CheckVorhanden", "bestkk", belegTyp, belnr.ToString());
                            if (!checkVorhanden)
                            {
                                if (!string.IsNullOrWhiteSpace(checkVorhanden.ecMessage))
                                {
                                    LogException(checkVorhanden);
                                }
                                else
                                {
                                    DDretDataTable dDretChVor = FreeSelect.fSelect("Rechkk", belegTyp, belnr.ToString());
                                    if (dDretChVor.elOk)
                                    {
                                        belnr = 0;
                                        DataRow dr = dDretChVor.fGetTopOne();
                                        if (dr != null)
                                        {
                                            belegTyp = dr.GetString("bsbeltyp");
                                            belnr = dr.GetInt("bsbelnr");
                                        }
                                    }
                                    else
                                    {
                                        LogException(dDretChVor.fErrToRetBool());
                                    }
                                }
                            }
                        }
                        else
                        {
                            // For other types, a failure without a message means the document is
                            // absent and yields 0. A failure with a message is logged, and the
                            // number is kept.
                            var checkVorhanden = FreeSelect.fSpeichern("CheckVorhanden", "rechkk", belegTyp, belnr.ToString());
                            if (!checkVorhanden)
                            {
                                if (!string.IsNullOrWhiteSpace(checkVorhanden.ecMessage)) LogException(checkVorhanden); else belnr = 0;
                            }
                        }
                    }
                    return belnr;
                }
            }
            return 0;
        }

        /// <summary>
        /// Moves the print flag ntStamm. On a row that already has the flag, this clears it;
        /// otherwise the flag moves to that row alone. A KonKopf note written from this workstation
        /// needs no password. Any other note goes through KennwortOk as if the user were not its
        /// creator. Local lists change only the rows; server lists also save through BelDruck.
        /// </summary>
        private void BelegDruck()
        {
            if (SelectedRowView != null && Table.DataView != null)
            {
                if (!SelectedRowView.Row.IsFieldEmpty("NTSATZID"))
                {
                    bool edit; //Kennwort, ob geloescht oder editiert werden soll (andere Kennw).
                    if (Control == (int)fenvoBex.Const.ControlNotizen.KonKopf &&
                        SelectedRowView.Row.GetStringTrimmedInUpperCase("NTWSNAME") == ExeStart.DDdspath._dWorkStation.TrimAll().ToUpper())
                    {
                        edit = true;
                    }
                    else
                    {
                        edit = KennwortOk(false);
                    }
                    if (edit)
                    {
                        bool bstamm = SelectedRowView.Row.GetBool("ntStamm");
                        string dfolder = ControlNotizen.Value[Control].Prefix;
                        int satzid = SelectedRowView.Row.GetInt("NTSATZID");
                        DDretBool result = null;

                        if (bstamm)
                        {
                            if (!LokalTable) result = FreeSelect.fSpeichern("BelDruck", dfolder, satzid.ToString());

                            SelectedRowView.Row.SetField("ntStamm", false);
                        }
                        else
                        {
                            Window.IsBusy = true;
                            // SetFilter() with no argument clears the RowFilter so the loop
                            // reaches every row. The filter is not re-applied here.
                            SetFilter();
                            foreach (DataRow r in Table.DataView.Table.AsEnumerable())
                            {
                                r.SetField("ntStamm", false);
                            }
                            Window.IsBusy = false;
                            SelectedRowView.Row.SetField("ntStamm", true);
                            
                            if (!LokalTable) result = FreeSelect.fSpeichern("BelDruck", dfolder, satzid.ToString(), Nummer.ToString());
                        }
                        // result stays null for local lists, so no warning appears there.
                        if (result != null && !result)
                        {
                            Logger<BevkntlistViewModel>.Error(result.eExeption);
                            Dialog.Warning = result.ecMessage;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the selected row's note text by record id. Local lists keep changes only in the
        /// DataTable, so nothing is sent.
        /// </summary>
        protected override void SaveCommand_Execute(object parameter)
        {
            if (!LokalTable && SelectedRowView != null)
            {
                string ntnotizen = SelectedRowView.Row.GetString("ntnotizen");
                int ntsatzid = SelectedRowView.Row.GetInt("NTSATZID");
                DDretBool retBool = FreeSelect.fSpeichern("", ntnotizen, ntsatzid.ToString());
                if (!retBool)
                {
                    LogException(retBool);                    
                }
            }
        }

        protected override void CommitRowChangesCommand_Execute(object parameter)
        {
            SaveCommand_Execute(parameter);
        }

        /// <summary>
        /// Deletion needs a saved row, a delete password check with the creator test, and a
        /// confirmation that shows the note's date and time. For local lists retBool stays true,
        /// and this method does not remove the row.
        /// </summary>
        protected override void DeleteCommand_Execute(object parameter)
        {           
            if (SelectedRowView != null && !SelectedRowView.Row.IsFieldEmpty("NTSATZID" ) && KennwortOk(SelectedRowView.Row.GetInt("ntbnummer") == ExeStart.DDwsglob._wsglobbnummer, true))
            {
                bool Delete = DialogService.Show(null, Resources._t1692_1_notiz_loeschen + " " + (SelectedRowView.Row.GetDateTime("xDatum")?.ToShortDateString() ?? "" ) + " " + SelectedRowView.Row.GetSmallTime("xwsZeit") + " " + Resources._t1692_2_notiz_loeschen, DialogTypeCode.Question, Resources._twtbevkntlist).GetValueOrDefault();
                if (Delete)
                {
                    DDretBool retBool = new DDretBool(true);

                    if (!LokalTable)
                    {
                        retBool = FreeSelect.fDelete(SelectedRowView.Row.GetString("NTSATZID" ), Table.DataView.Table);
                    }
                    if (!retBool)
                    {
                        Logger<BevkntlistViewModel>.Error(retBool.eExeption);
                        Dialog.Warning = retBool.ecMessage;
                    }
                }
            }
        }

        /// <summary>
        /// NotizNeu reads these values by position. The last one carries the local table as XML, so
        /// the new-note form can add to it and return it. The order must match what that form
        /// expects.
        /// </summary>
        protected override void NewCommand_Execute(object parameter)
        {
           string[] dayParameter =
            {
                 Control.ToString(),
                 LokalTable.ToString(),
                 Nummer.ToString(),
                 BelegTyp,
                 BelegNr.ToString(),
                 PaLfdNr.ToString(),
                 AnsprechP,
                 Telefon,
                 bool.FalseString,
                 LokalTable ? Table.DataView.Table.ToXmlString() : ""
             };
            object result = ViewService.ShowFreeForm("NotizNeu", dayParameter, true);
            // A local list expects the updated table back as XML and throws when the form returns
            // an empty string. A server list is re-selected, then the filter and edit flags are
            // re-applied. The category combo is not rebuilt.
            if (LokalTable)
            {
                if (string.IsNullOrWhiteSpace(result.ToString()))
                {
                    throw new ArgumentException("10 Parameter wurde nicht uebergeben! 2 Parameter (bool) ist auf true");
                }
                DataTable dt = result.ToString().XmlStringToDataTable();
                Table.DataView = dt.DefaultView;
            }
            else
            {
                DDretDataTable dDret = FreeSelect.fSelect("RefreshTable");
                if (dDret.elOk)
                {
                    Table.DataView = dDret.fGetDefaultView();
                    SetFilter(true);
                    UserCanEditNotiz();
                }
                else
                {
                    LogException(dDret.fErrToRetBool());
                }

            }
        }

        /// <summary>
        /// Fills the shared Global.Wvor object from this list's context before calling WvorNeu. The
        /// document number is always cleared, and the type is empty when Control has no
        /// ControlNotizen entry.
        /// </summary>
        private void Wiedervorlage()
        {
            Global.Wvor.Value.Art = ControlNotizen.Value.ContainsKey(Control) ? ControlNotizen.Value[Control].WiedervorlageArt : "";
            Global.Wvor.Value.StammNr = Nummer.ToString();
            Global.Wvor.Value.BelegNr = "";
            Global.Wvor.Value.PaLfdNr = PaLfdNr;
            Global.Wvor.Value.Ansprech = AnsprechP;
            Global.Wvor.Value.Telefon = Telefon;

            Services.BfService.WvorNeu();
        }

        /// <summary>
        /// Grants the base permissions, then removes write actions where AenderungsBerechtigung
        /// fails. Document buttons are disabled outside the four document-header contexts.
        /// </summary>
        private void UserMode()
        {
            CanShowViewWithEmptyRows = true;
            User.IsAllowedToAdd = true;
            User.IsAllowedToLookup = true;
            User.CanCancel = true;
            User.CanNew = true;
            User.CanConfirm = true;
            User.CanEdit = false;
            User.CanSelect = true;
            User.CanCopy = true;
            User.CanDesign = false;
            User.CanFilter = false;
            User.CanDeny = false;
            User.CanQuit = true;
            User.CanSave = false;
            User.CanExport = true;
            User.IsAllowedToDesign = false;

            if (!AenderungsBerechtigung())
            {
                User.CanDelete = false;
                User.CanNew = false;
                User.CanEdit = false;
                Window.FooterControls.Single(btn => btn.Name == "btnLoeschen").IsDisabled = true;
                Window.FooterControls.Single(btn => btn.Name == "btnBelegDruck").IsDisabled = true;
            }
            if (!InList((int)fenvoBex.Const.ControlNotizen.BelegKopf, (int)fenvoBex.Const.ControlNotizen.AppKopf, (int)fenvoBex.Const.ControlNotizen.EinKopf, (int)fenvoBex.Const.ControlNotizen.KonKopf))
            {
                User.CanSelect = false;
                Window.FooterControls.Single(btn => btn.Name == "btnBelAnzeigen").IsDisabled = true;
                Window.FooterControls.Single(btn => btn.Name == "btnBelWaehlen").IsDisabled = true;
            }
            OnPropertyChanged("FooterControls");
        }

        /// <summary>
        /// Changes are allowed in every context except the seven listed; those need the
        /// _vb_sdAELNotizen setting.
        /// </summary>
        private bool AenderungsBerechtigung()
        {
            return !InList((int)fenvoBex.Const.ControlNotizen.DsStamm, (int)fenvoBex.Const.ControlNotizen.RmKopf,
                (int)fenvoBex.Const.ControlNotizen.VbOrt, (int)fenvoBex.Const.ControlNotizen.ViPart, (int)fenvoBex.Const.ControlNotizen.Wiedervo, (int)fenvoBex.Const.ControlNotizen.NotizW, (int)fenvoBex.Const.ControlNotizen.Varinote) ||
                ExeStart.DDvbkenn._vb_sdAELNotizen;
        }

        /// <summary>
        /// True when the current Control equals any of the given codes.
        /// </summary>
        private bool InList(params int[] controls)
        {
            return controls.Contains(Control);
        }

        private int Control { get; set; }
        private int Nummer { get; set; }
        private int BelegNr { get; set; }
        private int PaLfdNr { get; set; }

        /// <summary>
        /// &amp;&amp; binds tighter than ||: a document note is local while BelegNr is 0, and any
        /// other note is local while Nummer is 0. The value is recomputed on each read, so it
        /// follows later changes to Nummer and BelegNr.
        /// </summary>
        private bool LokalTable => ControlNotizen.Value[Control].BelegNotiz && BelegNr == 0 || !ControlNotizen.Value[Control].BelegNotiz && Nummer == 0;

        private Action<DataColumnChangeEventArgs> AfterDataColumnIsChanged { get; set; }

        /// <summary>
        /// Forwards the lookup table's ColumnChanged event to the callback set in Init. The event
        /// is subscribed only after the callback is assigned.
        /// </summary>
        private void DataColumnChanged(object sender, DataColumnChangeEventArgs e) => AfterDataColumnIsChanged.Invoke(e);

        /// <summary>
        /// Reads parameter positions 1 and 3 to 9. Position 2 is left to
        /// CheckIfNummerParamterIsString.
        /// </summary>
        private void SetParameters(object parameter)
        {
            Control = ParameterService.GetValueFromParamByNumberAsInt(parameter, 1);
            BelegTyp = ParameterService.GetValueFromParamByNumberAsString(parameter, 3);
            BelegNr = ParameterService.GetValueFromParamByNumberAsInt(parameter, 4);
            PaLfdNr = ParameterService.GetValueFromParamByNumberAsInt(parameter, 5);
            AnsprechP = ParameterService.GetValueFromParamByNumberAsString(parameter, 6);
            Telefon = ParameterService.GetValueFromParamByNumberAsString(parameter, 7);
            UbelTyp = ParameterService.GetValueFromParamByNumberAsString(parameter, 8);
            UbelNr = ParameterService.GetValueFromParamByNumberAsInt(parameter, 9);
        }

        private string BelegTyp { get; set; } = string.Empty;
        private string AnsprechP { get; set; } = string.Empty;
        private string Telefon { get; set; } = string.Empty;
        private int UbelNr { get; set; }
        private string UbelTyp { get; set; } = string.Empty;
    }
}
