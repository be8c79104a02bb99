/*
 * Drives a free-form window with the id "wvoreing" that creates a new Wvor entry or shows,
 * deletes, selects or replies to an existing one, depending on a status read from the first call
 * parameter. Init reads the parameters, builds the control models and footer buttons, and for some
 * statuses a history table. It then registers two callbacks: AfterTableIsLoaded fills CurrentRow
 * through InitWvor and PrepareWiedervorlage and hooks column changes, and AfterDataColumnIsChanged
 * routes each edited column to a validation or dependent-field routine. The buttons end in
 * SaveCommand_Execute, DeleteCommand_Execute or the click handlers, which write through FreeSelect
 * or into the shared Wvor.Value and close via Unload. The status, _wvorRow and the InEditMode flag
 * are shared by all these steps.
 */
using pelveRel;
using static fenvoBex.Global;
using fenvoBex.Interfaces;
using zaldeTra;
using dnView.Converters;
using dnView.Factories;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Threading;
using VFPToolkit;

namespace dnView.ViewModels.Freeforms;

/// <summary>
/// Keeps one editable row, CurrentRow, alongside the source record _wvorRow; the status set in
/// InitParameter decides how CurrentRow is filled, which footer buttons exist and which save path
/// runs.
/// </summary>
public sealed class WvoreingViewModel : BaseFreeFormViewModel
{
    /// <summary>
    /// Parsed from the first parameter by InitParameter; any other text gives EMPTY, which
    /// InitParameter turns into NEU at once. InitWvor later turns BEFEHL into NEU, and Detail_Click
    /// switches the status to ANZHIST, so the value can change after Init.
    /// </summary>
    private enum Status
    {
        LOESCHEN,
        NEU,
        BEFEHL,
        ANZHIST,
        WAEHLEN,
        ANZEIGEN,
        EMPTY
    }

    #region Felder

    /// <summary>
    /// Source record of an existing entry, taken in InitWvor from the first history row (ANZHIST)
    /// or from the table's "wvor" extended property. It is not set in NEU, and it is read by the
    /// update, delete, select, reply and note steps.
    /// </summary>
    private DataRow _wvorRow;
    /// <summary>
    /// Snapshot of CurrentRow.ItemArray taken once the row is loaded; CancelCommand_Execute
    /// compares the current values with it to decide whether to ask before discarding.
    /// </summary>
    private object[] _originalValues;

    #endregion Felder

    #region Properties
    /// <summary>
    /// A value of 0 makes InitWvor use the global user number as responsible; SaveCommand_Execute
    /// also uses it as the key for the KOBEA and tmpWvCount lookups.
    /// </summary>
    private int BearbeiterNr { get; set; }
    /// <summary>
    /// Read from the fourth parameter in InitWvor; when true, the delete button is disabled.
    /// </summary>
    private bool NichtLoeschen { get; set; }
    private Status status { get; set; }
    /// <summary>
    /// Set to true only after a successful insert in NEU; Unload hands it back as SelectedValue, so
    /// the caller can tell that a new entry was stored.
    /// </summary>
    private bool Return_Speichern { get; set; }
    /// <summary>
    /// Computed on each read, so it follows later status changes: true for LOESCHEN, BEFEHL,
    /// WAEHLEN and ANZEIGEN. InitWindowSettings reads it before InitWvor turns BEFEHL into NEU, so
    /// BEFEHL still gets the history table.
    /// </summary>
    private bool HistoryTableEnabled => status != Status.NEU && status != Status.ANZHIST && status != Status.EMPTY;
    /// <summary>
    /// Re-entry guard shared by GetName, ChangeWeekCheckBoxState, ChangeDaysCheckBoxState and
    /// BearbeiterChanged. These routines write columns themselves, which raises ColumnChanged
    /// again; while the flag is set, the nested call returns without work. Clearing wvpertag inside
    /// the weekly routine therefore does not run the daily routine.
    /// </summary>
    private bool InEditMode { get; set; }
    /// <summary>
    /// Assigned in Init and called by DataColumnChanged for every column change in CurrentRow's
    /// table.
    /// </summary>
    private Action<DataColumnChangeEventArgs> AfterDataColumnIsChanged { get; set; }
    /// <summary>
    /// Views FreeSelect through the list-value interface; the cast throws InvalidCastException if
    /// FreeSelect does not implement it.
    /// </summary>
    private IListValueInit<string> ListvalueInitializer => (IListValueInit<string>)FreeSelect;
    /// <summary>
    /// Passed to the insert through the extended properties; InitWvor clears it right after copying
    /// the third parameter in BEFEHL.
    /// </summary>
    private string KundenListe { get; set; } = string.Empty;
    private string WvorParamter { get; set; } = string.Empty;
    #endregion Properties

