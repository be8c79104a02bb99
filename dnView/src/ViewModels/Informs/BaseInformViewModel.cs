/*
 * Provides the shared behaviour for table-based inform views, driven mainly by LoadTable.
 * LoadTable checks the table model, creates the DorteRexSelect reader unless one is already set,
 * resets the User permission flags and loads rows either directly or through lookup controls. It
 * then restores user settings, builds columns and filters, and marks the view silent when nothing
 * should be shown. After loading, lookup and refresh replace Table.DataView from DorteRexSelect,
 * filter and table events refilter it through TableFilterService while trying to keep the selected
 * row, and export writes the rows to a file with cancellable progress. Table must be assigned
 * before LoadTable runs, otherwise VerifyTable throws.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using pelveRel;
using pelveRel.DDFactory;
using zaldeTra;
using zaldeTra.Models;
using dnView.EventArguments;
using dnView.Services;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Interfaces;
using solvaFen.Models;
using dnViewFactory;
using log4net;

namespace dnView.ViewModels.Informs;

public abstract class BaseInformViewModel : BaseViewModel, IInformViewModel
{
    /// <summary>
    /// Backing field for SelectedRowView; writing it directly skips the CurrentRow update and the
    /// change notification done by the property setter.
    /// </summary>
    protected DataRowView _selectedRowView;
    protected int _selectedRowIndex;
    /// <summary>
    /// A DataTable.Select expression; after a successful, non-silent LoadTable the first matching
    /// row is selected. Null or whitespace means no preselection.
    /// </summary>
    protected string filterExpressionForDataRowSelectionOnViewStart;
    /// <summary>
    /// Holds the FilterValueList instance that already received FilterValue and FilterValue2, so
    /// calling LoadTable again on the same list does not insert them twice.
    /// </summary>
    private object _filterValueListWithInsertedValues;

    #region Eigenschaften

    /// <summary>
    /// Gibt die Kartendetails z.ß. Bild, Film etc. an
    /// </summary>
    public CardModel Card { get; set; }

    /// <summary>
    /// Gibt an ob die Ansicht, auch bei 0 Zeilen angezeigt wird.
    /// </summary>
    public bool CanShowViewWithEmptyRows { get; set; }

    /// <summary>
    /// Gibt an ob bei nicht vorhandenen Daten eine Meldung ausgegeben werden soll. Standardmäßig wird die Ansicht nicht angezeigt.
    /// </summary>
    public bool IsSilentWhenViewHasEmptyRows { get; set; }

    /// <summary>
    /// Gibt an ob die Suchfunktion gleich ausgeführt werden soll
    /// </summary>
    public bool CanDirectlyLookUp { get; set; }

    /// <summary>
    /// Liefert die auf die Ansicht zugreifende <see cref="IDDReadSelect"/>-Klasse.
    /// </summary>
    public IDDReadSelect DorteRexSelect { get; set; }

    /// <summary>
    /// Gibt an dass keine Daten ausgelesen und angezeigt werden müssen. Ist erforderlich für Eingabe oder AddOn Ansichten. 
    /// </summary>
    protected bool UseNoDataClass { get; set; }

    /// <inheritdoc />
    public virtual DataRowView SelectedRowView
    {
        get => _selectedRowView;
        // Besides storing the value, the setter keeps CurrentRow in step with the selection, but
        // only when detail controls exist.
        set
        {
            _selectedRowView = value;

            if (ViewControls is { Count: > 0 })
            {
                // A null selection clears CurrentRow through the null-conditional access.
                CurrentRow = value?.Row;
            }

            // Any exception raised while notifying bindings is swallowed, so assigning a selection
            // never throws from here.
            try
            {
                OnPropertyChanged(nameof(SelectedRowView));
            } catch
            {
            }
        }
    }

    /// <inheritdoc />
    public int SelectedRowIndex
    {
        get => _selectedRowIndex;
        set
        {
            _selectedRowIndex = value;
            OnPropertyChanged(nameof(SelectedRowIndex));
        }
    }

    /// <summary>
    /// Gibt an ob die Ansicht aus FoxPro gestartet wurde
    /// </summary>
    public bool CallFromFoxPro { get; set; }

    /// <inheritdoc />
    public bool IsSilent { get; set; }

    #endregion

    #region Befehle

    /// <summary>
    /// Wird nach Doppelklick auf eine Zeile aufgerufen
    /// </summary>
    public DelegateCommand RowDoubleClickCommand { get; set; }

    #endregion

    #region Ereignisse

    /// <summary>
    /// Called at the end of a non-silent LoadTable, after columns, filters and status text are in
    /// place.
    /// </summary>
    protected Action AfterTableIsLoaded { get; set; }
    /// <summary>
    /// Called at the end of LookupCommand_Execute, even when User.CanLookup is false and no search
    /// ran.
    /// </summary>
    protected Action AfterLookupCommandExecuted { get; set; }
    /// <summary>
    /// Receives true when the settings dialog confirmed changes and the view was refiltered,
    /// otherwise false.
    /// </summary>
    protected Action<bool> AfterSettingsCommandIsExecuted { get; set; }

    #endregion

    #region Konstruktor

    /// <summary>
    /// Initialisiert ein einfaches ViewModel, das nur einfache Funktionen anzeigt
    /// </summary>
    protected BaseInformViewModel()
    {
        // Both table commands are wired here, so every derived view gets the same filter and
        // grid-event handling.
        TableEventCommand = new DelegateCommand(TableEventCommand_Execute);
        TableFilterCommand = new DelegateCommand(TableFilterCommand_ExecuteAsync);
        Window.IsRightContentVisible = false;
        Window.ViewType = ViewTypeCode.Default;
        IsDialog = true;
    }

    #endregion

    #region Methoden

    /// <inheritdoc />
    protected sealed override void SettingsCommand_Execute(object parameter)
    {
        // The selected row is captured before the dialog so it can be selected again after the
        // columns and filter change.
        var dataRow = _selectedRowView?.Row;

        if (ViewService.ShowSettings(this, parameter))
        {
            // The column filters are rebuilt from the possibly changed settings before the text
            // filter is applied, because Filter works on those columns.
            TableFilterService.UpdateFilter(User.Settings.TableColumns);
            TableFilterService.Filter(FilterText, Table.DataView, User.Settings.TableColumns);
            SetTableStatusText();
            SelectedRowView = TableFilterService.UpdateSelectedIndex(Table.DataView, dataRow);

            AfterSettingsCommandIsExecuted?.Invoke(true);
        }
        else
        {
            AfterSettingsCommandIsExecuted?.Invoke(false);
        }
    }

    /// <inheritdoc />
    protected override void ButtonCommand_Execute(object parameter)
    {
        // Only string parameters go through the special cases; any other parameter and any unknown
        // name go to the base handler unchanged.
        if (parameter is string name)
        {
            switch (name)
            {
                case "#DETAIL#":
                    if (SelectedRowView != null)
                    {
                        // The target form and its parameters come from the selected row; a null
                        // result means no detail form applies and nothing happens.
                        var nextView = ParameterService.GetFormNameWithParameter(SelectedRowView.Row);

                        if (nextView != null)
                        {
                            base.ButtonCommand_Execute(nextView);
                        }
                    }

                    break;
                case "#EMAIL#":
                    // mailto: Geändert weil in datasource/data (ppltelefon) keine Emailadresse mehr steht
                    if (SelectedRowView != null)
                    {
                        // SingleOrDefault throws if more than one footer control carries the
                        // "#EMAIL#" parameter. The control's BindablePropertyName names the row
                        // column that holds the address.
                        var lookupControlEmail =
                            Window.FooterControls.SingleOrDefault(x => (string) x.CommandParameter == "#EMAIL#");
                        if (lookupControlEmail != null && !string.IsNullOrWhiteSpace(lookupControlEmail.BindablePropertyName))
                        {
                            var email = SelectedRowView.Row.Field<string>(lookupControlEmail.BindablePropertyName);
                            if (!string.IsNullOrWhiteSpace(email))
                            {
                                // The address is handed to Process.Start as a mailto: URI, so
                                // nothing is launched when the column is null or whitespace.
                                System.Diagnostics.Process.Start($"mailto:{email}");
                            }
                        }

                    }

                    break;
                case "#TRACKING#":
                    if (SelectedRowView != null)
                    {
                        // Hands the selected row and the window title to the tracking handler;
                        // with no selection the button does nothing.
                        BfService.TrackingButton(SelectedRowView.Row, Window.Title);
                    }

                    break;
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

    /// <inheritdoc />
    protected override void LookupCommand_Execute(object parameter)
    {
        // Without lookup rights no search is done, but AfterLookupCommandExecuted still runs at
        // the end.
        if (User.CanLookup)
        {
            ExeStart.AppZeitmessung.Start(Window.Id, "Suche");
            Window.IsBusy = true;

            // Every LookupRow column is passed to the reader by name, including null values.
            var fields = new Dictionary<string, object>();

            // This flag stays true only while every column seen so far is null. Once one column
            // has a value, later columns are no longer checked. Example: A null, B "x" gives
            // false.
            var isLookupFieldValueEmpty = true;

            //Suchfelder ausfüllen
            foreach (DataColumn column in LookupRow.Table.Columns)
            {
                fields.Add(column.ColumnName, LookupRow[column.ColumnName]);

                if (isLookupFieldValueEmpty)
                {
                    isLookupFieldValueEmpty = LookupRow.IsNull(column.ColumnName);
                }
            }

            // A null parameter marks a user-started search. LoadTable passes true for a direct
            // lookup, which skips this question and the no-data notice below.
            if (isLookupFieldValueEmpty && parameter == null)
            {
                var result = DialogService.Show(WindowService.CurrentActivatedWindow,
                    dnI18n.Properties.Resources._t0004_kein_suchbegriff_eingegeben_alle_daten,
                    DialogTypeCode.Question,
                    Window.Title);

                // Only Yes goes on to load all data; No or no result ends the search.
                if (result != true)
                {
                    Window.IsBusy = false;
                    return;
                }
            }

            //Daten holen
            var returnDataAll = DorteRexSelect.fSelectRows(fields);

            if (returnDataAll.elOk)
            {
                // With zero rows the empty result is still assigned below, so the grid is cleared
                // rather than keeping the old rows.
                if (returnDataAll.enCount == 0 && parameter == null)
                {
                    Window.IsBusy = false;
                    var caption = dnI18n.Properties.Resources._t0003_zu_diesem_suchbegriff_sind_keine_daten_vorhanden;
                    DialogService.Show(WindowService.CurrentActivatedWindow, caption, DialogTypeCode.Info, Window.Title);
                }
                
                Table.DataView = returnDataAll.fGetDefaultView();
                SetTableStatusText();
                Window.IsBusy = false;
            }
            else
            {
                Window.IsBusy = false;
                // An exception object is preferred over the text message. If neither is set, an
                // empty message is shown and logged.
                object exceptionMessage = string.Empty;

                if (returnDataAll.eExeption != null)
                {
                    exceptionMessage = returnDataAll.eExeption;
                }
                else if (!string.IsNullOrWhiteSpace(returnDataAll.ecMessage))
                {
                    exceptionMessage = returnDataAll.ecMessage;
                }

                DialogService.Show(WindowService.CurrentActivatedWindow, exceptionMessage, DialogTypeCode.Error, Window.Title);

                Logger<BaseInformViewModel>.Error(exceptionMessage);
                Window.IsBusy = false;
            }

            ExeStart.AppZeitmessung.Stop(Window.Id, "Suche");
        }

        AfterLookupCommandExecuted?.Invoke();
    }

    /// <inheritdoc />
    protected override void RefreshCommand_Execute(object parameter)
    {
        // Reloads with the same filter values LoadTable used, including the FilterValue and
        // FilterValue2 inserted at the front of the list.
        var returnDataAll = DorteRexSelect.fSelectRows(Table.FilterValueList.ToArray());

        if (returnDataAll.elOk)
        {
            Table.DataView = returnDataAll.fGetDefaultView();

            if (returnDataAll.enCount > 0)
            {
                // After a reload the first row is selected, so an earlier selection is not kept.
                SelectedRowView = Table.DataView[0];
                CurrentRow = SelectedRowView.Row;
            }
            else
            {
                Dialog.Message = dnI18n.Properties.Resources._t0094_keine_daten_vorhanden;
                SelectedRowView = null;
                CurrentRow = null;
            }

            // Starts the delayed filter without awaiting it, so the text filter is reapplied about
            // 250 ms later, and only if FilterText is not null.
            TableFilterCommand_ExecuteAsync(TableFilterCode.UpdatePropertyAether);
            TableDataService.ShowStatusTextShortly(Window, UserInfoMessage.Refreshed);
        }
        else
        {
            Dialog.Warning = returnDataAll.ecMessage;
        }
    }

    /// <inheritdoc />
    protected virtual async void TableFilterCommand_ExecuteAsync(object parameter)
    {
        // Parameters that are not TableFilterCode values are ignored entirely, including the
        // timing and status-text update.
        if (parameter is TableFilterCode tableFilter)
        {
            ExeStart.AppZeitmessung.Start(Window.Id, "Filter");
            // Clearing the column sum makes any earlier sum invalid after a filter change; it is
            // computed again only through the Sum table event.
            Table.ColumnSum = null;

            switch (tableFilter)
            {
                case TableFilterCode.Update:
                    // The filter is applied only when filtering is enabled, column settings exist
                    // and the window is not closing.
                    if (Table.IsFilterEnabled && User.Settings.TableColumns != null &&
                        !Window.CanClose)
                    {
                        //der UpdateSelectedIndex versucht die alte Row wieder zu aktivieren und diese Scrollt erst dann im Vordergrund, wenn vom Benutzer geklickt wird
                        TableFilterService.Filter(FilterText, Table.DataView, User.Settings.TableColumns);

                        SelectedRowView = TableFilterService.UpdateSelectedIndex(Table.DataView, SelectedRowView);
                    }

                    break;
                case TableFilterCode.UpdatePropertyAether:
                    if (FilterText != null)
                    {
                        // Debounce: the text length is recorded, then 250 ms later it is compared.
                        // Typing "ab" then "c" within that time makes the first call see 3 against
                        // 2 and skip, so only the last call filters.
                        var startLength = FilterText.Length;
                        await Task.Delay(250);

                        if (startLength == FilterText.Length)
                        {
                            TableFilterService.Filter(FilterText, Table.DataView, User.Settings.TableColumns);

                            SelectedRowView = TableFilterService.UpdateSelectedIndex(Table.DataView, SelectedRowView);
                        }
                    }

                    break;
                case TableFilterCode.Delete:
                    ClearFilterText();
                    break;
                case TableFilterCode.ClearBoth:
                    TableFilterService.ClearTableColumnsFilter(User.Settings.TableColumns);
                    ClearFilterText();
                    break;
                case TableFilterCode.Show:
                    // Show only toggles whether the filter columns are visible and does not
                    // refilter the data.
                    User.Settings.AreFilterColumnsVisible = !User.Settings.AreFilterColumnsVisible;

                    break;
                case TableFilterCode.ShowColumns:
                    // Bindings on the active filter columns are notified before the filter is
                    // rebuilt from them.
                    User.Settings.RaiseActiveFieldFilterColumnsPropertyChangedEvent();
                    TableFilterService.UpdateFilter(User.Settings.TableColumns);
                    TableFilterService.Filter(FilterText, Table.DataView, User.Settings.TableColumns);

                    break;
                default:
                    break;
            }

            SetTableStatusText();

            if (Tree != null)
            {
                // The tree refresh is posted to the current dispatcher and awaited, so it runs
                // after the filter changes already made.
                await Dispatcher.CurrentDispatcher?.BeginInvoke(new Action(delegate { Tree.Update = true; }),
                    Array.Empty<object>());
            }

            ExeStart.AppZeitmessung.Stop(Window.Id, "Filter");
        }
    }

    /// <inheritdoc />
    protected void TableEventCommand_Execute(object parameter)
    {
        // Grid events arrive as MentionDataGridEventArgs; any other parameter is ignored.
        if (parameter is MentionDataGridEventArgs e)
        {
            // Any grid event discards the current column sum, and the Sum case below computes a
            // new one for the clicked column.
            Table.ColumnSum = null;

            switch (e.Event)
            {
                case TableEventCode.ColumnHeaderClick:
                    Table.SortingInfo = TextService.GetTableSortingInfo(e.TableColumn);

                    break;
                case TableEventCode.Filter:
                    // A filter event clears the sorting text.
                    Table.SortingInfo = string.Empty;

                    break;
                case TableEventCode.FilterTyped:
                    TableFilterService.UpdateFilter(User.Settings.TableColumns);
                    TableFilterService.Filter(FilterText, Table.DataView, User.Settings.TableColumns);

                    break;
                case TableEventCode.ShowFilterColumn:
                    User.Settings.RaiseActiveFieldFilterColumnsPropertyChangedEvent();
                    TableFilterService.UpdateFilter(User.Settings.TableColumns);
                    TableFilterService.Filter(FilterText, Table.DataView, User.Settings.TableColumns);

                    break;
                case TableEventCode.Excel:
                    // Passes the event arguments on; the export itself does not read the
                    // parameter.
                    ExportCommand_ExecuteAsync(parameter);

                    break;
                case TableEventCode.Sum:
                    TableDataService.Sum(Table, e.TableColumn.Name);

                    break;
                default:
                    break;
            }

            if (Tree != null)
            {
                Tree.Update = true;
            }

            SetTableStatusText();
        }
    }

    protected override void CancelCommand_Execute(object parameter)
    {
        // With no export running, Cancel closes the window. During an export it only requests
        // cancellation of that export's token.
        if (!Progress.IsBusy)
        {
            Window.CanClose = true;
        }
        else
        {
            if (_cancelTokenSource?.IsCancellationRequested == false)
                _cancelTokenSource.Cancel();
        }
    }

    /// <inheritdoc />
    protected sealed override async void ExportCommand_ExecuteAsync(object parameter)
    {
        // Export needs the export right and at least one row; a null DataView counts as no rows.
        if (User.CanExport && Table.DataView?.Count > 0)
        {
            ExeStart.AppZeitmessung.Start(Window.Id, "Export");

            // An empty path, as returned when the save dialog yields no path, skips the export but
            // still stops the timer.
            var path = DialogService.GetSavePath(Window.Title, Config.DataExportDialogFilter, "xlsx");

            if (!string.IsNullOrEmpty(path))
            {
                // A new token source for each export means CancelCommand_Execute cancels only the
                // export that is running.
                _cancelTokenSource = new CancellationTokenSource();

                // The maximum is the row count of the grid view; ConvertAsync reports progress
                // values through ProgressCounter.
                Progress.MaximumValue = Table.DataView.Count;
                Progress.IsBusy = true;
                var dataView = Table.DataView;

                // If columns are picked in the configurator, only those columns are exported, in
                // settings order. The copy keeps the current grid filter and sort.
                if (User.Settings.TableColumns.Any(c => c.IsSelected))
                {
                    //Nur die im Configurator selektierten Daten werden exportiert
                    dataView = dataView.ToTable(false, User.Settings.TableColumns.Where(c => c.IsSelected).Select(c => c.Name).ToArray()).AsDataView();
                }

                var tableDataExportModel = new TableDataExportModel
                {
                    Title = Window.Title,
                    Path = path,
                    ProgressCounter =
                        new Progress<int>(e => { Progress.CurrentValue = e; }),
                    DataView = dataView
                };

                var tableDataTransformer = new TableDataTransformer(tableDataExportModel);

                try
                {
                    // Save runs only when ConvertAsync returns true. A false result shows no
                    // message.
                    var success = await tableDataTransformer.ConvertAsync(_cancelTokenSource.Token);
                    if (success)
                    {
                        tableDataTransformer.Save();
                        Dialog.Message = $"{dnI18n.Properties.Resources._ttxexporterfolgt} ({path})";
                        Window.StatusText = Dialog.Message as string;
                    }
                }
                catch (OperationCanceledException)
                {
                    // Reached when the conversion throws OperationCanceledException after
                    // CancelCommand_Execute cancelled the token.
                    Dialog.Message = "Export abgebrochen!";
                }
                catch (Exception ex)
                {
                    Logger<BaseInformViewModel>.Error(ex);
                    Dialog.Warning = ex.Message;
                }
                finally
                {
                    // The busy flag is reset on every outcome, so Cancel goes back to closing the
                    // window.
                    Progress.IsBusy = false;
                }
            }

            ExeStart.AppZeitmessung.Stop(Window.Id, "Export");
        }
    }

    /// <inheritdoc />
    protected override void KeyCommand_Execute(object parameter)
    {
        base.KeyCommand_Execute(parameter);

        //Suche oder filtert, wenn im Tabellencontrol Text eingegeben wird
        InputService.CheckAndHandleFilterKeyInput(this, parameter as KeyGesture);
    }

    /// <inheritdoc />
    public virtual void LoadTable(bool userSettingsIgnore = false)
    {
        // Throws if Table is missing, and fills an empty Table.Id from Window.Id before anything
        // else runs.
        VerifyTable();

        ExeStart.AppZeitmessung.Start(Window.Id, "STARTUP");
        ExeStart.AppZeitmessung.Start(Window.Id, "LoadTable");

        //Falls CreateReadSelect in der BaseViewModel überschrieben wird, wird die Instanzierung nicht vorgenommen
        DorteRexSelect ??= UseNoDataClass ? null : DDFactoryReadSelect.CreateReadSelect(Table.Name);

        // The permission flags are reset on each load; the lookup branch below then enables
        // lookup.
        User.CanNew = true;
        User.CanSelect = false;
        User.CanConfirm = true;
        User.CanCancel = false;
        User.CanFilter = true;
        User.IsAllowedToEdit = false;
        User.IsAllowedToAdd = false;
        User.IsAllowedToDesign = false;

        // Inserting at index 0 twice leaves FilterValue first and FilterValue2 second, ahead of
        // any values already there. They are added only once for the same list.
        if (!ReferenceEquals(_filterValueListWithInsertedValues, Table.FilterValueList))
        {
            Table.FilterValueList.Insert(0, Table.FilterValue2);
            Table.FilterValueList.Insert(0, Table.FilterValue);
            _filterValueListWithInsertedValues = Table.FilterValueList;
        }

        // Lookup rights without lookup controls are rejected before any data is read.
        if (User.IsAllowedToLookup && LookupControls is null)
        {
            throw new ArgumentNullException(
                $"{nameof(User.IsAllowedToLookup)} ist true, aber es wurden keine {nameof(LookupControls)} definiert.");
        }

        DDretDataTable returnData = null;

        //Lookup-Controls angegeben
        if (LookupControls != null)
        {
            if (IsUnitTestModus)
            {
                CaptionService.CheckForDuplicatedElementCaptions(LookupControls, nameof(LookupControls), Window.Id);
            }

            ExeStart.AppZeitmessung.Start(Window.Id, "LoadTable.SuchControls");

            // Lookup controls imply lookup rights, and the view may be shown even with no rows so
            // that the user can search.
            User.IsAllowedToLookup = true;
            User.CanLookup = true;
            CanShowViewWithEmptyRows = true;

            // The search row's columns and default values come from the lookup controls;
            // LookupCommand_Execute later reads this row.
            LookupRow = TableDataService.CreateVirtualDataRowBasedOnControlModels(LookupControls);
            TableDataService.SetDefaultValuesToDataRow(LookupRow, LookupControls);

            if (!UseNoDataClass)
            {
                // With lookup controls only the virtual table is requested here; rows are then
                // loaded by a direct lookup or a user search.
                returnData = DorteRexSelect.fGetVirtualTable(Table.FilterValueList?.ToArray());
            }

            ExeStart.AppZeitmessung.Stop(Window.Id, "LoadTable.SuchControls");
        }
        else if (!UseNoDataClass)
        {
            //VordefinierteList angegeben oder Default Liste
            ExeStart.AppZeitmessung.Start(Window.Id, "LoadTable.DDRV");
            returnData = DorteRexSelect.fSelectRows(Table.FilterValueList.ToArray());
            ExeStart.AppZeitmessung.Stop(Window.Id, "LoadTable.DDRV");
        }

        // UseNoDataClass views take the success path although returnData stays null.
        if ((returnData != null && returnData.elOk) || UseNoDataClass)
        {
            if (!UseNoDataClass)
            {
                if (User.CanLookup && CanDirectlyLookUp)
                {
                    // A direct lookup passes a non-null parameter, so the search runs without the
                    // empty-search question and without the no-data notice.
                    LookupCommand_Execute(true);
                }
                else
                {
                    Table.DataView = returnData.fGetDefaultView();
                }
            }

            ExeStart.AppZeitmessung.Start(Window.Id, "LoadTable.UserSettings");

            if (!userSettingsIgnore)
            {
                // With userSettingsIgnore set, the settings already in User.Settings are kept. If
                // none exist, a new model is created below.
                User.Settings = UserSettingsXmlService.GetSettingsById(Window.Id);
            }

            if (User.Settings == null)
            {
                // AreTableColumnsNewlyCreated marks these as fresh settings; the alignment is
                // taken from the window.
                User.Settings = new UserSettingsModel
                {
                    AreTableColumnsNewlyCreated = true,
                    Alignment = Window.TableAlignment
                };
            }

            ExeStart.AppZeitmessung.Stop(Window.Id, "LoadTable.UserSettings");

            if (ViewControls is { Count: > 0 })
            {
                if (IsUnitTestModus)
                {
                    CaptionService.CheckForDuplicatedElementCaptions(ViewControls, nameof(ViewControls), Window.Id);
                }

                ExeStart.AppZeitmessung.Start(Window.Id, "LoadTable.ViewControls");

                Window.IsRightContentVisible = true;

                //die Warteziffer ist im Window.RightContentAdditionalCaption.  Darauf muss das Control gesetzt werden.
                //beim Datenabruf muss aber das Control wieder entfernt werden. Sonst ist der Status nicht aufzufinden.

                if (!string.IsNullOrWhiteSpace(Window.RightContentAdditionalCaption))
                {
                    // The caption is moved into _additionalCaptionColumnName and cleared on the
                    // window, as the existing comment above explains.
                    _additionalCaptionColumnName = Window.RightContentAdditionalCaption;
                    Window.RightContentAdditionalCaption = null;
                }

                CaptionService.SetControlsCaptions(ViewControls, Window.Id);
                // The detail controls are stored as a deep copy, so later changes to the settings
                // do not change ViewControls.
                User.Settings.DetailControls = ViewControls.DeepClone().ToList();
                // CurrentRow starts as a new, unattached row with the loaded table's schema, so
                // the detail controls have something to bind to before a row is selected.
                CurrentRow = Table.DataView.Table.NewRow();

                ExeStart.AppZeitmessung.Stop(Window.Id, "LoadTable.ViewControls");
            }

            // The view is silenced for no data only when the count and the table's rows are both
            // zero. Lookup views set CanShowViewWithEmptyRows, so this never applies to them.
            if (!UseNoDataClass && returnData.enCount == 0 && returnData.fGetDataTable().Rows.Count == 0 && !CanShowViewWithEmptyRows)
            {
                // IsSilent skips table building here and makes ShowView do nothing.
                IsSilent = true;

                if (!IsSilentWhenViewHasEmptyRows)
                {
                    // The caption depends on whether the view is a BaseLiformViewModel.
                    var caption = this is Liforms.BaseLiformViewModel
                        ? dnI18n.Properties.Resources._t0003_zu_diesem_suchbegriff_sind_keine_daten_vorhanden
                        : dnI18n.Properties.Resources._t0094_keine_daten_vorhanden;

                    DialogService.Show(null, caption, DialogTypeCode.Info, Window.Title);
                }
            }

            if (!IsSilent)
            {
                ExeStart.AppZeitmessung.Start(Window.Id, "LoadTable.Tabellenerstellung");

                // Columns must exist before the filters below, because UpdateFilter and Filter
                // work on User.Settings.TableColumns.
                TableColumnService.SetTableColumns<BaseInformViewModel>(Table, User.Settings);

                if (Table.IsFilterEnabled)
                {
                    TableFilterService.UpdateFilter(User.Settings.TableColumns);
                    TableFilterService.Filter(FilterText, Table.DataView, User.Settings.TableColumns);
                }

                ViewService.AdjustViewType(this);

                SetTableStatusText();
                AfterTableIsLoaded?.Invoke();

                ExeStart.AppZeitmessung.Stop(Window.Id, "LoadTable.Tabellenerstellung");
            }

            ExeStart.AppZeitmessung.Stop(Window.Id, "LoadTable");
        }
        else
        {
            object exceptionMessage = string.Empty;

            // returnData is checked for null so that a missing result still ends in an error
            // dialog and a silent view.
            if (returnData != null && returnData.eExeption != null)
            {
                exceptionMessage = returnData.eExeption;
            }
            else if (!string.IsNullOrWhiteSpace(returnData?.ecMessage))
            {
                exceptionMessage = returnData.ecMessage;
            }

            ExeStart.AppZeitmessung.Stop(Window.Id, "LoadTable");
            DialogService.Show(WindowService.CurrentActivatedWindow, exceptionMessage, DialogTypeCode.Error, Window.Title);
            IsSilent = true;
        }

        if (!IsSilent)
        {
            // The preselection runs only for views that will be shown, after the table and filters
            // are in place.
            SelectDataRowWithFilterExpression();
        }
    }

    /// <summary>
    /// Legt den Text der Statusleiste im Maindatagrid fest
    /// </summary>
    protected void SetTableStatusText()
    {
        string label = TextService.GetTableStatusText(Table);

        // Left alignment with a visible footer puts the text into the footer and clears the table
        // text. Left alignment without a footer uses the table. Any other alignment uses the table
        // and clears the footer.
        if (Window.TableAlignment.Equals(AlignmentCode.Left))
        {
            if (Window.IsFooterVisible)
            {
                Table.StatusText = string.Empty;
                Window.FooterText = label;
            }
            else
            {
                Table.StatusText = label;
            }
        }
        else
        {
            Table.StatusText = label;
            Window.FooterText = string.Empty;
        }
    }

    /// <inheritdoc />
    protected void VerifyTable()
    {
        if (Table is null)
        {
            // Table must be assigned, usually in Init, before LoadTable runs.
            throw new NullReferenceException("TableModel wurde nicht erstellt!");
        }

        if (string.IsNullOrWhiteSpace(Table.Id))
        {
            Table.Id = Window.Id;
        }

        // Duplicate column caption checks run only in unit test mode and only when columns are
        // defined.
        if (IsUnitTestModus && Table.Columns is not null)
        {
            CaptionService.CheckForDuplicatedElementCaptions(Table.Columns, nameof(Table), Window.Id);
        }
    }

    /// <inheritdoc />
    public void ShowView()
    {
        if (!IsSilent)
        {
            // Silent views, whether they had no data or a load error, are never shown.
            base.ShowView();
        }
    }

    #endregion

    #region Hilfsmethoden

    /// <summary>
    /// Filtert das Table-Control
    /// </summary>
    protected void UpdateFilter() => TableFilterService.Filter(FilterText, Table.DataView, User.Settings.TableColumns);

    /// <summary>
    /// Searches all rows of the underlying DataTable, not only those the view's filter lets
    /// through, and takes the first match. SelectedRowIndex is that row's position in Table.Rows,
    /// not its position in the sorted view.
    /// </summary>
    private void SelectDataRowWithFilterExpression()
    {
        if (!string.IsNullOrWhiteSpace(filterExpressionForDataRowSelectionOnViewStart))
        {
            var rowWithFilterExpression =
                Table.DataView.Table.Select(filterExpressionForDataRowSelectionOnViewStart).FirstOrDefault();

            if (rowWithFilterExpression != null)
            {
                SelectedRowView = TableFilterService.UpdateSelectedIndex(Table.DataView, rowWithFilterExpression);
                SelectedRowIndex = Table.DataView.Table.Rows.IndexOf(rowWithFilterExpression);
            }
        }
    }

    #endregion

    /// <summary>
    /// The command the forms' detail buttons send (see ButtonCommand_Execute).
    /// </summary>
    protected const string ButtonDetailCommand = CommandService.DetailCommandParameterName;
}
