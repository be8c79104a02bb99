/*
 * Shared base for search-form view models. It creates a search backend through a factory, loads
 * the user settings and an empty virtual table, and then turns search input into searches whose
 * results replace the table's data view. Input can come from the search row, the smart search box,
 * composite fields, tag toggles, evaluation picks or an imported value list. LoadTable must run
 * first, because it creates Search, SearchRow, UserTags and EvaluationSource, and every handler
 * and command later reads them. Value changes pass through CheckAndConfirmUserSearchValue and then
 * StartSearch. The _isUpdatingRows flag mutes the change handlers while the code writes the search
 * row itself.
 */
using pelveRel;
using pelveRel.DDFactory;
using pelveRel.Linq;
using garraTro;
using dnI18n.Properties;
using zaldeTra;
using zaldeTra.Services;
using dnView.ViewModels.Dialogs;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Extensions;
using solvaFen.Models;
using solvaFen.Models.SuformModels;
using fenvoBex;
using fenvoBex.Interfaces;
using fenvoBex.Models;
using ExeStart;
using dnView.Extensions;
using dnView.Services;
using dnViewFactory;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace dnView.ViewModels.Suforms
{
    /// <summary>
    /// LoadTable reads Table.Name when it has to create the search backend, and it iterates
    /// SearchControls when saved expanded groups exist. CloseCommand_Execute always iterates
    /// SearchControls, so both must be set before these run.
    /// </summary>
    internal abstract class BaseSuformViewModel : Liforms.BaseLiformViewModel, IDDSuInit
    {
        #region Fields

        /// <summary>
        /// Set to false while TagValueChangedCommand_Execute changes several tags at once. Without
        /// it, LoadedTag_PropertyChanged would clear the inputs and search once for every tag it
        /// touches.
        /// </summary>
        private bool _canUpdateTag = true;
        private bool _isCombinedSearch;
        /// <summary>
        /// True until LoadTable finishes its normal path. While it is true, a wildcard search is
        /// not confirmed and an empty result shows a modal dialog. It stays true when LoadTable
        /// ends in a direct hit.
        /// </summary>
        private bool _isTableLoading = true;
        /// <summary>
        /// Guard flag for code that writes SearchRow or the smart search value itself. While it is
        /// set, SearchRowColumnChanged and SmartSearchValueChanged ignore changes, and
        /// CheckAndConfirmUserSearchValue rejects every value.
        /// </summary>
        private bool _isUpdatingRows;
        /// <summary>
        /// Set after the first successful backend search, whether from StartSearch or from the file
        /// import. RefreshCommand_Execute repeats a search only when this is set.
        /// </summary>
        private bool _searchedOnce;
        /// <summary>
        /// This is a mutable struct held in a field, so the assignments to its members change the
        /// stored value in place. StartSearch writes Fields and IsComposite,
        /// CheckAndConfirmUserSearchValue writes IsLatest and the proposed value, and
        /// RefreshCommand_Execute replays them.
        /// </summary>
        private SavedSearchValues _savedSearchValues = default;
        private KeyValuePair<int, string> _selectedEvaluation;
        private DataRow _searchRow;
        private IList<CompositeSearchModel> _compositeControls;

        #endregion Fields

        #region Properties

        protected static string Default => "STD";
        public DelegateCommand ExternCommand { get; set; }
        public DelegateCommand ResetSearchInputCommand { get; set; }
        public DelegateCommand TagValueChangedCommand { get; set; }
        /// <summary>
        /// Hält die aktuell gesetzte ID für die Aktivierte Markierung
        /// </summary>
        protected string CurrentTableMarker
        {
            // Only a MentionTableList carries a marker. For any other column list the getter
            // returns null and the setter does nothing.
            get => this.Table.Columns is MentionTableList mentionTableList ? mentionTableList.CurrentActivatedId : null;
            set
            {
                if (this.Table.Columns is MentionTableList mentionTableList)
                {
                    mentionTableList.CurrentActivatedId = value;
                }
            }
        }
        /// <summary>
        /// Kombinierte Suche als GLOBALSUCH
        /// </summary>
        public bool IsCombinedSearch
        {
            get => this._isCombinedSearch;
            set
            {
                this._isCombinedSearch = value;
                this.OnPropertyChanged(nameof(this.IsCombinedSearch));
                // While combined search is on, SearchRowColumnChanged does not search on each
                // edit, so values can collect in the row. Switching it off clears them so they do
                // not linger.
                if (!value)
                {
                    this.ClearSearchValues();
                }
            }
        }
        public DataRow SearchRow
        {
            get => this._searchRow;
            set
            {
                this._searchRow = value;
                this.OnPropertyChanged(nameof(this.SearchRow));
                if (value != null)
                {
                    // SearchRowColumnChanged reads this.SearchRow rather than the event's row, so
                    // it relies on this property still holding the row whose table raised the
                    // event.
                    _searchRow.Table.ColumnChanged += this.SearchRowColumnChanged;
                }
            }
        }
        public EvaluationModel Evaluation { get; set; } = new EvaluationModel("", "");
        /// <summary>
        /// Ausgewählte Bewertung
        /// </summary>
        public KeyValuePair<int, string> SelectedEvaluation
        {
            get => this._selectedEvaluation;
            set
            {
                this._selectedEvaluation = value;
                this.OnPropertyChanged(nameof(this.SelectedEvaluation));
                // A key of 0 switches back to the empty virtual table. Any other key loads that
                // evaluation through EvaluationCommand_Execute. LoadEvaluationSource writes the
                // backing field directly so that neither path runs during loading.
                if (value.Key == 0)
                {
                    this.SetEmptyTable();
                }
                else
                {
                    this.EvaluationCommand_Execute(value.Key);
                }
            }
        }
        /// <summary>
        /// Filled by LoadEvaluationSource from the backend. Before a normal search, StartSearch and
        /// RefreshCommand_Execute set SelectedEvaluation back to the first entry, and that setter
        /// runs its own table update.
        /// </summary>
        public Dictionary<int, string> EvaluationSource { get; private set; }
        /// <summary>
        /// Markierungen ohne Ergebnis
        /// </summary>
        public IEnumerable<UserTagModel> UserTags { get; private set; }
        /// <summary>
        /// Name of the field that ExternCommand_Execute matches against the values read from an
        /// imported file.
        /// </summary>
        public string MasterDataFieldName { get; set; }
        public Dictionary<string, object> Parameters { get; set; } = new Dictionary<string, object>();
        /// <summary>
        /// Guckt ob SucheWie vorbelegt wird und die tabelle auch direkt soucht.
        /// </summary>
        public bool SearchAllDataOnStartUp { get; set; }
        /// <summary>
        /// Markeirung für das Alle Mandanten suchen suchfeld war
        /// </summary>
        public bool ShowAllClients { get; set; }
        public bool WithoutArchived { get; set; }
        /// <summary>
        /// Lagerplatzsuche
        /// </summary>
        public Stock StorageLocation { get; set; }
        /// <summary>
        /// Sucht man vorbelegt muss MulitMarkierung ein sein sonst wird immer auf View1 gesprungen.
        /// </summary>
        public bool CanViewShowIfSingleRow { get; set; }
        protected string MasterDataFormName { get; set; }
        public bool IsUsingPresetTable { get; private set; }
        protected bool AskForNewMasterData { get; set; }
        protected IDDSu Search { get; set; }
        /// <summary>
        /// Bekommt TRUE wenn mehrere Ergebnisse markiert werden können.
        /// Aktiviert dann auch die Einfügen spalte und lockt diese.
        /// </summary>
        protected bool MultipleMarkerChoice { get; set; }
        /// <summary>
        /// Receives the lower-case name of a changed search column. It runs with _isUpdatingRows
        /// set, so any search row fields it writes do not start searches of their own.
        /// </summary>
        protected Action<string> OnFieldValueChanged { get; set; }
        /// <summary>
        /// Sucheingabe für den SuformView zugriff aus anderen Views
        /// </summary>
        public string SearchIndicator { get; set; }
        public string SearchTerm { get; set; }
        public bool AllClients { get; set; }
        /// <summary>
        /// Filled from parameter 3 through MarkerToGroupState. LoadTable passes it to the search
        /// backend when it creates that backend.
        /// </summary>
        public GroupState GroupMarker { get; set; }
        /// <summary>
        /// Einfache Suche als Auswahl Schalter das man angeben kann in welchem Feld gesucht wird.
        /// </summary>
        public SmartSearchModel SmartSearch { get; set; }
        /// <summary>
        /// Alle welche in <see cref="dnProfilPath.SuformTabVirt"/> Definiert sind.
        /// </summary>
        public IList<BaseDataColumnModel> SearchControls { get; set; }
        /// <summary>
        /// Alle welche in <see cref="dnProfilPath.SuformTabVirt"/> Definiert sind.
        /// </summary>
        public IList<CompositeSearchModel> CompositeControls
        {
            get => this._compositeControls;
            set
            {
                // Each model's PropertyChanged is wired to CompositeSearchValueChanged, so setting
                // a model's CurrentValue searches all of that model's CompositeSearchFields with
                // the same value.
                this._compositeControls = value;
                if (value != null)
                {
                    foreach (CompositeSearchModel compositeSearchModel in value)
                    {
                        compositeSearchModel.PropertyChanged += this.CompositeSearchValueChanged;
                    }
                }
            }
        }

        #endregion Properties

        #region Methods

        public BaseSuformViewModel()
        {
            this.ExternCommand = new DelegateCommand(this.ExternCommand_Execute);
            this.ResetSearchInputCommand = new DelegateCommand(this.ResetSearchInputCommand_Execute);
            this.TagValueChangedCommand = new DelegateCommand(this.TagValueChangedCommand_Execute);
            // Ctrl+S shows the search panel again after a hit hid it, Ctrl+F hides it.
            this.AddKeyBindings(new List<KeyGesture> { new KeyGesture(Key.S, ModifierKeys.Control), new KeyGesture(Key.F, ModifierKeys.Control) });
        }

        /// <summary>
        /// The marker is trimmed and upper-cased before matching, so " g " gives Gruppe. Both the
        /// letter "O" and the digit "0" give Gesamt, and any other text gives Single. A null marker
        /// throws on Trim.
        /// </summary>
        protected GroupState MarkerToGroupState(string marker)
        {
            return marker.Trim().ToUpper() switch
            {
                "G" => GroupState.Gruppe,
                "O" => GroupState.Gesamt,
                "0" => GroupState.Gesamt,
                _ => GroupState.Single
            };
        }

        /// <summary>
        /// Builds the whole form state in a fixed order. First the backend and the column source
        /// are set up, then the settings, then the search row, tags and evaluations, then the empty
        /// table. After that comes the optional startup search, and only if that search did not end
        /// in a direct hit, the filter, marker and detail controls.
        /// </summary>
        public override void LoadTable(bool userSettingsIgnore = false)
        {
            this.VerifyTable();
            AppZeitmessung.Start(this.Window.Id, "STARTUP");

            // A form that offers to create master data for an empty result needs the name of the
            // form it opens. Without it the create command could not be built, so the precondition
            // is checked before anything is loaded.
            if (this.AskForNewMasterData && string.IsNullOrWhiteSpace(this.MasterDataFormName))
            {
                throw new InvalidOperationException("Die Eigenschaft MasterDataFormName muss bei AskForNewMasterData gesetzt werden!");
            }

            this.User.CanFilter = true;
            this.User.IsAllowedToDesign = false;

            this.SmartSearch ??= new SmartSearchModel();

            // The right-hand detail panel is shown only when the derived form supplies
            // ViewControls.
            this.Window.IsRightContentVisible = this.ViewControls != null;
            this.Window.CanRefresh = true;

            // The backend is created only once. A later LoadTable call reuses it with the
            // parameters it received the first time. The indicator, term, parameters and group
            // marker are copied before InitializeParameters, so that initialization sees them.
            if (this.Search == null)
            {
                AppZeitmessung.Start(this.Window.Id, "LoadTable.DDRV");
                if (DDFactorySearch.CreateSearch(this.Table.Name, true) is not IDDSuInit instance)
                {
                    throw new ArgumentNullException("CreateSearch hat keine Datenklasse zurueckgegeben!");
                }

                instance.SearchIndicator = this.SearchIndicator;
                instance.SearchTerm = this.SearchTerm;
                instance.Parameters = this.Parameters;
                instance.GroupMarker = this.GroupMarker;

                this.Search = instance as IDDSu;
                this.Search.InitializeParameters();
                AppZeitmessung.Stop(this.Window.Id, "LoadTable.DDRV");
            }

            // When the form defines no columns, they are built from the backend's preset fields.
            // IsUsingPresetTable then makes StartSearch pass the visible column names as presets
            // and copy the column formatters.
            if (this.Table.Columns == null)
            {
                this.Table.Columns = TableColumnService.TransformPresetInfoToColumns(this.Search.InitializePresetTableFields());
                this.IsUsingPresetTable = true;
            }

            AppZeitmessung.Start(this.Window.Id, "LoadTable.UserSettings");
            // With userSettingsIgnore set, the saved settings are not reloaded. Whatever
            // User.Settings already holds is kept, and a new settings object is created only when
            // it is null.
            if (!userSettingsIgnore)
            {
                this.User.Settings = UserSettingsXmlService.GetSettingsById(this.Window.Id);
            }

            this.User.Settings ??= new UserSettingsModel()
            {
                AreTableColumnsNewlyCreated = true,
            };
            AppZeitmessung.Stop(this.Window.Id, "LoadTable.UserSettings");

            // A smart search saved in the settings takes precedence over the form's own model. The
            // change handler is always attached to the object held by the settings.
            this.User.Settings.SmartSearch ??= this.SmartSearch;
            this.ApplyChangedEventToSmartSearch();

            // Restores the group controls that CloseCommand_Execute recorded as expanded when the
            // form last closed.
            if (this.User.Settings.DefaultExpandedControlNames?.Count() > 0)
            {
                foreach (BaseDataColumnModel control in this.SearchControls)
                {
                    if (control is GroupSearchControlModel gscControl)
                    {
                        if (this.User.Settings.DefaultExpandedControlNames.Contains(gscControl.Name))
                        {
                            gscControl.IsDefaultOpen = true;
                        }
                    }
                }
            }

            // Re-attaches the smart search handler whenever the settings command reports a change.
            this.AfterSettingsCommandIsExecuted += (isChanged) => { if (isChanged) { this.ApplyChangedEventToSmartSearch(); } };
            // Assigning SearchRow hooks its ColumnChanged event. That must happen before the
            // startup search, which writes into this row.
            this.SearchRow = TableDataService.CreateSearchRowWithAdaptedModels(this.CompositeControls, this.SearchControls, this.User.Settings);
            this.LoadUserTags();
            this.LoadEvaluationSource();
            this.AdditionalEvaluationCheckBeforeSelectCommandIsExecuted();

            AppZeitmessung.Start(this.Window.Id, "LoadTable.Tabellenerstellung");
            // The first table is empty and built from the backend's field definitions for the
            // current marker. The saved column layout is used when one exists, otherwise
            // Table.Columns.
            this.Table.DataView = TableDataService.CreateVirtualDataView(this.Search.GetFieldDefinitions(this.CurrentTableMarker), this.User.Settings.TableColumns ?? this.Table.Columns, this.IsUsingPresetTable);
            TableColumnService.SetTableColumns<BaseSuformViewModel>(this.Table, this.User.Settings);
            AppZeitmessung.Stop(this.Window.Id, "LoadTable.Tabellenerstellung");

            // When the startup search ends in a direct hit, the form goes silent and everything
            // below is skipped. That includes the filter, the marker column, the detail controls
            // and AfterTableIsLoaded.
            if (this.SearchSmartOnSingleResultRequest())
            {
                this.IsSilent = true;
            }
            else
            {
                if (this.Table.IsFilterEnabled)
                {
                    AppZeitmessung.Start(this.Window.Id, "Filter");
                    TableFilterService.UpdateFilter(this.User.Settings.TableColumns);
                    TableFilterService.Filter(this.FilterText, this.Table.DataView, this.User.Settings.TableColumns);
                    AppZeitmessung.Stop(this.Window.Id, "Filter");
                }

                if (this.MultipleMarkerChoice)
                {
                    this.ActivateTableMarker();
                }

                if (this.ViewControls != null)
                {
                    if (this.IsUnitTestModus)
                    {
                        // In unit test mode, the ViewControls are checked for duplicate captions
                        // before their settings are merged.
                        CaptionService.CheckForDuplicatedElementCaptions(this.ViewControls, nameof(this.ViewControls), this.Window.Id);
                    }
                    AppZeitmessung.Start(this.Window.Id, "LoadTable.ViewControls");
                    // Merges the saved detail control settings with ViewControls, so the detail
                    // panel keeps the user's adjustments.
                    this.User.Settings.DetailControls = ControlModelService.GetControlModelslWithTransferredData(this.User.Settings.DetailControls, this.ViewControls.DeepClone()).ToList();
                    AppZeitmessung.Stop(this.Window.Id, "LoadTable.ViewControls");
                }

                this.AfterTableIsLoaded?.Invoke();
                // Cleared last so that, from now on, a wildcard search asks for a data limit and
                // an empty result goes to the inline dialog.
                this._isTableLoading = false;
            }
        }

        /// <summary>
        /// Reads the positional call parameters: 1 is the single-row flag, 2 WithoutArchived, 3 the
        /// group marker, 4 a stock designation, 5 the indicator, 6 the term, 11 AllClients and 14
        /// MultipleMarkerChoice. Parameters 3, 5 and 6 are assigned even when absent. LoadTable
        /// copies indicator, term and marker into a new backend, so this must run before it.
        /// </summary>
        protected void AppendDefaultParameter(object parameter)
        {
            this.AppendSingleRowFlagParameter(parameter);
            if (ParameterService.HasParameterNr(parameter, 2))
            {
                this.WithoutArchived = ParameterService.GetValueFromParamByNumberAsBoolean(parameter, 2);
            }

            this.GroupMarker = this.MarkerToGroupState(ParameterService.GetValueFromParamByNumberAsString(parameter, 3));

            if (ParameterService.HasParameterNr(parameter, 4))
            {
                this.StorageLocation = ModelExtension.GetStockByDesignation(ParameterService.GetValueFromParamByNumberAsString(parameter, 4), StockTypeCode.None);
            }

            this.SearchIndicator = ParameterService.GetValueFromParamByNumberAsString(parameter, 5);
            this.SearchTerm = ParameterService.GetValueFromParamByNumberAsString(parameter, 6);

            if (ParameterService.HasParameterNr(parameter, 11))
            {
                this.AllClients = ParameterService.GetValueFromParamByNumberAsBoolean(parameter, 11);
            }

            if (ParameterService.HasParameterNr(parameter, 14))
            {
                this.MultipleMarkerChoice = ParameterService.GetValueFromParamByNumberAsBoolean(parameter, 14);
            }
        }

        /// <summary>
        /// setzt <see cref="CanViewShowIfSingleRow"/> und <see cref="AskForNewMasterData"/>
        /// anhand Param Nr. 1
        /// </summary>
        /// <param name="parameter"></param>
        protected void AppendSingleRowFlagParameter(object parameter)
        {
            if (ParameterService.HasParameterNr(parameter, 1))
            {
                // Worked values: 0 or any negative number lets a single row stay in the list and
                // does not offer master data. 1 selects a single row directly. 2 selects directly
                // and also offers to create master data when nothing is found.
                int oneValue = ParameterService.GetFirstValueFromParamAsInt(parameter);
                this.CanViewShowIfSingleRow = oneValue < 1;
                this.AskForNewMasterData = oneValue == 2;
            }
        }

        /// <summary>
        /// First treats the name as a search backend name. If the factory returns nothing, it
        /// creates the form's view model and asks for the backend of that form's table instead. If
        /// neither exists, it throws.
        /// </summary>
        internal static string GetMainTableName(string suformName)
        {
            IDDSu tempSearch = (IDDSu)DDFactorySearch.CreateSearch(suformName, false);
            if (tempSearch == null)
            {
                BaseSuformViewModel tmpViewModel = (BaseSuformViewModel)SuformViewModelFactory.Create(suformName, false);
                if (tmpViewModel == null)
                {
                    throw new ArgumentNullException(suformName + " kann nicht gefunden werden");
                }
                IDDSu tmpSearch = (IDDSu)DDFactorySearch.CreateSearch(tmpViewModel.Table.Name, true);
                return tmpSearch.GetDefaultTableName();
            }
            return tempSearch.GetDefaultTableName();
        }

        private bool CheckAndConfirmUserSearchValue(object value, out int searchCount)
        {
            // A value counts only if it is not empty, no programmatic row update is running and
            // the window is not closing. The flag is stored as IsLatest, with the value, so that a
            // refresh knows whether to ask again.
            bool isValid = !ValueService.IsValueEmpty(value) && !this._isUpdatingRows && !this.Window.CanClose;
            searchCount = 0;
            this._savedSearchValues.IsLatest = isValid;
            this._savedSearchValues.latestProposedValue = value;
            // Example: entering " * " with no tag selected counts as a wildcard. After loading,
            // the user must confirm a data limit, which becomes searchCount. Declining returns
            // false and moves the focus back. During loading the wildcard passes with searchCount
            // 0.
            bool markedAndSearchIsWildCard = isValid && value is string text && text?.Trim() == "*" && this.UserTags?.Any(x => x.IsSelected) != true;
            if (markedAndSearchIsWildCard && !this._isTableLoading)
            {
                if (isValid = DialogService.ShowDataLimitQuestion(null, null, out DataLimitInfo dataLimitInfo))
                {
                    searchCount = dataLimitInfo.DataLimit;
                }
                else
                {
                    // Queued on the dispatcher so the focus moves only after the current change
                    // handling has returned.
                    Dispatcher.CurrentDispatcher.BeginInvoke(() => InputService.MoveFocusToPreviousControl());
                }
            }

            return isValid;
        }

        /// <summary>
        /// Resets the smart search, the composite values and every non-bool column, while bool
        /// columns keep their option state. A DateTimeRange column gets an empty range and every
        /// other column its default value. AcceptChanges then records the cleared values as the
        /// original version, which SearchRowColumnChanged compares against.
        /// </summary>
        private void ClearSearchValues()
        {
            this._isUpdatingRows = true;
            this.User.Settings.SmartSearch.CurrentValue = null;
            if (this.CompositeControls != null)
            {
                foreach (CompositeSearchModel compositeSearchModel in this.CompositeControls)
                {
                    compositeSearchModel.CurrentValue = null;
                }
            }
            foreach (DataColumn column in this.SearchRow.Table.Columns.Where(x => x.DataType != typeof(bool)))
            {
                this.SearchRow[column] = column.DataType == typeof(DateTimeRange) ? new DateTimeRange(null, null) : column.DefaultValue;
            }
            this.SearchRow.AcceptChanges();
            this._isUpdatingRows = false;
        }

        /// <summary>
        /// A MentionTableList switches on its own multi-selection. Any other table gets the
        /// "xselect" column, which is appended only if it is not already there.
        /// </summary>
        private void ActivateTableMarker()
        {
            if (this.Table.Columns is MentionTableList mentionTableList)
            {
                mentionTableList.UseMultiSelection = true;
            }
            else
            {
                if (!TableDataService.TableContainsSelectionColumn(this.Table))
                {
                    TableDataService.AppendSelectionColumn(this.Table);
                }
                this.Table.SelectionColumnName = "xselect";
            }
        }
        private void ApplyChangedEventToSmartSearch() => this.User.Settings.SmartSearch.PropertyChanged += this.SmartSearchValueChanged;

        /// <summary>
        /// Hook for the startup smart search. Null or false means no decision, and the single-row
        /// rule then applies. True treats the result as a direct hit.
        /// </summary>
        protected virtual bool? ValidateDirectSearchResult(DataTable searchResult) => null;

        /// <summary>
        /// Bildet und validiert gezielte Suchen im Smart-Suchanteil und gibt diese per Nebeneffekt aus
        /// </summary>
        /// <param name="searchIndicator">Indicator für eine gezielte Suche</param>
        /// <param name="searchTerm">Suchterm für eine gezielte Suche</param>
        /// <returns>Searchmark für eine gezielte Suche, allerdings <see langref="null"/> wenn die Validierung der Suche fehlschlug</returns>
        protected virtual string BuildSearchMarkInstruction(char searchIndicator, string searchTerm) => null;

        /// <summary>
        /// Bietet den Suformen die Möglichkeit die von FoxPro gelieferte Ergebnisse zu validieren bzw. anzupassen
        /// </summary>
        /// <param name="searchResult"><see cref="DDretSearchDataTable"/> direkt aus der FoxPro-Suche</param>
        /// <param name="fields">Nach diesen Feldern wurde gesucht</param>
        /// <param name="searchCount">Angabe des eingegebenen Limits falls <paramref name="fields"/> eine Auswahl von "Alles Anzeigen" ist</param>
        /// <param name="isComposite">Falls <see langword="true"/>: Suche aus einem Zusammengesetztem Suchformular heraus</param>
        /// <param name="selectedTags">Enthält alle im UI markierten Tags</param>
        protected virtual void ValidateSearchResult(ref DDretSearchDataTable searchResult, IEnumerable<string> fields, int searchCount, bool isComposite, IEnumerable<string> selectedTags) { }

        /// <summary>
        /// Lists name and caption of each search column except the DateTime and bool columns, so
        /// DateTimeRange columns are included.
        /// </summary>
        internal IEnumerable<(string FieldName, string FieldCaption)> GetAllTextSearchFields() => this.SearchRow.Table.Columns.Where(x => !x.DataType.In(typeof(DateTime), typeof(bool))).Select(x => (x.ColumnName, x.Caption));
        /// <summary>
        /// Gibt eine geordnete Liste von Presetfeldnamen aus, die vom Typ <c>System.String</c> sind
        /// </summary>
        /// <returns></returns>
        internal IEnumerable<string> GetPresetsFromFoxPro() => this.Search.GetPresetFieldsFromDbAsc();
        /// <summary>
        /// Writes the exception to the log and shows the returned message as a warning.
        /// </summary>
        protected void LogError(DDretBool error)
        {
            Logger<BaseSuformViewModel>.Error(error.eExeption);
            this.Dialog.Warning = error.ecMessage;
        }

        /// <summary>
        /// Ruft die Suche auf und aktualisiert die rechte Infozeile
        /// </summary>
        /// <param name="fields">Felder in denen gesucht wird. Falls <see langword="null"/> wird <see cref="SearchRow"/> ausgewertet</param>
        /// <param name="searchCount">Ergebnisanzahl</param>
        /// <param name="isComposite">Vermerkt eine zusammengesetzte Suchen für die gespeicherten Suchwerte</param>
        /// <returns>Gibt an ob die Suche gestartet wurde. Es muss kein Ergebnis dabei rauskommen.</returns>
        protected bool StartSearch(IEnumerable<string> fields = null, int searchCount = 0, bool isComposite = false, bool ifEmptyAskForNewMasterData = true, bool forceFocusOnTable = true)
        {
            // Setting the first evaluation runs the SelectedEvaluation setter, which rebuilds the
            // table first. The search result then replaces that table.
            if (this.EvaluationSource?.Count > 0 && !this.SelectedEvaluation.Equals(this.EvaluationSource.First()))
            {
                this.SelectedEvaluation = this.EvaluationSource.First();
            }
            bool isSearchSuccesfull = false;
            // Without explicit fields, every search row column that holds a value is searched,
            // including bool columns.
            fields ??= this.SearchRow.Table.Columns.Where(x => !this.SearchRow.IsFieldEmpty(x.ColumnName)).Select(x => x.ColumnName);
            IEnumerable<string> selTags = this.UserTags?.Where(x => x.IsSelected).Select(x => x.Name);
            IEnumerable<string> presets = null;
            if (this.IsUsingPresetTable)
            {
                presets = this.User.Settings.TableColumns.Where(x => x.IsVisible).Select(x => x.Name);
            }
            AppZeitmessung.Start(this.Window.Id, "Suche");
            DDretSearchDataTable result = this.Search.SearchRecords(this.SearchRow, fields, searchCount, isComposite, selTags, presets);
            AppZeitmessung.Stop(this.Window.Id, "Suche");

            // Fields and the composite flag are saved before ValidateSearchResult may replace the
            // result, so a refresh repeats the same request.
            if (result.elOk)
            {
                this._searchedOnce = true;
                this._savedSearchValues.Fields = fields;
                this._savedSearchValues.IsComposite = isComposite;
                this.ValidateSearchResult(ref result, fields, searchCount, isComposite, selTags);
                if (result.enCount == 0)
                {
                    this._isUpdatingRows = true;
                    // Commits the entered values as the original row version. The guard keeps
                    // SearchRowColumnChanged out while this happens.
                    this.SearchRow.AcceptChanges();
                    this._isUpdatingRows = false;
                    string message = Resources._t0003_zu_diesem_suchbegriff_sind_keine_daten_vorhanden;
                    // Example: with MasterDataFormName "Item" and the value "ab*" in the first
                    // field, the command becomes "form: item 'ab'". An int value of 42 gives
                    // "form: item 42".
                    if (ifEmptyAskForNewMasterData && !string.IsNullOrWhiteSpace(this.MasterDataFormName) && this.AskForNewMasterData)
                    {
                        this.Dialog.Question = message + Environment.NewLine + Environment.NewLine + Resources._t0003_2_neuestammdaten_anlegen;
                        if (this.DialogResult == true)
                        {
                            object value = this.SearchRow[fields.First()];
                            CommandService.Execute("form: " + this.MasterDataFormName.ToLower() + " " + (value.GetType() == typeof(int) ? value.ToString() : "'" + value.ToString().Replace("*", string.Empty) + "'"), this);
                        }
                    }
                    else
                    {
                        // das beim ersten mal führt zu einem Freeze / generallöser Ansatz zum Umgang mit Nachrichten im Load ist aber nicht per se verkehrt
                        if (this._isTableLoading)
                        {
                            DialogService.Show(null, message, DialogTypeCode.Message);
                        }
                        else
                        {
                            this.Dialog.Message = message;
                        }
                    }
                    Dispatcher.CurrentDispatcher.BeginInvoke(() => InputService.MoveFocusToPreviousControl());
                    this.User.CanSelect = false;
                }
                else
                {
                    isSearchSuccesfull = true;
                    this.User.CanSelect = true;
                    // A direct hit selects the only row and returns at once. Clearing the inputs,
                    // hiding the search layer, the marker, the filter and the status text are all
                    // skipped.
                    if (!this.CanViewShowIfSingleRow && result.enCount == 1)
                    {
                        this.Table.DataView = result.fGetDefaultView();
                        this.SelectedRowView = this.Table.DataView[0];
                        this.User.CanSelect = true;
                        this.SelectCommand_Execute(null);
                        return isSearchSuccesfull;
                    }

                    if (this.IsUsingPresetTable)
                    {
                        bool needsUpdate = false;
                        foreach (DataColumn column in result.fGetDataTable().Columns)
                        {
                            if (column.ExtendedProperties.ContainsKey("EXTPROP_COLUMN_FORMATTER"))
                            {
                                var f = (Func<DataRow, object>)column.ExtendedProperties["EXTPROP_COLUMN_FORMATTER"];
                                // Each column that carries a formatter must match exactly one
                                // settings column, ignoring case. Otherwise Single throws.
                                var tableColumn = this.User.Settings.TableColumns.Single(x => x.Name.Equals(column.ColumnName, StringComparison.OrdinalIgnoreCase));
                                tableColumn.Formatter = f;
                                needsUpdate = true;
                            }
                        }
                        if (needsUpdate)
                        {
                            // The column list is assigned to itself so that its setter runs again
                            // now that the formatters have changed.
                            this.User.Settings.TableColumns = this.User.Settings.TableColumns;
                        }
                    }
                    // Um Split auf der graphischen Oberfläche zu verhindern, kann nur kompl. gelöscht werden nachdem die Suche begonnen wurde
                    if (!this.IsCombinedSearch | isComposite)
                    {
                        this.ClearSearchValues();
                    }
                    if (forceFocusOnTable)
                    {
                        // Sucheingabe Felder ausblenden Wenn Sucht nach ausschicken erstellt
                        this.HideSearchLayer = false;
                        // Setting false and then true guarantees a change even when the layer was
                        // already hidden. The table focus is reset the same way on the dispatcher.
                        this.HideSearchLayer = true;
                        Dispatcher.CurrentDispatcher.BeginInvoke(() =>
                        {
                            this.Table.IsFocused = false;
                            this.Table.IsFocused = true;
                        });
                    }
                }
                // Also runs for an empty result, so the table shows that nothing was found.
                this.Table.DataView = result.fGetDefaultView();
                if (this.MultipleMarkerChoice)
                {
                    this.ActivateTableMarker();
                }
                // The current filter is re-applied only when the result keeps the same marker. If
                // the marker changes, the new view stays unfiltered.
                bool sameMarkerSelected = string.Equals(this.CurrentTableMarker, result.TableMarker, StringComparison.OrdinalIgnoreCase);
                this.CurrentTableMarker = result.TableMarker;
                if (sameMarkerSelected)
                {
                    TableFilterService.Filter(this.FilterText, this.Table.DataView, this.User.Settings.TableColumns);
                }
                this.SetTableStatusText();
            }
            else
            {
                this.LogError(result);
            }
            return isSearchSuccesfull;
        }

        protected void DeactivateSearchField(params string[] fieldNames) => ControlModelService.SearchForSearchFieldAndSetDisableStatus(this.SearchControls, true, fieldNames);

        protected void ActivateSearchField(params string[] fieldNames) => ControlModelService.SearchForSearchFieldAndSetDisableStatus(this.SearchControls, false, fieldNames);

        /// <summary>
        /// Ignores writes made by the code itself. A change counts when the row has no original
        /// version yet, or when the original value differs from the current one.
        /// </summary>
        private void SearchRowColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (!this._isUpdatingRows)
            {
                bool originalValueNotNull = !this.SearchRow.HasVersion(DataRowVersion.Original) ||
                    this.SearchRow[e.Column, DataRowVersion.Original] != this.SearchRow[e.Column];
                if (originalValueNotNull)
                {
                    this._isUpdatingRows = true;
                    // The callback can adjust other fields under the guard without starting
                    // searches for them.
                    this.OnFieldValueChanged?.Invoke(e.Column.ColumnName.ToLower());
                    this._isUpdatingRows = false;
                    // Bool and DateTimeRange columns, and every column while combined search is
                    // on, do not search on change. Their values wait for LookupCommand_Execute or
                    // another search trigger.
                    if (!e.Column.DataType.In(typeof(bool), typeof(DateTimeRange)) && !this.IsCombinedSearch)
                    {
                        if (this.CheckAndConfirmUserSearchValue(e.ProposedValue, out int searchCount))
                        {
                            // Searches only the changed column, with the data limit the user may
                            // have entered for a wildcard.
                            this.StartSearch(new List<string> { e.Column.ColumnName.ToLower() }, searchCount);
                        }
                    }
                }
            }
        }

        private void SmartSearchValueChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CurrentValue" && !this._isUpdatingRows)
            {
                // A value starting with "#" is rejected with a message and the focus goes back.
                // Any other value is written into all fields named by the smart search.
                if (this.User.Settings.SmartSearch.CurrentValue?.StartsWith("#") == true)
                {
                    this.Dialog.Message = "W3012: Kein Gültiger Tag Wert!";
                    Dispatcher.CurrentDispatcher.BeginInvoke(() => InputService.MoveFocusToPreviousControl());
                }
                else
                {
                    this.SetSearchValueAndLookUpComposite(this.User.Settings.SmartSearch.SearchFieldNames, this.User.Settings.SmartSearch.CurrentValue);
                }
            }
        }

        private void CompositeSearchValueChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CurrentValue")
            {
                if (sender is CompositeSearchModel csm)
                {
                    this.SetSearchValueAndLookUpComposite(csm.CompositeSearchFields, csm.CurrentValue);
                }
            }
        }

        private void LoadedTag_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Selecting or clearing a tag empties the inputs. If any tag is still selected, a
            // composite search runs that neither offers master data nor moves the focus to the
            // table. Otherwise the empty table returns.
            if (e.PropertyName == "IsSelected" && this._canUpdateTag && !this.IsCombinedSearch)
            {
                this.ClearSearchValues();
                if (this.UserTags.Any(x => x.IsSelected))
                {
                    this.StartSearch(null, 0, true, false, false);
                }
                else
                {
                    this.SetEmptyTable();
                }
            }
        }

        /// <summary>
        /// Writes one text value into several columns and searches those that accepted it. Example:
        /// for an int column "nr" and a string column "name", the value "12" fills both, while "ab"
        /// fills only "name". Each name must be a search row column, and types other than int,
        /// decimal and string throw. An empty column list still starts a search.
        /// </summary>
        private void SetSearchValueAndLookUpComposite(IEnumerable<string> compositeFieldNames, string value)
        {
            if (this.CheckAndConfirmUserSearchValue(value, out int searchCount))
            {
                DataColumnCollection cols = this.SearchRow.Table.Columns;
                string _value = value;
                this._isUpdatingRows = true;
                var usedColumns = new List<string>();
                foreach (string item in compositeFieldNames)
                {
                    DataColumn col = cols[item];
                    if (col.DataType == typeof(int))
                    {
                        if (int.TryParse(_value, out int i))
                        {
                            this.SearchRow.SetField(col, i);
                            usedColumns.Add(col.ColumnName);
                        }
                    }
                    else if (col.DataType == typeof(decimal))
                    {
                        if (decimal.TryParse(_value, out decimal d))
                        {
                            this.SearchRow.SetField(col, d);
                            usedColumns.Add(col.ColumnName);
                        }
                    }
                    else if (col.DataType == typeof(string))
                    {
                        this.SearchRow.SetField(col, _value);
                        usedColumns.Add(col.ColumnName);
                    }
                    else
                    {
                        throw new NotImplementedException("Suchfeld " + item + " vom Typ " + col.DataType.Name + " nicht implementiert!");
                    }
                }
                this._isUpdatingRows = false;
                this.StartSearch(usedColumns, searchCount, true);
            }
        }

        private void LoadUserTags()
        {
            // A null tag list from the backend leaves UserTags as it was. Otherwise new models
            // replace the old ones, each wired to LoadedTag_PropertyChanged and preselected as the
            // backend reports.
            IEnumerable<(bool IsMarked, string Caption)> tags = this.Search.GetUserTags();
            if (tags != null)
            {
                List<UserTagModel> models = new List<UserTagModel>();
                foreach ((bool isMarked, string caption) in tags)
                {
                    var tag = new UserTagModel(caption, isMarked);
                    tag.PropertyChanged += this.LoadedTag_PropertyChanged;
                    models.Add(tag);
                }

                this.UserTags = models;
            }
        }

        private void LoadEvaluationSource()
        {
            this.EvaluationSource = this.Search.GetEvaluationKeySource();
            if (this.EvaluationSource?.Count > 0)
            {
                // Writes the backing field so that the setter's table update does not run. Only an
                // unset selection, with key 0 and a null value, takes the first entry.
                if (this._selectedEvaluation.Equals(default(KeyValuePair<int, string>)) && this._selectedEvaluation.Key == 0)
                {
                    this._selectedEvaluation = this.EvaluationSource.First();
                }
            }
        }

        private void SetEmptyTable()
        {
            // Rebuilds the empty virtual table for the current marker from the saved column
            // layout, and turns selection off.
            this.Table.DataView = TableDataService.CreateVirtualDataView(this.Search.GetFieldDefinitions(this.CurrentTableMarker), this.User.Settings.TableColumns, this.IsUsingPresetTable);
            this.User.CanSelect = false;
            this.SetTableStatusText();
        }

        /// <summary>
        /// Runs the startup search from SearchTerm. SearchAllDataOnStartUp with an empty term
        /// becomes "*", which is not confirmed during loading. With an indicator, each indicator
        /// character supplies fields through BuildSearchMarkInstruction. Otherwise the smart search
        /// fields are used. The return value is true when the result counted as a direct hit.
        /// </summary>
        private bool SearchSmartOnSingleResultRequest()
        {
            bool wasOneResult = false;
            if (this.SearchAllDataOnStartUp && string.IsNullOrWhiteSpace(this.SearchTerm))
            {
                this.SearchTerm = "*";
            }

            if (!string.IsNullOrWhiteSpace(this.SearchTerm?.Trim()))
            {
                if (!string.IsNullOrWhiteSpace(this.SearchIndicator))
                {
                    IEnumerable<string> fieldNames = this.GetIndicatorFieldNames();
                    if (fieldNames.Any())
                    {
                        this.SetSearchValueAndLookUpComposite(fieldNames, this.SearchTerm);
                        // A single hit on an indicator search is a direct hit as well.
                        if (!this.CanViewShowIfSingleRow && this.Table.DataView is {Count: 1})
                        {
                            this.SelectCommand_Execute(null);
                            wasOneResult = true;
                        }
                    }
                }
                else
                {
                    this.SetSearchValueAndLookUpComposite(this.User.Settings.SmartSearch.SearchFieldNames, this.SearchTerm);
                    if (this.Table.DataView != null)
                    {
                        bool? result = this.ValidateDirectSearchResult(this.Table.DataView.Table);
                        // Either the derived view confirms the result or a single row is accepted
                        // as a direct hit, unless parameter 1 lets a single row show in the list.
                        if ((result.HasValue && result.Value) || (!this.CanViewShowIfSingleRow && this.Table.DataView.Count == 1))
                        {
                            wasOneResult = true;
                        }

                        // The Count check keeps a true from ValidateDirectSearchResult on an empty
                        // view from selecting.
                        if (wasOneResult && this.Table.DataView.Count > 0)
                        {
                            this.SelectCommand_Execute(null);
                        }
                        else
                        {
                            // Um Split auf der graphischen Oberfläche zu verhindern, kann nur kompl. gelöscht werden nachdem die Suche begonnen wurde
                            // Sucheingabe Felder ausblenden Wenn Sucht nach ausschicken erstellt
                            this.HideSearchLayer = false;
                            this.HideSearchLayer = true;
                        }

                    }
                }
            }

            return wasOneResult;
        }

        /// <summary>
        /// This is a lazy iterator. Any() runs the hook for the first indicator, and the loop in
        /// SetSearchValueAndLookUpComposite then runs it again for every indicator.
        /// </summary>
        private IEnumerable<string> GetIndicatorFieldNames()
        {
            foreach (char indicator in this.SearchIndicator.Where(x => !char.IsWhiteSpace(x)))
            {
                yield return BuildSearchMarkInstruction(indicator, this.SearchTerm);
            }
        }

        #region Commands

        protected override void LookupCommand_Execute(object parameter)
        {
            // Searches every filled non-bool column at once and does not offer master data for an
            // empty result. Bool columns still reach the backend through the search row itself.
            IEnumerable<string> fields = this.SearchRow.Table.Columns.Where(x =>
                                                                                x.DataType != typeof(bool) &&
                                                                                !this.SearchRow.IsFieldEmpty(x)).Select(x => x.ColumnName);
            this.StartSearch(fields, 0, false, false);
        }

        /// <summary>
        /// Reloads tags and evaluations, then picks one of three cases. An evaluation table with a
        /// selected row is reloaded. Otherwise, after an earlier search, the saved request is
        /// replayed. If no search has run yet, only a status text is shown.
        /// </summary>
        protected override void RefreshCommand_Execute(object parameter)
        {
            this.LoadUserTags();
            this.LoadEvaluationSource();
            if (this.SelectedRowView != null && this.Table.DataView.Table.Columns.Contains("xInfoAusw"))
            {
                this.EvaluationCommand_Execute(this.SelectedEvaluation.Key);
                TableDataService.ShowStatusTextShortly(this.Window, UserInfoMessage.Refreshed);
            }
            else if (this._searchedOnce)
            {
                int searchCount = 0;
                if (this.EvaluationSource?.Count > 0 && !this.SelectedEvaluation.Equals(this.EvaluationSource.First()))
                {
                    this.SelectedEvaluation = this.EvaluationSource.First();
                }
                // When the last checked value was valid it is checked again, so a wildcard asks
                // for the data limit once more. Otherwise the saved fields are searched without a
                // check.
                if (!this._savedSearchValues.IsLatest || this.CheckAndConfirmUserSearchValue(this._savedSearchValues.latestProposedValue, out searchCount))
                {
                    if (this.StartSearch(this._savedSearchValues.Fields, searchCount, this._savedSearchValues.IsComposite))
                    {
                        TableDataService.ShowStatusTextShortly(this.Window, UserInfoMessage.Refreshed);
                    }
                }
            }
            else
            {
                TableDataService.ShowStatusTextShortly(this.Window, UserInfoMessage.NoRefreshNeeded);
            }
        }

        /// <summary>
        /// Ctrl+S and Ctrl+F toggle the layer in opposite orders so the final state always changes,
        /// and then they still reach the base handler. Return while an input control has focus is
        /// swallowed so that it does not select a row.
        /// </summary>
        protected sealed override void KeyCommand_Execute(object parameter)
        {
            if (parameter is KeyGesture k)
            {
                switch (k.Key)
                {
                    case Key.S when k.Modifiers.Equals(ModifierKeys.Control):
                        this.HideSearchLayer = true;
                        this.HideSearchLayer = false;
                        break;
                    case Key.F when k.Modifiers.Equals(ModifierKeys.Control):
                        this.HideSearchLayer = false;
                        this.HideSearchLayer = true;
                        break;
                    case Key.Return when InputService.IsFocusedOnInputControl():
                        return;
                }
            }

            base.KeyCommand_Execute(parameter);
        }

        protected override void CloseCommand_Execute(object parameter)
        {
            // Records the groups that are open now, so the next LoadTable opens them again.
            this.User.Settings.DefaultExpandedControlNames.Clear();
            foreach (BaseDataColumnModel control in this.SearchControls)
            {
                if (control is GroupSearchControlModel gscControl)
                {
                    if (gscControl.IsDefaultOpen)
                    {
                        this.User.Settings.DefaultExpandedControlNames.Add(control.Name);
                    }
                }
            }

            base.CloseCommand_Execute(parameter);
        }

        /// <summary>
        /// Reads a file the user picks, turns it into a list of values and searches
        /// MasterDataFieldName for those values. It does not save its request, so a later refresh
        /// replays the last StartSearch request instead.
        /// </summary>
        private void ExternCommand_Execute(object parameter)
        {
            var openFileDialog = new Microsoft.Win32.OpenFileDialog
            {
                DefaultExt = "xml",
                Filter = Config.DataExportSuformWorksheetFilter,
                InitialDirectory = @"C:\",
            };
            bool? result = openFileDialog.ShowDialog();

            if (result == true)
            {
                if (System.IO.File.Exists(openFileDialog.FileName))
                {
                    DataTable xmlTable = zaldeTra.Services.FileService.GetTableFromExternData(openFileDialog.FileName);
                    List<string> data = zaldeTra.Services.FileService.GetExternDataList(xmlTable);

                    // An empty value list ends the import without a search or a message.
                    if (data.Any())
                    {
                        DDretSearchDataTable dataTable = this.Search.SearchFieldInList(this.MasterDataFieldName, data);
                        if (dataTable.elOk)
                        {
                            this._searchedOnce = true;
                            if (dataTable.enCount == 0)
                            {
                                this.Dialog.Message = Resources._t0094_keine_daten_vorhanden;
                                this.User.CanSelect = false;
                            }
                            else
                            {
                                this.User.CanSelect = true;

                                this.Table.DataView = dataTable.fGetDefaultView();

                                // A single row is selected directly, as in StartSearch, before the
                                // layer, focus and marker steps.
                                if (!this.CanViewShowIfSingleRow && dataTable.enCount == 1)
                                {
                                    this.SelectedRowView = this.Table.DataView[0];
                                    this.SelectCommand_Execute(null);
                                    return;
                                }
                                this.HideSearchLayer = false;

                                this.HideSearchLayer = true;
                                Dispatcher.CurrentDispatcher.BeginInvoke(() =>
                                {
                                    this.Table.IsFocused = false;
                                    this.Table.IsFocused = true;
                                });
                                if (this.MultipleMarkerChoice)
                                {
                                    this.ActivateTableMarker();
                                }
                                bool sameMarkerSelected = string.Equals(this.CurrentTableMarker, dataTable.TableMarker, StringComparison.OrdinalIgnoreCase);
                                this.CurrentTableMarker = dataTable.TableMarker;
                                if (sameMarkerSelected)
                                {
                                    TableFilterService.Filter(this.FilterText, this.Table.DataView, this.User.Settings.TableColumns);
                                }
                                this.SetTableStatusText();
                            }
                        }
                        else
                        {
                            this.LogError(dataTable);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the chosen evaluation into the table. An empty result clears the view and shows a
        /// message. Otherwise the marker "T" is set, the window title is taken from the table's
        /// caption property, and a single row may be selected. In all other cases the columns are
        /// rebuilt from the field models and the filter and layout are reapplied.
        /// </summary>
        private void EvaluationCommand_Execute(object parameter)
        {
            var (dataTable, evaluationFieldModels) = BfService.GetEvalutation((int)parameter, this.Window.Title, this.Evaluation, multipleMarkerChoice: this.MultipleMarkerChoice);

            if (dataTable == null || dataTable.Rows.Count == 0)
            {
                this.Table.DataView = null;
                DialogService.Show(null, Resources._t0003_zu_diesem_suchbegriff_sind_keine_daten_vorhanden, DialogTypeCode.Message, this.Window.Title);
            }
            else
            {
                this.CurrentTableMarker = "T";
                this.Table.Columns.Clear();
                this.Table.DataView = dataTable.DefaultView;
                this.User.CanSelect = dataTable.Rows.Count > 0;
                this.User.CanFilter = dataTable.Rows.Count > 0;
                this.Window.Title = dataTable.ExtendedProperties["caption"] as string;
                if (!this.CanViewShowIfSingleRow && dataTable.Rows.Count == 1)
                {
                    this.SelectedRowView = dataTable.DefaultView[0];
                    this.SelectCommand_Execute(null);
                }
                else
                {
                    foreach (EvaluationDataModel.FieldModel item in evaluationFieldModels)
                    {
                        // Only field models with IaCol above 0 become columns.
                        if (item.IaCol > 0 && !this.Table.Columns.Any(column => column.Name == item.Name))
                        {
                            this.Table.Columns.Add(new TableColumnModel
                            {
                                Name = item.Feldname.ToLower(),
                                Caption = item.IaKon1,
                                Width = item.Width,
                                ColumnType = this.GetFieldType(item),
                                HideZeroValue = this.GetFieldType(item) == ControlTypeCode.Decimal0
                            });
                        }
                    }
                    this.Table.SelectionColumnName = this.MultipleMarkerChoice ? "xselect" : null;
                    TableFilterService.UpdateFilter(this.Table.Columns);
                    TableColumnService.SetTableColumns<BaseSuformViewModel>(this.Table, this.User.Settings);

                    this.SetTableStatusText();
                }
            }
        }

        private ControlTypeCode GetFieldType(EvaluationDataModel.FieldModel field)
        {
            // 'N' gives Decimal when there are decimal places and Decimal0 otherwise, so Dec 2
            // gives Decimal and Dec 0 gives Decimal0. Unknown codes fall back to Button.
            return field.IaCalcTyp switch
            {
                'N' => field.Dec > 0 ? ControlTypeCode.Decimal : ControlTypeCode.Decimal0,
                'D' => ControlTypeCode.DateTime,
                'M' => ControlTypeCode.Memo,
                'L' => ControlTypeCode.Bool,
                _ => ControlTypeCode.Button
            };
        }

        /// <summary>
        /// Registered once by LoadTable. When the shown table is an evaluation (it has an
        /// "xInfoAusw" column) but lacks the evaluation's MainKey column, the selection is cleared
        /// and a message names the window.
        /// </summary>
        private void AdditionalEvaluationCheckBeforeSelectCommandIsExecuted() =>
            this.BeforeSelectCommandIsExecuted += () =>
                {
                    if (this.Table.DataView != null && this.Table.DataView.Table.Columns.Contains("xInfoAusw")
                        && !this.Table.DataView.Table.Columns.Contains(this.Evaluation.MainKey))
                    {
                        this.Dialog.Message = Resources._t0732_auswertung_nr_fehlt + Environment.NewLine + Environment.NewLine + this.Window.Title;
                        this.SelectedRowView = null;
                    }
                };

        private void ResetSearchInputCommand_Execute(object parameter) => this.ClearSearchValues();

        private void TagValueChangedCommand_Execute(object parameter)
        {
            if (parameter is UserTagModel selectedtag)
            {
                // Selects only the given tag and clears all others, while the per-tag handler is
                // suppressed. Then one composite search runs that does not offer master data.
                // Unlike a tag toggle, it keeps the current search inputs.
                this._canUpdateTag = false;
                selectedtag.IsSelected = true;
                foreach (UserTagModel tag in this.UserTags.Where(x => x != selectedtag))
                {
                    tag.IsSelected = false;
                }
                this.StartSearch(null, 0, true, false);
                this._canUpdateTag = true;
            }
        }

        #endregion Commands

        #endregion Methods

        #region Nested Types

        /// <summary>
        /// Holds what a refresh needs: the fields and composite flag of the last successful search,
        /// and the last value checked with its validity.
        /// </summary>
        private struct SavedSearchValues
        {
            public IEnumerable<string> Fields;
            public bool IsComposite;
            public bool IsLatest;
            public object latestProposedValue;
        }

        #endregion Nested Types
    }
}