    /// <summary>
    /// Order matters: InitParameter must set status before InitWindowSettings and the control
    /// models read it. The filling of CurrentRow is deferred into AfterTableIsLoaded, because
    /// InitWvor needs CurrentRow and Table.DataView.
    /// </summary>
    public override void Init(object parameter)
    {
        InitParameter(parameter);

        Window.Title = dnI18n.Properties.Resources._twtwvor;
        Window.CanRefresh = false;
        InitWindowSettings();

        // Controls created with getsHistoryStatus: getsHistoryStatus get true only when the window
        // is opened as ANZHIST; the others pass true or leave the flag unset, whatever the status.
        var getsHistoryStatus = status == Status.ANZHIST;

        #region Felder für Cols
        // The children of Panelfaelligkeit must stay in the order wvmo through wvso, because
        // GetControlNameAccordingToDate picks a child by its Monday-based index. The
        // commandParameter values 5, 6 and 7 of wvhinweis, wvnotizen and wvergebnis match the text
        // numbers GetName sends to the stdtxtk lookup. The names must match the columns used by
        // InitWvor and the change handler, because in non-NEU statuses CurrentRow is built from
        // these models.
        var cols = new List<ControlModel>
            {
                new ControlModel(name: "xkenn",
                    type: ControlTypeCode.Picker,
                    showLabel: true,
                    useCoversionWhenEdit: true,
                    getsHistoryStatus: getsHistoryStatus,
                    widthSize: ControlSizeCode.Wide),
                new ControlModel(name: "wvvom",
                    type: ControlTypeCode.DatePicker,
                    caption: dnI18n.Properties.Resources._tsg_49,
                    labelWidth: 1,
                    getsHistoryStatus: true,
                    widthSize: ControlSizeCode.Medium),
                new ControlModel(name: "panelerinnerung",
                    type: ControlTypeCode.Panel,
                    controls: new List<ControlModel>
                    {
                        new ControlModel(name: "wvam",
                        type: ControlTypeCode.Calendar,
                        getsHistoryStatus: getsHistoryStatus,
                        additionalText: dnI18n.Properties.Resources._tsg_414),
                        new ControlModel(name: "wvum",
                        type: ControlTypeCode.TimePicker,
                        getsHistoryStatus: getsHistoryStatus,
                        additionalText: dnI18n.Properties.Resources._tsg_415),
                    }),
                new ControlModel(name: "panelalletw",
                    type: ControlTypeCode.Panel,
                    labelWidth: 1,
                    controls: new List<ControlModel>
                    {
                        new ControlModel(
                            name: "wvpertag",
                            type: ControlTypeCode.Integer,
                            getsHistoryStatus: getsHistoryStatus,
                            additionalText: dnI18n.Properties.Resources._tsg_403),
                        new ControlModel(
                            name: "wvperwoche",
                            type: ControlTypeCode.Integer,
                            getsHistoryStatus: getsHistoryStatus,
                            additionalText: dnI18n.Properties.Resources._tsg_411),
                    }),
                new ControlModel(name: "wvfaellig",
                    type: ControlTypeCode.Calendar,
                    getsHistoryStatus: getsHistoryStatus),
                new ControlModel(name: "Panelfaelligkeit",
                    type: ControlTypeCode.Panel,
                    labelWidth: 1,
                    controls: new List<ControlModel>
                    {
                        new ControlModel(name: "wvmo",
                        type: ControlTypeCode.CheckBox,
                        caption: dnI18n.Properties.Resources._tsg_404,
                        getsHistoryStatus: true),
                        new ControlModel(name: "wvdi",
                        type: ControlTypeCode.CheckBox,
                        caption: dnI18n.Properties.Resources._tsg_405,
                        getsHistoryStatus: true),
                        new ControlModel(name: "wvmi",
                        type: ControlTypeCode.CheckBox,
                        caption: dnI18n.Properties.Resources._tsg_406,
                        getsHistoryStatus: true),
                        new ControlModel(name: "wvdo",
                        type: ControlTypeCode.CheckBox,
                        caption: dnI18n.Properties.Resources._tsg_407,
                        getsHistoryStatus: true),
                        new ControlModel(name: "wvfr",
                        type: ControlTypeCode.CheckBox,
                        caption: dnI18n.Properties.Resources._tsg_408,
                        getsHistoryStatus: true),
                        new ControlModel(name: "wvsa",
                        type: ControlTypeCode.CheckBox,
                        caption: dnI18n.Properties.Resources._tsg_409,
                        getsHistoryStatus: true),
                        new ControlModel(name: "wvso",
                        type: ControlTypeCode.CheckBox,
                        caption: dnI18n.Properties.Resources._tsg_410,
                        getsHistoryStatus: true)
                    }),
                new ControlModel(name: "wvhinweis",
                    type: ControlTypeCode.MultilineText,
                    caption: dnI18n.Properties.Resources._tsg_888,
                    tableName: "tabtxtk",
                    commandParameter: "5",
                    getsHistoryStatus: getsHistoryStatus),
                new ControlModel(name: "wvnotizen",
                    type: ControlTypeCode.MultilineText,
                    caption: dnI18n.Properties.Resources._tsg_2533,
                    labelWidth: 1,
                    tableName: "tabtxtk",
                    commandParameter: "6",
                    getsHistoryStatus: getsHistoryStatus),
                new ControlModel(name: "wvergebnis",
                    type: ControlTypeCode.MultilineText,
                    tableName: "tabtxtk",
                    commandParameter: "7",
                    getsHistoryStatus: getsHistoryStatus),
                new ControlModel(
                    name: "sdnotiz",
                    type: ControlTypeCode.CheckBox,
                    caption: dnI18n.Properties.Resources._tcbstammnotiz,
                    labelWidth: 1,
                    isVisible: status == Status.ANZEIGEN  ),
                new ControlModel(
                    name: "PanelNummer",
                    type: ControlTypeCode.Panel,
                    controls: new List<ControlModel>{
                        new ControlModel(
                        name: "nummer",
                        type: ControlTypeCode.Text,
                        caption: dnI18n.Properties.Resources._tsg_67,
                        showLabel: true,
                        getsHistoryStatus: true) }),
                new ControlModel(name: "wvbelnr",
                    type: ControlTypeCode.Text,
                    labelWidth: 1,
                    getsHistoryStatus: true,
                    widthSize: ControlSizeCode.Medium),
                new ControlModel(name: "wvansprech",
                    type: ControlTypeCode.Text,
                    getsHistoryStatus: true,
                    widthSize: ControlSizeCode.Wide),
                new ControlModel(name: "wvbnummer",
                    type: ControlTypeCode.Integer,
                    tableName: "kobea",
                    getsHistoryStatus: getsHistoryStatus,
                    widthSize: ControlSizeCode.Medium),
                new ControlModel(name: "panelkontrolle",
                    type: ControlTypeCode.Panel,
                    labelWidth: 1,
                    controls: new List<ControlModel>{
                        new ControlModel(
                            name: "kontrolled",
                            type: ControlTypeCode.Calendar,
                            caption: $"{dnI18n.Properties.Resources._tsg_796} {dnI18n.Properties.Resources._tsg_359}",
                            getsHistoryStatus: true),
                        new ControlModel(
                            name: "kontrollet",
                            type: ControlTypeCode.TimePicker,
                            caption: dnI18n.Properties.Resources._tsg_276,
                            getsHistoryStatus: true)
                    }),
                new ControlModel(
                    name: "libeawahl",
                    type: ControlTypeCode.List,
                    caption: dnI18n.Properties.Resources._tsg_480,
                    getsHistoryStatus: getsHistoryStatus,
                    listTableName: "libea",
                    widthSize: ControlSizeCode.Medium),
                new ControlModel(name: "vonbea",
                    type: ControlTypeCode.Integer,
                    caption: dnI18n.Properties.Resources._tsg_359,
                    labelWidth: 1,
                    getsHistoryStatus: true),
                dnView.Factories.ControlModelFactory.GetDatePanelModel("wvbegin","wvend",withCaption: false,hasDateTime: false,labelWidth: 0,hasOnlyFutureDatesEnabled: false,"PanelDatumVonBis"),
                new ControlModel(name: "wvstatus",
                    type: ControlTypeCode.ListBox,
                    labelWidth: 1,
                    getsHistoryStatus: getsHistoryStatus,
                    widthSize: ControlSizeCode.Medium),
                new ControlModel(name: "panelaufwand",
                    type: ControlTypeCode.Panel,
                    controls: new List<ControlModel>{
                        new ControlModel(
                        name: "wvaufwandp",
                        type: ControlTypeCode.Decimal,
                        widthSize: ControlSizeCode.Tiny,
                        getsHistoryStatus: getsHistoryStatus),
                        new ControlModel(
                        name: "wvaufwandf",
                        type: ControlTypeCode.Decimal,
                        widthSize: ControlSizeCode.Tiny,
                        getsHistoryStatus: getsHistoryStatus)}),
                new ControlModel(name: "wvaktion",
                    type: ControlTypeCode.ListBox,
                    labelWidth: 1,
                    getsHistoryStatus: getsHistoryStatus,
                    widthSize: ControlSizeCode.Medium),
                new ControlModel(name: "PanelErledigt",
                    type: ControlTypeCode.Panel,
                    controls: new List<ControlModel>{
                        new ControlModel(
                        name: "wverled",
                        type: ControlTypeCode.Decimal,
                        getsHistoryStatus: getsHistoryStatus),
                        new ControlModel(
                        name: "wvprivat",
                        type: ControlTypeCode.CheckBox,
                        getsHistoryStatus: getsHistoryStatus)}),
                new ControlModel(name: "wvprio",
                    type: ControlTypeCode.ListBox,
                    labelWidth: 1,
                    getsHistoryStatus: getsHistoryStatus,
                    widthSize: ControlSizeCode.Medium),
                new ControlModel(name: "wvmerkmal",
                    type: ControlTypeCode.Text,
                    getsHistoryStatus: getsHistoryStatus),
                new ControlModel(name: "wverstloe",
                    type: ControlTypeCode.CheckBox,
                    labelWidth: 1,
                    getsHistoryStatus: getsHistoryStatus),
            };
        #endregion

        ViewControls = cols;
        //Hinzufügen von Buttons im footer des Fensters
        Window.FooterControls = new List<ControlModel>();

        // Select, delete and reply are added only for existing entries. NEU and BEFEHL open with
        // just save and detail, so code that disables these three buttons must run only for the
        // other statuses.
        if (status != Status.NEU && status != Status.BEFEHL)
        {
            Window.FooterControls.Add(new ControlModel("BtnWaehlen",
                                                 ControlTypeCode.Button,
                                                 dnI18n.Properties.Resources._tpbwaehlen,
                                                 commandParameter: "WAEHLEN"));
            Window.FooterControls.Add(new ControlModel("BtnLoeschen",
                                                 ControlTypeCode.Button,
                                                 dnI18n.Properties.Resources._tpbloesch,
                                                 commandParameter: "LOESCHEN"));
            Window.FooterControls.Add(new ControlModel("BtnAntworten",
                                                 ControlTypeCode.Button,
                                                 dnI18n.Properties.Resources._tpbantworten,
                                                 commandParameter: "ANTWORTEN",
                                                 getsHistoryStatus: true));
        }
        Window.FooterControls.Add(new ControlModel("BtnSpeichern",
                                                 ControlTypeCode.Button,
                                                 dnI18n.Properties.Resources._tpbspeichern,
                                                 commandParameter: "SPEICHERN",
                                                 getsHistoryStatus: getsHistoryStatus));
        Window.FooterControls.Add(new ControlModel("BtnDetail",
                                             ControlTypeCode.Button,
                                             dnI18n.Properties.Resources._tpbdetail2,
                                             commandParameter: "DETAIL"));




        #region Actions to do after table is loaded (from base class)
        // InitWvor runs before ColumnChanged is hooked, so filling the row does not trigger date
        // warnings, text lookups or checkbox resets. The handler is attached to CurrentRow.Table
        // after InitWvor, because in non-NEU statuses InitWvor replaces CurrentRow with a virtual
        // row.
        AfterTableIsLoaded = () =>
        {
            // Einfügen der Vorgangsdaten von sdwvor zum lesen in der Maske und für die Übergabe an Speichern. Hier alle neuen Anlage-Requisiten einbauen
            InitWvor(parameter);

            // Hinzufügen der Templates aus den Tabellen
            UpdateFieldDefinition();

            // Aktualisieren der Datenquelle (sdwvor)
            CurrentRow.Table.ColumnChanged += DataColumnChanged;
            // Marks the loaded values as original. CheckDatumEingabe compares against
            // DataRowVersion.Original, which must exist and hold these values, and the Cancel
            // snapshot is taken right after.
            CurrentRow.AcceptChanges();
            _originalValues = CurrentRow.ItemArray;
        };
        #endregion

        #region Actions to do after data column is changed
        AfterDataColumnIsChanged = e =>
        {
            // Column names are matched in lower case, while CheckDatumEingabe receives the name as
            // the column spells it.
            switch (e.Column.ColumnName.ToLower())
            {
                case "wvperwoche":
                    ChangeWeekCheckBoxState();
                    break;
                case "wvpertag":
                    ChangeDaysCheckBoxState();
                    break;
                // A filled text field is looked up as a standard text; see GetName(string).
                case "wvhinweis":
                case "wvnotizen":
                case "wvergebnis":
                    GetName(e.Column.ColumnName.ToLower());
                    break;
                case "wvam":
                case "wvfaellig":
                case "kontrolled":
                case "wvbegin":
                case "wvend":
                    CheckDatumEingabe(e.Column.ColumnName);
                    break;
                // A new responsible number changes whether the control date and time may be
                // edited.
                case "wvbnummer":
                    BearbeiterChanged();
                    break;
            }
        };
        #endregion
    }

