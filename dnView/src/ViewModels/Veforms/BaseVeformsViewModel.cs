using pelveRel;
using pelveRel.DDFactory;
using fenvoBex.Models;
using garraTro.Enums.Mention;
using dnI18n.Properties;
using zaldeTra;
using zaldeTra.Services;
using dnView.Services;
using dnView.Views.Contents.Voreinstellungen;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Interfaces;
using solvaFen.Models;
using solvaFen.Models.Voreinstellungen;
using ExeStart;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Threading;

namespace dnView.ViewModels.Veforms
{
    internal abstract class BaseVeformsViewModel : BaseViewModel, IVeformViewModel
    {
        #region Delegates
        protected delegate PresetChangerModel OnRequestingToSaveVe();
        protected delegate void OnVERequestSucceded(PresetChangerModel preset);
        #endregion

        #region Felder
        //_fireValueChange
        //  Schützt vor Endlosreaktion bei Änderung der Wertigkeit innerhalb des PropertyChange-
        //  Events.
        private bool _fireValueChange = true;
        //_isLoadingFaulted
        //  Wird beim ersten fehlgeschlagenen Ladevorgang auf true gesetzt. Weitere Ladevorgänge werden dann übersprungen.
        private bool _isLoadingFaulted = false;
        //_isLocked
        //  true, wenn die Voreinstellungen von einem anderen Benutzer blockiert sind.
        private bool _isLocked = false;
        // SelectedMenu : VEMenuModel
        //  zeigt auf das aktuell markierte Menü
        private VEMenuModel _selectedMenu = null;
        //_isExclusive
        //  Das Fenster muss exklusiv geöffnet sein.
        private bool _isExclusive = false;
        //_manualVeSaveFunctions
        //  Speicherfunktionen für Voreinstellungen, die nicht über ein einzelnes Bedienelement
        //  gespeichert werden.
        private readonly Dictionary<int, OnRequestingToSaveVe> _manualVeSaveFunctions = new Dictionary<int, OnRequestingToSaveVe>();
        //_idsToSave
        //  Beinhaltet alle ids, die auf verändert gestellt wurden - sind letztendlich jene, 
        //  die bei Speicherung an die Datenbank weitergeleitet werden.
        private readonly Dictionary<int, VEControlModel> _idsToSave = new Dictionary<int, VEControlModel>();
        //_presetsIdList
        //  Beinhaltet die IDs aller Presets-Controls innerhalb der Presets-Strukturen. 
        //  Der Wert "Bool" gibt an, welche IDs bereits fertig geladen wurden. So kann festgestellt
        //  werden, ob alle Controls im Presets-Strukturen fertig abgearbeitet sind.
        private ConcurrentDictionary<int, bool> _presetsIdList;
        //_mainThreadDispatcher
        //  Hilft single-Threads immer auf die UI-Thread zurückzubringen.
        //  gesetzt in LoadTable.
        private System.Windows.Threading.Dispatcher _mainThreadDispatcher;
        #endregion

        #region Konstruktor
        protected BaseVeformsViewModel() => TableFilterCommand = new DelegateCommand(FilterCommand_ExecuteAsync);
        #endregion

        #region Eigenschaften
        public bool IsSilent { get; set; }
        //CallFromFoxPro : bool
        //  Wenn von einer stark alten Maske gerufen wird, kann dies auf true gesetzt werden.
        public bool CallFromFoxPro { get; set; }
        /// <summary>
        /// Wird aufgerufen, sobald alle Voreinstellungswerte aus der Datenbank geladen wurden.
        /// </summary>
        public Action AfterPresetsAreSuccessfullyLoaded { get; set; }
        /// <summary>
        /// Zugriff auf die Voreinstellungen in der Datenbank; wird in LoadTable erzeugt, falls null.
        /// </summary>
        protected IDDVe Voreinstellung { get; set; }
        /// <summary>
        /// ID, unter der die Voreinstellungen für andere Benutzer blockiert werden (0 = keine Blockierung).
        /// </summary>
        protected int BlockID { get; set; }
        /// <summary>
        /// Die Menüs mit ihren Voreinstellungen.
        /// </summary>
        public IList<VEMenuModel> VeMenues { get; set; }
        // SelectedMenu : VEMenuModel
        //  Wird jedesmal gesetzt, wenn ein Menü ausgewählt wird.
        public VEMenuModel SelectedMenu
        {
            get => _selectedMenu;
            set
            {
                VEControlModel veFocusModel;
                // Wenn ein neues Menü gewählt wird, schalte IsSelected im alten MenuModel aus und im neuen an.
                if (_selectedMenu != value && _selectedMenu != null)
                {
                    _selectedMenu.IsSelected = false;
                    if (value != null) value.IsSelected = true;
                }
                _selectedMenu = value;
                OnPropertyChanged(nameof(SelectedMenu));
                // Fokus auf das erste Eingabe-Controlmodel im Menü, wenn es editierbar ist
                veFocusModel = value?.Presets?.FirstOrDefault(IsModelVeInput);
                // The comparison with false also skips a missing model.
                if (veFocusModel?.IsDisabled == false) veFocusModel.IsFocused = true;
            }
        }
        #endregion

