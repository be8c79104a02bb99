/*
 * Drives a free-form window over records read through the "wvor" reader: a grid of rows, a detail
 * form bound to an editable copy of the selected row, and footer buttons for WAEHLEN and
 * VERTRETER. Init declares the columns, controls and row styles. Its AfterTableIsLoaded callback
 * builds the per-row xkenn lists and the status, aktion and prio converters once data exists.
 * Selecting a grid row switches the xkenn list and copies the row into CurrentRow. EditMode
 * accepts that copy's changes and subscribes to its table's ColumnChanged so per-column checks
 * run, and ReadingMode unsubscribes again. Save validates dates, stores CurrentRow through
 * FreeSelect, rereads the row by primary key and copies its values back into the grid row, while
 * WAEHLEN copies the chosen row's values into Global.Wvor.Value and lets the window close.
 */
using dnView.Converters;
using dnView.Factories;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using pelveRel;
using pelveRel.DDFactory;
using fenvoBex;
using System.Text;
using System.Globalization;
using dnI18n.Properties;
using ExeStart;

namespace dnView.ViewModels.Freeforms
{
    /// <summary>
    /// Persistence goes through FreeSelect and the DorteRex reader set in Init, and edit state is
    /// tracked with the User.Can* flags that EditMode and ReadingMode toggle.
    /// </summary>
    public sealed class WvoruebViewModel : BaseFreeFormViewModel
    {
        /// <summary>
        /// Maps a row's wvid, as a string, to that row's xkenn choices; each inner key is an
        /// entry's position in the row's dictionary extended property and each value its label.
        /// Filled by Initialize_ArtLists and read by Refresh_comboBox_Art.
        /// </summary>
        private readonly Dictionary<string, Dictionary<int, string>> _kennzeichenMitIDs = new Dictionary<string, Dictionary<int, string>>();
        /// <summary>
        /// Number stored by PruefenVertreter or read from the table's "vertreter" extended
        /// property; 0 means none, and that decides whether the VERTRETER button picks a new one or
        /// offers to delete the current one.
        /// </summary>
        private int _vertreter = 0;

        #region Eigenschaften --------------------
        /// <summary>
        /// Choices currently shown in the xkenn combobox; being static it is shared by every
        /// instance of this view model and keeps the last assigned dictionary until
        /// Refresh_comboBox_Art swaps it.
        /// </summary>
        private static Dictionary<int, string> _wvorlage = new Dictionary<int, string>();
        /// <summary>
        /// Set once the xkenn converter exists, so later refreshes only swap its DictionaryValues
        /// instead of assigning a new converter to the control.
        /// </summary>
        private bool converterIsDifiniert = false;
        private DictionaryValueConverter converter;
        /// <summary>
        /// Table whose ColumnChanged event is subscribed while editing; kept so ReadingMode or the
        /// next EditMode can unsubscribe that same table and the handler is not attached twice.
        /// </summary>
        private DataTable _editTable;

        /// <summary>
        /// Per-column reaction while editing, fed by DataColumnChanged; it stays null until the
        /// table has loaded, and EditMode only subscribes when it is set.
        /// </summary>
        private Action<DataColumnChangeEventArgs> AfterDataColumnIsChanged { get; set; }
        #endregion
        #region Methoden -------------------------

        public override void Init(object parameter)
        {
            Window.Id = "wvorueb";
            Window.Title = Resources._twtwvor;
            Window.TableAlignment = AlignmentCode.Left;
            IsSilentWhenViewHasEmptyRows = true;
            Window.CanRefresh = false;

            // Grid columns; wvum is displayed through GetSmallTime rather than as the raw stored
            // string.
            Table = new TableModel(
                Window.Id, "", null, null,
                "", "")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("wvkenn"),
                    new TableColumnModel("wvfaellig"),
                    new TableColumnModel("wvam", Resources._tcberinnerung, ControlTypeCode.Time),
                    new TableColumnModel("wvum", Resources._tsg_414, ControlTypeCode.TimeZeit, getValue:oRow=> oRow.GetSmallTime("wvum")),
                    new TableColumnModel("wvhinweis"),
                    new TableColumnModel("wvnummer"),
                    new TableColumnModel("xName"),
                    new TableColumnModel("xBelBez"),
                    new TableColumnModel("wvbnummer"),
                    new TableColumnModel("wvmerkmal"),
                }
            };