    #region flow

    #region Init-methods
    /// <summary>
    /// With the history table, the window is aligned right and shows the columns updtime, hpstitel,
    /// hpatitel, xErgebnis and wvwsname; otherwise, for NEU and ANZHIST, it becomes a dialog with
    /// an empty table model.
    /// </summary>
    private void InitWindowSettings()
    {
        Window.Id = "wvoreing";

        if (HistoryTableEnabled)
        {
            Window.TableAlignment = AlignmentCode.Right;
            Table = new TableModel(Window.Id, string.Empty)
            {
                Columns = new List<TableColumnModel>
                        {
                            new TableColumnModel(name: "updtime",
                            caption: dnI18n.Properties.Resources._tsg_41,
                            type: ControlTypeCode.Calendar,
                            isCellselectable: true),
                            new TableColumnModel(name: "hpstitel",
                            isCellselectable: true),
                            new TableColumnModel(name: "hpatitel",
                            isCellselectable: true),
                            new TableColumnModel(name: "xErgebnis",
                            isCellselectable: true),
                            new TableColumnModel(name: "wvwsname",
                            isCellselectable: true),
                        }
            };
            // With the history table, the user may delete, copy and edit, but not save from the
            // table.
            User.CanDelete = true;
            User.CanCopy = true;
            User.IsAllowedToEdit = true;
            User.CanEdit = true;
            User.CanSave = false;
        }
        else
        {
            Window.ViewType = ViewTypeCode.Dialog;
            Table = new TableModel(Window.Id);
        }
        // The status name, for example "ANZEIGEN", becomes the table filter value.
        Table.FilterValue = status.ToString();
        CanViewControlsSyncWithTable = false;

        User.CanCancel = true;
        User.CanSelect = true;
        User.CanConfirm = false;
        User.CanNew = false;
        User.CanFilter = false;
    }