        #region Funktionen
        #region Überschreibbare Hooks
        /// <summary>
        /// Prüft die Eingaben vor der Speicherung in die Datenbank.
        /// </summary>
        /// <returns></returns>
        protected virtual bool Validate() => true;
        /// <summary>
        /// Ermöglicht Unterklassen, ein Bedienelement vor dem Laden seines Wertes anzupassen.
        /// </summary>
        /// <param name="veKey">die ID der Voreinstellung</param>
        /// <param name="veModel">das Bedienelement</param>
        protected virtual void InitVeModel(int veKey, VEControlModel veModel) { }
        /// <summary>
        /// Wird gerufen, sobald der Wert des Bedienelements aus der Datenbank geladen wurde.
        /// </summary>
        /// <param name="veKey">die ID der Voreinstellung</param>
        /// <param name="veModel">das Bedienelement</param>
        protected virtual void OnVeValueInitialized(int veKey, VEControlModel veModel) { }
        /// <summary>
        /// Wird gerufen, wenn das Bedienelement einen neuen Wert bekommt.
        /// </summary>
        /// <param name="veModel"></param>
        protected virtual void OnVeValueChanged(VEControlModel veModel) { }
        /// <summary>
        /// Hook, bevor die Voreinstellungen aus der Datenbank geladen werden.
        /// </summary>
        protected virtual void OnStartRequestingValues() { }
        #endregion

        #region Laden
        /// <summary>
        /// Lädt die Voreinstellungen und initialisiert das Fenster.
        /// </summary>
        public void LoadTable(bool userSettingsIgnore = false)
        {
            if (Voreinstellung == null) Voreinstellung = DDFactoryVe.CreateVe(VoreinstellungGruppe.Voreinstellung, true);
            _mainThreadDispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
            var exclusiveState = DialogService.AskReadModeOnExclusivViewOpen(Window.Title);

            // Exklusivitätstest und ggfs. Lesemodus
            if (exclusiveState.HasFlag(DialogService.ExclusiveMode.IsExclusive))
            {
                _isExclusive = true;
                // A window opened exclusively elsewhere loads nothing when the user did not accept
                // read-only mode. In that case the whole block below is skipped.
                IsSilent = !exclusiveState.HasFlag(DialogService.ExclusiveMode.AcceptedReadOnly);
                if (!IsSilent) _mainThreadDispatcher.BeginInvoke(() =>
                {
                    SetDisableStateOnAllControls(true);
                    Window.CanRefresh = true;
                });
            }
            if (IsSilent == false)
            {
                // The completion list must be built before any load task starts. Otherwise
                // OnCompletionTask could find an empty dictionary and invoke the callback too
                // early or not at all.
                InitPresetListForCompletionCheck(VeMenues);
                if (BlockID != 0 && _isExclusive == false) TryToBlockVE();

                AppZeitmessung.Start(Window.Id, "STARTUP");
                OnStartRequestingValues();
                _ = Task.Run(async () =>
                {
                    AppZeitmessung.Start(Window.Id, "InitializePresetsAsync");
                    await InitializePresetsAsync(VeMenues);
                    AppZeitmessung.Stop(Window.Id, "InitializePresetsAsync");
                }).ContinueWith(OnLoadingTaskFailed, TaskContinuationOptions.OnlyOnFaulted);
                InitializeMode();
                InitializeWindow();

                // erstes Menü auswählen
                var firstMenu = VeMenues.FirstOrDefault();
                SelectedMenu = firstMenu;
                firstMenu.IsSelected = true;
            }
        }
        #endregion

