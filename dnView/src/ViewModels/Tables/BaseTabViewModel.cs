/*
 * Abstract view model for a table tab that pairs a grid (Table.DataView) with a detail view bound
 * to CurrentRow. New, Edit and Copy each put a one-row clone of the grid's table into CurrentRow,
 * so typing never touches grid data. Save writes that row through a writer created per call, reads
 * it back by primary key, and then puts it into the grid. Cancel points CurrentRow back at the
 * selected grid row. The User Can* flags are the shared state each command switches, and LoadTable
 * creates DorteRex, loads data, settings and controls, and picks the first selection. Derived tabs
 * plug in through the Before/After actions.
 */
using zaldeTra;
using dnView.EventArguments;
using dnView.Extensions;
using dnView.Services;
using dnView.ViewModels.Liforms;
using dnView.Views.Dialogs;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Interfaces;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using Resources = dnI18n.Properties.Resources;

namespace dnView.ViewModels.Tables
{
    public abstract partial class BaseTabViewModel : BaseLiformViewModel, ITabViewModel
    {
        /// <summary>
        /// True after New or Copy and false after Edit. SaveCommand_Execute uses it to choose
        /// insert or update, and CancelCommand_Execute uses it to pick the row it compares against.
        /// </summary>
        private bool _isNew;
        /// <summary>
        /// Set by LoadTable when there are no LookupControls but some ViewControl is Lookupable. It
        /// selects the in-detail search path in LookupCommand_Execute and lets save, cancel and
        /// design end re-enable IsAllowedToLookup.
        /// </summary>
        private bool _isControlViewLookup;
        /// <summary>
        /// True from ActivateLookUpInDetailView until DeactivateLookupInDetailView. While set,
        /// Cancel leaves search mode and the detail stays typeable.
        /// </summary>
        private bool _isInLookup;

        /// <summary>
        /// Run at the end of the matching command so a derived tab can add work; a null action is
        /// skipped.
        /// </summary>
        public Action AfterNewCommandIsExecuted { get; set; }
        public Action AfterEditCommandIsExecuted { get; set; }
        public Action AfterCancelCommandIsExecuted { get; set; }
        public Action AfterDruckenCommandIsExecuted { get; set; }
        /// <summary>
        /// Called by DeleteRecord once for each row, before that row is written, with the view that
        /// wraps it.
        /// </summary>
        public Action<DataRowView> BeforeDeleteCommandIsExecuted { get; set; }
        /// <summary>
        /// Hooked onto the clone table's ColumnChanged only if it is already set when New or Edit
        /// builds the clone. Setting it later doesn't reach a clone that already exists.
        /// </summary>
        public Action<DataColumnChangeEventArgs> AfterDataColumnIsChanged { get; set; }