    /// <summary>
    /// Fills CurrentRow for the current status. BEFEHL first turns the number passed in parameter 3
    /// into Wvor.Value and continues as NEU. NEU then builds a fresh entry from Wvor.Value and
    /// configured defaults, while every other status copies _wvorRow into a virtual row. The last
    /// part decides which controls and buttons are enabled.
    /// </summary>
    private void InitWvor(object parameter)
    {
        string wvKenn;
        if (status == Status.BEFEHL)
        {
            // Parameter 2 is the kind and parameter 3 the number; a kind other than VK, EK or KD
            // leaves Wvor.Value as it was.
            wvKenn = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
            KundenListe = ParameterService.GetValueFromParamByNumberAsString(parameter, 3);
            var iNr = KundenListe; 
            KundenListe = string.Empty;
            if (wvKenn == "VK")
            {
                var crit = iNr;
                // The key is the one-character document type in front of the number, as for EK.
                var key = Strings.Left(crit, 1);
                // The text after the letter is parsed as an integer, so leading zeros vanish and
                // unparsable text gives 0; "F00123" searches with key "F" and "123".
                crit = crit.Substring(1);
                int.TryParse(crit, out var sNr);
                var dt = FreeSelect.fSelect("VK", key, sNr.ToString());
                // Wvor.Value is filled only by a successful select that returns a row. BelegNr
                // keeps the whole passed text including the letter, while StammNr and PaLfdNr come
                // from the found row.
                if (dt.elOk && dt.fGetTopOne() is DataRow dr)
                {
                    Wvor.Value.Art = wvKenn; 
                    Wvor.Value.StammNr = dr.Field<int>("bskundennr").ToString();
                    Wvor.Value.BelegNr = iNr; 
                    Wvor.Value.PaLfdNr = dr.Field<int>("bspalfdnr");
                    Wvor.Value.Ansprech = string.Empty;
                }
            }
            else if (wvKenn == "EK")
            {
                // Works the same as VK, but master number and line number come from lbliefnr and
                // lbpalfdnr.
                var crit = iNr;
                var key = Strings.Left(crit, 1);
                crit = crit.Substring(1);
                int.TryParse(crit, out var sNr);
                var dt = FreeSelect.fSelect("EK", key, sNr.ToString());
                if (dt.elOk && dt.fGetTopOne() is DataRow dr)
                {
                    Wvor.Value.Art = wvKenn;
                    Wvor.Value.StammNr = dr.Field<int>("lbliefnr").ToString();
                    Wvor.Value.BelegNr = iNr;
                    Wvor.Value.PaLfdNr = dr.Field<int>("lbpalfdnr");
                    Wvor.Value.Ansprech = string.Empty;
                }
            }
            else if (wvKenn == "KD")
            {
                // For KD, the passed text is used directly as the master number, without a lookup.
                Wvor.Value.Art = wvKenn;
                Wvor.Value.StammNr = iNr;
                Wvor.Value.BelegNr = string.Empty;
                Wvor.Value.PaLfdNr = 0;
                Wvor.Value.Ansprech = string.Empty;
            }
            // From here on, the method continues as a new entry.
            status = Status.NEU; 
        }

        status = status == Status.EMPTY ? Status.NEU : status;
        if (status == Status.NEU)
        {
            // Reset so that only a successful insert later reports success.
            Return_Speichern = false;
            wvKenn = Wvor.Value.Art;
            var stamm = Wvor.Value.StammNr;
            var ansprech = Wvor.Value.Ansprech;
            var belegNr = Wvor.Value.BelegNr;
            var textName = string.Empty;
            if (!string.IsNullOrWhiteSpace(KundenListe))
            {
                textName = dnI18n.Properties.Resources._tsg_981;
                stamm = string.Empty;

            }
            CurrentRow.SetField("wvmerkmal", string.Empty);
            CurrentRow.SetField("nummer", string.Empty);

            // ersteZeile is passed as the text "True" for a new entry; existing entries pass
            // "False".
            PrepareWiedervorlage(wvKenn, stamm, ansprech, belegNr, bool.TrueString, textName);

            // Stored defaults are shifted by one: a setting of 3 selects list index 2, while 0 and
            // negative values select index 0.
            CurrentRow.SetField("wvstatus", ExeStart.DDws._wswvneustatus > 0 ? ExeStart.DDws._wswvneustatus - 1 : 0);
            CurrentRow.SetField("wvaktion", ExeStart.DDws._wswvneuaktion > 0 ? ExeStart.DDws._wswvneuaktion - 1 : 0);
            CurrentRow.SetField("wvprio", ExeStart.DDws._wswvneuprio > 0 ? ExeStart.DDws._wswvneuprio - 1 : 0);

            // Reminder and due dates get today plus the configured day count, date part only, when
            // the matching global switch is on; otherwise they stay empty. With 3 days configured,
            // the reminder is three days from today at midnight.
            if (!ExeStart.DDwsglob._wsglobwvorerin)
            {
                CurrentRow.SetField("wvam", DBNull.Value);
            }
            else
            {
                CurrentRow.SetField("wvam", DateTime.Now.AddDays(ExeStart.DDwsglob._wsglobwvortage).Date);
            }
            if (!ExeStart.DDwsglob._wsglobwvorfael)
            {
                CurrentRow.SetField("wvfaellig", DBNull.Value);
            }
            else
            {
                CurrentRow.SetField("wvfaellig", DateTime.Now.AddDays(ExeStart.DDwsglob._wsglobwvorftage).Date);
            }
            // Control date and date range always start empty for a new entry.
            CurrentRow.SetField("kontrolled", DBNull.Value);
            CurrentRow.SetField("wvbegin", DBNull.Value);
            CurrentRow.SetField("wvend", DBNull.Value);

            // A BearbeiterNr of 0 falls back to the global user number, and in NEU the creator
            // vonbea is the global user. The name of each number, read from kobea, is shown as
            // additional text next to its control.
            CurrentRow.SetField("wvbnummer", BearbeiterNr == 0 ? ExeStart.DDwsglob._wsglobbnummer : BearbeiterNr);
            SetAdditionalText(GetName("kobea", CurrentRow.Field<int>("wvbnummer").ToString()), "wvbnummer");
            CurrentRow.SetField("vonbea", ExeStart.DDwsglob._wsglobbnummer);
            SetAdditionalText(GetName("kobea", CurrentRow.Field<int>("vonbea").ToString()), "vonbea");
            CurrentRow.SetField("wvvom", DateTime.Now.Date);
        }
        else
        {
            // Existing entries are shown in a virtual row built from the control models rather
            // than in a row of the table.
            CurrentRow = TableDataService.CreateVirtualDataRowBasedOnControlModels(ViewControls);
            CurrentRow.SetField("wvmerkmal", string.Empty);
            CurrentRow.SetField("nummer", string.Empty);
            if (Table.DataView is not null)
            {
                // ANZHIST shows the first row of the loaded table; the other statuses read the
                // record from the "wvor" extended property. An empty table in ANZHIST, or a
                // missing property, leaves _wvorRow null, and then only the dates below are
                // cleared.
                _wvorRow = status == Status.ANZHIST ? Table.DataView.Table.Rows.Count > 0 ? Table.DataView.Table.Rows[0]:null : Table.DataView.Table.ExtendedProperties["wvor"] as DataRow;
                if (_wvorRow is not null)
                {
                    // The last argument of the call below is empty when the record's wvmankey
                    // equals ExeStart.DDman.nAktiverMandant, and wvname otherwise;
                    // PrepareWiedervorlage passes it on to the list initializer.
                    wvKenn = _wvorRow.Field<string>("wvkenn");
                    // The document number is built from the type letter followed by the number,
                    // for example "F" + "123" gives "F123". PrepareWiedervorlage later removes
                    // the type letter again for wvbelnr.
                    PrepareWiedervorlage(wvKenn,
                                         _wvorRow.Field<string>("wvnummer"),
                                         _wvorRow.Field<string>("wvansprech"),
                                         _wvorRow.Field<string>("wvbeltyp") + _wvorRow.Field<int>("wvbelnr").ToString(),
                                         bool.FalseString,
                                         _wvorRow.Field<int>("wvmankey") == ExeStart.DDman.nAktiverMandant ? string.Empty : _wvorRow.Field<string>("wvname"));
                    CurrentRow.SetField("wvum", _wvorRow.Field<string>("wvum"));
                    CurrentRow.SetField("wvhinweis", _wvorRow.Field<string>("wvhinweis"));
                    CurrentRow.SetField("wvnotizen", _wvorRow.Field<string>("wvnotizen"));
                    // The result text is loaded only for ANZHIST; other statuses start with an
                    // empty result.
                    CurrentRow.SetField("wvergebnis", status == Status.ANZHIST ? _wvorRow.Field<string>("wvergebnis") : "");
                    CurrentRow.SetField("vonbea", _wvorRow.Field<int>("wvvon"));
                    SetAdditionalText(GetName("kobea", CurrentRow.Field<int>("vonbea").ToString()), "vonbea");
                    CurrentRow.SetField("wvvom", _wvorRow.GetDateTime("wvwsdatum"));
                    CurrentRow.SetField("wvbnummer", _wvorRow.Field<int>("wvbnummer"));
                    SetAdditionalText(GetName("kobea", CurrentRow.Field<int>("wvbnummer").ToString()), "wvbnummer");
                    CurrentRow.SetField("wvpertag", _wvorRow.Field<int>("wvpertag"));
                    CurrentRow.SetField("wvperwoche", _wvorRow.Field<int>("wvperwoche"));
                    CurrentRow.SetField("wvmo", _wvorRow.GetBool("wvmo"));
                    CurrentRow.SetField("wvdi", _wvorRow.GetBool("wvdi"));
                    CurrentRow.SetField("wvmi", _wvorRow.GetBool("wvmi"));
                    CurrentRow.SetField("wvdo", _wvorRow.GetBool("wvdo"));
                    CurrentRow.SetField("wvfr", _wvorRow.GetBool("wvfr"));
                    CurrentRow.SetField("wvsa", _wvorRow.GetBool("wvsa"));
                    CurrentRow.SetField("wvso", _wvorRow.GetBool("wvso"));
                    CurrentRow.SetField("wvaufwandp", _wvorRow.Field<decimal>("wvaufwandp"));
                    CurrentRow.SetField("wvaufwandf", _wvorRow.Field<decimal>("wvaufwandf"));
                    CurrentRow.SetField("wvstatus", _wvorRow.GetInt( "wvstatus"));
                    CurrentRow.SetField("wvaktion", _wvorRow.GetInt("wvaktion"));
                    CurrentRow.SetField("wvprio", _wvorRow.GetInt("wvprio"));
                    CurrentRow.SetField("wvmerkmal", _wvorRow.Field<string>("wvmerkmal"));
                    CurrentRow.SetField("wverstloe", _wvorRow.GetBool("wverstloe"));
                    CurrentRow.SetField("wvprivat", _wvorRow.GetBool("wvprivat"));

                    if (status != Status.ANZHIST)
                    {
                        // Every history row gets the same status and action titles, derived from
                        // the loaded record's indices through GetDisplayValue.
                        foreach (var item in Table.DataView.Table.AsEnumerable())
                        {
                            item.SetField("hpstitel", GetDisplayValue("wvstatus", CurrentRow.GetInt("wvstatus")));
                            item.SetField("hpatitel", GetDisplayValue("wvaktion", CurrentRow.GetInt("wvaktion")));
                        }
                    }
                }

                // Each date is copied only when the record has one; otherwise, and when there is
                // no record, the field is set to DBNull.
                if (_wvorRow is null || _wvorRow.IsFieldEmpty("wvam")) CurrentRow.SetField("wvam", DBNull.Value);
                else CurrentRow.SetField("wvam", _wvorRow.Field<DateTime>("wvam"));
                if (_wvorRow is null || _wvorRow.IsFieldEmpty("wvfaellig")) CurrentRow.SetField("wvfaellig", DBNull.Value);
                else CurrentRow.SetField("wvfaellig", _wvorRow.Field<DateTime>("wvfaellig"));
                if (_wvorRow is null || _wvorRow.IsFieldEmpty("wvbegin")) CurrentRow.SetField("wvbegin", DBNull.Value);
                else CurrentRow.SetField("wvbegin", _wvorRow.Field<DateTime>("wvbegin"));
                if (_wvorRow is null || _wvorRow.IsFieldEmpty("wvend")) CurrentRow.SetField("wvend", DBNull.Value);
                else CurrentRow.SetField("wvend", _wvorRow.Field<DateTime>("wvend"));

                CurrentRow.SetField("kontrolled", DBNull.Value);

                // The libeawahl list can be edited only in ANZEIGEN and LOESCHEN.
                SetDisablingState(isDisabled: status != Status.ANZEIGEN && status != Status.LOESCHEN, name: "libeawahl");
                // True here means select stays enabled, which happens only in WAEHLEN with a
                // record whose wvmankey equals the active one; a record with another wvmankey
                // keeps the button disabled.
                var disableWaehlen = status == Status.WAEHLEN && _wvorRow is not null && _wvorRow.Field<int>("wvmankey") == ExeStart.DDman.nAktiverMandant;
                DisableButton(!disableWaehlen, btn: "BtnWaehlen");
                // Reply is enabled only when the creator is set, differs from the current user and
                // the view is not ANZHIST.
                if (!CurrentRow.IsFieldEmpty("vonbea") && CurrentRow.Field<int>("vonbea") != ExeStart.DDwsglob._wsglobbnummer && status != Status.ANZHIST)
                    DisableButton(false, btn: "BtnAntworten");

                // A true fourth parameter keeps delete disabled.
                NichtLoeschen = ParameterService.GetValueFromParamByNumberAsBoolean(parameter, 4);
                if (NichtLoeschen) DisableButton(true, btn: "BtnLoeschen");            
            }
        }

        // True when the view is not ANZHIST and the responsible is someone other than the current
        // user; only then are control date and time editable. BearbeiterChanged applies the same
        // comparison when wvbnummer changes.
        var responsibleIsCurrentUser = status != Status.ANZHIST && !(CurrentRow.Field<int>("wvbnummer") == ExeStart.DDwsglob._wsglobbnummer);
        SetDisablingState(!responsibleIsCurrentUser, name: "kontrolled", panelName: "panelkontrolle");
        SetDisablingState(!responsibleIsCurrentUser, name: "kontrollet", panelName: "panelkontrolle");

        // Without the global delete switch, the delete button is disabled in every status.
        if (!ExeStart.DDvbkenn._vb_WvLoesch)
        {
            DisableButton(true, btn: "BtnLoeschen");
        }

        // History views show the date range read-only.
        if (status == Status.ANZHIST)
        {
            SetDisablingState(true, name: "wvbegin", panelName: "PanelDatumVonBis");
            SetDisablingState(true, name: "wvend", panelName: "PanelDatumVonBis");
        }
    }