        #region Hilfsfunktionen zum Laden
        /// <summary>
        /// Initialisiert rekursiv alle Bedienelemente der Menüs.
        /// </summary>
        /// <param name="veMenues">die Menüs</param>
        private async Task InitializePresetsAsync(IEnumerable<IBaseMenuModel> veMenues)
        {
            foreach (VEMenuModel menu in veMenues)
            {
                menu.Command = NavigateCommand;
                
                if (menu.Presets?.Count > 0)
                    foreach (VEControlModel veModel in menu.Presets)
                        InitializeVeModel(veModel, menu);
                
                // gibt es ein Untermodel, rufe diese Funktion rekursiv auf
                if (menu.SubMenues?.Count > 0)
                    await InitializePresetsAsync(menu.SubMenues);
            }
        }
        /// <summary>
        /// Initialisiert ein Bedienelement und lädt seinen Wert asynchron aus der Datenbank.
        /// </summary>
        /// <param name="veModel">das Bedienelement</param>
        /// <param name="containingMenu">Das zugehörige Menü.</param>
        private void InitializeVeModel(VEControlModel veModel, VEMenuModel containingMenu)
        {
            if (IsModelVeInput(veModel))
            {
                var ct = veModel.ControlType;
                // hole für Controlgroup die veModels
                if (veModel.Controls?.Count > 0 ||
                    ct == ControlTypeCode.GroupRadio)
                {
                    // A container of any kind passes its children on recursively. A radio group
                    // skips its direct children and initializes their children instead.
                    foreach (VEControlModel innerVeModel in veModel.Controls)
                        if (veModel.ControlType != ControlTypeCode.GroupRadio)
                            // rekursiver Aufruf
                            InitializeVeModel(innerVeModel, containingMenu);
                        else if (innerVeModel.Controls != null)
                            foreach (VEControlModel innerInnerVeModel in innerVeModel.Controls)
                                InitializeVeModel(innerInnerVeModel, containingMenu);
                }
                else
                {
                    if (string.IsNullOrEmpty(veModel.Caption) &&
                        veModel.IsCaptionVisible && IsModelVeInput(veModel))
                        veModel.Caption = CaptionService.GetVeCaption(veModel.VEID);
                    
                    // ist keine Eingabemaske gesetzt, eine Default-Maske erzeugen.
                    if (string.IsNullOrWhiteSpace(veModel.InputMask))
                        ControlModelService.GenerateControlModelInputMask(veModel);
                    // Presets are marked as new only when the count of marked versions is
                    // positive.
                    if (DDve._ve831LetzteVeMarkieren > 0)
                        EyecatchPreset(veModel);
                    InitVeModel(veModel.VEID, veModel);

                    // Task zur Abrufung des Wertes aus der Datenbank
                    _ = Task.Run(() =>
                    {
                        // Once any load has failed, tasks that start later skip their database
                        // access.
                        if (_isLoadingFaulted) return;

                        if (veModel.SaveToDb)
                        {   // Datenbankzugriffe nacheinander ausführen
                            // VeMenues doubles as the lock object. Every GetVe call from these
                            // tasks and from RequestVeValue runs one at a time, even though each
                            // control starts its own task.
                            lock (VeMenues)
                            {
                                AppZeitmessung.Start(Window.Id, "Veforms.GetVeDbValue");
                                var vePreset = Voreinstellung.GetVe(veModel.VEID);
                                AppZeitmessung.Stop(Window.Id, "Veforms.GetVeDbValue");

                                ControlModelService.ApplyValuesFromPresetChangerModelToVeModel(vePreset, veModel);
                            }
                        }
                        // Lager-Dropdowns extra befüllen
                        if (veModel.ControlType == ControlTypeCode.DropdownStock && veModel.StockModel is StockControlModel stockModel)
                        {
                            ControlModelService.FillStockModel(stockModel);
                            // bei leerem Wert das erste Lager vorbelegen.
                            if (veModel.Value is string value && string.IsNullOrWhiteSpace(value))
                                veModel.Value = stockModel.Stocks.FirstOrDefault()?.Bezeichnung;
                        }
                        // veModel.Value aus der Datenbank ist fertig initialisiert
                        _fireValueChange = false;
                        OnVeValueInitialized(veModel.VEID, veModel);
                        _fireValueChange = true;

                        // The backup is taken after the hook, so any value the hook adjusts
                        // becomes the baseline for comparison. A later edit back to this value
                        // removes the entry from _idsToSave again.
                        veModel.BackupValue = veModel.Value;

                        // The handler is attached only after the value is loaded and backed up.
                        // Loading itself therefore never marks a preset as changed.
                        veModel.PropertyChanged += VeModelPropertyChanged;
                    }).ContinueWith(t =>
                    {
                        // This continuation runs for every outcome. Only a clean run counts toward
                        // completion, and only a fault reports an error. A cancelled task is
                        // ignored.
                        switch (t.Status)
                        {
                            case TaskStatus.RanToCompletion:
                                OnCompletionTask(veModel.VEID);
                                break;
                            case TaskStatus.Faulted:
                                OnLoadingTaskFailed(t);
                                break;
                        }
                    });
                }
            }
        }
        private void InitializeMode()
        {
            User.CanEdit = false;
            User.CanQuit = true;
            User.IsAllowedToEdit = true;
            User.DisableChangeTriggers = true;
            User.IsAllowedToDesign = false;
            User.CanFilter = true;
        }
        private void InitializeWindow()
        {
            // A missing window model is created with defaults before the view settings are
            // applied.
            if (Window == null)
                Window = new WindowModel(ClassFile, "", "", "", "", true, true, true, "", "");
            Window.IsHeaderVisible = true;
            Window.IsFooterVisible = true;
            Window.ViewType = ViewTypeCode.PresetJson;
            Window.IsModeIconVisible = true;
            Window.CanRefresh = false;
            Window.IsSettingsMenuItemVisible = false;
            ContentView = new BaseVeView();
        }
        /// <summary>
        /// Merkt geänderte Werte zur Speicherung vor.
        /// </summary>
        private void VeModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var veModel = sender as VEControlModel;
            if (e.PropertyName == nameof(VEControlModel.Value) && // nur wenn sich ein Wert verändert hat,
                _fireValueChange && veModel != null) // und der Changetrigger scharf geschaltet wurde
            {
                // The flag blocks nested reactions while OnVeValueChanged writes to other models.
                _fireValueChange = false;
                OnVeValueChanged(veModel);
                if (veModel.SaveToDb && veModel.Include)
                {
                    var isValueEqual = ValueService.IsValueEqual(veModel.Value, veModel.BackupValue, veModel.ValueType);
                    // An ID stays in the save list only as long as its value differs from the
                    // backup. Undoing an edit removes it, and User.CanSave follows the count.
                    if (!_idsToSave.ContainsKey(veModel.VEID) && !isValueEqual)
                        _idsToSave.Add(veModel.VEID, veModel);
                    else if (_idsToSave.ContainsKey(veModel.VEID) & isValueEqual)
                        _ = _idsToSave.Remove(veModel.VEID);
                    User.CanSave = _idsToSave.Count > 0;
                }
                _fireValueChange = true;
            }
        }
        #endregion
        #endregion

