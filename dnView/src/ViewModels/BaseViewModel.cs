/*
 * Serves as the abstract base for view models that bind a window to data rows, user permission
 * flags and control lists. The constructor wires each standard command to a handler, most of them
 * virtual, and binds F1, Return and Escape to KeyCommand_Execute. It also runs global startup once
 * for the first non-dialog instance. Key presses are dispatched by the User flags to help, edit,
 * select or cancel. The mode handlers (New, Edit, Design, Drucken) only switch User flags, while
 * Cancel and Confirm set DialogResult and Window.CanClose. Closing goes CloseView, then
 * CloseCommand_Execute, then ClosingCommand_Execute, which saves changed settings, deletes temp
 * files, fires AfterClosingCommandIsExecuted and removes Window.Id from ViewStack.
 */
using pelveRel;
using fenvoBex;
using pelveRel.DDFactory;
using priteTor;
using dnView.Services;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Interfaces;
using solvaFen.Models;
using dnViewFactory;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Input;
using dnView.ViewModels;
using dnView.ViewModels.Dialogs;
using dnView.ViewModels.Informs;
using dnView.ViewModels.Liforms;

namespace dnView.ViewModels
{
    public abstract partial class BaseViewModel : NotifyPropertyChanged, IViewModel
    {
        #region Properties
        /// <summary>
        /// Filled by SetClassFile with the source path of the code that calls it.
        /// </summary>
        public string ClassFile { get; set; }
        public UserModel User { get; set; } = new UserModel();
        /// <summary>
        /// Both version strings are copied from ExeStart.AppGlob when each instance is created, so
        /// later changes to AppGlob do not reach an existing view model.
        /// </summary>
        public string MentionVersion { get; set; } = ExeStart.AppGlob.MentionVersion;
        public string DbVersion { get; set; } = ExeStart.AppGlob.MentionDatabase;
        public WindowModel Window { get; set; } = new WindowModel("", "", "", "", "", true, true, true, "", "");
        /// <summary>
        /// Filled by AddKeyBindings; each binding routes a key gesture to KeyCommand with the
        /// gesture as its parameter.
        /// </summary>
        public InputBindingCollection InputKeyBinding { get; set; } = new InputBindingCollection();
        /// <summary>
        /// Combined with Window.Id in HelpCommand_Execute to build the help link.
        /// </summary>
        public int HelpContextID { get; protected set; }
        public TableModel Table { get; set; }
        public string FilterText
        {
            get => _filterText;
            set
            {
                _filterText = value;
                OnPropertyChanged(nameof(FilterText));
            }
        }
        public DialogModel Dialog { get; set; } = new DialogModel();
        public ProgressModel Progress { get; set; } = new ProgressModel();
        public bool IsDialog { get; set; }
        public object ContentView { get; set; }
        public bool IsCardsViewEnabled { get; set; }
        public bool IsTableDropDownEnabled { get; set; }
        public bool IsFirstControlFocused
        {
            get => _isFirstControlFocused;
            set
            {
                _isFirstControlFocused = value;
                OnPropertyChanged(nameof(IsFirstControlFocused));
            }
        }
        public bool IsFilterControlFocused
        {
            get => _isFilterControlFocused;
            set
            {
                _isFilterControlFocused = value;
                OnPropertyChanged(nameof(IsFilterControlFocused));
            }
        }