    /// <summary>
    /// Fills the number fields and the list values of the kind, status, action and priority
    /// controls. The list initializer receives kind, master number, contact, document number,
    /// first-line flag and text name; its extra text and its list drive everything that follows.
    /// </summary>
    private void PrepareWiedervorlage(string art, string stamm, string ansprech, string belegNr, string ersteZeile, string textName)
    {
        var hpInit = FreeSelect.fSelect("hpinit");
        // A failed hpinit select is logged, IsSilent is set and nothing else is prepared. A null
        // result does not stop here, because the comparison is then false.
        if (hpInit?.elOk == false)
        {
            LogException(hpInit.fErrToRetBool());
            IsSilent = true;
            return;
        }
        var list = ListvalueInitializer.GetList("art", art, stamm, ansprech, belegNr, ersteZeile, textName);

        //Für eine neue Wiedervorlage die vor in der Nummer anzeigen
        if (!string.IsNullOrWhiteSpace(art))
        {
            // This shows the master number with the extra text attached by "-", for example "1000"
            // and "Meier" give "1000-Meier". wvbelnr drops the one-character type letter, so
            // "F123" gives "123".
            CurrentRow.SetField("nummer", stamm + (!string.IsNullOrWhiteSpace(list.ecZusatzText) ? "-" + list.ecZusatzText : string.Empty));
            CurrentRow.SetField("wvansprech", ansprech);
            CurrentRow.SetField("wvbelnr", belegNr.Length > 1 ? belegNr.Substring(1).Trim() : string.Empty);
        }

        var kennList = list.fGetList();

        var ctrlKenn = GetControl("xkenn");
        // Entries starting with "-" lose all dashes for display, so "- text" shows "text".
        // ListValuesTabFeld holds the part before the first dash, so "AB - text" maps to "AB" and
        // "- text" to an empty key.
        ctrlKenn.ValueConverter = new BaseListStringToStringConverter
        {
            ListValues = kennList
               .Select(x => x.Trim().StartsWith("-") ? x.Replace("-", "").Trim() : x)
               .ToArray(),
            ListValuesTabFeld = kennList
               .Select(x => x.Split('-').FirstOrDefault()?.Trim() ?? string.Empty)
               .ToArray()
        };
        ctrlKenn.ListValues = kennList.Select(x => x.Trim().StartsWith("-") ? x.Replace("-", "").Trim() : x);

        // The picker is set to the passed kind and, for a new entry with only one possible kind,
        // locked.
        CurrentRow.SetField("xkenn", art);
        if (status == Status.NEU && kennList.Count() == 1)
        {
            SetDisablingState(isDisabled: true, name: "xkenn");
        }

        
        // For existing entries, each of the three lists gets a blank first entry; a new entry's
        // lists start with the first real entry. All three lists use a ListZeroIndexConverter with
        // an empty default.
        List<string> statusList = ListvalueInitializer.GetList("status").fGetList();
        var ctrl = GetControl("wvstatus");
        if (status != Status.NEU)
        {
            statusList.Insert(0, "");
        }
        ctrl.ValueConverter = new ListZeroIndexConverter("")
        {
            ListValues = statusList.ToArray()
        };
        ctrl.ListValues = statusList;

        List<string> actionList = ListvalueInitializer.GetList("action").fGetList();

        ctrl = GetControl("wvaktion");
        if (status != Status.NEU)
        {
            actionList.Insert(0, "");
        }
        ctrl.ValueConverter = new ListZeroIndexConverter("")
        {
            ListValues = actionList.ToArray()
        };
        ctrl.ListValues = actionList;

        List<string> prioList = ListvalueInitializer.GetList("prio").fGetList();

        ctrl = GetControl("wvprio");
        if (status != Status.NEU)
        {
            prioList.Insert(0, "");
        }
        ctrl.ValueConverter = new ListZeroIndexConverter("")
        {
            ListValues = prioList.ToArray()
        };
        ctrl.ListValues = prioList;
    }

    /// <summary>
    /// Sets the text shown next to a detail control: either a top-level one or, when panel is
    /// given, a child of that panel. The named control must exist, because the lookups are
    /// dereferenced directly.
    /// </summary>
    private void SetAdditionalText(string text, string ctrl, string panel = "")
    {
        if (!string.IsNullOrWhiteSpace(panel))
        {
            User
               .Settings
               .DetailControls
               .SingleOrDefault(x => x.Name == panel)
               .Controls.SingleOrDefault(x => x.Name == ctrl)
               .AdditionalText = text;
        }
        else
        {
            User
               .Settings
               .DetailControls
               .SingleOrDefault(x => x.Name == ctrl)
               .AdditionalText = text;
        }
    }
    #endregion

    #region Update-Methoden
    /// <summary>
    /// Reads a display name from tableName through DDFactoryRead, with where as the single key
    /// value; InitWvor uses it with kobea to name the responsible and the creator.
    /// </summary>
    private string GetName(string tableName, string where) => pelveRel.DDFactory.DDFactoryRead.CreateRead(tableName, "", "").fGetName(new object[] { where }).ecString;

    /// <summary>
    /// Applies input masks through the table's field definitions when that extended property is
    /// present: "##9.99" for both effort fields and "###9.99" for wverled. Without the property,
    /// nothing changes.
    /// </summary>
    private void UpdateFieldDefinition()
    {
        if (CurrentRow.Table.ExtendedProperties["EXTPROP_FelderDef"] is DDtabFelderDef varFld)
        {
            var decTemplate = "##9.99";
            varFld["wvaufwandp"].ecInputMask = decTemplate;
            varFld["wvaufwandf"].ecInputMask = decTemplate;
            varFld["wverled"].ecInputMask = "###9.99";
        }
    }
    #endregion

    #region DispositionFormViewModel-like-Methoden
    /// <summary>
    /// Returns the trimmed part before the first dash of the list entry at index; with the entries
    /// "" and "A - x", index 1 gives "A". An index past the end throws ArgumentOutOfRangeException.
    /// </summary>
    private string GetDisplayValue(string ctrl, int index) => ((List<string>)User
                .Settings
                .DetailControls
                .Single(x => x.Name == ctrl)
                .ListValues)
                .Select(x => x.Split('-').FirstOrDefault()?.Trim() ?? string.Empty).ElementAt(index);
    /// <summary>
    /// Finds the footer button by name and sets its disabled flag; true disables it.
    /// </summary>
    private void DisableButton(bool disable, string btn)
    {
        Window.FooterControls.Single(x => x.Name == btn).IsDisabled = disable;
    }
    #endregion

    /// <summary>
    /// Subscribed in AfterTableIsLoaded; forwards each change to the handler assigned in Init.
    /// </summary>
    private void DataColumnChanged(object sender, DataColumnChangeEventArgs e) => AfterDataColumnIsChanged(e);
    #endregion

    #region Button-Befehle
    /// <summary>
    /// The string commandParameter of a footer button picks the handler; non-string parameters and
    /// unknown texts go to the base class.
    /// </summary>
    protected override void ButtonCommand_Execute(object parameter)
    {
        if (parameter is string action)
        {
            switch (action)
            {
                case "ANTWORTEN": Antworten_Click(); break;
                case "DETAIL": Detail_Click(); break;
                case "LOESCHEN": DeleteCommand_Execute(null); break;
                case "WAEHLEN": Waehlen_Click(); break;
                case "SPEICHERN": SaveCommand_Execute(null); break;
                default:
                    base.ButtonCommand_Execute(parameter);
                    break;
            }
        }
        else
        {
            base.ButtonCommand_Execute(parameter);
        }
    }