        #region Ereignishandler
        #region Menüleiste

        protected override void SaveCommand_Execute(object parameter) => SavePresets();

        protected override void ConfirmCommand_Execute(object parameter)
        {
            var updateSuccess = true;
            // The window closes only when there was nothing to save or the save succeeded.
            if (User.CanSave)
                updateSuccess = SavePresets();
            if (updateSuccess)
            {
                User.CanSave = false;
                Window.CanClose = true;
                DialogResult = true;
            }
        }

        protected override void CancelCommand_Execute(object parameter)
        {   // ungespeicherte Änderungen vor dem Schließen speichern
            // Cancelling still attempts to save pending changes. The changes are dropped
            // regardless of the outcome.
            if (User.CanSave) SavePresets();
            User.CanSave = false;
            base.CancelCommand_Execute(parameter);
        }

        protected override void RefreshCommand_Execute(object parameter)
        {
            // A locked state takes precedence over exclusive mode in a refresh.
            if (_isLocked && BlockID != 0)
            {   // erneut versuchen, die Voreinstellungen zu blockieren
                TryToBlockVE();
            }
            else if (_isExclusive)
            {   // nur fortfahren, wenn keine andere wichtige Ansicht offen ist
                // Leaving exclusive read mode is allowed only when no other important view is
                // open.
                if (ViewStack.IsImportantViewOpen())
                {
                    Dialog.Message = Resources._t0500_funktion_muss_exklusiv_ausgefuehrt_werden;
                    return;
                }
                SetDisableStateOnAllControls(false);
                _isExclusive = false;
                TryToBlockVE();
            }
        }
        #endregion

        #region Tabellenfilter

        protected override void KeyCommand_Execute(object parameter)
        {
            base.KeyCommand_Execute(parameter);
            InputService.CheckAndHandleFilterKeyInput(this, parameter as KeyGesture);
        }