        /// <summary>
        /// The setter calls UpdateDynamicDataRowValuesBeforeCurrentRowChange with the incoming row
        /// while _currentRow still holds the old one, so an override can see both rows. Only then
        /// does it store the new row, refresh the caption and notify.
        /// </summary>
        public virtual DataRow CurrentRow
        {
            get => _currentRow;
            set
            {
                // DataRow does not overload ==, so this is a reference check: assigning the same
                // row object again does nothing, not even PropertyChanged. Use
                // RaiseCurrentRowPropertyChangedEvent when a row's values change in place.
                if (_currentRow == value)
                    return;

                UpdateDynamicDataRowValuesBeforeCurrentRowChange(value);

                _currentRow = value;

                // The == true comparison turns a null row into false, so clearing CurrentRow
                // leaves the previous additional caption in place. An empty
                // _additionalCaptionColumnName turns the caption feature off.
                if (!string.IsNullOrWhiteSpace(_additionalCaptionColumnName)
                    && _currentRow?.Table.Columns.Contains(_additionalCaptionColumnName) == true)
                {
                    // The as cast gives null for DBNull.Value or any non-string column value, so
                    // such rows clear the caption.
                    Window.RightContentAdditionalCaption = _currentRow[_additionalCaptionColumnName] as string;
                }

                // The callback runs only for a real row, but PropertyChanged below is raised for
                // null as well.
                if (value != null)
                {
                    AfterCurrentRowIsChanged?.Invoke();
                }

                OnPropertyChanged(nameof(CurrentRow));
            }
        }
        /// <summary>
        /// Unlike CurrentRow, this setter does not compare values, so assigning the same row still
        /// raises PropertyChanged.
        /// </summary>
        public virtual DataRow LookupRow
        {
            get => _lookupRow;
            set
            {
                _lookupRow = value;
                OnPropertyChanged(nameof(LookupRow));
            }
        }
        public bool HideSearchLayer
        {
            get => _hideSearchLayer;
            set
            {
                _hideSearchLayer = value;
                OnPropertyChanged(nameof(HideSearchLayer));
            }
        }
        /// <summary>
        /// Null means undecided. For dialogs, ClosingCommand_Execute turns a null into false, so a
        /// dialog that is closed any other way reports a cancel.
        /// </summary>
        public bool? DialogResult
        {
            get => _dialogResult;
            set
            {
                _dialogResult = value;
                OnPropertyChanged(nameof(DialogResult));
            }
        }
        /// <summary>
        /// A plain auto-property without change notification, so replacing the list does not
        /// refresh bindings.
        /// </summary>
        public IList<ErrorModel> ErrorList { get; set; }
        public IList<ControlModel> ViewControls
        {
            get => _viewControls;
            set
            {
                _viewControls = value;
                OnPropertyChanged(nameof(ViewControls));
            }
        }
        public InfoModelList HeaderInfoBox { get; set; }
        public InfoModelList FooterInfoBox
        {
            get => _footerInfoBox;
            set
            {
                _footerInfoBox = value;
                OnPropertyChanged(nameof(FooterInfoBox));
            }
        }
        public TreeModel Tree
        {
            get => _tree;
            set
            {
                _tree = value;
                OnPropertyChanged(nameof(Tree));
            }
        }
        public IList<ControlModel> LookupControls
        {
            get => _lookupControls;
            set
            {
                _lookupControls = value;
                OnPropertyChanged(nameof(LookupControls));
            }
        }
        public bool IsUnitTestModus { get; set; } = false;
        /// <summary>
        /// Together with _dataHasChanged, this decides whether closing shows the restart notice.
        /// </summary>
        public bool IsChangedDataNoticeEnabled { get; set; }

        #endregion

        #region Events

        /// <summary>
        /// Assignable callbacks. In this class AfterClosingCommandIsExecuted runs near the end of
        /// closing and AfterCurrentRowIsChanged runs after a non-null row is set; both are skipped
        /// when unassigned.
        /// </summary>
        public Action BeforeDeleteCommandIsExecuted { get; set; }
        public Action BeforeSaveCommandIsExecuted { get; set; }
        public Action AfterSaveCommandIsExecuted { get; set; }
        public Action AfterClosingCommandIsExecuted { get; set; }
        public Action AfterCurrentRowIsChanged { get; set; }

        #endregion

        #region Commands