    /// <summary>
    /// Inserts a new entry (NEU) or updates the existing one, then may store a note. ret carries
    /// success through the steps: once it is false, later checks are skipped and the window stays
    /// open. close is set only by a successful insert or update.
    /// </summary>
    protected override void SaveCommand_Execute(object parameter)
    {
        var ret = new DDretBool(true);
        var close = false;
        if (status == Status.NEU)
        {
            #region ErinnerungsTag ermitteln, wenn Datum nicht ausgefüllt wurde
            // Without an entered reminder date, one is derived: a daily count N gives now plus N
            // days, keeping the time of day; otherwise a weekly count picks the next checked
            // weekday.
            if (CurrentRow.IsFieldEmpty("wvam"))
            {
                if (CurrentRow.Field<int>("wvpertag") != 0)
                {
                    CurrentRow.SetField("wvam", DateTime.Now.AddDays(CurrentRow.Field<int>("wvpertag")));
                }
                else if (CurrentRow.Field<int>("wvperwoche") != 0)
                {
                    //Wenn kein Tag gewählt, dann default auf Montag setzen
                    if (new[] { "wvmo", "wvdi", "wvmi", "wvdo", "wvfr", "wvsa", "wvso" }.All(x => CurrentRow.IsFieldEmpty(x)))
                    {
                        // With no weekday checked, Monday is checked so that the loop below finds
                        // a day.
                        CurrentRow.SetField("wvmo", true);
                    }
                    var dt = DateTime.Now;
                    // The search starts tomorrow, not today. If today is Wednesday and only Monday
                    // is checked, the loop passes Thursday to Sunday and stops on Monday.
                    for (var i = 0; i <= 6; i++)
                    {
                        dt = dt.AddDays(1);

                        var ctrlName = GetControlNameAccordingToDate(DayOfWeek(dt, System.DayOfWeek.Monday));
                        // The loop stops on the first checked day. If it never stops, dt ends
                        // seven days ahead.
                        if (CurrentRow.ContainsColumn(ctrlName) && !CurrentRow.IsFieldEmpty(ctrlName))
                        {
                            break;
                        }
                    }

                    CurrentRow.SetField("wvam", dt);
                }
            }
            #endregion

            #region Max. Aufgaben je Tag beachten
            // iMax is the responsible's daily limit, kobwvmaxt, from KOBEA; 0 skips the limit
            // check. A failed KOBEA select stops the save.
            var iMax = 0;
            var dt2 = FreeSelect.fSelect("KOBEA", BearbeiterNr.ToString());
            if (dt2.elOk)
            {
                if (dt2.fGetTopOne() is var dr && dr is not null)
                {
                    iMax = dr.Field<int>("kobwvmaxt");
                }
            }
            else
            {
                ret.elOk = false;
                LogException(dt2.fErrToRetBool());
            }

            if (ret && iMax != 0 && !CurrentRow.IsFieldEmpty("wvfaellig"))
            {
                // Loads the responsible's entries for the due date, passed as yyyyMMdd, and counts
                // those whose due date is exactly that date.
                dt2 = FreeSelect.fSelect("tmpWvCount", BearbeiterNr.ToString(), CurrentRow.Field<DateTime>("wvfaellig").ToString("yyyyMMdd"));
                if (dt2.elOk)
                {
                    var dt = BfService.Get_Termin(CurrentRow.Field<DateTime>("wvfaellig"), 0, 1);
                    int iCount = dt2.fGetDataTable().AsEnumerable().Where(x => x.Field<DateTime>("wvfaellig") == CurrentRow.Field<DateTime>("wvfaellig")).Count();
                    // Because && binds before ||, the warning appears when the day is full (count
                    // at or above the limit) or when Get_Termin returns a date other than the due
                    // date.
                    if (iCount > 0 && iCount >= iMax || dt != CurrentRow.Field<DateTime>("wvfaellig"))
                    {
                        var result = DialogService.Show(message: $"{dnI18n.Properties.Resources._t0719_anzahlwvorprotagueberschritten}\n\n{dnI18n.Properties.Resources._t0719_2_anzahlwvorprotagueberschritten}",
                                                        type: DialogTypeCode.YesNoOption,
                                                        title: Window.Title);
                        // On Yes, the due date moves to the first later candidate with room; each
                        // pass adds i days to the previous candidate, for at most 500 passes.
                        // Either way ret becomes false, and the window stays open with the
                        // possibly moved date.
                        if (result.HasValue && result.Value)
                        {
                            dt = CurrentRow.Field<DateTime>("wvfaellig");
                            for (var i = 1; i <= 500; i++)
                            {
                                dt = BfService.Get_Termin(dt.AddDays(i), 0, 1);
                                iCount = dt2.fGetDataTable().AsEnumerable().Where(x => x.Field<DateTime>("wvfaellig") == dt).Count();
                                if ((iCount == 0) || (iCount < iMax))
                                {
                                    CurrentRow.SetField("wvfaellig", dt);
                                    break;
                                }
                            }
                        }
                        ret.elOk = false; 
                    }

                }
                else
                {
                    ret.elOk = false;
                    LogException(dt2.fErrToRetBool());
                }
            }
            #endregion

            #region Prüfung der Datumsfelder im NEUEN Modus
            if (ret)
            {
                // A reminder date before today, a missing responsible or creator, or neither kind
                // nor note text blocks the insert with a warning. Only the first failing check is
                // shown, because each one requires ret to still be true.
                if (!CurrentRow.IsFieldEmpty("wvam") && CurrentRow.Field<DateTime>("wvam") < DateTime.Now.Date)
                {
                    DialogService.Show(
                        message: $"{dnI18n.Properties.Resources._t0010_eingabe_ungueltig}\n\n{dnI18n.Properties.Resources._tsg_417}",
                        type: DialogTypeCode.Warning,
                        title: Window.Title);
                    ret.elOk = false;
                }
                if (ret && CurrentRow.IsFieldEmpty("wvbnummer", "vonbea"))
                {
                    DialogService.Show(
                        message: $"{dnI18n.Properties.Resources._t0010_eingabe_ungueltig}\n\n{dnI18n.Properties.Resources._tsg_417}",
                        type: DialogTypeCode.Warning,
                        title: Window.Title);
                    ret.elOk = false;
                }
                if (ret && (CurrentRow.IsFieldEmpty("xkenn") && CurrentRow.IsFieldEmpty("wvhinweis")))
                {
                    DialogService.Show(
                        message: $"{dnI18n.Properties.Resources._t0010_eingabe_ungueltig}\n\n{dnI18n.Properties.Resources._tsg_888}",
                        type: DialogTypeCode.Warning,
                        title: Window.Title);
                    ret.elOk = false;
                }
            }
            #endregion

            #region Insert-Befehle
            if (ret)
            {
                // The selected kind and the customer list go to the insert through the table's
                // extended properties, replaced on a later save.
                string[] out_fld = { CurrentRow.GetString("xkenn"), KundenListe };
                CurrentRow.Table.ExtendedProperties["EXTPROP_PARAMETER"] = out_fld;
                // Inserts CurrentRow through fSpeichern with the "NEU" command; success sets
                // Return_Speichern so that Unload reports it.
                ret = FreeSelect.fSpeichern("NEU", CurrentRow);
                if (!ret)
                    LogException(ret);
                else
                {
                    Return_Speichern = true;
                    close = true;
                }
            }
            #endregion
        }
        else
        {
            ret = new DDretBool(true);
            #region Wenn das Bearbeiter-Feld einen zusätzlichen Bearbeiter hat (bezogen auf den Update-Befehl!)
            // libeawahl holds semicolon-separated responsible numbers. The current responsible is
            // removed and, if others remain, the user must confirm; "5;7;9" with responsible 7
            // asks about "5,9". Closing the dialog without an answer counts as no.
            if (!CurrentRow.IsFieldEmpty("libeawahl"))
            {
                List<string> laBea = CurrentRow.Field<string>("libeawahl").Split(';').ToList();
                if (CurrentRow.Field<int>("wvbnummer") > 0)
                {
                    var searchValue = CurrentRow.Field<int>("wvbnummer").ToString();
                    if (laBea.Contains(searchValue))
                    {
                        laBea.Remove(searchValue);
                    }
                    if (laBea.Count > 0)
                        ret.elOk = DialogService.Show(message: $"Achtung! Es wird eine NEUE Wiedervorlage je angegebenen weiteren Bearbeiter angelegt ! ({string.Join(",", laBea)}) Weiter ?",
                                                        type: DialogTypeCode.YesNoOption,
                                                        title: Window.Title) ?? false;
                }
            }
            #endregion
            #region Update-Befehle
            if (ret)
            {
                // The record's key and identifying fields are handed to the update through the
                // extended property. An existing entry under that key is left in place, since Add
                // would throw on a duplicate key.
                string[] aChgFld = { _wvorRow.Field<int>("wvid").ToString(),
                                      _wvorRow.Field<string>("wvnummer"),
                                      _wvorRow.Field<string>("wvbeltyp"),
                                      _wvorRow.Field<int>("wvbelnr").ToString(),
                                      _wvorRow.Field<int>("wvpalfdnr").ToString(),
                                      _wvorRow.Field<string>("wvansprech"),
                                      _wvorRow.Field<string>("wvtelefon"),
                                      _wvorRow.Field<string>("wvname") };
                if (!CurrentRow.Table.ExtendedProperties.Contains("EXTPROP_PARAMETER"))
                {
                    CurrentRow.Table.ExtendedProperties.Add("EXTPROP_PARAMETER", aChgFld);
                }
                ret = FreeSelect.fSpeichern("Update", CurrentRow);
                if (!ret)
                    LogException(ret);
                else
                {
                    // After a successful update, Wvortime is reinitialised when present, and in
                    // LOESCHEN the shared kind is cleared.
                    if (BfService.Wvortime is not null)
                    {
                        BfService.Wvortime.Wvor_Init(false, false);
                    }
                    if (status == Status.LOESCHEN)
                    {
                        Wvor.Value.Art = string.Empty;
                    }
                    close = true;
                }
            }
            #endregion
        }

        #region Mitgabe an der Notiz im Callback Bextgr.prg
        // Runs after either branch, whatever its outcome. A checked sdnotiz stores a note with the
        // record's number, the responsible and the result text, and the note's result replaces
        // ret. sdnotiz is visible only in ANZEIGEN.
        if (!CurrentRow.IsFieldEmpty("sdnotiz"))
        {
            string[] wsnotiz = { _wvorRow.Field<string>("wvnummer"),
                                 CurrentRow.Field<int>("wvbnummer").ToString(),
                                 CurrentRow.Field<string>("wvErgebnis")};
            ret = FreeSelect.fSpeichern("Notizen", wsnotiz);
        }
        #endregion
        // The window closes only after a successful insert or update.
        if (close) Unload();
    }

