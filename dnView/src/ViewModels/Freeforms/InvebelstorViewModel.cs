/*
 * Lets the user maintain a list of bracketed triples, passed in as a parameter string, in an
 * editable three-column table, and hands the list back re-encoded as a string. Init parses the
 * parameter into a private DataTable, builds the window, table and control models, and binds the
 * table's view to it. New and Edit give the editor a detached row in a clone of the table, and
 * Save copies that row back using the mode flag that New or Edit last set. ReadMode recomputes
 * which commands are available from the row count, and the select command serializes every row
 * back into the original bracket format.
 */
namespace dnView.ViewModels.Freeforms
{
    using dnI18n.Properties;

    using solvaFen;
    using solvaFen.Enums;
    using solvaFen.Extensions;
    using solvaFen.Models;

    using System;
    using System.Data;
    using System.Linq;
    using System.Windows;
    using System.Collections.Generic;

    using dnView.Services;

    internal sealed class InvebelstorViewModel : BaseFreeFormViewModel
    {
        /// <summary>
        /// Backing store for the grid: Table.DataView is this table's DefaultView, so rows added or
        /// removed here appear in the grid.
        /// </summary>
        private DataTable dataTable;
        /// <summary>
        /// Set by New and cleared by Edit; Save reads it to decide between importing a new row and
        /// overwriting the selected one.
        /// </summary>
        private bool _isNew;
        /// <summary>
        /// Optional callback; it is only hooked to a detached row's table if it is already set when
        /// New or Edit runs.
        /// </summary>
        public Action<object> AfterDataColumnIsChanged;

        public override void Init(object parameter)
        {
            // The parameter is expected to be a run of bracketed triples such as "[A,3,S][B,5,X]".
            string text = ParameterService.GetFirstValueFromParamAsString(parameter);
            string remaining = text;

            dataTable = new DataTable();

            dataTable.Columns.Add(@"xbelsperr", typeof(string));
            dataTable.Columns.Add(@"xTage", typeof(int));
            dataTable.Columns.Add(@"xStorno", typeof(string));

            // The loop count is the number of '[' characters in the whole input, so each opening
            // bracket yields exactly one row.
            for (int index = 0; index < text.Count(c => c == '['); index++)
            {
                int indexOfFirst = remaining.IndexOf('[');
                int indexOfSecond = remaining.IndexOf(']');
                // For "[A,3,S][B,5,X]" the first pass has the brackets at 0 and 6, so Substring(1,
                // 5) gives "A,3,S", which splits into three fields.
                string taken = remaining.Substring(indexOfFirst + 1, indexOfSecond - 1);
                var parts = taken.Split(',');

                DataRow dataRow = dataTable.NewRow();
                dataRow.SetField(@"xbelsperr", parts[0]);
                dataRow.SetField(@"xTage", parts[1]);
                dataRow.SetField(@"xStorno", parts[2]);
                dataTable.Rows.Add(dataRow);

                // Drops everything up to the consumed ']', so the next pass starts at "[B,5,X]"
                // and finds its brackets at 0 and 6 again.
                remaining = remaining.Substring(indexOfSecond + 1);
            }

            Window = new WindowModel(@"invebelstor", Resources._twtinvebelstor, string.Empty, string.Empty, string.Empty, true,
                                     true, true);
            Table = new TableModel(Window.Id, string.Empty, null, null, string.Empty, string.Empty)
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel(@"xBelSperr", string.Empty, ControlTypeCode.Text, HorizontalAlignment.Stretch,
                                         true),
                    new TableColumnModel(@"xTage", Resources._tve_2051, ControlTypeCode.Integer,
                                         HorizontalAlignment.Stretch, true),
                    new TableColumnModel(@"xStorno", Resources._tve_2055, ControlTypeCode.Text,
                                         HorizontalAlignment.Stretch, true),
                }
            };
            ViewControls = new List<ControlModel>
            {
                new ControlModel(@"xBelSperr", ControlTypeCode.Text, null, string.Empty, null, false,
                                 null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0,
                                 @"tabbelsperr", false, parentValues: string.Empty,
                                 reloadParentValuesOnIdChanged: true),
                new ControlModel(@"xTage", ControlTypeCode.Text, null, string.Empty, null, false, null,
                                 null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0,
                                 parentValues: string.Empty, reloadParentValuesOnIdChanged: true),
                new ControlModel(@"xStorno", ControlTypeCode.Text, null, string.Empty, null, false,
                                 null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0,
                                 @"tabkz", false, parentValues: string.Empty, reloadParentValuesOnIdChanged: true)
                {
                    DefaultValue = @"S"
                }
            };