        public DelegateCommand KeyCommand { get; set; }
        public DelegateCommand SaveCommand { get; set; }
        public DelegateCommand NewCommand { get; set; }
        public DelegateCommand LookupCommand { get; set; }
        public DelegateCommand EditCommand { get; set; }
        public DelegateCommand DeleteCommand { get; set; }
        public DelegateCommand CancelCommand { get; set; }
        public DelegateCommand CopyCommand { get; set; }
        public DelegateCommand SelectCommand { get; set; }
        public DelegateCommand ConfirmCommand { get; set; }
        public DelegateCommand ClosingCommand { get; set; }
        public DelegateCommand ViewTypeSwitchCommand { get; set; }
        public DelegateCommand ExportCommand { get; set; }
        public DelegateCommand SettingsCommand { get; set; }
        public DelegateCommand ButtonCommand { get; set; }
        public DelegateCommand LinkCommand { get; set; }
        public DelegateCommand CloseCommand { get; set; }
        public DelegateCommand NavigateCommand { get; set; }
        public DelegateCommand InfoCommand { get; set; }
        public DelegateCommand FeedbackCommand { get; set; }
        public DelegateCommand DesignCommand { get; set; }
        public DelegateCommand AffirmCommand { get; set; }
        public DelegateCommand DenyCommand { get; set; }
        public DelegateCommand HelpCommand { get; set; }
        public DelegateCommand TableEventCommand { get; set; }
        public DelegateCommand TableFilterCommand { get; set; }
        public DelegateCommand DruckenCommand { get; set; }
        public DelegateCommand CommitRowChangesCommand { get; set; }
        public DelegateCommand RefreshCommand { get; set; }
        #endregion

        #region Constructor

        /// <summary>
        /// A delegate built from a virtual method binds to the most derived override, so subclasses
        /// change command behaviour by overriding the _Execute methods rather than replacing the
        /// commands.
        /// </summary>
        protected BaseViewModel()
        {
            NewCommand = new DelegateCommand(NewCommand_Execute);
            LookupCommand = new DelegateCommand(LookupCommand_Execute);
            EditCommand = new DelegateCommand(EditCommand_Execute);
            CopyCommand = new DelegateCommand(CopyCommand_Execute);
            SelectCommand = new DelegateCommand(SelectCommand_Execute);
            SaveCommand = new DelegateCommand(SaveCommand_Execute);
            CancelCommand = new DelegateCommand(CancelCommand_Execute);
            DeleteCommand = new DelegateCommand(DeleteCommand_Execute);
            // KeyCommand must exist before AddKeyBindings below, because each InputBinding
            // captures the command instance at the moment it is created.
            KeyCommand = new DelegateCommand(KeyCommand_Execute);
            ClosingCommand = new DelegateCommand(ClosingCommand_Execute);
            ViewTypeSwitchCommand = new DelegateCommand(ViewTypeSwitchCommand_Execute);
            ExportCommand = new DelegateCommand(ExportCommand_ExecuteAsync);
            SettingsCommand = new DelegateCommand(SettingsCommand_Execute);
            ButtonCommand = new DelegateCommand(ButtonCommand_Execute);
            LinkCommand = new DelegateCommand(LinkCommand_Execute);
            CloseCommand = new DelegateCommand(CloseCommand_Execute);
            NavigateCommand = new DelegateCommand(NavigateCommand_Execute);
            InfoCommand = new DelegateCommand(InfoCommand_Execute);
            FeedbackCommand = new DelegateCommand(FeedbackCommand_Execute);
            ConfirmCommand = new DelegateCommand(ConfirmCommand_Execute);
            DesignCommand = new DelegateCommand(DesignCommand_Execute);
            AffirmCommand = new DelegateCommand(AffirmCommand_Execute);
            DenyCommand = new DelegateCommand(DenyCommand_Execute);
            HelpCommand = new DelegateCommand(HelpCommand_Execute);
            DruckenCommand = new DelegateCommand(DruckenCommand_Execute);
            CommitRowChangesCommand = new DelegateCommand(CommitRowChangesCommand_Execute);
            RefreshCommand = new DelegateCommand(RefreshCommand_Execute);
            // The keys KeyCommand_Execute handles reach it through the window's input bindings.
            AddKeyBindings(new List<KeyGesture> { new KeyGesture(Key.F1), new KeyGesture(Key.Return), new KeyGesture(Key.Escape) });

            // Global startup runs once per process, on the first non-dialog view model built while
            // the data assembly (pelveRel) is present. The flag is set only after InitializeGlobals
            // returns, so if it throws, the next construction tries again.
            if (AssemblyService.AssemblyExist("pelveRel") 
            && !fenvoBex.Global.IsStartUpFinished 
            && !(this is DialogViewModel))
                {
                    // The factory creates the object whose InitializeGlobals performs the
                    // process-wide startup guarded by IsStartUpFinished.
                    pelveRel.DDFactory.IDDExeInit xExeinit = pelveRel.DDFactory.DDFactoryRead.CreateExeinit();
                    xExeinit.InitializeGlobals();
                    fenvoBex.Global.IsStartUpFinished = true;
                }
        }
        #endregion