    /// <summary>
    /// Returns the name of the Panelfaelligkeit child at dayNumber, so 0 gives the first child,
    /// wvmo, and 6 the last, wvso.
    /// </summary>
    private string GetControlNameAccordingToDate(int dayNumber) => User
                        .Settings
                        .DetailControls
                        .Single(x => x.Name == "Panelfaelligkeit")
                        .Controls
                        .ElementAt(dayNumber)
                        .Name;
    /// <summary>
    /// In LOESCHEN, the history entry with the record's wvid is deleted, and the window closes even
    /// when the delete fails. Otherwise the record is deleted after confirmation, unless it is
    /// flagged wverstloe and was created by another user with a positive number.
    /// </summary>
    protected override void DeleteCommand_Execute(object parameter)
    {
        if (status == Status.LOESCHEN)
        {
            var ret = FreeSelect.fDelete("WvorHistory", _wvorRow.GetInt("wvid").ToString());
            if (!ret)
            {
                LogException(ret);
            }
            Unload();
            return;
        }

        if (_wvorRow is not null)
        {
            if (_wvorRow.GetBool("wverstloe") && _wvorRow.Field<int>("wvvon") > 0 && _wvorRow.Field<int>("wvvon") != ExeStart.DDwsglob._wsglobbnummer)
            {
                DialogService.Show(
                    message: dnI18n.Properties.Resources._t0945_loeschen_nur_durch_berabeiter_moeglich,
                    type: DialogTypeCode.Error,
                    title: Window.Title);
                return;
            }
            var result = DialogService.Show(
                message: dnI18n.Properties.Resources._t0404_wiedervorlage_loeschen,
                type: DialogTypeCode.YesNoOption,
                title: Window.Title);
            if (result == true)
            {
                // On failure the error is logged and the window stays open; on success Wvortime is
                // reinitialised, the shared kind is cleared and the window closes.
                var ret = FreeSelect.fDelete("", _wvorRow.GetInt("wvid").ToString());
                if (!ret)
                {
                    LogException(ret);
                    return;
                }
                if (BfService.Wvortime is not null)
                {
                    BfService.Wvortime.Wvor_Init(false, false);
                }
                Wvor.Value.Art = string.Empty;
                Unload();
            }
        }
    }

    /// <summary>
    /// Copies the record into the shared Wvor.Value for the caller and closes. Kind is the first
    /// two characters of wvkenn. BelegNr is the type followed by the number formatted by
    /// Strings.Str with length 9, or empty without a type. Recno is the record's wvid.
    /// </summary>
    private void Waehlen_Click()
    {
        Wvor.Value.Art = Strings.Left(_wvorRow.Field<string>("wvkenn"), 2);
        Wvor.Value.StammNr = _wvorRow.Field<string>("wvnummer");
        Wvor.Value.BelegNr = string.IsNullOrWhiteSpace(_wvorRow.Field<string>("wvbeltyp")) ? string.Empty : _wvorRow.Field<string>("wvbeltyp") + Strings.Str(_wvorRow.Field<int>("wvbelnr"), 9, 0);
        Wvor.Value.PaLfdNr = 0;
        Wvor.Value.Ansprech = _wvorRow.Field<string>("wvansprech");
        Wvor.Value.Telefon = _wvorRow.Field<string>("wvtelefon");
        Wvor.Value.Recno = _wvorRow.Field<int>("wvid");
        Unload();
    }

    /// <summary>
    /// Fills Wvor.Value like Waehlen_Click, but with Recno 0, and starts a new entry through
    /// BfService.WvorNeu with the creator vonbea as argument, without closing this window.
    /// </summary>
    private void Antworten_Click()
    {
        Wvor.Value.Art = Strings.Left(_wvorRow.Field<string>("wvkenn"), 2);
        Wvor.Value.StammNr = _wvorRow.Field<string>("wvnummer");
        Wvor.Value.BelegNr = string.IsNullOrWhiteSpace(_wvorRow.Field<string>("wvbeltyp")) ? string.Empty : _wvorRow.Field<string>("wvbeltyp") + Strings.Str(_wvorRow.Field<int>("wvbelnr"), 9, 0);
        Wvor.Value.PaLfdNr = 0;
        Wvor.Value.Ansprech = _wvorRow.Field<string>("wvansprech");
        Wvor.Value.Telefon = _wvorRow.Field<string>("wvtelefon");
        Wvor.Value.Recno = 0;
        BfService.WvorNeu(neuParameter: false, mitBeleg: false, CurrentRow.Field<int>("vonbea"));
    }

    /// <summary>
    /// Needs a selected history row. An xsatzid below 999999999 opens the same view for that row as
    /// ANZHIST with Recno set; a higher id shows the row's result text in an error dialog. This
    /// window's own status also becomes ANZHIST, so Cancel then closes without asking.
    /// </summary>
    private void Detail_Click()
    {
        if (Table.DataView is not null && SelectedRowView is not null)
        { 
            if (SelectedRowView.Row.Field<int>( "xsatzid") < 999999999)
            {
                status = Status.ANZHIST;
                Wvor.Value.Recno = SelectedRowView.Row.Field<int>("xsatzid");
                ViewService.Show("wvoreing", true, new object[] { status.ToString(), 0, string.Empty, true });
            }
            else
            {
                DialogService.Show(message: $"{dnI18n.Properties.Resources._tsg_2534}\n\n{SelectedRowView.Row.Field<string>("wvergebnis")}",
                                   type: DialogTypeCode.Error,
                                   title: Window.Title);
            }
        }
    }
    #endregion

    #region Window-Commands
    //Cancel ESC Command aus dem Basis Data ViewModel wurde überschrieben
    protected override void CancelCommand_Execute(object parameter)
    {
        // Asks before closing only when a value differs from the loaded snapshot and the view is
        // not ANZHIST. SequenceEqual compares each value with Equals, so equal boxed numbers count
        // as unchanged.
        if (!_originalValues.SequenceEqual(CurrentRow.ItemArray) && status != Status.ANZHIST)
        {
            var result = DialogService.Show(message: $"{dnI18n.Properties.Resources._t0007_aenderungen_verwerfen}\r\n",
                                type: DialogTypeCode.YesNoOption);
            if (result == true)
            {
                Unload();
            }
        }
        else
        {
            Unload();
        }
        
    }

    /// <summary>
    /// Sets DialogResult to true whenever it runs; SelectedValue tells the caller whether a new
    /// entry was inserted.
    /// </summary>
    private void Unload()
    {
        DialogResult = true;
        Window.CanClose = true;
        SelectedValue = Return_Speichern;
    }
    #endregion

    #region validations
    /// <summary>
    /// Acts only when the value differs from the DataRowVersion.Original one. A date before today
    /// is rejected and the original value put back; an empty value passes. Because
    /// ChangeWeekCheckBoxState calls AcceptChanges, the original can also be a value entered after
    /// loading.
    /// </summary>
    private void CheckDatumEingabe(string ctrlName)
    {
        if (CurrentRow.Field<DateTime?>(ctrlName) != CurrentRow.Field<DateTime?>(ctrlName, DataRowVersion.Original))
        {
            var isBeforeToday =
                !CurrentRow.IsFieldEmpty(ctrlName) && CurrentRow.Field<DateTime?>(ctrlName) < DateTime.Now.Date;
            if (isBeforeToday)
            {
                var caption = GetCaption(ctrlName);
                DialogService.Show(message: $"{dnI18n.Properties.Resources._t0010_eingabe_ungueltig}\n\n{caption}",
                                   type: DialogTypeCode.Warning,
                                   title: Window.Title);

                CurrentRow.SetField(ctrlName, CurrentRow.Field<DateTime?>(ctrlName, DataRowVersion.Original));
                OnPropertyChanged(nameof(User));
            }
        }
    }

    /// <summary>
    /// Returns the caption of a top-level control or, for a control inside a panel, of that child;
    /// wvbegin, for example, is found inside PanelDatumVonBis. The name must exist at one of the
    /// two levels.
    /// </summary>
    private string GetCaption(string ctrlName)
    {
        string caption;
        if (User.Settings.DetailControls.Any(x => x.Name == ctrlName))
        {
            caption = User.Settings.DetailControls.SingleOrDefault(x => x.Name == ctrlName).Caption;
        }
        else
        {
            string panelName = string.Empty;
            foreach (var item in User.Settings.DetailControls)
            {
                if (item.Controls is not null)
                {
                    foreach (var subItem in item.Controls)
                    {
                        if (subItem.Name == ctrlName)
                        {
                            panelName = item.Name;
                            break;
                        }
                    }
                }
            }
            caption = User.Settings.DetailControls.SingleOrDefault(x => x.Name == panelName).Controls.SingleOrDefault(x => x.Name == ctrlName).Caption;
        }

        return caption;
    }

