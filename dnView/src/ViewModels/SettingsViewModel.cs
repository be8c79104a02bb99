/*
 * Backs a settings dialog for another view model, which Init receives as its parameter. Init
 * copies that view model's window identity, search fields and settings, then InitializeSettings
 * deep-clones its user settings, default table columns and view controls. The reset commands
 * restore from those snapshots, and ConfirmCommand_Execute writes the ticked search fields back
 * into SmartSearch. Init has to run first: it creates the command objects that InitializeSettings
 * calls RaiseCanExecuteChanged on, and it sets SmartSearch before GetFieldSelectors reads it.
 */
using dnI18n.Properties;
using zaldeTra;
using dnView.Services;
using dnView.Views;
using dnView.ViewModels.Suforms;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Models;
using solvaFen.Models.SuformModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace dnView.ViewModels
{
    public sealed class SettingsViewModel : BaseViewModel
    {
        /// <summary>
        /// Deep-cloned snapshot of the source table's default columns, taken in InitializeSettings;
        /// it stays null when the source has no table or no defaults, which disables the table
        /// reset command.
        /// </summary>
        private IEnumerable<TableColumnModel> _defaultTableColumns;
        /// <summary>
        /// Deep-cloned snapshot of the source's view controls; InitializeSettings also updates its
        /// mandatory flags, and null disables the controls reset command.
        /// </summary>
        private IEnumerable<ControlModel> _defaultViewControls;
        private object _content;
        private bool _displaySqlFieldNames;
        /// <summary>
        /// Delegate from the source view model that returns preset column names; it is assigned
        /// only when the source uses a preset table.
        /// </summary>
        private Func<IEnumerable<string>> _prestFromFoxProMethod;

        internal const string Name = "Settings";

        public object Content
        {
            get => _content;
            set
            {
                _content = value;
                OnPropertyChanged("Content");
            }
        }

        public bool DisplaySqlFieldNames
        {
            get => _displaySqlFieldNames;
            set
            {
                _displaySqlFieldNames = value;
                OnPropertyChanged("DisplaySqlFieldNames");
            }
        }

        public SmartSearchModel SmartSearch { get; set; }

        public SmartSearchModel DefaultSmartSearch { get; set; }

        public IEnumerable<SearchFieldSelector> AvailableSearchFields { get; set; }

        public string ComponentName { get; set; }
        public string AssemblyBuildTimestampString { get; set; }
        public string ClassFileLastModifiedString { get; set; }

        public string HelpLink { get; set; }
        public bool HasTreeModel { get; set; }

        public bool CanSettingsChange { get; set; }
        /// <summary>
        /// True only when the list exists and holds at least one selector, so a null list gives
        /// false rather than throwing.
        /// </summary>
        public bool AreSearchFieldsPresent => AvailableSearchFields?.Any() == true;
        public bool AreDetailSettingsEnabled { get; set; }
        public bool AllowPresetImportFromFoxPro { get; set; }
        public DelegateCommand ResetSmartSearchSettingsCommand { get; set; }
        public DelegateCommand ResetTableSettingsCommand { get; set; }
        public DelegateCommand ResetControlsSettingsCommand { get; set; }
        public DelegateCommand GetStartupInformationCommand { get; set; }
        public DelegateCommand ImportPresetColumnsCommand { get; set; }


        public override void Init(object parameter)
        {
            Window.Id = "A0FD1DC5-7E46-46BE-9970-0B45CA1471F3";
            // Timing starts under the fixed id, before a parameter's id may be appended to
            // Window.Id.
            ExeStart.AppZeitmessung.Start(Window.Id, "STARTUP");
            Window.Title = Resources._tgbeinstellungen;
            Window.IsHeaderVisible = false;
            Window.ViewType = ViewTypeCode.Settings;
            Window.IsRightContentVisible = false;
            Window.IsStatusBarVisible = false;
            Window.IsModeIconVisible = false;
            IsDialog = true;

            // Worked example: Build 100 and Revision 3600 give 100 days after the base date plus
            // 7200 seconds, which is 02:00 on that day.
            DateTime buildDate = new DateTime(2000, 1, 1).Add(new TimeSpan(
                TimeSpan.TicksPerDay * System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Build + // days since 1 January 2000
                TimeSpan.TicksPerSecond * 2 * System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Revision)); // seconds since midnight, (multiply by 2 to get original)
            AssemblyBuildTimestampString = buildDate.ToString();

            ContentView = new CaptionSettingsView();
            User.CanConfirm = true;
            User.CanCancel = true;
            User.CanSave = false;
            User.CanSelect = false;

            ResetSmartSearchSettingsCommand = new DelegateCommand(ResetSmartSearchSettingsCommand_Execute);
            ResetTableSettingsCommand = new DelegateCommand(ResetTableSettingsCommand_Execute, ResetTableSettingsCommand_CanExecute);
            ResetControlsSettingsCommand = new DelegateCommand(ResetControlsSettingsCommand_Execute, ResetControlsSettingsCommand_CanExecute);
            GetStartupInformationCommand = new DelegateCommand(GetStartupInformationCommand_Execute);
            ImportPresetColumnsCommand = new DelegateCommand(ImportPresetColumnsCommand_Execute);

            // The two type checks run independently, so a parameter that matches both types goes
            // through both blocks in this order.
            if(parameter is BaseSuformViewModel suformSearchViewModel)
            {
                // Taken from the source's own user settings, not from the clone made later in
                // InitializeSettings, so confirming changes that object's field list.
                SmartSearch = suformSearchViewModel.User.Settings?.SmartSearch;
                DefaultSmartSearch = suformSearchViewModel.SmartSearch;
                // SmartSearch must already be set here, because GetFieldSelectors uses it to
                // pre-tick fields.
                AvailableSearchFields = GetFieldSelectors(suformSearchViewModel.GetAllTextSearchFields);

                if (suformSearchViewModel.IsUsingPresetTable)
                {
                    AllowPresetImportFromFoxPro = true;
                    _prestFromFoxProMethod = suformSearchViewModel.GetPresetsFromFoxPro;
                }
            }

            if(parameter is BaseViewModel viewModel)
            {
                if(!string.IsNullOrWhiteSpace(viewModel.Window.Id))
                {
                    // The result is the fixed id, a hyphen, then the source's id.
                    Window.Id += $"-{viewModel.Window.Id}";
                }

                Window.Title = string.IsNullOrWhiteSpace(viewModel.Window.Title) ? Resources._tgbeinstellungen : $"{viewModel.Window.Title} - {Resources._tgbeinstellungen}";

                // Settings may change only when the source can neither save nor design.
                CanSettingsChange = !viewModel.User.CanSave && !viewModel.User.CanDesign;
                InitializeSettings(viewModel);
            }
        }

        protected override void ConfirmCommand_Execute(object parameter)
        {
            DialogResult = true;
            Window.CanClose = true;

            // SmartSearch and AvailableSearchFields are both set only in the BaseSuformViewModel
            // branch of Init, so for other parameters this block is skipped.
            if (SmartSearch?.SearchFieldNames != null)
            {
                // The list is cleared and refilled in selector order, so fields that were unticked
                // are dropped and no name is added twice.
                SmartSearch.SearchFieldNames.Clear();

                var selectedFields = AvailableSearchFields.Where(x => x.IsSelected);
                foreach (var selectedField in selectedFields)
                {
                    SmartSearch.SearchFieldNames.Add(selectedField.FieldName);
                }
            }
        }

        protected override void CancelCommand_Execute(object parameter)
        {
            DialogResult = false;
            Window.CanClose = true;
        }

        protected override void NavigateCommand_Execute(object parameter) => Content = parameter;

        private void InitializeSettings(BaseViewModel viewModel)
        {
            // The defaults are cloned so that later edits in this dialog cannot change the source
            // table's column objects.
            if(viewModel.Table?.DefaultColumns != null)
            {
                _defaultTableColumns = Cloner.DeepClone(viewModel.Table.DefaultColumns);
            }

            // Called after the snapshot is set, so bound controls read the new CanExecute result.
            ResetTableSettingsCommand.RaiseCanExecuteChanged();

            if (viewModel.ViewControls != null)
            {
                _defaultViewControls = Cloner.DeepClone(viewModel.ViewControls);
            }

            ResetControlsSettingsCommand.RaiseCanExecuteChanged();

            // Uses the source's id, not this window's extended id. ComponentName also names the
            // temporary file in GetStartupInformationCommand_Execute.
            ComponentName = viewModel.Window.Id.ToUpper();
            HelpLink = ParameterService.GetHelpLink(ComponentName, viewModel.HelpContextID);
            ClassFile = viewModel.ClassFile;
            IsTableDropDownEnabled = viewModel.IsTableDropDownEnabled;
            IsCardsViewEnabled = viewModel.IsCardsViewEnabled;
            HasTreeModel = viewModel.Tree != null;
            AreDetailSettingsEnabled = viewModel.Window.IsRightContentVisible;
            HelpContextID = viewModel.HelpContextID;            
            

            if (viewModel.User.Settings == null)
            {
                User.Settings = new UserSettingsModel();
            }
            else
            {
                User.Settings = Cloner.DeepClone(viewModel.User.Settings);
                // A null TableColumns gives null, which is not 0, so only an empty list is
                // replaced with the defaults.
                if (User.Settings.TableColumns?.Count == 0 && _defaultTableColumns != null)
                {
                    // ToList builds a new list over the same column objects held in
                    // _defaultTableColumns.
                    User.Settings.TableColumns = _defaultTableColumns.ToList();
                }
            }

            if(!string.IsNullOrWhiteSpace(viewModel.ClassFile))
            {                
                var fileInfo = new System.IO.FileInfo(viewModel.ClassFile);
                ClassFileLastModifiedString = fileInfo.LastWriteTime.ToString();
            }


            // If there is no current row, or the table has no value of that type under the key,
            // the pattern fails and the mandatory flags stay unchanged.
            if (viewModel.CurrentRow?.Table.ExtendedProperties["EXTPROP_FelderDef"] is pelveRel.DDtabFelderDef columnDefinitions)
            {
                foreach (var columnDefinition in columnDefinitions)
                {
                    // Matching is by control Name against the column definition key, and the flag
                    // is written both to the default snapshot and to the cloned user detail
                    // controls.
                    var control = _defaultViewControls?.FirstOrDefault(c => c.Name == columnDefinition.Key);
                    if (control != null)
                    {
                        control.IsMandatoryInput = columnDefinition.Value.fIsMandatory();
                    }

                    var detailControl = User.Settings.DetailControls?.FirstOrDefault(c => c.Name == columnDefinition.Key);
                    if (detailControl != null)
                    {
                        detailControl.IsMandatoryInput = columnDefinition.Value.fIsMandatory();
                    }
                }
            }

            // Runs on both branches above, so the settings object this dialog holds always starts
            // with CanSave false.
            User.Settings.CanSave = false;
        }

        /// <summary>
        /// Example: if the selector yields ("A","Name") and ("B","City") and SmartSearch lists only
        /// "B", two selectors come back and only B is ticked.
        /// </summary>
        private IEnumerable<SearchFieldSelector> GetFieldSelectors(Func<IEnumerable<(string, string)>> selector)
        {
            List<SearchFieldSelector> fieldSelectors = new List<SearchFieldSelector>();
            foreach ((string field, string caption) in selector())
            {
                var fieldSelector = new SearchFieldSelector() { FieldName = field, Caption = caption };
                if (SmartSearch?.SearchFieldNames?.Any(x => x == field) == true)
                {
                    fieldSelector.IsSelected = true;
                }
                fieldSelectors.Add(fieldSelector);
            }

            return fieldSelectors;
        }

        private void ResetSmartSearchSettingsCommand_Execute(object parameter)
        {
            // DialogResult is read right after the question is set, so the reset runs only when
            // that answer leaves DialogResult true.
            Dialog.Question = "Einstellungen wirklich zurücksetzen?";
            if (DialogResult == true)
            {
                foreach (var field in AvailableSearchFields)
                {
                    // Ticks exactly the fields named in the source's default SmartSearch and
                    // unticks all the others.
                    field.IsSelected = DefaultSmartSearch.SearchFieldNames.Contains(field.FieldName);
                }
            }
        }

        private void ResetTableSettingsCommand_Execute(object parameter)
        {
            Dialog.Question = "Einstellungen wirklich zurücksetzen?";
            if (DialogResult == true)
            {
                // The snapshot is cloned again so that the restored columns are separate objects
                // from _defaultTableColumns.
                User.Settings.TableColumns = Cloner.DeepClone(_defaultTableColumns).ToList();
                // The flag and the User sort code are set together with the restored columns.
                User.Settings.AreTableColumnsReseted = true;
                User.Settings.TableSorting = TableSortCode.User;
            }
        }

        private bool ResetTableSettingsCommand_CanExecute(object parameter)
        {
            // Snapshot present means the source had default columns.
            return _defaultTableColumns != null;
        }

        private void ResetControlsSettingsCommand_Execute(object parameter)
        {
            Dialog.Question = "Einstellungen wirklich zurücksetzen?";
            if (DialogResult == true)
            {
                // Replaces the detail controls with a fresh clone of the snapshot, which includes
                // the mandatory flags set in InitializeSettings.
                User.Settings.DetailControls = Cloner.DeepClone(_defaultViewControls).ToList();
                User.Settings.AreDetailControlsReseted = true;
            }
        }

        private bool ResetControlsSettingsCommand_CanExecute(object parameter)
        {
            return _defaultViewControls != null;
        }

        private void GetStartupInformationCommand_Execute(object parameter)
        {
            var builder = new StringBuilder();
            builder.AppendLine("-------------------------------");
            builder.AppendLine($"Internal OS: {Environment.OSVersion}");
            builder.AppendLine($"OS Build: {zaldeTra.Services.RegistryService.GetWindowsVersionOSBuild()}");
            builder.AppendLine($"Workstation: {Environment.UserDomainName}\\{Environment.UserName}");
            builder.AppendLine($"SessionName: {WindowService.GetSessionName()}");
            builder.AppendLine($"IsRemote: {WindowService.CheckIfRunningInRemote()}");
            // Passing true lets the garbage collector run before measuring. Example: 5,242,880
            // bytes divided by 1024 twice prints 5.00 MB.
            builder.AppendLine($"Total Memory Usage: {string.Format("{0:0.00} MB", GC.GetTotalMemory(true) / 1024.0 / 1024.0)}");
            builder.AppendLine("-------------------------------");
            builder.AppendLine();
            // The timing data collected since Init started it is appended after the system block.
            builder.AppendLine(ExeStart.AppZeitmessung.ToString());
            var fileReturn = zaldeTra.Services.FileService.SaveIntoTmpPath(
                                    zaldeTra.Services.FileService.GetTmpFilename("txt", ComponentName),
                                    builder.ToString(),
                                    ExeStart.DDdspath.TmpFiles,
                                    true,
                                    false);
            // On failure the user sees the returned message and the exception is logged; on
            // success nothing is shown.
            if (fileReturn.HasError)
            {
                Dialog.Message = fileReturn.ErrorMessage;
                Logger<SettingsViewModel>.Error(fileReturn.FileException);
            }
        }

        private void ImportPresetColumnsCommand_Execute(object parameter)
        {
            Dialog.Question = "Sind sie sicher das die Einstellungen Importiert werden sollen?";
            if (DialogResult == true)
            {
                // The null-conditional call gives null when no delegate was stored, which then
                // falls through to the no-data message.
                var presetResult = _prestFromFoxProMethod?.Invoke();
                // Requires a non-empty preset and existing table columns; otherwise only the
                // no-data message is shown.
                if (presetResult != null && presetResult.Any() && User.Settings.TableColumns != null)
                {
                    foreach (var column in User.Settings.TableColumns)
                    {
                        // The match ignores case, so a preset name "name" selects column "Name".
                        // Columns not named in the preset are hidden and lose full-text search.
                        var isSelected = presetResult.Contains(column.Name, StringComparer.OrdinalIgnoreCase);
                        column.IsVisible = isSelected;
                        column.Filter.IsFullTextSearchActive = isSelected;
                    }
                    Dialog.Message = "Import erfolgreich";
                } else
                {
                    Dialog.Message = dnI18n.Properties.Resources._t0094_keine_daten_vorhanden;
                }
            }
        }
    }
}