        #region Methods

        /// <summary>
        /// The caller's source path is supplied at compile time, so a subclass that calls
        /// SetClassFile() with no argument records its own file.
        /// </summary>
        protected void SetClassFile([CallerFilePath] string file = "") => ClassFile = file;

        /// <summary>
        /// Parameters that are not a KeyGesture are ignored, as are gestures other than F1, Return
        /// and Escape.
        /// </summary>
        protected virtual void KeyCommand_Execute(object parameter)
        {
            if (parameter is KeyGesture keyGesture)
            {
                switch (keyGesture.Key)
                {
                    case Key.F1:
                        HelpCommand_Execute(parameter);
                        break;

                    // Return resolves in priority order. Example: with CanEdit and IsAllowedToEdit
                    // true, a visible header and IsDialog false, it edits. In a dialog with
                    // CanSelect true, it selects. An inform view that is not a liform, cannot
                    // cancel and has no input control focused cancels instead.
                    case Key.Return:
                        // When focus sits in an input control, Return is left to that control and
                        // no command runs.
                        if (InputService.IsFocusedOnInputControl())
                        {
                            break;
                        }
                        else
                        {
                            if (User.CanEdit && User.IsAllowedToEdit && (Window.IsHeaderVisible && !IsDialog))
                            {
                                EditCommand_Execute(parameter);
                            }
                            else if (User.CanSelect)
                            {
                                SelectCommand.Execute(parameter);
                            }
                            else if (!User.CanCancel &&
                                     this is BaseInformViewModel &&
                                     !(this is BaseLiformViewModel) &&
                                     !InputService.IsCurrentFocusedElementInputControl())
                            {
                                CancelCommand_Execute(parameter);
                            }
                            break;
                        }

                    // With CanCancel, Escape goes through the overridable cancel handler.
                    // Otherwise it sets DialogResult to false and makes the window closable
                    // directly, even for non-dialog windows.
                    case Key.Escape:
                        if (User.CanCancel)
                        {
                            CancelCommand_Execute(parameter);
                        }
                        else
                        {
                            DialogResult = false;
                            Window.CanClose = true;
                        }
                        break;

                }
            }

        }
        private void InfoCommand_Execute(object parameter)
        {
            InfoViewModel viewmodel = ViewModelFactory.Create("Info", null) as InfoViewModel;
            ViewService.Show(viewmodel, parameter);
        }
        private void FeedbackCommand_Execute(object parameter)
        {
            // Feedback is created with this view model passed to the factory; Info above is
            // created with null.
            FeedbackViewModel viewmodel = ViewModelFactory.Create("Feedback", this) as FeedbackViewModel;
            ViewService.Show(viewmodel, null);
        }
        protected virtual void HelpCommand_Execute(object parameter)
        {
            try
            {
                // Process.Start hands the link to the shell. Any exception from building or
                // opening the link is stored in Dialog.Message instead of propagating.
                System.Diagnostics.Process.Start(ParameterService.GetHelpLink(Window.Id, HelpContextID));
            }
            catch (Exception err)
            {
                Dialog.Message = err;
            }
        }
        protected virtual void ButtonCommand_Execute(object parameter)
        {
            // An Action parameter runs directly, outside the try block, so its exceptions reach
            // the caller. Every other parameter goes to CommandService, and its errors are shown
            // through Dialog.Message.
            if (parameter is Action action)
            {
                action();
            }
            else
            {
                try
                {
                    CommandService.Execute(parameter, this);
                }
                catch (Exception err)
                {
                    Dialog.Message = err;
                }
            }
        }
        /// <summary>
        /// New mode leaves CanSave and CanCancel as the only flags this method sets to true.
        /// Overrides should call base to keep this flag state.
        /// </summary>
        protected virtual void NewCommand_Execute(object parameter)
        {
            User.CanNew = false;
            User.CanEdit = false;
            User.CanDrucken = false;
            User.CanSave = true;
            User.CanCancel = true;
            User.CanDelete = false;
            User.CanSelect = false;
            User.CanCopy = false;
            User.CanExport = false;
            User.CanDesign = false;
            User.CanFilter = false;
            User.CanLookup = false;
        }
        /// <summary>
        /// Unlike New and Edit, this does not touch CanSave or CanLookup, so those keep whatever
        /// value they had before.
        /// </summary>
        protected virtual void DruckenCommand_Execute(object parameter)
        {
            User.CanNew = false;
            User.CanEdit = false;
            User.CanDrucken = true;
            User.CanCancel = true;
            User.CanDelete = false;
            User.CanSelect = false;
            User.CanCopy = false;
            User.CanExport = false;
            User.CanDesign = false;
            User.CanFilter = false;
        }
        /// <summary>
        /// The flags match New mode, except that CanSave is set after CanCancel here.
        /// </summary>
        protected virtual void EditCommand_Execute(object parameter)
        {
            User.CanNew = false;
            User.CanEdit = false;
            User.CanDrucken = false;
            User.CanCancel = true;
            User.CanSave = true;
            User.CanSelect = false;
            User.CanCopy = false;
            User.CanDelete = false;
            User.CanExport = false;
            User.CanDesign = false;
            User.CanFilter = false;
            User.CanLookup = false;

            // AcceptChanges makes the row's current values its original ones and sets RowState to
            // Unchanged. A later RejectChanges therefore reverts only to the state at the start of
            // editing.
            _currentRow?.AcceptChanges();
        }
        /// <summary>
        /// DialogResult is set only for dialogs, but every window is made closable.
        /// </summary>
        protected virtual void CancelCommand_Execute(object parameter)
        {
            if (IsDialog)
            {
                DialogResult = false;
            }
            Window.CanClose = true;
        }
        /// <summary>
        /// Routes through the virtual cancel handler, so a subclass override of Cancel also governs
        /// Deny.
        /// </summary>
        protected virtual void DenyCommand_Execute(object parameter)
        {
            CancelCommand_Execute(parameter);
        }
        protected virtual void SettingsCommand_Execute(object parameter)
        {
            ViewService.ShowSettings(this, parameter);
        }
        protected virtual void CommitRowChangesCommand_Execute(object parameter) { }
        protected virtual void RefreshCommand_Execute(object parameter) { }
        private void ViewTypeSwitchCommand_Execute(object parameter)
        {
            // The unboxing cast throws InvalidCastException when the parameter is not a
            // ViewTypeCode, and NullReferenceException when it is null.
            Window.ViewType = (ViewTypeCode)parameter;
        }
        /// <summary>
        /// A window that could not close is forced closable, and a dialog also gets false as its
        /// result. Closing then runs in both branches.
        /// </summary>
        protected virtual void CloseCommand_Execute(object parameter)
        {
            if (!Window.CanClose)
            {
                if (IsDialog)
                {
                    DialogResult = false;
                }
                Window.CanClose = true;
            }
            else
            {
                Window.CanClose = Window.CanClose;
            }
            // Called with null because ClosingCommand_Execute ignores its parameter.
            ClosingCommand_Execute(null);
        }
        /// <summary>
        /// Mirrors CancelCommand_Execute but reports true, so dialog callers can tell confirm from
        /// cancel.
        /// </summary>
        protected virtual void ConfirmCommand_Execute(object parameter)
        {
            if (IsDialog)
            {
                DialogResult = true;
            }
            Window.CanClose = true;
        }
        /// <summary>
        /// Routes through the virtual confirm handler, so an override of Confirm also governs
        /// Affirm.
        /// </summary>
        protected virtual void AffirmCommand_Execute(object parameter)
        {
            ConfirmCommand_Execute(parameter);
        }
        /// <summary>
        /// Design mode enables only Design, Save and Cancel. User.Settings must be non-null,
        /// because its DetailControls are passed on without a check.
        /// </summary>
        protected virtual void DesignCommand_Execute(object parameter)
        {
            User.CanDesign = true;
            User.CanSave = true;
            User.CanCancel = true;
            User.CanNew = false;
            User.CanEdit = false;
            User.CanDrucken = false;
            User.CanDelete = false;
            User.CanSelect = false;
            User.CanCopy = false;
            User.CanExport = false;
            User.CanLookup = false;
            DesignService.SetControlsPositions(User.Settings.DetailControls);
        }
        /// <summary>
        /// Called by the CurrentRow setter with the incoming row before the field changes; the
        /// empty body means no update unless a subclass overrides it.
        /// </summary>
        protected virtual void UpdateDynamicDataRowValuesBeforeCurrentRowChange(DataRow dataRow) { }
        public void ShowView()
        {
            ViewService.Show(this, null);
        }
        /// <summary>
        /// Goes through the overridable close handler, so subclass logic and the closing steps both
        /// run.
        /// </summary>
        public void CloseView()
        {

            CloseCommand_Execute(null);
        }
        /// <summary>
        /// The timing Start and Stop calls use the same Window.Id and label and bracket every
        /// closing step.
        /// </summary>
        private void ClosingCommand_Execute(object parameter)
        {
            ExeStart.AppZeitmessung.Start(Window.Id, "Beenden");
            // _dataHasChanged is set by subclasses; the notice appears only when they also enable
            // IsChangedDataNoticeEnabled.
            if (_dataHasChanged && IsChangedDataNoticeEnabled)
            {
                Dialog.Message = Config.DialogMessageChangesTakeAffectAfterRestart;
            }
            // The ?. check makes a view without settings skip saving.
            if (User.Settings?.CanSave == true)
            {
                if (UserSettingsXmlService.AreSettingsChanged(User.Settings))
                {
                    // The returned task is not awaited, so closing carries on while the settings
                    // save runs on the thread pool.
                    System.Threading.Tasks.Task.Run(async () => await UserSettingsXmlService.SaveSettingsAsync(User.Settings, Window.Id, true));
                }
            }
            if (IsDialog && DialogResult == null)
            {
                DialogResult = false;
            }
            // Temp file cleanup runs before the closing callback and before the view leaves
            // ViewStack.
            zaldeTra.Services.FileService.DeleteCreatedTmpFiles();
            AfterClosingCommandIsExecuted?.Invoke();
            ViewStack.Remove(Window.Id);
            ExeStart.AppZeitmessung.Stop(Window.Id, "Beenden");
        }
        public void SendWindowMessage(string message)
        {
            WindowService.SendMessage(ExeStart.AppGlob.DotNet2VfpHwnd, Window.Handle, message);
        }
        /// <summary>
        /// Needed for in-place value changes, because the CurrentRow setter returns early when the
        /// same row is assigned again.
        /// </summary>
        public void RaiseCurrentRowPropertyChangedEvent() => OnPropertyChanged(nameof(CurrentRow));
        /// <summary>
        /// This setter and the four that follow only choose which ControlModel property to set;
        /// lookup and its failure cases live in SetControlProperty.
        /// </summary>
        public void SetDisablingState(bool isDisabled, string name, string panelName = "", bool editLookUpControl = false) =>
            SetControlProperty(name, panelName, editLookUpControl, (ct) => ct.IsDisabled = isDisabled);