        /// <summary>
        /// Wrapper Property für das ViewSet der aktuellen Tabelle
        /// </summary>
        public override DataRowView SelectedRowView
        {
            get => _selectedRowView;

            set
            {
                // Only a different reference resets the flags and raises PropertyChanged;
                // assigning the same view does nothing.
                if (value != _selectedRowView)
                {
                    // Any change of selection leaves save mode.
                    User.CanSave = false;
                    _selectedRowView = value;

                    if (_selectedRowView == null)
                    {
                        // With nothing selected, Edit stays possible only if a CurrentRow exists,
                        // such as the empty placeholder row LoadTable makes for an empty table.
                        User.CanEdit = CurrentRow != null;
                        User.CanCopy = false;
                        User.CanDelete = false;
                        User.CanDrucken = false;
                    }
                    else
                    {
                        // CurrentRow follows the selection and shows the grid row itself; only
                        // Edit, New and Copy swap in a clone.
                        CurrentRow = _selectedRowView.Row;
                        User.CanEdit = true;
                        User.CanCopy = true;
                        User.CanDelete = true;
                        User.CanDrucken = true;
                    }

                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// LoadTable compares this with the stored settings through IsMajorUpdateAvailable and
        /// writes it into freshly created settings.
        /// </summary>
        protected DateTime? LastMajorUpdate { get; set; }

        public DelegateCommand PreviousCommand { get; set; }

        public DelegateCommand NextCommand { get; set; }

        /// <summary>
        /// The detail takes typing only while a row can be saved (new, edit, copy) or search values
        /// are entered; otherwise CurrentRow is the grid's row. WindowView binds the detail's
        /// IsReadOnly to it.
        /// </summary>
        public bool IsDetailReadOnly => !User.CanSave && !_isInLookup;

        #region contructor

        protected BaseTabViewModel()
        {
            // Tabs start as the table view; ViewService.AdjustViewType in LoadTable may change
            // this.
            Window.ViewType = ViewTypeCode.View;
            // IsDetailReadOnly reads User.CanSave, so any User change raises it again. _isInLookup
            // changes raise it explicitly in the lookup methods.
            User.PropertyChanged += (sender, e) => OnPropertyChanged(nameof(IsDetailReadOnly));
        }

        #endregion

        #region Overwrite base command methods (sealed)

        /// <summary>
        /// Daten soll bearbeitet werden
        /// </summary>
        protected sealed override void EditCommand_Execute(object parameter)
        {
            // The command does nothing while InputService reports the D key down without Alt.
            if (InputService.IsKeyDownWithoutAlt("D")) return;

            base.EditCommand_Execute(parameter);
            if (CurrentRow != null)
            {
                //gecachedes Kopie-Datatable für ObservableCollection. An diesem Table können Änderungen vorgenommen werden, 
                //das Hauptdatatable (der TabellenDataView) wird dabei nur über CancelCommand bzw SaveCommand beeinflusst.
                var cachedTable = Table.DataView.Table.Clone();
                // ImportRow copies values and row state into the empty clone. AcceptChanges then
                // marks the copy Unchanged, so Save can tell from RowState whether anything was
                // typed.
                cachedTable.ImportRow(CurrentRow);
                CurrentRow = cachedTable.Rows[0];
                CurrentRow.AcceptChanges();
                if (AfterDataColumnIsChanged != null)
                {
                    // Column edits on the clone are forwarded to AfterDataColumnIsChanged through
                    // DataColumnChanged.
                    cachedTable.ColumnChanged += DataColumnChanged;
                }
            }

            // Moves focus into the detail; Save and Cancel clear it again.
            IsFirstControlFocused = true;
            _isNew = false;
            AfterEditCommandIsExecuted?.Invoke();
        }

        protected sealed override void DesignCommand_Execute(object parameter)
        {
            // While design mode is on, the command hands over to CancelCommand_Execute. Its design
            // branch ends design mode, but only when that method's earlier lookup, busy and CanNew
            // checks don't catch the call first. Otherwise the base starts design mode.
            if (User.CanDesign)
            {
                CancelCommand_Execute(parameter);
            }
            else
            {
                base.DesignCommand_Execute(parameter);
            }
        }

        /// <summary>
        /// Neuer Eintrag soll eingegeben werden
        /// </summary>
        protected sealed override void NewCommand_Execute(object parameter)
        {
            // Same key check as Edit, here for N.
            if (InputService.IsKeyDownWithoutAlt("N")) return;

            // Start and Stop with the same window id and label time the whole command.
            ExeStart.AppZeitmessung.Start(Window.Id, "Neue Reihe");
            base.NewCommand_Execute(parameter);

            // Clone copies the schema without rows. With no DataView loaded it is null; then no
            // row is made, but the After hook still runs.
            DataTable cachedTable = Table.DataView?.Table.Clone();

            if (cachedTable != null)
            {
                //CurrentRow setzen._currentRow wird nicht gecached.
                CurrentRow = cachedTable.NewRow();

                //Standardwerte übernehmen
                TableDataService.SetDefaultValuesToDataRow(CurrentRow, ViewControls);

                //Sonderlocke: Filterfeldwerte in neue Datanreihe übernehmen (falls vorhanden)
                TableDataService.ApplyFilterValuesToRow(CurrentRow, User.Settings.ActiveFieldFilterColumns);

                cachedTable.Rows.Add(CurrentRow);
                // Marked Unchanged after adding, so Save skips an untouched new row. Save's insert
                // path turns it back into Added.
                CurrentRow.AcceptChanges();

                if (AfterDataColumnIsChanged != null)
                {
                    cachedTable.ColumnChanged += DataColumnChanged;
                }

                //CurrentRow PropertyChangedEvent raisen
                RaiseCurrentRowPropertyChangedEvent();

                // The _tsg_104 resource is the new-entry caption. Save and Cancel clear the
                // caption only while it still equals this resource.
                Window.RightContentAdditionalCaption = Resources._tsg_104;

                IsFirstControlFocused = true;

                // Makes the next Save insert instead of update.
                _isNew = true;
            }

            AfterNewCommandIsExecuted?.Invoke();

            ExeStart.AppZeitmessung.Stop(Window.Id, "Neue Reihe");
        }

        protected sealed override void DruckenCommand_Execute(object parameter)
        {
            ExeStart.AppZeitmessung.Start(Window.Id, "Drucken Command");
            // The base print runs first and the hook after it.
            base.DruckenCommand_Execute(parameter);
            AfterDruckenCommandIsExecuted?.Invoke();
            ExeStart.AppZeitmessung.Stop(Window.Id, "Drucken Command");
        }

        /// <summary>
        /// Kopieren soll ausgelöst werden
        /// </summary>
        protected sealed override void CopyCommand_Execute(object parameter)
        {
            // Clones the selected grid row and treats it as new, so Save inserts a second record
            // instead of updating the original. With nothing selected, only the flags below
            // change.
            if (_selectedRowView != null)
            {
                DataTable cachedTable = Table.DataView.Table.Clone();
                cachedTable.ImportRow(_selectedRowView.Row);
                CurrentRow = cachedTable.Rows[0];
                CurrentRow.AcceptChanges();

                IsFirstControlFocused = true;

                _isNew = true;
            }

            //Controls entsprechend en- bzw. disablen
            User.CanNew = false;
            User.CanEdit = false;
            User.CanSave = true;
            User.CanCancel = true;
            User.CanCopy = false;
            User.CanDelete = false;
            User.CanExport = false;
            User.CanSelect = false;
            User.CanFilter = false;
            User.CanDrucken = false;
        }

        protected sealed override void CommitRowChangesCommand_Execute(object parameter)
        {
            // Commits a row edited inline in the grid straight to the store, without the detail's
            // clone.
            if (parameter is MentionDataGridCommitRowEventArgs mentionDataGridCommitRowEventArgs)
            {
                var dDwrite = pelveRel.DDFactory.DDFactoryWrite.CreateWrite(Table.Name, Table.FilterValue, Table.FilterValue2);
                // Keys come from both rows: the update finds the record by its original key and
                // the re-read uses the changed key, so an edited key value still works.
                var originalPrimKeys = DorteRex.fRowToPrimKey(mentionDataGridCommitRowEventArgs.OriginalRow);
                var changedPrimsKeys = DorteRex.fRowToPrimKey(mentionDataGridCommitRowEventArgs.ChangedRow);
                var result = dDwrite.fUpdate(originalPrimKeys, mentionDataGridCommitRowEventArgs.ChangedRow);

                if (result)
                {
                    // Re-reading after the write brings back values the store produced. Copying
                    // them into ChangedRow and accepting marks the grid row clean with the stored
                    // data.
                    var setBackRowData = DorteRex.fSelectRow(changedPrimsKeys).fGetDataTable();
                    mentionDataGridCommitRowEventArgs.ChangedRow.ItemArray = setBackRowData.Rows[0].ItemArray;
                    mentionDataGridCommitRowEventArgs.ChangedRow.AcceptChanges();
                    mentionDataGridCommitRowEventArgs.State = MentionDataGridCommitRowEventArgs.RowActionStatus.Commit;

                    RaiseCurrentRowPropertyChangedEvent();
                    TableDataService.ShowStatusTextShortly(Window, UserInfoMessage.ModificationSaved, 3000);
                }
                else
                {
                    // A non-empty check list from the result means a validation failure; anything
                    // else is a plain error. Both pass ecMessage to the grid.
                    if (result.fPruefListeGet()?.Any() == true)
                    {
                        mentionDataGridCommitRowEventArgs.State = MentionDataGridCommitRowEventArgs.RowActionStatus.ValidationError;
                    }
                    else
                    {
                        mentionDataGridCommitRowEventArgs.State = MentionDataGridCommitRowEventArgs.RowActionStatus.Error;
                    }
                    mentionDataGridCommitRowEventArgs.ErrorMessage = result.ecMessage;
                }
            }
        }

        protected sealed override void SaveCommand_Execute(object parameter)
        {
            ExeStart.AppZeitmessung.Start(Window.Id, "Eintrag Speichern");

            // Focus flags are cleared first so that setting Table.IsFocused to true after a
            // successful write is a real change.
            IsFirstControlFocused = false;
            Table.IsFocused = false;

            // In design mode Save keeps the layout instead of data. Changed positions mark the
            // settings for saving and tell the user the tab order applies on the next open.
            if (User.CanDesign)
            {
                if (DesignService.HasControlsPositionsChanged(User.Settings.DetailControls))
                {
                    Dialog.Message = "Die Tab-Reihenfolge wird erst nach erneutem Aufruf aktualisiert.";
                    User.Settings.CanSave = true;
                }
                DeactivateDesignMode();
            }
            else if (!CurrentRow.RowState.Equals(DataRowState.Unchanged))
            {
                // Errors are reset before each write; ErrorList is raised once after either
                // branch.
                ErrorList = new List<ErrorModel>();
                var dDwrite = pelveRel.DDFactory.DDFactoryWrite.CreateWrite(Table.Name, Table.FilterValue, Table.FilterValue2);

                BeforeSaveCommandIsExecuted?.Invoke();
                if (_isNew)
                {
                    // Typing turned the accepted row into Modified. DataRow.SetAdded accepts only
                    // Unchanged rows, so AcceptChanges must run first; the pair yields an Added
                    // row for fInsert.
                    if (CurrentRow.RowState.Equals(DataRowState.Added) == false)
                    {
                        CurrentRow.AcceptChanges();
                        CurrentRow.SetAdded();
                    }

                    //Datensatz hinzufügen
                    var result = dDwrite.fInsert(CurrentRow);

                    if (result)
                    {
                        //Neuen Datensatz übernehmen und zur letzten Zeile springen (zeigt den neuen Datensatz an)

                        var primsKeys = DorteRex.fRowToPrimKey(CurrentRow);

                        var setBackRowData = DorteRex.fSelectRow(primsKeys).fGetDataTable();
                        CurrentRow = setBackRowData.Rows[0];
                        CurrentRow.AcceptChanges();

                        // The row is appended to the grid's table without reloading, and the
                        // view's last entry is then selected.
                        Table.DataView.Table.ImportRow(CurrentRow);

                        if (Table.DataView.Count > 0)
                        {
                            // The setter also makes CurrentRow that grid row and resets the flags;
                            // the lines below then set them for normal view mode.
                            SelectedRowView = Table.DataView.Table.DefaultView[Table.DataView.Count - 1];
                        }

                        //Controls entsprechend en- bzw. disablen
                        User.CanEdit = true;
                        User.CanSave = false;
                        User.CanNew = true;
                        User.CanDelete = true;
                        User.CanDrucken = true;
                        User.CanCopy = true;
                        User.CanExport = true;
                        User.CanFilter = true;

                        _dataHasChanged = true;

                        // Searching comes back after saving if the tab has either kind of lookup.
                        if (_isControlViewLookup || LookupControls != null)
                        {
                            User.IsAllowedToLookup = true;
                        }

                        if (IsDialog)
                        {
                            User.CanSelect = true;
                        }

                        if (Tree != null)
                        {
                            Tree.Update = true;
                        }

                        TableDataService.ShowStatusTextShortly(Window, UserInfoMessage.DataAdded,3000);
                        AfterSaveCommandIsExecuted?.Invoke();

                        // Removes the new-entry caption only if it still equals the _tsg_104
                        // resource, leaving any other caption in place.
                        Window.RightContentAdditionalCaption = Window.RightContentAdditionalCaption == Resources._tsg_104 ? string.Empty : Window.RightContentAdditionalCaption;

                        Table.IsFocused = true;
                    }
                    else
                    {
                        // On failure the row stays in the detail with save mode kept, so the user
                        // can correct and save again.
                        ErrorList = result.ToErrorList();
                        Dialog.Message = result;
                    }
                }
                else
                {
                    // The key of the grid row before editing finds the record to update. The key
                    // of the edited clone is used for the re-read, so an edited key still reloads
                    // the right record.
                    var originalPrimKeys = DorteRex.fRowToPrimKey(_selectedRowView.Row);
                    var changedPrimsKeys = DorteRex.fRowToPrimKey(CurrentRow);
                    var result = dDwrite.fUpdate(originalPrimKeys, CurrentRow);

                    if (!result)
                    {
                        // For message id 677 from a writer that reports elIsCascade, the user is
                        // asked with the returned message. Yes retries with the third argument
                        // true; any other answer returns here, leaving the row in edit and
                        // skipping the filter and timing steps below.
                        if (result.enMessageId == 677 && dDwrite.elIsCascade)
                        {
                            Dialog.Question = result.ecMessage;
                            if (DialogResult.HasValue && DialogResult.Value)
                            {
                                result = dDwrite.fUpdate(originalPrimKeys, CurrentRow, true);
                            }
                            else
                            {
                                return;
                            }
                        }
                    }

                    if (result)
                    {
                        var setBackRowData = DorteRex.fSelectRow(changedPrimsKeys).fGetDataTable();
                        CurrentRow = setBackRowData.Rows[0];
                        // The saved values are copied into the selected grid row through
                        // ItemArray, so the grid shows them without a reload. CurrentRow now holds
                        // the read-back row, not the grid row.
                        SelectedRowView.Row.ItemArray = CurrentRow.ItemArray;

                        //Controls entsprechend en- bzw. disablen
                        User.CanEdit = true;
                        User.CanSave = false;
                        User.CanNew = true;
                        User.CanDelete = true;
                        User.CanDrucken = true;
                        User.CanCopy = true;
                        User.CanExport = true;
                        User.CanFilter = true;

                        _dataHasChanged = true;

                        if (_isControlViewLookup || LookupControls != null)
                        {
                            User.IsAllowedToLookup = true;
                        }

                        if (IsDialog)
                        {
                            User.CanSelect = true;
                        }

                        if (AfterSaveCommandIsExecuted != null)
                        {
                            AfterSaveCommandIsExecuted?.Invoke();
                        }

                        if (Tree != null)
                        {
                            Tree.Update = true;
                        }

                        TableDataService.ShowStatusTextShortly(Window, UserInfoMessage.ModificationSaved,3000);
                        Table.IsFocused = true;
                    }
                    else
                    {
                        ErrorList = result.ToErrorList();
                        // Unlike the insert path, the dialog gets an exception built from
                        // ecMessage.
                        Dialog.Message = new Exception(result.ecMessage);
                    }
                }

                OnPropertyChanged("ErrorList");
            }

            // Filtering runs again after every save path, because a new or changed row may no
            // longer match the filter text.
            if (Table.IsFilterEnabled)
            {
                //Filter erneut anwenden
                TableFilterService.Filter(FilterText, Table.DataView, User.Settings.TableColumns);
                SetTableStatusText();
            }

            ExeStart.AppZeitmessung.Stop(Window.Id, "Eintrag Speichern");
        }

        /// <summary>
        /// Aktion die Änderungen verwerfen soll
        /// </summary>
        protected override void CancelCommand_Execute(object parameter)
        {
            // Exactly one branch runs, checked in order: leave search, stop a busy task, close
            // when no edit is active (CanNew true), end design, else discard the edit.
            if (_isInLookup)
            {
                DeactivateLookupInDetailView();
            }

            else if (Progress.IsBusy)
            {
                // While a task runs, Cancel cancels its token once; a token already cancelled, or
                // no token at all, does nothing.
                if (_cancelTokenSource?.IsCancellationRequested == false)
                {
                    _cancelTokenSource.Cancel();
                }
            }

            else if (User.CanNew)
            {
                // CanNew is true only outside save mode, so there is nothing to discard and the
                // window is allowed to close.
                Window.CanClose = true;
            }

            else if (User.CanDesign)
            {
                // Changed positions are reset and design mode ended only when the user confirms.
                // Refusing keeps design mode with the moved controls.
                if (DesignService.HasControlsPositionsChanged(User.Settings.DetailControls))
                {
                    if (ShouldChangesBeDiscarded())
                    {
                        User.Settings.DetailControls = DesignService.GetResetedControlModelPositions(User.Settings.DetailControls).ToList();
                        DeactivateDesignMode();
                    }
                }
                else
                {
                    DeactivateDesignMode();
                }
            }

            else
            {
                // Asking is only considered when the row is not Unchanged, meaning something was
                // typed since it was accepted.
                if (CurrentRow?.RowState.Equals(DataRowState.Unchanged) == false)
                {
                    object[] obj = null;

                    //prüfen ob änderungen zu verwerfen sind
                    if (_isNew == true)
                    {
                        // For New and Copy the baseline is an empty row of the grid's table; for
                        // Edit it is the grid row the clone came from.
                        var table = Table.DataView?.Table;
                        if (table != null)
                        {
                            obj = table.NewRow().ItemArray;
                        }
                    }
                    else if (_selectedRowView?.Row != null)
                    {
                        obj = _selectedRowView.Row.ItemArray;
                    }

                    if (obj != null && CurrentRow != null)
                    {
                        // Values are compared one by one, so edits typed back to their old values
                        // skip the question. Example: changing a field from A to B and back to A
                        // leaves the row Modified, but the arrays are equal.
                        if (!obj.SequenceEqual(CurrentRow.ItemArray))
                        {
                            InputService.SetFocusedControl();

                            Dialog.Question = Resources._t0007_aenderungen_verwerfen;
                            // Only an explicit No keeps editing. Yes, or a dialog without a
                            // result, goes on to discard.
                            if (DialogResult.HasValue && DialogResult.Value == false)
                            {
                                InputService.SetFocus();

                                Window.RightContentAdditionalCaption = Window.RightContentAdditionalCaption == Resources._tsg_104 ? string.Empty : Window.RightContentAdditionalCaption;
                                return;
                            }

                            InputService.MoveFocusToNextControl();
                        }
                    }
                }

                //Controls entsprechend en- bzw. disablen
                User.CanNew = true;
                User.CanSave = false;
                User.CanExport = true;
                User.CanFilter = true;

                //wieder auf anfänglichen Tabellenzeile umstellen
                CurrentRow = _selectedRowView?.Row;

                if (CurrentRow == null)
                {
                    User.CanEdit = false;
                    User.CanCopy = false;
                    User.CanSelect = false;
                    User.CanDelete = false;
                    User.CanDrucken = false;
                }
                else
                {
                    User.CanEdit = true;
                    User.CanCopy = true;
                    User.CanSelect = true;
                    User.CanDelete = true;
                    User.CanDrucken = true;
                }

                if (_isControlViewLookup || LookupControls != null)
                {
                    User.IsAllowedToLookup = true;
                }

                Window.RightContentAdditionalCaption = Window.RightContentAdditionalCaption == Resources._tsg_104 ? string.Empty : Window.RightContentAdditionalCaption;
                ErrorList = new List<ErrorModel>();
                OnPropertyChanged("ErrorList");
                
                IsFirstControlFocused = false;
                AfterCancelCommandIsExecuted?.Invoke();

                // Setting false and then true makes the value change even when it was already
                // true.
                if (Table != null)
                {
                    Table.IsFocused = false;
                    Table.IsFocused = true;
                }
            }
        }

        protected override void RefreshCommand_Execute(object parameter)
        {
            // Reloading is refused while a row can be saved, so unsaved typing is not lost; a
            // status text shows for 3000 ms instead.
            if (!User.CanSave)
            {
                RefreshTableData();
            }
            else
            {
                TableDataService.ShowStatusTextShortly(Window, UserInfoMessage.EditModeError, 3000);
            }
        }

        /// <summary>
        /// Records der Relation löschen soll
        /// </summary>
        private pelveRel.DDretBool DeleteRecord(DataRow rowToDelete)
        {
            //falls "BeforeDelete" hier aufgerufen wird, muss das Attribut "BeforeDeleteCommandIsExecuted" dennoch wegen BeforeDelete im Tab Laktose gelassen werden,
            //da beim Tab Laktose nicht über diese Funktion gelöscht wird.
            BeforeDeleteCommandIsExecuted?.Invoke(Table.DataView.Cast<DataRowView>().FirstOrDefault(v => v.Row == rowToDelete)
                ?? new DataView(rowToDelete.Table).Cast<DataRowView>().First(v => v.Row == rowToDelete));

            // The key is taken before the write. The result goes back to DeleteCommand_Execute,
            // which decides on reloading.
            var primKeys = DorteRex.fRowToPrimKey(rowToDelete);

            //DDWrite initialisieren
            var dDwrite = pelveRel.DDFactory.DDFactoryWrite.CreateWrite(Table.Name, Table.FilterValue, "");

            //DDWrite an Delete-Methode übergeben
            var result = dDwrite.fDelete(primKeys);

            return result;
        }

        protected sealed override void DeleteCommand_Execute(object parameter)
        {
            //Befehl eventuell am TabelDataGrid (zB mit Enter) verschluckt -> sicherheitshalber abfragen und beenden.
            if (InputService.CommandCanExecute() == false)
            {
                return;
            }

            if (_selectedRowView != null)
            {
                ExeStart.AppZeitmessung.Start(Window.Id, "Eintrag Löschen");
                // Marked rows are deleted only if the table has a selection column and more than
                // one row is marked; with one or none, only the selected row goes.
                var deleteAllSelectedColumns = TableDataService.TableContainsSelectionColumn(Table) && TableDataService.GetSelectionColumnCount(Table.DataView.Table) > 1;
                Dialog.Question = deleteAllSelectedColumns ? Resources._t0559_alle_markierte_eintraege_loeschen : Resources._t0030_eintrag_loeschen;

                if (DialogResult == true)
                {
                    pelveRel.DDretBool result = null;

                    if (deleteAllSelectedColumns)
                    {
                        foreach (DataRow selectedTableRow in TableDataService.GetSelectedRows(Table))
                        {
                            // Deleting stops at the first failed row, and result holds that row's
                            // outcome. Example: with three marked rows, a failure on the second
                            // leaves the third untouched and shows the error instead of reloading.
                            result = DeleteRecord(selectedTableRow);
                            if (!result)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        result = DeleteRecord(SelectedRowView.Row);
                    }

                    if (result != null)
                    {
                        if (result.elOk == true)
                        {
                            //DataView neu laden
                            RefreshTableData(true);
                        }
                        else
                        {
                            Dialog.Message = new Exception(result.ecMessage);
                        }
                    }
                }

                ExeStart.AppZeitmessung.Stop(Window.Id, "Eintrag Löschen");
            }
        }

        /// <summary>
        /// Tabelle laden
        /// </summary>
        public sealed override void LoadTable(bool userSettingsIgnore = false)
        {
            // Other commands use DorteRex, which this method creates on first call, so it has to
            // run before them.
            VerifyTable();
            ExeStart.AppZeitmessung.Start(Window.Id, "STARTUP");
            ExeStart.AppZeitmessung.Start(Window.Id, "LoadTable");
            // DorteRex is created only once, and reloads reuse it with the same table name and
            // filters.
            if (DorteRex == null)
            {
                DorteRex = pelveRel.DDFactory.DDFactoryRead.CreateRead(Table.Name, Table.FilterValue, Table.FilterValue2);
            }

            // Adding is allowed exactly when editing is, as DorteRex reports.
            User.IsAllowedToEdit = DorteRex.elBerEditVorhanden;
            User.IsAllowedToAdd = User.IsAllowedToEdit;
            User.CanFilter = true;
            User.CanNew = true;

            // The last ViewControl flagged IsAdditionalContentCaption names the column used for
            // the extra caption.
            var controlsWithCaptionProperty = ViewControls?.LastOrDefault(c => c.IsAdditionalContentCaption);
            if (controlsWithCaptionProperty != null)
            {
                _additionalCaptionColumnName = controlsWithCaptionProperty.Name;
            }

            ExeStart.AppZeitmessung.Start(Window.Id, "LoadTable.DDR");
            pelveRel.DDretDataTable result;
            // Tabs with separate LookupControls get a virtual search row with defaults. Otherwise
            // any Lookupable ViewControl turns on searching inside the detail.
            if (LookupControls != null)
            {
                ExeStart.AppZeitmessung.Start(Window.Id, "LoadTable.SuchControls");
                User.CanLookup = true;
                CanShowViewWithEmptyRows = true;
                LookupRow = TableDataService.CreateVirtualDataRowBasedOnControlModels(LookupControls);
                TableDataService.SetDefaultValuesToDataRow(LookupRow, LookupControls);
                ExeStart.AppZeitmessung.Stop(Window.Id, "LoadTable.SuchControls");
            }
            else
            {
                if (ViewControls?.Any(x => x.Lookupable) == true)
                {
                    User.IsAllowedToLookup = true;
                    _isControlViewLookup = true;
                }
            }

            // The same full select is used by RefreshTableData.
            result = DorteRex.fSelectAll("", IsDialog);
            ExeStart.AppZeitmessung.Stop(Window.Id, "LoadTable.DDR");
            if (result.elOk) //geladen
            {
                Table.DataView = result.fGetDefaultView();

                ExeStart.AppZeitmessung.Start(Window.Id, "LoadTable.UserSettings");
                // With userSettingsIgnore true, the settings already in User are kept; only a null
                // ends up as fresh defaults.
                if (userSettingsIgnore == false)
                {
                    User.Settings = UserSettingsXmlService.GetSettingsById(Window.Id);
                }

                if (User.Settings == null)
                {
                    User.Settings = new UserSettingsModel
                    {
                        AreDetailControlsNewlyCreated = true,
                        LastSavedMajorUpdateTime = LastMajorUpdate
                    };
                }
                else
                {
                    // Stored settings are replaced by fresh defaults only when a major update
                    // applies and the user agrees to reset.
                    if (UserSettingsXmlService.IsMajorUpdateAvailable(User.Settings, LastMajorUpdate) &&
                        UserSettingsXmlService.AskUserForResetChanges(Window.Title))
                    {
                        User.Settings = new UserSettingsModel
                        {
                            AreDetailControlsNewlyCreated = true,
                            LastSavedMajorUpdateTime = LastMajorUpdate
                        };
                    }
                }
                ExeStart.AppZeitmessung.Stop(Window.Id, "LoadTable.UserSettings");

                ExeStart.AppZeitmessung.Start(Window.Id, "LoadTable.Tabellenerstellung");
                TableColumnService.SetTableColumns<BaseTabViewModel>(Table, User.Settings);
                ExeStart.AppZeitmessung.Stop(Window.Id, "LoadTable.Tabellenerstellung");

                //Controls in der Detailansicht abrufen und setzen

                if (ViewControls != null)
                {
                    ExeStart.AppZeitmessung.Start(Window.Id, "LoadTable.ViewControls");
                    CaptionService.SetControlsCaptions(ViewControls, Table.Name);
                    // Captions are set on ViewControls, then a deep clone is used. Without stored
                    // detail controls, they are built from the clone; otherwise stored and current
                    // controls are merged.
                    var currentViewControlsClone = ViewControls.DeepClone(); 

                    if (User.Settings.DetailControls == null)
                    {
                        User.Settings.DetailControls = CaptionService.GetControlsWithCaptions(currentViewControlsClone, Table.DefaultColumns).ToList();
                        User.Settings.AreDetailControlsNewlyCreated = true;
                    }
                    else
                    {
                        var result1 = ControlModelService.GetControlModelslWithTransferredData(User.Settings.DetailControls, currentViewControlsClone);
                        User.Settings.DetailControls = result1.ToList();
                    }

                    ViewService.AdjustViewType(this);
                    ExeStart.AppZeitmessung.Stop(Window.Id, "LoadTable.ViewControls");
                }

                //Filter aktivieren falls Columns ausgewählt wurden
                if (Table.IsFilterEnabled)
                {
                    TableFilterService.UpdateFilter(User.Settings.TableColumns);
                    TableFilterService.Filter(FilterText, Table.DataView, User.Settings.TableColumns);
                }

                //Tabelle leer
                if (Table.DataView.Table.Rows.Count > 0)
                {
                    User.CanSelect = true;
                }
                else
                {
                    CurrentRow = Table.DataView.Table.NewRow(); //leerer Datensatz
                }

                //SelectedRowView soll gesetzt werden
                if (Table.DataView.Count > 0)
                {
                    //Alternativ wenn primären Schlüsselschema bekannt ist => SelectedRowView den Datensatz übergeben
                    if (!string.IsNullOrWhiteSpace(PrimaryKey))
                    {
                        var foundPrimaryKey = false;
                        var primaryKeyColumns = DorteRex.fGetPrimKeyFeldNames();
                        if (primaryKeyColumns.Count() > 0)
                        {
                            foreach (DataRowView dataRow in Table.DataView)
                            {
                                foreach (var pkColumn in primaryKeyColumns)
                                {
                                    if (dataRow[pkColumn].ToString().Trim() == PrimaryKey.Trim())
                                    {
                                        SelectedRowView = dataRow;

                                        //SelectedRowIndex für LookUp->Main Prozess verwendet, hier aber auch gesetzt, weil beim Laden eines Tab
                                        //es immer nachfolgende Änderungen am Tab nach sich ziehen kann (Beispiel AP -> AP Archiv). Einfachhalber
                                        //fahren wir dieselbe Strategie für AP -> AP Archiv wie LookUp + Wechsel auf Main View. SelectedRowIndex stellt hier aber nichts
                                        //zurück. Die Liste muss "gelookuped" sein.
                                        SelectedRowIndex = Table.DataView.Table.Rows.IndexOf(SelectedRowView.Row);

                                        foundPrimaryKey = true;
                                        break;
                                    }
                                }

                                if (foundPrimaryKey)
                                {
                                    break;
                                }
                            }
                        }
                    }

                    //nichts konnte gesetzt werden -> Erste Zeile setzen
                    if (SelectedRowView == null)
                    {
                        SelectedRowView = Table.DataView[0];
                    }
                }
                SetTableStatusText();
                User.CanExport = true;
                AfterTableIsLoaded?.Invoke();
            }

            else
            {
                // On failure the exception text is preferred to ecMessage; a blank message shows
                // no dialog.
                IsSilent = true;

                string message = null;

                if (result.eExeption != null)
                {
                    message = result.eExeption.ToString();
                }
                else
                {
                    message = result.ecMessage;
                }

                if (!string.IsNullOrWhiteSpace(message))
                {
                    DialogService.Show(null, message, DialogTypeCode.Error, Window.Title, false);
                }
            }
            ExeStart.AppZeitmessung.Stop(Window.Id, "LoadTable");
        }

        protected override void LookupCommand_Execute(object parameter)
        {
            // With in-detail lookup this command has two phases. A first call switches the detail
            // into search entry; a second call, while _isInLookup, runs the search with the values
            // typed into CurrentRow. Tabs without in-detail lookup only run the hook.
            if (_isInLookup || !_isControlViewLookup)
            {
                if (_isControlViewLookup)
                {
                    pelveRel.DDretDataTable result;
                    result = DorteRex.SelectWhere(TableDataService.GetValidLookupValuesFromDataRow(User.Settings.DetailControls, CurrentRow, true), IsDialog);

                    if (result.elOk)
                    {
                        Table.DataView = result.fGetDefaultView();

                        // The search result replaces the grid's view. With no hits the message is
                        // shown, and the selection and CurrentRow are not taken from the result.
                        if (Table.DataView.Count == 0)
                        {
                            Dialog.Message = Resources._t0003_zu_diesem_suchbegriff_sind_keine_daten_vorhanden;
                        }
                        else
                        {
                            SelectedRowView = Table.DataView[0];
                            CurrentRow = SelectedRowView.Row;
                        }
                    }
                    else
                    {
                        Dialog.Message = result.ecMessage;
                    }

                    // Leaving search mode puts CurrentRow back to the selected row.
                    DeactivateLookupInDetailView();
                }

                AfterLookupCommandExecuted?.Invoke();
            }
            else if (_isControlViewLookup)
            {
                ActivateLookUpInDetailView();
                IsFirstControlFocused = true;
                InputService.MoveFocusToNextControl();
            }
        }

        #endregion

        #region current class methods (private)

        /// <summary>
        /// Tabelle neu laden
        /// </summary>
        private bool RefreshTableData(bool isDeleted = false)
        {
            //PrimKey Werte für Focus Fenster speichern, falls vorhanden
            pelveRel.DDprimKey primKeys = null;
            if (SelectedRowView != null)
            {
                // The selected row's key is remembered so the same record can be selected again
                // after the reload.
                primKeys = DorteRex.fRowToPrimKey(SelectedRowView.Row);
            }

            //Daten neu laden
            pelveRel.DDretDataTable result = DorteRex.fSelectAll("", IsDialog);

            if (result.elOk)
            {
                Table.DataView = result.fGetDefaultView();

                if (Table.DataView.Count > 0)
                {
                    var rowFound = false;

                    //Neue Tabellenzeile anhand von aktuellen RowViewWert (Primkeys) ermitteln
                    if (primKeys != null)
                    {
                        foreach (DataRowView row in Table.DataView)
                        {
                            // Rows are matched by key through fEqual; if the record is gone, as
                            // after a delete, the first row is selected.
                            if (primKeys.fEqual(DorteRex.fRowToPrimKey(row.Row)))
                            {
                                SelectedRowView = row;
                                rowFound = true;
                                break;
                            }
                        }
                    }
                    if (!rowFound)
                    {
                        SelectedRowView = Table.DataView[0];
                    }
                    CurrentRow = SelectedRowView.Row;
                    User.CanExport = true; //TabelleInhaltVorhanden
                }
                else
                {
                    // An empty result clears the selection, the detail and the caption, and
                    // disables export.
                    SelectedRowView = null;
                    CurrentRow = null;
                    User.CanExport = false; //TabelleInhaltVorhanden
                    Window.RightContentAdditionalCaption = string.Empty;
                }

                //falls die Datenreihe durch Filter weggeschalten wurde, nochmals filtern
                TableFilterCommand_ExecuteAsync(TableFilterCode.Refresh);
                TableDataService.ShowStatusTextShortly(Window, isDeleted ? UserInfoMessage.Deleted : UserInfoMessage.Refreshed, 3000);
            }

            else
            {
                Dialog.Warning = result.ecMessage;
            }

            return result.elOk;
        }


        /// <summary>
        /// Prüft ob Änderungen wirklich verworfen werden sollen
        /// </summary>
        private bool ShouldChangesBeDiscarded()
        {
            // The focused control is remembered before the question and focus is restored after
            // it. Only an explicit Yes counts as discarding.
            InputService.SetFocusedControl();
            Dialog.Question = Resources._t0007_aenderungen_verwerfen;
            InputService.SetFocus();

            return DialogResult == true;
        }

        /// <summary>
        /// beendet Designmodus
        /// </summary>
        private void DeactivateDesignMode()
        {
            User.CanDesign = false;
            User.CanSave = false;
            User.CanCancel = false;
            User.CanNew = true;
            User.CanExport = true;

            // Row-based commands come back only when a row is selected.
            var aRowIsSelected = _selectedRowView != null;
            User.CanSelect = aRowIsSelected;
            User.CanCopy = aRowIsSelected;
            User.CanEdit = aRowIsSelected;
            User.CanDelete = aRowIsSelected;

            if (_isControlViewLookup ||
                LookupControls != null)
            {
                User.IsAllowedToLookup = true;
            }

            // Design positions are unset once the flags are back to view mode.
            DesignService.UnsetControlsPositions();
        }

        /// <summary>
        /// Detailansicht ins Suchen-Modus schalten
        /// </summary>
        private void ActivateLookUpInDetailView()
        {
            User.CanCopy = false;
            User.CanDelete = false;
            User.CanDrucken = false;
            User.CanEdit = false;
            User.CanNew = false;
            User.CanSelect = false;
            User.IsAllowedToDesign = false;
            User.CanLookup = true;

            _isInLookup = true;

            // Controls that can't be searched are disabled while searching.
            ControlModelService.ChangeDisableStateOnNonlookupableControls(ViewControls, true, this);

            // The search form starts from an accepted empty row in a schema clone, so typed search
            // values never reach the grid's table.
            var cachedTable = Table.DataView?.Table.Clone();
            if (cachedTable != null)
            {
                CurrentRow = cachedTable.NewRow();
                cachedTable.Rows.Add(CurrentRow);
                CurrentRow.AcceptChanges();
            }
            // Raised explicitly because _isInLookup is not a User property and the constructor's
            // handler doesn't see it.
            OnPropertyChanged(nameof(IsDetailReadOnly));
        }

        private void DeactivateLookupInDetailView()
        {
            User.CanCopy = true;
            User.CanDelete = true;
            User.CanDrucken = true;
            User.CanEdit = true;
            User.CanNew = true;
            User.IsAllowedToDesign = true;
            // Selecting comes back only in a dialog, which is how IsDialog is used in the save
            // paths too.
            if (IsDialog)
            {
                User.CanSelect = true;
            }
            User.CanLookup = false;

            _isInLookup = false;

            ControlModelService.ChangeDisableStateOnNonlookupableControls(ViewControls, false, this);
            CurrentRow = _selectedRowView?.Row;
            OnPropertyChanged(nameof(IsDetailReadOnly));
        }

        /// <summary>
        /// Forwards column changes of a clone table to the hook; it is subscribed only when the
        /// hook was set.
        /// </summary>
        private void DataColumnChanged(object sender, DataColumnChangeEventArgs e) => AfterDataColumnIsChanged(e);

        #endregion
    }
}