        protected virtual async void FilterCommand_ExecuteAsync(object parameter)
        {
            if (parameter is not TableFilterCode filterCode) return;
            // erst filtern, wenn sich die Eingabe 250 ms nicht geändert hat
            if (filterCode != TableFilterCode.Column && !string.IsNullOrWhiteSpace(FilterText))
            {
                var startLength = FilterText.Length;
                // This is a debounce. Filtering happens only if the text length is still the same
                // after 250 ms, so a newer keystroke lets the older call drop out.
                await Task.Delay(250);
                if (startLength == FilterText.Length)
                {
                    AppZeitmessung.Start(Window.Id, "Filter");
                    // aufteilen nach Leerzeichen
                    var filterChunks = FilterText.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    FilterPresetControls(filterChunks);
                    AppZeitmessung.Stop(Window.Id, "Filter");
                }
            }
            else
            {
                // The column filter or empty text resets the filter. Called with no chunks,
                // FilterPresetControls shows every control and label.
                FilterPresetControls();
                FilterText = string.Empty;
            }
        }
        #endregion

        protected override void NavigateCommand_Execute(object parameter)
        {
            // Im Falle eines Klickens auf ein Menu mit VEModels wechsele zu diesem, sonst zum ersten Untermenü mit VEModels
            var menu = parameter as VEMenuModel;
            if (menu != null && SelectedMenu != menu)
            {
                if (menu.Presets?.Count > 0)
                    SelectedMenu = menu;
                else if (menu.SubMenues?.Count > 0)
                {
                    // The jump goes to the first direct submenu that has presets. Deeper levels
                    // are not searched.
                    var subMenu = menu.SubMenues.FirstOrDefault(x => ((VEMenuModel)x).Presets?.Count > 0);
                    if (subMenu is VEMenuModel veModel)
                        SelectedMenu = veModel;
                }
            }
        }

        protected override void CloseCommand_Execute(object parameter)
        {
            base.CloseCommand_Execute(parameter);
            // The block is released only when the base close actually allows closing.
            if (Window.CanClose) Voreinstellung.DiscardBlock();
        }
        #endregion

        public IEnumerable<VEControlModel> GetModelsByCaption(string caption)
        {
            Init(null);
            return GetModelsByCaption(caption, VeMenues);
        }

        private IEnumerable<VEControlModel> GetModelsByCaption(string caption, IEnumerable<IBaseMenuModel> menues)
        {
            // The caption is lowercased once here, and each model caption is lowercased before
            // comparing, so the search ignores case.
            caption = caption?.ToLower();

            var results = new List<VEControlModel>();
            foreach (VEMenuModel menu in menues)
            {
                // Durchlaufe die Submenüs rekursiv
                if (menu.SubMenues is not null && menu.SubMenues.Count > 0)
                {
                    // A menu with submenus contributes only the results of its submenus, never its
                    // own presets.
                    results.AddRange(GetModelsByCaption(caption, menu.SubMenues));
                    continue;
                }

                if (menu.Presets is null) continue;

                foreach (var model in menu.Presets.IterateControlModels())
                {
                    if (model.Caption != null && (model.Caption.ToLower().Contains(caption) || model.Caption.ToLower() == caption))
                        results.Add(model);
                }
            }

            return results;
        }

        public IDictionary<string, List<VEControlModel>> GetModelsAndParentCaptionByCaption(string caption)
        {
            Init(null);
            return GetModelsAndParentCaptionByCaption(caption, VeMenues);
        }

        private IDictionary<string, List<VEControlModel>> GetModelsAndParentCaptionByCaption(string caption, IEnumerable<IBaseMenuModel> menues)
        {
            caption = caption?.ToLower();

            var results = new Dictionary<string, List<VEControlModel>>();
            foreach (VEMenuModel menu in menues)
            {
                var childs = new List<VEControlModel>();

                // Durchlaufe die Submenüs rekursiv
                if (menu.SubMenues is not null && menu.SubMenues.Count > 0)
                {
                    results.AddRange(GetModelsAndParentCaptionByCaption(caption, menu.SubMenues));
                }
                else if (menu.Presets is not null)
                {
                    foreach (var model in menu.Presets.IterateControlModels())
                    {
                        if (model.Caption != null && (model.Caption.ToLower().Contains(caption) || model.Caption.ToLower() == caption))
                            childs.Add(model);
                    }
                }

                // Every menu adds its caption as a key, even with an empty list. Dictionary.Add
                // throws if two menus share a caption.
                results.Add(menu.Caption, childs);

            }

            return results;
        }