        public void SetVisibleState(bool isVisibile, string name, string panelName = "", bool editLookUpControl = false) =>
            SetControlProperty(name, panelName, editLookUpControl, ct => ct.IsVisible = isVisibile);


        protected void ChangeColumnCaption(string caption, string name, string panelName = "", bool editLookUpControl = false) =>
            SetControlProperty(name, panelName, editLookUpControl, ct => ct.Caption = caption);


        protected void ChangeAdditionalText(string text, string name, string panelName = "", bool editLookUpControl = false) =>
            SetControlProperty(name, panelName, editLookUpControl, ct => ct.AdditionalText = text);


        protected void ChangeColumnDescription(string description, string name, string panelName = "", bool editLookUpControl = false) => 
            SetControlProperty(name, panelName, editLookUpControl, (ct) => ct.Description = description);

        /// <summary>
        /// editLookUpControl picks LookupControls, otherwise User.Settings.DetailControls. Names
        /// are compared after ToLower, so matching ignores case. First throws
        /// InvalidOperationException when nothing matches. Example: SetVisibleState(false,
        /// "Amount", "Main") finds the top-level control named "main", then its child "amount".
        /// </summary>
        private void SetControlProperty(string columnName, string panelName, bool editLookUpControl, Action<ControlModel> propertySet)
        {
            IEnumerable<solvaFen.Models.ControlModel> controls = editLookUpControl ? LookupControls : User.Settings.DetailControls;

            if (string.IsNullOrWhiteSpace(panelName))
            {
                propertySet(controls.First(x => x.Name.ToLower() == columnName.ToLower()));
            }
            else
            {
                propertySet(
                   controls.First(x => x.Name.ToLower() == panelName.ToLower())
                   .Controls.First(x => x.Name.ToLower() == columnName.ToLower()));
            }
        }