            // Detail form layout. The xWvam and xWvum controls in PanelKontrolle start read-only;
            // PruefBearbeiterVorhanden enables them when another wvbnummer is entered, and a
            // successful save disables them again.
            ViewControls = new List<ControlModel>
            {
                new ControlModel("xkenn", ControlTypeCode.Combobox),
                new ControlModel("wvam", ControlTypeCode.Time, column:1, isReadOnly:true),
                new ControlModel("PanelErinnerung", ControlTypeCode.Panel,
                   controls: new List<ControlModel>
                   {
                       new ControlModel("wvam", ControlTypeCode.Time, Resources._tcberinnerung, isDisabled:true),
                       new ControlModel("wvum", ControlTypeCode.TimeZeit, Resources._tsg_414),
                   }),
                new ControlModel("PanelErinnerung", ControlTypeCode.Panel, column:1,
                    controls: new List<ControlModel>
                    {
                        new ControlModel("wvpertag", ControlTypeCode.CheckboxInt),
                        new ControlModel("wvperwoche", ControlTypeCode.CheckboxInt),
                    }),
                new ControlModel("wvfaellig", ControlTypeCode.Time),
                new ControlModel("Panelfaelligkeit", ControlTypeCode.Panel, column:1,
                    controls: new List<ControlModel>
                    {
                        new ControlModel("wvmo", ControlTypeCode.Checkbox, Resources._tsg_404),
                        new ControlModel("wvdi", ControlTypeCode.Checkbox, Resources._tsg_405),
                        new ControlModel("wvmi", ControlTypeCode.Checkbox, Resources._tsg_406),
                        new ControlModel("wvdo", ControlTypeCode.Checkbox, Resources._tsg_407),
                        new ControlModel("wvfr", ControlTypeCode.Checkbox, Resources._tsg_408),
                        new ControlModel("wvsa", ControlTypeCode.Checkbox, Resources._tsg_409),
                        new ControlModel("wvso", ControlTypeCode.Checkbox, Resources._tsg_410)
                    }),
                new ControlModel("wvhinweis", ControlTypeCode.EditTextK, colSpan:2, textPropertiesName:"tabtxtk", tag:"5"),
                new ControlModel("wvnotizen", ControlTypeCode.EditTextK, Resources._tsg_2533, colSpan:2, textPropertiesName:"tabtxtk", tag:"6"),
                new ControlModel("wvergebnis", ControlTypeCode.EditTextK, colSpan:2, textPropertiesName:"tabtxtk", tag:"7"),
                new ControlModel("xArtypAranummer", isReadOnly:true),
                new ControlModel("wvbelnr", ControlTypeCode.EditTextK, column:1, isReadOnly:true),
                new ControlModel("wvansprech", ControlTypeCode.EditTextK, isReadOnly:true),
                new ControlModel("wvmankey", ControlTypeCode.EditTextK, column:1, isReadOnly:true),
                new ControlModel("wvbnummer", textPropertiesName:"kobea"),
                new ControlModel("PanelKontrolle", ControlTypeCode.Panel, column:1, controls: new List<ControlModel>
                {
                    new ControlModel("xWvam", ControlTypeCode.Time, dbfValue : DBNull.Value, isReadOnly:true),
                    new ControlModel("xWvum", ControlTypeCode.TimeZeit, isReadOnly:true, dbfValue:"")
                }),
                new ControlModel("xVvon", ControlTypeCode.EditTextK, lookupName:"libea"),
                new ControlModel("xVonbearbeiter", column:1, isReadOnly:true),
                ControlModelFactory.GetDatePanelModel("wvbegin", "wvend", panelElementName:"PanelDatumVonBis"),
                new ControlModel("wvstatus", ControlTypeCode.Combobox, column:1),
                new ControlModel("PanelAufwandPlan", ControlTypeCode.Panel,
                    controls: new List<ControlModel>
                    {
                        new ControlModel("wvaufwandp", ControlTypeCode.Numeric),
                        new ControlModel("wvaufwandf", ControlTypeCode.Numeric, Resources._tsg_514),
                    }),
                new ControlModel("wvaktion", ControlTypeCode.Combobox, column:1),
                new ControlModel("PanelErledigt", ControlTypeCode.Panel, controls: new List<ControlModel>
                {
                    new ControlModel("wverled", ControlTypeCode.Numeric),
                    new ControlModel("wvprivat", ControlTypeCode.Checkbox),
                }),
                new ControlModel("wvprio", ControlTypeCode.Combobox, column:1),
                new ControlModel("wvmerkmal"),
                new ControlModel("wverstloe", ControlTypeCode.Checkbox, column:1)
            };

            // EditMode and ReadingMode address these by index, 0 for btnWaehlen and 1 for
            // btnVertret, so their order must stay; the tags are the command strings
            // ButtonCommand_Execute switches on.
            Window.FooterControls = new List<ControlModel>
            {
                new ControlModel("btnWaehlen", ControlTypeCode.Button, Resources._tpbwaehlen, tag: "WAEHLEN"),
                new ControlModel("btnVertret", ControlTypeCode.Button, "_Vertreter", tag: "VERTRETER")
            };


            // Marks a row red when wvam is a valid date and that date plus the wvum time has
            // passed. wvum is parsed as hhmm, hh:mm or h:mm, so "0930" adds 9 hours 30 minutes to
            // wvam, while a blank wvum compares wvam alone. PruefZeitEingabe pads short entries to
            // four digits before saving so they fit the hhmm format.
            Table.SetStyle(ContentStyleCode.AlertRed, oRow => !pelveRel.Extensions.IsInvalidDateTime(oRow.Field<DateTime>("wvam")) &&
                                                              (!string.IsNullOrWhiteSpace(oRow.Field<string>("wvum")) ? oRow.Field<DateTime>("wvam").Add(TimeSpan.ParseExact(oRow.Field<string>("wvum").Trim(), new[] { "hhmm", @"hh\:mm", @"h\:mm" }, CultureInfo.InvariantCulture)) : oRow.Field<DateTime>("wvam")) <= DateTime.Now);