        #region eigene Funktionen
        /// <summary>
        /// Ausführung der Speicherung der Veränderung.
        /// </summary>
        private bool SavePresets()
        {
            var returnValue = true;
            Dialog.Question = Resources._t0006_aenderungen_durchfuehren; // Veränderung durchführen
            // The save goes ahead only if the answer to the question just asked left DialogResult
            // true and Validate passes. Otherwise false is returned and nothing is saved.
            if (DialogResult == true && Validate())
            {
                var presetsToUpdate = _idsToSave.Values
                    .Select(x => new PresetChangerModel
                    {
                        ID = x.VEID,
                        ValueType = x.ValueType,
                        Value =
                            (x.ControlType == ControlTypeCode.IndexBox || x.ListValues != null) &&
                            x.FoxProStartIndex ?
                                (int)x.Value + 1 :
                                x.Value,
                    })
                .ToList();
                // Voreinstellungen der manuellen Speicherfunktionen hinzufügen
                foreach (var saveFunction in _manualVeSaveFunctions)
                {
                    // A null save function or a null result adds nothing to the save.
                    var presetModel = saveFunction.Value?.Invoke();
                    if (presetModel != null)
                    {
                        // A manual save function that leaves the ID at 0 gets the ID under which
                        // it was registered.
                        if (presetModel.ID == 0) presetModel.ID = saveFunction.Key;
                        presetsToUpdate.Add(presetModel);
                    }
                }
                pelveRel.DDretBool result = Voreinstellung.SaveVe(presetsToUpdate);
                if (result)
                {
                    User.CanSave = false;
                    // und Sicherung des neuen Wertes
                    foreach (var model in _idsToSave.Values)
                        model.BackupValue = model.Value;
                    // Backups are updated before the list is cleared, so the next edit is compared
                    // against the value just saved.
                    _idsToSave.Clear();
                    Dialog.Message = Config.DialogMessageChangesTakeAffectAfterRestart;
                }
                else
                {
                    returnValue = false;
                    Dialog.Warning = result.ecMessage;
                }
            }
            else returnValue = false;
            return returnValue;
        }
        /// <summary>
        /// Markiert Voreinstellungen der letzten Versionen als neu.
        /// </summary>
        /// <param name="model">das Bedienelement</param>
        private void EyecatchPreset(VEControlModel model)
        {
            // Worked example: with _ve831LetzteVeMarkieren = 10 the threshold is 2242, so IDs from
            // 2243 up are marked as new. A value of 0 or less never reaches this method, because
            // the caller skips the call.
            var firstNewVeId = 2252 - DDve._ve831LetzteVeMarkieren;
            if (model.VEID > firstNewVeId)
            {
                model.IsNew = true;
                if (User.CanDesign)
                    model.Description = model.VEID.ToString();
            }
        }
        /// <summary>
        /// Sucht rekursiv das Bedienelement zur angegebenen Voreinstellung.
        /// </summary>
        /// <param name="veKey">die ID der Voreinstellung</param>
        /// <param name="menues">die zu durchsuchenden Menüs, ohne Angabe alle</param>
        protected VEControlModel FindVeModel(int veKey, IEnumerable<IBaseMenuModel> menues = null)
        {
            VEControlModel veModel = null;
            foreach (VEMenuModel menu in menues ?? VeMenues)
            {
                // A menu with presets is searched only through its presets. Its submenus are
                // searched only when it has no presets.
                if (menu.Presets?.Count > 0)
                    veModel = ControlModelService.SearchVEModelID(menu.Presets, veKey);
                else if (menu.SubMenues != null && menu.SubMenues.Count > 0)
                    veModel = FindVeModel(veKey, menu.SubMenues);
                if (veModel != null) break;
            }
            return veModel;
        }
        /// <summary>
        /// Lädt den Wert einer Voreinstellung asynchron und registriert optional eine Speicherfunktion.
        /// </summary>
        /// <param name="id">Die ID der Voreinstellung</param>
        /// <param name="onRequestComplete">wird mit dem geladenen Wert aufgerufen</param>
        /// <param name="onRequestToSave">eine Funktion, die beim Speichern 
        /// aufgerufen wird.
        /// </param>
        protected void RequestVeValue(int id, OnVERequestSucceded onRequestComplete,
            OnRequestingToSaveVe onRequestToSave = null)
        {
            if (_isLoadingFaulted) return;
            // Dictionary.Add throws on a duplicate key, so each ID may be registered only once,
            // even with a null save function.
            _manualVeSaveFunctions.Add(id, onRequestToSave);

            _ = Task.Run(() =>
            {   // Datenbankzugriffe nacheinander ausführen
                lock (VeMenues)
                {
                    PresetChangerModel vePreset = null;
                    // For an ID of 0 or less no database access happens and the callback receives
                    // null.
                    if (id > 0)
                    {
                        AppZeitmessung.Start(Window.Id, "Veforms.GetVeDbValue");
                        vePreset = Voreinstellung.GetVe(id);
                        AppZeitmessung.Stop(Window.Id, "Veforms.GetVeDbValue");
                    }

                    onRequestComplete(vePreset);
                }
            }).ContinueWith(OnLoadingTaskFailed, TaskContinuationOptions.OnlyOnFaulted);
        }
        /// <summary>
        /// Blendet die Bedienelemente nach den Suchbegriffen ein oder aus. 
        /// Klein- und Großschreibung werden ignoriert.
        /// </summary>
        /// <param name="chunks">die Suchbegriffe</param>
        private void FilterPresetControls(params string[] chunks)
        {
            int chunkCount = chunks.Count();
            PredicateAllControls((veControl, menu) =>
            {
                // The call with a null control comes first for each menu and resets the menu
                // marker. The controls that follow can then set it again.
                if (veControl == null)
                    menu.Eyecatch = false;

                else if (IsModelVeInput(veControl))
                {
                    var showControl = FilterPresetControl(veControl, chunks);
                    if (showControl == true && menu.Eyecatch == false &&
                        chunkCount > 0) menu.Eyecatch = true;
                }
                else if (veControl.ControlType == ControlTypeCode.Label)
                    veControl.IsVisible = chunks.Count() == 0;
            });
        }
        // Ablauf die Predikatsfunktion für jede Preset-Control
        private void PredicateAllControls(Action<VEControlModel, VEMenuModel> predicate,
            bool includeMenu = true, IEnumerable<IBaseMenuModel> menues = null)
        {
            foreach (VEMenuModel menu in menues ?? VeMenues)
            {
                if (includeMenu)
                    predicate(null, menu);
                // For each menu the predicate gets the null call first (when includeMenu is set),
                // then every control, then the submenus recursively.
                if (menu.Presets?.Count > 0)
                    foreach (VEControlModel presetDataRowControl in menu.Presets.IterateControlModels())
                        predicate(presetDataRowControl, menu);
                if (menu.SubMenues != null && menu.SubMenues.Count > 0)
                    PredicateAllControls(predicate, includeMenu, menu.SubMenues);
            }
        }
        /// <summary>
        /// Im Falle einer Eingabe in das Suchfeld wird jedes Control auf Sichtbarkeit
        ///  untersucht.
        /// </summary>
        /// <param name="model">das zu kontrollierende Control</param>
        /// <param name="chunks">Die Filterbausteine - durch Leerzeichen unterschiedene Strings</param>
        /// <returns></returns>
        private bool FilterPresetControl(ControlModel model, string[] chunks)
        {   // wenn kein Chunk enthalten ist, schalt die Visibility auf.
            // When chunks are given but the caption is empty, the visibility of the control stays
            // as it was.
            if (chunks.Count() == 0) model.IsVisible = true;
            // sollte ein Caption vorhanden sein, muss jeder Chunk darin enthalten sein.
            else if (!string.IsNullOrWhiteSpace(model.Caption))
            {
                var loweredCaption = model.Caption.ToLower();
                // All chunks must occur in the caption, in any order. "a b" matches "b x a" but
                // not "a x".
                var allChunkExist = false;
                foreach (var chunk in chunks)
                {
                    if (loweredCaption.Contains(chunk.ToLower()))
                        allChunkExist = true;
                    else
                    {
                        allChunkExist = false;
                        break;
                    }
                }
                model.IsVisible = allChunkExist;
            }
            return model.IsVisible;
        }
        /// <summary>
        /// Gibt an, ob das Control eine Eingabe ist (kein Label, Link oder Bild).
        /// </summary>
        private bool IsModelVeInput(VEControlModel veModel) =>
            veModel.ControlType != ControlTypeCode.Label &&
            veModel.ControlType != ControlTypeCode.Link &&
            veModel.ControlType != ControlTypeCode.Image;
        private void OnLoadingTaskFailed(Task faultedTask)
        {
            Logger<BaseVeformsViewModel>.Error(faultedTask.Exception);
            // Every fault is logged, but only the first one sets the flag and shows the dialog.
            // The dialog is sent to the dispatcher captured in LoadTable, because this method runs
            // on pool threads.
            if (!_isLoadingFaulted)
            {   // Fehlermeldung nur einmal im UI-Thread anzeigen
                _isLoadingFaulted = true;
                _mainThreadDispatcher.BeginInvoke(() =>
                {
                    DialogService.ShowFatalErrorMessage(faultedTask.Exception);
                    Window.CanClose = true;
                });
            }
        }
        private void OnCompletionTask(int vEID)
        {
            // IDs that are unknown or already marked are ignored, so a second completion for the
            // same ID cannot trigger the callback twice. The callback fires once, when the last
            // pending ID turns true, and it runs on the background thread of the continuation.
            if (_presetsIdList.ContainsKey(vEID) && _presetsIdList[vEID] == false)
            {   // als geladen markieren
                _presetsIdList[vEID] = true;
                if (_presetsIdList.Values.All(x => x))
                    // das war die letzte Voreinstellung
                    AfterPresetsAreSuccessfullyLoaded?.Invoke();
            }
        }
        private void InitPresetListForCompletionCheck(IEnumerable<IBaseMenuModel> veMenues)
        {
            // The list is rebuilt on every LoadTable, which discards the state of earlier loads.
            _presetsIdList = new ConcurrentDictionary<int, bool>();
            foreach (VEMenuModel menu in veMenues)
            {
                if (menu.Presets?.Count > 0)
                    foreach (VEControlModel innerVeModel in menu.Presets)
                        SetPresetValues(innerVeModel);

                // gibt es ein Untermodel, rufe diese Funktion rekursiv auf
                if (menu.SubMenues?.Count > 0 && menu.SubMenues is List<VEMenuModel> subList)
                    InitPresetListForCompletionCheck(subList);
            }
        }
        // füge dem Kollektionsobjekt die neue Presetsid hinzu, für Controlgroups die ihrer veModels
        // (wie InitializeVeModel sie initialisiert).
        private void SetPresetValues(VEControlModel veModel)
        {
            if (veModel.Controls?.Count > 0 ||
                veModel.ControlType == ControlTypeCode.GroupRadio)
            {
                foreach (VEControlModel innerVeModel in veModel.Controls)
                    if (veModel.ControlType != ControlTypeCode.GroupRadio)
                        SetPresetValues(innerVeModel);
                    else if (innerVeModel.Controls != null)
                        foreach (VEControlModel innerInnerVeModel in innerVeModel.Controls)
                            SetPresetValues(innerInnerVeModel);
            }
            // An ID that occurs more than once is counted only once, so a single completion marks
            // it as loaded.
            else if (!_presetsIdList.Keys.Contains(veModel.VEID))
                _ = _presetsIdList.TryAdd(veModel.VEID, false);
        }
        private void SetDisableStateOnAllControls(bool disable)
        {   // bereits deaktivierte Controls bleiben beim Freigeben deaktiviert
            PredicateAllControls((veModel, _) =>
            {
                // IgnoreDisableChange records controls that were already disabled before locking.
                // Unlocking later skips them.
                if (disable && veModel.IsDisabled)
                    veModel.IgnoreDisableChange = true;

                if (disable || !veModel.IgnoreDisableChange)
                    veModel.IsDisabled = disable;
            }, false);
            User.CanLookup = disable;
        }