        /// <summary>
        /// Uses the same lookup as SetControlProperty, with the same case-insensitive matching and
        /// exception when no name matches, but returns the control for the caller to read or
        /// change.
        /// </summary>
        protected solvaFen.Models.ControlModel GetControl(string name, string panelName = "", bool inLookUp = false)
        {
            IEnumerable<solvaFen.Models.ControlModel> controls = inLookUp ? LookupControls : User.Settings.DetailControls;

            solvaFen.Models.ControlModel control = string.IsNullOrWhiteSpace(panelName) ?
                controls.First(x => x.Name.ToLower() == name.ToLower()) :
                controls.First(x => x.Name.ToLower() == panelName.ToLower())
                    .Controls.First(x => x.Name.ToLower() == name.ToLower());

            return control;
        }

        /// <summary>
        /// Each gesture also becomes its own CommandParameter, which is how KeyCommand_Execute
        /// receives a KeyGesture to switch on. Adding the same key twice adds two bindings.
        /// </summary>
        protected void AddKeyBindings(List<KeyGesture> keys)
        {
            foreach (KeyGesture xkey in keys)
            {
                InputBinding binding = new InputBinding(KeyCommand, xkey) { CommandParameter = xkey };
                InputKeyBinding.Add(binding);
            }
        }
        /// <summary>
        /// A filter of only whitespace is left as it is, and an already empty filter raises no
        /// PropertyChanged.
        /// </summary>
        protected void ClearFilterText()
        {
            if (!string.IsNullOrWhiteSpace(FilterText))
            {
                FilterText = string.Empty;
            }
        }
        #endregion

        #region Fields

        private bool _isFirstControlFocused;
        private bool _isFilterControlFocused;
        private DataRow _currentRow;
        private DataRow _lookupRow;
        private bool? _dialogResult;
        private IList<ControlModel> _viewControls;
        private IList<ControlModel> _lookupControls;
        private TreeModel _tree;
        private InfoModelList _footerInfoBox;
        private string _filterText;
        private bool _hideSearchLayer;
        /// <summary>
        /// Set by subclasses; ClosingCommand_Execute reads it to decide on the restart notice.
        /// </summary>
        protected bool _dataHasChanged;
        /// <summary>
        /// Subclasses set this to a column name so that the CurrentRow setter copies that column
        /// into Window.RightContentAdditionalCaption.
        /// </summary>
        protected string _additionalCaptionColumnName = string.Empty;



        protected CancellationTokenSource _cancelTokenSource;
        #endregion

        #region abstract Methods

        /// <summary>
        /// Each concrete view model must implement this to set up its state from the given
        /// parameter.
        /// </summary>
        public abstract void Init(object parameter);
        #endregion
    }
}