            // Second red rule: a valid wvfaellig at or before now; a null wvfaellig makes the
            // lifted comparison false.
            Table.SetStyle(ContentStyleCode.AlertRed, oRow => !oRow.Field<DateTime?>("wvfaellig").IsInvalidDateTime() &&
                                                              oRow.Field<DateTime?>("wvfaellig") <= DateTime.Now);

            // Reader used by the delete and save paths to turn rows into primary keys and to
            // reread a single saved row.
            DorteRex = DDFactoryRead.CreateRead("wvor");
            // Runs after data is loaded, because the xkenn lists, the vertreter number and the
            // caption all come from the loaded table's rows and extended properties.
            AfterTableIsLoaded = () =>
            {
                // Must run before the refresh, since Refresh_comboBox_Art only picks a list when
                // _kennzeichenMitIDs has entries.
                Initialize_ArtLists();
                Refresh_comboBox_Art();
                // Each converter gets its titles from GetListValue, which places the
                // Resources._tcbkeineangabe entry at index 0 ahead of the table's titles.
                User.Settings.DetailControls.Single(x => x.Name.ToLower() == "wvstatus").ValueConverter = new ListZeroIndexConverter("") { ListValues = GetListValue("hdstatus") };
                User.Settings.DetailControls.Single(x => x.Name.ToLower() == "wvaktion").ValueConverter = new ListZeroIndexConverter("") { ListValues = GetListValue("hdaction") };
                User.Settings.DetailControls.Single(x => x.Name.ToLower() == "wvprio").ValueConverter = new ListZeroIndexConverter("") { ListValues = GetListValue("hdprio") };

                // Starts in reading state; saving is only enabled by EditMode.
                User.IsAllowedToEdit = true;
                User.CanDelete = true;
                User.CanSave = false;
                User.CanEdit = true;
                GetCaption();
                GetVertreter();
                // Column checks are registered only now, and EditMode attaches them to the edited
                // table once this action is not null.
                AfterDataColumnIsChanged += GetValuesFromViewControls;
            };
        }

        /// <summary>
        /// Dispatches a changed column, lower-cased, to its check. The date checks here only warn,
        /// since their result is discarded; saving is blocked separately by CheckDatesBeforeSave.
        /// </summary>
        private void GetValuesFromViewControls(DataColumnChangeEventArgs obj)
        {
            switch (obj.Column.ColumnName.ToLower())
            {
                // Enabling or clearing the weekday checkboxes follows wvperwoche as soon as it
                // changes.
                case "wvperwoche":
                    ChangeCheckBoxState();
                    break;
                case "wvbnummer":
                    PruefBearbeiterVorhanden();
                    break;
                case "wvam":
                    PreufFaelligkeitDatum(obj.Column.ColumnName.ToLower(), Resources._tcberinnerung);
                    break;
                case "xwvam":
                    PreufFaelligkeitDatum(obj.Column.ColumnName.ToLower(), Resources._tsg_796);
                    break;
                case "wvbegin":
                    PreufFaelligkeitDatum(obj.Column.ColumnName.ToLower(), Resources._tsg_884 + " " + Resources._tsg_359);
                    break;
                case "wvend":
                    PreufFaelligkeitDatum(obj.Column.ColumnName.ToLower(), Resources._tsg_884 + " " + Resources._tsg_276);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns false and warns only when the column differs from its Original version and lies
        /// before now. Because EditMode calls AcceptChanges, Original holds the value at the start
        /// of editing: an unchanged past date passes, a date changed to yesterday fails. A null
        /// value makes the lifted &lt; false, so clearing a date passes. The caption names the
        /// field in the warning.
        /// </summary>
        private bool PreufFaelligkeitDatum(string colname, string caption)
        {
            if (CurrentRow.Field<DateTime?>(colname) != CurrentRow.Field<DateTime?>(colname, DataRowVersion.Original))
            {
                if (CurrentRow.Field<DateTime?>(colname) < DateTime.Now)
                {
                    DialogService.Show(null, Resources._t0010_eingabe_ungueltig + "\r\n" + caption, DialogTypeCode.Warning, Window.Title);
                    return false;
                }

                return true;
            }

            return true;
        }

        /// <summary>
        /// Checks a changed, nonzero wvbnummer by asking the "kobea" reader for its name.
        /// </summary>
        private void PruefBearbeiterVorhanden()
        {
            if (CurrentRow.Field<int>("wvbnummer") != CurrentRow.Field<int>("wvbnummer", DataRowVersion.Original))
            {
                if (CurrentRow.Field<int>("wvbnummer") != 0)
                {
                    DDretString xBearb = DDFactoryRead.CreateRead("kobea").fGetName(CurrentRow.Field<int>("wvbnummer"));
                    // A successful lookup with a blank name counts as unknown: the warning shows
                    // and the value goes back to its Original version.
                    if (xBearb.elOk && string.IsNullOrWhiteSpace(xBearb.ecString))
                    {
                        DialogService.Show(null, Resources._t0010_eingabe_ungueltig + "\r\n" + Resources._tsg_417, DialogTypeCode.Warning, Window.Title);
                        // This assignment raises ColumnChanged again and reenters this method, but
                        // the value then equals Original, so the outer check ends the second call.
                        CurrentRow["wvbnummer"] = CurrentRow.Field<int>("wvbnummer", DataRowVersion.Original);
                    }
                    else
                    {
                        // For any wvbnummer other than DDwsglob._wsglobbnummer the xWvam and xWvum
                        // controls become editable; this branch is also reached when the lookup
                        // itself reports failure.
                        if (CurrentRow.Field<int>("wvbnummer") != ExeStart.DDwsglob._wsglobbnummer)
                        {
                            SetDisablingState(false, "xwvam", panelName: "PanelKontrolle");
                            SetDisablingState(false, "xwvum", panelName: "PanelKontrolle");
                        }

                    }
                }
            }

        }

        /// <summary>
        /// String parameters are the footer tags and are handled here, with unknown strings doing
        /// nothing; only non-string parameters reach the base implementation.
        /// </summary>
        protected override void ButtonCommand_Execute(object parameter)
        {
            if (parameter is string commandParameter)
            {
                switch (commandParameter)
                {
                    case "VERTRETER":
                        PruefenVertreter();
                        break;
                    case "WAEHLEN":
                        // All three must exist, because the values below are read from both the
                        // grid row and CurrentRow.
                        if (Table.DataView != null && SelectedRowView != null && CurrentRow != null)
                        {
                            // wvkenn comes from CurrentRow, the edited copy, while the other
                            // values below come from the grid row.
                            string kennzeichen = CurrentRow.Field<string>("wvkenn");
                            if (String.IsNullOrWhiteSpace(kennzeichen) == false)
                            {
                                Global.Wvor.Value.Art = kennzeichen;
                                Global.Wvor.Value.StammNr = SelectedRowView.Row.Field<string>("wvnummer");
                                // Joins wvbeltyp and wvbelnr without a separator, so "A" and 17
                                // give "A17"; a blank wvbeltyp gives an empty string even when
                                // wvbelnr is set.
                                Global.Wvor.Value.BelegNr = string.IsNullOrWhiteSpace(SelectedRowView.Row.Field<string>("wvbeltyp")) ? "" : SelectedRowView.Row.Field<string>("wvbeltyp") + SelectedRowView.Row.Field<int>("wvbelnr").ToString();
                                Global.Wvor.Value.PaLfdNr = 0;
                                Global.Wvor.Value.Ansprech = SelectedRowView.Row.Field<string>("wvansprech");
                                Global.Wvor.Value.Telefon = SelectedRowView.Row.Field<string>("wvtelefon");
                                Global.Wvor.Value.Recno = SelectedRowView.Row.Field<int>("wvid");
                                // Allows the window to close so the caller can read the values
                                // just placed in Global.Wvor.Value.
                                Window.CanClose = true;
                            }
                            else
                            {
                                Dialog.Message = Resources._t0051_kein_eintrag_ausgewaehlt;
                            }

                        }
                        else
                        {
                            Dialog.Message = Resources._t0051_kein_eintrag_ausgewaehlt;
                        }

                        break;
                    default: break;
                }
            }
            else
            {
                base.ButtonCommand_Execute(parameter);
            }
        }

        /// <summary>
        /// Toggles the vertreter: with none set it opens the "tabbea" view to pick one, stores it
        /// through FreeSelect.fSpeichern and adds its name to the title; otherwise it asks and, on
        /// yes, removes it through FreeSelect.fDelete and restores the plain title.
        /// </summary>
        private void PruefenVertreter()
        {
            if (Table.DataView != null)
            {
                if (_vertreter == 0)
                {
                    object showResult = ViewService.Show("tabbea", true);
                    if (showResult != null && !string.IsNullOrWhiteSpace(showResult.ToString()))
                    {
                        DDretBool xSave = FreeSelect.fSpeichern("", showResult.ToString());
                        if (xSave)
                        {
                            // TryParse writes 0 when the picked value is not an integer, so the
                            // next press takes the selection branch again.
                            int.TryParse(showResult.ToString(), out _vertreter);
                            DDretString xBearb = DDFactoryRead.CreateRead("kobea").fGetName(showResult);
                            if (xBearb.elOk)
                            {
                                // The title becomes the base caption plus Resources._twtvertretung
                                // and the trimmed name, and OnPropertyChanged lets bindings pick
                                // up the new title.
                                Window.Title = Resources._twtwvor + " (" + Resources._twtvertretung + "  " + xBearb.ecString.Trim();
                                OnPropertyChanged("Title");
                            }
                        }
                    }
                }
                    else
                    {
                        Dialog.Question = Resources._t0350_vertretung_loeschen;
                        if (DialogResult == true)
                        {
                            DDretBool xDel = FreeSelect.fDelete("", "");
                            if (xDel)
                            {
                                _vertreter = 0;
                                Window.Title = Resources._twtwvor;
                            }
                        }
                    }
                }
        }

        /// <summary>
        /// Loads _vertreter from the table's "vertreter" extended property when present; a value
        /// that does not parse leaves it 0.
        /// </summary>
        private void GetVertreter()
        {
            if (Table.DataView != null)
            {
                if (Table.DataView.Table.ExtendedProperties.Contains("vertreter"))
                {
                    int.TryParse(Table.DataView.Table.ExtendedProperties["vertreter"].ToString(), out _vertreter);
                }
            }
        }

        /// <summary>
        /// Builds the display list for a lookup table: all rows are read and the title column
        /// chosen by table name is taken in row order. With three hdstatus rows the result has four
        /// entries, the first being Resources._tcbkeineangabe. A blank or unknown table name yields
        /// only that leading entry.
        /// </summary>
        private string[] GetListValue(string table)
        {
            List<string> list = new List<string>();

            if (string.IsNullOrWhiteSpace(table) == false)
            {
                DataTable values = DDFactoryRead.CreateRead(table).fSelectAll().fGetDataTable();

                switch (table)
                {
                    case "hdstatus":
                        list = values.AsEnumerable().Select(x => x.GetString("hpstitel")).ToList();
                        break;
                    case "hdaction":
                        list = values.AsEnumerable().Select(x => x.GetString("hpatitel")).ToList();
                        break;
                    case "hdprio":
                        list = values.AsEnumerable().Select(x => x.GetString("hpptitel")).ToList();
                        break;
                    default: break;
                }
            }


            list.Insert(0, Resources._tcbkeineangabe);

            return list.ToArray();
        }

        /// <summary>
        /// Deletion is refused when wverstloe is set and wvvon holds a positive number other than
        /// DDwsglob._wsglobbnummer; the message template gets that number in place of its XXX
        /// placeholder.
        /// </summary>
        protected override void DeleteCommand_Execute(object parameter)
        {
            if (SelectedRowView != null)
            {
                if (CurrentRow.Field<bool>("wverstloe") && CurrentRow.Field<int>("wvvon") > 0 && CurrentRow.Field<int>("wvvon") != ExeStart.DDwsglob._wsglobbnummer)
                {
                    StringBuilder newCaption = new StringBuilder(Resources._t0945_loeschen_nur_durch_berabeiter_moeglich);
                    string text = newCaption.Replace("XXX", CurrentRow.Field<int>("wvvon").ToString()).ToString();

                    dnView.Services.DialogService.Show(null, text, DialogTypeCode.Stop, Window.Title);
                }
                else
                {
                    // Otherwise the user must confirm before the grid row is deleted through
                    // FreeSelect.
                    Dialog.Question = Resources._t0030_eintrag_loeschen;
                    if (DialogResult == true)
                    {
                        DDretBool xTable = FreeSelect.fDelete("", SelectedRowView.Row);
                        if (!xTable)
                        {
                            LogException(xTable);
                        }
                        else
                        {
                            // Um auf den last SelectetedRow zu springen
                            DDprimKey vLastSelectedPrimKey = null;
                            // The primary key is taken from the deleted grid row before the view
                            // is replaced by the reread data.
                            if (SelectedRowView != null)
                                vLastSelectedPrimKey = DorteRex.fRowToPrimKey(SelectedRowView.Row);

                            // Rereads the whole result and rebuilds the view, so the grid no
                            // longer holds the deleted row.
                            DDretDataTable xTable1 = FreeSelect.fSelect("", "");
                            if (xTable1.elOk)
                            {
                                Table.DataView = xTable1.fGetDefaultView();
                                if (Table.DataView.Count > 0)
                                {
                                    // Um auf den last SelectetedRow zu springen
                                    if (vLastSelectedPrimKey != null)
                                        foreach (DataRowView vRow in Table.DataView)
                                            if (vLastSelectedPrimKey.fEqual(DorteRex.fRowToPrimKey(vRow.Row)))
                                            {
                                                SelectedRowView = vRow;
                                                break;
                                            }

                                    // Sets SelectedRowView to the first row of the new view, which
                                    // passes through the overridden setter, and makes that row
                                    // CurrentRow.
                                    SelectedRowView = Table.DataView[0];
                                    CurrentRow = SelectedRowView.Row;
                                }
                                else
                                {
                                    // An empty result clears the selection, the current row and
                                    // the right-hand caption.
                                    SelectedRowView = null;
                                    CurrentRow = null;
                                    Window.RightContentAdditionalCaption = string.Empty;
                                }

                                // Reruns the ReadAll filter and shows the deleted status text for
                                // 3000 milliseconds.
                                TableFilterCommand_ExecuteAsync(TableFilterCode.ReadAll);
                                TableDataService.ShowStatusTextShortly(Window, UserInfoMessage.Deleted, 3000);
                            }
                            else
                            {
                                Dialog.Warning = xTable1.ecMessage;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the edited copy: dates are checked first, a nonzero xvvon needs a further
        /// confirmation, and on success the stored row is reread and copied back into the grid row
        /// before returning to reading state.
        /// </summary>
        protected override void SaveCommand_Execute(object parameter)
        {
            if (SelectedRowView != null)
            {
                if (CheckDatesBeforeSave())
                {
                    // Starts as failed, so declining the confirmation leads to the failure branch
                    // below without saving.
                    DDretBool xSave = new DDretBool(false);
                    if (CurrentRow.Field<int>("xvvon") != 0)
                    {
                        Dialog.Question = Resources._t1816_wiedervorlageweiterebea;
                        if (DialogResult == true)
                        {
                            xSave = FreeSelect.fSpeichern("", CurrentRow);
                        }
                    }
                    else
                    {
                        xSave = FreeSelect.fSpeichern("", CurrentRow);
                    }

                    if (xSave)
                    {
                        // Closes the PanelKontrolle controls again after PruefBearbeiterVorhanden
                        // may have enabled them.
                        User.Settings.DetailControls.SingleOrDefault(p => p.Name == "PanelKontrolle").Controls.SingleOrDefault(c => c.Name == "xWvam").IsDisabled = true;
                        User.Settings.DetailControls.SingleOrDefault(p => p.Name == "PanelKontrolle").Controls.SingleOrDefault(c => c.Name == "xWvum").IsDisabled = true;
                        // Rereads the saved row by primary key so CurrentRow holds the values as
                        // stored; the first returned row is taken.
                        DDprimKey xPrimKey = DorteRex.fRowToPrimKey(CurrentRow);
                        DataRowCollection oRows = DorteRex.fSelectRow(xPrimKey).fGetDataTable().Rows;
                        CurrentRow = oRows[0];

                        // Copying the values into the grid row updates it, since until now the
                        // edits lived only in the CurrentRow copy.
                        SelectedRowView.Row.ItemArray = CurrentRow.ItemArray;


                        // Leaving edit state unsubscribes the column checks before any further
                        // changes to CurrentRow.
                        ReadingMode();

                        TableDataService.ShowStatusTextShortly(Window, UserInfoMessage.ModificationSaved, 3000);
                        Table.IsFocused = true;
                    }
                    else
                    {
                        LogException(xSave);
                    }
                }
            }
        }

        /// <summary>
        /// Pads the two time strings first, then runs the date checks in order; &amp;&amp; stops at
        /// the first failure, so at most one warning shows and false blocks the save.
        /// </summary>
        private bool CheckDatesBeforeSave()
        {
            PruefZeitEingabe("wvum");
            PruefZeitEingabe("xWvum");
            return PreufFaelligkeitDatum("wvam", Resources._tcberinnerung) &&
                   PreufFaelligkeitDatum("xwvam", Resources._tsg_796) &&
                   PreufFaelligkeitDatum("wvbegin", Resources._tsg_884 + " " + Resources._tsg_359) &&
                   PreufFaelligkeitDatum("wvend", Resources._tsg_884 + " " + Resources._tsg_276);
        }

        /// <summary>
        /// Turns an hour-only entry into hhmm: "9" becomes "0900" and "14" becomes "1400". Null and
        /// strings of any other length stay as they are.
        /// </summary>
        private void PruefZeitEingabe(string colname)
        {
            switch (CurrentRow.Field<string>(colname)?.Length)
            {
                case 2:
                    CurrentRow[colname] = CurrentRow.Field<string>(colname) + "00";
                    break;
                case 1:
                    CurrentRow[colname] = "0" + CurrentRow.Field<string>(colname) + "00";
                    break;
                default: break;
            }
        }

        /// <summary>
        /// The xkenn list is switched for the new row before the base setter runs, so controls
        /// refreshed by it already see the new row's choices.
        /// </summary>
        public override DataRowView SelectedRowView
        {
            get => base.SelectedRowView;
            set
            {
                Refresh_comboBox_Art(value);
                base.SelectedRowView = value;
                if (value != null)
                {
                    // Replaces CurrentRow with a copy made against the view's table; the detail
                    // form edits this copy, Cancel compares it with the grid row and Save writes
                    // it back.
                    CurrentRow = TableDataService.CreateCopy(CurrentRow, Table.DataView.Table);
                    BtnWaehlenEnabled();
                    ChangeCheckBoxState();
                }
            }
        }

        /// <summary>
        /// IsDisabled receives isEnbaled, so btnWaehlen ends enabled only when wvkenn is not blank,
        /// wvmankey is 0 or DDman.nAktiverMandant, an object[,] is stored in the table's extended
        /// properties under the row's wvid, and the trimmed wvkenn matches column 0 of a row whose
        /// index is above 0. A match in row 0, no match or no array leave it disabled.
        /// </summary>
        private void BtnWaehlenEnabled()
        {
            bool isEnbaled = true;
            if (String.IsNullOrWhiteSpace(SelectedRowView.Row.Field<string>("wvkenn")) == false && (SelectedRowView.Row.Field<int>("wvmankey") == 0 || SelectedRowView.Row.Field<int>("wvmankey") == ExeStart.DDman.nAktiverMandant))
            {
                if ((Table.DataView.Table.ExtendedProperties[SelectedRowView.Row.Field<int>("wvid").ToString()] is object[,] kennzeichengroupe))
                {
                    int index = 0;
                    for (int i = 0; i < kennzeichengroupe.GetLength(0); i++)
                    {
                        if (kennzeichengroupe[i, 0].Equals(SelectedRowView.Row.Field<string>("wvkenn").Trim()))
                        {
                            index = i;
                            break;
                        }
                    }

                    if (index > 0)
                        isEnbaled = false;
                }
            }

            Window.FooterControls.SingleOrDefault(x => x.Name == "btnWaehlen").IsDisabled = isEnbaled;
        }

        /// <summary>
        /// While editing, changes are found by comparing the copy with the grid row item by item;
        /// discarding returns to reading state and takes a fresh copy of the grid row. Outside edit
        /// state the base cancel runs.
        /// </summary>
        protected override void CancelCommand_Execute(object parameter)
        {
            if (User.CanSave)
            {
                if (!CurrentRow.ItemArray.SequenceEqual(SelectedRowView.Row.ItemArray))
                {
                    bool? dialogResult = DialogService.Show(null, Resources._t0007_aenderungen_verwerfen + "\r\n", DialogTypeCode.Question);
                    if (dialogResult == true)
                    {
                        ReadingMode();
                        CurrentRow = _selectedRowView != null ? TableDataService.CreateCopy(_selectedRowView.Row, Table.DataView.Table) : null;
                    }
                }
                else
                {
                    ReadingMode();
                    CurrentRow = _selectedRowView != null ? TableDataService.CreateCopy(_selectedRowView.Row, Table.DataView.Table) : null;
                }
            }
            else
            {
                base.CancelCommand_Execute(parameter);
            }
        }

        protected override void EditCommand_Execute(object parameter) => EditMode();

        #endregion

        #region Privates -------------------------

        /// <summary>
        /// Enters edit state for the selected row: only save and cancel stay allowed and both
        /// footer buttons are disabled.
        /// </summary>
        private void EditMode()
        {
            if (SelectedRowView != null)
            {
                User.CanSave = true;
                User.CanCancel = true;
                User.CanNew = false;
                User.CanConfirm = false;
                User.CanEdit = false;
                User.CanSelect = false;
                User.CanCopy = false;
                User.CanDelete = false;
                User.CanDesign = false;
                User.CanFilter = false;
                User.CanDeny = false;
                User.CanQuit = false;
                // AcceptChanges makes the current values the Original version, which
                // PreufFaelligkeitDatum and PruefBearbeiterVorhanden compare against to detect
                // edits made in this session.
                CurrentRow?.AcceptChanges();
                Window.FooterControls[0].IsDisabled = true; //btnWaehlen
                Window.FooterControls[1].IsDisabled = true; //btnVertret
                if (AfterDataColumnIsChanged != null)
                {
                    // Any earlier subscription is removed first so the handler is never attached
                    // twice.
                    if (_editTable != null)
                        _editTable.ColumnChanged -= DataColumnChanged;
                    _editTable = CurrentRow.Table;
                    _editTable.ColumnChanged += DataColumnChanged;
                }
            }
        }

        /// <summary>
        /// Leaves edit state; unsubscribing first means later writes to CurrentRow, such as
        /// ChangeCheckBoxState clearing weekday flags on row selection, trigger no column checks.
        /// </summary>
        private void ReadingMode()
        {
            if (_editTable != null)
            {
                _editTable.ColumnChanged -= DataColumnChanged;
                _editTable = null;
            }
            User.CanSave = false;
            User.CanFilter = true;
            User.CanConfirm = true;
            User.CanNew = true;
            User.CanEdit = true;
            User.CanCopy = true;
            User.CanSelect = true;
            User.CanDelete = true;
            User.CanQuit = true;
            Window.FooterControls[0].IsDisabled = false; //btnWaehlen
            Window.FooterControls[1].IsDisabled = false; //btnVertret
        }

        /// <summary>
        /// Appends the table's "captionForView" extended property to the window title when the
        /// table has one.
        /// </summary>
        private void GetCaption()
        {
            if (Table.DataView != null && Table.DataView.Table.ExtendedProperties.Count > 0)
            {
                if (Table.DataView.Table.ExtendedProperties.ContainsKey("captionForView"))
                {
                    Window.Title += Table.DataView.Table.ExtendedProperties["captionForView"]?.ToString();
                }
            }
        }

        /// <summary>
        /// Picks the xkenn choices for a row: the given row, else the selected row, else the first
        /// table row's wvid. A wvid of 0 or an empty _kennzeichenMitIDs keeps the previous
        /// _wvorlage.
        /// </summary>
        private void Refresh_comboBox_Art(DataRowView row = null)
        {
            if (_kennzeichenMitIDs.Count > 0)
            {
                int value = 0;
                if (Table.DataView != null && Table.DataView.Count > 0)
                {
                    if (row == null) row = SelectedRowView;
                    value = row != null ? row.Row.Field<int>("wvid") : Table.DataView.Table.AsEnumerable().Select(x => x.Field<int>("wvid")).FirstOrDefault();
                    if (value != 0)
                    {
                        _wvorlage = _kennzeichenMitIDs[value.ToString()];
                    }
                }
            }

            // The first call assigns a new converter to the xkenn control; later calls reuse it
            // and also refresh the control's ListValues.
            if (!converterIsDifiniert)
            {
                converter = new DictionaryValueConverter()
                {
                    DictionaryValues = _wvorlage
                };
                User.Settings.DetailControls.Single(x => x.Name.ToLower() == "xkenn").ValueConverter = converter;
                converterIsDifiniert = true;
            }
            else
            {
                converter.DictionaryValues = _wvorlage;
                User.Settings.DetailControls.Single(x => x.Name.ToLower() == "xkenn").ListValues = _wvorlage.Values.ToArray();
            }

            // With one choice or none the combobox is disabled, since there is nothing to choose
            // between.
            User.Settings.DetailControls.Single(x => x.Name.ToLower() == "xkenn").IsDisabled = _wvorlage.Values.Count <= 1;
        }

        /// <summary>
        /// For each extended property holding a Dictionary&lt;string, Tuple&lt;string,
        /// string&gt;&gt;, the property key is taken as a wvid and paired with that row's wvkenn as
        /// cArt.
        /// </summary>
        private void Initialize_ArtLists()
        {
            Dictionary<string, Tuple<string, string>> dic = new Dictionary<string, Tuple<string, string>>();
            Dictionary<int, string> kenngroupe = new Dictionary<int, string>();

            if (Table.DataView != null && Table.DataView.Table.ExtendedProperties is { })
            {
                foreach (var (element, currentRowList, cArt) in Table.DataView.Table.ExtendedProperties
                        .Cast<DictionaryEntry>()
                        .Select(element => new { element, currentRowList = new List<string>() })
                        .Where(b => b.element.Value is Dictionary<string, Tuple<string, string>>)
                        .Select(b => new { b.element, currentRowList = b.currentRowList, cArt = (Table.DataView.Table.AsEnumerable().Where(row => row.Field<int>("wvid").ToString() == b.element.Key.ToString()).Select(row => row.Field<string>("wvkenn"))).FirstOrDefault() })
                        .Select(b => (b.element, b.currentRowList, b.cArt)))
                {
                    dic = (Dictionary<string, Tuple<string, string>>)element.Value;
                    string keyInDic = string.Empty;
                    if (dic.ContainsKey(cArt.TrimAll()))
                    {
                        keyInDic = cArt.TrimAll();
                    }

                    string stammkennzeichen = string.Empty;
                    // The group key is Item2 of the entry named by the trimmed cArt, or of the
                    // second entry when cArt is not a key.
                    stammkennzeichen = string.IsNullOrWhiteSpace(keyInDic) ? dic.ElementAt(1).Value.Item2 : dic[keyInDic].Item2;
                    kenngroupe = new Dictionary<int, string>();
                    // A blank cArt gives a one-entry list holding the first entry's Item1 under
                    // key 0.
                    if (string.IsNullOrWhiteSpace(cArt))
                    {
                        kenngroupe.Add(0, dic.ElementAt(0).Value.Item1);
                    }

                    // Otherwise every entry whose trimmed Item2 equals the group key is added
                    // under its position as "key Item1". Example: entries A=(Alpha,G1),
                    // B=(Beta,G2), C=(Gamma,G2) with cArt "C" give {1:"B Beta", 2:"C Gamma"}.
                    if (!string.IsNullOrWhiteSpace(cArt))
                    {
                        for (int i = 0; i < dic.Count; i++)
                        {
                            if (dic.ElementAt(i).Value.Item2.TrimAll() == stammkennzeichen)
                            {
                                kenngroupe.Add(i, dic.ElementAt(i).Key + " " + dic.ElementAt(i).Value.Item1);
                            }
                        }
                    }

                    _kennzeichenMitIDs.Add(element.Key.ToString(), kenngroupe);
                }
            }
        }

        /// <summary>
        /// When wvperwoche is above 0 the seven weekday checkboxes are enabled; otherwise they are
        /// disabled, their columns set to false and a CurrentRow change is raised so bindings show
        /// the cleared values. Called on row selection and when wvperwoche changes during editing.
        /// </summary>
        private void ChangeCheckBoxState()
        {
            if (CurrentRow != null)
            {
                switch (CurrentRow.Field<int>("wvperwoche"))
                {
                    case > 0:
                        SetDisablingState(false, "wvmo", panelName: "panelfaelligkeit");
                        SetDisablingState(false, "wvdi", panelName: "panelfaelligkeit");
                        SetDisablingState(false, "wvmi", panelName: "panelfaelligkeit");
                        SetDisablingState(false, "wvdo", panelName: "panelfaelligkeit");
                        SetDisablingState(false, "wvfr", panelName: "panelfaelligkeit");
                        SetDisablingState(false, "wvsa", panelName: "panelfaelligkeit");
                        SetDisablingState(false, "wvso", panelName: "panelfaelligkeit");
                        break;
                    default:
                        SetDisablingState(true, "wvmo", panelName: "panelfaelligkeit");
                        CurrentRow["wvmo"] = false;
                        SetDisablingState(true, "wvdi", panelName: "panelfaelligkeit");
                        CurrentRow["wvdi"] = false;
                        SetDisablingState(true, "wvmi", panelName: "panelfaelligkeit");
                        CurrentRow["wvmi"] = false;
                        SetDisablingState(true, "wvdo", panelName: "panelfaelligkeit");
                        CurrentRow["wvdo"] = false;
                        SetDisablingState(true, "wvfr", panelName: "panelfaelligkeit");
                        CurrentRow["wvfr"] = false;
                        SetDisablingState(true, "wvsa", panelName: "panelfaelligkeit");
                        CurrentRow["wvsa"] = false;
                        SetDisablingState(true, "wvso", panelName: "panelfaelligkeit");
                        CurrentRow["wvso"] = false;
                        OnPropertyChanged("CurrentRow");
                        break;
                }
            }
        }

        /// <summary>
        /// Forwards the DataTable event to AfterDataColumnIsChanged; EditMode only subscribes this
        /// when that action is set.
        /// </summary>
        private void DataColumnChanged(object sender, DataColumnChangeEventArgs e) => AfterDataColumnIsChanged.Invoke(e);

        #endregion Privates
    }
}