            UseNoDataClass = true;
            // Marks the parsed rows as unchanged, so only the user's later edits count as changes.
            dataTable.AcceptChanges();
            Table.DataView = dataTable.DefaultView;
            // Command availability is set and saved column settings are applied once the grid has
            // loaded.
            AfterTableIsLoaded = () =>
                                 {
                                     ReadMode();
                                     TableColumnService.SetTableColumns<Informs.BaseInformViewModel>(Table,
                                      User.Settings);
                                 };
            // Selecting closes the dialog with the serialized rows as its result, not with a
            // single chosen row.
            SelectCommand = new DelegateCommand(ReturnCommand_Execute);
        }

        private void ReturnCommand_Execute(object parameter)
        {
            string text = string.Empty;

            // Rebuilds the string in row order, so for the example above it returns
            // "[A,3,S][B,5,X]".
            for (int index = 0; index < dataTable.Rows.Count; index++)
            {
                string belSperr = dataTable.Rows[index].Field<string>(@"xBelSperr");
                int tage = dataTable.Rows[index].Field<int>(@"xTage");
                string storno = dataTable.Rows[index].Field<string>(@"xStorno").ToString();

                text += @"[" + belSperr + @"," + tage + @"," + storno + @"]";
            }

            SelectedValue = text;
            DialogResult = true;
            // The dialog result is set before the window is allowed to close.
            Window.CanClose = true;
        }

        protected override void NewCommand_Execute(object parameter)
        {
            base.NewCommand_Execute(parameter);

            // A clone copies only the schema, so the new row is edited apart from the shown table
            // until Save imports it.
            DataTable clonedTable = Table.DataView?.Table.Clone();

            if (clonedTable != null)
            {
                CurrentRow = clonedTable.NewRow();
                TableDataService.SetDefaultValuesToDataRow(CurrentRow, ViewControls);
                clonedTable.Rows.Add(CurrentRow);
                // Defaults are accepted as the row's starting state, so only the user's input
                // counts as a change.
                CurrentRow.AcceptChanges();

                // DataColumnChanged calls the callback with no null check, so the handler is only
                // attached when a callback exists.
                if (AfterDataColumnIsChanged != null)
                {
                    clonedTable.ColumnChanged += DataColumnChanged;
                }

                RaiseCurrentRowPropertyChangedEvent();
                Window.RightContentAdditionalCaption = Resources._tsg_104;
                IsFirstControlFocused = true;
                _isNew = true;
            }
        }

        private void ReadMode()
        {
            // True only when a view is bound and its table has at least one row; commands that act
            // on a row depend on it.
            bool hasRows = Table.DataView != null && Table.DataView.Table.Rows.Count > 0;

            User.IsAllowedToAdd = true;
            User.CanNew = true;
            User.IsAllowedToDelete = true;
            User.CanDelete = hasRows;
            User.IsAllowedToEdit = true;
            User.CanEdit = hasRows;
            User.CanSave = hasRows;
            User.CanCopy = hasRows;
            User.CanDrucken = hasRows;
            User.CanFilter = hasRows;
            User.CanExport = hasRows;
            User.CanSelect = hasRows;
            // Confirm is always disabled here; closing goes through the select command.
            User.CanConfirm = false;
        }

        protected override void EditCommand_Execute(object parameter)
        {
            EditMode();
        }

        private void EditMode()
        {
            // The base edit runs first, then CurrentRow is replaced by a copy in a cloned table,
            // so edits stay off the grid until Save.
            base.EditCommand_Execute(null);

            if (CurrentRow != null)
            {
                DataTable clonedTable = Table.DataView.Table.Clone();
                clonedTable.ImportRow(CurrentRow);
                // The clone starts empty, so the imported row is always its first row.
                CurrentRow = clonedTable.Rows[0];
                CurrentRow.AcceptChanges();

                if (AfterDataColumnIsChanged != null)
                {
                    clonedTable.ColumnChanged += DataColumnChanged;
                }
            }

            _isNew = false;
            IsFirstControlFocused = true;
        }

        protected override void SaveCommand_Execute(object parameter)
        {
            if (_isNew)
            {
                // ImportRow copies the row's state, so accepting first makes the new row arrive in
                // the shown table as unchanged.
                CurrentRow.AcceptChanges();
                Table.DataView.Table.ImportRow(CurrentRow);
                TableDataService.ShowStatusTextShortly(Window, UserInfoMessage.DataAdded, 3000);
            }
            else
            {
                // Copies every value of the edited copy into the selected grid row at once.
                SelectedRowView.Row.ItemArray = CurrentRow.ItemArray;
                TableDataService.ShowStatusTextShortly(Window, UserInfoMessage.ModificationSaved, 3000);
            }

            // Re-evaluates command availability, since a first added row enables edit, delete and
            // select.
            ReadMode();
            Table.IsFocused = true;
        }

        protected override void DeleteCommand_Execute(object parameter)
        {
            if (SelectedRowView != null && Table.DataView != null)
            {
                Dialog.Question = Resources._t0030_eintrag_loeschen;

                // The row is removed only when the dialog result is true after the question is
                // set.
                if (DialogResult == true)
                {
                    Table.DataView.Table.Rows.Remove(SelectedRowView.Row);
                    // Accepting after Remove drops the row from the table instead of leaving it
                    // marked as deleted.
                    Table.DataView.Table.AcceptChanges();
                }
            }
        }

        private void DataColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Passes the event arguments on unchanged; only attached when the callback was set.
            AfterDataColumnIsChanged(e);
        }
    }
}