        /// <summary>
        /// The call is queued on the dispatcher of the calling thread, so the block attempt runs
        /// after the current UI work has finished.
        /// </summary>
        private void TryToBlockVE() =>
            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(() =>
            {
                if (!_isLoadingFaulted)
                {
                    Window.IsBusy = true;
                    var result = Voreinstellung.TryBlockVeID(BlockID);
                    Window.IsBusy = false;
                    if (result)
                    {
                        // Controls are re-enabled only when this attempt follows an earlier lock
                        // by another user.
                        if (_isLocked)
                        {
                            SetDisableStateOnAllControls(false);
                            Window.CanRefresh = false;
                        }
                        User.IsAllowedToEdit = true;
                        _isLocked = false;
                    }
                    else
                    {
                        var errExit = false;
                        // These message IDs are treated as a lock held by someone else, which
                        // switches to read mode. Any other failure is logged and allows the window
                        // to close.
                        if (result.enMessageId.In(600, 649, 648))
                        {   // es wird in den Lesemodus umgeschaltet, wenn jemand anderes dieses Fenster blockiert hält.
                            _isLocked = true;
                            SetDisableStateOnAllControls(true);
                            Window.CanRefresh = true;
                            User.IsAllowedToEdit = false;
                        }
                        else
                        {
                            Logger<BaseVeformsViewModel>.Error(result.eExeption);
                            errExit = true;
                        }

                        Dialog.Warning = result.ecMessage;
                        if (errExit) Window.CanClose = true;
                    }
                }
            });
        #endregion
    }
}