    /// <summary>
    /// When a text field has content and is enabled, that content is the search value in stdtxtk,
    /// with text number 5, 6 or 7; a found text replaces the field. A failed select shows a
    /// warning, is logged and sets IsSilent.
    /// </summary>
    private void GetName(string controlName)
    {
        if (!string.IsNullOrWhiteSpace(CurrentRow.Field<string>(controlName)) && !GetControl(controlName).IsDisabled)
        {
            if (!InEditMode)
            {
                InEditMode = true;

                int txTo;
                switch (controlName)
                {
                    case "wvhinweis":
                        txTo = 5; break;
                    case "wvnotizen":
                        txTo = 6; break;
                    default:
                        txTo = 7; break;
                }

                var stdtxtk = FreeSelect.fSelect("stdtxtk", txTo.ToString(), CurrentRow.Field<string>(controlName));

                if (stdtxtk.elOk)
                {
                    if (stdtxtk.fGetTopOne() is var row && row is not null && !string.IsNullOrWhiteSpace(row.Field<string>("tx")))
                    {
                        // The replacement is queued on the dispatcher, so it is written after the
                        // current column change has finished; by then InEditMode is already false
                        // again.
                        Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
                        {
                            CurrentRow.SetField(controlName, row.Field<string>("tx"));
                            OnPropertyChanged(nameof(CurrentRow));
                        }));
                    }
                }
                else
                {
                    DialogService.Show(dnView.Services.WindowService.CurrentActivatedWindow, stdtxtk.ecMessage, DialogTypeCode.Warning, Window.Id);
                    Logger<BaseFreeFormViewModel>.Error(stdtxtk.eExeption);
                    IsSilent = true;
                }
                InEditMode = false;
            } 
        }
    }

    /// <summary>
    /// When wvperwoche becomes positive and is editable, wvpertag is set to 0 and the weekday boxes
    /// are enabled. AcceptChanges then makes the current values the new originals, which
    /// CheckDatumEingabe compares against.
    /// </summary>
    private void ChangeWeekCheckBoxState()
    {
        if (!InEditMode)
        {
            InEditMode = true;
            if ((CurrentRow.Field<int>("wvperwoche") > 0) && !GetControl("wvperwoche", "panelalletw").IsDisabled)
            {
                var state = false;
                if (CurrentRow.Field<int>("wvperwoche") > 0)
                {
                    state = true;
                    CurrentRow.SetField("wvpertag", 0);
                }
                foreach (var control in User.Settings.DetailControls.Single(x => x.Name == "Panelfaelligkeit").Controls)
                {
                    SetDisablingState(!state, control.Name, "panelfaelligkeit");
                    if (!state)
                    {
                        CurrentRow[control.Name] = false;
                    }
                }
                OnPropertyChanged(nameof(CurrentRow));
                CurrentRow.AcceptChanges();

            }
            InEditMode = false;
        }
    }

    /// <summary>
    /// When wvpertag becomes positive and is editable, wvperwoche is set to 0 and all weekday boxes
    /// are disabled and unchecked; SaveCommand_Execute then derives the reminder date from the day
    /// count.
    /// </summary>
    private void ChangeDaysCheckBoxState()
    {
        if (!InEditMode)
        {
            InEditMode = true;
            if ((CurrentRow.Field<int>("wvpertag") > 0) && !GetControl("wvpertag", "panelalletw").IsDisabled)
            {
                var state = false;
                if (CurrentRow.Field<int>("wvpertag") > 0)
                {
                    state = true;
                    CurrentRow.SetField("wvperwoche", 0);
                }
                foreach (var control in User.Settings.DetailControls.Single(x => x.Name == "Panelfaelligkeit").Controls)
                {
                    SetDisablingState(state, control.Name, "panelfaelligkeit");
                    CurrentRow[control.Name] = false;
                }
                OnPropertyChanged(nameof(CurrentRow));
            }
            InEditMode = false;
        }
    }

    /// <summary>
    /// Control date and time are locked when the new responsible is the current user.
    /// </summary>
    private void BearbeiterChanged()
    {
        if (!InEditMode)
        {
            InEditMode = true;
            SetDisablingState(isDisabled: CurrentRow.Field<int>("wvbnummer") == ExeStart.DDwsglob._wsglobbnummer, name: "kontrolled", panelName: "panelkontrolle"); 
            SetDisablingState(isDisabled: CurrentRow.Field<int>("wvbnummer") == ExeStart.DDwsglob._wsglobbnummer, name: "kontrollet", panelName: "panelkontrolle"); 
            InEditMode = false;
        }
    }

    /// <summary>
    /// Maps a date to 0 through 6, counted from startOfWeek; adding 7 keeps the value positive.
    /// With Monday as start, Sunday gives (0 - 1 + 7) % 7 = 6 and Monday gives 0.
    /// </summary>
    private int DayOfWeek(DateTime dt, System.DayOfWeek startOfWeek) => ((int)dt.DayOfWeek - (int)startOfWeek + 7) % 7;
    #endregion

    /// <summary>
    /// Sets status from parameter 1, compared trimmed and in upper case. Without a known status,
    /// Wvor.Value is cleared and a new entry opens. Otherwise parameter 5, if given, is
    /// Base64-encoded UTF-8 text whose parts overwrite Wvor.Value fields.
    /// </summary>
    private void InitParameter(object parameter)
    {
        var param_2_status = ParameterService.GetValueFromParamByNumberAsString(parameter, 1).Trim().ToUpper();

        switch (param_2_status)
        {
            case "LOESCHEN":
                status = Status.LOESCHEN;
                break;
            case "NEU":
                status = Status.NEU;
                break;
            case "BEFEHL":
                status = Status.BEFEHL;
                break;
            case "ANZHIST":
                status = Status.ANZHIST;
                break;
            case "WAEHLEN":
                status = Status.WAEHLEN;
                break;
            case "ANZEIGEN":
                status = Status.ANZEIGEN;
                break;
            default:
                status = Status.EMPTY;
                break;
        }

        // Clearing here keeps values left in Wvor.Value from reaching the new entry.
        if (status == Status.EMPTY)
        {
            status = Status.NEU;
            Wvor.Value.Art = string.Empty;
            Wvor.Value.StammNr = string.Empty;
            Wvor.Value.BelegNr = string.Empty;
            Wvor.Value.PaLfdNr = 0;
            Wvor.Value.Ansprech = string.Empty;
            Wvor.Value.Telefon = string.Empty;
        }
        else
        {
            var extrSettings = ParameterService.GetValueFromParamByNumberAsString(parameter, 5);

            if (!string.IsNullOrWhiteSpace(extrSettings))
            {
                byte[] data = Convert.FromBase64String(extrSettings);
                string decodedString = Encoding.UTF8.GetString(data);

                // Splitting on "]," removes the closing bracket from every part except the last,
                // so "Art[KD],StammNr[1000]" gives "Art[KD" and "StammNr[1000]".
                var params2 = decodedString.Split(new string[] { "]," }, StringSplitOptions.None);

                foreach (var item in params2)
                {
                    // ACHTUNG !!! Die Parameter vergleiche dürfen in diesem Block nicht dreigestellt werden
                    // da .Contains() true liefert wenn in einem Wert der gesuchte String vorkommt.
                    // Bsp.: "......,Art[KD],StammNr......" <- liefert sonst true wenn die Strings Vorkommen, egal wo.-
                    if (item.Contains("Art"))
                    {
                        Wvor.Value.Art = GetValue(item);
                    }
                    else if (item.Contains("StammNr"))
                    {
                        Wvor.Value.StammNr = GetValue(item);
                    }
                    else if (item.Contains("BelegNr"))
                    {
                        Wvor.Value.BelegNr = GetValue(item);
                    }
                    else if (item.Contains("paLfdNr"))
                    {
                        // Unparsable numbers give 0.
                        int.TryParse(GetValue(item), out int paLfdNr);
                        Wvor.Value.PaLfdNr = paLfdNr;
                    }
                    else if (item.Contains("Ansprech"))
                    {
                        Wvor.Value.Ansprech = GetValue(item);
                    }
                    else if (item.Contains("Telefon"))
                    {
                        Wvor.Value.Telefon = GetValue(item);
                    }
                    else if (item.Contains("Recno"))
                    {
                        // Recno is read with last set, which also cuts off the closing bracket
                        // that the final part still carries.
                        int.TryParse(GetValue(item, true), out int recno);
                        Wvor.Value.Recno = recno;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns the text after the first "["; with last set, only up to the first "]". "Art[KD"
    /// gives "KD", and "Recno[42]" with last gives "42". Without "[", IndexOf gives -1, so with
    /// last false the whole string is returned.
    /// </summary>
    public string GetValue(string str, bool last = false)
    {
        string result;
        int index;
        if (last)
        {
            index = str.IndexOf("[") + "[".Length;
            int end = str.IndexOf("]");
            result = str.Substring(index, end - index);
        }
        else
        {
            index = str.IndexOf("[") + "[".Length;
            result = str.Substring(index);
        }
        return result;
    }
}
